/*
 * Asks the user, through modal dialogs owned by the given window, how to assign color channels
 * when an image stack set's channel mapping is ambiguous. One method serves the Nog form and one
 * the Angio form, and both load the same stack set into their form.
 */
using System.Windows.Forms;
using Solletra.IncuCyte.Win.Jobs.Angio;
using Solletra.IncuCyte.Win.Jobs.Neurite;

namespace Solletra.IncuCyte.Win.Jobs.ProcDefs
{
	using IncuCyte.Models.Domain.Analysis.Angiogenesis.ProcDefs;
	using IncuCyte.Models.Domain.Analysis.NeuroTrack.ProcDefs;
	using IncuCyte.Models.Domain.Jobs.ProcDefs;
	using IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;

	public class AmbiguousProcDefColorChannelsResolver : IAmbiguousProcDefColorChannelsResolver
	{
		private readonly IWin32Window _owner;
		private readonly ProcDefImageStackSet _set;

		public AmbiguousProcDefColorChannelsResolver(IWin32Window owner, ProcDefImageStackSet set)
		{
			_owner = owner;
			_set = set;
		}

		/// <summary>
		/// Returns null only when the dialog ends with Cancel; any other result returns the form's
		/// Config, which is read before the form is disposed.
		/// </summary>
		public NtAmbiguousProcDefColorChannelsResolution ResolveNogAmbiguousProcDefColorChannels()
		{
			using (var frm = new AmbiguousNogColorChannelForm())
			{
				frm.LoadContext(_set);
				if (frm.ShowDialog(_owner) == DialogResult.Cancel) return null;

				return frm.Config;
			}
		}

		public AngAmbiguousProcDefColorChannelsResolution ResolveAngAmbiguousProcDefColorChannels()
		{
			using (var frm = new AmbiguousAngioColorChannelForm())
			{
				frm.LoadContext(_set);
				if (frm.ShowDialog(_owner) == DialogResult.Cancel) return null;

				return frm.Config;
			}
		}
	}
}
