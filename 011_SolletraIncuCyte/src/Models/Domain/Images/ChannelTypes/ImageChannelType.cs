using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Scans.Channels;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace Solletra.IncuCyte.Models.Domain.Images.ChannelTypes
{
    /// <summary>
    /// Base class for image channel type strategy classes.
    /// </summary>
    public abstract class ImageChannelType : EnumClass
    {
        #region Services

        /// <summary>
        /// Gets all of the image channel types.
        /// </summary>
        /// <returns>The image channel types.</returns>
        public static IEnumerable<ImageChannelType> All
        {
            // Each code is mapped to its strategy instance lazily, every time the sequence is
            // enumerated.
            get
            {
                return AllCodes.Select(x => x.ToImageChannelType());
            }
        }

        /// <summary>
        /// Gets all of the image channel type codes.
        /// </summary>
        /// <returns>The image channel type codes.</returns>
        public static IEnumerable<ImageChannelTypeCode> AllCodes
        {
            // The zero enum value is left out, so that value never appears in All.
            get
            {
                return TypeHelper.GetAllEnumValsExcept0<ImageChannelTypeCode>();
            }
        }

        #endregion Services

        #region Properties


        /// <summary>
        /// Gets the corresponding image channel type code.
        /// </summary>
        public abstract ImageChannelTypeCode Code { get; }

        /// <summary>
        /// Gets the corresponding image type.
        /// </summary>
        /// <returns>The image type.</returns>
        public abstract ScanVesselImageType GetSinglePlaneImageType();

        /// <summary>
        /// Gets the image types associated with a CHEMO image channel for both focus planes.
        /// </summary>
        /// <returns></returns>
        public abstract IEnumerable<ScanVesselImageType> GetChemoDualPlaneImageTypes();
        #endregion Properties

        #region Publics

        /// <summary>
        /// Overriden to confirm equivalence.
        /// </summary>
        /// <param name="aObj"></param>
        /// <returns>True if the values are equivalent.</returns>
        public override bool Equals(object aObj)
        {
            // Equality is by concrete type only, so every instance of the same strategy subclass
            // counts as equal regardless of its state.
            return aObj != null && this.GetType() == aObj.GetType();
        }

        /// <summary>
        /// Overriden to support <see cref="Equals"/>.
        /// </summary>
        /// <returns>The hash code.</returns>
        public override int GetHashCode()
        {
            // Hashing by type keeps GetHashCode consistent with the type-only Equals.
            return GetType().GetHashCode();
        }

        /// <summary>
        /// Gets a developer like representation of the instance.
        /// </summary>
        /// <returns>A string representation of the instance.</returns>
        public override string ToString()
        {
            // ToString returns the subclass's Description, so it is as stable as that text.
            return this.Description;
        }

        /// <summary>
        /// Gets the image size of the scan image channel set.
        /// </summary>
        /// <param name="set">The scan image channel set.</param>
        /// <returns>The image size.</returns>
        public ImageSize GetImageSize(IScanImageChannelSet set)
        { return set.ImageSize; }

        /// <summary>
        /// Gets the description of the image channel.
        /// </summary>
        public abstract string Description { get; }

        /// <summary>
        /// Implementation specific method that retrieves the actual cube color name (e.g. Green) for this image channel type.
        /// </summary>
        /// <param name="c">The cube select.</param>
        /// <param name="notAtp">True if colors must correspond to cube wavelength.</param>
        /// <returns>The name.</returns>
        public abstract string GetChannelName(Cube c, bool notAtp);

        /// <summary>
        /// Gets the scan image channel
        /// </summary>
        /// <param name="set">The scan image channel set.</param>
        /// <returns></returns>
        public abstract ScanImageChannel GetScanImageChannel(IScanImageChannelSet set);

        /// <summary>
        /// Such a notfication is being placed on other containers of this type.
        /// </summary>
        [Conditional("DEBUG")]
        private void TrackContainer()
        {
        }
        #endregion Publics

        #region Collapsed Byte Code
        /// <summary>
        /// True if the image type is phase.
        /// </summary>
        public virtual bool IsPhase => false;

        /// <summary>
        /// True if the image type is color1.
        /// </summary>
        public virtual bool IsColor1 => false;
        
        /// <summary>
        /// True if the image type is color2.
        /// </summary>
        public virtual bool IsColor2 => false;

        /// <summary>
        /// True if the image type is color3.
        /// </summary>
        public virtual bool IsColor3 => false;
        #endregion
    }
}
