/*
 * Converts between Entity Framework database rows and the application's state objects for
 * calibration tests, image marks, several analysis processing definitions, log entries and phase
 * models. The Convert methods build new state objects from loaded rows. The Apply methods copy
 * state back into existing rows, create child rows when they are missing, and use helpers from
 * elsewhere in this partial class for the common processing-definition fields and the color
 * definitions. Each processing-definition Apply writes the shared fields first, then the
 * type-specific values, then the child engine definitions, and the chemotaxis and spheroid
 * variants write colors last. Bright-field settings are read back only when a row's PhaseOn flag
 * is true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models.Devices.Drawers;
using Solletra.IncuCyte.Models.Devices.Logs.System;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.OrganoidQC;
using Solletra.IncuCyte.Models.Domain.Analysis.OrganoidQC.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.SegmentBrightField;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.SegmentBrightField.SphInvasion;
using Solletra.IncuCyte.Models.Domain.Diagnostics;
using Solletra.IncuCyte.Models.Domain.Images.CalTests;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Images.Channels.Ons;
using Solletra.IncuCyte.Models.Domain.Images.ImageMarking;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Vessels;
using System.Drawing;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Growth.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Invasion.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images.Channels;


namespace Solletra.IncuCyte.Models.Data.EntityFramework
{
    public partial class IncuCyteDbTypeConverter
    {
        #region Diagnostics

        /// <summary>
        /// Builds a search result for a spatial calibration test. The caller supplies the cube,
        /// while the objective is resolved from the row against the allowed objective IDs. The
        /// stored position number is cast to the drawer tray position enum and also rendered as its
        /// description text, so both forms come from the same value.
        /// </summary>
        public SearchSpatialCalTest Convert(SpatialCalTest c, CubeState cube, IEnumerable<int> validObjectiveIDs)
        {
            ObjectiveState objective = Convert(c.Objective, validObjectiveIDs);
            OpticsConfigState opticsConfig = new OpticsConfigState() { Objective = objective, Cube = cube };
            // The stored boolean result becomes the text "Pass" or "Fail", and the row's own test
            // ID is carried over as CalTestID.
            SearchSpatialCalTest result = new SearchSpatialCalTest()
            {
                OpticsConfig = opticsConfig,
                Position = ((DrawerTrayPositionCode)c.Position).Description(),
                PositionCode = (DrawerTrayPositionCode)c.Position,
                ConfirmTest = c.ConfirmTest,
                DateTime = Ensure(c.DateTime),
                Result = c.Result ? "Pass" : "Fail",
                CalTestID = c.SpatialCalTestID,
            };
            return result;
        }

        /// <summary>
        /// Same shape as the spatial version, but the cube is converted from the test's own row
        /// instead of being passed in, and no tray position is recorded.
        /// </summary>
        public SearchFLRCalTest Convert(FLRCalTest c, IEnumerable<int> validObjectiveIDs)
        {
            ObjectiveState objective = Convert(c.Objective, validObjectiveIDs);
            CubeState cube = Convert(c.Cube);
            OpticsConfigState opticsConfig = new OpticsConfigState() { Objective = objective, Cube = cube };
            SearchFLRCalTest result = new SearchFLRCalTest()
            {
                OpticsConfig = opticsConfig,
                DateTime = Ensure(c.DateTime),
                Result = c.Result ? "Pass" : "Fail",
                CalTestID = c.FlrCalTestID
            };
            return result;
        }

        #endregion // Diagnostics

        #region CalTest images

        /// <summary>
        /// A plain enum cast accepts any byte, including values with no named member, so this
        /// performs no validation.
        /// </summary>
        public CalTestImageTypeCode ConvertCalImageId(byte code)
        {
            return (CalTestImageTypeCode)code;
        }

        /// <summary>
        /// System.Convert.ToByte on an enum goes through its underlying value and throws
        /// OverflowException when that value lies outside 0 to 255. For in-range codes it is the
        /// inverse of ConvertCalImageId.
        /// </summary>
        public byte Convert(CalTestImageTypeCode calTestImageTypeId)
        {
            return System.Convert.ToByte(calTestImageTypeId);
        }

        /// <summary>
        /// Same byte conversion for the test type code, with the same overflow behaviour.
        /// </summary>
        public byte Convert(CalTestTypeCode calTestTypeId)
        {
            return System.Convert.ToByte(calTestTypeId);
        }

        /// <summary>
        /// Bundles the values that identify one stored calibration image stack; every argument is
        /// copied as given, with no lookup or validation.
        /// </summary>
        public CalTestImageStackIdentifierState ConvertToCalTestImageStackIdentifier(int calTestId, string calTestImageSiteFilePrefix, string calTestImageSiteFriendlyName, CalTestImageTypeCode imageType, DateTime dt,  CalTestTypeCode calTestType)
        {
            CalTestImageStackIdentifierState result = new CalTestImageStackIdentifierState()
            {
                CalTestID = calTestId,
                CalTestImageSiteFilePrefix = calTestImageSiteFilePrefix,
                CalTestImageSiteFriendlyName = calTestImageSiteFriendlyName,
                DateTime = dt,
                ImageType = imageType,
                TestType = calTestType
            };
            return result;
        }

        #endregion // CalTest images

        #region Printing Mark

        /// <summary>
        /// Maps a stored printing mark to its state. Location goes into a PointF and the millimetre
        /// width and height into a SizeF. Row, column and image index are cast to int to build the
        /// well and site states.
        /// </summary>
        public PrintingMarkState Convert(PrintingMark p)
        {
            PrintingMarkTypeCode shape = ConvertPrintingMarkShapeID(p.PrintingMarkTypeID);
            PrintingMarkState result = new PrintingMarkState(
                p.PrintingMarkID,
                new PointF(p.LocationX, p.LocationY),
                new SizeF(p.Width_mm, p.Height_mm),
                shape,
                Convert(p.User ),
                new SwellState((int)p.SwellRow, (int)p.SwellColumn),
                new SwellSiteState((int)p.ImageIndex));
            return result;
        }

        /// <summary>
        /// Unchecked enum cast, like ConvertCalImageId: undefined shape bytes pass through
        /// unchanged.
        /// </summary>
        private PrintingMarkTypeCode ConvertPrintingMarkShapeID(byte value)
        {
            return (PrintingMarkTypeCode)value;
        }

        #endregion // Printing Mark

        #region Vessel Image Marks

        /// <summary>
        /// The name ID is read with .Value, so a row whose name ID is null makes this throw
        /// InvalidOperationException. Start and end times are optional: each becomes a
        /// ScanDateTimeState only when present, otherwise null.
        /// </summary>
        public VesselImageMarkState Convert(VesselImageMark p)
        {
            VesselImageMarkState result = new VesselImageMarkState(
                p.VesselImageMarkID,
                p.VesselImageMarkNameID.Value,
                new PointF(p.LocationX, p.LocationY),
                p.Label,
                p.Notes,
                p.Score,
                Convert(p.VesselImageMarkGroup),
                Convert(p.User ),
                new SwellState((int)p.SwellRow, (int)p.SwellColumn),
                new SwellSiteState((int)p.ImageIndex),
                p.MarkStartTime.HasValue ? new ScanDateTimeState(p.MarkStartTime.GetValueOrDefault()) : null,
                p.MarkEndTime.HasValue ? new ScanDateTimeState(p.MarkEndTime.GetValueOrDefault()) : null
                );
            return result;
        }

        /// <summary>
        /// Copies color, name and ID into the domain group type of the same name; the fully
        /// qualified names keep the domain types apart from the database types these overloads
        /// take.
        /// </summary>
        public Solletra.IncuCyte.Models.Domain.Images.ImageMarking.TemplateImageMarkGroup Convert(TemplateImageMarkGroup g)
        {
            Solletra.IncuCyte.Models.Domain.Images.ImageMarking.TemplateImageMarkGroup result = new Solletra.IncuCyte.Models.Domain.Images.ImageMarking.TemplateImageMarkGroup
            {
                GroupColorArgb = g.GroupColorArgb,
                GroupName = g.GroupName,
                ImageMarkGroupID = g.ImageMarkGroupID,
            };
            return result;
        }

        /// <summary>
        /// Same as the template group conversion, plus the ID of the owning vessel.
        /// </summary>
        public Solletra.IncuCyte.Models.Domain.Images.ImageMarking.VesselImageMarkGroup Convert(VesselImageMarkGroup g)
        {
            Solletra.IncuCyte.Models.Domain.Images.ImageMarking.VesselImageMarkGroup result = new Solletra.IncuCyte.Models.Domain.Images.ImageMarking.VesselImageMarkGroup
            {
                GroupColorArgb = g.GroupColorArgb,
                GroupName = g.GroupName,
                ImageMarkGroupID = g.ImageMarkGroupID,
                VesselID = g.VesselID,
            };
            return result;
        }

        #endregion // Vessel Image Marks

        #region Chemotaxis

        /// <summary>
        /// A null row gives null. ApplyToState must run first because it fills result.JobType,
        /// which the phase conversion then reads; moving the phase conversion above it would use
        /// JobType before it is set.
        /// </summary>
        public ChemoProcDefState ConvertChemoProcDef(ChemoProcDef pd)
        {
            if (pd == null)
            {
                return null;
            }
            ChemoProcDefState result = new ChemoProcDefState();
            this.ApplyToState(pd.ProcDef, result);
            JobType jobType = result.JobType.ToJobType();
            result.Phase = this.ConvertPhase(pd.PhaseEngDef, jobType);
            // Color definitions come from the shared ProcDef row, not from the chemotaxis row
            // itself.
            result.ColorEngDefs = this.ToColorEngDefStateSet(pd.ProcDef.ProcDefColors);
            result.ProcessingKeepoutBiased_pixels = pd.ProcessingKeepoutBiased_pixels;
            result.PoreSizeAdjustment_pixels = pd.PoreSizeAdjustment_pixels;
            result.PhaseThreshold1 = pd.PhaseThreshold1;
            result.PhaseHysteresisFactor = pd.PhaseHysteresisFactor;
            return result;
        }

        /// <summary>
        /// Write direction of ConvertChemoProcDef. The shared processing-definition fields go into
        /// sink.ProcDef first, then the four chemotaxis scalars, then the phase engine definition,
        /// and colors last.
        /// </summary>
        public void Apply(ChemoProcDefState source, int? creatorUserId_PASS_NULL_FOR_UPDATE, int stackSetID, int phaseModelID_icdb, ChemoProcDef sink, bool alysJobCopy)
        {
            this.Apply(source: source, sink: sink.ProcDef, creatorUserId_PASS_NULL_FOR_UPDATE: creatorUserId_PASS_NULL_FOR_UPDATE, stackSetID: stackSetID, alysJobCopy: alysJobCopy);
            sink.ProcessingKeepoutBiased_pixels = source.ProcessingKeepoutBiased_pixels;
            sink.PoreSizeAdjustment_pixels = source.PoreSizeAdjustment_pixels;
            sink.PhaseThreshold1 = source.PhaseThreshold1;
            sink.PhaseHysteresisFactor = source.PhaseHysteresisFactor;
            // With a phase state, the existing phase row is updated in place, or a new one is
            // created when the sink has none; a null phase clears the link ID instead.
            if (source.Phase != null)
            {
                if (sink.PhaseEngDef == null)
                {
                    sink.PhaseEngDef = new PhaseEngDef();
                }
                Apply(source.Phase, sink.PhaseEngDef, source.JobType, phaseModelID_icdb);
            }
            else
            {
                sink.PhaseEngDefID = null;
            }
            ApplyColorEngDefStateSet(source.ColorEngDefs, sink.ProcDef);
        }

        #endregion // Chemotaxis

        #region Spheroid Segment With Bright Field Filters

        /// <summary>
        /// Copies all sixteen bounds: minimum and maximum area and eccentricity, plus mean and
        /// integrated intensity for channels C1 to C3. val is read directly, so the filter row must
        /// be loaded.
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
                MaxC3IntegratedIntensity = val.MaxC3IntegratedIntensity,
                MaxC3MeanIntensity = val.MaxC3MeanIntensity,
                MaxEccentricity = val.MaxEccentricity,
                MinArea = val.MinArea,
                MinC1IntegratedIntensity = val.MinC1IntegratedIntensity,
                MinC1MeanIntensity = val.MinC1MeanIntensity,
                MinC2IntegratedIntensity = val.MinC2IntegratedIntensity,
                MinC2MeanIntensity = val.MinC2MeanIntensity,
                MinC3IntegratedIntensity = val.MinC3IntegratedIntensity,
                MinC3MeanIntensity = val.MinC3MeanIntensity,
                MinEccentricity = val.MinEccentricity,
            };
        }

        /// <summary>
        /// A null source leaves any existing filter row untouched. Otherwise the sink's filter row
        /// is reused, or created if missing, and every bound is overwritten from the source.
        /// </summary>
        private void Apply(SphBrightFieldObjectFiltersState source, SphBrightFieldEngDef sink)
        {
            if (source != null)
            {
                if (sink.SphBrightFieldFilters == null)
                {
                    sink.SphBrightFieldFilters = new SphBrightFieldFilters();
                }
                SphBrightFieldFilters sbff = sink.SphBrightFieldFilters;
                sbff.MaxArea = source.MaxArea;
                sbff.MaxC1IntegratedIntensity = source.MaxC1IntegratedIntensity;
                sbff.MaxC1MeanIntensity = source.MaxC1MeanIntensity;
                sbff.MaxC2IntegratedIntensity = source.MaxC2IntegratedIntensity;
                sbff.MaxC2MeanIntensity = source.MaxC2MeanIntensity;
                sbff.MaxC3IntegratedIntensity = source.MaxC3IntegratedIntensity;
                sbff.MaxC3MeanIntensity = source.MaxC3MeanIntensity;
                sbff.MaxEccentricity = source.MaxEccentricity;
                sbff.MinArea = source.MinArea;
                sbff.MinC1IntegratedIntensity = source.MinC1IntegratedIntensity;
                sbff.MinC1MeanIntensity = source.MinC1MeanIntensity;
                sbff.MinC2IntegratedIntensity = source.MinC2IntegratedIntensity;
                sbff.MinC2MeanIntensity = source.MinC2MeanIntensity;
                sbff.MinC3IntegratedIntensity = source.MinC3IntegratedIntensity;
                sbff.MinC3MeanIntensity = source.MinC3MeanIntensity;
                sbff.MinEccentricity = source.MinEccentricity;
            }
        }

        #endregion // Spheroid Segment With Bright Field Filters

        #region Spheroid Growth

        /// <summary>
        /// A null row gives null. Bright-field settings are read only when PhaseOn is true;
        /// otherwise BrightField stays null even if a bright-field row exists.
        /// </summary>
        public SphProcDefState ConvertSphProcDef(SphProcDef pd)
        {
            if (pd == null)
            {
                return null;
            }
            SphProcDefState result = new SphProcDefState();
            this.ApplyToState(pd.ProcDef, result);
            result.ColorEngDefs = this.ToColorEngDefStateSet(pd.ProcDef.ProcDefColors);
            result.BrightField = ConvertSphBrightFieldEngDef(pd.SphBrightFieldEngDef, pd.PhaseOn);
            result.ProcessingKeepoutBiased_pixels = pd.ProcessingKeepoutBiased_pixels;
            return result;
        }

        /// <summary>
        /// BrightFieldOn decides whether the bright-field row is filled, and created first if
        /// missing, or unlinked by clearing its ID. Colors are applied last onto the shared ProcDef
        /// row.
        /// </summary>
        public void Apply(SphProcDefState source, int? creatorUserId_PASS_NULL_FOR_UPDATE, int stackSetID, int phaseModelID_icdb, SphProcDef sink, bool alysJobCopy)
        {
            // Common processing-definition fields are written to the shared ProcDef row before the
            // spheroid-specific ones.
            this.Apply(source: source, sink: sink.ProcDef, creatorUserId_PASS_NULL_FOR_UPDATE: creatorUserId_PASS_NULL_FOR_UPDATE, stackSetID: stackSetID, alysJobCopy: alysJobCopy);
            sink.ProcessingKeepoutBiased_pixels = source.ProcessingKeepoutBiased_pixels;
            if (source.BrightFieldOn)
            {
                if (sink.SphBrightFieldEngDef == null)
                {
                    sink.SphBrightFieldEngDef = new SphBrightFieldEngDef();
                }
                Apply(source.BrightField, sink.SphBrightFieldEngDef);
            }
            else
            {
                // Only the link ID is cleared here; the bright-field row object is not removed by
                // this method.
                sink.SphBrightFieldEngDefID = null;
            }
            ApplyColorEngDefStateSet(source.ColorEngDefs, sink.ProcDef);
        }

        /// <summary>
        /// Copies the three segmentation values, then passes the filters to the overload that
        /// ignores a null filter state.
        /// </summary>
        private void Apply(SphBrightFieldEngDefState source, SphBrightFieldEngDef sink)
        {
            sink.HoleFillArea_um2 = source.HoleFillArea_um2;
            sink.SizeAdjustment_pixels = source.SizeAdjustment_pixels;
            sink.ThreshAboveBkg = source.ThreshAboveBkg;
            Apply(source.ObjectFilters, sink);
        }

        /// <summary>
        /// aOn is nullable and only true counts, so false and null both give null. When it is true,
        /// aChannel is read directly and must be loaded.
        /// </summary>
        public SphBrightFieldEngDefState ConvertSphBrightFieldEngDef(SphBrightFieldEngDef aChannel, bool? aOn)
        {
            if (aOn != true)
            {
                return null;
            }
            return new SphBrightFieldEngDefState
            {
                HoleFillArea_um2 = aChannel.HoleFillArea_um2,
                ObjectFilters = ConvertSphBrightFieldObjectFiltersState(aChannel.SphBrightFieldFilters),
                SizeAdjustment_pixels = aChannel.SizeAdjustment_pixels,
                ThreshAboveBkg = aChannel.ThreshAboveBkg,
            };
        }

        #endregion // Spheroid Growth

        #region Spheroid Invasion

        /// <summary>
        /// Like ConvertSphProcDef, but the bright-field state is built from two rows, one for the
        /// whole object and one for the invading cells, still gated by PhaseOn.
        /// </summary>
        public SphInvProcDefState ConvertSphInvProcDef(SphInvProcDef pd)
        {
            if (pd == null)
            {
                return null;
            }
            SphInvProcDefState result = new SphInvProcDefState();
            this.ApplyToState(pd.ProcDef, result);
            result.ColorEngDefs = this.ToColorEngDefStateSet(pd.ProcDef.ProcDefColors);
            result.BrightField = ConvertSphInvBrightFieldEngDef(pd.WholeObjectBrightFieldEngDef, pd.InvadingCellsBrightFieldEngDef, pd.PhaseOn);
            result.ProcessingKeepoutBiased_pixels = pd.ProcessingKeepoutBiased_pixels;
            return result;
        }

        /// <summary>
        /// The two bright-field rows are always handled together: both are created or filled when
        /// BrightFieldOn is set, and both link IDs are cleared when it is not.
        /// </summary>
        public void Apply(SphInvProcDefState source, int? creatorUserId_PASS_NULL_FOR_UPDATE, int stackSetID, int phaseModelID_icdb, SphInvProcDef sink, bool alysJobCopy)
        {
            this.Apply(source: source, sink: sink.ProcDef, creatorUserId_PASS_NULL_FOR_UPDATE: creatorUserId_PASS_NULL_FOR_UPDATE, stackSetID: stackSetID, alysJobCopy: alysJobCopy);
            sink.ProcessingKeepoutBiased_pixels = source.ProcessingKeepoutBiased_pixels;
            if (source.BrightFieldOn)
            {
                if (sink.WholeObjectBrightFieldEngDef == null)
                {
                    sink.WholeObjectBrightFieldEngDef = new SphBrightFieldEngDef();
                }
                if (sink.InvadingCellsBrightFieldEngDef == null)
                {
                    sink.InvadingCellsBrightFieldEngDef = new SphBrightFieldEngDef();
                }
                Apply(source.BrightField, sink.WholeObjectBrightFieldEngDef, sink.InvadingCellsBrightFieldEngDef);
            }
            else
            {
                sink.WholeObjectBrightFieldEngDefID = null;
                sink.InvadingCellsBrightFieldEngDefID = null;
            }
            ApplyColorEngDefStateSet(source.ColorEngDefs, sink.ProcDef);
        }

        /// <summary>
        /// Both rows get the same hole-fill area and size adjustment but their own threshold and
        /// filters. The core threshold and filters go to the whole-object row, and the
        /// invading-cells ones go to the other row.
        /// </summary>
        private void Apply(SphInvBrightFieldEngDefState source, SphBrightFieldEngDef wholeObjectSink, SphBrightFieldEngDef invadingCellsSink)
        {
            wholeObjectSink.HoleFillArea_um2 = source.HoleFillArea_um2;
            wholeObjectSink.SizeAdjustment_pixels = source.SizeAdjustment_pixels;
            wholeObjectSink.ThreshAboveBkg = source.CoreThreshAboveBkg;
            Apply(source.CoreObjectFilters, wholeObjectSink);
            invadingCellsSink.HoleFillArea_um2 = source.HoleFillArea_um2;
            invadingCellsSink.SizeAdjustment_pixels = source.SizeAdjustment_pixels;
            invadingCellsSink.ThreshAboveBkg = source.InvadingCellsThreshAboveBkg;
            Apply(source.InvadingCellsFilters, invadingCellsSink);
        }

        /// <summary>
        /// Hole-fill area and size adjustment are read only from the whole-object row; the
        /// invading-cells row contributes just its threshold and filters. Apply writes the same two
        /// values to both rows, so rows written through it lose nothing here.
        /// </summary>
        public SphInvBrightFieldEngDefState ConvertSphInvBrightFieldEngDef(SphBrightFieldEngDef wobf, SphBrightFieldEngDef icbf, bool? aOn)
        {
            if (aOn != true)
            {
                return null;
            }
            return new SphInvBrightFieldEngDefState
            {
                HoleFillArea_um2 = wobf.HoleFillArea_um2,
                SizeAdjustment_pixels = wobf.SizeAdjustment_pixels,
                CoreObjectFilters = ConvertSphBrightFieldObjectFiltersState(wobf.SphBrightFieldFilters),
                CoreThreshAboveBkg = wobf.ThreshAboveBkg,
                InvadingCellsFilters = ConvertSphBrightFieldObjectFiltersState(icbf.SphBrightFieldFilters),
                InvadingCellsThreshAboveBkg = icbf.ThreshAboveBkg,
            };
        }

        #endregion // Spheroid Invasion

        #region OQC

        /// <summary>
        /// Organoid rows keep only the area and eccentricity bounds; the channel intensity bounds
        /// are set to null on every write, whatever the source holds. Example: a source with
        /// MinArea 100 and MinC1MeanIntensity 50 stores MinArea 100 and a null MinC1MeanIntensity.
        /// A null source is skipped, as in the spheroid overload.
        /// </summary>
        private void Apply(SphBrightFieldObjectFiltersState source, OqcBrightFieldEngDef sink)
        {
            if (source != null)
            {
                if (sink.SphBrightFieldFilters == null)
                {
                    sink.SphBrightFieldFilters = new SphBrightFieldFilters();
                }
                SphBrightFieldFilters sbff = sink.SphBrightFieldFilters;
                sbff.MaxArea = source.MaxArea;
                sbff.MaxC1IntegratedIntensity = null;
                sbff.MaxC1MeanIntensity = null;
                sbff.MaxC2IntegratedIntensity = null;
                sbff.MaxC2MeanIntensity = null;
                sbff.MaxC3IntegratedIntensity = null;
                sbff.MaxC3MeanIntensity = null;
                sbff.MaxEccentricity = source.MaxEccentricity;
                sbff.MinArea = source.MinArea;
                sbff.MinC1IntegratedIntensity = null;
                sbff.MinC1MeanIntensity = null;
                sbff.MinC2IntegratedIntensity = null;
                sbff.MinC2MeanIntensity = null;
                sbff.MinC3IntegratedIntensity = null;
                sbff.MinC3MeanIntensity = null;
                sbff.MinEccentricity = source.MinEccentricity;
            }
        }

        /// <summary>
        /// A null row gives null, and bright-field settings are read only when PhaseOn is true.
        /// </summary>
        public OqcProcDefState ConvertOqcProcDef(OqcProcDef pd)
        {
            if (pd == null)
            {
                return null;
            }
            OqcProcDefState result = new OqcProcDefState();
            this.ApplyToState(pd.ProcDef, result);
            result.BrightField = ConvertOqcBrightFieldEngDef(pd.OqcBrightFieldEngDef, pd.PhaseOn);
            return result;
        }

        /// <summary>
        /// Unlike the spheroid variants, the organoid bright-field row is created and filled
        /// whatever the bright-field flag, whenever the state's BrightField is set; a null
        /// BrightField leaves the stored row as it is.
        /// </summary>
        public void Apply(OqcProcDefState source, int? creatorUserId_PASS_NULL_FOR_UPDATE, int stackSetID, int phaseModelID_icdb, OqcProcDef sink, bool alysJobCopy)
        {
            this.Apply(source: source, sink: sink.ProcDef, creatorUserId_PASS_NULL_FOR_UPDATE: creatorUserId_PASS_NULL_FOR_UPDATE, stackSetID: stackSetID, alysJobCopy: alysJobCopy);
            if (source.BrightField != null)
            {
                if (sink.OqcBrightFieldEngDef == null)
                {
                    sink.OqcBrightFieldEngDef = new OqcBrightFieldEngDef();
                }
                Apply(source.BrightField, sink.OqcBrightFieldEngDef);
            }
        }

        /// <summary>
        /// The refinement type is stored through the Convert overload for the color refinement
        /// code, which pairs with ConvertColorRefinementTypeID on read. Filters go through the
        /// organoid filter overload, which drops the intensity bounds.
        /// </summary>
        private void Apply(OrganoidBrightfieldEngDefState source, OqcBrightFieldEngDef sink)
        {
            sink.BackgroundSubRadius = source.BackgroundSubRadius;
            sink.HoleFillArea = source.HoleFillArea;
            sink.SizeAdjustment = source.SizeAdjustment;
            sink.MinArea = source.MinArea;
            sink.Sensitivity = source.Sensitivity;
            sink.ColorRefinementTypeID = Convert(source.RefinementType);
            sink.EdgeSensitivity = source.EdgeSensitivity;
            // object filters
            Apply(source.ObjectFilters, sink);
        }

        /// <summary>
        /// Read direction of the Apply above; only aOn equal to true yields a state. Filters are
        /// read with the spheroid filter conversion, so for rows written by this class the
        /// intensity bounds come back null.
        /// </summary>
        public OrganoidBrightfieldEngDefState ConvertOqcBrightFieldEngDef(OqcBrightFieldEngDef aChannel, bool? aOn)
        {
            if (aOn != true)
            {
                return null;
            }
            return new OrganoidBrightfieldEngDefState
            {
                BackgroundSubRadius = aChannel.BackgroundSubRadius,
                HoleFillArea = aChannel.HoleFillArea,
                SizeAdjustment = aChannel.SizeAdjustment,
                MinArea = aChannel.MinArea,
                Sensitivity = aChannel.Sensitivity,
                RefinementType = ConvertColorRefinementTypeID(aChannel.ColorRefinementTypeID),
                EdgeSensitivity = aChannel.EdgeSensitivity,
                ObjectFilters = ConvertSphBrightFieldObjectFiltersState(aChannel.SphBrightFieldFilters)
            };
        }

        #endregion // OQC

        #region Log Entry

        /// <summary>
        /// The entry text comes from the caller, not from the row. Any error type ID other than 1
        /// sets IsError, so an unrecognised ID also counts as an error.
        /// </summary>
        public Solletra.IncuCyte.Models.Devices.Logs.System.LogEntry Convert(LogEntry logEntry, string message)
        {
            Solletra.IncuCyte.Models.Devices.Logs.System.LogEntry result = new Solletra.IncuCyte.Models.Devices.Logs.System.LogEntry()
            {
                DateTime = logEntry.CreatedAt,
                Entry = message,
                IsError = logEntry.LogEntryErrorTypeID != 1,
                SourceTypeID = logEntry.LogEntrySourceID,
            };
            return result;
        }

        #endregion // Log Entry

        #region Common

        /// <summary>
        /// A null model gives null. The trainer version saved with the model is paired with the
        /// literal "Unknown" to build the JobVersion, and the numeric vectors are filled by
        /// ConvertValues.
        /// </summary>
        public PhaseModelState Convert(PhaseModel value, JobType jobType)
        {
            if (value == null)
            {
                return null;
            }
            PhaseModelState result = new PhaseModelState
            {
                PhaseModelID = value.PhaseModelID,
                PhaseModelType = this.ConvertPhaseModeTypelID(value.PhaseModelTypeID),
                TrainerVersion = new JobVersion(value.TrainerVersionAtSave, "Unknown"),
                ProcessingKeepoutBiased = value.ProcessingKeepoutBiased_pixels,
                Values = this.ConvertValues(value),
            };
            return result;
        }

        /// <summary>
        /// Delegates to the shared enum mapper in DbEnumTypeConverter, so any handling of unknown
        /// IDs is decided there.
        /// </summary>
        public PhaseModelTypeCode ConvertPhaseModeTypelID(int value)
        {
            return DbEnumTypeConverter.ToPhaseModeTypeCode(value);
        }

        /// <summary>
        /// Each stored vector is sorted by Index0 before its values are taken, so list order
        /// follows the stored index rather than the order in which rows were loaded. Example: means
        /// stored as (2, 0.3), (0, 0.1), (1, 0.2) become [0.1, 0.2, 0.3].
        /// </summary>
        public PhaseModelValuesState ConvertValues(PhaseModel value)
        {
            PhaseModelValuesState result = new PhaseModelValuesState
            {
                ClusterCount = value.ClusterCount,
                Covariances = value.Covariances.OrderBy(c => c.Index0).Select(c => c.Value).ToList(),
                DimensionCount = value.DimensionCount,
                Means = value.Means.OrderBy(c => c.Index0).Select(c => c.Value).ToList(),
                Weights = value.Weights.OrderBy(c => c.Index0).Select(c => c.Value).ToList(),
            };
            return result;
        }

        /// <summary>
        /// Each stored color row sets its channel's on flag in the new set, keyed by the channel
        /// code from DbEnumTypeConverter; channels without a row keep the new set's initial value.
        /// The phase flag is copied from the stack set's PhaseOn.
        /// </summary>
        public ImageChannelOnStateSet ToImageChannelOnStateSet(ProcDefImageStackSet val)
        {
            ImageChannelOnStateSet result = new ImageChannelOnStateSet();
            foreach (ProcDefImageStackSetColor cs in val.ProcDefImageStackSetColors)
            {
                ColorChannelTypeCode cc = DbEnumTypeConverter.ToColorChannelTypeCode(cs.ColorChannelTypeID);
                result.Colors[cc] = new ImageChannelColorOnState(cc, cs.IsOn);
            }
            result.Phase.On = val.PhaseOn;
            return result;
        }

        #endregion // Common
    }
}
