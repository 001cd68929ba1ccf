/*
 * Abstract processing-definition base for sub-population analysis that adds no members of its own,
 * forwarding both ProcDef constructors unchanged.
 */
using Solletra.IncuCyte.Models.Devices.BuildTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.ProcDefs
{
	public abstract class BaseSubPopProcDef : ProcDef
	{
		public BaseSubPopProcDef(ProcDefImageStackSet aStackSet, string aName, User aUser, BuildType buildType)
			: base(aStackSet, aName, aUser, buildType) { }

		/// <summary>
		/// Rebuilds a definition from saved state, with the factory supplying scan-vessel images.
		/// </summary>
		public BaseSubPopProcDef(ProcDefState aState, IScanVesselImageFactory aFactory)
			: base(aState, aFactory) { }
	}
}
