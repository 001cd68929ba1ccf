using System;
using System.Globalization;
using System.Linq;
using System.Threading;

namespace Solletra.Globalization
{
    public static class SnCultureInfo
    {
        public static CultureInfo GetCultureInfoByName(string name, bool userUserOverrides)
        {
            SnAssert.NotNullOrEmpty(name);
            return new CultureInfo(name, userUserOverrides);
        }

        /// <summary>
        /// Gets the application culture information for the Sys culture.
        /// </summary>
        /// <returns>ApplicationCultureInformation object containing the culture information for the Sys culture.</returns>
        public static ApplicationCultureInformation GetCurrentUiCultureInfo()
        {
            // Refreshes cached culture data so recent changes to regional settings are picked up.
            Thread.CurrentThread.CurrentCulture.ClearCachedData();
            return new ApplicationCultureInformation(Thread.CurrentThread.CurrentCulture, TimeZoneInfo.Local);
        }

        private class CultureState
        {
            public CultureInfo Result { get; set; }
        }
        /// <summary>
        /// Gets the application culture information for the Sys culture.
        /// </summary>
        /// <returns>ApplicationCultureInformation object containing the culture information for the Sys culture.</returns>
        public static ApplicationCultureInformation GetCurrentSystemCultureInfo()
        {
            Thread.CurrentThread.CurrentCulture.ClearCachedData();
            // A new thread starts with the default culture rather than this thread's culture, so
            // it reports the system culture.
            var t = new Thread((state) => { (state as CultureState).Result = Thread.CurrentThread.CurrentCulture; });
            var cs = new CultureState();
            t.Start(cs);
            t.Join();
            return new ApplicationCultureInformation(cs.Result, TimeZoneInfo.Local);
        }

        public static string GetDateForCulture(DateTime dateTime, bool useUserOverrides, string format, string cultureName)
        {
            var currentCulture = Thread.CurrentThread.CurrentCulture;
            try
            {
                // Temporarily swaps the thread culture; the finally block restores it even if
                // formatting throws.
                Thread.CurrentThread.CurrentCulture = SnCultureInfo.GetCultureInfoByName(cultureName, useUserOverrides);
                return dateTime.ToString(format);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = currentCulture;
            }
        }
    }
}
