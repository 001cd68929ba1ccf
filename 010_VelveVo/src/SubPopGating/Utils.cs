/*
 * Packs four gating flags into a bit-coded class ID, with an overload that adds a fifth flag.
 */
namespace VelveVo.SubPopGating
{
    public static class Utils
    {
        public static int getClassId(bool area, bool eccentricity, bool flr1MeanIntensity, bool flr2MeanIntensity)
        {
            int nAreaID = 0;
            if (area) nAreaID = 1;

            int nEccId = 0;
            if (eccentricity) nEccId = 2;

            int nFlr1ID = 0;
            if (flr1MeanIntensity) nFlr1ID = 1 << 2;

            int nFlr2ID = 0;
            if (flr2MeanIntensity) nFlr2ID = 1 << 3;

            // Area adds 1, eccentricity 2, flr1 4 and flr2 8. The values are distinct bits, so the
            // sum is a unique ID from 0 to 15; for example, area with flr2 gives 9.
            return nFlr2ID + nFlr1ID + nEccId + nAreaID;
        }

        /// <summary>
        /// With a third fluorescence channel, flr3 sets the next bit, 16, so ids run from 0 to 31.
        /// </summary>
        public static int getClassId(bool area, bool eccentricity, bool flr1MeanIntensity, bool flr2MeanIntensity, bool flr3MeanIntensity)
        {
            int nFlr3ID = 0;
            if (flr3MeanIntensity) nFlr3ID = 1 << 4;

            // For example, flr3 with area gives 17.
            return nFlr3ID + getClassId(area, eccentricity, flr1MeanIntensity, flr2MeanIntensity);
        }
    }
}
