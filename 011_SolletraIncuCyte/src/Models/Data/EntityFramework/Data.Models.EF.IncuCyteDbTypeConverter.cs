/*
 * Maps rows of the database entity model (vessels, vessel types, layouts, schedules, scans, jobs,
 * processing definitions, calibration tests, image marks, phase models) to domain state objects,
 * and writes processing-definition state back onto entity rows. Reading follows the layout tree: a
 * scan or schedule layout walks its trays, places each layout vessel into the cutout at its
 * position, and each vessel conversion fans out into channel, optics, vessel-type and
 * documentation conversions. Writing runs through the Apply overloads: the shared ProcDef columns
 * are copied first, then each analysis channel's engineering definition is created on demand when
 * its channel is on, or its foreign key is set to null when it is off. The only shared state is
 * the repository set given to the constructor, which is used for focus-offset lookups and
 * trainer-version lookups. Many small overloads are plain casts between byte or int database IDs
 * and enum codes.
 */
using System.Collections.Generic;
using System.Data.Linq;
using System.Drawing;
using Solletra.Drawing;
using Solletra.Drawing.Sizes;
using Solletra.Models;
using System.Linq;
using Solletra.IncuCyte;
using Solletra.IncuCyte.Models.Domain.Analysis;
using Solletra.IncuCyte.Models.Domain.Analysis.ATP.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.NonAdherent.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.NonAdherent.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.SegmentBrightField;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating.Gating;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Adherent.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Adherent.Jobs;
using Solletra.IncuCyte.Models.Data;
using Solletra.IncuCyte.Models.Data.Interfaces;
using Solletra.IncuCyte.Models.Data.TableRows;
using Solletra.IncuCyte.Models.Data.EntityFramework.Interfaces;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Devices.Logs.System;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Diagnostics;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Images.CalTests;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Specialties.CalVals;
using Solletra.IncuCyte.Models.Domain.Images.ImageMarking;
using Solletra.IncuCyte.Models.Domain.Images.PyramidLevels;
using Solletra.IncuCyte.Models.Domain.Images.Rules;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Jobs.Processing.ProcessingJobs.Specs;
using Solletra.IncuCyte.Models.Domain.PlateMaps;
using Solletra.IncuCyte.Models.Domain.Schedules;
using Solletra.IncuCyte.Models.Domain.Schedules.OnDemanding;
using Solletra.IncuCyte.Models.Domain.Schedules.Repeating;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Scans.ReferenceLayouts;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using System;
using Solletra.IncuCyte.Repositories.Locals;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating.Jobs;

namespace Solletra.IncuCyte.Models.Data.EntityFramework
{

    /// <summary>
    /// Adds to the unpaired converter the conversions that need the local repositories, such as
    /// focus offsets and trainer versions, so one instance must be built per repository set and
    /// reused for the whole conversion of a scan, schedule or job.
    /// </summary>
    public class IncuCyteDbTypeConverterPaired
        : IncuCyteDbTypeConverterUnpaired
    {
        /// <summary>
        /// Held for the lifetime of the converter; ConvertScheduleVessel and ConvertScanVessel
        /// query its Vessels repository for focus offsets, and Convert(PhaseModel, JobType) queries
        /// its Jobs repository for the trainer version.
        /// </summary>
        private LocalRepositorySet RepoSet;

        /// <summary>
        /// The repository set is checked for null up front, so a missing set fails at construction
        /// instead of deep inside a vessel or phase-model conversion that reaches for a focus
        /// offset.
        /// </summary>
        public IncuCyteDbTypeConverterPaired(LocalRepositorySet aRepoSet)
        {
            SnAssert.NotNull(aRepoSet);
            RepoSet = aRepoSet;
        }

        /// <summary>
        /// The bright-field switch is not stored on the vessel; it is derived from the acquisition
        /// type, mapped from its byte ID through DbEnumTypeConverter, and is on exactly when that
        /// type reports IsSpheroid.
        /// </summary>
        public BrightFieldChannelCoreSpecState ConvertBrightFieldCoreSpec(Vessel v)
        {
            return new   BrightFieldChannelCoreSpecState
                        {
                            On=DbEnumTypeConverter.ConvertAcquisitionTypeID(v.AcquisitionTypeID).ToAcquisitionType().IsSpheroid(),
                        };
        }


        /// <summary>
        /// The phase switch is copied straight from the vessel's CollectsPhase column, with no
        /// dependency on the acquisition type or optics.
        /// </summary>
        public PhaseChannelCoreSpecState ConvertPhaseCoreSpec(Vessel v)
        {
            return new   PhaseChannelCoreSpecState
                        {
                            On=v.CollectsPhase,
                        };
        }


        /// <summary>
        /// A vessel that does not collect color 1 gets a default-constructed spec; in the other
        /// branch CollectsColor1 is already known to be true, so On is always set to true there.
        /// </summary>
        public Color1ChannelCoreSpecState ConvertColor1CoreSpec(Vessel v)
        {
            if (!v.CollectsColor1)
                return new Color1ChannelCoreSpecState();

            return new Color1ChannelCoreSpecState()
                        {
                            On=v.CollectsColor1,
                        };
        }


        /// <summary>
        /// Mirrors ConvertColor1CoreSpec for the activity channel: the activity spec is driven by
        /// the same CollectsColor1 column, so color 1 and its activity channel are switched on and
        /// off together.
        /// </summary>
        public Color1ActivityChannelCoreSpecState ConvertActivityColor1CoreSpec(Vessel v)
        {
            if (!v.CollectsColor1)
                return new Color1ActivityChannelCoreSpecState();

            return new Color1ActivityChannelCoreSpecState()
                        {
                            On=v.CollectsColor1,
                        };
        }


        /// <summary>
        /// Same shape as the color 1 conversion, driven by CollectsColor2; when the column is true
        /// the spec comes back with On set to true, otherwise a default-constructed spec is
        /// returned.
        /// </summary>
        public Color2ChannelCoreSpecState ConvertColor2CoreSpec(Vessel v)
        {
            if (!v.CollectsColor2)
                return new Color2ChannelCoreSpecState();

            return new Color2ChannelCoreSpecState()
                        {
                            On=v.CollectsColor2,
                        };
        }


        /// <summary>
        /// A null hardware configuration passes through as null, so ConvertScanLayout can hand a
        /// scan's possibly absent configuration to every vessel without checking it first.
        /// </summary>
        public HardwareConfigState ConvertHardwareConfig(HardwareConfig val)
        {
            if (val==null)
                return null;

            return new HardwareConfigState
                        {
                            HardwareConfigID = val.HardwareConfigID,
                            ObjectiveMountTypeID = val.ObjectiveMountTypeID,
                        };
        }

        /// <summary>
        /// Packs the pixel dimensions and microns-per-pixel into a size state without checking
        /// ranges; for example 1408, 1040 and 1.24 give an image of 1408 by 1040 pixels at 1.24
        /// microns each.
        /// </summary>
        public ImageSizeState ConvertImageSize(int width_pixels, int height_pixels, float mpp)
        {
            return new ImageSizeState
                        {
                            Width_pixels = width_pixels,
                            Height_pixels = height_pixels,
                            MicronsPerPixel = mpp,
                        };
        }


        /// <summary>
        /// Wraps a width and height in pixels; used for background-image and chip sizes, where no
        /// physical scale is involved.
        /// </summary>
        public ImageSizePixelsState ConvertImageSizePixels(int width, int height)
        {
            return new ImageSizePixelsState(width, height);
        }


        /// <summary>
        /// Selects the vessel type's row for one objective magnification by comparing its
        /// ObjectiveMagnificationTypeID with the magnification code converted to a byte; the
        /// caller's vessel type must have a row for that magnification, because ConvertVesselType
        /// reads the row it receives.
        /// </summary>
        public VesselTypeState Convert(VesselType value, ObjectiveMagnificationCode magCode)
        {
            var magVal=value.VesselTypeObjectiveMagnificationTypes.Where(v => v.ObjectiveMagnificationTypeID == System.Convert.ToByte(magCode)).FirstOrDefault();
            return ConvertVesselType(magVal);
        }


        /// <summary>
        /// Merges two sources: geometry, catalog entries, vertices and the valid acquisition types
        /// come from the parent VesselType, while the swell grid, swell size and separation,
        /// offset, valid swells and availability come from the per-magnification row. SizeInSwells
        /// puts columns in the width and rows in the height, so 12 columns by 8 rows become a Size
        /// of 12 by 8. Valid scan types keep the order of their OrderBy column, and a vessel type
        /// with no manufacturer gets an empty manufacturer name.
        /// </summary>
        public VesselTypeState ConvertVesselType(VesselTypeObjectiveMagnificationType magVal)
        {
            var vt=magVal.VesselType;
            return new   VesselTypeState
                        {
                            CatalogEntries = vt.VesselTypeCatalogEntries.Select(ce => ce.CatalogEntry).ToList(),
                            FieldOfView = new SizeF(vt.FieldOfViewWidth, vt.FieldOfViewHeight),
                            FlaskLipDepth = vt.FlaskLipDepth,
                            GrowthArea = vt.GrowthArea,
                            GrowthSurfaceThickness =vt.Thickness,
                            ID = vt.VesselTypeID,
                            InnerVertices = new VertexList(vt.VesselTypeInnerVertices.Select(iv => new PointF(iv.VertexX, iv.VertexY))),
                            ManufacturerName = vt.VesselTypeManufacturer==null ? "" : vt.VesselTypeManufacturer.Name,
                            Name = vt.Name,
                            Offset = new PointF(magVal.OffsetX, magVal.OffsetY),
                            OuterVertices = new VertexList(vt.VesselTypeOuterVertices.Select(ov => new PointF(ov.VertexX, ov.VertexY))),
                            PlateWellDepth = vt.PlateWellDepth,
                            SizeInSwells = new Size(magVal.SwellColumns, magVal.SwellRows),
                            SwellSeparation = new SizeF(magVal.SwellSeparationX, magVal.SwellSeparationY),
                            SwellSize = new SizeF(magVal.SwellSizeWidth, magVal.SwellSizeHeight),
                            Thickness = vt.Thickness,
                            TypeCode = DbEnumTypeConverter.ConvertVesselTypeCategoryID(vt.VesselTypeCategoryID),
                            ValidSwells =magVal.VesselTypeValidSwells.Select(vs => new SwellState{RowZeroBased = vs.SwellRow, ColumnZeroBased = vs.SwellColumn}).ToList(),
                            ValidVesselScanTypesCodes = vt.VesselTypeAcquisitionTypes.OrderBy(vst => vst.OrderBy).Select(vst => DbEnumTypeConverter.ConvertAcquisitionTypeID(vst.AcquisitionTypeID)).ToList(),
                            WellShape = DbEnumTypeConverter.ConvertWellShapeID(vt.PlateWellShapeID),
                            Available=magVal.Available,
                            Magnification=DbEnumTypeConverter.ConvertObjectiveMagnificationTypeID(magVal.ObjectiveMagnificationTypeID),
                            ObjectiveMagnificationTypeID=magVal.ObjectiveMagnificationTypeID,
                        };
        }

        /// <summary>
        /// The vessel type is resolved at the magnification of the optics configuration's
        /// objective, so oConfig and its Objective must be non-null; the channel specs come from
        /// the vessel's collection flags and the background image sizes from the job.
        /// </summary>
        public JobWideVesselSpecState ConvertJobWideVesselSpec(AlysJob job, ScanOpticsConfigState oConfig)
        {
            return  new JobWideVesselSpecState
                            {
                                AcquisitionType = DbEnumTypeConverter.ConvertAcquisitionTypeID(job.Vessel.AcquisitionTypeID),
                                C1BackgroundImageSize = job.GetC1BackgroundImageSize(),
                                C1CoreSpec = ConvertColor1CoreSpec(job.Vessel),
                                C1Unmix = job.Color1Unmix,
                                C2BackgroundImageSize = job.GetC2BackgroundImageSize(),
                                C2CoreSpec = ConvertColor2CoreSpec(job.Vessel),
                                C2Unmix = job.Color2Unmix,
                                OpticsConfig = oConfig,
                                PhaseCoreSpec = ConvertPhaseCoreSpec(job.Vessel),
                                VesselImageSize= ConvertImageSize( job.Vessel.Width_pixels, job.Vessel.Height_pixels, job.Vessel.MicronsPerPixel),
                                VesselType = Convert(job.Vessel.VesselType, oConfig.Objective.MagnificationCode),
                            };
        }


        /// <summary>
        /// Detects the whole-well sample pattern by exact name equality with a constant and reports
        /// it under the ordinary sample pattern name, keeping the distinction only in
        /// IsWholeWellSamplePattern; a pattern with any other name keeps its stored name.
        /// </summary>
        public ScanPatternState Convert(ScanPattern sp)
        {
            var isWw = sp.Name==IncuCyteConstants.WholeWellSampleScanPatternName;

            var name = sp.Name;
            if (isWw)
                name=IncuCyteConstants.SamplePatternName;

            return new   ScanPatternState
                        {
                             ID = sp.ScanPatternID,
                             ImagesPerSwell = sp.ImagesPerSwell,
                             Magnification = DbEnumTypeConverter.ConvertObjectiveMagnificationTypeID(sp.ObjectiveMagnificationTypeID),
                             IsWholeWellSamplePattern = isWw,
                             Name = name,
                             SamplePattern = sp.IsSample,
                             Swells = sp.ScanPatternSwells.Select(sw => Convert(sw)).ToList(),
                             VesselTypeID = sp.VesselTypeID,
                        };
        }


        /// <summary>
        /// Copies the stored zero-based swell row and column unchanged; no range check is done
        /// against the vessel type's grid.
        /// </summary>
        public SwellState Convert(ScanPatternSwell s)
        {
            return new SwellState
                        {
                            ColumnZeroBased = s.SwellColumn,
                            RowZeroBased = s.SwellRow,
                        };
        }


        /// <summary>
        /// Adapter for a search result: the phase and color specs are taken from the search vessel,
        /// and no bright-field spec is passed, since a search vessel carries none.
        /// </summary>
        public ScanVesselImageInfoState Convert(ScanVesselImageInfo value, SearchVessel sv, ColorCalValSetPair colorCalValsPair, ImageSize imageSize)
        {
            return Convert(value, (BrightFieldChannelCoreSpecState)null, sv.Phase, sv.Color1, sv.Color1Activity,sv.Color2,colorCalValsPair, imageSize);
        }


        /// <summary>
        /// Delegates to the four-argument overload, wrapping the raw image size in an
        /// ImageSizeState and passing no chip source size.
        /// </summary>
        public ScanVesselImageInfoState Convert(ScanVesselImageInfo value, BrightFieldChannelCoreSpecState b, PhaseChannelCoreSpecState p, Color1ChannelCoreSpecState c1, Color1ActivityChannelCoreSpecState a1, Color2ChannelCoreSpecState c2, ColorCalValSetPair colorCalValsPair, ImageSize imageSize)
        {
            var code=ConvertImageTypeID(value.ImageTypeID).ToScanVesselImageType();
            var size=new ImageSizeState(imageSize);
            return Convert(value, size, colorCalValsPair, null);
        }


        /// <summary>
        /// A null vessel scan, which ConvertScanVessel gets when no scan row matches the scan time,
        /// yields a null pair; otherwise the pair holds sets for color 1, color 2 and the seed, all
        /// read from the same scan row.
        /// </summary>
        public ColorCalValSetPairState ConvertColorCalValSetPair(VesselScan val)
        {
            if (val==null)
                return null;

            return new ColorCalValSetPairState()
            {
                C1 = ConvertC1ColorCalValSet(val),
                C2 = ConvertC2ColorCalValSet(val),
                Seed = ConvertSeedColorCalValSet(val),
            };
        }

        /// <summary>
        /// Reads the color 1 scale, bias and noise standard deviation columns of the scan row; a
        /// null row gives null.
        /// </summary>
        public ColorCalValSetState ConvertC1ColorCalValSet(VesselScan val)
        {
            if (val==null)
                return null;

            return new ColorCalValSetState()
                        {
                            Scale = val.C1Scale,
                            Bias = val.C1Bias,
                            NoiseStd = val.C1NoiseStd
                        };
        }

        /// <summary>
        /// Reads the color 2 scale, bias and noise standard deviation columns; a null row gives
        /// null.
        /// </summary>
        public ColorCalValSetState ConvertC2ColorCalValSet(VesselScan val)
        {
            if (val==null)
                return null;

            return new   ColorCalValSetState
                        {
                            Scale = val.C2Scale,
                            Bias = val.C2Bias,
                            NoiseStd = val.C2NoiseStd
                        };
        }

        /// <summary>
        /// The seed set has only scale and bias columns on the scan row, so NoiseStd stays at its
        /// default in the returned state.
        /// </summary>
        public ColorCalValSetState ConvertSeedColorCalValSet(VesselScan val)
        {
            if (val==null)
                return null;

            return new   ColorCalValSetState
                        {
                            Scale = val.SeedScale,
                            Bias = val.SeedBias,
                        };
        }

        /// <summary>
        /// Inverse of ConvertColorCalValSetPair; the source pair and all three of its sets must be
        /// non-null, because each Apply method reads its source without a null check.
        /// </summary>
        public void ApplyColorCalValSetPairToVesselScan(ColorCalValSetPairState source, VesselScan sink)
        {
            ApplyC1CalValSetToVesselScan(source.C1, sink);
            ApplyC2CalValSetToVesselScan(source.C2, sink);
            ApplySeedCalValSetToVesselScan(source.Seed, sink);
        }


        /// <summary>
        /// Writes the color 1 set back onto the scan row's C1 columns, overwriting any values
        /// already there.
        /// </summary>
        public void ApplyC1CalValSetToVesselScan(ColorCalValSetState source, VesselScan sink)
        {
            sink.C1Scale = source.Scale;
            sink.C1Bias = source.Bias;
            sink.C1NoiseStd = source.NoiseStd;
        }


        /// <summary>
        /// Writes the color 2 set back onto the scan row's C2 columns, overwriting any values
        /// already there.
        /// </summary>
        public void ApplyC2CalValSetToVesselScan(ColorCalValSetState source, VesselScan sink)
        {
            sink.C2Scale = source.Scale;
            sink.C2Bias = source.Bias;
            sink.C2NoiseStd = source.NoiseStd;
        }


        /// <summary>
        /// Only scale and bias are written for the seed; the source's NoiseStd has no seed column
        /// to go to.
        /// </summary>
        public void ApplySeedCalValSetToVesselScan(ColorCalValSetState source, VesselScan sink)
        {
            sink.SeedScale = source.Scale;
            sink.SeedBias = source.Bias;
        }


        /// <summary>
        /// Builds the image info from the stored row and then attaches calibration values chosen by
        /// image type: PickColorCalValSet selects the set from the pair that matches the image
        /// type, and when it returns null the Scale, Bias and NoiseStd fields keep their defaults.
        /// Both stored times pass through Ensure, and the swell site comes from the stored image
        /// index.
        /// </summary>
        public ScanVesselImageInfoState Convert(ScanVesselImageInfo value, ImageSizeState aSize, ColorCalValSetPair colorCalValsPair, ImageSizePixelsState aChipSizeOptional)
        {
            var code=ConvertImageTypeID(value.ImageTypeID);

            var @new=new ScanVesselImageInfoState();
            @new.AcquiredAt = Ensure(value.AcquiredAt);
            @new.ChipSourceImageSize = aChipSizeOptional;
            @new.FileType = ConvertImageFileTypeID(value.ImageFileTypeID);
            @new.ID = value.ScanVesselImageInfoID;
            @new.ImageType = code;
            @new.ScanDateTime = Ensure(value.ScanDateTime);
            @new.Swell = ConvertSwell(value.SwellRow, value.SwellColumn);
            @new.SwellSite = ConvertImageSite(value.ImageIndex);
            @new.Size = aSize;
            @new.VesselID = value.VesselID;
            @new.ImageMedian = value.ImageMedian;

            // The image type code drives which calibration set applies, so an image type with no
            // matching set leaves the three calibration fields untouched instead of failing.
            var x=code.ToScanVesselImageType().PickColorCalValSet(colorCalValsPair);
            if (x!=null)
            {
                @new.Scale = x.Scale;
                @new.Bias = x.Bias;
                @new.NoiseStd = x.NoiseStd;
            }

            return @new;
        }


        /// <summary>
        /// Central point through which stored timestamps are normalized before they reach domain
        /// state, by delegating to the EnsureLocal extension; ConvertScan and ConvertScanVessel
        /// rely on the same normalized value being used for filtering.
        /// </summary>
        public System.DateTime Ensure(System.DateTime dt)
        {
            return dt.EnsureLocal();
        }


        /// <summary>
        /// Builds a swell from byte row and column values taken straight from a stored image info
        /// row.
        /// </summary>
        private SwellState ConvertSwell(byte row, byte col)
        {
            return new   SwellState
                        {
                            RowZeroBased = row,
                            ColumnZeroBased = col,
                        };
        }


        /// <summary>
        /// System.Convert.ToByte on an enum value throws OverflowException when the underlying
        /// number lies outside 0 to 255, unlike the plain byte casts elsewhere in this class, which
        /// wrap silently in an unchecked context (300 would become 44).
        /// </summary>
        public byte Convert(AcquisitionTypeCode value)
        {
            return System.Convert.ToByte(value);
        }


        /// <summary>
        /// A plain cast: a byte with no named member still becomes a ScanVesselImageTypeCode value,
        /// so an unknown ID surfaces only when later code switches on it.
        /// </summary>
        public Solletra.IncuCyte.Models.Domain.Images.ScanVesselImageTypeCode ConvertImageTypeID(byte value)
        {
            return (ScanVesselImageTypeCode) value;
        }


        /// <summary>
        /// A plain cast back to the stored byte; the inverse of ConvertImageTypeID, so a value
        /// survives a round trip unchanged.
        /// </summary>
        public byte Convert(ScanVesselImageTypeCode onesBasedCode)
        {
            return (byte) onesBasedCode;
        }


        /// <summary>
        /// Casts the stored int directly to the file type code without range checking.
        /// </summary>
        public ImageFileTypeCode ConvertImageFileTypeID(int value)
        {
            return (ImageFileTypeCode) value;
        }


        /// <summary>
        /// Plain cast to the stored byte; values above 255 would wrap in an unchecked context.
        /// </summary>
        public byte Convert(ImageFileTypeCode onesBasedCode)
        {
            return (byte) onesBasedCode;
        }


        /// <summary>
        /// A null configuration yields null; otherwise objective and cube are converted separately
        /// and the creating user's name is read from the User navigation property, which must
        /// therefore be loaded.
        /// </summary>
        public ScheduleOpticsConfigState Convert(ScheduleOpticsConfig value)
        {
            if (value==null)
                return null;

            var o=Convert(value.Objective);
            var c=Convert(value.Cube);
            return new ScheduleOpticsConfigState()
                                {
                                      ID = value.ScheduleOpticsConfigID,
                                      Objective = o,
                                      Cube = c,
                                      UserName = value.User.UserName,
                                };
        }


        /// <summary>
        /// A missing CubeCreatedAt becomes default(DateTime) through GetValueOrDefault before
        /// Ensure, so the state never carries a null cube creation time.
        /// </summary>
        public ScanOpticsConfigState Convert(ScanOpticsConfig value)
        {
            if (value==null)
                return null;


            ObjectiveState o=Convert(value.Objective);
            CubeState c=Convert(value.Cube);
            return new ScanOpticsConfigState()
                                {
                                     ID = value.ScanOpticsConfigID,
                                     Objective = o,
                                     Cube = c,
                                     CubeCreatedAt = Ensure(value.CubeCreatedAt.GetValueOrDefault()),
                                };
        }


        /// <summary>
        /// Uses System.Convert.ToByte, which throws OverflowException for an underlying value
        /// outside 0 to 255; the result is what the vessel type's magnification rows are matched
        /// against.
        /// </summary>
        public byte Convert(ObjectiveMagnificationCode value)
        {
            return System.Convert.ToByte(value);
        }


        /// <summary>
        /// Returns null when the layout vessel or its vessel is missing. The optics configuration
        /// combines the schedule-wide cube passed in by the caller with the vessel's own objective,
        /// and the vessel type is resolved at that objective's magnification. The color 1 picker
        /// serves both the color 1 and the color 1 activity channel states. Each focus offset is
        /// looked up in the repository only when the cube has that color, and is 0 otherwise.
        /// Scanned is true once the vessel has a first scan time.
        /// </summary>
        public ScheduleVesselState ConvertScheduleVessel(CubeState cube, LayoutVessel value, int totalTrayCount, string cutoutName)
        {
            if (value==null)
                return null;

            var v=value.Vessel;
            if (v==null)
                return null;

            var o=Convert(value.Vessel.Objective);
            var c = new   OpticsConfigState
                        {
                            Cube = cube,
                            Objective = o
                        };

            // The pickers decide per color whether the cube offers it and whether the vessel
            // collects it; CreateColorImageChannelState turns that into null, a not-collected
            // state, or a full state.
            var c1=new Color1ImageChannelPicker(value, cube);
            var c2=new Color2ImageChannelPicker(value, cube);
            return new ScheduleVesselState
                        {
                            AcquisitionType = DbEnumTypeConverter.ConvertAcquisitionTypeID(v.AcquisitionTypeID),
                            Color1 = CreateColorImageChannelState(c1),
                            Color1Activity = CreateActivityImageChannelState(c1),
                            Color2 = CreateColorImageChannelState(c2),
                            ImageSize = new ImageSizeState(v.ImageSize),
                            CutoutName = cutoutName,
                            CutoutPositionIndex = value.CutoutPosition,
                            Documentation = Convert(v.VesselDocumentation),
                            ID = value.Vessel.VesselID,
                            OpticsConfig = c,
                            Phase = CreatePhaseImageChannelState(value),
                            PostScanDelaySeconds = value.PostScanDelaySeconds,
                            ImmutablesOn = v.ImmutablesOn,
                            Scanned = v.FirstScanDateTime.HasValue,
                            ScanOrderIndex = value.ScanOrderIndex,
                            ScanPattern = Convert(value.ScanPattern),
                            TotalTrayCount = totalTrayCount,
                            TrayPositionIndex = value.TrayPosition,
                            VesselType = Convert(v.VesselType, o.MagnificationCode),
                            WideMode = v.WideMode,
                            AdherentCellByCell = v.AdherentCellByCell,
                            NonAdherentCellByCell = v.NonAdherentCellByCell,
                            Color1Unmix = v.Color1Unmix,
                            Color2Unmix = v.Color2Unmix,
                            Color1FocusOffset = c.Cube.Color1 != null ? 
                                RepoSet.Vessels.GetFocusOffset(c.Objective.ID, c.Cube.ID, c.Cube.Color1.ID) :
                                0,
                            Color2FocusOffset = c.Cube.Color2 != null ?
                                RepoSet.Vessels.GetFocusOffset(c.Objective.ID, c.Cube.ID, c.Cube.Color2.ID) :
                                0,
                        };
        }


        /// <summary>
        /// Builds the full vessel type state first and then prunes, on the state, the acquisition
        /// types that are not in the licensed list, so the database row itself is not changed.
        /// </summary>
        public VesselTypeState ConvertRemovingInvalidAcquisitionTypes(VesselTypeObjectiveMagnificationType magVal, IEnumerable<AcquisitionTypeCode> licensedAcquisitionTypes)
        {
            var rv=ConvertVesselType(magVal);
            rv.RemoveInvalidAcquisitionTypes(licensedAcquisitionTypes);
            return rv;
        }


        /// <summary>
        /// Plain cast of the category code to its stored byte.
        /// </summary>
        public byte Convert(VesselTypeCategoryCode value)
        {
            return (byte) value;
        }


        /// <summary>
        /// Plain cast from the stored byte; no check that the value names a defined drawer status.
        /// </summary>
        public DrawerStatusTypeCode ConvertDrawerStatusTypeCodeID(byte value)
        {
            return (DrawerStatusTypeCode) value;
        }


        /// <summary>
        /// Plain cast of the drawer status to its stored byte, inverse of
        /// ConvertDrawerStatusTypeCodeID.
        /// </summary>
        public byte Convert(DrawerStatusTypeCode value)
        {
            return (byte) value;
        }


        /// <summary>
        /// Plain cast from the stored byte to a device activity code; used by the device
        /// temperature conversion.
        /// </summary>
        public DeviceActivityTypeCode ConvertDeviceActivityTypeCodeID(byte value)
        {
            return (DeviceActivityTypeCode) value;
        }


        /// <summary>
        /// Plain cast of the activity code back to its stored byte.
        /// </summary>
        public byte Convert(DeviceActivityTypeCode onesBasedCode)
        {
            return (byte) onesBasedCode;
        }


        /// <summary>
        /// Unlike most converters here, a null documentation row throws UnexpectedCaseException
        /// instead of returning null, so every vessel conversion that reaches it requires
        /// documentation. The plate map is built only when PlateMapInfoID has a value, and then
        /// reads the PlateMapInfo navigation property; the user name is read from the loaded User.
        /// </summary>
        public VesselDocumentationState Convert(VesselDocumentation value)
        {
            if (value==null)
                throw new UnexpectedCaseException("Vessel Documentation cannot be  null");

            PlateMapState plate=null;
            if (value.PlateMapInfoID.HasValue)
            {
                plate = new   PlateMapState
                            {
                                 Info=new PlateMapInfoState
                                            {
                                                 ID = value.PlateMapInfo.PlateMapInfoID,
                                                 MapHash = value.PlateMapInfo.MapHash,
                                                 MapHasCellType = value.PlateMapInfo.MapHasCellType
                                            },
                            };
            }

            return new   VesselDocumentationState
                        {
                            ID = value.VesselDocumentationID,
                            Label = value.Name,
                            Notes = value.Notes,
                            CellType=value.CellType,
                            Passage=value.Passage,
                            UserID=value.UserID,
                            UserName=value.User.UserName,
                            PlateMap = plate,
                            Version=value.Version,
                        };
        }


        /// <summary>
        /// The bright-field collected flag is taken from the vessel's CollectsPhase column, so
        /// bright field and phase report the same collected value.
        /// </summary>
        public BrightFieldImageChannelState CreateBrightFieldImageChannelState(LayoutVessel slv)
        {
            var v=slv.Vessel;
            return new   BrightFieldImageChannelState
                        {
                            Collected = v.CollectsPhase
                        };
        }


        /// <summary>
        /// Phase collection is read from the vessel's CollectsPhase column; the layout vessel is
        /// used only to reach the vessel.
        /// </summary>
        public PhaseImageChannelState CreatePhaseImageChannelState(LayoutVessel slv)
        {
            var v=slv.Vessel;
            return new   PhaseImageChannelState
                        {
                            Collected = v.CollectsPhase
                        };
        }


        /// <summary>
        /// Null means the cube has no such color, which is distinct from a state whose Collected is
        /// false. When collected, AcquisitionTime must have a value, because .Value throws
        /// InvalidOperationException otherwise; a missing stare time or frame count becomes 0. When
        /// not collected, only Collected is set.
        /// </summary>
        public ColorImageChannelState CreateColorImageChannelState(ColorImageChannelPicker picker)
        {
            if (!picker.CubeHasThisColor)
                return null;

            var @new=new ColorImageChannelState();
            @new.Collected = picker.Collected;
            if (@new.Collected)
            {
                @new.AcquisitionTime = picker.AcquisitionTime.Value;
                @new.ColorName = picker.ColorName;
                @new.StareTime = picker.StareTime ?? 0;
                @new.FrameCount = picker.FrameCount ?? 0;
            }
            return @new;
        }


        /// <summary>
        /// Same rules as CreateColorImageChannelState for the activity channel: null when the cube
        /// lacks the color, and acquisition time, color name, frame count and stare time filled
        /// only when collected.
        /// </summary>
        public ColorActivityImageChannelState CreateActivityImageChannelState(ColorImageChannelPicker picker)
        {
            if (!picker.CubeHasThisColor)
                return null;

            var @new=new ColorActivityImageChannelState();
            @new.Collected = picker.Collected;
            if (@new.Collected)
            {
                @new.AcquisitionTime = picker.AcquisitionTime.Value;
                @new.ColorName = picker.ColorName;
                @new.FrameCount = picker.FrameCount ?? 0;
                @new.StareTime = picker.StareTime ?? 0;
            }
            return @new;
        }


        /// <summary>
        /// The scan time is normalized once and the same value is handed down, so every vessel's
        /// scan rows and image infos are filtered against an identical time. ReferenceLayoutID must
        /// have a value, as .Value throws otherwise.
        /// </summary>
        public ScanState Convert(Scan s)
        {
            DateTime dt=Ensure(s.ScanDateTime);
            var sl=ConvertScanLayout(s.HardwareConfig, s.Layout, dt);
            return new   ScanState
                        {
                            ScanDateTime = dt,
                            ScanLayout = sl,
                            ReferenceScanLayoutID=s.ReferenceLayoutID.Value
                        };
        }


        /// <summary>
        /// Builds one scanned vessel. The channel states are built first and their core specs
        /// derived from them, so the image infos get consistent specs. The optics come from the
        /// vessel's own ScanOpticsConfig, not from a cube passed in, so that configuration must
        /// exist: its Cube and Objective are read directly. The vessel scan and image infos are
        /// selected by exact DateTime equality with the ensured scan time.
        /// </summary>
        public ScanVesselState ConvertScanVessel(HardwareConfigState hc, LayoutVessel lv, int totalTrayCount, string cutoutName, DateTime ensuredScanDateTime)
        {
            var v=lv.Vessel;
            var phase=CreatePhaseImageChannelState(lv);
            var phaseCore=PhaseChannelCoreSpecState.Create(phase);
            var b=CreateBrightFieldImageChannelState(lv);
            var brightFieldCore=BrightFieldChannelCoreSpecState.Create(b);
            var oConfig = Convert(v.ScanOpticsConfig);
            var c1=new Color1ImageChannelPicker(lv, oConfig.Cube);
            var color1=CreateColorImageChannelState(c1);
            var color1Core=Color1ChannelCoreSpecState.CreateC1(color1);
            var c1a=CreateActivityImageChannelState(c1);
            var color1ActivityCore=Color1ActivityChannelCoreSpecState.CreateC1(c1a);
            var c2 = new Color2ImageChannelPicker(lv, oConfig.Cube);
            var color2=CreateColorImageChannelState(c2);
            var color2Core=Color2ChannelCoreSpecState.CreateC2(color2);
            var d=v.VesselDocumentation;
            var doc=Convert(d);
            // True when any metric row of the vessel, at any scan time, has at least one swell;
            // the current-scan flag further down adds the scan time condition.
            var hasSvms=v.ScanVesselMetrics
                                    .Where(m => m.ScanVesselMetricSwells.Any())
                                    .Any();

            var vs=v.VesselScans
                                    .Where(vs1 => vs1.ScanDateTime == ensuredScanDateTime)
                                    .FirstOrDefault();

            // When no vessel scan row matched the scan time, the pair state is null and is still
            // wrapped into a ColorCalValSetPair, which the image info conversion then consults per
            // image type.
            var spair=ConvertColorCalValSetPair(vs);
            var calVals=new ColorCalValSetPair(spair);
            var imageInfos=v.ScanVesselImageInfos
                                        .Where(ii => ii.ScanDateTime == ensuredScanDateTime)
                                        .Select(ii => Convert(ii, brightFieldCore, phaseCore, color1Core, color1ActivityCore, color2Core, calVals, v.ImageSize))
                                        .ToList();

            // The stored pyramid levels are converted in their stored order; a level 0 entry at
            // the vessel's full pixel size is then placed in front, so a 1408 by 1040 vessel lists
            // 1408 by 1040 first, followed by the stored levels.
            var levels=v.ImagePyramidLevels.Select(ipl => ConvertImagePyramidLevel(ipl))
                                        .ToList();

            levels.Insert(0, new ImagePyramidLevelState{Level0 = 0, Size_pixels = new SnSizeState(v.Width_pixels, v.Height_pixels)});
            return new   ScanVesselState
                        {
                            AcquisitionType = DbEnumTypeConverter.ConvertAcquisitionTypeID(v.AcquisitionTypeID),
                            CutColor1FromColor2 = v.Color1Unmix,
                            CutColor2FromColor1 = v.Color2Unmix,
                            Color1 = color1,
                            Color2 = color2,
                            ImageSize = new  ImageSizeState(v.Width_pixels, v.Height_pixels, v.MicronsPerPixel),
                            CutoutName = cutoutName,
                            CutoutPositionIndex = lv.CutoutPosition,
                            Documentation = doc,
                            HardwareConfig = hc,
                            HasScanVesselMetrics = hasSvms,
                            HasSvMetricsForCurrentScanDateTime = v.ScanVesselMetrics.Where(m => m.ScanDateTime == ensuredScanDateTime && m.ScanVesselMetricSwells.Any()).Any(),
                            ID = v.VesselID,
                            ImageInfos = imageInfos,
                            ImagePreSaveClockwiseRotation = v.ImageRotation,
                            ImagePyramidLevels =levels,
                            Metrics = null,
                            OpticsConfig = oConfig,
                            BrightField = b,
                            Color1Activity = c1a,
                            Phase = phase,
                            PostScanDelaySeconds = lv.PostScanDelaySeconds,
                            ScanTime = ensuredScanDateTime,
                            ScanOrderIndex = lv.ScanOrderIndex,
                            ScanPattern = Convert(lv.ScanPattern),
                            TotalTrayCount = totalTrayCount,
                            TrayPositionIndex = lv.TrayPosition,
                            VesselType = Convert(v.VesselType, oConfig.Objective.MagnificationCode),
                            WideMode = v.WideMode,
                            AdherentCellByCell = v.AdherentCellByCell,
                            NonAdherentCellByCell = v.NonAdherentCellByCell,
                            Color1FocusOffset= oConfig.Cube.Color1 != null ?
                                RepoSet.Vessels.GetFocusOffset(oConfig.Objective.ID, oConfig.Cube.ID, oConfig.Cube.Color1.ID) :
                                0,
                            Color2FocusOffset = oConfig.Cube.Color2 != null ?
                                RepoSet.Vessels.GetFocusOffset(oConfig.Objective.ID, oConfig.Cube.ID, oConfig.Cube.Color2.ID) :
                                0,
                        };
        }


        /// <summary>
        /// One stored pyramid level becomes a level state with its level number and pixel size.
        /// </summary>
        public ImagePyramidLevelState ConvertImagePyramidLevel(ImagePyramidLevel val)
        {
            return new ImagePyramidLevelState(val.Level0,new SnSizeState(val.Width_pixels, val.Height_pixels));
        }


        /// <summary>
        /// The schedule's cube is converted once and shared by every group's layout, so all
        /// scheduled vessels are paired with the schedule-wide cube. ScheduleOpticsConfig must be
        /// non-null here, since its Cube is read before the null-tolerant Convert call; each
        /// creation time goes through Ensure.
        /// </summary>
        public RepeatingScheduleState ConvertRepeatingSchedule(Schedule value)
        {
            var c=Convert(value.ScheduleOpticsConfig.Cube);
            return new   RepeatingScheduleState
                                {
                                    CreatedAt = Ensure(value.CreatedAt),
                                    ID = value.ScheduleID,
                                    OpticsConfig = Convert(value.ScheduleOpticsConfig),
                                    ScheduleGroups = value.ScheduleGroups.Select(sg => ConvertRepeatingScheduleGroup(sg, c)).ToList(),
                                    User = Convert(value.User),
                                };
        }


        /// <summary>
        /// Each group's scan times are normalized through Ensure and kept in the order the group's
        /// scan-time rows are enumerated.
        /// </summary>
        public RepeatingScheduleGroupState ConvertRepeatingScheduleGroup(ScheduleGroup value, CubeState cube)
        {
            return new   RepeatingScheduleGroupState
                        {
                            ID = value.ScheduleGroupID,
                            Layout = ConvertScheduleLayout(cube, value.Layout),
                            ScanTimes = value.ScheduleGroupScanTimes.Select(st => Ensure(st.ScanDateTime)).ToList()
                        };
        }


        /// <summary>
        /// Plain cast of the schedule type to its stored byte.
        /// </summary>
        public byte Convert(ScheduleTypeCode value)
        {
            return (byte) value;
        }


        /// <summary>
        /// Plain cast of the usage type to its stored byte, written to ProcDefUsageTypeID by the
        /// Apply methods.
        /// </summary>
        public byte Convert(ProcDefUsageTypeCode value)
        {
            return (byte) value;
        }


        /// <summary>
        /// Plain cast of the permission level to its stored byte.
        /// </summary>
        public byte Convert(UserPermissionLevelTypeCode value)
        {
            return (byte) value;
        }


        /// <summary>
        /// Plain cast from the stored byte to a schedule type code, with no range check.
        /// </summary>
        public ScheduleTypeCode ConvertScheduleTypeID(byte value)
        {
            return (ScheduleTypeCode) value;
        }


        /// <summary>
        /// An on-demand schedule keeps only its first group; First throws InvalidOperationException
        /// when the schedule has no groups, so an on-demand schedule must have at least one.
        /// </summary>
        public OnDemandScheduleState ConvertOnDemandSchedule(Schedule value)
        {
            var c=Convert(value.ScheduleOpticsConfig.Cube);
            return new   OnDemandScheduleState
                        {
                            CreatedAt = Ensure(value.CreatedAt),
                            ID = value.ScheduleID,
                            OpticsConfig = Convert(value.ScheduleOpticsConfig),
                            ScheduleGroup = value.ScheduleGroups.Select(sg => ConvertOnDemandScheduleGroup(sg, c)).First(),
                            User = Convert(value.User),
                        };
        }


        /// <summary>
        /// When the group has no scan-time rows, FirstOrDefault yields default(DateTime), which is
        /// mapped to a null ScanTime; a stored value equal to default(DateTime) is mapped to null
        /// as well. The value is taken as stored, without Ensure.
        /// </summary>
        public OnDemandScheduleGroupState ConvertOnDemandScheduleGroup(ScheduleGroup value, CubeState cube)
        {
            var st=value.ScheduleGroupScanTimes.Select(st1 => st1.ScanDateTime).FirstOrDefault();
            var @new=new OnDemandScheduleGroupState
                                        {
                                            ID = value.ScheduleGroupID,
                                            Layout = ConvertScheduleLayout(cube, value.Layout)
                                        };
            @new.ScanTime = st != default(DateTime)? (DateTime?) st : null;
            return @new;
        }


        /// <summary>
        /// A null user row yields null; otherwise the stored permission level byte is cast to its
        /// code and the user state is built through its constructor.
        /// </summary>
        public UserState Convert(User value)
        {
            if (value==null)
                return null;

            var pl=ConvertUserPermissionsLevelTypeCodeID(value.UserPermissionLevelTypeID);
            return new   UserState
                        (value.UserID,
                         value.UserName,
                         value.Password,
                         pl,
                         value.Available,
                         value.Cloaked);
        }


        /// <summary>
        /// Plain cast from the stored permission byte to the permission code.
        /// </summary>
        public UserPermissionLevelTypeCode ConvertUserPermissionsLevelTypeCodeID(byte id)
        {
            return (UserPermissionLevelTypeCode) id;
        }


        /// <summary>
        /// The tray count is taken once from the layout and handed to every scheduled vessel. Each
        /// tray is first built with one empty cutout per tray-type cutout, then each layout vessel
        /// is placed at its CutoutPosition index, which must be valid for the tray type's cutout
        /// list. For example, a tray type with 3 cutouts and one vessel at position 2 gives a tray
        /// whose third cutout holds the vessel and whose first two stay empty.
        /// </summary>
        public ScheduleLayoutState ConvertScheduleLayout(CubeState c, Layout value)
        {
            var trays = new List<ScheduleTrayState>();
            int totalTrayCount=value.LayoutTrays.Count;
            foreach (var trayState in value.LayoutTrays)
            {
                var tray=ConvertScheduleTrayVesselless(trayState);
                foreach (var slv in trayState.LayoutVessels)
                {
                    var cutoutName = trayState.TrayType.Cutouts[slv.CutoutPosition].Name;
                    var vs=ConvertScheduleVessel(c, slv, totalTrayCount, cutoutName);
                    tray.Cutouts[slv.CutoutPosition].Vessel = vs;
                }
                trays.Add(tray);
            }
            return new   ScheduleLayoutState
                        {
                            ID = value.LayoutID,
                            Trays = trays,
                        };
        }


        /// <summary>
        /// Reference layouts keep only the vessel ID, scan order and post-scan delay of each
        /// vessel, placed into the cutout at its CutoutPosition.
        /// </summary>
        public ReferenceLayout ConvertReferenceLayout(Layout l)
        {
            var dest=new ReferenceLayout();
            foreach (var trayState in l.LayoutTrays)
            {
                var tray=ConvertReferenceTrayVesselless(trayState.TrayType);
                dest.Trays.Add(tray);
                foreach (var vesselState in trayState.LayoutVessels)
                {
                    var vs=new   ReferenceVessel
                            {
                                PostScanDelaySeconds = vesselState.PostScanDelaySeconds,
                                ScanOrderIndex = vesselState.ScanOrderIndex,
                                VesselID = vesselState.VesselID
                            };
                    tray.Cutouts[vesselState.CutoutPosition].Vessel = vs;
                }
            }
            return dest;
        }


        /// <summary>
        /// Creates one empty reference cutout per tray-type cutout, in the same order, so a layout
        /// vessel's CutoutPosition indexes the right cutout.
        /// </summary>
        public ReferenceTray ConvertReferenceTrayVesselless(TrayType value)
        {
            var rv=new ReferenceTray();
            rv.Cutouts.AddRange(value.Cutouts.Select(c => new ReferenceCutout()));
            rv.TrayID = value.TrayTypeID;
            return rv;
        }


        /// <summary>
        /// Like ConvertScheduleLayout, but each placed vessel is a full scanned vessel and the
        /// cutout also gets the offset that the tray type defines for the vessel's type. The
        /// hardware configuration is converted once and shared by every vessel.
        /// </summary>
        public ScanLayoutState ConvertScanLayout(HardwareConfig hc, Layout value, DateTime ensuredScanDateTime)
        {
            var h=ConvertHardwareConfig(hc);
            var trays = new List<ScanTrayState>();
            int totalTrayCount=value.LayoutTrays.Count;
            foreach (var lt in value.LayoutTrays)
            {
                var tray=ConvertScanTrayVesselless(lt);
                foreach (var slv in lt.LayoutVessels)
                {
                    var name = lt.TrayType.Cutouts[slv.CutoutPosition].Name;
                    var v=ConvertScanVessel(h, slv, totalTrayCount, name, ensuredScanDateTime);
                    tray.Cutouts[slv.CutoutPosition].Vessel = v;
                    // First throws InvalidOperationException when the cutout lists no entry for
                    // the vessel's type, so every scanned vessel's type must be allowed in the
                    // cutout it sits in.
                    var cvt=lt.TrayType.Cutouts[slv.CutoutPosition].CutoutVesselTypes
                                    .Where(x => x.VesselTypeID == slv.Vessel.VesselTypeID)
                                    .First();

                    tray.Cutouts[slv.CutoutPosition].Offset = new PointF(cvt.OffsetX, cvt.OffsetY);
                }
                trays.Add(tray);
            }
            return new   ScanLayoutState
                        {
                            ID = value.LayoutID,
                            Trays = trays,
                        };
        }


        /// <summary>
        /// Delegates to the TrayType overload; only the layout tray's tray type is used.
        /// </summary>
        public ScheduleTrayState ConvertScheduleTrayVesselless(LayoutTray value)
        {
            return ConvertScheduleTrayVesselless(value.TrayType);
        }


        /// <summary>
        /// Delegates to the TrayType overload, so scan trays depend only on the tray type and not
        /// on the layout tray's vessels.
        /// </summary>
        public ScanTrayState ConvertScanTrayVesselless(LayoutTray value)
        {
            return ConvertScanTrayVesselless(value.TrayType);
        }


        /// <summary>
        /// Schedule trays carry the ID bits and, per cutout, the allowed vessel types with their
        /// offsets, which scan trays do not; cutouts are built in tray-type order and start without
        /// vessels.
        /// </summary>
        public ScheduleTrayState ConvertScheduleTrayVesselless(TrayType value)
        {
            var cutouts=value.Cutouts.Select(c => ConvertScheduleCutoutVesselless(c)).ToList();
            return new   ScheduleTrayState
                        {
                             ID = value.TrayTypeID,
                             IdBits = value.IDBits,
                             Name = value.Name,
                             Size= new SizeF(value.SizeWidth, value.SizeHeight),
                             Cutouts = cutouts,
                        };
        }


        /// <summary>
        /// Scan trays carry no ID bits and no allowed vessel types; the per-cutout offset is filled
        /// in later by ConvertScanLayout.
        /// </summary>
        public ScanTrayState ConvertScanTrayVesselless(TrayType value)
        {
            var cutouts=value.Cutouts.Select(c => ConvertScanCutoutVesselless(c)).ToList();
            return new   ScanTrayState
                        {
                             ID = value.TrayTypeID,
                             Name = value.Name,
                             Size= new SizeF(value.SizeWidth, value.SizeHeight),
                             Cutouts = cutouts,
                        };
        }


        /// <summary>
        /// Cutout vertices keep their stored order, and the allowed vessel types are converted one
        /// to one.
        /// </summary>
        public ScheduleCutoutState ConvertScheduleCutoutVesselless(Cutout c)
        {
            return new   ScheduleCutoutState
                        {
                             CutoutVesselTypes = c.CutoutVesselTypes.Select(cvt => ScheduleCutoutVesselTypeState(cvt)).ToList(),
                             Name = c.Name,
                             Orientation = c.Orientation,
                             Vertices = c.CutoutVertices.Select(v => new PointF(v.VertexX, v.VertexY)).ToList(),
                        };
        }


        /// <summary>
        /// Same geometry as the schedule cutout, minus the list of allowed vessel types.
        /// </summary>
        public ScanCutoutState ConvertScanCutoutVesselless(Cutout c)
        {
            return new   ScanCutoutState
                        {
                             Name = c.Name,
                             Orientation = c.Orientation,
                             Vertices = c.CutoutVertices.Select(v => new PointF(v.VertexX, v.VertexY)).ToList(),
                        };
        }


        /// <summary>
        /// Converts one allowed vessel type of a cutout with its X/Y offset.
        /// </summary>
        public ScheduleCutoutVesselTypeState ScheduleCutoutVesselTypeState(CutoutVesselType cvt)
        {
            return new   ScheduleCutoutVesselTypeState
                        {
                             Offset = new PointF(cvt.OffsetX, cvt.OffsetY),
                             VesselTypeID = cvt.VesselTypeID,
                        };
        }


        /// <summary>
        /// Returns null when the vessel is missing or has no scan optics configuration. A color
        /// name is "N/A" when the cube has no such color or the vessel does not collect it. The
        /// magnification is reported as its description text, and Validate is called on the image
        /// size assigned to the result. The scan type text combines the acquisition type with the
        /// adherent and non-adherent cell-by-cell flags.
        /// </summary>
        public SearchVessel ConvertSearchVessel(Vessel v)
        {
            if (v==null)
                return null;

            var oc=v.ScanOpticsConfig;
            if (oc==null)
                return null;

            var @new=new   SearchVessel
            {
                Color1Name = ColorNameForVessel(oc.Cube.CubeColor1, v.CollectsColor1),
                Color2Name = ColorNameForVessel(oc.Cube.CubeColor2, v.CollectsColor2),
                Cube = oc.Cube.Name,
            };
            var mag=DbEnumTypeConverter.ConvertObjectiveMagnificationTypeID(oc.Objective.ObjectiveMagnificationTypeID);
            @new.Magnification = mag.Description();
            @new.AcquisitionType = DbEnumTypeConverter.ConvertAcquisitionTypeID(v.AcquisitionTypeID);
            @new.Color1 = ConvertColor1CoreSpec(v);
            @new.Color1Unmix = v.Color1Unmix;
            @new.Color2 = ConvertColor2CoreSpec(v);
            @new.Color2Unmix = v.Color2Unmix;
            @new.FirstScanDateTime = v.FirstScanDateTime;
            @new.LastScanDateTime = v.LastScanDateTime;
            @new.Phase = ConvertPhaseCoreSpec(v);
            @new.VesselDocumentation = Convert(v.VesselDocumentation);
            @new.VesselID = v.VesselID;
            @new.VesselTypeID = v.VesselTypeID;
            @new.VesselTypeName = v.VesselType.Name;
            @new.WideMode = v.WideMode;
            @new.ImageSize = v.ImageSize;
            @new.ImageSize.Validate();
            @new.ScanTypeDisplayText = @new.AcquisitionType.ToAcquisitionType().GetScanTypeDisplayText(v.AdherentCellByCell, v.NonAdherentCellByCell);
            return @new;
        }


        /// <summary>
        /// "N/A" unless the cube color exists and the vessel collects it; for example a cube with a
        /// second color on a vessel that does not collect color 2 still shows "N/A".
        /// </summary>
        private string ColorNameForVessel(IHaveNameGetter cc, bool vesselCollectsColor)
        {
            var x=cc!=null && vesselCollectsColor;
            if (!x)
                return "N/A";

            return cc.Name;
        }


        /// <summary>
        /// Tray type state for editing and display, including thickness, ID bits and per-cutout
        /// allowed vessel types.
        /// </summary>
        public TrayTypeState ConvertTrayType(TrayType value)
        {
            return new   TrayTypeState
                        {
                             Cutouts = value.Cutouts.Select(c => ConvertTrayTypeCutout(c)).ToList(),
                             ID = value.TrayTypeID,
                             IdBits = value.IDBits,
                             Name = value.Name,
                             Size= new SizeF(value.SizeWidth, value.SizeHeight),
                             Thickness = value.Thickness,
                        };
        }


        /// <summary>
        /// Converts one cutout with its name, orientation, vertices in stored order and allowed
        /// vessel types.
        /// </summary>
        public TrayTypeCutoutState ConvertTrayTypeCutout(Cutout c)
        {
            return new   TrayTypeCutoutState
                        {
                             CutoutVesselTypes = c.CutoutVesselTypes.Select(cvt => ConvertTrayTypeCutoutVeselType(cvt)).ToList(),
                             Name = c.Name,
                             Orientation = c.Orientation,
                             Vertices = c.CutoutVertices.Select(v => new PointF(v.VertexX, v.VertexY)).ToList(),
                        };
        }


        /// <summary>
        /// Converts one allowed vessel type of a cutout with its X/Y offset.
        /// </summary>
        public TrayTypeCutoutVesselTypeState ConvertTrayTypeCutoutVeselType(CutoutVesselType cvt)
        {
            return new   TrayTypeCutoutVesselTypeState
                        {
                             Offset = new PointF(cvt.OffsetX, cvt.OffsetY),
                             VesselTypeID = cvt.VesselTypeID,
                        };
        }


        /// <summary>
        /// The magnification is reported as description text and each color name follows the "N/A"
        /// rule of ColorName; the stack count is counted from the loaded stacks, so it reflects
        /// every stack of the set.
        /// </summary>
        public SearchProcDefImageStackSet ConvertSearchImageStackSet(ProcDefImageStackSet value)
        {
            var jt=DbEnumTypeConverter.ConvertJobTypeID(value.JobTypeID);
            var mag=DbEnumTypeConverter.ConvertObjectiveMagnificationTypeID(value.ObjectiveMagnificationID).ToObjectiveMagnification().Description;
            var c1=value.Cube.CubeColor1;
            var name1=ColorName(c1, value.Color1On);
            var c2=value.Cube.CubeColor2;
            var name2=ColorName(c2, value.Color2On);
            int stackCount=value.ProcDefImageStacks.Count();
            return new   SearchProcDefImageStackSet
                        (value.ProcDefImageStackSetID,
                         value.Name,
                         value.PhaseOn,
                         name1,
                         name2,
                         mag,
                         jt,
                         stackCount,
                         value.Color1On,
                         value.Color2On,
                         value.Cube.Name,
                         value.User.UserName,
                         value.User.UserID,
                         value.AllChips);
        }


        /// <summary>
        /// Pairs the stack set's ID with its name.
        /// </summary>
        public NameIdPair ConvertNameIdPair(ProcDefImageStackSet value)
        {
            return new   NameIdPair(value.ProcDefImageStackSetID, value.Name);
        }


        /// <summary>
        /// Keeps null as null; a value outside the 16-bit range throws OverflowException from
        /// System.Convert.ToInt16.
        /// </summary>
        private short? ToInt16KeepNull(int? i)
        {
            if (i.HasValue)
                return System.Convert.ToInt16(i);

            return default(short?);
        }


        /// <summary>
        /// The stack's vessel type is converted at the caller's magnification through the
        /// ImageSiteVesselType overload, and the stack is identified by vessel, normalized scan
        /// time, swell and swell site; chip info may be null.
        /// </summary>
        public ProcDefImageStackState Convert(ProcDefImageStack val, ObjectiveMagnificationCode mag)
        {
            var v=val.Vessel;
            var chip=Convert(val.ChipInfo);
            var stackVessel=new ProcDefImageStackVesselState
                                        {
                                             Vessel = ConvertVesselRow(val.Vessel),
                                             VesselDocumentation = ConvertVesselDocRow(v.VesselDocumentation),
                                             VesselType = Convert(v.VesselType, v.VesselTypeID,mag),
                                        };

            var identifier = new ScanVesselImageStackIdentifierState
                                        {
                                             VesselID = val.VesselID,
                                             ScanDateTime = Ensure(val.ScanDateTime),
                                             Swell = new SwellState
                                                        {
                                                            RowZeroBased = val.SwellRow,
                                                            ColumnZeroBased = val.SwellColumn,
                                                        },
                                             SwellSite = new SwellSiteState{ValueZeroBased = val.ImageIndex},
                                        };

            return new  ProcDefImageStackState
                        {
                            ChipInfo = chip,
                            Color1Unmix = val.Color1Unmix,
                            Color2Unmix = val.Color2Unmix,
                            HasColor1 = val.HasColor1,
                            HasColor2 = val.HasColor2,
                            HasPhase = val.HasPhase,
                            ID = val.ProcDefImageStackID,
                            Identifier = identifier,
                            ImageStackSetID = val.ProcDefImageStackSetID,
                            StackVessel = stackVessel,
                        };
        }


        /// <summary>
        /// Single requires exactly one magnification row matching the code, and throws otherwise. A
        /// well counts as round only when a well shape is stored and it is Round. The swell count
        /// is rows times columns, so 8 rows and 12 columns give 96.
        /// </summary>
        public ImageSiteVesselType Convert(VesselType vt, int vesselTypeID, ObjectiveMagnificationCode mag)
        {
            var cat=DbEnumTypeConverter.ConvertVesselTypeCategoryID(vt.VesselTypeCategoryID);
            var v=DbEnumTypeConverter.ConvertWellShapeID(vt.PlateWellShapeID);
            bool isRound = v.HasValue && v.Value==WellShapeTypeCode.Round;
            var vt2=vt.VesselTypeObjectiveMagnificationTypes
                                    .Where(x => x.ObjectiveMagnificationTypeID == Convert(mag))
                                    .Single();
            var size2d=new SizeF(vt2.SwellSizeWidth, vt2.SwellSizeHeight);
            int swellCount = vt2.SwellRows * vt2.SwellColumns;
            return new ImageSiteVesselType
                        (vesselTypeID,
                        isRound,
                        size2d,
                        swellCount,
                        cat,
                        vt.GrowthArea,
                        vt.Name);
        }


        /// <summary>
        /// A null chip row gives null, meaning the stack covers the whole image; otherwise the chip
        /// size and origin are given in pixels.
        /// </summary>
        public ProcDefImageStackChipState Convert(ProcDefImageStackChip val)
        {
            if (val==null)
                return null;

            var size=ConvertImageSizePixels(val.Width_pixels, val.Height_pixels);
            SnPointState origin=ConvertSnPoint(val.OriginX, val.OriginY);
            return new   ProcDefImageStackChipState
                        {
                            ChipSize = size,
                            Origin = origin,
                        };
        }


        /// <summary>
        /// Wraps integer pixel coordinates in a point state.
        /// </summary>
        public SnPointState ConvertSnPoint(int x, int y)
        {
            return new SnPointState(x, y);
        }


        /// <summary>
        /// Wraps the documentation row in its data-row form for the stack's vessel.
        /// </summary>
        public VesselDocumentationDataRow ConvertVesselDocRow(VesselDocumentation v)
        {
            return new VesselDocumentationDataRow(v);
        }


        /// <summary>
        /// Same rule as ColorNameForVessel, for a cube color and an on flag: "N/A" unless both are
        /// present and true.
        /// </summary>
        private string ColorName(CubeColor cc, bool on)
        {
            var x=cc!=null && on;
            if (!x)
                return "N/A";

            return cc.Name;
        }


        /// <summary>
        /// A null row gives null; the device time is normalized through Ensure and the activity
        /// byte is cast to its code before the domain temperature record is built.
        /// </summary>
        public Solletra.IncuCyte.Models.Devices.DeviceTemperature Convert(DeviceTemperature val)
        {
            if (val==null)
                return null;

            var d=Ensure(val.DeviceDateTime);
            var code=ConvertDeviceActivityTypeCodeID(val.DeviceActivityTypeID);
            var aid=val.AcquisitionTypeID;
            var pred_c=val.PredictedTemp_celcius;
            return new   Solletra.IncuCyte.Models.Devices.DeviceTemperature
                        (d,
                         code,
                         val.DegreesCelsius,
                         pred_c,
                         aid);
        }
        /// <summary>
        /// Reverse direction, for storing a new image: the zero-based site, row and column are
        /// narrowed to bytes with System.Convert.ToByte, which throws OverflowException for values
        /// below 0 or above 255, so a site index of 256 cannot be stored.
        /// </summary>
        public ScanVesselImageInfo Convert(NewScanVesselImageInfo i)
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
                ImageMedian=i.Median,
            };
        }


        /// <summary>
        /// Checked narrowing: throws OverflowException instead of wrapping.
        /// </summary>
        private byte ToByte(int i)
        {
            return System.Convert.ToByte(i);
        }


        /// <summary>
        /// System.Convert.ToInt32 rounds to the nearest integer, with halves going to the even
        /// number, so 2.5 gives 2 and 3.5 gives 4.
        /// </summary>
        private int ToInt32(float f)
        {
            return System.Convert.ToInt32(f);
        }


        /// <summary>
        /// Widens the byte to an int; cannot fail.
        /// </summary>
        public int Convert(byte p)
        {
            return System.Convert.ToInt32(p);
        }


        /// <summary>
        /// Flattens the job's scan times, swells and swell sites into arrays; scan times pass
        /// through Ensure and keep the order of the input sequences.
        /// </summary>
        public ImageStackTimeSpaceScopeState ConvertImageStackTimeSpaceScope(IEnumerable<AlysJobScanDateTime> sdts, IEnumerable<AlysJobSwell> swells, IEnumerable<AlysJobSwellSite> swellSites)
        {
            return new   ImageStackTimeSpaceScopeState
                        {
                             ScanDateTimes = sdts.Select(sdt => Ensure(sdt.ScanDateTime)).ToArray(),
                             Swells = swells.Select(s => new SwellState(s.Row0, s.Column0)).ToArray(),
                             SwellSites = swellSites.Select(ss => new SwellSiteState(ss.Index0)).ToArray(),
                        };
        }
        /// <summary>
        /// Builds a user entity holding only the name and ID.
        /// </summary>
        public  User Convert(UserState value)
        {
            return new User
            {
                UserName = value.UserName,
                UserID = value.ID,
            };
        }


        /// <summary>
        /// A null plate map info row gives null; otherwise ID, hash and cell-type flag are copied.
        /// </summary>
        public PlateMapInfoState Convert(PlateMapInfo value)
        {
            if (value == null)
                return null;

            return new PlateMapInfoState
            {
                 ID = value.PlateMapInfoID,
                 MapHasCellType = value.MapHasCellType,
                 MapHash = value.MapHash,
            };
        }


        /// <summary>
        /// Plain cast of the job status to its stored byte.
        /// </summary>
        public byte Convert(JobStatusTypeCode value)
        {
            return (byte) value;
        }


        /// <summary>
        /// Plain cast from the stored job status to its code.
        /// </summary>
        public JobStatusTypeCode ConvertJobStatusID(int value)
        {
            return (JobStatusTypeCode) value;
        }


        /// <summary>
        /// Plain cast of the task status to its stored byte.
        /// </summary>
        public byte Convert(JobTaskStatusTypeCode value)
        {
            return (byte) value;
        }


        /// <summary>
        /// Plain cast from the stored task status to its code.
        /// </summary>
        public JobTaskStatusTypeCode ConvertJobTaskStatusID(int value)
        {
            return (JobTaskStatusTypeCode) value;
        }


        /// <summary>
        /// Needs the job's vessel with its documentation and type, its processing definition, and a
        /// non-null creator. HasErrors comes from the job status's own HasErrors, compared with
        /// true so that a null counts as false.
        /// </summary>
        public SearchJob ConvertSearchJob(AlysJob j, User creator)
        {
            var err=(ConvertJobStatusID(j.AlysJobStatusID).ToJobStatus().HasErrors==true);
            var @new=new SearchJob
            {
                AcquisitionType = DbEnumTypeConverter.ConvertAcquisitionTypeID(j.Vessel.AcquisitionTypeID),
                CellType = j.Vessel.VesselDocumentation.CellType,
                PhaseOn = j.PhaseOn,
                Color1Name = j.Color1Name,
                Color1On = j.Color1On,
                Color2Name = j.Color2Name,
                Color2On = j.Color2On,
            };
            DateTime? dt1=j.CompletedAt;
            // A null completion time stays null; a present one is normalized through Ensure, and
            // the same rule is then applied to the vessel's first and last scan times.
            @new.CompletedAt = dt1 == default(DateTime?) ? j.CompletedAt : (DateTime?) Ensure(j.CompletedAt.Value);
            @new.CreatedAt = Ensure(j.CreatedAt);
            @new.Creator = creator.UserName;
            @new.HasErrors = err;
            @new.JobStatus = ConvertJobStatusID(j.AlysJobStatusID);
            @new.JobType = DbEnumTypeConverter.ConvertJobTypeID(j.AlysJobTypeID);
            @new.JobID = j.AlysJobID;
            @new.Label = j.Vessel.VesselDocumentation.Name;
            @new.Name = j.Name;
            @new.ProcessingDefinitionName = j.ProcDef.Name;
            dt1 = j.Vessel.FirstScanDateTime;
            @new.VesselFirstScannedAt = dt1 == default(DateTime?) ? j.Vessel.FirstScanDateTime : (DateTime?) Ensure(j.Vessel.FirstScanDateTime.Value);
            @new.VesselID = j.VesselID;
            dt1 = j.Vessel.LastScanDateTime;
            @new.VesselLastScannedAt = dt1 == default(DateTime?) ? j.Vessel.LastScanDateTime : (DateTime?) Ensure(j.Vessel.LastScanDateTime.Value);
            @new.VesselTypeID = j.Vessel.VesselType.VesselTypeID;
            @new.VesselTypeName = j.Vessel.VesselType.Name;
            @new.IsOpenEnded = j.IsOpenEnded;
            @new.CreatorID = creator.UserID;
            @new.Notes = j.Notes;
            @new.ParentJobID = j.ParentAlysJobID;
            return @new;
        }


        /// <summary>
        /// Copies the fields every job state shares. A background image size is set only when the
        /// job reports that background image, and its nullable width and height must then both have
        /// values.
        /// </summary>
        void ApplyTo(AlysJob source, ImageStackTimeSpaceScopeState scope, List<DateTimeScanPatternPair> sdtSps, JobState sink)
        {
            sink.ID = source.AlysJobID;
            sink.IsOpenEnded = source.IsOpenEnded;
            sink.JobStatus = ConvertJobStatusID(source.AlysJobStatusID);
            sink.JobType = DbEnumTypeConverter.ConvertJobTypeID(source.AlysJobTypeID);
            sink.Name = source.Name;
            sink.Color1Unmix = source.Color1Unmix;
            sink.Color2Unmix = source.Color2Unmix;
            sink.Scope = scope;
            sink.ScanDateTimeScanPatterns = sdtSps;
            if (source.HasC1BackgroundImage)
                sink.C1BackgroundImageSize = ConvertImageSizePixels(source.C1BgImage_Width_pixels.Value, source.C1BgImage_Height_pixels.Value);
            if (source.HasC2BackgroundImage)
                sink.C2BackgroundImageSize = ConvertImageSizePixels(source.C2BgImage_Width_pixels.Value, source.C2BgImage_Height_pixels.Value);
        }

        /// <summary>
        /// The colors count as on whenever their engineering definition row exists, while phase is
        /// always converted as on and with the job type fixed to AdherentSubPopulation.
        /// ApplyToState runs first, so the shared fields are set before the channel states.
        /// </summary>
        public AdherentSubPopProcDefState ConvertAdherentSubPopProcDef(AdherentSubPopProcDefs pd)
        {
            if (pd==null)
                return null;

            var rv=new   AdherentSubPopProcDefState();
            ApplyToState(pd.ProcDef, rv);
            CubeColorState c1=Convert(pd.ProcDef.Cube.CubeColor1);
            var c1ed=ConvertColor(pd.Color1EngDef, pd.Color1EngDef!=null);
            CubeColorState c2=Convert(pd.ProcDef.Cube.CubeColor2);
            var c2ed=ConvertColor(pd.Color2EngDef, pd.Color2EngDef!=null);
            rv.Color1=c1ed;
            rv.Color2=c2ed;
            rv.Phase=ConvertPhase(pd.PhaseEngDef, true, JobTypeCode.AdherentSubPopulation.ToJobType());
            rv.ObjectFilters = Convert(pd.SubPopObjectFilters);
            rv.Sensitivity=pd.Sensitivity;
            rv.CellContrastLevel=pd.CellContrast;
            rv.SmoothingStrength=pd.SmoothingStrength;
            return rv;
        }
        /// <summary>
        /// Converts the job type to the int stored in JobTypeID.
        /// </summary>
        public int Convert(JobTypeCode value)
        {
            return System.Convert.ToInt32(value);
        }
        /// <summary>
        /// Converts the phase model type to its stored int.
        /// </summary>
        public int Convert(PhaseModelTypeCode value)
        {
            return System.Convert.ToInt32(value);
        }
        /// <summary>
        /// Converts the refinement type to its stored int.
        /// </summary>
        public int Convert(ColorRefinementTypeCode value)
        {
            return System.Convert.ToInt32(value);
        }
        /// <summary>
        /// Converts the segmentation type to its stored int.
        /// </summary>
        public int Convert(ColorSegmentationTypeCode value)
        {
            return System.Convert.ToInt32(value);
        }


        /// <summary>
        /// The vessel type is resolved at the magnification of the optics configuration's
        /// objective, and Validate is called on the image size assigned to the result before it is
        /// returned.
        /// </summary>
        JobDetailsVesselSpecState Convert
                            (AlysJob job,
                            ScanOpticsConfigState oConfig, List<DateTimeScanPatternPair> scanDateTimeScanPatterns)
        {
            var rv=new   JobDetailsVesselSpecState
                        {
                            AcquisitionType = DbEnumTypeConverter.ConvertAcquisitionTypeID(job.Vessel.AcquisitionTypeID),
                            VesselType = Convert(job.Vessel.VesselType, oConfig.Objective.MagnificationCode),
                            WideMode = job.Vessel.WideMode,
                            ScanDateTimeScanPatterns = scanDateTimeScanPatterns,
                            OpticsConfig = oConfig,
                            ImagePreSaveClockwiseRotation = job.Vessel.ImageRotation,
                            PhaseCoreSpec = ConvertPhaseCoreSpec(job.Vessel),
                            C1CoreSpec = ConvertColor1CoreSpec(job.Vessel),
                            C2CoreSpec = ConvertColor2CoreSpec(job.Vessel),
                            ImageSize = job.Vessel.ImageSize,
                        };
            rv.ImageSize.Validate();
            return rv;
        }
        /// <summary>
        /// ReadOnly is true for every usage type other than Standard; the magnification is reported
        /// as its description text, and creator name and ID come from the loaded User.
        /// </summary>
        public void ApplyTo(ProcDef source, SearchProcDef sink)
        {
            var jt=DbEnumTypeConverter.ConvertJobTypeID(source.JobTypeID);
            var mag=DbEnumTypeConverter.ConvertObjectiveMagnificationTypeID(source.ObjectiveMagnificationID).ToObjectiveMagnification().Description;
            var pdut=DbEnumTypeConverter.ConvertProcDefUsageTypeID(source.ProcDefUsageTypeID);
            var ro=pdut!= ProcDefUsageTypeCode.Standard;
            sink.JobType = jt;
            sink.Magnification = mag;
            sink.ID = source.ProcDefID;
            sink.Cube = source.Cube.Name;
            sink.Name = source.Name;
            sink.Creator = source.User.UserName;
            sink.CreatorID = source.User.UserID;
            sink.ProcDefUsageType = pdut;
            sink.ReadOnly = ro;
            sink.LastModified = source.LastModified;
        }
        /// <summary>
        /// Fills the fields every processing-definition state shares. Metrics are rebuilt into a
        /// new list on each call, one per stored metric in enumeration order, and the stack set
        /// goes through the null-tolerant stack-set conversion. The typed converters read JobType
        /// after this call, so it must run first.
        /// </summary>
        void ApplyToState(ProcDef source, ProcDefState sink)
        {
            var pdut=DbEnumTypeConverter.ConvertProcDefUsageTypeID(source.ProcDefUsageTypeID);
            var ro=pdut!= ProcDefUsageTypeCode.Standard;
            sink.Color1ObjectName = source.Color1ObjectName;
            sink.Color2ObjectName = source.Color2ObjectName;
            sink.CrossChannelObjectName = source.CrossChannelObjectName;
            sink.Cube = Convert(source.Cube);
            sink.ID = source.ProcDefID;
            sink.JobType = DbEnumTypeConverter.ConvertJobTypeID(source.JobTypeID);
            sink.LastModified = source.LastModified;
            sink.Metrics = new List<ProcDefMetricState>();
            foreach (var m in source.ProcDefMetrics)
            {
                var dm=ToProcDefMetricState(m);
                sink.Metrics.Add(dm);
            }
            sink.MicronsPerPixel = source.MicronsPerPixel;
            sink.Name = source.Name;
            sink.ObjectiveMagnificationType = DbEnumTypeConverter.ConvertObjectiveMagnificationTypeID(source.ObjectiveMagnificationID);
            sink.PhaseObjectName = source.PhaseObjectName;
            sink.ProcDefUsageType = pdut;
            sink.ReadOnly = ro;
            sink.StackSet = Convert(source.ProcDefImageStackSet);
            sink.User = Convert(source.User);
        }

        /// <summary>
        /// Writes the shared columns. LastModified is stamped with the local DateTime.Now at write
        /// time. The creator ID is written only when given, so an update, which passes null, keeps
        /// the existing owner. SnAssert.NotBothNull guards the source and sink.
        /// </summary>
        void Apply(ProcDefState source, ProcDef sink, int? creatorUserId_PASS_NULL_FOR_UPDATE, int stackSetID, bool alysJobCopy)
        {
            SnAssert.NotBothNull(source, sink);
            sink.AlysJobCopy = alysJobCopy;
            sink.Color1ObjectName = source.Color1ObjectName;
            sink.Color2ObjectName = source.Color2ObjectName;
            sink.CrossChannelObjectName = source.CrossChannelObjectName;
            sink.CubeID = source.Cube.ID;
            sink.JobTypeID = Convert(source.JobType);
            sink.LastModified = DateTime.Now;
            sink.MicronsPerPixel = source.MicronsPerPixel;
            sink.Name = source.Name;

            if (creatorUserId_PASS_NULL_FOR_UPDATE.HasValue)
                sink.UserID = creatorUserId_PASS_NULL_FOR_UPDATE.Value;

            sink.ObjectiveMagnificationID = Convert(source.ObjectiveMagnificationType);
            sink.PhaseObjectName = source.PhaseObjectName;
            sink.ProcDefImageStackSetID = stackSetID;
            sink.ProcDefUsageTypeID = Convert(source.ProcDefUsageType);
        }
        /// <summary>
        /// Maps the stored job type ID to its job type object, which acts as the factory for the
        /// right job, details and spec state subclasses.
        /// </summary>
        private JobType GetJobTypeByJobTypeId(int jobTypeID)
        {
            var id = DbEnumTypeConverter.ConvertJobTypeID(jobTypeID);
            return id.ToJobType();
        }
        /// <summary>
        /// The empty state is created by the job type, so its subclass matches the stored job type;
        /// the processing definition converts itself by calling back into this converter through
        /// ConvertToState.
        /// </summary>
        public JobState ConvertJob
                            (AlysJob j,
                             JobVersion v,
                             IJobTypeProcDef pd,
                             ImageStackTimeSpaceScopeState scope,
                             List<DateTimeScanPatternPair> sdtSps)
        {
            var @new=GetJobTypeByJobTypeId(j.AlysJobTypeID).CreateNewEmptyJobState();
            ApplyTo(j, scope, sdtSps, @new);
            @new.Version = v;
            @new.ProcDef = pd.ConvertToState(this);
            return @new;
        }
        /// <summary>
        /// Same pattern as ConvertJob for job details: the job type creates the empty details
        /// state, and the processing definition converts itself through this converter; the times
        /// are copied as stored.
        /// </summary>
        public JobDetailsState ConvertJobDetails(AlysJob job, int tasksCount, List<JobTaskErrorState> errorList, IJobTypeProcDef procDef, JobVersion jobVersion, ScanOpticsConfigState oConfig, List<DateTimeScanPatternPair> scanDateTimeScanPatterns)
        {
            var jobDetails=GetJobTypeByJobTypeId(job.AlysJobTypeID).CreateNewEmptyJobDetailsState();
            jobDetails.Creator = job.User.UserName;
            jobDetails.CreatorID = job.UserID;
            jobDetails.JobID = job.AlysJobID;
            jobDetails.ParentJobID = job.ParentAlysJobID;
            jobDetails.CompletedAt = job.CompletedAt;
            jobDetails.CreatedAt = job.CreatedAt;
            jobDetails.IsOpenEnded = job.IsOpenEnded;
            jobDetails.Name = job.Name;
            jobDetails.Notes = job.Notes;
            jobDetails.VesselID = job.VesselID;
            jobDetails.Status = ConvertJobStatusID(job.AlysJobStatusID);
            jobDetails.Type = DbEnumTypeConverter.ConvertJobTypeID(job.AlysJobTypeID);
            jobDetails.TasksCount = tasksCount;
            jobDetails.JobErrors = errorList;
            jobDetails.ProcDef = procDef.ConvertToState(this);
            jobDetails.Version = jobVersion;
            jobDetails.JobDetailsVesselSpec= Convert(job, oConfig, scanDateTimeScanPatterns);
            return jobDetails;
            }

        /// <summary>
        /// The job type creates the spec state, the shared fields are filled by
        /// ApplyToJobWideSpecState, and then the frame count, processing definition and version are
        /// attached.
        /// </summary>
        public JobWideSpecState ConvertJobWideSpecState(AlysJob job, JobVersion version, IJobTypeProcDef procDef, ScanOpticsConfigState opticsConfig, string controllerSerialNumber, string systemIdentifier,int frameCount)
        {
            var rv=GetJobTypeByJobTypeId(job.AlysJobTypeID).CreateNewEmptyJobWideSpecState();
            ApplyToJobWideSpecState(job, opticsConfig, controllerSerialNumber, systemIdentifier, rv);
            rv.FrameCount = frameCount;
            rv.ProcDef = procDef.ConvertToState(this);
            rv.Version = version;
            return rv;
        }


        /// <summary>
        /// Fills the fields any job-wide spec shares, including the vessel spec built from the
        /// job's vessel and the given optics configuration.
        /// </summary>
        protected void ApplyToJobWideSpecState
                            (AlysJob j,
                             ScanOpticsConfigState opticsConfig,
                             string controllerSerialNumber,
                             string systemIdentifier,
               JobWideSpecState val)
        {
            val.ControllerSerialNumber = controllerSerialNumber;
            val.JobID = j.AlysJobID;
            val.JobName = j.Name;
            val.SystemIdentifier = systemIdentifier;
            val.Vessel = ConvertJobWideVesselSpec(j, opticsConfig);
        }

        /// <summary>
        /// The channel on flags come from the typed processing definition, while the rest comes
        /// from the shared ProcDef row through ApplyTo.
        /// </summary>
        public SearchProcDef ConvertSearchProcDef(IJobTypeProcDef procDef)
        {
            var rv=new SearchProcDef();
            ApplyTo(procDef.ProcDef, rv);
            rv.Color1On = procDef.Color1On;
            rv.Color2On = procDef.Color2On;
            rv.PhaseOn = procDef.PhaseOn;
            return rv;
        }



        /// <summary>
        /// The shared fields are filled first, because the phase conversion reads the job type that
        /// ApplyToState sets. The color 1, color 2 and cross-channel states are null when their on
        /// flags are off, and the phase state is null when PhaseOn is off.
        /// </summary>
        public BaProcDefState ConvertBaProcDef(BaProcDef pd)
        {
            if (pd==null)
                return null;


            var rv=new BaProcDefState();
            ApplyToState(pd.ProcDef, rv);
            CubeColorState c1=Convert(pd.ProcDef.Cube.CubeColor1);
            var c1ed=ConvertColor(pd.Color1EngDef, pd.Color1On);
            CubeColorState c2=Convert(pd.ProcDef.Cube.CubeColor2);
            var c2ed=ConvertColor(pd.Color2EngDef, pd.Color2On);
            var ccd=ConvertColor(pd.CrossChannelEngDef, pd.CrossChannelOn);
            var jt=rv.JobType.ToJobType();
            var ped=ConvertPhase(pd.PhaseEngDef, pd.PhaseOn, jt);
            rv.Color1 = c1ed;
            rv.Color2 = c2ed;
            rv.CrossChannel = ccd;
            rv.Phase = ped;
            rv.ProcessingKeepoutBiased_pixels = pd.ProcessingKeepoutBiased_pixels;
            return rv;
        }

        /// <summary>
        /// The shared columns are written first; then each of the four channels follows the same
        /// rule: when on, its engineering definition is created if missing and overwritten from the
        /// state; when off, only its foreign key ID is cleared.
        /// </summary>
        public void Apply(BaProcDefState source, int? creatorUserId_PASS_NULL_FOR_UPDATE, int stackSetID, int phaseModelID_icdb, BaProcDef sink, bool alysJobCopy)
        {
            Apply(source, sink.ProcDef, creatorUserId_PASS_NULL_FOR_UPDATE, stackSetID, alysJobCopy);
            sink.ProcessingKeepoutBiased_pixels = source.ProcessingKeepoutBiased_pixels;

            if (source.PhaseOn)
            {
                if (sink.PhaseEngDef==null)
                    sink.PhaseEngDef = new PhaseEngDef();

                Apply(source.Phase, sink.PhaseEngDef, source.JobType, phaseModelID_icdb);
            }
            else
                sink.PhaseEngDefID = null;

            if (source.Color1On)
            {
                if (sink.Color1EngDef==null)
                    sink.Color1EngDef = new ColorEngDef();

                Apply(source.Color1, sink.Color1EngDef);
            }
            else
                sink.Color1EngDefID = null;
            if (source.Color2On)
            {
                if (sink.Color2EngDef==null)
                    sink.Color2EngDef = new ColorEngDef();

                Apply(source.Color2, sink.Color2EngDef);
            }
            else
                sink.Color2EngDefID = null;
            if (source.CrossChannelOn)
            {
                if (sink.CrossChannelEngDef==null)
                    sink.CrossChannelEngDef = new ColorEngDef();

                Apply(source.CrossChannel, sink.CrossChannelEngDef);
            }
            else
                sink.CrossChannelEngDefID = null;
        }


        /// <summary>
        /// SSA definitions carry only a color 1 channel plus burst and timing parameters; the
        /// object filters are converted from the SsaObjectFilters row, which must therefore exist.
        /// </summary>
        public SsaProcDefState ConvertSsaProcDef(SsaProcDef pd)
        {
            if (pd==null)
                return null;

            var rv=new   SsaProcDefState();
            ApplyToState(pd.ProcDef, rv);
            rv.CellBurstThreshold_au = pd.CellBurstThreshold_au;
            rv.FilterRadius_sec = pd.FilterRadius_sec;
            rv.FramesPerSecond = pd.FramesPerSecond;
            rv.MinCellWidth_um = pd.MinCellWidth_um;
            CubeColorState c1=Convert(pd.ProcDef.Cube.CubeColor1);
            var c1ed=ConvertColor(pd.Color1EngDef, pd.Color1On);
            rv.Color1 = c1ed;
            rv.ObjectFilters = ConvertSSAObjectFilter(pd.SsaObjectFilters);
            return rv;
        }
        /// <summary>
        /// Copies each burst, area, eccentricity and intensity bound one to one from the stored
        /// filter row.
        /// </summary>
        Solletra.IncuCyte.Models.Domain.Analysis.SSA.SegmentColor.SsaObjectFiltersState ConvertSSAObjectFilter(SsaObjectFilters input)
        {
            return new Solletra.IncuCyte.Models.Domain.Analysis.SSA.SegmentColor.SsaObjectFiltersState{
                MaxBurstDuration_sec = input.MaxBurstDuration_sec,
                MinBurstDuration_sec = input.MinBurstDuration_sec,
                MaxBurstRate_min = input.MaxBurstRate_min,
                MinBurstRate_min = input.MinBurstRate_min,
                MaxBurstStrength_au = input.MaxBurstStrength_au,
                MinBurstStrength_au = input.MinBurstStrength_au,
                MaxArea_umSq = input.MaxArea_umSq,
                MaxEccentricity = input.MaxEccentricity,
                MaxMeanIntensity_au = input.MaxMeanIntensity_au,
                MinArea_umSq = input.MinArea_umSq,
                MinEccentricity = input.MinEccentricity,
                MinMeanIntensity_au = input.MinMeanIntensity_au,
            };
        }

        /// <summary>
        /// The color 1 definition follows the on/off rule of the other Apply methods, while the SSA
        /// object filters are always written, creating the filter row on the first save.
        /// </summary>
        public void Apply(SsaProcDefState source, int? creatorUserId_PASS_NULL_FOR_UPDATE, int stackSetID, SsaProcDef sink, bool alysJobCopy)
        {
            Apply(source, sink.ProcDef, creatorUserId_PASS_NULL_FOR_UPDATE, stackSetID, alysJobCopy);
            sink.CellBurstThreshold_au = source.CellBurstThreshold_au;
            sink.FilterRadius_sec = source.FilterRadius_sec;
            sink.FramesPerSecond = source.FramesPerSecond;
            sink.MinCellWidth_um = source.MinCellWidth_um;

            if (source.Color1On)
            {
                if (sink.Color1EngDef==null )
                    sink.Color1EngDef = new ColorEngDef();

                Apply(source.Color1, sink.Color1EngDef);
            }
            else
            {
                    sink.Color1EngDefID = null;
            }

            if (sink.SsaObjectFilters == null)
                sink.SsaObjectFilters = new SsaObjectFilters();

            Apply(source.ObjectFilters, sink.SsaObjectFilters);
        }

        /// <summary>
        /// Overwrites all burst, area, eccentricity and intensity bounds of the stored filter row.
        /// </summary>
        private void Apply(Solletra.IncuCyte.Models.Domain.Analysis.SSA.SegmentColor.SsaObjectFiltersState source, SsaObjectFilters sink)
        {
            sink.MaxBurstDuration_sec = source.MaxBurstDuration_sec;
            sink.MinBurstDuration_sec = source.MinBurstDuration_sec;
            sink.MaxBurstRate_min = source.MaxBurstRate_min;
            sink.MinBurstRate_min = source.MinBurstRate_min;
            sink.MaxBurstStrength_au = source.MaxBurstStrength_au;
            sink.MinBurstStrength_au = source.MinBurstStrength_au;
            sink.MaxArea_umSq = source.MaxArea_umSq;
            sink.MaxEccentricity = source.MaxEccentricity;
            sink.MaxMeanIntensity_au = source.MaxMeanIntensity_au;
            sink.MinArea_umSq = source.MinArea_umSq;
            sink.MinEccentricity = source.MinEccentricity;
            sink.MinMeanIntensity_au = source.MinMeanIntensity_au;
        }

        /// <summary>
        /// Throws when the state carries a phase model but no positive database ID was resolved for
        /// it; a null model passes with any ID, while a model with ID 0 throws with its type,
        /// trainer version and keep-out value in the message.
        /// </summary>
        private void AssertPhaseModelID(PhaseModelState pModel, int phaseModelID)
        {
            if (pModel != null && phaseModelID <= 0)
                throw new IncuCyteException(
                    $"Did not find an expected phase model. ModelType={pModel.PhaseModelType} TrainerVersionAtSaveID={pModel.TrainerVersion.ID} PKOB={pModel.ProcessingKeepoutBiased}");
        }

        /// <summary>
        /// For job types that support phase training, the model ID is checked and stored together
        /// with the model size adjustment; for every other job type both are set to null. Object
        /// filters are written only when the state has them, reusing an existing filter row and
        /// creating one otherwise.
        /// </summary>
        private void Apply(PhaseEngDefState source, PhaseEngDef sink, JobTypeCode jtc, int phaseModelID_icdb)
        {
            if (jtc.ToJobType().SupportsPhaseTraining)
            {
                AssertPhaseModelID(source.PhaseModel, phaseModelID_icdb);
                sink.PhaseModelID = phaseModelID_icdb;
                sink.ModelSizeAdjustment = source.ModelSizeAdjustment;
            }
            else
            {
                sink.PhaseModelID = default(int?);
                sink.ModelSizeAdjustment = default(float?);
            }
            sink.HoleFillArea_um2 = source.HoleFillArea_um2;
            sink.SizeAdjustment_pixels = source.SizeAdjustment_pixels;
            var @new=source.ObjectFilters;
            if (@new!=null)
            {
                if (sink.PhaseFilter==null)
                    sink.PhaseFilter = new PhaseFilter();

                sink.PhaseFilter.MinArea_um2 = @new.MinArea_um2;
                sink.PhaseFilter.MaxArea_um2 = @new.MaxArea_um2;
                sink.PhaseFilter.MinEccentricity = @new.MinEccentricity;
                sink.PhaseFilter.MaxEccentricity = @new.MaxEccentricity;
            }
        }
        /// <summary>
        /// Each optional part, refinement, segmentation and object filters, is written only when
        /// present in the state, creating the entity part if missing; a part that is null in the
        /// state leaves the stored part unchanged.
        /// </summary>
        private void Apply(ColorEngDefState source, ColorEngDef sink)
        {
            sink.SizeAdjustment_pixels = source.SizeAdjustment_pixels;
            sink.HoleFillArea_um2 = source.HoleFillArea_um2;

            if (source.RefinementDef!=null)
            {
                if (sink.ColorRefinementEngDef==null)
                    sink.ColorRefinementEngDef = new ColorRefinementEngDef();

                sink.ColorRefinementEngDef.ColorRefinementTypeID = Convert(source.RefinementDef.RefinementType);
                sink.ColorRefinementEngDef.EdgeSensitivity = source.RefinementDef.EdgeSensitivity;
            }

            if (source.SegmentationDef!=null)
            {
                if (sink.ColorSegmentationEngDef==null)
                    sink.ColorSegmentationEngDef = new ColorSegmentationEngDef();

                Apply(source.SegmentationDef, sink.ColorSegmentationEngDef);
            }

            if (source.ObjectFilters !=null)
            {
                var f=source.ObjectFilters;
                if (sink.ColorFilter == null) 
                    sink.ColorFilter = new ColorFilter();
                sink.ColorFilter.MaxArea_um2 = f.MaxArea_um2;
                sink.ColorFilter.MaxEccentricity = f.MaxEccentricity;
                sink.ColorFilter.MaxIntegratedIntensity = f.MaxIntegratedIntensity;
                sink.ColorFilter.MaxMeanIntensity = f.MaxMeanIntensity;
                sink.ColorFilter.MinArea_um2 = f.MinArea_um2;
                sink.ColorFilter.MinEccentricity = f.MinEccentricity;
                sink.ColorFilter.MinIntegratedIntensity = f.MinIntegratedIntensity;
                sink.ColorFilter.MinMeanIntensity = f.MinMeanIntensity;
            }
        }
        /// <summary>
        /// Writes the segmentation type and background and hysteresis parameters; the state's
        /// BackgroundRadius_um maps to the BackgroundSubRadius_um column.
        /// </summary>
        private void Apply(ColorSegmentationEngDefState source, ColorSegmentationEngDef sink)
        {
            sink.ColorSegmentationTypeID = Convert(source.SegmentationType);
            sink.BackgroundSubRadius_um = source.BackgroundRadius_um;
            sink.BackgroundThreshold1 = source.BackgroundThreshold1;
            sink.HysteresisFactor = source.HysteresisFactor;
        }

        /// <summary>
        /// A null state gives null; otherwise a fresh entity is filled through ApplyPhaseModel.
        /// </summary>
        public PhaseModel ConvertPhaseModel(PhaseModelState val)
        {
            if (val==null)
                return null;

            var rv=new PhaseModel();
            ApplyPhaseModel(val, rv);
            return rv;
        }

        /// <summary>
        /// Copies the scalar columns first, then adds the weight, mean and covariance rows; the Add
        /// methods append to the sink's collections, so a fresh PhaseModel gets exactly one row per
        /// value.
        /// </summary>
        public void ApplyPhaseModel(PhaseModelState source, PhaseModel sink)
        {
            ApplyPhaseModelNonRecursive(source, sink);
            AddPhaseModelWeights(source, sink);
            AddPhaseModelMeans(source, sink);
            AddPhaseModelCovariances(source, sink);
        }

        /// <summary>
        /// ClusterCount and DimensionCount come from the model's value block, and the trainer
        /// version is stored by its ID only.
        /// </summary>
        public void ApplyPhaseModelNonRecursive(PhaseModelState source, PhaseModel sink)
        {
            sink.PhaseModelID = source.PhaseModelID;
            sink.PhaseModelTypeID = Convert(source.PhaseModelType);
            sink.ClusterCount = source.Values.ClusterCount;
            sink.DimensionCount = source.Values.DimensionCount;
            sink.TrainerVersionAtSave = source.TrainerVersion.ID;
            sink.ProcessingKeepoutBiased_pixels = source.ProcessingKeepoutBiased;
        }

        /// <summary>
        /// Each row records its list position in Index0, so ConvertValues can sort by it and
        /// restore the order; weights 0.2, 0.5 and 0.3 become rows (0, 0.2), (1, 0.5) and (2, 0.3).
        /// </summary>
        public void AddPhaseModelWeights(PhaseModelState val, PhaseModel result)
        {
            for (int cIdx = 0; cIdx < val.Values.Weights.Count; cIdx++)
            {
                var @new=new PhaseModelWeight();
                @new.Index0 = cIdx;
                @new.Value = val.Values.Weights[cIdx];
                result.Weights.Add(@new);
            }
        }

        /// <summary>
        /// Same indexing scheme as the weights, for the means.
        /// </summary>
        public void AddPhaseModelMeans(PhaseModelState val, PhaseModel result)
        {
            for (int cIdx = 0; cIdx < val.Values.Means.Count; cIdx++)
            {
                var @new=new PhaseModelMean();
                @new.Index0 = cIdx;
                @new.Value = val.Values.Means[cIdx];
                result.Means.Add(@new);
            }
        }

        /// <summary>
        /// Same indexing scheme for the covariances.
        /// </summary>
        public void AddPhaseModelCovariances(PhaseModelState val, PhaseModel result)
        {
            for (int cIdx = 0; cIdx < val.Values.Covariances.Count; cIdx++)
            {
                var @new=new PhaseModelCovariance();
                @new.Index0 = cIdx;
                @new.Value = val.Values.Covariances[cIdx];
                result.Covariances.Add(@new);
            }
        }

        /// <summary>
        /// The phase channel is always converted as on for this definition type, while the two
        /// colors follow their stored on flags; ApplyToState runs first because the phase
        /// conversion needs the job type.
        /// </summary>
        public SwProcDefState ConvertSwProcDef(SwProcDef value)
        {
            if (value==null)
                return null;

            var state=new   SwProcDefState();
            ApplyToState(value.ProcDef, state);
            var j=state.JobType.ToJobType();
            CubeColorState c1=Convert(value.ProcDef.Cube.CubeColor1);
            CubeColorState c2=Convert(value.ProcDef.Cube.CubeColor2);
            state.Color1 = ConvertColor(value.Color1EngDef, value.Color1On);
            state.Color2 = ConvertColor(value.Color2EngDef, value.Color2On);
            state.Phase = ConvertPhase(value.PhaseEngDef, true, j);
            return state;
        }

        /// <summary>
        /// The phase definition is always written, created if missing, while each color follows the
        /// on/off rule.
        /// </summary>
        public void Apply(SwProcDefState source, int? creatorUserId_PASS_NULL_FOR_UPDATE, int stackSetID, int phaseModelID_icdb, SwProcDef sink, bool alysJobCopy)
        {
            Apply(source, sink.ProcDef, creatorUserId_PASS_NULL_FOR_UPDATE, stackSetID, alysJobCopy);
            if (sink.PhaseEngDef==null)
                sink.PhaseEngDef = new PhaseEngDef();
            Apply(source.Phase, sink.PhaseEngDef, source.JobType, phaseModelID_icdb);

            if (source.Color1On)
            {
                if (sink.Color1EngDef==null)
                    sink.Color1EngDef = new ColorEngDef();

                Apply(source.Color1, sink.Color1EngDef);
            }
            else
                sink.Color1EngDefID = null;

            if (source.Color2On)
            {
                if (sink.Color2EngDef==null)
                    sink.Color2EngDef = new ColorEngDef();

                Apply(source.Color2, sink.Color2EngDef);
            }
            else
                sink.Color2EngDefID = null;
        }


        /// <summary>
        /// The tube filter row must exist because it is always read. The nucleus definition and its
        /// cube color are filled only when the nucleus channel is on; otherwise both stay unset.
        /// </summary>
        public AngProcDefState ConvertAngProcDef(AngProcDef a)
        {
            if (a==null)
                return null;

            var pd=new   AngProcDefState();
            ApplyToState(a.ProcDef, pd);
            pd.MaximumTubeWidth_um = a.MaximumTubeWidth_um;
            pd.MinimumBranchLength_um = a.MinimumBranchLength_um;
            pd.SegmentationEngDef = ConvertSegmentationDef(a.ColorSegmentationEngDef);
            pd.SizeAdjustment_pixels = a.SizeAdjustment_pixels;
            pd.CubeColor = Convert(a.CubeColor);
            var tf=a.TubeFilter;
            var f=new   Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.SegmentTube.AngTubeFiltersState
                                {
                                     MaxBranchPointCount = tf.MaxBranchPointCount,
                                     MaxLength_um = tf.MaxLength_um,
                                     MaxLengthPerNucleus_um = tf.MaxLengthPerNucleus_um,
                                     MaxMeanIntensity = tf.MaxMeanIntensity,
                                     MaxNuclei = tf.MaxNuclei,
                                     MaxWidth_um = tf.MaxWidth_um,
                                     MaxWidthUniformity = tf.MaxWidthUniformity,
                                     MinBranchPointCount = tf.MinBranchPointCount,
                                     MinLength_um = tf.MinLength_um,
                                     MinLengthPerNucleus_um = tf.MinLengthPerNucleus_um,
                                     MinMeanIntensity = tf.MinMeanIntensity,
                                     MinNuclei = tf.MinNuclei,
                                     MinWidth_um = tf.MinWidth_um,
                                     MinWidthUniformity = tf.MinWidthUniformity,
                                };
            pd.TubeFilters = f;
            if (a.NucleusChannelOn)
            {
                pd.Nucleus = ConvertColor(a.NucleusDef, a.NucleusChannelOn);
                pd.NucleusCubeColor = Convert(a.NucleusCubeColor);
            }
            return pd;
        }

        /// <summary>
        /// The segmentation definition and tube filter are always written, created on the first
        /// save; the nucleus definition and its cube color ID are written only when the nucleus
        /// channel is on, and otherwise only the nucleus foreign key is cleared.
        /// </summary>
        public void Apply(AngProcDefState source, int? creatorUserId_PASS_NULL_FOR_UPDATE, int stackSetID, AngProcDef sink, bool alysJobCopy)
        {
            Apply(source, sink.ProcDef, creatorUserId_PASS_NULL_FOR_UPDATE, stackSetID, alysJobCopy);
            sink.MaximumTubeWidth_um = source.MaximumTubeWidth_um;
            sink.MinimumBranchLength_um = source.MinimumBranchLength_um;
            if (sink.ColorSegmentationEngDef==null)
                sink.ColorSegmentationEngDef = new ColorSegmentationEngDef();
            Apply(source.SegmentationEngDef, sink.ColorSegmentationEngDef);
            sink.SizeAdjustment_pixels = source.SizeAdjustment_pixels;
            sink.CubeColorID = source.CubeColor.ID;
            var f=source.TubeFilters;
            if (sink.TubeFilter==null)
                sink.TubeFilter = new AngTubeFilter();
            sink.TubeFilter.MinLength_um = f.MinLength_um;
            sink.TubeFilter.MaxLength_um = f.MaxLength_um;
            sink.TubeFilter.MinMeanIntensity = f.MinMeanIntensity;
            sink.TubeFilter.MaxMeanIntensity = f.MaxMeanIntensity;
            sink.TubeFilter.MinBranchPointCount = f.MinBranchPointCount;
            sink.TubeFilter.MaxBranchPointCount = f.MaxBranchPointCount;
            sink.TubeFilter.MinWidth_um = f.MinWidth_um;
            sink.TubeFilter.MaxWidth_um = f.MaxWidth_um;
            sink.TubeFilter.MinWidthUniformity = f.MinWidthUniformity;
            sink.TubeFilter.MaxWidthUniformity = f.MaxWidthUniformity;
            sink.TubeFilter.MinNuclei = f.MinNuclei;
            sink.TubeFilter.MaxNuclei = f.MaxNuclei;
            sink.TubeFilter.MaxLengthPerNucleus_um = f.MaxLengthPerNucleus_um;
            sink.TubeFilter.MinLengthPerNucleus_um = f.MinLengthPerNucleus_um;
            if (source.NucleusOn)
            {
                if (sink.NucleusDef==null)
                    sink.NucleusDef = new ColorEngDef();
                sink.NucleusCubeColorID = source.NucleusCubeColor.ID;
                Apply(source.Nucleus, sink.NucleusDef);
            }
            else
                sink.NucleusDefID = null;
        }


        /// <summary>
        /// Same fields as ConvertJobDetails, but builds the neurite details state directly and
        /// converts the processing definition with ConvertNtProcDef.
        /// </summary>
        public NtJobDetailsState ConvertNtJobDetails(AlysJob job, int tasksCount, List<JobTaskErrorState> errorList, NtProcDef pdef, JobVersion jobVersion, ScanOpticsConfigState oConfig, List<DateTimeScanPatternPair> scanDateTimeScanPatterns)
        {
            return new   NtJobDetailsState
                        {
                            Creator = job.User.UserName,
                            CreatorID = job.UserID,
                            JobID = job.AlysJobID,
                            ParentJobID = job.ParentAlysJobID,
                            CompletedAt = job.CompletedAt,
                            CreatedAt = job.CreatedAt,
                            IsOpenEnded = job.IsOpenEnded,
                            Name = job.Name,
                            Notes = job.Notes,
                            VesselID = job.VesselID,
                            Status = ConvertJobStatusID(job.AlysJobStatusID),
                            Type = DbEnumTypeConverter.ConvertJobTypeID(job.AlysJobTypeID),
                            TasksCount = tasksCount,
                            JobErrors = errorList,
                            ProcDef = ConvertNtProcDef(pdef),
                            Version = jobVersion,
                            JobDetailsVesselSpec= Convert(job, oConfig, scanDateTimeScanPatterns),
                        };
        }

        /// <summary>
        /// Phase neurites are filled only when on. The color neurite and nucleus parts are
        /// considered only when the cube, set by ApplyToState, has any colors, and each then also
        /// needs its own on flag. The scalar phase and color tuning values are always copied.
        /// </summary>
        public NtProcDefState ConvertNtProcDef(NtProcDef a)
        {
            if (a==null)
                return null;

            var pd=new   NtProcDefState();
            ApplyToState(a.ProcDef, pd);
            var j=pd.JobType.ToJobType();
            if (a.PhaseNeuritesOn)
                pd.PhaseNeurites = ConvertPhase(a.PhaseNeuritesDef, a.PhaseNeuritesOn, j);

            if (pd.Cube.Colors.Any())
            {
                if (a.ColorNeuritesOn)
                {
                    pd.NeuritesCubeColor = Convert(a.NeuritesCubeColor);
                    pd.ColorNeurites = ConvertColor(a.ColorNeuritesDef, a.ColorNeuritesOn);
                }

                if (a.NucleusOn)
                {
                    pd.NucleusCubeColor = Convert(a.NucleusCubeColor);
                    pd.Nucleus = ConvertColor(a.NucleusDef, a.NucleusOn);
                }
            }
            pd.PreFilterPhase = a.PreFilterPhase;
            pd.NeuritesFilterPhase = a.NeuritesFilterPhase;
            pd.NeuritesWidthPhase_um = a.NeuritesWidthPhase_um;
            pd.NeuritesSensitivityPhase = a.NeuritesSensitivityPhase;
            pd.MinCellsWidthPhase_um = a.MinCellsWidthPhase_um;
            pd.MinCellsWidthColor_um = a.MinCellsWidthColor_um;
            pd.NeuritesCoarseSensitivityColor = a.NeuritesCoarseSensitivityColor;
            pd.NeuritesFineSensitivityColor = a.NeuritesFineSensitivityColor;
            pd.NeuritesWidthColor_um = a.NeuritesWidthColor_um;
            return pd;
        }

        /// <summary>
        /// The scalar tuning values are always written; the phase neurites, color neurites and
        /// nucleus definitions follow the on/off rule, and the two color definitions also store
        /// their cube color ID when on.
        /// </summary>
        public void Apply(NtProcDefState source, int? creatorUserId_PASS_NULL_FOR_UPDATE, int stackSetID, int phaseModelID_icdb, NtProcDef sink, bool alysJobCopy)
        {
            Apply(source, sink.ProcDef, creatorUserId_PASS_NULL_FOR_UPDATE, stackSetID, alysJobCopy);
            sink.PreFilterPhase = source.PreFilterPhase;
            sink.NeuritesFilterPhase = source.NeuritesFilterPhase;
            sink.NeuritesWidthPhase_um = source.NeuritesWidthPhase_um;
            sink.MinCellsWidthPhase_um = source.MinCellsWidthPhase_um;
            sink.NeuritesSensitivityPhase = source.NeuritesSensitivityPhase;
            sink.MinCellsWidthColor_um = source.MinCellsWidthColor_um;
            sink.NeuritesCoarseSensitivityColor = source.NeuritesCoarseSensitivityColor;
            sink.NeuritesFineSensitivityColor = source.NeuritesFineSensitivityColor;
            sink.NeuritesWidthColor_um = source.NeuritesWidthColor_um;

            if (source.PhaseNeuritesOn)
            {
                if (sink.PhaseNeuritesDef==null)
                    sink.PhaseNeuritesDef = new PhaseEngDef();

                Apply(source.PhaseNeurites, sink.PhaseNeuritesDef, source.JobType, phaseModelID_icdb);
            }
            else
                sink.PhaseNeuritesDefID = null;

            if (source.ColorNeuritesOn)
            {
                if (sink.ColorNeuritesDef==null)
                    sink.ColorNeuritesDef = new ColorEngDef();

                sink.ColorNeuritesCubeColorID = source.NeuritesCubeColor.ID;
                Apply(source.ColorNeurites, sink.ColorNeuritesDef);
            }
            else
                sink.ColorNeuritesDefID = null;

            if (source.NucleusOn)
            {
                if (sink.NucleusDef==null)
                    sink.NucleusDef = new ColorEngDef();

                sink.NucleusCubeColorID = source.NucleusCubeColor.ID;
                Apply(source.Nucleus, sink.NucleusDef);
            }
            else
                sink.NucleusDefID = null;
        }

        /// <summary>
        /// Builds the neurite job state directly and fills the shared job fields through ApplyTo.
        /// </summary>
        public NtJobState ConvertNtJob(AlysJob job, JobVersion version, NtProcDef procDef, ImageStackTimeSpaceScopeState scope, List<DateTimeScanPatternPair> sdtSps)
        {
            var rv=new NtJobState();
            ApplyTo(job, scope, sdtSps, rv);
            rv.ProcDef = ConvertNtProcDef(procDef);
            rv.Version = version;
            return rv;
        }
        /// <summary>
        /// Converts the shared fields, the two colors by their on flags, and the sub-population
        /// object filters and tuning values.
        /// </summary>
        public SubPopProcDefState ConvertSubPopProcDef(SubPopProcDef pd)
        {
            if (pd==null)
                return null;

            var rv=new   SubPopProcDefState();
            ApplyToState(pd.ProcDef, rv);
            CubeColorState c1=Convert(pd.ProcDef.Cube.CubeColor1);
            var c1ed=ConvertColor(pd.Color1EngDef, pd.Color1On);
            CubeColorState c2=Convert(pd.ProcDef.Cube.CubeColor2);
            var c2ed=ConvertColor(pd.Color2EngDef, pd.Color2On);
            rv.Color1 = c1ed;
            rv.Color2 = c2ed;
            rv.ObjectFilters = Convert(pd.SubPopObjectFilters);
            rv.ObjectSize_um = pd.ObjectSize_um;
            rv.SmoothingStrength = pd.SmoothingStrength;
            rv.ObjectThreshold = pd.ObjectThreshold;
            rv.EdgeSensitivity = pd.EdgeSensitivity;
            rv.AdjustSize = pd.AdjustSize;
            return rv;
        }

        /// <summary>
        /// The object filter entity is replaced by a new one on every save, while the color
        /// definitions follow the on/off rule.
        /// </summary>
        public void Apply(SubPopProcDefState source, int? creatorUserId_PASS_NULL_FOR_UPDATE, int stackSetID, SubPopProcDef sink, bool alysJobCopy)
        {
            Apply(source, sink.ProcDef, creatorUserId_PASS_NULL_FOR_UPDATE, stackSetID, alysJobCopy);
            sink.SubPopObjectFilters = Convert(source.ObjectFilters);
            sink.AdjustSize = source.AdjustSize;
            sink.ObjectSize_um = source.ObjectSize_um;
            sink.SmoothingStrength = source.SmoothingStrength;
            sink.ObjectThreshold = source.ObjectThreshold;
            sink.EdgeSensitivity = source.EdgeSensitivity;

            if (source.Color1On)
            {
                if (sink.Color1EngDef==null)
                    sink.Color1EngDef = new ColorEngDef();

                Apply(source.Color1, sink.Color1EngDef);
            }
            else
                sink.Color1EngDefID = null;

            if (source.Color2On)
            {
                if (sink.Color2EngDef==null)
                    sink.Color2EngDef = new ColorEngDef();

                Apply(source.Color2, sink.Color2EngDef);
            }
            else
                sink.Color2EngDefID = null;
        }

        /// <summary>
        /// The gating definition is built from the given gates and from the parent definition's
        /// back-subtraction settings; the parent job's ID and type are taken from the parent job
        /// state.
        /// </summary>
        public SubPopGatingJobState ConvertSubPopGatingJob(
            AlysJob job, 
            JobVersion version, 
            ProcDef procDef, 
            List<SubPopMetricGateDefs> gates, 
            ImageStackTimeSpaceScopeState scope, 
            List<DateTimeScanPatternPair> scanDateTimeScanPatterns,
            JobState parentJobState,
            Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs.ProcDef parentProcDef)
        {
            var a= new SubPopGatingJobState();
            ApplyTo(job, scope, scanDateTimeScanPatterns, a);
            a.Version = version;
            var b = parentProcDef.AnalyzesColor1 && parentProcDef.Color1SegmentationType.BackSubOn;
            var c = parentProcDef.AnalyzesColor2 && parentProcDef.Color2SegmentationType.BackSubOn;
            a.ProcDef = ConvertSubPopGatingDef(procDef, gates, parentProcDef);
            a.ParentJobID = parentJobState.ID;
            a.ParentJobType =parentJobState.JobType;
            return a;
        }



        /// <summary>
        /// Gates are assigned by axis, so with two gates on the same axis the later one wins. The
        /// color analysis flags are OR-ed across all gates, so one color 1 gate is enough to set
        /// AnalyzeColor1.
        /// </summary>
        public SubPopGatingProcDefState ConvertSubPopGatingProcDef(ProcDef pd)
        {
            if (pd==null)
                return null;

            var rv=new   SubPopGatingProcDefState();
            ApplyToState(pd, rv);
            foreach (var checkThis in pd.SubPopMetricGateDefs)
            {
                var gate=ConvertGateDef(checkThis);
                if (gate.Axis == SubPopGatingMetricAxis.XAxis)
                    rv.XGate = gate;
                else if (gate.Axis == SubPopGatingMetricAxis.YAxis)
                    rv.YGate = gate;

                rv.AnalyzeColor1 |= gate.GateMetricType.IsColor1MetricType();
                rv.AnalyzeColor2 |= gate.GateMetricType.IsColor2MetricType();
            }
            return rv;
        }


        /// <summary>
        /// Each back-subtraction flag is true only when the parent analyzes that color and its
        /// segmentation type has back-subtraction on; the channel flags come from the gating
        /// definition's own on flags.
        /// </summary>
        public SubPopGatingProcDefState ConvertSubPopGatingDef(ProcDef procDef, List<SubPopMetricGateDefs> gates, Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs.ProcDef parentProcDef)
        {
            bool analyzesPhase=procDef.PhaseOn;
            bool analyzeColor1=procDef.Color1On;
            bool analyzeColor2=procDef.Color2On;
            var c1Backsub=parentProcDef.AnalyzesColor1 && parentProcDef.Color1SegmentationType.BackSubOn;
            var c2Backsub=parentProcDef.AnalyzesColor2 && parentProcDef.Color2SegmentationType.BackSubOn;
            return ConvertSubPopGatingDef(procDef, gates, analyzesPhase, analyzeColor1, analyzeColor2, c1Backsub, c2Backsub);
        }

        /// <summary>
        /// The gate whose MetricAxisID is 1 becomes the X gate and the one with 2 the Y gate; a
        /// missing gate becomes null through ConvertGateDef, and when several share an axis the
        /// first is used.
        /// </summary>
        SubPopGatingProcDefState ConvertSubPopGatingDef
                            (ProcDef procDef,
                             List<SubPopMetricGateDefs> gates,
                             bool analyzesPhase,
                             bool analyzeColor1,
                             bool analyzeColor2,
                             bool c1Backsub,
                             bool c2Backsub)
        {
            var rv=new SubPopGatingProcDefState();
            ApplyToState(procDef, rv);
            var check=gates.Where(g => g.MetricAxisID == 1).FirstOrDefault();
            var gate1=ConvertGateDef(check);
            check = gates.Where(g => g.MetricAxisID == 2).FirstOrDefault();
            var gate2=ConvertGateDef(check);
            rv.XGate = gate1;
            rv.YGate = gate2;
            rv.AnalyzeColor1 = analyzeColor1;
            rv.AnalyzeColor2 = analyzeColor2;
            rv.AnalyzePhase = analyzesPhase;
            rv.C1Backsub=c1Backsub;
            rv.C2Backsub=c2Backsub;
            return rv;
        }

        /// <summary>
        /// A null gate row gives null; otherwise the stored type and axis IDs are cast to their
        /// enums without range checks.
        /// </summary>
        SubPopGateDef ConvertGateDef(SubPopMetricGateDefs gate)
        {
            if (gate==null)
                return null;

            return new   SubPopGateDef
                                ((GatingMetricType) gate.GatingTypeID,
                                 gate.GatingHighThresholdName,
                                 gate.GatingLowThresholdName,
                                 gate.GateThreshold,
                                 (SubPopGatingMetricAxis) gate.MetricAxisID,
                                 gate.SubPopMetricGateDefID);
        }

        /// <summary>
        /// Builds the sub-population job state directly and fills the shared job fields through
        /// ApplyTo.
        /// </summary>
        public SubPopJobState ConvertSubPopJob(AlysJob j, JobVersion v, SubPopProcDef pd, ImageStackTimeSpaceScopeState scope, List<DateTimeScanPatternPair> sdtSps)
        {
            var b=new   SubPopJobState();
            ApplyTo(j, scope, sdtSps, b);
            b.Version = v;
            b.ProcDef = ConvertSubPopProcDef(pd);
            return b;
        }

        /// <summary>
        /// Same fields as ConvertJobDetails, with the sub-population processing definition
        /// conversion.
        /// </summary>
        public SubPopJobDetailsState ConvertSubPopJobDetails(AlysJob job, int tasksCount, List<JobTaskErrorState> errorList, SubPopProcDef procDef, JobVersion jobVersion, ScanOpticsConfigState oConfig, List<DateTimeScanPatternPair> scanDateTimeScanPatterns)
        {
            return new   SubPopJobDetailsState
                        {
                            Creator = job.User.UserName,
                            CreatorID = job.UserID,
                            JobID = job.AlysJobID,
                            ParentJobID = job.ParentAlysJobID,
                            CompletedAt = job.CompletedAt,
                            CreatedAt = job.CreatedAt,
                            IsOpenEnded = job.IsOpenEnded,
                            Name = job.Name,
                            Notes = job.Notes,
                            VesselID = job.VesselID,
                            Status = ConvertJobStatusID(job.AlysJobStatusID),
                            Type = DbEnumTypeConverter.ConvertJobTypeID(job.AlysJobTypeID),
                            TasksCount = tasksCount,
                            JobErrors = errorList,
                            ProcDef = ConvertSubPopProcDef(procDef),
                            Version = jobVersion,
                            JobDetailsVesselSpec = Convert(job, oConfig, scanDateTimeScanPatterns)
                        };
        }

        /// <summary>
        /// Gating definitions are always reported read-only, and each channel flag is OR-ed in from
        /// the metric types of the stored gates.
        /// </summary>
        public SearchProcDef ConvertSubPopGatingSearchProcDef(ProcDef value)
        {
            var rv=new SearchProcDef();
            ApplyTo(value, rv);
            rv.ReadOnly = true;
            foreach (var metricDef in value.SubPopMetricGateDefs)
            {
                var gate=ConvertGateDef(metricDef);
                rv.PhaseOn |= gate.GateMetricType.IsPhaseMetricType();
                rv.Color1On |= gate.GateMetricType.IsColor1MetricType();
                rv.Color2On |= gate.GateMetricType.IsColor2MetricType();
            }
            return rv;
        }

        /// <summary>
        /// The gating definition is rebuilt from the given gates and the parent definition; the
        /// phase description goes into the state's gating definition through a nested initializer.
        /// </summary>
        public SubPopGatingJobDetailsState ConvertSubPopGatingJobDetails(AlysJob job, int tasksCount, List<JobTaskErrorState> errorList, ProcDef procDef, List<SubPopMetricGateDefs> gates, JobVersion jobVersion, ScanOpticsConfigState oConfig, List<DateTimeScanPatternPair> scanDateTimeScanPatterns, string phaseDescription, Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs.ProcDef ppDef)
        {
            return new   SubPopGatingJobDetailsState
                        {
                            Creator = job.User.UserName,
                            CreatorID = job.UserID,
                            JobID = job.AlysJobID,
                            ParentJobID = job.ParentAlysJobID,
                            CompletedAt = job.CompletedAt,
                            CreatedAt = job.CreatedAt,
                            IsOpenEnded = job.IsOpenEnded,
                            Name = job.Name,
                            Notes = job.Notes,
                            VesselID = job.VesselID,
                            Status = ConvertJobStatusID(job.AlysJobStatusID),
                            Type = DbEnumTypeConverter.ConvertJobTypeID(job.AlysJobTypeID),
                            TasksCount = tasksCount,
                            JobErrors = errorList,
                            ProcDef = ConvertSubPopGatingDef(procDef, gates, ppDef),
                            Version = jobVersion,
                            JobDetailsVesselSpec = Convert(job, oConfig, scanDateTimeScanPatterns),
                            GatingAlysDef =
                                {
                                    PhaseDescription = phaseDescription
                                }
                        };
        }
        /// <summary>
        /// Phase follows the on/off rule, while the single color definition is always written from
        /// the state's Color2, and the ATP filters are always written as well.
        /// </summary>
        public void Apply(AtpProcDefState src, int? creatorUserId_PASS_NULL_FOR_UPDATE, int stackSetID, int phaseModelID_icdb, AtpProcDef dest, bool alysJobCopy)
        {
            Apply(src, dest.ProcDef, creatorUserId_PASS_NULL_FOR_UPDATE, stackSetID, alysJobCopy);

            if (src.PhaseOn)
            {
                if (dest.PhaseEngDef==null)
                    dest.PhaseEngDef = new PhaseEngDef();

                Apply(src.Phase, dest.PhaseEngDef, src.JobType, phaseModelID_icdb);
            }
            else
                dest.PhaseEngDefID = null;

            if (dest.ColorEngDef==null)
                dest.ColorEngDef = new ColorEngDef();

            Apply(src.Color2, dest.ColorEngDef);

            if (dest.AtpObjectFilters==null)
                dest.AtpObjectFilters = new AtpObjectFilters();

            Apply(src.ObjectFilters, dest.AtpObjectFilters);
        }
        /// <summary>
        /// The single stored color definition is always converted as on and placed in Color2, the
        /// phase follows its on flag, and the ATP object filter row must exist.
        /// </summary>
        public AtpProcDefState ConvertAtpProcDef(AtpProcDef procDef)
        {
            if (procDef==null)
                return null;

            var rv=new   AtpProcDefState();
            ApplyToState(procDef.ProcDef, rv);
            CubeColorState c2=Convert(procDef.ProcDef.Cube.CubeColor2);
            var ced=ConvertColor(procDef.ColorEngDef, true);
            var j=rv.JobType.ToJobType();
            rv.Phase = ConvertPhase(procDef.PhaseEngDef, procDef.PhaseOn, j);
            rv.Color2=ced;
            rv.ObjectFilters = Convert(procDef.AtpObjectFilters);
            return rv;
        }


        /// <summary>
        /// One-to-one copy of the ATP filter bounds; the ratio bounds map between the entity's
        /// MinAtpRatio and MaxAtpRatio and the state's MinATPRatio and MaxATPRatio names.
        /// </summary>
        private Solletra.IncuCyte.Models.Domain.Analysis.ATP.SegmentColor.AtpObjectFiltersState Convert(AtpObjectFilters src)
        {
            return new   Solletra.IncuCyte.Models.Domain.Analysis.ATP.SegmentColor.AtpObjectFiltersState
                        {
                             MinArea_umSq = src.MinArea_umSq,
                             MaxArea_umSq = src.MaxArea_umSq,
                             MinEccentricity = src.MinEccentricity,
                             MaxEccentricity = src.MaxEccentricity,
                             MinFretMeanIntensity_au = src.MinFretMeanIntensity_au,
                             MaxFretMeanIntensity_au = src.MaxFretMeanIntensity_au,
                             MinFretIntegratedIntensity_au = src.MinFretIntegratedIntensity_au,
                             MaxFretIntegratedIntensity_au = src.MaxFretIntegratedIntensity_au,
                             MinAcceptorMeanIntensity_au = src.MinAcceptorMeanIntensity_au,
                             MaxAcceptorMeanIntensity_au = src.MaxAcceptorMeanIntensity_au,
                             MinAcceptorIntegratedIntensity_au = src.MinAcceptorIntegratedIntensity_au,
                             MaxAcceptorIntegratedIntensity_au = src.MaxAcceptorIntegratedIntensity_au,
                             MinATPRatio = src.MinAtpRatio,
                             MaxATPRatio = src.MaxAtpRatio,
                        };
        }

        /// <summary>
        /// Overwrites every ATP filter bound on the existing entity, mapping the state's ATP ratio
        /// names back to the entity's.
        /// </summary>
        private void Apply(Solletra.IncuCyte.Models.Domain.Analysis.ATP.SegmentColor.AtpObjectFiltersState src, AtpObjectFilters dest)
        {
            dest.MinArea_umSq = src.MinArea_umSq;
            dest.MaxArea_umSq = src.MaxArea_umSq;
            dest.MinEccentricity = src.MinEccentricity;
            dest.MaxEccentricity = src.MaxEccentricity;
            dest.MinFretMeanIntensity_au = src.MinFretMeanIntensity_au;
            dest.MaxFretMeanIntensity_au = src.MaxFretMeanIntensity_au;
            dest.MinFretIntegratedIntensity_au = src.MinFretIntegratedIntensity_au;
            dest.MaxFretIntegratedIntensity_au = src.MaxFretIntegratedIntensity_au;
            dest.MinAcceptorMeanIntensity_au = src.MinAcceptorMeanIntensity_au;
            dest.MaxAcceptorMeanIntensity_au = src.MaxAcceptorMeanIntensity_au;
            dest.MinAcceptorIntegratedIntensity_au = src.MinAcceptorIntegratedIntensity_au;
            dest.MaxAcceptorIntegratedIntensity_au = src.MaxAcceptorIntegratedIntensity_au;
            dest.MinAtpRatio = src.MinATPRatio;
            dest.MaxAtpRatio = src.MaxATPRatio;
        }


        /// <summary>
        /// Same fields as ConvertJobDetails, with the adherent sub-population processing definition
        /// conversion.
        /// </summary>
        public AdherentSubPopJobDetailsState ConvertAdherentSubPopJobDetails(AlysJob job, int tasksCount, List<JobTaskErrorState> errorList, AdherentSubPopProcDefs procDef, JobVersion jobVersion, ScanOpticsConfigState oConfig, List<DateTimeScanPatternPair> scanDateTimeScanPatterns)
        {
            return new   AdherentSubPopJobDetailsState
                        {
                            Creator = job.User.UserName,
                            CreatorID = job.UserID,
                            JobID = job.AlysJobID,
                            ParentJobID = job.ParentAlysJobID,
                            CompletedAt = job.CompletedAt,
                            CreatedAt = job.CreatedAt,
                            IsOpenEnded = job.IsOpenEnded,
                            Name = job.Name,
                            Notes = job.Notes,
                            VesselID = job.VesselID,
                            Status = ConvertJobStatusID(job.AlysJobStatusID),
                            Type = DbEnumTypeConverter.ConvertJobTypeID(job.AlysJobTypeID),
                            TasksCount = tasksCount,
                            JobErrors = errorList,
                            ProcDef = ConvertAdherentSubPopProcDef(procDef),
                            Version = jobVersion,
                            JobDetailsVesselSpec = Convert(job, oConfig, scanDateTimeScanPatterns)
                        };
        }

        /// <summary>
        /// Column and row are taken through ConvertColumn and ConvertRow for the scheduled job's
        /// swell row.
        /// </summary>
        public ScheduleAlysJobSwell Convert(SwellState s)
        {
            return new ScheduleAlysJobSwell
            {
                Column0 = ConvertColumn(s),
                Row0 = ConvertRow(s),
            };
        }

        /// <summary>
        /// A null scheduled job gives null; the processing definition ID is supplied by the caller
        /// instead of read from the job row.
        /// </summary>
        public ScheduleJobState Convert(ScheduleAlysJob job, int pdefId)
        {
            if (job == null)
                return null;

            var swells=job.ScheduleAlysJobSwells.Select(s => Convert(s)).ToList();
            var rv = ScheduleJobState.CreateEmptyStateForConversion();
            rv.ID = job.ScheduleAlysJobID;
            rv.JobType = DbEnumTypeConverter.ConvertJobTypeID(job.AlysJobTypeID);
            rv.Name = job.Name;
            rv.Notes = job.Notes;
            rv.ProcDefID = pdefId;
            rv.Swells = swells;
            rv.UserID = job.UserID;
            return rv;
        }

        /// <summary>
        /// Narrows the stored column and row with System.Convert.ToByte, which throws
        /// OverflowException outside 0 to 255.
        /// </summary>
        SwellState Convert(ScheduleAlysJobSwell s)
        {
            return new SwellState
            {
                ColumnZeroBased = System.Convert.ToByte(s.Column0),
                RowZeroBased = System.Convert.ToByte(s.Row0),
            };
        }

        /// <summary>
        /// Keys the valid swell by the existing magnification row's vessel type and magnification;
        /// row and column must fit in a byte.
        /// </summary>
        public VesselTypeValidSwell ConvertToValidSwell(SwellState s, VesselTypeObjectiveMagnificationType existingMagVessel)
        {
            return new VesselTypeValidSwell
            {
                ObjectiveMagnificationTypeID =existingMagVessel.ObjectiveMagnificationTypeID,
                SwellColumn =System.Convert.ToByte(s.ColumnZeroBased),
                SwellRow =System.Convert.ToByte(s.RowZeroBased),
                VesselTypeID = existingMagVessel.VesselTypeID,
            };
        }

        /// <summary>
        /// The vertex index is narrowed with System.Convert.ToInt16, so an index above 32767 throws
        /// OverflowException.
        /// </summary>
        public VesselTypeOuterVertice ConvertOuterVertex(PointF v, int index, short vesselTypeID)
        {
            return new VesselTypeOuterVertice
            {
                VertexIndex = System.Convert.ToInt16(index),
                VertexX = v.X,
                VertexY = v.Y,
                VesselTypeID = vesselTypeID,
            };
        }

        /// <summary>
        /// Same as ConvertOuterVertex, for the inner outline.
        /// </summary>
        public VesselTypeInnerVertice ConvertInnerVertex(PointF v, int index, short vesselTypeID)
        {
            return new   VesselTypeInnerVertice
                        {
                            VertexIndex = System.Convert.ToInt16(index),
                            VertexX = v.X,
                            VertexY = v.Y,
                            VesselTypeID = vesselTypeID,
                        };
        }

        /// <summary>
        /// The boolean result becomes the text "Pass" or "Fail", and the test time is normalized
        /// through Ensure.
        /// </summary>
        public SearchOpticsCalTest Convert(OpticsCalTest c)
        {
            var o=Convert(c.Objective);
            var ic=Convert(c.Cube);
            var oc=new OpticsConfigState{Objective = o, Cube = ic};
            return new   SearchOpticsCalTest
                        {
                            OpticsConfig = oc,
                            Result = c.Result ? "Pass" : "Fail",
                            DateTime = Ensure(c.DateTime),
                            CalTestID = c.OpticsCalTestID,
                        };
        }
        /// <summary>
        /// The cube is supplied by the caller instead of read from the test; the stored position is
        /// cast to a drawer position whose description is shown next to the code.
        /// </summary>
        public SearchSpatialCalTest Convert(SpatialCalTest c, CubeState cube)
        {
            var o=Convert(c.Objective);
            var ic=cube;
            var oc=new OpticsConfigState{Objective = o, Cube = ic};
            var sdt=Ensure(c.DateTime);
            var pos=(DrawerPositionCode) c.Position;
            return new SearchSpatialCalTest
                    {
                        OpticsConfig = oc,
                        Position = pos.Description(),
                        PositionCode = pos,
                        ConfirmTest = c.ConfirmTest,
                        DateTime = sdt,
                        Result = c.Result ? "Pass" : "Fail",
                        CalTestID = c.SpatialCalTestID,
                    };
        }
        /// <summary>
        /// Same mapping as the optics calibration test, keyed by the FLR test ID.
        /// </summary>
        public SearchFLRCalTest Convert(FLRCalTest c)
        {
            var o=Convert(c.Objective);
            var ic=Convert(c.Cube);
            var oc=new   OpticsConfigState{Objective = o, Cube = ic};
            var sdt=Ensure(c.DateTime);
            return new   SearchFLRCalTest
                        {
                            OpticsConfig = oc,
                            DateTime = sdt,
                            Result = c.Result ? "Pass" : "Fail",
                            CalTestID = c.FlrCalTestID,
                        };
        }
        /// <summary>
        /// Plain cast from the stored byte to the calibration image type.
        /// </summary>
        public CalTestImageTypeCode ConvertCalImageId(byte code)
        {
            return (CalTestImageTypeCode) code;
        }


        /// <summary>
        /// Uses System.Convert.ToByte, which throws OverflowException outside 0 to 255.
        /// </summary>
        public byte Convert(CalTestImageTypeCode calTestImageTypeId)
        {
            return System.Convert.ToByte(calTestImageTypeId);
        }


        /// <summary>
        /// Uses System.Convert.ToByte, which throws OverflowException outside 0 to 255.
        /// </summary>
        public byte Convert(CalTestTypeCode calTestTypeId)
        {
            return System.Convert.ToByte(calTestTypeId);
        }
        /// <summary>
        /// Packs the identifying parts of a calibration test image stack into one state.
        /// </summary>
        public CalTestImageStackIdentifierState ConvertToCalTestImageStackIdentifier
            (int calTestId,
            string calTestImageSiteFilePrefix,
            string calTestImageSiteFriendlyName,
            CalTestImageTypeCode imageType,
            DateTime dt,
            CalTestTypeCode calTestType)
        {
            return new CalTestImageStackIdentifierState
            {
                CalTestID = calTestId,
                CalTestImageSiteFilePrefix = calTestImageSiteFilePrefix,
                CalTestImageSiteFriendlyName = calTestImageSiteFriendlyName,
                DateTime = dt,
                ImageType = imageType,
                TestType = calTestType,
            };
        }


        /// <summary>
        /// The stored byte row, column and image index are widened to int for the swell and site
        /// states, and the shape byte is cast to its code.
        /// </summary>
        public PrintingMarkState Convert(PrintingMark p)
        {
            return new PrintingMarkState(p.PrintingMarkID, new   PointF(p.LocationX, p.LocationY), new   SizeF(p.Width_mm, p.Height_mm), ConvertPrintingMarkShapeID(p.PrintingMarkTypeID), Convert(p.User), new   SwellState((int) p.SwellRow, (int) p.SwellColumn), new SwellSiteState((int) p.ImageIndex));
        }
        PrintingMarkTypeCode ConvertPrintingMarkShapeID(byte value)
        {
            return (PrintingMarkTypeCode) value;
        }
        /// <summary>
        /// VesselImageMarkNameID must have a value, as .Value throws otherwise; the start and end
        /// times are optional and become null when not stored.
        /// </summary>
        public VesselImageMarkState Convert(VesselImageMark p)
        {
            return new   VesselImageMarkState
                                (p.VesselImageMarkID,
                                 p.VesselImageMarkNameID.Value,
                                 new PointF(p.LocationX, p.LocationY),
                                 p.Label,
                                 p.Notes,
                                 p.Score,
                                 Convert(p.VesselImageMarkGroup),
                                 Convert(p.User),
                                 new SwellState((int) p.SwellRow, (int) p.SwellColumn),
                                 new SwellSiteState((int) p.ImageIndex),
                                 p.MarkStartTime.HasValue ? new ScanDateTimeState(p.MarkStartTime.Value) : null,
                                 p.MarkEndTime.HasValue ? new ScanDateTimeState(p.MarkEndTime.Value) : null);
        }
        /// <summary>
        /// Copies the template group's color, name and ID.
        /// </summary>
        public Solletra.IncuCyte.Models.Domain.Images.ImageMarking.TemplateImageMarkGroup Convert(TemplateImageMarkGroup g)
        {
            return new Solletra.IncuCyte.Models.Domain.Images.ImageMarking.TemplateImageMarkGroup
            {
                GroupColorArgb = g.GroupColorArgb,
                GroupName = g.GroupName,
                ImageMarkGroupID = g.ImageMarkGroupID,
            };
        }


        /// <summary>
        /// Copies the group's color, name and ID together with its vessel ID.
        /// </summary>
        public Solletra.IncuCyte.Models.Domain.Images.ImageMarking.VesselImageMarkGroup Convert(VesselImageMarkGroup g)
        {
            return new Solletra.IncuCyte.Models.Domain.Images.ImageMarking.VesselImageMarkGroup
            {
                GroupColorArgb = g.GroupColorArgb,
                GroupName = g.GroupName,
                ImageMarkGroupID = g.ImageMarkGroupID,
                VesselID = g.VesselID,
            };
        }


        /// <summary>
        /// ApplyToState runs first because the phase conversion reads the job type; each channel is
        /// null when its on flag is off.
        /// </summary>
        public ChemoProcDefState ConvertChemoProcDef(ChemoProcDef pd)
        {
            if (pd==null)
                return null;

            var sink=new ChemoProcDefState();
            ApplyToState(pd.ProcDef, sink);
            var j=sink.JobType.ToJobType();
            sink.Phase = ConvertPhase(pd.PhaseEngDef, pd.PhaseOn, j);
            sink.Color1 = ConvertColor(pd.Color1EngDef, pd.Color1On);
            sink.Color2 = ConvertColor(pd.Color2EngDef, pd.Color2On);
            sink.ProcessingKeepoutBiased_pixels = pd.ProcessingKeepoutBiased_pixels;
            sink.PoreSizeAdjustment_pixels = pd.PoreSizeAdjustment_pixels;
            sink.PhaseThreshold1 = pd.PhaseThreshold1;
            sink.PhaseHysteresisFactor = pd.PhaseHysteresisFactor;
            return sink;
        }


        /// <summary>
        /// The scalar values are always written, while phase and both colors follow the on/off
        /// rule.
        /// </summary>
        public void Apply(ChemoProcDefState source, int? creatorUserId_PASS_NULL_FOR_UPDATE, int stackSetID, int phaseModelID_icdb, ChemoProcDef sink, bool alysJobCopy)
        {
            Apply(source, sink.ProcDef, creatorUserId_PASS_NULL_FOR_UPDATE, stackSetID, alysJobCopy);
            sink.ProcessingKeepoutBiased_pixels = source.ProcessingKeepoutBiased_pixels;
            sink.PoreSizeAdjustment_pixels = source.PoreSizeAdjustment_pixels;
            sink.PhaseThreshold1 = source.PhaseThreshold1;
            sink.PhaseHysteresisFactor = source.PhaseHysteresisFactor;

            if (source.PhaseOn)
            {
                if (sink.PhaseEngDef==null)
                    sink.PhaseEngDef = new PhaseEngDef();

                Apply(source.Phase, sink.PhaseEngDef, source.JobType, phaseModelID_icdb);
            }
            else
                sink.PhaseEngDefID = null;

            if (source.Color1On)
            {
                if (sink.Color1EngDef==null)
                    sink.Color1EngDef = new ColorEngDef();

                Apply(source.Color1, sink.Color1EngDef);
            }
            else
                sink.Color1EngDefID = null;
            if (source.Color2On)
            {
                if (sink.Color2EngDef==null)
                    sink.Color2EngDef = new ColorEngDef();

                Apply(source.Color2, sink.Color2EngDef);
            }
            else
                sink.Color2EngDefID = null;
        }


        /// <summary>
        /// The bright-field definition is driven by the stored PhaseOn flag, and the colors by
        /// their own on flags.
        /// </summary>
        public SphProcDefState ConvertSphProcDef(SphProcDef pd)
        {
            if (pd==null)
                return null;

            var sink=new SphProcDefState();
            ApplyToState(pd.ProcDef, sink);
            CubeColorState c1=Convert(pd.ProcDef.Cube.CubeColor1);
            sink.Color1 = ConvertColor(pd.Color1EngDef, pd.Color1On);
            CubeColorState c2=Convert(pd.ProcDef.Cube.CubeColor2);
            sink.Color2 = ConvertColor(pd.Color2EngDef, pd.Color2On);
            var jt=sink.JobType.ToJobType();
            sink.BrightField = ConvertSphBrightFieldEngDef(pd.SphBrightFieldEngDef, pd.PhaseOn);
            sink.ProcessingKeepoutBiased_pixels = pd.ProcessingKeepoutBiased_pixels;
            return sink;
        }


        /// <summary>
        /// Null when off or unknown; when on, the bright-field definition and its filter row must
        /// exist.
        /// </summary>
        public SphBrightFieldEngDefState ConvertSphBrightFieldEngDef(SphBrightFieldEngDef aChannel, bool? aOn)
        {
            if (!aOn.HasValue || !aOn.Value)
                return null;

            return new SphBrightFieldEngDefState
            {
                HoleFillArea_um2 = aChannel.HoleFillArea_um2,
                ObjectFilters = ConvertSphBrightFieldObjectFiltersState(aChannel.SphBrightFieldFilters),
                SizeAdjustment_pixels = aChannel.SizeAdjustment_pixels,
                ThreshAboveBkg = aChannel.ThreshAboveBkg
            };
        }


        /// <summary>
        /// Copies every area, eccentricity and per-color intensity bound one to one.
        /// </summary>
        public SphBrightFieldObjectFiltersState ConvertSphBrightFieldObjectFiltersState(SphBrightFieldFilters val)
        {
            return new SphBrightFieldObjectFiltersState
            {
                MaxArea = val.MaxArea,
                MaxC1IntegratedIntensity = val.MaxC1IntegratedIntensity,
                MaxC1MeanIntensity = val.MaxC1MeanIntensity,
                MaxC2IntegratedIntensity = val.MaxC2IntegratedIntensity,
                MaxC2MeanIntensity = val.MaxC2MeanIntensity,
                MaxEccentricity = val.MaxEccentricity,
                MinArea = val.MinArea,
                MinC1IntegratedIntensity = val.MinC1IntegratedIntensity,
                MinC1MeanIntensity = val.MinC1MeanIntensity,
                MinC2IntegratedIntensity = val.MinC2IntegratedIntensity,
                MinC2MeanIntensity = val.MinC2MeanIntensity,
                MinEccentricity = val.MinEccentricity,
            };
        }


        /// <summary>
        /// Bright field follows the state's BrightFieldOn flag, and the colors follow the on/off
        /// rule.
        /// </summary>
        public void Apply(SphProcDefState source, int? creatorUserId_PASS_NULL_FOR_UPDATE, int stackSetID, int phaseModelID_icdb, SphProcDef sink, bool alysJobCopy)
        {
            Apply(source, sink.ProcDef, creatorUserId_PASS_NULL_FOR_UPDATE, stackSetID, alysJobCopy);
            sink.ProcessingKeepoutBiased_pixels = source.ProcessingKeepoutBiased_pixels;

            if (source.BrightFieldOn)
            {
                if (sink.SphBrightFieldEngDef==null)
                    sink.SphBrightFieldEngDef = new SphBrightFieldEngDef();

                Apply(source.BrightField, sink.SphBrightFieldEngDef);
            }
            else
                sink.SphBrightFieldEngDefID = null;

            if (source.Color1On)
            {
                if (sink.Color1EngDef==null)
                    sink.Color1EngDef = new ColorEngDef();

                Apply(source.Color1, sink.Color1EngDef);
            }
            else
                sink.Color1EngDefID = null;

            if (source.Color2On)
            {
                if (sink.Color2EngDef==null)
                    sink.Color2EngDef = new ColorEngDef();

                Apply(source.Color2, sink.Color2EngDef);
            }
            else
                sink.Color2EngDefID = null;
        }

        /// <summary>
        /// Filters are written only when present in the state, creating the filter row on the first
        /// save; a null filter state leaves the stored filters unchanged.
        /// </summary>
        void Apply(SphBrightFieldEngDefState source, SphBrightFieldEngDef sink)
        {
            sink.HoleFillArea_um2 = source.HoleFillArea_um2;
            sink.SizeAdjustment_pixels = source.SizeAdjustment_pixels;
            sink.ThreshAboveBkg = source.ThreshAboveBkg;
            var @new=source.ObjectFilters;
            if (@new!=null)
            {
                if (sink.SphBrightFieldFilters==null)
                    sink.SphBrightFieldFilters = new SphBrightFieldFilters();

                var f=sink.SphBrightFieldFilters;
                f.MaxArea = @new.MaxArea;
                f.MaxC1IntegratedIntensity = @new.MaxC1IntegratedIntensity;
                f.MaxC1MeanIntensity = @new.MaxC1MeanIntensity;
                f.MaxC2IntegratedIntensity = @new.MaxC2IntegratedIntensity;
                f.MaxC2MeanIntensity = @new.MaxC2MeanIntensity;
                f.MaxEccentricity = @new.MaxEccentricity;
                f.MinArea = @new.MinArea;
                f.MinC1IntegratedIntensity = @new.MinC1IntegratedIntensity;
                f.MinC1MeanIntensity = @new.MinC1MeanIntensity;
                f.MinC2IntegratedIntensity = @new.MinC2IntegratedIntensity;
                f.MinC2MeanIntensity = @new.MinC2MeanIntensity;
                f.MinEccentricity = @new.MinEccentricity;
            }
        }


        /// <summary>
        /// The message text is supplied by the caller; any LogEntryErrorTypeID other than 1 marks
        /// the entry as an error, and the creation time is copied as stored.
        /// </summary>
        public Solletra.IncuCyte.Models.Devices.Logs.System.LogEntry Convert(LogEntry logEntry, string message)
        {
            return new Solletra.IncuCyte.Models.Devices.Logs.System.LogEntry
            {
                DateTime = logEntry.CreatedAt,
                Entry = message,
                IsError = logEntry.LogEntryErrorTypeID != 1,
                SourceTypeID = logEntry.LogEntrySourceID
            };
        }
        /// <summary>
        /// A null model gives null; the trainer version is resolved through the job type's
        /// repository within RepoSet.Jobs, so the stored TrainerVersionAtSave must exist there.
        /// </summary>
        public PhaseModelState Convert(PhaseModel value, JobType jobType)
        {
            if (value==null)
                return null;

            return new PhaseModelState
            {
                PhaseModelID = value.PhaseModelID,
                PhaseModelType = ConvertPhaseModeTypelID(value.PhaseModelTypeID),
                TrainerVersion = jobType.GetJobTypeRepository(RepoSet.Jobs).GetJobVersion(value.TrainerVersionAtSave),
                ProcessingKeepoutBiased = value.ProcessingKeepoutBiased_pixels,
                Values = ConvertValues(value),
            };
        }


        /// <summary>
        /// Delegates to DbEnumTypeConverter.
        /// </summary>
        public PhaseModelTypeCode ConvertPhaseModeTypelID(int value)
        {
            return DbEnumTypeConverter.ConvertPhaseModeTypelID(value);
        }


        /// <summary>
        /// Each list is sorted by Index0 before its values are taken, so the order written by the
        /// AddPhaseModel methods comes back regardless of row order.
        /// </summary>
        public PhaseModelValuesState ConvertValues(PhaseModel value)
        {
            return new PhaseModelValuesState
            {
                ClusterCount = value.ClusterCount,
                Covariances = value.Covariances.OrderBy(c => c.Index0).Select(c => c.Value).ToList(),
                DimensionCount = value.DimensionCount,
                Means = value.Means.OrderBy(c => c.Index0).Select(c => c.Value).ToList(),
                Weights = value.Weights.OrderBy(c => c.Index0).Select(c => c.Value).ToList(),
            };
        }


        /// <summary>
        /// A null set gives null. A set flagged AlysJobCopy reports no image stacks, and then no
        /// pyramids either. Otherwise the pyramid comes from the first stack's vessel after all
        /// stack vessels are asserted to share it, with a level 0 entry at the set's own pixel size
        /// inserted in front.
        /// </summary>
        public ProcDefImageStackSetState Convert(ProcDefImageStackSet value)
        {
            if (value==null)
                return null;

            var mag=DbEnumTypeConverter.ConvertObjectiveMagnificationTypeID(value.ObjectiveMagnificationID);
            var val=new ProcDefImageStackSetState
                        {
                            AllChips = value.AllChips,
                            Color1On = value.Color1On,
                            Color2On = value.Color2On,
                            Cube = Convert(value.Cube),
                            Height_pixels = value.Height_pixels,
                            ID = value.ProcDefImageStackSetID,
                            ImageStacks = value.AlysJobCopy ?
                                        new List<ProcDefImageStackState>() :
                                        value.ProcDefImageStacks.Select
                                                            (stack => Convert(stack, mag)).ToList(),
                            JobType = DbEnumTypeConverter.ConvertJobTypeID(value.JobTypeID),
                            Magnification = mag,
                            MicronsPerPixel = value.MicronsPerPixel,
                            Name = value.Name,
                            PhaseOn = value.PhaseOn,
                            User = Convert(value.User),
                            Width_pixels = value.Width_pixels,
            };

            if (val.ImageStacks.Any())
            {
                AssertMatchingPyramidLevels(value.ProcDefImageStacks);
                var stack=value.ProcDefImageStacks.First();
                val.ImagePyramids = stack.Vessel.ImagePyramidLevels
                                            .Select(i => ConvertImagePyramidLevel(i))
                                            .ToList();
                val.ImagePyramids.Insert
                                (0,
                                 new ImagePyramidLevelState
                                {
                                    Level0 = 0,
                                    Size_pixels = new  SnSizeState(val.Width_pixels, val.Height_pixels),
                                });
            }
            return val;
        }


        /// <summary>
        /// Compares each stack's vessel pyramid with the first stack's, level by level and index by
        /// index; count, level number, width and height must all match, and the set must contain at
        /// least one stack.
        /// </summary>
        void AssertMatchingPyramidLevels(EntitySet<ProcDefImageStack> procDefImageStacks)
        {
            var pyramid=procDefImageStacks.First().Vessel.ImagePyramidLevels;
            foreach (var ps in procDefImageStacks)
            {
                SnAssert.IsTrue(pyramid.Count == ps.Vessel.ImagePyramidLevels.Count);

                for (int cLevel = 0; cLevel < pyramid.Count; cLevel++)
                {
                    SnAssert.IsTrue(pyramid[cLevel].Level0 == ps.Vessel.ImagePyramidLevels[cLevel].Level0);
                    SnAssert.IsTrue(pyramid[cLevel].Width_pixels == ps.Vessel.ImagePyramidLevels[cLevel].Width_pixels);
                    SnAssert.IsTrue(pyramid[cLevel].Height_pixels == ps.Vessel.ImagePyramidLevels[cLevel].Height_pixels);
                }
            }
        }


        /// <summary>
        /// Copies only the ID and name of the version.
        /// </summary>
        public JobVersion ConvertVersion(IJobVersion v)
        {
            return new   JobVersion
                        {
                            ID = v.ID,
                            Name = v.Name,
                        };
        }


        /// <summary>
        /// Null when off or unknown. When on, the definition and its color filter must exist; the
        /// refinement and segmentation parts are optional and stay null when not stored.
        /// </summary>
        public ColorEngDefState ConvertColor(ColorEngDef aChannel, bool? aOn)
        {
            if (!aOn.HasValue || !aOn.Value)
                return null;

            var v=new ColorEngDefState();
            v.HoleFillArea_um2 = aChannel.HoleFillArea_um2;
            v.ObjectFilters = ConvertColorFilters(aChannel.ColorFilter);

            if (aChannel.ColorRefinementEngDef!=null)
            {
                v.RefinementDef = new ColorRefinementEngDefState();
                v.RefinementDef.EdgeSensitivity = aChannel.ColorRefinementEngDef.EdgeSensitivity;
                v.RefinementDef.RefinementType = ConvertColorRefinementTypeID(aChannel.ColorRefinementEngDef.ColorRefinementTypeID);
            }

            if (aChannel.ColorSegmentationEngDef!=null)
            {
                v.SegmentationDef = ConvertSegmentationDef(aChannel.ColorSegmentationEngDef);
            }
            v.SizeAdjustment_pixels = aChannel.SizeAdjustment_pixels;
            return v;
        }

        /// <summary>
        /// The stored BackgroundSubRadius_um becomes the state's BackgroundRadius_um, and the
        /// segmentation type ID goes through DbEnumTypeConverter.
        /// </summary>
        ColorSegmentationEngDefState ConvertSegmentationDef(ColorSegmentationEngDef aSegDef)
        {
            return new ColorSegmentationEngDefState
            {
                BackgroundRadius_um = aSegDef.BackgroundSubRadius_um,
                BackgroundThreshold1 =aSegDef.BackgroundThreshold1,
                HysteresisFactor = aSegDef.HysteresisFactor,
                SegmentationType = ConvertColorSegmentationTypeID(aSegDef.ColorSegmentationTypeID),
            };
        }

        /// <summary>
        /// Delegates to DbEnumTypeConverter.
        /// </summary>
        ColorRefinementTypeCode ConvertColorRefinementTypeID(int value)
        {
            return DbEnumTypeConverter.ConvertColorRefinementTypeID(value);
        }
        /// <summary>
        /// Delegates to DbEnumTypeConverter.
        /// </summary>
        ColorSegmentationTypeCode ConvertColorSegmentationTypeID(int value)
        {
            return DbEnumTypeConverter.ConvertColorSegmentationTypeID(value);
        }

        /// <summary>
        /// Copies each area, eccentricity and intensity bound one to one; the filter row must be
        /// non-null.
        /// </summary>
        private ColorFiltersState ConvertColorFilters(ColorFilter aFilter)
        {
            return new ColorFiltersState
            {
                MaxArea_um2 = aFilter.MaxArea_um2,
                MaxEccentricity = aFilter.MaxEccentricity,
                MaxIntegratedIntensity = aFilter.MaxIntegratedIntensity,
                MaxMeanIntensity = aFilter.MaxMeanIntensity,
                MinArea_um2 = aFilter.MinArea_um2,
                MinEccentricity = aFilter.MinEccentricity,
                MinIntegratedIntensity = aFilter.MinIntegratedIntensity,
                MinMeanIntensity = aFilter.MinMeanIntensity
            };
        }


        /// <summary>
        /// Null when off or unknown; when on, the definition and its filter row must exist, and the
        /// phase model goes through the null-tolerant model conversion with the given job type.
        /// </summary>
        public PhaseEngDefState ConvertPhase(PhaseEngDef aChannel, bool? aOn, JobType jobType)
        {
            if (!aOn.HasValue || !aOn.Value)
                return null;

            return new PhaseEngDefState
            {
                ObjectFilters = ConvertPhaseFilters(aChannel.PhaseFilter),
                HoleFillArea_um2 = aChannel.HoleFillArea_um2,
                ModelSizeAdjustment = aChannel.ModelSizeAdjustment,
                PhaseModel = Convert(aChannel.PhaseModel, jobType),
                SizeAdjustment_pixels = aChannel.SizeAdjustment_pixels,
            };
        }

        /// <summary>
        /// Copies the area and eccentricity bounds; the filter row must be non-null.
        /// </summary>
        public PhaseFiltersState ConvertPhaseFilters(PhaseFilter aFilter)
        {
            return new PhaseFiltersState
            {
                MinArea_um2 = aFilter.MinArea_um2,
                MaxArea_um2 = aFilter.MaxArea_um2,
                MaxEccentricity = aFilter.MaxEccentricity,
                MinEccentricity = aFilter.MinEccentricity,
            };
        }

        /// <summary>
        /// One-to-one copy of the sub-population bounds; inverse of the state-to-entity overload,
        /// so a round trip keeps every bound.
        /// </summary>
        public SubPopObjectFiltersState Convert(SubPopObjectFilters aFilter)
        {
            return new SubPopObjectFiltersState
            {
                MinArea_umSq = aFilter.MinArea_umSq,
                MaxArea_umSq = aFilter.MaxArea_umSq,
                MinEccentricity = aFilter.MinEccentricity,
                MaxEccentricity = aFilter.MaxEccentricity,
                MinTexture_au = aFilter.MinTexture_au,
                MaxTexture_au = aFilter.MaxTexture_au,
                MinFLR1MeanIntensity_au = aFilter.MinFLR1MeanIntensity_au,
                MaxFLR1MeanIntensity_au = aFilter.MaxFLR1MeanIntensity_au,
                MinFLR1IntegratedIntensity_au = aFilter.MinFLR1IntegratedIntensity_au,
                MaxFLR1IntegratedIntensity_au = aFilter.MaxFLR1IntegratedIntensity_au,
                MinFLR2MeanIntensity_au = aFilter.MinFLR2MeanIntensity_au,
                MaxFLR2MeanIntensity_au = aFilter.MaxFLR2MeanIntensity_au,
                MinFLR2IntegratedIntensity_au = aFilter.MinFLR2IntegratedIntensity_au,
                MaxFLR2IntegratedIntensity_au = aFilter.MaxFLR2IntegratedIntensity_au,
            };
        }
        /// <summary>
        /// Builds a new filter entity on each call, which is why the sub-population Apply methods
        /// replace the stored filters instead of updating them.
        /// </summary>
        public SubPopObjectFilters Convert(SubPopObjectFiltersState aFilter)
        {
            return new SubPopObjectFilters
            {
                MinArea_umSq = aFilter.MinArea_umSq,
                MaxArea_umSq = aFilter.MaxArea_umSq,
                MinEccentricity = aFilter.MinEccentricity,
                MaxEccentricity = aFilter.MaxEccentricity,
                MinTexture_au = aFilter.MinTexture_au,
                MaxTexture_au = aFilter.MaxTexture_au,
                MinFLR1MeanIntensity_au = aFilter.MinFLR1MeanIntensity_au,
                MaxFLR1MeanIntensity_au = aFilter.MaxFLR1MeanIntensity_au,
                MinFLR1IntegratedIntensity_au = aFilter.MinFLR1IntegratedIntensity_au,
                MaxFLR1IntegratedIntensity_au = aFilter.MaxFLR1IntegratedIntensity_au,
                MinFLR2MeanIntensity_au = aFilter.MinFLR2MeanIntensity_au,
                MaxFLR2MeanIntensity_au = aFilter.MaxFLR2MeanIntensity_au,
                MinFLR2IntegratedIntensity_au = aFilter.MinFLR2IntegratedIntensity_au,
                MaxFLR2IntegratedIntensity_au = aFilter.MaxFLR2IntegratedIntensity_au,
            };
        }

        /// <summary>
        /// The phase definition is always written, created if missing, the object filters are
        /// replaced by a new entity, and each color follows the on/off rule.
        /// </summary>
        public void Apply(AdherentSubPopProcDefState source, int? creatorUserId_PASS_NULL_FOR_UPDATE, int stackSetID, AdherentSubPopProcDefs sink, bool alysJobCopy, int phaseModelID_icdb)
        {
            Apply(source, sink.ProcDef, creatorUserId_PASS_NULL_FOR_UPDATE, stackSetID, alysJobCopy);

            if (sink.PhaseEngDef==null)
                sink.PhaseEngDef = new PhaseEngDef();

            Apply(source.Phase, sink.PhaseEngDef, source.JobType, phaseModelID_icdb);

            sink.SubPopObjectFilters = Convert(source.ObjectFilters);
            sink.Sensitivity = source.Sensitivity;
            sink.CellContrast = source.CellContrastLevel;
            sink.SmoothingStrength=source.SmoothingStrength;

            if (source.Color1On)
            {
                if (sink.Color1EngDef==null)
                    sink.Color1EngDef = new ColorEngDef();

                Apply(source.Color1, sink.Color1EngDef);
            }
            else
                sink.Color1EngDefID = null;

            if (source.Color2On)
            {
                if (sink.Color2EngDef==null)
                    sink.Color2EngDef = new ColorEngDef();

                Apply(source.Color2, sink.Color2EngDef);
            }
            else
                sink.Color2EngDefID = null;
        }
    }
}
