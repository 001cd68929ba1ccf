using System.Diagnostics.Contracts;

namespace Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes
{
    /// <summary>
    /// Numeric codes for analysis channels. The values are converted to and from int, so existing
    /// numbers must not change.
    /// </summary>
    public enum AlysChannelTypeCode
    {
        /// <summary>
        /// kAlysChannelType_kInvalid = 0,
        /// </summary>
        Invalid = 0,          // "Invalid"

        #region Legacy IC1
        /// <summary>
        /// kAlysChannelType_kRed = 1, or [Legacy IC1 Color 1, Earlier versions of this program called this Image 16.]
        /// </summary>
        Red = 1 ,	      // "Color 1"        - [Legacy IC1 Color 1, Earlier versions of this program called this Image 16.]

        /// <summary>
        /// kAlysChannelType_kGreen = 2, or [Legacy IC1 Color 2, Earlier versions of this program called this Image 31.]
        /// </summary>
        Green = 2,	      // "Color 2"        - [Legacy IC1 Color 2, Earlier versions of this program called this Image 31.]

        /// <summary>
        /// kAlysChannelType_kBlue = 3, or [Legacy IC1 Color 3, Earlier versions of this program called this Image 46.]
        /// </summary>
        Blue = 3,	      // "Color 3"        - [Legacy IC1 Color 3, Earlier versions of this program called this Image 46.]

        /// <summary>
        /// kAlysChannelType_kBrightField = 4
        /// </summary>
        BrightField = 4,  // "Phase"          - Previously kAlysChannelType_kBrightField

        /// <summary>
        /// kAlysChannelType_kNeuriteLength = 5
        /// </summary>
        NeuriteLength = 5,// "Neurite Length" - Previously kAlysChannelType_kNeuriteLength
        #endregion

        #region Common
        /// <summary>
        /// kAlysChannelType_kColor1 = 501
        /// </summary>
        C1 = 501,       // "Color1"

        /// <summary>
        /// kAlysChannelType_kColor2 = 502
        /// </summary>
        C2 = 502,       // "Color2"

        /// <summary>
        /// kAlysChannelType_kColor3 = 503
        /// </summary>
        C3 = 503,       // "Color3"

        /// <summary>
        /// kAlysChannelType_kColor1Bottom = 511
        /// </summary>
        C1Bottom = 511,

        /// <summary>
        /// kAlysChannelType_kColor2Bottom = 512
        /// </summary>
        C2Bottom = 512,

        /// <summary>
        /// kAlysChannelType_kColor3Bottom = 513
        /// </summary>
        C3Bottom = 513,
        #endregion

        #region DualPlane
        /// <summary>
        /// This is an artifact channel. It doesn't exist physically. Instead it is the result of a phase filter after inputing a phase image
        /// kAlysChannelType_kBrightField_EdgeDetectionFilter = 601
        /// </summary>
        BrightField_EdgeDetectionFilter = 601,

        #endregion
    }
}
