/*
 * Builds the angiogenesis-specific processing pieces the job framework asks for: the task
 * processor configuration, the task spec and the per-channel metric providers. Each method expects
 * the angiogenesis procedure definition or job and branches on NucleusOn, so the nucleus channel
 * adds a color config and a metric provider only when it is enabled.
 */
using System;
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.Previews;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.Creation;
using Solletra.IncuCyte.Models.Domain.Analysis.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.Metrics;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.TableDefs.Unions;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Images.Rules;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Planes;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.Drawing;
using Solletra.Drawing.DataBackedImages;
using Solletra.IncuCyte.Models.Devices.BuildTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.ArchiveDemos.Exceptions;
using Solletra.IncuCyte.Models.Domain.Analysis.Jobs.Processing;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Jobs.Processing.ProcessingJobs.Specs;
using Solletra.Validation;
using VelveVo.Processing;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.Metrics;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.Previews;

using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.TableDefs;
using Solletra.Logging;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.Metrics;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis
{
	public class AngFactory : JobTypeFactory
	{
		public override TaskProcessorConfig CreateTaskProcessorConfig(ProcDef pd,
			Objective o,
			IImageSiteVesselType vt,
			AcquisitionType at,
			IJobVersion v,
			ImageSize size,
			bool wideMode,
			int frameCount, bool wellMasked,
			JobEngineThreadCounts counts,
			int sleepAfterLoadEx,
			string controllerSerialNum,
			string sysId,
			string pdExportXml)
		{
			// pd must be an AngProcDef; the as-cast yields null otherwise and the next line throws
			// NullReferenceException. The tube's cube color selects its single-plane image type,
			// whose code is passed to GetColorConfig with the objective, vessel type, acquisition
			// type and wide mode.
			var ang = pd as AngProcDef;
			var tubeColor = ang.TubeCubeColor;
			var tubeImageType = ang.Cube.GetSinglePlaneColorImageType(tubeColor);
			var tubeVesselImageType = tubeImageType.TypeCode;
			var tubeChannelType = tubeColor.ChannelType;
			var tubeColorConfig = GetColorConfig(true, o, tubeVesselImageType, vt, at, wideMode);
			// Stays null when the nucleus is off and is then handed as null to the task processor
			// config.
			ColorSegmentChannelConfig nucleusColorConfig = null;
			if (ang.NucleusOn)
			{
				var nucleusColor = ang.NucleusCubeColor;
				var nucleusImageType = ang.Cube.GetSinglePlaneColorImageType(nucleusColor);
				var nucleusVesselImageType = nucleusImageType.TypeCode;
				var nucleusChannelType = nucleusColor.ChannelType;
				nucleusColorConfig = GetColorConfig(true, o, nucleusVesselImageType, vt, at, wideMode);
			}
			return new AngTaskProcessorConfig(v, ang, size, tubeColorConfig, nucleusColorConfig, counts, 
				sleepAfterLoadEx, controllerSerialNum, sysId, pdExportXml);
		}

		public override JobTaskSpec CreateTaskSpec(IScanVesselImageFactory sviFactory, IJobImageFactory jiFactory, 
			ImageAnalysisJobTaskSpecState state, bool rejectInjectedImages, int parentJobId)
		{
			// Builds the spec from the vessel image factory, the saved spec state and the
			// injected-image rejection flag.
			return new AngJobTaskSpec(sviFactory, state, rejectInjectedImages);
		}

		public override IEnumerable<ChannelMetricProvider> CreateChannelMetricProviders(Job job, ProcDef pd, IncuCyteUserPreferences prefs)
		{
			// Being an iterator, the direct casts run on first enumeration and throw
			// InvalidCastException there if job or pd are not the angiogenesis types. The tube
			// provider is always yielded and the nucleus provider follows only when NucleusOn, so
			// callers see one or two providers.
			AngJob j = (AngJob) job;
			AngProcDef p = (AngProcDef) pd;
			yield return new AngTubeMetricProvider(j, p, prefs);
			if (p.NucleusOn) yield return new AngNucleusMetricProvider(j, p, prefs);
		}
	}
}
