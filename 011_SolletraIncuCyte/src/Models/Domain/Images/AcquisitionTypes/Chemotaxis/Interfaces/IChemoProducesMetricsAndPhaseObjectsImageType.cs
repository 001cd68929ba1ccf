/*
 * Adds, to the chemotaxis metrics image-type contract, a method that returns the phase objects for
 * a given chemo job and scan vessel image stack.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;

namespace Solletra.IncuCyte.Models.Domain.Images.AcquisitionTypes.Chemotaxis.Interfaces
{
	public interface IChemoProducesMetricsAndPhaseObjectsImageType : IChemoProducesMetricsImageType
	{
		List<IPhaseObject> GetObjects (ChemoJob j, IScanVesselImageStackIdentifier i);
	}
}
