/*
 * Builds the processing objects for this job type. It creates the task-processor configuration
 * with a color-1 channel setup, the per-task spec, and the metric providers a job reports. Each
 * method casts the generic procedure definition or job to the type-specific class before
 * constructing the matching object. Only one color channel appears anywhere: the processor config
 * gets one color configuration, and the metric providers come from the first analyzed core color
 * channel.
 */
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Analysis.Jobs.SSA;
using Solletra.IncuCyte.Models.Domain.Analysis.Previews;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.Previews;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.Tasks;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.TableDefs;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.TableDefs.Unions;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;
using Solletra.IncuCyte.Models.Domain.Images.AcquisitionTypes.SSA;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.Jobs;
using VelveVo.Processing;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Analysis.Creation;
using Solletra.IncuCyte.Models.Devices.BuildTypes;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.Sets;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
using Newtonsoft.Json;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.Metrics;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Images.Channels;
using Solletra.IncuCyte.Models.Domain.Images.Rules;
using Solletra.IncuCyte.Models.Domain.Jobs.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Jobs.Processing.ProcessingJobs.Specs;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.Drawing.DataBackedImages;
using Solletra.IncuCyte.Models.Domain.Analysis.Metrics;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults.Sets;
using Newtonsoft.Json.Linq;


namespace Solletra.IncuCyte.Models.Domain.Analysis.SSA
{
    public class SsaFactory : JobTypeFactory {

		/// <summary>
		/// The `as` cast gives null for any other procedure-definition type, and that null is
		/// passed straight on rather than rejected here. Only one color configuration is derived,
		/// from the objective, vessel type, acquisition type and wide mode. The remaining arguments
		/// go to the config unchanged.
		/// </summary>
		public override TaskProcessorConfig CreateTaskProcessorConfig(ProcDef pd, Objective o, IImageSiteVesselType vt, AcquisitionType at, IJobVersion v, ImageSize size, bool wideMode, int frameCount, bool wellMasked, JobEngineThreadCounts counts, int sleepAfterLoadEx, string controllerSerialNum, string sysId, string pdExportXml) {
			var pdef = pd as SsaProcDef;
			var c1 = GetColor1Config(pdef, o, vt, at, wideMode);
			return new SsaTaskProcessorConfig(v, pdef, size, c1, frameCount, counts, sleepAfterLoadEx, controllerSerialNum, sysId, pdExportXml);
		}

		/// <summary>
		/// The spec is built from the scan-vessel image factory, the stored state and the reject
		/// flag alone.
		/// </summary>
		public override JobTaskSpec CreateTaskSpec(IScanVesselImageFactory sviFactory, IJobImageFactory jiFactory, ImageAnalysisJobTaskSpecState state, bool rejectInjectedImages, int parentJobId) {
			return new SsaJobTaskSpec(sviFactory, state, rejectInjectedImages);
		}

		/// <summary>
		/// Unlike the `as` cast above, these direct casts throw InvalidCastException on a
		/// mismatched job or procedure definition. Because the method is an iterator, that happens
		/// only on enumeration. It yields exactly one provider, and First() throws when there is no
		/// analyzed core color channel.
		/// </summary>
		public override IEnumerable<ChannelMetricProvider> CreateChannelMetricProviders(Job job, ProcDef pd, IncuCyteUserPreferences prefs) {
			var sna = (SsaJob)job;
			var pdef = (SsaProcDef)pd;
			var color1 = pd.AnalyzedCoreColorChannels.First();
			yield return new SsaColorMetricProvider(color1, sna, pdef, prefs);
		}
    }
}
