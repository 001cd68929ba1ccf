/*
 * Supplies the ILocalSystemInfo used by the Windows layer. It is created on the first read of
 * LocalSystemInfo and then cached for the factory's lifetime. The isTest flag chosen at
 * construction decides whether that instance is a real LocalSystemInfo or a TestLocalSystemInfo
 * with a fixed primary-screen size.
 */
using System.Drawing;
using Solletra.Win.LocalSystem;

namespace Solletra.Win
{
    public class SolletraWinFactory
    {
        private ILocalSystemInfo _localSystemInfo;
        private bool _isTest;

        public SolletraWinFactory(bool isTest)
        {
            _localSystemInfo = null;
            _isTest = isTest;
        }
        /// <summary>
        /// The parameterless constructor yields the real, non-test info.
        /// </summary>
        public SolletraWinFactory() : this(false) { }

        #region LocalSystemInfo

        public ILocalSystemInfo LocalSystemInfo
        {
            get
            {
                if (_localSystemInfo == null)
                {
                    if (_isTest)
                        _localSystemInfo = GetTestLocalSystemInfo();
                    else
                        _localSystemInfo = GetLocalSystemInfo();
                }

                return _localSystemInfo;
            }
        }

        private ILocalSystemInfo GetLocalSystemInfo()
        {
            return new LocalSystemInfo();
        }

        private ILocalSystemInfo GetTestLocalSystemInfo()
        {
            // Retrieved from a Windows 7 laptop (Hewlett-Packard):
            //  MonitorList.Count == 1
            //  Monitors[0]
            //      PixelDensity_IN      77.711c
            //      WorkingArea.Width   1585
            //      WorkingArea.Height   807
            var info = new TestLocalSystemInfo();
            info.LoadRealValues();                 // This will return emtpy collections -- since the computer that generated them is not here

            // Whatever LoadRealValues filled in, the primary working area is forced to 800 by 600
            // pixels, not the 1585 by 807 listed above.
            info.PrimaryScreen_WorkingArea_Size_pixels = new Rectangle(0, 0, 800, 600);

            return info;
        }

        #endregion // LocalSystemInfo
    }
}
