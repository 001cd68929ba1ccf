/*
 * Maps Entity Framework rows (vessels, vessel types, scan patterns, scan images, vessel scans,
 * optics configs, layout vessels and analysis jobs) into domain state objects, and writes
 * calibration sets and seeds back onto vessel scans. The composite entry points are
 * ConvertScheduleVessel and ConvertJobWideVesselSpec. Each gathers its parts from the smaller
 * converters here: the vessel type resolved for one objective magnification, the channel on/off or
 * channel state sets, color unmix pairs filtered and reordered to match a cube, and per-color
 * focus offsets. Scan images are converted by one full overload that the shorter overloads feed,
 * and it attaches the calibration values for the image's channel. The shown code keeps no fields,
 * so the methods can be called in any order; they do need the navigation properties they read to
 * be loaded.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.Channels;
using Solletra.IncuCyte.Models.Domain.Images.Channels.Ons;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Specialties.CalVals;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing;
using Solletra.IncuCyte.Models.Domain.Jobs.Processing.ProcessingJobs.Specs;
using Solletra.IncuCyte.Models.Domain.Schedules;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.Vessels.ScheduleDuration;
using Solletra.IncuCyte.Models.Domain.Vessels.VesselScans;
using Solletra.IncuCyte.Models.Domain.VesselWares;


namespace Solletra.IncuCyte.Models.Data.EntityFramework
{
    public partial class IncuCyteDbTypeConverter
    {
        /// <summary>
        /// Sets no state. Every shown method works only from its arguments.
        /// </summary>
        public IncuCyteDbTypeConverter()
        {
        }

        /// <summary>
        /// A null vessel gives null rather than an empty set. Otherwise a fresh set is filled by
        /// ApplyTo.
        /// </summary>
        public ImageChannelOnStateSet ToImageChannelOnStateSet(Vessel v)
        {
            if (v == null)
            {
                return null;
            }
            else
            {
                var retValue = new ImageChannelOnStateSet();
                ApplyTo(v, retValue);
                return retValue;
            }
        }

        /// <summary>
        /// Phase comes from the vessel's own flag. Each color's flag comes from its VesselColors
        /// row, looked up by channel type. Colors with no row keep the value the new set starts
        /// with. If two rows name the same channel type, the later row wins.
        /// </summary>
        private void ApplyTo(Vessel source, ImageChannelOnStateSet dest)
        {
            dest.Phase.On = source.PhaseOn;

            foreach (var vc in source.VesselColors)
            {
                var cct = DbEnumTypeConverter.ToColorChannelTypeCode(vc.ColorChannelTypeID);
                dest.Colors[cct].On = vc.IsOn;
            }
        }

        /// <summary>
        /// Null in, null out. Only the configuration ID and build type ID are carried over.
        /// </summary>
        public Solletra.IncuCyte.Models.Devices.HardwareConfigState ConvertHardwareConfig(HardwareConfig val)
        {
            if(val == null)
            {
                return null;
            }
            return new Solletra.IncuCyte.Models.Devices.HardwareConfigState()
            {
                HardwareConfigID = val.HardwareConfigID,
                BuildTypeID = val.BuildTypeID
            };
        }


        /// <summary>
        /// Copies the three values as given, with no range check. The microns-per-pixel value is
        /// stored alongside the pixel dimensions.
        /// </summary>
        public Solletra.IncuCyte.Models.Domain.Images.ImageSizeState ConvertImageSize(int width_pixels, int height_pixels, float mpp)
        {
            return new Solletra.IncuCyte.Models.Domain.Images.ImageSizeState
            {
                Width_pixels = width_pixels,
                Height_pixels = height_pixels,
                MicronsPerPixel = mpp,
            };
        }

        /// <summary>
        /// Passes the dimensions straight to the state constructor.
        /// </summary>
        public Solletra.IncuCyte.Models.Domain.Images.ImageSizePixelsState ConvertImageSizePixels(int width, int height)
        {
            return new Solletra.IncuCyte.Models.Domain.Images.ImageSizePixelsState(width, height);
        }

        /// <summary>
        /// Picks the first per-magnification row whose ObjectiveMagnificationTypeID equals the byte
        /// form of magCode. If no row matches, magVal is null when it is handed to
        /// ConvertVesselType, which reads magVal.VesselType.
        /// </summary>
        public Solletra.IncuCyte.Models.Domain.VesselWares.VesselTypeState Convert(VesselType value, Solletra.IncuCyte.Models.Devices.Optics.ObjectiveMagnificationCode magCode)
        {
            var magVal = value
                .VesselTypeObjectiveMagnificationTypes
                .Where(v => v.ObjectiveMagnificationTypeID == Convert(magCode))
                .FirstOrDefault();

            return ConvertVesselType(magVal);
        }

        /// <summary>
        /// Needs a non-null magVal with its VesselType loaded. The result merges two sources.
        /// Vessel-wide geometry comes from the VesselType: vertices, field of view, depths,
        /// thickness and manufacturer. Layout for one magnification comes from magVal: offset,
        /// swell grid, swell size and separation, valid swells and availability.
        /// </summary>
        public Solletra.IncuCyte.Models.Domain.VesselWares.VesselTypeState ConvertVesselType(VesselTypeObjectiveMagnificationType magVal)
        {
            // The vessel type is reached through magVal's navigation property, not passed in
            // separately, so both sources describe the same type.
            var value = magVal.VesselType;
            // Thickness feeds both GrowthSurfaceThickness and Thickness. A missing manufacturer
            // gives an empty name instead of failing. SizeInSwells takes columns as width and rows
            // as height. Scan types are sorted by their OrderBy column before mapping, so the list
            // keeps the stored order.
            var retValue = new Solletra.IncuCyte.Models.Domain.VesselWares.VesselTypeState
            {
                CatalogEntries = value.VesselTypeCatalogEntries
                    .Select(ce => ce.CatalogEntry)
                    .ToList(),
                FieldOfView = new SizeF(value.FieldOfViewWidth, value.FieldOfViewHeight),
                FlaskLipDepth = value.FlaskLipDepth,
                GrowthArea = value.GrowthArea,
                GrowthSurfaceThickness = value.Thickness,
                ID = value.VesselTypeID,
                InnerVertices = new VertexList(value
                    .VesselTypeInnerVertices
                    .Select(iv => new PointF(iv.VertexX, iv.VertexY))),
                ManufacturerName = value.VesselTypeManufacturer == null ? "" : value.VesselTypeManufacturer.Name,
                Name = value.Name,
                Offset = new PointF(magVal.OffsetX, magVal.OffsetY),
                OuterVertices = new VertexList(value
                .VesselTypeOuterVertices
                .Select(ov => new PointF(ov.VertexX, ov.VertexY))),
                PlateWellDepth = value.PlateWellDepth,
                SizeInSwells = new Size((int)(magVal.SwellColumns), (int)(magVal.SwellRows)),
                SwellSeparation = new SizeF(magVal.SwellSeparationX, magVal.SwellSeparationY),
                SwellSize = new SizeF(magVal.SwellSizeWidth, magVal.SwellSizeHeight),
                Thickness = value.Thickness,
                TypeCode = DbEnumTypeConverter.ToVesselTypeCategoryCode(value.VesselTypeCategoryID),
                ValidSwells = magVal.VesselTypeValidSwells
                    .Select(vs => new SwellState
                    {
                        RowZeroBased = vs.SwellRow,
                        ColumnZeroBased = vs.SwellColumn,
                    })
                    .ToList(),

                ValidVesselScanTypesCodes = value.VesselTypeAcquisitionTypes
                    .OrderBy(vst => vst.OrderBy)
                    .Select(vst => vst.AcquisitionTypeID.ToAcquisitionTypeCode())
                    .ToList(),
                WellShape = DbEnumTypeConverter.ToConvertWellShapeCode(value.PlateWellShapeID),
                Available = magVal.Available,
                Magnification = DbEnumTypeConverter.ToObjectiveMagnificationCode(magVal.ObjectiveMagnificationTypeID),
                ObjectiveMagnificationTypeID = magVal.ObjectiveMagnificationTypeID
            };
            return retValue;
        }

        /// <summary>
        /// Requires job.Vessel and oConfig to be non-null. The vessel type is resolved for
        /// oConfig's objective magnification. The job's unmix rows are reduced and reordered to the
        /// pairs of oConfig.Cube.
        /// </summary>
        public Solletra.IncuCyte.Models.Domain.Jobs.Processing.ProcessingJobs.Specs.JobWideVesselSpecState ConvertJobWideVesselSpec(AlysJob job, ScanOpticsConfigState oConfig)
        {
            var retValue = new Solletra.IncuCyte.Models.Domain.Jobs.Processing.ProcessingJobs.Specs.JobWideVesselSpecState
            {
                AcquisitionType = job.Vessel.AcquisitionTypeID.ToAcquisitionTypeCode(),
                C1BackgroundImageSize = job.GetC1BackgroundImageSize(),
                Channels = ToImageChannelOnStateSet(job.Vessel),
                C2BackgroundImageSize = job.GetC2BackgroundImageSize(),
                ColorUnmixes = SortVesselUnmixesByCube(this.ToVesselUnmixPairState(job), oConfig.Cube),
                OpticsConfig = oConfig,
                VesselImageSize = ConvertImageSize(job.Vessel.Width_pixels, job.Vessel.Height_pixels, job.Vessel.MicronsPerPixel),
                VesselType = Convert(job.Vessel.VesselType, oConfig.Objective.MagnificationCode),
            };
            return retValue;
        }

        /// <summary>
        /// Returns a deferred projection, so the conversion reruns each time the sequence is
        /// enumerated. SortVesselUnmixesByCube enumerates it once per cube pair.
        /// </summary>
        public IEnumerable<VesselUnmixPairState> ToVesselUnmixPairState(AlysJob val)
        {
            return val.AlysJobUnmixes.Select(x => ToVesselUnmixPairState(x));
        }

        /// <summary>
        /// Null in, null out. The channel type IDs are turned into codes and the ratio is copied.
        /// </summary>
        public VesselUnmixPairState ToVesselUnmixPairState(AlysJobUnmix val)
        {
            if (val == null)
            {
                return null;
            }
            return new VesselUnmixPairState
            {
                Contributor = DbEnumTypeConverter.ToColorChannelTypeCode(val.ContributorColorChannelTypeID),
                Recipient = DbEnumTypeConverter.ToColorChannelTypeCode(val.RecipientColorChannelTypeID),
                ValueRatio = val.Value_ratio,
            };
        }

        /// <summary>
        /// Inverse of ToVesselUnmixPairState(AlysJobUnmix). The codes go back to stored IDs, and
        /// null still maps to null.
        /// </summary>
        public AlysJobUnmix ToAlysJobUnmix(VesselUnmixPairState val)
        {
            if (val == null)
            {
                return null;
            }
            return new AlysJobUnmix
            {
                ContributorColorChannelTypeID = DbEnumTypeConverter.ToColorChannelTypeCodeValue(val.Contributor),
                RecipientColorChannelTypeID = DbEnumTypeConverter.ToColorChannelTypeCodeValue(val.Recipient),
                Value_ratio = val.ValueRatio,
            };
        }

        /// <summary>
        /// The whole-well pattern is detected by exact name equality with a constant. It is then
        /// shown under the general sample pattern name, and IsWholeWellSamplePattern keeps the
        /// distinction. Each stored swell becomes one SwellState in the stored order.
        /// </summary>
        public Solletra.IncuCyte.Models.Domain.VesselWares.ScanPatternState Convert(ScanPattern sp)
        {
            var isWholeWell = sp.Name == IncuCyteConstants.WholeWellSampleScanPatternName;
            var name = sp.Name;
            if (isWholeWell)
            {
                name = IncuCyteConstants.SamplePatternName;
            }

            var retValue = new ScanPatternState
            {
                ID = sp.ScanPatternID,
                ImagesPerSwell = sp.ImagesPerSwell,
                Magnification = DbEnumTypeConverter.ToObjectiveMagnificationCode(sp.ObjectiveMagnificationTypeID),
                IsWholeWellSamplePattern = isWholeWell,
                Name = name,
                SamplePattern = sp.IsSample,
                Swells = sp.ScanPatternSwells.Select(sw => Convert(sw)).ToList(),
                VesselTypeID = sp.VesselTypeID,
            };
            return retValue;
        }

        /// <summary>
        /// Copies row and column unchanged; both are treated as zero-based.
        /// </summary>
        public Solletra.IncuCyte.Models.Domain.Vessels.SwellState Convert(ScanPatternSwell s)
        {
            return new SwellState
            {
                ColumnZeroBased = s.SwellColumn,
                RowZeroBased = s.SwellRow,
            };
        }

        /// <summary>
        /// Delegates to the overload that takes no search vessel.
        /// </summary>
        public ScanVesselImageInfoState Convert(ScanVesselImageInfo value, Solletra.IncuCyte.Models.Domain.Vessels.SearchVessel sv, ColorCalValSets colorCalValSets, Solletra.IncuCyte.Models.Domain.Images.ImageSize imageSize)
        {
            return Convert(value, colorCalValSets, imageSize);
        }

        /// <summary>
        /// Wraps imageSize in an ImageSizeState and calls the full converter with no chip size.
        /// ChipSourceImageSize is therefore null on the result.
        /// </summary>
        public ScanVesselImageInfoState Convert(ScanVesselImageInfo value, ColorCalValSets colorCalValSets, Solletra.IncuCyte.Models.Domain.Images.ImageSize imageSize)
        {
            var imageTypeCode = ConvertImageTypeID(value.ImageTypeID);

            var scanImageType = imageTypeCode.ToScanVesselImageType();
            var aSize = new ImageSizeState(imageSize);
            return Convert(value, aSize, colorCalValSets, null);
        }

        /// <summary>
        /// Null in, null out. Each VesselScanColorCalValSet row adds one state, in collection
        /// order.
        /// </summary>
        public ColorCalValSetsState ConvertColorCalValSets(VesselScan val)
        {
            if(val == null)
            {
                return null;
            }
            var retValue = new ColorCalValSetsState();
            foreach(var c in val.VesselScanColorCalValSets)
            {
                retValue.Add(ConvertColorCalValSet(c));
            }
            return retValue;
        }

        /// <summary>
        /// Null in, null out. The channel type ID becomes a code; scale, bias and noise deviation
        /// are copied.
        /// </summary>
        public ColorCalValSetState ConvertColorCalValSet(VesselScanColorCalValSet val)
        {
            if(val == null)
            {
                return null;
            }
            return new ColorCalValSetState
            {
                ChannelType = DbEnumTypeConverter.ToColorChannelTypeCode(val.ColorChannelTypeID),
                Scale = val.Scale,
                Bias = val.Bias,
                NoiseStd = val.NoiseStd,
            };
        }

        /// <summary>
        /// Null in, null out. The seed is read from two columns on the scan row itself, not from a
        /// child row.
        /// </summary>
        public VesselScanSeed ConvertVesselScanSeed(VesselScan val)
        {
            if(val == null)
            {
                return null;
            }
            return new VesselScanSeed
            {
                Scale = val.SeedScale,
                Bias = val.SeedBias
            };
        }

        /// <summary>
        /// Appends one new child row per source entry. Existing rows on the scan are left in place,
        /// so calling this twice adds each set twice.
        /// </summary>
        public void ApplyColorCalValSetsToVesselScan(ColorCalValSetsState source, VesselScan sink)
        {
            foreach(var c in source)
            {
                ApplyCalValSetToVesselScan(c, sink);
            }
        }

        /// <summary>
        /// The new row takes ScanDateTime and VesselID from the sink. Both must be set on the scan
        /// before this call, so the child row carries the same key values as its parent.
        /// </summary>
        public void ApplyCalValSetToVesselScan(ColorCalValSetState source, VesselScan sink)
        {
            var vsCal = new VesselScanColorCalValSet
            {
                ColorChannelTypeID = DbEnumTypeConverter.ToColorChannelTypeCodeValue(source.ChannelType),
                Scale = source.Scale,
                Bias = source.Bias,
                NoiseStd = source.NoiseStd,
                ScanDateTime = sink.ScanDateTime,
                VesselID = sink.VesselID,
            };
            sink.VesselScanColorCalValSets.Add(vsCal);
        }

        /// <summary>
        /// Overwrites the scan's seed columns. The source must be non-null.
        /// </summary>
        public void ApplySeedToVesselScan(VesselScanSeed source, VesselScan sink)
        {
            sink.SeedScale = source.Scale;
            sink.SeedBias = source.Bias;
        }

        /// <summary>
        /// Both timestamps pass through Ensure. Row and column become a SwellState, and ImageIndex
        /// becomes the swell site. A missing ImageMedian stays null, while a present one is turned
        /// into a float.
        /// </summary>
        public ScanVesselImageInfoState Convert(ScanVesselImageInfo value, ImageSizeState aSize, ColorCalValSets colorCalValSets, ImageSizePixelsState aChipSizeOptional)
        {
            var imageTypeCode = ConvertImageTypeID(value.ImageTypeID);

            var retValue = new ScanVesselImageInfoState
            {
                AcquiredAt = Ensure(value.AcquiredAt),
                ChipSourceImageSize = aChipSizeOptional,
                FileType = ConvertImageFileTypeID(value.ImageFileTypeID),
                ID = value.ScanVesselImageInfoID,
                ImageType = imageTypeCode,
                ScanDateTime = Ensure(value.ScanDateTime),
                
                Swell = ConvertSwell(value.SwellRow, value.SwellColumn),
                
                SwellSite = ConvertImageSite(value.ImageIndex),
                Size = aSize,
                VesselID = value.VesselID,
                ImageMedian = (value.ImageMedian.HasValue ? ((float?)value.ImageMedian.GetValueOrDefault()) : ((float?)null))
            };

            // The image type selects which channel's calibration applies. If no set matches,
            // Scale, Bias and NoiseStd keep the values the new state starts with.
            var c = imageTypeCode.ToScanVesselImageType().PickColorCalValSet(colorCalValSets);
            if(c != null)
            {
                retValue.Scale = c.Scale;
                retValue.Bias = c.Bias;
                retValue.NoiseStd = c.NoiseStd;
            }
            return retValue;
        }


        /// <summary>
        /// Sends each timestamp read here through the EnsureLocal extension, so the times taken
        /// from rows pass through one place.
        /// </summary>
        public DateTime Ensure(DateTime dt)
        {
            return dt.EnsureLocal();
        }

        /// <summary>
        /// Builds a swell from the stored byte row and column, with no range check.
        /// </summary>
        private SwellState ConvertSwell(byte row, byte col)
        {
            return new SwellState
            {
                RowZeroBased = row,
                ColumnZeroBased = col,
            };
        }

        /// <summary>
        /// System.Convert is written out because this class's own Convert overloads would otherwise
        /// be chosen. ToByte works on the enum's numeric value and throws OverflowException outside
        /// 0 to 255.
        /// </summary>
        public byte Convert(AcquisitionTypeCode value)
        {
            return System.Convert.ToByte(value);
        }

        /// <summary>
        /// A plain cast with no check. A byte with no matching member still produces an enum value
        /// carrying that number.
        /// </summary>
        public ScanVesselImageTypeCode ConvertImageTypeID(byte value)
        {
            return (ScanVesselImageTypeCode)value;
        }

        /// <summary>
        /// A plain cast of the enum to its stored byte value.
        /// </summary>
        public byte Convert(ScanVesselImageTypeCode onesBasedCode)
        {
            return (byte)(onesBasedCode);
        }

        /// <summary>
        /// A plain cast with no check, as in ConvertImageTypeID.
        /// </summary>
        public ImageFileTypeCode ConvertImageFileTypeID(int value)
        {
            return (ImageFileTypeCode)value;
        }

        /// <summary>
        /// A plain cast of the enum to its stored byte value.
        /// </summary>
        public byte Convert(ImageFileTypeCode onesBasedCode)
        {
            return (byte)(onesBasedCode);
        }

        /// <summary>
        /// Null in, null out. The objective is converted against validObjectiveIDs and the cube
        /// separately. The user name comes from the User navigation, which must be loaded.
        /// </summary>
        public ScheduleOpticsConfigState Convert(ScheduleOpticsConfig value, IEnumerable<int> validObjectiveIDs)
        {
            if(value == null)
            {
                return null;
            }
            var objective = Convert(value.Objective, validObjectiveIDs);
            var cube = Convert(value.Cube);
            return new ScheduleOpticsConfigState
            {
                ID = value.ScheduleOpticsConfigID,
                Objective = objective,
                Cube = cube,
                UserName = value.User.UserName
            };
        }

        /// <summary>
        /// When CubeCreatedAt is null, GetValueOrDefault yields DateTime.MinValue, which is then
        /// passed through Ensure.
        /// </summary>
        public ScanOpticsConfigState Convert(ScanOpticsConfig value, IEnumerable<int> validObjectiveIDs)
        {
            if(value == null)
            {
                return null;
            }
            var objective = Convert(value.Objective, validObjectiveIDs);
            var cube = Convert(value.Cube);
            return new ScanOpticsConfigState
            {
                ID = value.ScanOpticsConfigID,
                Objective = objective,
                Cube = cube,
                CubeCreatedAt = Ensure(value.CubeCreatedAt.GetValueOrDefault())
            };
        }

        /// <summary>
        /// Same byte conversion as the acquisition type overload: the numeric value of the code,
        /// range-checked by System.Convert.
        /// </summary>
        public byte Convert(ObjectiveMagnificationCode value)
        {
            return System.Convert.ToByte(value);
        }

        /// <summary>
        /// Returns null if either the layout vessel or its Vessel is missing. The optics config
        /// pairs the given cube with the vessel's own objective. Channels are built without bright
        /// field. Scanned is true once FirstScanDateTime has a value. NumberOfScansCompleted counts
        /// the loaded VesselScans rows. Focus offsets come from getFocusOffset for each color in
        /// the cube.
        /// </summary>
        public ScheduleVesselState ConvertScheduleVessel(CubeState cube, 
            LayoutVessel value, 
            int totalTrayCount, 
            string cutoutName, 
            Func<int, int, int, float> getFocusOffset, 
            IEnumerable<int> validObjectiveIDs)
        {
            if(value == null)
            {
                return null;
            }
            var vessel = value.Vessel;
            if(vessel == null)
            {
                return null;
            }

            var objective = Convert(vessel.Objective, validObjectiveIDs);
            var oConfig = new OpticsConfigState
            {
                Cube = cube,
                Objective = objective,
            };

            var retValue = new ScheduleVesselState
            {
                AcquisitionType = vessel.AcquisitionTypeID.ToAcquisitionTypeCode(),
                Channels = ToImageChannelStateSet(value, cube, false),
                ImageSize = new Solletra.IncuCyte.Models.Domain.Images.ImageSizeState(vessel.ImageSize),
                CutoutName = cutoutName,
                CutoutPositionIndex = value.CutoutPosition,
                Documentation = Convert(vessel.VesselDocumentation),
                ID = vessel.VesselID,
                OpticsConfig = oConfig,
                PostScanDelaySeconds = value.PostScanDelaySeconds,
                ImmutablesOn = vessel.ImmutablesOn,
                Scanned = vessel.FirstScanDateTime.HasValue,
                ScanOrderIndex = value.ScanOrderIndex,
                ScanPattern = Convert(value.ScanPattern),
                TotalTrayCount = totalTrayCount,
                TrayPositionIndex = value.TrayPosition,
                VesselType = Convert(vessel.VesselType, oConfig.Objective.MagnificationCode),
                WideMode = vessel.WideMode,
                AdherentCellByCell = vessel.AdherentCellByCell,
                NonAdherentCellByCell = vessel.NonAdherentCellByCell,
                NumberOfScansCompleted = vessel.VesselScans.Count,
                FirstScanTime = vessel.FirstScanDateTime,
                ScheduleDurationMode = ConvertScheduleDurationMode(vessel.ScheduleDurationMode),
                StopAfterScanCount = vessel.StopAfterScanCount,
                StopAfterDateTime = vessel.StopAfterDateTime,
                StopAfterHours = vessel.StopAfterHours,
                IsScheduleDurationExpired = vessel.IsScheduleDurationExpired,
                FocusOffsets = ToFocusOffsetSetState(oConfig.Objective.ID, oConfig.Cube, getFocusOffset),
            };

            // Unmix pairs are first limited to channels present in this vessel's color set, then
            // reordered and reduced to the cube's pair list.
            var vUnmixes = ToVesselUnmixes(vessel, retValue.Channels.Colors.All);
            //okay, integrate into the sorted array.
            retValue.ColorUnmixes = SortVesselUnmixesByCube(vUnmixes, cube);
            return retValue;
        }

        /// <summary>
        /// The cube's colors define the expected pairs and their order. For each expected pair, the
        /// stored pair with the same contributor and recipient is kept. Stored pairs outside that
        /// list are dropped, and expected pairs with no stored match are omitted rather than
        /// defaulted. For example, stored entries for expected pair A and an unlisted pair X give
        /// an array holding only A. SingleOrDefault throws InvalidOperationException if two stored
        /// entries match one expected pair.
        /// </summary>
        VesselUnmixPairState[] SortVesselUnmixesByCube(IEnumerable<VesselUnmixPairState> vesselUnmixPairs, CubeState cubeState)
        {
            //create the unmix array.  Discarding extra unmixes (if any)
            var vUnmixes = Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing.VesselUnmixPair.CreatePairs(cubeState.ToCube().Colors);
            var unmixList = new List<VesselUnmixPairState>();
            foreach(var u in vUnmixes)
            {
                var unmix = new VesselUnmixPairState(u);
                var matched = vesselUnmixPairs.Where(x => x.Contributor == unmix.Contributor && x.Recipient == unmix.Recipient).SingleOrDefault();
                if(matched != null)
                {
                    unmixList.Add(matched);
                }
            }
            return unmixList.ToArray();
        }

        /// <summary>
        /// A pair survives only when both its contributor and its recipient channel types are in
        /// channelTypes. cctc is a deferred projection, so each Contains call enumerates
        /// channelTypes again.
        /// </summary>
        VesselUnmixPairState[] ToVesselUnmixes(Vessel vessel, IEnumerable<IGetColorChannelTypeCode> channelTypes)
        {
            var cctc = channelTypes.Select(c => c.ChannelType);
            return vessel.AllUnmixPairs
                .Where(p => cctc.Contains(p.Contributor) && cctc.Contains(p.Recipient))
                .ToArray();

        }

        /// <summary>
        /// Sets one offset per cube color, keyed by channel type. The callback receives the
        /// objective ID, the cube ID and the color's ID, in that order. If two colors share a
        /// channel type, the later one overwrites the earlier.
        /// </summary>
        public FocusOffsetSetState ToFocusOffsetSetState(int ObjectiveId, CubeState cube, Func<int, int, int, float> getFocusOffset)
        {
            var retValue = new FocusOffsetSetState();

            //set all colors...
            foreach (var c in cube.Colors.All)
            {
                retValue[c.ChannelType] = getFocusOffset(ObjectiveId, cube.ID, c.ID);
            }
            return retValue;
        }

        /// <summary>
        /// Bright field is set only when requested. Otherwise it keeps the value the new set starts
        /// with. Colors are built for the given cube, and phase comes from the layout vessel.
        /// </summary>
        public ImageChannelStateSet ToImageChannelStateSet(LayoutVessel lv, CubeState cube, bool setBrightField)
        {
            var retValue = new ImageChannelStateSet();

            if (setBrightField)
            {
                retValue.BrightField = CreateBrightFieldImageChannelState(lv);
            }

            retValue.Colors = ToColorImageChannelStateSet(lv, cube);
            retValue.Phase = CreatePhaseImageChannelState(lv);

            return retValue;
        }

        /// <summary>
        /// A stored value that is not a defined member falls back to Indefinite instead of
        /// producing an unnamed enum value. This differs from the unchecked image type casts above.
        /// </summary>
        public ScheduleDurationModeCode ConvertScheduleDurationMode(byte val)
        {
            if (!Enum.IsDefined(typeof(ScheduleDurationModeCode), (int)val))
            {
                return ScheduleDurationModeCode.Indefinite;
            }
            return (ScheduleDurationModeCode)val;
        }

    }
}
