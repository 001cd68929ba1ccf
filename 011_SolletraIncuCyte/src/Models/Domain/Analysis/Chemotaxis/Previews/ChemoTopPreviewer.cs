/*
 * Drives phase-model training and preview for the top-only chemotaxis job. Train builds a trainer
 * from the processor factory and passes it the engine definition, image size, job version, thread
 * counts and image stack from the shared Config, then returns the trained values.
 * LoadTrainedValues stores values into the procedure's phase model stack set. The trainer in use
 * is held in a field so TerminateTraining can stop it while Train is running. Whether each color
 * expects a background image follows that color's segmentation setting.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Previews
{
	public class ChemoTopPreviewer : ChemoPreviewer
	{
		IChemoTaskProcessorFactory Factory;
		/// <summary>
		/// This is set only while Train runs, and the finally block clears it, so a
		/// TerminateTraining call made after training ends does nothing.
		/// </summary>
		private IChemoTopPhaseModelTrainer _lastTrainerUsed;

		public ChemoTopPreviewer(IPreviewerServices aServices,
			ITaskProcessorFactory aProcessorFactory, IJobImageFactory aImageFactory,
			IScanVesselImageServices aScanVesselImageServices)
			: base(aProcessorFactory, aServices, aImageFactory, aScanVesselImageServices)
		{
			Factory = aProcessorFactory;
		}

		public override JobType JobType { get { return JobTypeCode.ChemotaxisTop.ToJobType(); } }

		protected override PhaseModel GetPhaseModel() { return Config.ProcDef.EngineDef.Phase.PhaseModel; }

		protected override void LoadTrainedValues(IJobVersion trainerVersion, PhaseModelValues vals)
		{
			// Passes the keepout with the engine bias added, not the unbiased value that users
			// edit.
			Config.ProcDef.PhaseModelStackSet.LoadTrainedValues(trainerVersion, vals,
				Config.ProcDef.EngineDef.ProcessingKeepoutEngineBiased);
		}

		protected override void TerminateTraining()
		{
			_lastTrainerUsed?.TerminateTraining();
		}

		protected override PhaseModelValues Train()
		{
			try
			{
				_lastTrainerUsed = Factory.CreateChemoTopPhaseModelTrainer(ScanVesselImageServices);
				var stack = Config.ProcDef.StackSet;
				var version = Config.Version;
				var threads = Solletra.IncuCyte.Models.Domain.Jobs.JobEngineThreadCounts.CreateThreadCounts(Config.EngineThreadCounts);
				return _lastTrainerUsed.Train((ChemoTopEngDef)Config.ProcDef.EngineDef, Config.ImageSize, version,
					threads, stack);
			}
			finally
			{
				_lastTrainerUsed?.Dispose();
				_lastTrainerUsed = null;
			}
		}

		ChemoTopProcDef ProcDef { get { return (ChemoTopProcDef)Config.ProcDef; } }

		protected override bool ExpectsC1BackgroundImage { get { return ProcDef.EngineDef.ColorEngDefs.Color1.SegmentationDef.SegmentationType.BackSubOn; } }
		protected override bool ExpectsC2BackgroundImage { get { return ProcDef.EngineDef.ColorEngDefs.Color2.SegmentationDef.SegmentationType.BackSubOn; } }
		protected override bool ExpectsC3BackgroundImage { get { return ProcDef.EngineDef.ColorEngDefs.Color3.SegmentationDef.SegmentationType.BackSubOn; } }
	}
}
