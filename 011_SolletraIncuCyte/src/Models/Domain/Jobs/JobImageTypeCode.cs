/*
 * Codes for the image types a job produces: background planes and analysis masks or derived
 * images. Each value also appears in IcImageTypeCode for the same image, but the NeuroTrack names
 * start with Nog here and Nt there. Raw planes, the keepout mask, the pore masks and the
 * calibration images have no code here. Members are listed by analysis, not by value.
 */
namespace Solletra.IncuCyte.Models.Domain.Jobs
{
    public enum JobImageTypeCode
    {
        //Background
        Color1BackgroundSinglePlane = 101,
        Color2BackgroundSinglePlane = 102,
        Color3BackgroundSinglePlane = 104,
        //Scratch Wound
        SwPhaseMask = 601,
        SwInitialWoundMask = 602,
        SwWoundMask = 603,
        //Basic Analyzer
        BaPhaseMask = 301,
        BaColor1Mask = 302,
        BaColor2Mask = 303,
        BaOverlap12Mask = 304,
        BaColor3Mask = 305,
        BaOverlap123Mask = 306,
        BaOverlap13Mask = 307,
        BaOverlap23Mask = 308,
        //Angiogenesis
        AngTubeMask = 201,
        AngSkeletonMask = 202,
        AngNucleusMask = 203,
        //NeuroTrack
        NogPhaseNeuriteMask = 501,
        NogPhaseCellMask = 502,
        NogNucleusMask = 503,
        NogColorNeuriteMask = 504,
        NogColorCellMask = 505,
        //Chemotaxis
        ChemoPhaseTopMask = 401,
        ChemoPhaseBottomMask = 402,
        ChemoColor1TopPreProc = 404,
        /// <summary>
        /// The top backgrounds use 111 to 113, outside the 400s of the other chemotaxis codes.
        /// </summary>
        ChemoColor1TopBackground = 111,
        ChemoColor1TopMask = 405,
        ChemoColor1BottomPreProc = 406,
        ChemoColor1BottomMask = 407,
        ChemoColor2TopPreProc = 408,
        ChemoColor2TopBackground = 112,
        ChemoColor2TopMask = 409,
        ChemoColor2BottomPreProc = 410,
        ChemoColor2BottomMask = 411,
        ChemoColor3TopPreProc = 413,
        ChemoColor3TopBackground = 113,
        ChemoColor3TopMask = 414,
        ChemoColor3BottomPreProc = 415,
        ChemoColor3BottomMask = 416,

        //Colors
        SwColor1Mask = 604,
        SwColor2Mask = 605,
        SwColor3Mask = 606,

        //Spheroid
        SphBrightFieldMask = 801,
        SphColor1Mask = 802,
        SphColor2Mask = 803,
        /// <summary>
        /// Listed before 804 and 805, so declaration order does not follow value order.
        /// </summary>
        SphColor3Mask = 806,
        SphWholeObjectMask = 804,
        /// <summary>
        /// Uses 805, the same value as SphInvadingCellMask in IcImageTypeCode.
        /// </summary>
        SphInvadingCellObjectMask = 805,

        //SpheroidStainingAssay
        SsaColor1Mask = 901,
        SsaColor2Mask = 902,
        SsaColor3Mask = 903,

        //SubpopulationSingleRule
        SubPopPhaseMask = 1001,
        SubPopGatingPhaseMask = 1002,

        //Adherent Subpopulation
        AdherentSeedMask = 1051,
        AdherentConfluenceMask = 1052,

        //Subpopulation Gating Analysis
        SubPopGatingMask = 1101,

        //ATP Analysis
        AtpPhaseMask = 1201,
        AtpColorMask = 1202,
        AtpRatioImage = 1203,
        AtpRatioCorrectedImage = 1204,

        //Organoid QC Analysis
        OqcBrightFieldMask = 1401,
        CorrectedBrightFieldImage = 1402
    }
}
