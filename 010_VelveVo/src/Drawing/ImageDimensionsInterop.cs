namespace VelveVo.Drawing
{
    public static class ImageDimensionsInterop
    {
        /// <summary>
        /// Returns the microns-per-pixel reported by the native imaging code for the given
        /// objective magnification factor.
        /// </summary>
        public static double GetMicronsPerPixel(double dblObjMagFactor)
        {
            return Module1.bec(dblObjMagFactor);
        }
    }
}
