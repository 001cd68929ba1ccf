/*
 * Channel type for the bottom plane of color 1, built on Color1AlysChannelType. It narrows the
 * inherited behaviour: analysis and masking additionally require a ChemoDualPlaneProcDef, and the
 * display name gains a " Bottom" suffix. Chemotaxis metrics, the objects table name and the
 * top-plane partner all point at their color-1 counterparts.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds;
using Solletra.IncuCyte.Models.Data.JobEntityFramework;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ProcDefs;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;

namespace Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes
{
	public class Color1BottomAlysChannelType : Color1AlysChannelType
	{
		public override AlysChannelTypeCode Code
		{
			get { return AlysChannelTypeCode.C1Bottom; }
		}

		public override string FriendlyName
		{
			get { return base.FriendlyName + " Bottom"; }
		}

        public override bool IsAnalyzed(ProcDef pd)
        {
            // The base result is evaluated first. A ProcDef of any other type yields false even
            // when the base accepts it.
            return base.IsAnalyzed(pd) && pd is ChemoDualPlaneProcDef;
        }

        public override bool MakesMask(ProcDef pd)
        {
            // Same ChemoDualPlaneProcDef gate as IsAnalyzed, so this channel never masks unless it
            // is also eligible for analysis under that definition type.
            return base.MakesMask(pd) && pd is ChemoDualPlaneProcDef;
        }
        public override ColorBackgroundImageType GetBackgroundImageType()
        {
			throw new IcExpectedButNotYetImplementedFunctionalityException("Figure out what goes here");
        }

		public override bool IsTop { get { return false; } }
		public override bool IsBottom { get { return true; } }

		public override IBasicColorMetricsEditable GetChemoMetrics(JobTasks tasks)
		{
			return tasks.ChemoColor1BottomMetrics;
		}

		public override string ChemoObjectsTableName
		{
			get { return "ChemoColor1BottomObjects"; }
		}	

		public override AlysChannelType ChemoTopPartnerForMetricNormalizationToTop
		{
			// Resolved through the cached conversion on every read, this names the C1 channel as
			// this bottom channel's top partner.
			get { return AlysChannelTypeCode.C1.ToAlysChannelType(); }
		}
	}
}
