using System;
using VelveVo.Processing;
using Xunit;

namespace VelveVo.Tests
{
    // Mono's GDI+ makes no 16-bit greyscale bitmap, so the 32-bit image stands for the locked images here.
    public class LockedImageTests
    {
        private class Image : LockedImage_8u_C4
        {
            public Image() : base(2, 3) { }

            public bool BitmapReleased
            {
                get
                {
                    try { return _data.Width < 0; }
                    catch (ArgumentException) { return true; }
                }
            }
        }

        [Fact]
        public void DisposeReleasesTheBitmapTheImageMade()
        {
            var image = new Image();
            Assert.Equal(3u, image.NCols);

            image.Dispose();

            Assert.True(image.BitmapReleased);
        }
    }
}
