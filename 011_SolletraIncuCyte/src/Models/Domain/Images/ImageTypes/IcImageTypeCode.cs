/*
 * Numeric codes for image types. Acquired and computed planes use values below 100, background
 * images sit in the 100s, and each analysis gets its own block of hundreds as the section comments
 * mark, for example 301 to 308 for Basic Analyzer masks and 601 to 606 for scratch wound masks.
 * Values are explicit, so reordering members leaves them unchanged. Every member of
 * JobImageTypeCode uses the same number as the member here for that image, though the names do not
 * always match.
 */
namespace Solletra.IncuCyte.Models.Domain.Images.ImageTypes
{
    public enum IcImageTypeCode
    {
        PhaseSinglePlane = 1,
        Color1SinglePlane = 2,
        Color2SinglePlane = 3,
        ChemoPhaseTop = 4,
        ChemoPhaseBottom = 5,
        ChemoColor1Top = 6,
        ChemoColor1Bottom = 7,
        ChemoColor2Top = 8,
        ChemoColor2Bottom = 9,
        ChemoAcquisitionPoreMask = 10,
        ChemoPhaseTopStrengthImage = 11,
        ChemoPhaseBottomStrengthImage = 12,
        BrightFieldSinglePlane = 13,
        /// <summary>
        /// Value 14 is unused, so the plane codes jump from 13 to 15.
        /// </summary>
        ZaxisStdDev = 15,
        AdherentSubPopSeed = 16,
        Color3SinglePlane = 17,
        ChemoColor3Top = 18,
        ChemoColor3Bottom = 19,
        BrightFieldZMax = 20,
        //Background
        Color1BackgroundSinglePlane = 101,
        Color2BackgroundSinglePlane = 102,
        /// <summary>
        /// This Ssa background uses the 100s block with the other backgrounds, not the 900s block
        /// that holds the Ssa masks.
        /// </summary>
        SsaColor1MeanBackground = 103,
        Color3BackgroundSinglePlane = 104,
        //Angiogenesis
        AngTubeMask = 201,
        AngSkeletonMask = 202,
        AngNucleusMask = 203,
        //Basic Analyzer
        BaPhaseMask = 301,
        BaColor1Mask = 302,
        BaColor2Mask = 303,
        BaOverlap12Mask = 304,
        BaColor3Mask = 305,
        BaOverlap123Mask = 306,
        BaOverlap13Mask = 307,
        BaOverlap23Mask = 308,
        //Chemotaxis
        ChemoPhaseTopMask = 401,
        ChemoPhaseBottomMask = 402,
        ChemoPhasePoreMask = 403,
        ChemoColor1TopPreProc = 404,
        /// <summary>
        /// The chemotaxis top backgrounds use 111, 112 and 113, which fall in the background range
        /// rather than the 400s. Their members still sit among the chemotaxis masks, so member
        /// order does not follow value order.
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
        ChemoColorPoreMask = 412,
        ChemoColor3TopPreProc = 413,
        ChemoColor3TopBackground = 113,
        ChemoColor3TopMask = 414,
        ChemoColor3BottomPreProc = 415,
        ChemoColor3BottomMask = 416,
        ChemoColor3oreMask = 417,
        //NeuroTrack
        NtPhaseNeuriteMask = 501,
        NtPhaseCellMask = 502,
        NtNucleusMask = 503,
        NtColorNeuriteMask = 504,
        NtColorCellMask = 505,
        //ScratchWound
        SwPhaseMask = 601,
        SwInitialWoundMask = 602,
        SwWoundMask = 603,
        SwColor1Mask = 604,
        SwColor2Mask = 605,
        SwColor3Mask = 606,
        //Keepout
        AllWellKeepoutMask = 701,
        //Spheroid
        SphBrightFieldMask = 801,
        SphColor1Mask = 802,
        SphColor2Mask = 803,
        SphWholeObjectMask = 804,
        SphInvadingCellMask = 805,
        SphColor3Mask = 806,

        //SpheroidStainingAssay
        SsaColor1Mask = 901,
        SsaColor2Mask = 902,
        SsaColor3Mask = 903,

        //SubPopulationSingleRule 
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
        CorrectedBrightFieldImage = 1402,

        /// <summary>
        /// The calibration test images sit apart from the analysis blocks, at 10001 and 10002.
        /// </summary>
        CalTestPhase = 10001,
        CalTestColor = 10002
    }
}
