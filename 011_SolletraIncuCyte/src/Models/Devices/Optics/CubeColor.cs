/*
 * One colour of an optical cube: its ID, raw name, units, emission wavelength, display colour,
 * acquisition time limits, channel type, owning cube and scan-type exclusions. Equality and
 * hashing use ID only. Name, units and display colour are private. They are read raw through the
 * Original properties, or through GetDisplayName, GetDisplayUnits and GetDisplayColor, which all
 * apply one shared override rule for the Color2 channel of a MetabolismS4 cube. ValidForScanType
 * decides from the exclusion list whether the colour may be used for a scan type.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages;
using Newtonsoft.Json;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;

namespace Solletra.IncuCyte.Models.Devices.Optics
{
    /// <summary>
    /// Represents a cube's color (such as Green, Red, Orange, or Blue) for use with scans.
    /// Color values don't exist unless a cube has a color, as one color
    /// has just one value.
    /// Note: Do not implement INotifyPropertyChanged as this object is
    /// part of the cube and should not be individually updated.
    /// 
    /// </summary>
    public class CubeColor
    {
        [JsonConstructor]
        CubeColor() { }

        /// <summary>
        /// Name, units, channel type and owning cube must be non-null. displayColorArgb packs
        /// alpha, red, green and blue bytes, so unchecked((int)0xFF00FF00) becomes opaque green.
        /// </summary>
        public CubeColor(int aID
            , string aName
            , string aUnits
            , int emissionWavelength_nm
            , int displayColorArgb
            , int minAcquisitionTime
            , int maxAcquisitionTime
            , int defaultAcquisitionTime
            , ColorChannelType channelType
            , Cube cube
            , List<CubeAcquisitionTypeColorExclusions> colorExclusions)
        {
            SnAssert.NotNull(aName, aUnits, channelType, cube);
            ChannelType = channelType;
            this.DefaultAcquisitionTime = defaultAcquisitionTime;
            this.ID = aID;
            this.MinimumAcquisitionTime = minAcquisitionTime;
            this.MaximumAcquisitionTime = maxAcquisitionTime;
            this.Name = aName;
            this.ScanTypeColorExclusions = colorExclusions;
            this.Units = aUnits;
            this.WaveLength = emissionWavelength_nm;
            this.DisplayColor = Color.FromArgb(displayColorArgb);
            this.Cube = cube;
        }

        /// <summary>
        /// Rebuilds each exclusion from its state form through
        /// CubeAcquisitionTypeColorExclusions.Create; the state's exclusion collection must be
        /// non-null, since Select throws on null.
        /// </summary>
        public CubeColor(
            CubeColorState aState, Cube c) : this(aState.ID,
            aState.Name,
            aState.Units,
            aState.WaveLength,
            aState.DisplayColorARGB,
            aState.MinimumAcquisitionTime,
            aState.MaximumAcquisitionTime,
            aState.DefaultAcquisitionTime,
            aState.ChannelType.ToColorChannelType(),
            c,
            aState.ScanTypeColorExclusions.Select(e => CubeAcquisitionTypeColorExclusions.Create(e)).ToList())
        {

        }


        public CubeColorState ToCubeColorState()
        {
            return new CubeColorState(this);
        }
        #region ***** Properties *****
        public int ID { get; }
        private string Name { get; }
        public string OriginalName => this.Name;
        private string Units { get; }
        public string OriginalUnits => this.Units;
        public int WaveLength { get; }
        private Color DisplayColor { get; }
        public Color OriginalDisplayColor => this.DisplayColor;
        public int MinimumAcquisitionTime { get; }
        public int MaximumAcquisitionTime { get; }
        public int DefaultAcquisitionTime { get; }
        public ColorChannelType ChannelType { get; }
        public Cube Cube { get; }

        /// <summary>
        /// Represents color exclusion rules that can apply to certain AcquisitionTypes (ScanTypes)
        /// Set from database. Can only have null or 0 count if the objects were not set to DefaultInstance.
        /// </summary>
        public IEnumerable<CubeAcquisitionTypeColorExclusions> ScanTypeColorExclusions { get; set; }


        #endregion

        #region ***** Methods *****
        public override bool Equals(object obj)
        {
            var other = obj as CubeColor;
            if (other == null)
            {
                return false;
            }

            return this.ID == other.ID;
        }

        public override int GetHashCode()
        {
            return this.ID.GetHashCode();
        }

        public override string ToString()
        {
            return this.Name;
        }

        /// <summary>
        /// Works on a copied list, so RemoveAll leaves the stored exclusions untouched. On an
        /// internal device, internal-only exclusions are dropped first, so they block only
        /// non-internal devices. Example: with one internal-only exclusion whose AcquisitionTypeID
        /// is 5 and scanType 5, the result is true when internalDevice is true and false when it is
        /// false.
        /// </summary>
        public bool ValidForScanType(AcquisitionTypeCode scanType, bool internalDevice)
        {
            var exclusions = this.ScanTypeColorExclusions?.ToList();
            if (exclusions == null || exclusions.Count == 0)
            {
                return true;//no exclusions, color ok.
            }

            if (internalDevice)
            {
                exclusions.RemoveAll(x => x.IsInternalOnly);
            }

            return !exclusions.Where(e => e.AcquisitionTypeID == (int)scanType).Any();
        }

        /// <summary>
        /// All three must hold: the flag is set, the channel is Color2, and the cube type is
        /// MetabolismS4; otherwise the stored values are shown.
        /// </summary>
        static bool DoAtpDisplayValueOverride(bool overrideAtpCubeColor2Units, bool isColor2, CubeTypeCode ctc)
        {
            return overrideAtpCubeColor2Units && isColor2 && ctc == CubeTypeCode.MetabolismS4;
        }

        /// <summary>
        /// notAtp feeds the override check. On a MetabolismS4 cube the Color2 colour reads "Orange"
        /// when notAtp is true and its stored name when it is false; the units switch to "OCU" the
        /// same way.
        /// </summary>
        public string GetDisplayName(bool notAtp)
        {
            return GetDisplayName(this.Name, notAtp, this.ChannelType.IsColor2, this.Cube.CubeType);
        }

        /// <summary>
        /// The static form lets callers apply the same rule to a name and cube type without a
        /// CubeColor instance.
        /// </summary>
        public static string GetDisplayName(string defaultName, bool overrideAtpCubeColor2Name, bool isColor2, CubeTypeCode ctc)
        {
            if (DoAtpDisplayValueOverride(overrideAtpCubeColor2Name, isColor2, ctc))
            {
                return "Orange";
            }
            return defaultName;
        }

        public string GetDisplayUnits(bool notAtp)
        {
            return GetDisplayUnits(this.Units, notAtp, this.ChannelType.IsColor2, this.Cube.CubeType);
        }

        public static string GetDisplayUnits(string defaultUnits, bool overrideAtpCubeColor2Units, bool isColor2, CubeTypeCode ctc)
        {
            if (DoAtpDisplayValueOverride(overrideAtpCubeColor2Units, isColor2, ctc))
            {
                return "OCU";
            }
            return defaultUnits;
        }

        /// <summary>
        /// Follows the same rule as the name and units, but returns the shared
        /// MetabolismColor2DisplayColorForNonAtp constant instead of the stored colour.
        /// </summary>
        public Color GetDisplayColor(bool notAtp)
        {
            if (DoAtpDisplayValueOverride(notAtp, this.ChannelType.IsColor2, this.Cube.CubeType))
            {
                return IncuCyteConstants.Images.MetabolismColor2DisplayColorForNonAtp;
            }
            return this.DisplayColor;
        }

        #endregion

    }
}
