/*
 * Holds a pixel calibration as a unit label plus separate X and Y factors; FromMicrons builds the
 * square-pixel case where both factors equal one microns-per-pixel value.
 */
using BitMiracle.LibTiff.Classic;
using System;

namespace Solletra.IncuCyte.Models.Domain.Images
{
    public class ImageCalibration
    {
        public String Unit;
        public float CalibrationX;
        public float CalibrationY;

        public ImageCalibration(String unit, float calibX, float calibY)
        {
            // Only the unit is checked; zero or negative factors pass unchanged.
            SnAssert.NotNull(unit);
            Unit = unit;
            CalibrationX = calibX;
            CalibrationY = calibY;
        }

        public static ImageCalibration FromMicrons(float micronsPerPixel)
        {
            return new ImageCalibration(
                unit: "µm/pixel",
                calibX: micronsPerPixel,
                calibY: micronsPerPixel);
        }
    }
}
