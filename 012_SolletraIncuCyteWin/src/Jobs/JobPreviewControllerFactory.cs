/*
 * Builds a new preview controller for each analysis kind on every call. Each controller gets the
 * same previewer services, job image services and processing-definition setup controller, all held
 * from construction. Most also get the scan-vessel image services directly. The two sub-population
 * methods instead build a previewer first and hand those services to it, then wrap that previewer
 * in the same SubPopPreviewController type. The chemotaxis controller also takes a job type, and
 * it expects its arguments in a different order.
 */
using Solletra;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Adherent.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.NonAdherent.Previews;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.NonAdherent.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Win.Analysis.SpontaneousSynapticActivity;
using Solletra.IncuCyte.Win.Jobs.Angio;
using Solletra.IncuCyte.Win.Jobs.Atp;
using Solletra.IncuCyte.Win.Jobs.Chemotaxis;
using Solletra.IncuCyte.Win.Jobs.Neurite;
using Solletra.IncuCyte.Win.Jobs.ScratchWound;
using Solletra.IncuCyte.Client.Models.Domain.Jobs;
using Solletra.IncuCyte.Client.Models.Domain.Analysis.Tasks;
using Solletra.IncuCyte.Win.Analysis.Spheroid;


namespace Solletra.IncuCyte.Win.Jobs
{
	public class JobPreviewControllerFactory : IJobPreviewControllerFactory
	{
		private ProcessingDefinitionSetupController _procSetupController;
		private IPreviewerServices PreviewerServices;
		private IJobImageServices JobImageServices;
		private IScanVesselImageServices ScanVesselImageServices;

		public JobPreviewControllerFactory(IPreviewerServices aPreviewerServices, 
			IJobImageServices aJobImageServices,
			IScanVesselImageServices aScanVesselImageServices,
			ProcessingDefinitionSetupController procSetupController)
		{
			// Only the previewer and job image services are checked here; the setup controller and
			// scan-vessel services are stored as given.
			SnAssert.NotNull(new object[] {aPreviewerServices, aJobImageServices});
			_procSetupController = procSetupController;
			PreviewerServices = aPreviewerServices;
			JobImageServices = aJobImageServices;
			ScanVesselImageServices = aScanVesselImageServices;
		}

		public JobPreviewController CreateBA()
		{
			return new Counting.CountingPreviewController(PreviewerServices, JobImageServices,_procSetupController, ScanVesselImageServices);
		}

		public JobPreviewController CreateSW()
		{
			return new ScratchWoundPreviewController(PreviewerServices, JobImageServices,_procSetupController, ScanVesselImageServices);
		}

		public JobPreviewController CreateAng()
		{
			return new AngPreviewController(PreviewerServices, JobImageServices,_procSetupController, ScanVesselImageServices);
		}

		public JobPreviewController CreateNT()
		{
			return new NogPreviewController(PreviewerServices, JobImageServices,_procSetupController, ScanVesselImageServices);
		}

		public JobPreviewController CreateChemo( ChemoJobType jt )
		{
			// The argument order differs from the other controllers: scan-vessel services come
			// before the setup controller.
			return new ChemoPreviewController(jt, PreviewerServices, JobImageServices, ScanVesselImageServices,_procSetupController);
		}

		public JobPreviewController CreateSph()
		{
			return new Analysis.Spheroid.SphPreviewController(PreviewerServices, JobImageServices,_procSetupController, ScanVesselImageServices);
		}

		public JobPreviewController CreateSSA()
		{
			return new SsaPreviewController(PreviewerServices, JobImageServices,_procSetupController, ScanVesselImageServices);
		}

		public JobPreviewController CreateSubPop()
		{
			// A fresh TaskProcessorFactory and JobImageFactory are created on each call.
			// Scan-vessel services reach the previewer, not the controller.
			var previewer = new SubPopPreviewer(PreviewerServices,
				new TaskProcessorFactory(),
				new JobImageFactory(JobImageServices), ScanVesselImageServices);

			return new SubPopPreviewController(PreviewerServices, JobImageServices, _procSetupController, previewer);
		}

		public JobPreviewController CreateAtp()
		{
			return new AtpPreviewController(PreviewerServices, JobImageServices, _procSetupController, ScanVesselImageServices);
		}

		public JobPreviewController CreateAdherentSubPop()
		{
			// Differs from CreateSubPop only in the previewer type; the controller type is the
			// same.
			var previewer = new AdherentSubPopPreviewer(PreviewerServices,
				new TaskProcessorFactory(),
				new JobImageFactory(JobImageServices), ScanVesselImageServices);

			return new SubPopPreviewController(PreviewerServices, JobImageServices, _procSetupController, previewer);
		}
	}
}
