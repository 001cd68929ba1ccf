/*
 * Base for the colour channel types: each subclass supplies per-colour lookups and factories. This
 * class adds static enumeration of the colours, conversion to the colour code, a channel name that
 * falls back to Description, and merging of load exceptions when an image is unmixed with a
 * partner. CodeColor and AllColors route through ColorChannelTypeCodeExtensions, so the integer
 * values of the colour codes and the image channel codes must line up.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Images.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Images.Channels.Ons;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Scans.Channels;
using Solletra.IncuCyte.Models.Domain.Images.ScanVesselImages;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds;
using Solletra.IncuCyte.Models.Devices.Optics;

namespace Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes
{
    public abstract class ColorChannelType : ImageChannelType
    {
        public abstract CubeColor CubeColor(Cube c);
        #region GetImageChannelOn
        public abstract ImageChannelOn GetImageChannelOn(ImageChannelColorOnSet val);
        #endregion //GetImageChannelOn

        #region strings

        public abstract string ShortDescription { get; }

        #endregion //strings


        #region ToBackground - one for nsp, one for sp
        public abstract ColorImageType CreateSinglePlaneImageType();
        #endregion //ToBackground

        #region hooking express
        public abstract ColorBackgroundImageType CreateBackgroundSinglePlaneImageType();
        #endregion //hooking express
        #region messing w gistics

        /// <summary>
        /// Maps each code through ToColorChannelType lazily, so each enumeration resolves the types
        /// again.
        /// </summary>
        public static IEnumerable<ColorChannelType> AllColors { get { return AllCodeColors.Select(x => x.ToColorChannelType()); } }
        public static IEnumerable<ColorChannelTypeCode> AllCodeColors { get { return TypeHelper.GetAllEnumValsExcept0<ColorChannelTypeCode>(); } }
        public ColorChannelTypeCode CodeColor { get { return Code.ToColorChannelTypeCode(); } }

        /// <summary>
        /// The cube's display name wins when it has any non-whitespace text; a null cube colour or
        /// a blank name falls back to Description, for example "Color2" on the second colour.
        /// </summary>
        public override string GetChannelName(Cube c, bool notAtp)
        {
            var rslt = CubeColor(c)?.GetDisplayName(notAtp);
            if (!String.IsNullOrWhiteSpace(rslt)) return rslt;
            return Description;
        }

        public ImageChannelOn GetImageChannelOn(ProcDefImageStackSet set) { return this.GetImageChannelOn(set.Channels.Colors); }
        #endregion //messing w gistics
        #region goodly things

        /// <summary>
        /// With iRequireUnmix set, two errors become one ExceptionPairException and a single error
        /// passes through; without it, the partner's error is ignored. Example: unmix required and
        /// only the partner failed returns the partner's exception; the same case without the
        /// requirement returns null.
        /// </summary>
        protected Exception GetLoadException(Exception myLoadEx, bool iRequireUnmix, Exception unmixPartnerLoadEx)
        {
            if (iRequireUnmix)
            {
                if (myLoadEx != null && unmixPartnerLoadEx != null) { return new ExceptionPairException(myLoadEx, unmixPartnerLoadEx); }
                if (myLoadEx != null) { return myLoadEx; }
                if (unmixPartnerLoadEx != null) { return unmixPartnerLoadEx; }
                return null;
            }
            else
            {
                if (myLoadEx != null) { return myLoadEx; }
                return null;
            }
        }

        #endregion //goodly things
    }
}
