/*
 * Holds the user's preferences, which must not be null, and the current user for graph loading.
 * PromptAndLoadGraph gets the general message service from the default service container and shows
 * its under-construction notice for loading saved graphs, passing the owner window along.
 */
using DevExpress.Mvvm;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Models.Domain.Users;
using System.Windows.Forms;

namespace Solletra.IncuCyte.Win.GraphingExporting
{
    public class GraphLoader
	{
		private IncuCyteUserPreferences Preferences { get; set; }
		public User User { get; set; }

		string LastFilename { get; set; }

		public GraphLoader(IncuCyteUserPreferences preferences, User user)
		{
			SnAssert.NotNull(preferences);
			Preferences = preferences;
            User = user;
		}

        public void PromptAndLoadGraph(IWin32Window owner)
		{
			var service = ServiceContainer.Default.GetRequiredService<IGeneralMessageService>();
			service.UnderConstruction(owner, "Loading Saved Graphs");
		}
	}
}
