/*
 * Translates between the StandardWebServices proxy types and the client's domain models for
 * scratch-wound, angiogenesis, basic-analyzer and sub-population results, job identifiers and
 * images. Nearly every member is an overload named Convert, so the compiler picks the mapping from
 * the argument's static type. Composite converters call the overloads for their parts: a payload
 * converts its image info and task result, a task result converts its metrics and objects, and
 * metrics are built field by field. Most overloads map service to domain; the color metrics, job
 * task identifier and image stack identifier overloads go from domain to service. Null handling
 * differs per overload: some return null for null input, the rest read members at once and throw.
 * None of these overloads touches fields of the class, so they can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Solletra.IncuCyte.Client.WebServices;
using Solletra.IncuCyte.Models;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.Images.Payloads;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.Images.Payloads;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.Metrics.Sets;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.SegmentTube;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.SegmentNucleus;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Images.Payloads;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Metrics;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Metrics.Sets;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Tasks;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds.Loading;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;

using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;


namespace Solletra.IncuCyte.Client.WebServices {
	//
	//-------------------------------------------------------------
	//
	public partial class DomainWebServicesTypeConverter {


		/// <summary>
		/// Select is lazy, so nothing is converted until the result is enumerated, and each
		/// enumeration converts again. Enumerating a three-element array twice runs the element
		/// converter six times and yields two separate sets of objects. A null array throws
		/// ArgumentNullException from Select.
		/// </summary>
		public IEnumerable<SwMetricSetState> Convert( StandardWebServices.SwMetricSetState[] value ) {
			return value.Select( s => Convert( s ) );
		}

		//
		//-------------------------------------------------------------
		//
		public SwMetricSetState Convert( StandardWebServices.SwMetricSetState value ) {
			// value must not be null; reading SwellSitePair from a null value throws. The site
			// pair and the metrics are each converted by the overload matching their type.
			return new SwMetricSetState {
				SwellSitePair = Convert(value.SwellSitePair),
				Metrics = Convert(value.Metrics)
			};
		}

		//
		//-------------------------------------------------------------
		//
		public SwPhaseMetrics Convert( StandardWebServices.SwPhaseMetrics m ) {
			// A null input yields null instead of an exception, so a missing phase block just
			// leaves the property empty. The arguments are positional and must follow the
			// constructor's order: fit score, width, confluence, relative wound density, object
			// count.
			if( m != null ) {
				return new SwPhaseMetrics( m.FitScore, m.Width, m.Confluence, m.RelativeWoundDensity, m.ObjectCount );
			}
			return null;
		}

		//
		//-------------------------------------------------------------
		//
		public SwColorMetrics Convert( StandardWebServices.SwColorMetrics m ) {
			if( m != null ) {
				// The fully qualified name pins which SwColorMetrics is constructed. The five
				// arguments are positional in the constructor's order: wound count, total count,
				// wound confluence, wound cell area, total cell area.
				return new IncuCyte.Models.Domain.Analysis.ScratchWound.SegmentColor.SwColorMetrics( m.WoundCount, m.TotalCount, m.WoundConfluence, m.WoundCellsArea_umSq, m.TotalCellsArea_umSq );
			}
			return null;
		}

		public StandardWebServices.SwColorMetrics Convert( Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.SegmentColor.SwColorMetrics m ) {
			// Casting to object makes this a plain reference check, so no equality operator the
			// domain type may define is called.
			if( (object)m != null ) {
				// In this direction the proxy is filled through property setters, so unlike the
				// constructor calls above, the order of assignments carries no meaning.
				return new StandardWebServices.SwColorMetrics {
					TotalCellsArea_umSq = m.TotalCellsArea_umSq,
					TotalCount = m.TotalCount,
					WoundCellsArea_umSq = m.WoundCellsArea_umSq,
					WoundConfluence = m.WoundConfluence,
					WoundCount = m.WoundCount
				};
			}
			return null;
		}

		public SwMetrics Convert( StandardWebServices.SwMetrics metrics ) {
			if( metrics != null ) {
				// Each of the three parts is converted by the overload matching its type. With the
				// null-returning metric overloads, a response lacking one part gives a SwMetrics
				// with that property null while the others are still filled.
				return new SwMetrics {
					Color1Metrics = Convert( metrics.Color1Metrics ),
					Color2Metrics = Convert( metrics.Color2Metrics ),
					PhaseMetrics = Convert( metrics.PhaseMetrics )
				};
			}
			return null;
		}

		public IEnumerable<AngTubeMetricSetState> Convert( StandardWebServices.AngTubeMetricSetState[] value ) {
			// Lazy in the same way as the scratch-wound array overload; each enumeration reruns
			// the conversion.
			return value.Select( s => Convert( s ) );
		}

		public AngTubeMetricSetState Convert( StandardWebServices.AngTubeMetricSetState value ) {
			// There is no null check on value; a null value throws when SwellSitePair is read.
			return new AngTubeMetricSetState {
				SwellSitePair = Convert( value.SwellSitePair ),
				Metrics = Convert( value.Metrics )
			};
		}

		public IEnumerable<AngNucleusMetricSetState> Convert( StandardWebServices.AngNucleusMetricSetState[] value ) {
			return value.Select( s => Convert( s ) );
		}

		public AngNucleusMetricSetState Convert( StandardWebServices.AngNucleusMetricSetState value ) {
			return new AngNucleusMetricSetState {
				SwellSitePair = Convert( value.SwellSitePair ),
				Metrics = Convert( value.Metrics )
			};
		}

		/// <summary>
		/// Same pattern as the other metric set states: the site pair and metrics go through their
		/// own overloads, and value must not be null.
		/// </summary>
		public BaColor1MetricSetState Convert( StandardWebServices.BaColor1MetricSetState value ) {
			return new BaColor1MetricSetState {
				SwellSitePair = Convert( value.SwellSitePair ),
				Metrics = Convert( value.Metrics )
			};
		}

		public BaColor2MetricSetState Convert( StandardWebServices.BaColor2MetricSetState value ) {
			return new BaColor2MetricSetState {
				SwellSitePair = Convert( value.SwellSitePair ),
				Metrics = Convert( value.Metrics )
			};
		}

		public BaCrossChannelMetricSetState Convert( StandardWebServices.BaCrossChannelMetricSetState value ) {
			return new BaCrossChannelMetricSetState {
				SwellSitePair = Convert( value.SwellSitePair ),
				Metrics = Convert( value.Metrics )
			};
		}

		public IEnumerable<BaColor1MetricSetState> Convert( StandardWebServices.BaColor1MetricSetState[] value ) {
			return value.Select( s => Convert( s ) );
		}

		public IEnumerable<BaColor2MetricSetState> Convert( StandardWebServices.BaColor2MetricSetState[] value ) {
			return value.Select( s => Convert( s ) );
		}

		public IEnumerable<BaCrossChannelMetricSetState> Convert( StandardWebServices.BaCrossChannelMetricSetState[] value ) {
			return value.Select( s => Convert( s ) );
		}

		public IEnumerable<BaPhaseMetricSetState> Convert( StandardWebServices.BaPhaseMetricSetState[] value ) {
			return value.Select( s => Convert( s ) );
		}

		//
		//-------------------------------------------------------------
		//
		public AngTubeMetrics Convert( StandardWebServices.AngTubeMetrics value ) {
			if( value != null ) {
				// The seven values are passed by position in the AngTubeMetrics constructor's
				// order, ending with processed area. Swapping two numeric arguments of the same
				// type would still compile but would store the data under the wrong names.
				return new AngTubeMetrics( value.CellArea_umSq, value.MeanWidthUniformity, value.BranchPointCount, value.NetworkCount, value.TubeLength_um, value.TubeArea_umSq, value.ProcessedArea_umSq );
			}
			return null;
		}

		//
		//-------------------------------------------------------------
		//
		public AngNucleusMetrics Convert( StandardWebServices.AngNucleusMetrics value ) {
			if( value != null ) {
				// The six values are positional: the nucleus counts come first, then network
				// count, tube length, tube area and processed area.
				return new AngNucleusMetrics( value.NucleusCount, value.TubeNucleusCount, value.NetworkCount, value.TubeLength_um, value.TubeArea_umSq, value.ProcessedArea_umSq );
			}
			return null;
		}

		public StandardWebServices.JobTaskIdentifierState Convert( JobTaskIdentifierState s ) {
			// Domain-to-service direction, the reverse of the JobTaskIdentifierState overload
			// further down. s must not be null.
			return new StandardWebServices.JobTaskIdentifierState {
				ImageStackIdentifier = Convert( s.ImageStackIdentifier ),
				JobID = s.JobID
			};
		}

		public JobImageInfoState Convert( StandardWebServices.JobImageInfoState s ) {
			// s must not be null. Size and SourceInfo are each converted by their own overloads
			// into a new JobImageInfoState.
			ScanVesselImageInfoState SIS = Convert( s.SourceInfo );
			return new JobImageInfoState {
				Size = Convert( s.Size ),
				SourceInfo = SIS
			};
		}

		//
		//-------------------------------------------------------------
		//
		BaPhaseChannelTaskResultState Convert( StandardWebServices.BaPhaseChannelTaskResultState val ) {
			// Declared without an access modifier, so this overload is private to the class and
			// reached through the payload converters. Labels is assigned as is, while the file
			// type, metrics and objects are each converted.
			return new BaPhaseChannelTaskResultState() {
				Labels = val.Labels,
				LabelsFileType = Convert( val.LabelsFileType ),
				PhaseMetrics = Convert( val.PhaseMetrics ),
				PhaseObjects = Convert( val.PhaseObjects )
			};
		}

		//
		//-------------------------------------------------------------
		//
		BaColorChannelTaskResultState Convert( StandardWebServices.BaColorChannelTaskResultState val ) {
			// The color channel mirrors the phase channel: Labels is assigned directly, and the
			// file type, metrics and objects are converted.
			return new BaColorChannelTaskResultState() {
				Labels = val.Labels,
				LabelsFileType = Convert( val.LabelsFileType ),
				ColorMetrics = Convert( val.ColorMetrics ),
				ColorObjects = Convert( val.ColorObjects )
			};
		}

		//
		//-------------------------------------------------------------
		//
		SubPopPhaseChannelTaskResultState Convert( StandardWebServices.SubPopPhaseChannelTaskResultState val ) {
			// Sub-population results follow the basic-analyzer pattern: Labels is assigned as is,
			// and the rest goes through the matching overloads.
			return new SubPopPhaseChannelTaskResultState() {
				Labels = val.Labels,
				LabelsFileType = Convert( val.LabelsFileType ),
				SubPopMetrics = Convert( val.SubPopMetrics ),
				SubPopObjects = Convert( val.SubPopObjects )
			};
		}

		//
		//-------------------------------------------------------------
		//
		public List<BasicColorObject> Convert( StandardWebServices.BasicColorObject[] val ) {
			// ToList runs the conversion immediately, unlike the Select-only array overloads, so
			// the list is built once. A null array throws ArgumentNullException, and a null
			// element throws NullReferenceException inside ConvertBasicColorObject.
			return val.Select( c => ConvertBasicColorObject( c ) ).ToList();
		}

		public BasicColorObject ConvertBasicColorObject( StandardWebServices.BasicColorObject c ) {
			// Copies area, centroid coordinates, eccentricity, integrated intensity and the Passed
			// flag one to one.
			BasicColorObject r = new BasicColorObject {
				Area = c.Area,
				CentroidX = c.CentroidX,
				CentroidY = c.CentroidY,
				Eccentricity = c.Eccentricity,
				IntegratedIntensity = c.IntegratedIntensity,
				Passed = c.Passed
			};
			return r;
		}

		//
		//-------------------------------------------------------------
		//
		public BackgroundImagePayload Convert( StandardWebServices.BackgroundImagePayload val ) {
			// Null in, null out. The nested image info goes through the BackgroundImageInfoState
			// overload, which also returns null for null.
			if( val != null ) {
				return new BackgroundImagePayload {
					ImageInfo = Convert( val.ImageInfo )
				};
			}
			return null;
		}

		//
		//-------------------------------------------------------------
		//
		public BackgroundImageInfoState Convert( StandardWebServices.BackgroundImageInfoState val ) {
			if( val != null ) {
				// File type, size and source info are each converted by their own overloads; a
				// null input returns null.
				return new BackgroundImageInfoState {
					FileType = Convert( val.FileType ),
					Size = Convert( val.Size ),
					SourceInfo = Convert( val.SourceInfo )
				};
			}
			return null;
		}

		//
		//-------------------------------------------------------------
		//
		public JobImagePayloadLite Convert( StandardWebServices.JobImagePayloadLite val ) {
			if( val != null ) {
				// That overload has no null check, so a payload with a null ImageInfo throws here
				// even though the payload itself passed the check.
				JobImageInfoState IS = Convert( val.ImageInfo );
				return new JobImagePayloadLite {
					ImageInfo = IS,
					StagePosition = val.StagePosition
				};
			}
			return null;
		}

		//
		//-------------------------------------------------------------
		//
		public BaPhaseImagePayload Convert( StandardWebServices.BaPhaseImagePayload val ) {
			// Unlike the lite payload, there is no null check on val. The task result is converted
			// by the private phase-channel overload.
			return new BaPhaseImagePayload {
				ImageInfo = Convert( val.ImageInfo ),
				StagePosition = val.StagePosition,
				TaskResult = Convert( val.TaskResult )
			};
		}

		//
		//-------------------------------------------------------------
		//
		public BaColorImagePayload Convert( StandardWebServices.BaColorImagePayload val ) {
			return new BaColorImagePayload {
				ImageInfo = Convert( val.ImageInfo ),
				StagePosition = val.StagePosition,
				TaskResult = Convert( val.TaskResult )
			};
		}

		//
		//-------------------------------------------------------------
		//
		public BaPhaseObjectTransport Convert( StandardWebServices.BaPhaseObjectTransport t ) {
			// Row0, Column0 and Site0 are copied unchanged next to the converted objects. t must
			// not be null, whereas the color transport overload below returns null for null.
			return new BaPhaseObjectTransport() {
				Column0 = t.Column0,
				Objects = Convert( t.Objects ),
				Row0 = t.Row0,
				Site0 = t.Site0
			};
		}

		//
		//-------------------------------------------------------------
		//
		public BaColorObjectTransport Convert( StandardWebServices.BaColorObjectTransport t ) {
			if( t != null ) {
				return new BaColorObjectTransport() {
					Column0 = t.Column0,
					Objects = Convert( t.Objects ),
					Row0 = t.Row0,
					Site0 = t.Site0
				};
			}
			return null;
		}

		//
		//-------------------------------------------------------------
		//
		public StandardWebServices.ImageStackIdentifierState Convert( ImageStackIdentifierState imageStackIdentifierState ) {
			// Copies JobID and converts the scan vessel identifier into its proxy form; the
			// argument must not be null.
			return new StandardWebServices.ImageStackIdentifierState() {
				JobID = imageStackIdentifierState.JobID,
				ScanVesselIdentifier = Convert( imageStackIdentifierState.ScanVesselIdentifier )
			};
		}

		//
		//-------------------------------------------------------------
		//
		public JobTaskIdentifierState Convert( StandardWebServices.JobTaskIdentifierState value ) {
			// Service-to-domain counterpart of the identifier overload above; value must not be
			// null.
			return new JobTaskIdentifierState() {
				ImageStackIdentifier = Convert( value.ImageStackIdentifier ),
				JobID = value.JobID
			};
		}

		//
		//-------------------------------------------------------------
		//
		public SwPhaseMaskImagePayload Convert( StandardWebServices.SwPhaseMaskImagePayload value ) {
			// value must not be null; the task result is converted before the payload object is
			// created.
			SwPhaseMaskTaskResultState Res = Convert( value.TaskResult );
			return new SwPhaseMaskImagePayload {
				TaskResult = Res,
				ImageInfo = Convert( value.ImageInfo ),
				StagePosition = value.StagePosition
			};
		}

		//
		//-------------------------------------------------------------
		//
		public SwPhaseMaskTaskResultState Convert( StandardWebServices.SwPhaseMaskTaskResultState value ) {
			// Labels is kept as is; the labels file type and the objects are converted.
			return new SwPhaseMaskTaskResultState {
				Labels = value.Labels,
				LabelsFileType = Convert( value.LabelsFileType ),
				Objects = Convert( value.Objects )
			};
		}

		//
		//-------------------------------------------------------------
		//
		public SwWoundMaskImagePayload Convert( StandardWebServices.SwWoundMaskImagePayload value ) {
			SwWoundMaskTaskResultState Res = Convert( value.TaskResult );
			return new SwWoundMaskImagePayload {
				TaskResult = Res,
				ImageInfo = Convert( value.ImageInfo ),
				StagePosition = value.StagePosition
			};
		}

		//
		//-------------------------------------------------------------
		//
		public SwWoundMaskTaskResultState Convert( StandardWebServices.SwWoundMaskTaskResultState value ) {
			// Wound mask results carry Mask and MaskFileType where the phase mask result carries
			// Labels and LabelsFileType.
			return new SwWoundMaskTaskResultState {
				Mask = value.Mask,
				MaskFileType = Convert( value.MaskFileType ),
				Objects = Convert( value.Objects )
			};
		}


		//
		//-------------------------------------------------------------
		//
		public SwInitialWoundMaskImagePayload Convert( StandardWebServices.SwInitialWoundMaskImagePayload value ) {
			// Objects and the task result are converted before the payload exists, so if either
			// throws, no partial payload is built. ImageInfo, Objects and StagePosition are
			// assigned after construction, which ends in the same state as setting them in the
			// initializer.
			var Objects = Convert( value.Objects );
			SwInitialWoundMaskTaskResultState Res = Convert( value.TaskResult );
			SwInitialWoundMaskImagePayload Payload = new SwInitialWoundMaskImagePayload() {
				TaskResult = Res,
				Mask = value.Mask,
				MaskFileType = Convert( value.MaskFileType ),
			};
			Payload.ImageInfo = Convert( value.ImageInfo );
			Payload.Objects = Objects;
			Payload.StagePosition = value.StagePosition;
			return Payload;
		}

		//
		//-------------------------------------------------------------
		//
		public SwInitialWoundMaskTaskResultState Convert( StandardWebServices.SwInitialWoundMaskTaskResultState value ) {
			// Copies only the density threshold, the density bias and the pass-filter object
			// count. There is no nested conversion and no null check.
			return new SwInitialWoundMaskTaskResultState {
				RelativeWoundDensityThreshold = value.RelativeWoundDensityThreshold,
				RelativeWoundDensityBias = value.RelativeWoundDensityBias,
				PassFilterObjectCount = value.PassFilterObjectCount,
			};
		}


		//
		//-------------------------------------------------------------
		//
		public SwColorMaskImagePayload Convert( StandardWebServices.SwColorMaskImagePayload val ) {
			// val must not be null; the task result goes through the private color task overload
			// below, which tolerates null.
			return new SwColorMaskImagePayload {
				ImageInfo = Convert( val.ImageInfo ),
				StagePosition = val.StagePosition,
				TaskResult = Convert( val.TaskResult )
			};
		}

		//----------------------------------------------------------------
		SwColorTaskResultState Convert( StandardWebServices.SwColorTaskResultState value ) {
			// Private and null-safe: a missing color task result stays null in the mask payload
			// instead of throwing.
			if( value != null ) {
				return new SwColorTaskResultState {
					Labels = value.Labels,
					LabelsFileType = Convert( value.LabelsFileType ),
					ColorObjects = Convert( value.ColorObjects )
				};
			}
			return null;
		}

		//
		//-------------------------------------------------------------
		//
		public AngNucleusMaskPayload Convert( StandardWebServices.AngNucleusMaskPayload val ) {
			// val must not be null; the task result is converted by the overload for its type.
			return new AngNucleusMaskPayload {
				ImageInfo = Convert( val.ImageInfo ),
				StagePosition = val.StagePosition,
				TaskResult = Convert( val.TaskResult ),
			};
		}
	}
}
