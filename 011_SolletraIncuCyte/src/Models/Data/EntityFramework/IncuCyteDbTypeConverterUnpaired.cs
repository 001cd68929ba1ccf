/*
 * Converts between the database entity objects (cubes, cube colors, objectives, analysis jobs,
 * process-definition metrics and image stacks) and the application's state and row objects, in one
 * direction per method. The class keeps no state, so each method stands alone. Cube conversion
 * converts both colors first and then attaches to each color the exclusions that name it. Image
 * stack set conversion checks the incoming set, copies its fields, and builds the single initial
 * stack through ApplyProcDefImageStack, which uses the row, column and site helpers. The
 * entity-to-state converters return null for null input.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using Solletra.Drawing.Sizes;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Data.Interfaces;
using Solletra.IncuCyte.Models.Data.TableRows;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Analysis.Metrics;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Data.Management;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Jobs.Specialties;

namespace Solletra.IncuCyte.Models.Data.EntityFramework
{
    /// <summary>
    /// Contains data translation
    /// methods which do not
    /// use two items (a local
    /// DB item and a SQL Ce
    /// instance) that are
    /// related/data-convertible.
    /// </summary>
    public class IncuCyteDbTypeConverterUnpaired
    {
        #region Cube, Color -----------
        public CubeState Convert(Cube value)
        {
            if (value== null)
                return null;
            // Colors are converted before exclusions are gathered because the exclusions are
            // matched by the converted color's ID; a missing color stays null and gets no
            // exclusion list.
            CubeColorState color1 = this.Convert(value.CubeColor1);
            CubeColorState color2 = this.Convert(value.CubeColor2);
            if (color1 != null)
                color1.ScanTypeColorExclusions = this.GetExclusionsForCubeColorState(value, color1);
            if (color2 != null)
                color2.ScanTypeColorExclusions = this.GetExclusionsForCubeColorState(value, color2);

            var result = new CubeState()
            {
                ID = value.CubeID,
                Color1 = color1,
                Color2 = color2,
                Name = value.Name
            };
            return result;
        }
        /// <summary>
        /// Searches every acquisition type of the cube for exclusion rows naming both this cube and
        /// this color. For example, if one type holds rows (cube 3, color 7) and (cube 3, color 8),
        /// then for color 7 the result has one item, whose AcquisitionTypeID comes from the
        /// exclusion row itself. Returns an empty list, never null, when nothing matches.
        /// </summary>
        private List<CubeAcquisitionTypeColorExclusionState> GetExclusionsForCubeColorState(
            Cube cube, CubeColorState color)
        {
            var result = new List<CubeAcquisitionTypeColorExclusionState>();
            foreach (CubeAcquisitionTypes cat in cube.CubeAcquisitionTypes)
            {
                if (cat.CubeAcquisitionTypeColorExclusions.Count > 0)
                {
                    foreach (CubeAcquisitionTypeColorExclusions exc in cat.CubeAcquisitionTypeColorExclusions)
                    {
                        // Rows reached through this cube's acquisition types are still skipped
                        // when their CubeID differs, so both IDs must match.
                        if (exc.CubeID == cube.CubeID && exc.CubeColorID == color.ID)
                        {
                            var item = new CubeAcquisitionTypeColorExclusionState()
                            {
                                AcquisitionTypeID = exc.AcquisitionTypeID,
                                IsInternalOnly = exc.IsInternalOnly
                            };
                            result.Add(item);
                        }
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Copies the color row field by field; the _nm and _ms values are assigned as they are,
        /// with no unit conversion.
        /// </summary>
        public CubeColorState Convert(CubeColor dataCC)
        {
            if (dataCC == null)
                return null;
            var result = new CubeColorState()
            {
                ID = dataCC.CubeColorID,
                Name = dataCC.Name,
                Units = dataCC.Units,
                WaveLength = dataCC.EmissionWavelength_nm,
                WavelengthOverrideForDisplay = dataCC.DisplayEmsissionWavelength_nm,
                MinimumAcquisitionTime = dataCC.MinAcquisitionTime_ms,
                MaximumAcquisitionTime = dataCC.MaxAcquisitionTime_ms,
                DefaultAcquisitionTime = dataCC.DefaultAcquisitionTime_ms
            };
            return result;
        }
        #endregion

        #region Objective -----------
        public ObjectiveState Convert(Objective value)
        {
            if (value == null)
                return null;

            // The stored magnification type ID is mapped to its enum code, while the numeric
            // MagnificationFactor is copied separately below.
            var mag = DbEnumTypeConverter.ConvertObjectiveMagnificationTypeID(value.ObjectiveMagnificationTypeID);

            // The corrected field of view is stored as separate width and height columns and is
            // joined here into one size state.
            var result = new ObjectiveState()
            {
                CorrectedFov_mm = new SnSizeFState(
                    value.CorrectedFovWidth_mm,
                    value.CorrectedFovHeight_mm),
                ID = value.ObjectiveID,
                MagnificationCode = mag,
                MagnificationFactor = value.MagnificationFactor,
                Name = value.Name
            };
            return result;
        }
        #endregion

        #region Image stacks set --------------
        /// <summary>
        /// Builds a new process-definition stack set entity holding at most one stack. It throws
        /// when allowStackless is false and there is no initial stack, and when an initial stack's
        /// chipping disagrees with AllChips; for example, AllChips true with a stack whose ChipInfo
        /// is null throws. s.User is dereferenced, so it must be set.
        /// </summary>
        public ProcDefImageStackSet ConvertProcDefImageStackSet(
            NewProcDefImageStackSet s, bool allowStackless, bool alysJobCopy)
        {
            if (!allowStackless && s.InitialStack == null)
            {
                throw new IncuCyteException(
                    "NewProcDefImageStackSet must have an non-null InitialStack.");
            }
            if (s.InitialStack != null)
            {
                // A stack counts as chipped exactly when it carries ChipInfo.
                bool addisCh = s.InitialStack.ChipInfo != null;
                if (s.AllChips != addisCh)
                {
                    // The {0} and {1} placeholders are filled from the AllChips and addisCh values
                    // passed to the exception.
                    String text = "NewProcDefImageStackSet requires uniform chipping " +
                        " SetAllChips={0} adding-IsChipped={1}";
                    var ex = new Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks.StackSetRequiresUniformPreviewsChipsException(text, s.AllChips, addisCh);
                    throw ex;
                }
            }

            ProcDefImageStackSet result = new ProcDefImageStackSet();
            result.AllChips = s.AllChips;
            result.AlysJobCopy = alysJobCopy;
            result.Color1On = s.Color1On;
            result.Color2On = s.Color2On;
            result.CubeID = s.CubeID;
            // The job type and magnification enum codes are turned into their database IDs.
            result.JobTypeID = DbEnumTypeConverter.ConvertJobTypeCode(s.JobType);
            result.Height_pixels = s.Height_pixels;
            result.MicronsPerPixel = s.MicronsPerPixel;
            result.Name = s.Name;
            result.ObjectiveMagnificationID =
                DbEnumTypeConverter.ConvertObjectiveMagnificationCode(s.Magnification);
            result.PhaseOn = s.PhaseOn;

            ProcDefImageStack stack = null;
            if (s.InitialStack != null)
            {
                stack = new ProcDefImageStack();
                this.ApplyProcDefImageStack(s.InitialStack, stack);
                // Adding the stack to the set's collection ties it to the new set entity.
                result.ProcDefImageStacks.Add(stack);
            }

            result.UserID = s.User.ID;
            result.Width_pixels = s.Width_pixels;

            return result;
        }
        /// <summary>
        /// Fills an existing stack entity in place from an addition, so it works on both newly
        /// created and already loaded stacks; the chip is replaced or cleared to match the
        /// addition.
        /// </summary>
        public void ApplyProcDefImageStack(
            AddProcDefImageStack addition, ProcDefImageStack stack)
        {
            var id = addition.Identifier;

            // System.Convert is written out because this class's own Convert methods would
            // otherwise hide it; ToByte throws OverflowException for a site index below 0 or above
            // 255.
            stack.ImageIndex = System.Convert.ToByte(this.ConvertImageSite(id.SwellSite));
            stack.SwellRow = this.ConvertRow(id.Swell);
            stack.SwellColumn = this.ConvertColumn(id.Swell);
            stack.VesselID = id.VesselID;
            stack.ScanDateTime = id.ScanDateTime;
            stack.HasPhase = addition.HasPhase;
            stack.HasColor1 = addition.HasColor1;
            stack.HasColor2 = addition.HasColor2;
            stack.Color1Unmix = addition.Color1Unmix;
            stack.Color2Unmix = addition.Color2Unmix;
            var chip = addition.ChipInfo;
            if (chip != null)
            {
                var ch = new ProcDefImageStackChip()
                {
                    Height_pixels = System.Convert.ToInt16(chip.ChipSize.Height),
                    OriginX = chip.Origin.X,
                    OriginY = chip.Origin.Y,
                    Width_pixels = System.Convert.ToInt16(chip.ChipSize.Width)
                };
                stack.ChipInfo = ch;
            }
            else
            {
                // Clearing the chip keeps a stack entity that was chipped before from keeping a
                // stale chip.
                stack.ChipInfo = null;
            }
        }
        /// <summary>
        /// Checked narrowing: a zero-based row of 300, or a negative row, throws OverflowException
        /// instead of wrapping.
        /// </summary>
        public byte ConvertRow(SwellState value)
        {
            return System.Convert.ToByte(value.RowZeroBased);
        }
        public byte ConvertColumn(SwellState value)
        {
            return System.Convert.ToByte(value.ColumnZeroBased);
        }
        /// <summary>
        /// Inverse of the public ConvertImageSite, which returns the zero-based site as an Int32.
        /// </summary>
        protected SwellSiteState ConvertImageSite(byte valueZeroBased)
        {
            return new SwellSiteState() {
                    ValueZeroBased = valueZeroBased
                };
        }
        public Int32 ConvertImageSite(SwellSiteState value)
        {
            return value.ValueZeroBased;
        }
        #endregion

        #region AlysJob ------------------
        /// <summary>
        /// Returns null both when the job is null and when it has no vessel, so a caller can't tell
        /// the two cases apart.
        /// </summary>
        public AlysJob_ID_Name_Type_VesselRow Convert_AlysJob_ID_Name_Type_VesselRow(AlysJob j)
        {
            if (j == null)
                return null;
            if (j.Vessel == null)
                return null;
            VesselDataRow vesselRowData = this.ConvertVesselRow(j.Vessel);
            JobTypeCode t = DbEnumTypeConverter.ConvertJobTypeID(j.AlysJobTypeID);
            return new AlysJob_ID_Name_Type_VesselRow(j.AlysJobID, j.Name, t, vesselRowData);
        }
        #endregion

        #region Dataset operations -------------------
        public VesselDataRow ConvertVesselRow(Vessel v)
        {
            return new VesselDataRow(v);
        }
        #endregion

        #region ProcDefMetric -------------
        /// <summary>
        /// Builds a new metric entity for the given process definition; procDefID comes from the
        /// caller, not from val, and LastModified is set to the local current time on each call.
        /// ProcDefMetricID is not assigned here.
        /// </summary>
        public ProcDefMetric ConvertProcDefMetricState(int procDefID, ProcDefMetricState val)
        {
            if (val == null)
                return null;
            var result = new ProcDefMetric();
            result.DenomMetricChannelID = val.DenomMetricChannelID;
            result.DenomMetricClassificationID = val.DenomMetricClassificationID;
            result.DenomMetricTypeID = val.DenomMetricTypeID;
            result.DenomMetricValueID = val.DenomMetricValueID;
            result.LastModified = DateTime.Now;
            result.Name = val.Name;
            // The scan-time state is converted to a nullable DateTime for the entity column.
            result.NormalizationScanDateTime =
                ScanDateTimeState.ToNullableDateTime(val.NormalizationScanDateTime);
            result.NumMetricChannelID = val.NumMetricChannelID;
            result.NumMetricClassificationID = val.NumMetricClassificationID;
            result.NumMetricTypeID = val.NumMetricTypeID;
            result.NumMetricValueID = val.NumMetricValueID;
            result.ProcDefID = procDefID;
            result.ScanNormalizationModeID = val.ScanNormalizationModeID;
            result.UnitsOptionID = val.UnitsOptionID;
            return result;
        }
        /// <summary>
        /// Reverse mapping that carries ProcDefMetricID back into the state; LastModified is not
        /// carried over.
        /// </summary>
        public ProcDefMetricState ToProcDefMetricState(ProcDefMetric val)
        {
            if (val == null)
                return null;
            return new ProcDefMetricState(
                val.ProcDefMetricID,
                val.NumMetricClassificationID,
                val.NumMetricChannelID,
                val.NumMetricTypeID,
                val.NumMetricValueID,
                val.DenomMetricClassificationID,
                val.DenomMetricChannelID,
                val.DenomMetricTypeID,
                val.DenomMetricValueID,
                val.ScanNormalizationModeID,
                ScanDateTimeState.Create(val.NormalizationScanDateTime),
                val.UnitsOptionID,
                val.Name);
        }
        #endregion
    }
}
