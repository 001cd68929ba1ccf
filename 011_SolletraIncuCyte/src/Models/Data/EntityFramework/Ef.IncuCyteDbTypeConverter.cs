/*
 * Turns database entity rows into the domain state objects used for search lists, job details,
 * image stacks, tray layouts and device readings, and maps a few enum codes to and from their
 * stored numeric IDs. Most methods build a new state object from one entity and follow its
 * navigation properties, such as Vessel, Cube, VesselType and User. Those related rows must be
 * loaded, because a missing one throws as soon as it is read. Composite results are built by
 * calling the smaller converters here in turn; for example, a tray type converts each cutout, and
 * each cutout converts its vessel types.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Solletra.Drawing;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing;
using Solletra.IncuCyte.Models.Domain.Images.Rules;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.PlateMaps;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Schedules;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using System.Data.Linq;

namespace Solletra.IncuCyte.Models.Data.EntityFramework
{
	public partial class IncuCyteDbTypeConverter
	{


		/// <summary>
		/// Copies only the cutout's name, orientation and outline, leaving out its vessel types,
		/// which ConvertTrayTypeCutout does include. The vertices keep the order in which
		/// CutoutVertices enumerates them, and each row becomes one PointF.
		/// </summary>
		public ScanCutoutState ConvertScanCutoutVesselless(Cutout c)
		{
			return new ScanCutoutState
			{
				Name = c.Name,
				Orientation = c.Orientation,
				Vertices = c.CutoutVertices.Select(v => new PointF(v.VertexX, v.VertexY)).ToList(),


			};
		}

		/// <summary>
		/// Builds the same offset and vessel-type pair as ConvertTrayTypeCutoutVeselType, but as
		/// the schedule's state type.
		/// </summary>
		public ScheduleCutoutVesselTypeState ScheduleCutoutVesselTypeState(CutoutVesselType cvt)
		{
			return new ScheduleCutoutVesselTypeState
			{
				Offset = new PointF(cvt.OffsetX, cvt.OffsetY),
				VesselTypeID = cvt.VesselTypeID,


			};
		}

		/// <summary>
		/// Returns null both for a null vessel and for a vessel that has no scan optics
		/// configuration, so callers cannot tell the two cases apart.
		/// </summary>
		public Solletra.IncuCyte.Models.Domain.Vessels.SearchVessel ConvertSearchVessel(Vessel v)
		{
			if (v == null)
			{
				return null;
			}
			var oc = v.ScanOpticsConfig;
			if (oc == null)
			{
				return null;
			}
			var result = new Solletra.IncuCyte.Models.Domain.Vessels.SearchVessel();

			// The acquisition type is resolved from the stored ID through its code, and the three
			// colour display names below are then derived from it.
			var at = v.AcquisitionTypeID.ToAcquisitionTypeCode().ToAcquisitionType();
			CubeTypeCode codeCode = oc.CubeID.ToCubeTypeCode();
			// Each colour slot first goes through ColorNameForVessel and only then gets its
			// display name; the second argument is true only for colour 2.
			result.Color1Name = at.GetCubeColorDisplayName(ColorNameForVessel(oc.Cube.CubeColor1, v.CollectsColor1), false, codeCode);
			result.Color2Name = at.GetCubeColorDisplayName(ColorNameForVessel(oc.Cube.CubeColor2, v.CollectsColor2), true, codeCode);
			result.Color3Name = at.GetCubeColorDisplayName(ColorNameForVessel(oc.Cube.CubeColor3, v.CollectsColor3), false, codeCode);

			result.Cube = oc.Cube.Name;
			var me = DbEnumTypeConverter.ToObjectiveMagnificationCode(oc.Objective.ObjectiveMagnificationTypeID);
			result.Magnification = me.Description();
			result.AcquisitionType = at.TypeCode;
			// Channels must be assigned before ColorUnmixes, because the unmixes are limited to
			// the colours that result.Channels reports as collected.
			result.Channels = ToImageChannelOnStateSet(v);
			result.ColorUnmixes = ToVesselUnmixes(v, result.Channels.Colors.Collected);

			result.FirstScanDateTime = v.FirstScanDateTime;
			result.LastScanDateTime = v.LastScanDateTime;

			result.VesselDocumentation = Convert(v.VesselDocumentation);
			result.VesselID = v.VesselID;
			result.VesselTypeID = v.VesselTypeID;
			result.VesselTypeName = v.VesselType.Name;

			result.WideMode = v.WideMode;
			result.ImageSize = v.ImageSize;
			// The scan-type text depends on both the acquisition type and the vessel's adherent
			// and non-adherent cell-by-cell flags.
			result.ScanTypeDisplayText = result.AcquisitionType.ToAcquisitionType().GetScanTypeDisplayText(v.AdherentCellByCell, v.NonAdherentCellByCell);

			return result;

		}

		/// <summary>
		/// Gives "N/A" unless the cube has a colour in this slot and the vessel collects it; a cube
		/// colour "Green" on a vessel that does not collect it therefore yields "N/A".
		/// </summary>
		private string ColorNameForVessel(IHaveNameGetter cc, bool vesselCollectsColor)
		{
			return (cc != null && vesselCollectsColor) ? cc.Name : "N/A";
		}

		/// <summary>
		/// Converts every cutout of the tray, each of which in turn converts its vessel types, and
		/// builds Size from the stored width and height.
		/// </summary>
		public TrayTypeState ConvertTrayType(TrayType value)
		{
			return new TrayTypeState
			{

				Cutouts = value.Cutouts.Select(c => ConvertTrayTypeCutout(c)).ToList(),
				ID = value.TrayTypeID,
				IdBits = value.IDBits,
				Name = value.Name,
				Size = new SizeF(value.SizeWidth, value.SizeHeight),
				Thickness = value.Thickness,
			};
		}

		public TrayTypeCutoutState ConvertTrayTypeCutout(Cutout c)
		{
			return new TrayTypeCutoutState
			{
				CutoutVesselTypes = c.CutoutVesselTypes.Select(cvt => ConvertTrayTypeCutoutVeselType(cvt)).ToList(),
				Name = c.Name,
				Orientation = c.Orientation,
				Vertices = c.CutoutVertices.Select(v => new PointF(v.VertexX, v.VertexY)).ToList(),
			};
		}

		public TrayTypeCutoutVesselTypeState ConvertTrayTypeCutoutVeselType(CutoutVesselType cvt)
		{
			return new TrayTypeCutoutVesselTypeState
			{
				Offset = new PointF(cvt.OffsetX, cvt.OffsetY),
				VesselTypeID = cvt.VesselTypeID,
			};
		}

		/// <summary>
		/// Flattens a stack set into a search row, with display names for all three colours, the
		/// magnification description and the number of stacks.
		/// </summary>
		public SearchProcDefImageStackSet ConvertSearchImageStackSet(ProcDefImageStackSet value)
		{
			var jt = DbEnumTypeConverter.ToJobTypeCode(value.JobTypeID);
			var o = DbEnumTypeConverter.ToObjectiveMagnificationCode(value.ObjectiveMagnificationID);
			var m = o.ToObjectiveMagnification().Description;
			var jtt = jt.ToJobType();
			var cc = value.CubeID.ToCubeTypeCode();
			var c1On = value.Color1On;
			var c1 = value.Cube.CubeColor1;
			// Only colour 2 asks for the alternate display form; a colour that is switched off or
			// missing from the cube shows as "N/A".
			var cn1 = jtt.GetCubeColorDisplayName(ColorName(c1, c1On), false, cc);
			var c2On = value.Color2On;
			var c2 = value.Cube.CubeColor2;
			var cn2 = jtt.GetCubeColorDisplayName(ColorName(c2, c2On), true, cc);
			var c3On = value.Color3On;
			var c3 = value.Cube.CubeColor3;
			var cn3 = jtt.GetCubeColorDisplayName(ColorName(c3, c3On), false, cc);

			// Count() enumerates the ProcDefImageStacks collection to get the chip count passed to
			// the search row.
			var chips = value.ProcDefImageStacks.Count();
			return new SearchProcDefImageStackSet(
				value.ProcDefImageStackSetID, value.Name, value.PhaseOn,
				cn1, cn2, cn3, m, jt, chips, c1On, c2On, c3On, value.Cube.Name,
				value.User.UserName, value.User.UserID, value.AllChips
			);
		}

		public Solletra.Models.NameIdPair ConvertNameIdPair(ProcDefImageStackSet value)
		{
			return new Solletra.Models.NameIdPair(value.ProcDefImageStackSetID, value.Name);
		}

		/// <summary>
		/// Null stays null, and any other value is narrowed with System.Convert.ToInt16, which
		/// throws OverflowException outside -32768..32767 (for example 40000).
		/// </summary>
		private short? ToInt16KeepNull(int? i)
		{
			return i == null ? (short?)null : System.Convert.ToInt16(i);
		}

		/// <summary>
		/// Combines three parts: the vessel state with its type resolved at the given
		/// magnification, an identifier made of vessel, scan time, zero-based swell row and column
		/// and image index, and the unmixes ordered by the cube.
		/// </summary>
		public ProcDefImageStackState Convert(ProcDefImageStack val, ObjectiveMagnificationCode mag, CubeState cube)
		{
			var swellV = val.Vessel;
			var chip = Convert(val.ChipInfo);
			var v = new ProcDefImageStackVesselState
			{
				Vessel = ConvertVesselRow(val.Vessel),
				VesselDocumentation = ConvertVesselDocRow(swellV.VesselDocumentation),
				VesselType = Convert(swellV.VesselType, swellV.VesselTypeID, mag),
			};
			var i = new ScanVesselImageStackIdentifierState
			{
				VesselID = val.VesselID,
				ScanDateTime = Ensure(val.ScanDateTime),
				Swell = new SwellState
				{
					RowZeroBased = val.SwellRow,
					ColumnZeroBased = val.SwellColumn,
				},
				SwellSite = new SwellSiteState
				{
					ValueZeroBased = val.ImageIndex,
				},
			};
			// The unmixes are converted in stored order first and then reordered by
			// SortVesselUnmixesByCube against the supplied cube.
			var unmixes = Convert(val.ProcDefImageStackUnmixes);
			return new ProcDefImageStackState
			{
				ChipInfo = chip,
				ColorUnmixes = SortVesselUnmixesByCube(unmixes, cube),
				ID = val.ProcDefImageStackID,
				Identifier = i,
				ImageStackSetID = val.ProcDefImageStackSetID,
				StackVessel = v,

			};
		}

		/// <summary>
		/// Maps each unmix row to a recipient, contributor and ratio triple, keeping the order of
		/// the EntitySet.
		/// </summary>
		private VesselUnmixPairState[] Convert(EntitySet<ProcDefImageStackUnmix> procDefImageStackUnmixes)
		{
			return procDefImageStackUnmixes.Select(x => new VesselUnmixPairState
				{
					ValueRatio = x.Value_ratio,
					Recipient = x.RecipientColorChannelTypeID.ToColorChannelTypeCode(),
					Contributor = x.ContributorColorChannelTypeID.ToColorChannelTypeCode(),
				}).ToArray();
		}

		/// <summary>
		/// Finds the vessel type's settings for one objective magnification and turns swell
		/// geometry into a per-well count.
		/// </summary>
		public Solletra.IncuCyte.Models.Domain.Images.Rules.ImageSiteVesselType Convert(VesselType vt, int vesselTypeID,
			ObjectiveMagnificationCode mag)
		{

			var vtc = DbEnumTypeConverter.ToVesselTypeCategoryCode(vt.VesselTypeCategoryID);
			var s = DbEnumTypeConverter.ToConvertWellShapeCode(vt.PlateWellShapeID);
			var round = (s == WellShapeTypeCode.Round);

			// Single throws when the vessel type has no row for this magnification, or more than
			// one.
			var siteType = vt.VesselTypeObjectiveMagnificationTypes.Where(x => x.ObjectiveMagnificationTypeID == Convert(mag)).Single();
			var swellSize = new SizeF(siteType.SwellSizeWidth, siteType.SwellSizeHeight);
			// A swell grid of 3 rows by 4 columns gives 12 swells per well.
			int swellsPerWell = siteType.SwellRows * siteType.SwellColumns;

			return new ImageSiteVesselType(vesselTypeID, round, swellSize, swellsPerWell, vtc, vt.GrowthArea, vt.Name);

		}

		/// <summary>
		/// A null chip stays null, so stacks without chip info keep a null ChipInfo.
		/// </summary>
		public ProcDefImageStackChipState Convert(ProcDefImageStackChip val)
		{
			if (val == null)
			{
				return null;
			}
			var s = ConvertImageSizePixels(val.Width_pixels, val.Height_pixels);
			var o = ConvertSnPoint(val.OriginX, val.OriginY);
			return new ProcDefImageStackChipState
			{
				ChipSize = s,
				Origin = o,
			};
		}

		public SnPointState ConvertSnPoint(int x, int y)
		{
			return new SnPointState(x, y);
		}

		public Models.Data.TableRows.VesselDocumentationDataRow ConvertVesselDocRow(VesselDocumentation v)
		{
			return new Models.Data.TableRows.VesselDocumentationDataRow(v);
		}

		/// <summary>
		/// Same rule as ColorNameForVessel, applied to a cube colour and an on flag from a
		/// processing definition.
		/// </summary>
		private string ColorName(CubeColor cc, bool on)
		{
			return (cc != null && on) ? cc.Name : "N/A";
		}

		/// <summary>
		/// A null reading stays null; otherwise the device time, activity type, measured and
		/// predicted temperatures and acquisition type ID are passed on.
		/// </summary>
		public Models.Devices.DeviceTemperature Convert(DeviceTemperature val)
		{
			if (val == null)
			{
				return null;
			}
			var dddt = Ensure(val.DeviceDateTime);
			var dt = ConvertDeviceActivityTypeCodeID(val.DeviceActivityTypeID);
			var atid = val.AcquisitionTypeID;
			float dc = val.PredictedTemp_celcius;
			return new Models.Devices.DeviceTemperature(dddt, dt, val.DegreesCelsius, dc, atid);
		}

		/// <summary>
		/// Goes the other way, from a newly acquired image description to a storage row, narrowing
		/// indices to bytes.
		/// </summary>
		public ScanVesselImageInfo Convert(Models.Domain.Images.NewScanVesselImageInfo i)
		{
			return new ScanVesselImageInfo
			{
				AcquiredAt = Ensure(i.AcquiredAt),
				ImageFileTypeID = Convert(i.FileType),
				ImageIndex = ToByte(i.Site.ValueZeroBased),
				ImageTypeID = Convert(i.ImageType),
				ScanDateTime = Ensure(i.ScanDateTime),
				SwellColumn = ToByte(i.Swell.ColumnZeroBased),
				SwellRow = ToByte(i.Swell.RowZeroBased),
				VesselID = i.VesselID,
				ImageMedian = i.Median,
			};
		}

		/// <summary>
		/// System.Convert.ToByte throws OverflowException outside 0..255, so a site index of 256 or
		/// a negative swell row fails the whole conversion.
		/// </summary>
		private byte ToByte(int i)
		{
			return System.Convert.ToByte(i);
		}



		/// <summary>
		/// System.Convert.ToInt32 on a float rounds to the nearest integer with ties to even, so
		/// 2.5 becomes 2 and 3.5 becomes 4; it does not truncate.
		/// </summary>
		private int ToInt32(float f)
		{
			return System.Convert.ToInt32(f);
		}

		public int Convert(byte p)
		{
			return System.Convert.ToInt32(p);
		}

		/// <summary>
		/// Each of the three sequences is enumerated once, in order, into its own array; empty
		/// inputs give empty arrays.
		/// </summary>
		public ImageStackTimeSpaceScopeState ConvertImageStackTimeSpaceScope(IEnumerable<AlysJobScanDateTime> sdts, IEnumerable<AlysJobSwell> swells, IEnumerable<AlysJobSwellSite> swellSites)
		{


			return new ImageStackTimeSpaceScopeState
			{
				ScanDateTimes = sdts.Select(sdt => Ensure(sdt.ScanDateTime)).ToArray(),
				Swells = swells.Select(s => new SwellState(s.Row0, s.Column0)).ToArray(),
				SwellSites = swellSites.Select(ss => new SwellSiteState(ss.Index0)).ToArray(),
			};
		}

		/// <summary>
		/// Builds an entity User carrying only the name and ID from the domain user state.
		/// </summary>
		public User Convert(Models.Domain.Users.UserState value)
		{
			return new User
			{
				UserName = value.UserName,
				UserID = value.ID
			};
		}



		/// <summary>
		/// Null stays null; only the ID, the cell-type flag and the hash are carried over.
		/// </summary>
		public PlateMapInfoState Convert(PlateMapInfo value)
		{
			if (value == null)
			{
				return null;
			}
			return new Models.Domain.PlateMaps.PlateMapInfoState
			{
				ID = value.PlateMapInfoID,
				MapHasCellType = value.MapHasCellType,
				MapHash = value.MapHash,

			};
		}

		/// <summary>
		/// Casts the enum straight to its stored byte ID.
		/// </summary>
		public byte Convert(JobStatusTypeCode value)
		{
			return (byte)value;
		}

		/// <summary>
		/// The cast does not check that the number is a defined member; an unknown ID still gives a
		/// JobStatusTypeCode value.
		/// </summary>
		public JobStatusTypeCode ConvertJobStatusID(int value)
		{
			return (JobStatusTypeCode)value;
		}

		public byte Convert(JobTaskStatusTypeCode value)
		{
			return (byte)value;
		}

		/// <summary>
		/// Like ConvertJobStatusID, the cast accepts any number, defined member or not.
		/// </summary>
		public JobTaskStatusTypeCode ConvertJobTaskStatusID(int value)
		{
			return (JobTaskStatusTypeCode)value;
		}

		/// <summary>
		/// Every text field is filtered for XML only when it is non-null, so null names stay null.
		/// The job's vessel, its documentation and vessel type, its ProcDef and the creator must
		/// all be loaded.
		/// </summary>
		public SearchJob ConvertSearchJob(AlysJob j, User creator)
		{
			// A null HasErrors on the resolved status counts as no errors.
			bool hasErrors = ConvertJobStatusID(j.AlysJobStatusID).ToJobStatus().HasErrors ?? false;
			return new SearchJob
			{
				AcquisitionType = j.Vessel.AcquisitionTypeID.ToAcquisitionTypeCode(),
				CellType = j.Vessel.VesselDocumentation.CellType?.FilterOutCharsInvalidForXml(),
				PhaseOn = j.PhaseOn,
				Color1Name = j.Color1Name,
				Color1On = j.Color1On,
				Color2Name = j.Color2Name,
				Color2On = j.Color2On,
				Color3Name = j.Color3Name,
				Color3On = j.Color3On,
				CompletedAt = (!j.CompletedAt.HasValue ? j.CompletedAt : Ensure(j.CompletedAt.Value)),
				CreatedAt = Ensure(j.CreatedAt),
				Creator = creator.UserName?.FilterOutCharsInvalidForXml(),
				HasErrors = hasErrors,
				JobStatus = ConvertJobStatusID(j.AlysJobStatusID),
				JobType = DbEnumTypeConverter.ToJobTypeCode(j.AlysJobTypeID),
				JobID = j.AlysJobID,
				Label = j.Vessel.VesselDocumentation.Name?.FilterOutCharsInvalidForXml(),
				Name = j.Name?.FilterOutCharsInvalidForXml(),
				ProcessingDefinitionName = j.ProcDef.Name?.FilterOutCharsInvalidForXml(),
				VesselFirstScannedAt = (!j.Vessel.FirstScanDateTime.HasValue ? j.Vessel.FirstScanDateTime : Ensure(j.Vessel.FirstScanDateTime.Value)),
				VesselID = j.VesselID,
				VesselLastScannedAt = (!j.Vessel.LastScanDateTime.HasValue ? j.Vessel.LastScanDateTime : Ensure(j.Vessel.LastScanDateTime.Value)),
				VesselTypeID = j.Vessel.VesselType.VesselTypeID,
				VesselTypeName = j.Vessel.VesselType.Name?.FilterOutCharsInvalidForXml(),
				IsOpenEnded = j.IsOpenEnded,
				CreatorID = creator.UserID,
				Notes = j.Notes?.FilterOutCharsInvalidForXml(),
				ParentJobID = j.ParentAlysJobID,
			};
		}

		/// <summary>
		/// Fills an existing JobState rather than creating one. Colour unmixes are ordered by the
		/// cube of the job's ProcDef.
		/// </summary>
		private void ApplyTo(
				AlysJob source,
				Models.Domain.Images.ImageStackTimeSpaceScopeState scope,
				List<DateTimeScanPatternPair> sdtSps,
				JobState sink)
		{
			sink.ID = source.AlysJobID;
			sink.IsOpenEnded = source.IsOpenEnded;
			sink.JobStatus = ConvertJobStatusID(source.AlysJobStatusID);
			sink.JobType = DbEnumTypeConverter.ToJobTypeCode(source.AlysJobTypeID);
			sink.Name = source.Name?.FilterOutCharsInvalidForXml();

			sink.ColorUnmixes = SortVesselUnmixesByCube(ToVesselUnmixPairState(source), Convert(source.ProcDef.Cube));

			sink.Scope = scope;
			sink.ScanDateTimeScanPatterns = sdtSps;
			// The background sizes are written only when their flags are set, and a sink's earlier
			// values stay otherwise. With the flag set, a null stored width or height makes .Value
			// throw InvalidOperationException.
			if (source.HasC1BackgroundImage)
			{
				sink.C1BackgroundImageSize = ConvertImageSizePixels(source.C1BgImage_Width_pixels.Value, source.C1BgImage_Height_pixels.Value);
			}
			if (source.HasC2BackgroundImage)
			{
				sink.C2BackgroundImageSize = ConvertImageSizePixels(source.C2BgImage_Width_pixels.Value, source.C2BgImage_Height_pixels.Value);
			}
		}

		/// <summary>
		/// A null definition gives null. Common fields come from ApplyToState, and the phase
		/// settings are converted for the AdherentSubPopulation job type.
		/// </summary>
		public Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Adherent.ProcDefs.AdherentSubPopProcDefState
		ConvertAdherentSubPopProcDef(AdherentSubPopProcDefs pd)
		{
			if (pd == null)
			{
				return null;
			}
			var r = new Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Adherent.ProcDefs.AdherentSubPopProcDefState();
			ApplyToState(pd.ProcDef, r);
			r.ColorEngDefs = ToColorEngDefStateSet(pd.ProcDef.ProcDefColors);
			r.Phase = ConvertPhase(pd.PhaseEngDef, Solletra.IncuCyte.Models.Domain.Jobs.JobTypeCode.AdherentSubPopulation.ToJobType());
			r.ObjectFilters = Convert(pd.SubPopObjectFilters);
			r.Sensitivity = pd.Sensitivity;
			r.CellContrastLevel = pd.CellContrast;
			r.SmoothingStrength = pd.SmoothingStrength;
			return r;
		}

		/// <summary>
		/// System.Convert.ToInt32 reads the enum through IConvertible, giving its numeric value;
		/// the three overloads below do the same for their codes.
		/// </summary>
		public int Convert(Solletra.IncuCyte.Models.Domain.Jobs.JobTypeCode value)
		{
			return System.Convert.ToInt32(value);
		}



		public int Convert(PhaseModelTypeCode value)
		{
			return System.Convert.ToInt32(value);
		}

		public int Convert(ColorRefinementTypeCode value)
		{
			return System.Convert.ToInt32(value);
		}

		public int Convert(ColorSegmentationTypeCode value)
		{
			return System.Convert.ToInt32(value);
		}

		/// <summary>
		/// The vessel type is resolved at the magnification of the optics configuration's
		/// objective, so oConfig and its Objective must be non-null.
		/// </summary>
		private JobDetailsVesselSpecState Convert(AlysJob job, ScanOpticsConfigState oConfig, List<DateTimeScanPatternPair> scanDateTimeScanPatterns)
		{
			return new JobDetailsVesselSpecState
			{
				AcquisitionType = job.Vessel.AcquisitionTypeID.ToAcquisitionTypeCode(),
				VesselType = Convert(job.Vessel.VesselType, oConfig.Objective.MagnificationCode),
				WideMode = job.Vessel.WideMode,
				ScanDateTimeScanPatterns = scanDateTimeScanPatterns,
				OpticsConfig = oConfig,
				ImagePreSaveClockwiseRotation = job.Vessel.ImageRotation,
				Channels = ToImageChannelOnStateSet(job.Vessel),
				ImageSize = job.Vessel.ImageSize,
			};
		}

		/// <summary>
		/// Writes the search summary into an existing sink. Any usage type other than Standard
		/// marks the definition read-only.
		/// </summary>
		public void ApplyTo(ProcDef source, Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs.SearchProcDef sink)
		{
			var jt = DbEnumTypeConverter.ToJobTypeCode(source.JobTypeID);
			var o = DbEnumTypeConverter.ToObjectiveMagnificationCode(source.ObjectiveMagnificationID);
			var m = o.ToObjectiveMagnification().Description;
			var uc = DbEnumTypeConverter.ToProcDefUsageTypeCode(source.ProcDefUsageTypeID);
			var ro = uc != ProcDefUsageTypeCode.Standard;
			sink.JobType = jt;
			sink.Magnification = m;
			sink.ID = source.ProcDefID;
			sink.Cube = source.Cube.Name;

			// Only the name is filtered for XML; the creator name is copied unchanged.
			sink.Name = source.Name?.FilterOutCharsInvalidForXml();
			sink.Creator = source.User.UserName;
			sink.CreatorID = source.User.UserID;
			sink.ProcDefUsageType = uc;
			sink.ReadOnly = ro;
			sink.LastModified = source.LastModified;

		}



	}
}
