/*
 * A flat, field-based snapshot of a CubeColor. It holds the ID, name, units, emission wavelength,
 * display color as a packed ARGB int, the acquisition-time limits, the channel slot code and the
 * exclusion states. One constructor builds it from a CubeColor, and ToCubeColor rebuilds a
 * CubeColor bound to a given Cube.
 */
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Solletra.IncuCyte.Models.Devices.Optics
{
    public class CubeColorState : IHaveNameGetter
    {
        public int ID;

        public string Units;
        public int WaveLength;
        /// <summary>
        /// Holds Color.ToArgb(), with alpha in the top byte. For example, opaque pure red is stored
        /// as 0xFFFF0000, which is -65536 as a signed int.
        /// </summary>
        public int DisplayColorARGB;

        public int MinimumAcquisitionTime;
        public int MaximumAcquisitionTime;
        public int DefaultAcquisitionTime;

        public ColorChannelTypeCode ChannelType;
        /// <summary>
        /// The default is an empty list, but the full constructor replaces it with whatever list it
        /// receives, including null.
        /// </summary>
        public List<CubeAcquisitionTypeColorExclusionState> ScanTypeColorExclusions = new List<CubeAcquisitionTypeColorExclusionState>();

        public CubeColorState() { }

        public CubeColorState(int aID, string aName,
                                        string aUnits, int emissionWavelength_nm,
                                        Color displayColor,
                                    int minAcquisitionTime, int maxAcquisitionTime, int defaultAcquisitionTime,
                                        ColorChannelTypeCode colorPositionCode,
                                        List<CubeAcquisitionTypeColorExclusionState> colorExclusions)
        {
            // Only the name and units are checked. The acquisition times are not checked against
            // each other.
            SnAssert.NotNull(aName, aUnits);

            ID = aID;
            Name = aName;
            Units = aUnits;
            WaveLength = emissionWavelength_nm;
            DisplayColorARGB = displayColor.ToArgb();
            MinimumAcquisitionTime = minAcquisitionTime;
            MaximumAcquisitionTime = maxAcquisitionTime;
            DefaultAcquisitionTime = defaultAcquisitionTime;
            ChannelType = colorPositionCode;
            ScanTypeColorExclusions = colorExclusions;
        }

        /// <summary>
        /// Copies the Original name, units and display color and the channel type's CodeColor, and
        /// converts each exclusion through Create. A null cc throws NullReferenceException on the
        /// first member read.
        /// </summary>
        public CubeColorState(CubeColor cc) :  this(cc.ID, cc.OriginalName,
                                                cc.OriginalUnits, cc.WaveLength,
                                                cc.OriginalDisplayColor,
                                                cc.MinimumAcquisitionTime, cc.MaximumAcquisitionTime, 
                                                cc.DefaultAcquisitionTime,
                                                cc.ChannelType.CodeColor,
                                                cc.ScanTypeColorExclusions.Select(e => CubeAcquisitionTypeColorExclusionState.Create(e)).ToList())
        {

        }

        public CubeColor ToCubeColor(Cube c)
        {
            // Returns a new CubeColor on every call, linked to the cube passed in.
            return new CubeColor(this, c);
        }

        
        public string Name { get; set; }
    }
}
