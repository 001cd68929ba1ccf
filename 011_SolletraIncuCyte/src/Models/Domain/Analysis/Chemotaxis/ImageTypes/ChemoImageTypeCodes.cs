namespace Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ImageTypes
{
    /// <summary>
    /// Combines the phase and color mask codes, so every value equals its source enum's value and
    /// casting between them is exact.
    /// </summary>
    public enum ChemoMaskTypeCode
    {
        ChemoPhaseTopMask = ChemoPhaseMaskTypeCode.ChemoPhaseTopMask,
        ChemoPhaseBottomMask = ChemoPhaseMaskTypeCode.ChemoPhaseBottomMask,
        ChemoColor1TopMask = ChemoColorMaskTypeCode.ChemoColor1TopMask,
        ChemoColor1BottomMask = ChemoColorMaskTypeCode.ChemoColor1BottomMask,
        ChemoColor2TopMask = ChemoColorMaskTypeCode.ChemoColor2TopMask,
        ChemoColor2BottomMask = ChemoColorMaskTypeCode.ChemoColor2BottomMask,
    }

    /// <summary>
    /// The phase codes 401 and 402 do not overlap the color codes that begin at 404.
    /// </summary>
    public enum ChemoPhaseMaskTypeCode
    {
        /// <summary>
        /// A Phase mask for the top zplane of a chemotaxis job.
        /// </summary>
        ChemoPhaseTopMask = 401,

        /// <summary>
        /// A Phase mask for the bottom zplane of a chemotaxis job.
        /// </summary>
        ChemoPhaseBottomMask = 402,
    }

    /// <summary>
    /// Mask codes are odd numbers from 405 to 411. Each one comes right after the preprocessed gray
    /// code for the same channel and plane.
    /// </summary>
    public enum ChemoColorMaskTypeCode
    {
        /// <summary>
        /// A FLR1 mask for the top zplane of a chemotaxis job.
        /// </summary>
        ChemoColor1TopMask = 405,

        /// <summary>
        /// A FLR1 mask for the bottom zplane of a chemotaxis job.
        /// </summary>
        ChemoColor1BottomMask = 407,

        /// <summary>
        /// A FLR2 mask for the top zplane of a chemotaxis job.
        /// </summary>
        ChemoColor2TopMask = 409,

        /// <summary>
        /// A FLR2 mask for the bottom zplane of a chemotaxis job.
        /// </summary>
        ChemoColor2BottomMask = 411,
    }

    /// <summary>
    /// Gray codes are even numbers from 404 to 410. They interleave with the mask codes, so a new
    /// code must not reuse any number in that range.
    /// </summary>
    public enum ChemoGrayImageTypeCode
    {
        /// <summary>
        /// A FLR1 preprocessed gray image for the top zplane of a chemotaxis job.
        /// </summary>
        ChemoColor1TopPreProc = 404,

        /// <summary>
        /// A FLR1 preprocessed gray image for the bottom zplane of a chemotaxis job.
        /// </summary>
        ChemoColor1BottomPreProc = 406,

        /// <summary>
        /// A FLR2 preprocessed gray image for the top zplane of a chemotaxis job.
        /// </summary>
        ChemoColor2TopPreProc = 408,

        /// <summary>
        /// A FLR2 preprocessed gray image for the bottom zplane of a chemotaxis job.
        /// </summary>
        ChemoColor2BottomPreProc = 410,
    }
}
