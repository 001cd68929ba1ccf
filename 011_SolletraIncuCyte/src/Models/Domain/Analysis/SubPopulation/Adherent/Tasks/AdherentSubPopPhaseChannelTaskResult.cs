/*
 * Holds the phase-channel output of a subpopulation task. It passes the phase channel type,
 * objects, metrics and label context to the base with no annotated seed, core or halo images, and
 * keeps the phase and seed image lists itself.
 */
using Solletra.Drawing.DataBackedImages;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.SegmentPhase;
using System.Collections.Generic;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Adherent.Tasks
{
    public class AdherentSubPopPhaseChannelTaskResult : 
		AlysChannelTaskResult<ISubPopObject, ISubPopMetrics>
	{
		public AdherentSubPopPhaseChannelTaskResult(
			Fi8ImageList phaseImages,
            Fi8ImageList seedImages,
			Fi32ImageList aLabelsContext,
			IEnumerable<ISubPopObject> subPopObjects,
			ISubPopMetrics subPopMetrics)
			:
			base(AlysChannelTypeCode.Phase.ToAlysChannelType(), 
					subPopObjects,
					subPopMetrics,
					aLabelsContext,
					null, //Annotated Seeds
					null, //Annotated Core
					null, //Annotated Halos
					null)
		{
			this.PhaseImages = phaseImages;
			this.SeedImages = seedImages;	
		}
		/// <summary>
		/// `new` hides the base member, so code holding this object through a base-typed reference
		/// reads the base's PhaseImages, not this list.
		/// </summary>
		public new Fi8ImageList PhaseImages { get; private set; }

        public Fi8ImageList SeedImages { get; private set; }
	}
}
