/*
 * Holds fixed values shared by the app: a package file name, dialog keys, a timeout for cube
 * operations, a label suffix, two display texts and a chain of server URLs. The URLs build on one
 * another: ServerBaseUrl feeds ApiUrl, which feeds the device, filter module and FrontPanel URLs,
 * and the FrontPanel URL feeds SystemToolApiUrl. Const members are fixed at compile time and
 * copied into the code that reads them, so changing one means rebuilding its readers. The static
 * readonly members are computed once, when the class is first initialised at run time, and never
 * change afterwards.
 */
namespace Core
{
    public static class Constants
    {
        /// <summary>
        /// File name of an Android package, kept as a const string with no directory part.
        /// </summary>
        public const string ApplicationApkName = "incucyte.zoomplus.frontpanel-Aligned.apk";

        /// <summary>
        /// Each dialog key spells exactly its field name, so nameof(StatusDialog) and StatusDialog
        /// give the same string, and likewise for the six keys below.
        /// </summary>
        public const string StatusDialog = "StatusDialog";
        public const string LoadingDialog = "LoadingDialog";
        public const string ConfirmDialog = "ConfirmDialog";
        public const string ErrorDialog = "ErrorDialog";
        public const string TestResult = "TestResult";
        public const string CubeFailDialog = "CubeFailDialog";
        public const string CubeSuccessDialog = "CubeSuccessDialog";

        /// <summary>
        /// Timeout for cube operations, in seconds by its name. It is static readonly rather than
        /// const, so it is read at run time and cannot appear in attributes, switch cases or
        /// default parameter values.
        /// </summary>
        public static readonly int TimeoutCubeOperationsSeconds = 90;

        /// <summary>
        /// Starts with a space so it can be appended directly to a name: "Red" + OpticalModuleTag
        /// gives "Red Optical Module".
        /// </summary>
        public const string OpticalModuleTag = " Optical Module";

        /// <summary>
        /// Fallback host used by ServerBaseUrl when FRONTPANEL_SERVER is unset. As a const it
        /// exists before any static readonly field is initialised, so it can sit anywhere relative
        /// to ServerBaseUrl. Only a missing variable selects it, and a variable set to an empty
        /// string is used as it stands.
        /// </summary>
        public const string ServerIpAddress = "192.168.72.4";

        /// <summary>
        /// Static readonly fields initialise in the order they are written. Each URL here uses the
        /// one above, so moving a field above its source concatenates null as an empty string and
        /// drops the prefix. The trailing slash lets each segment be appended directly. The
        /// FRONTPANEL_SERVER environment variable (host[:port]) points the panel at another machine.
        /// </summary>
        public static readonly string ServerBaseUrl = "http://" + (System.Environment.GetEnvironmentVariable("FRONTPANEL_SERVER") ?? ServerIpAddress) + "/incucytews/";

        /// <summary>
        /// With the variable unset, ApiUrl is the fallback host's base path followed by "Api/". The
        /// host, and so every URL derived from it, is fixed when the type is initialised, and
        /// setting the variable later has no effect.
        /// </summary>
        public static readonly string ApiUrl = ServerBaseUrl + "Api/";

        /// <summary>
        /// Device endpoints: ServerBaseUrl + "Api/device/". Segments keep the case written here,
        /// lower case for device and filtermodule and Pascal case for FrontPanel.
        /// </summary>
        public static readonly string DeviceApiUrl = ApiUrl + "device/";

        /// <summary>
        /// Filter module endpoints: ServerBaseUrl + "Api/filtermodule/", one word with no
        /// separator.
        /// </summary>
        public static readonly string FilterModuleApiUrl = ApiUrl + "filtermodule/";

        /// <summary>
        /// Built from ApiUrl and then reused as the base of SystemToolApiUrl, so it must stay above
        /// that field.
        /// </summary>
        public static readonly string FrontPanelApiUrl = ApiUrl + "FrontPanel/";

        /// <summary>
        /// Three levels deep: ServerBaseUrl + "Api/FrontPanel/SystemTools/". It builds on
        /// FrontPanelApiUrl rather than ApiUrl, so changing the FrontPanel segment moves this URL
        /// too.
        /// </summary>
        public static readonly string SystemToolApiUrl = FrontPanelApiUrl + "SystemTools/";

        /// <summary>
        /// Forty copies of one paragraph. Each is prefixed with its number from 1 to 40, with no
        /// space before the first word, and followed by two newlines, so the text ends with a blank
        /// line. Because it is a const, the whole string is embedded in every assembly that reads
        /// it.
        /// </summary>
        public const string ReallyLongMultiLineText = "1This is the song that never ends. Yes it goes on and on my friends. Some people started singing it not knowing what it was, and they'll continue singing it forever just because: \n\n2This is the song that never ends. Yes it goes on and on my friends. Some people started singing it not knowing what it was, and they'll continue singing it forever just because: \n\n3This is the song that never ends. Yes it goes on and on my friends. Some people started singing it not knowing what it was, and they'll continue singing it forever just because: \n\n4This is the song that never ends. Yes it goes on and on my friends. Some people started singing it not knowing what it was, and they'll continue singing it forever just because: \n\n5This is the song that never ends. Yes it goes on and on my friends. Some people started singing it not knowing what it was, and they'll continue singing it forever just because: \n\n6This is the song that never ends. Yes it goes on and on my friends. Some people started singing it not knowing what it was, and they'll continue singing it forever just because: \n\n7This is the song that never ends. Yes it goes on and on my friends. Some people started singing it not knowing what it was, and they'll continue singing it forever just because: \n\n8This is the song that never ends. Yes it goes on and on my friends. Some people started singing it not knowing what it was, and they'll continue singing it forever just because: \n\n9This is the song that never ends. Yes it goes on and on my friends. Some people started singing it not knowing what it was, and they'll continue singing it forever just because: \n\n10This is the song that never ends. Yes it goes on and on my friends. Some people started singing it not knowing what it was, and they'll continue singing it forever just because: \n\n11This is the song that never ends. Yes it goes on and on my friends. Some people started singing it not knowing what it was, and they'll continue singing it forever just because: \n\n12This is the song that never ends. Yes it goes on and on my friends. Some people started singing it not knowing what it was, and they'll continue singing it forever just because: \n\n13This is the song that never ends. Yes it goes on and on my friends. Some people started singing it not knowing what it was, and they'll continue singing it forever just because: \n\n14This is the song that never ends. Yes it goes on and on my friends. Some people started singing it not knowing what it was, and they'll continue singing it forever just because: \n\n15This is the song that never ends. Yes it goes on and on my friends. Some people started singing it not knowing what it was, and they'll continue singing it forever just because: \n\n16This is the song that never ends. Yes it goes on and on my friends. Some people started singing it not knowing what it was, and they'll continue singing it forever just because: \n\n17This is the song that never ends. Yes it goes on and on my friends. Some people started singing it not knowing what it was, and they'll continue singing it forever just because: \n\n18This is the song that never ends. Yes it goes on and on my friends. Some people started singing it not knowing what it was, and they'll continue singing it forever just because: \n\n19This is the song that never ends. Yes it goes on and on my friends. Some people started singing it not knowing what it was, and they'll continue singing it forever just because: \n\n20This is the song that never ends. Yes it goes on and on my friends. Some people started singing it not knowing what it was, and they'll continue singing it forever just because: \n\n21This is the song that never ends. Yes it goes on and on my friends. Some people started singing it not knowing what it was, and they'll continue singing it forever just because: \n\n22This is the song that never ends. Yes it goes on and on my friends. Some people started singing it not knowing what it was, and they'll continue singing it forever just because: \n\n23This is the song that never ends. Yes it goes on and on my friends. Some people started singing it not knowing what it was, and they'll continue singing it forever just because: \n\n24This is the song that never ends. Yes it goes on and on my friends. Some people started singing it not knowing what it was, and they'll continue singing it forever just because: \n\n25This is the song that never ends. Yes it goes on and on my friends. Some people started singing it not knowing what it was, and they'll continue singing it forever just because: \n\n26This is the song that never ends. Yes it goes on and on my friends. Some people started singing it not knowing what it was, and they'll continue singing it forever just because: \n\n27This is the song that never ends. Yes it goes on and on my friends. Some people started singing it not knowing what it was, and they'll continue singing it forever just because: \n\n28This is the song that never ends. Yes it goes on and on my friends. Some people started singing it not knowing what it was, and they'll continue singing it forever just because: \n\n29This is the song that never ends. Yes it goes on and on my friends. Some people started singing it not knowing what it was, and they'll continue singing it forever just because: \n\n30This is the song that never ends. Yes it goes on and on my friends. Some people started singing it not knowing what it was, and they'll continue singing it forever just because: \n\n31This is the song that never ends. Yes it goes on and on my friends. Some people started singing it not knowing what it was, and they'll continue singing it forever just because: \n\n32This is the song that never ends. Yes it goes on and on my friends. Some people started singing it not knowing what it was, and they'll continue singing it forever just because: \n\n33This is the song that never ends. Yes it goes on and on my friends. Some people started singing it not knowing what it was, and they'll continue singing it forever just because: \n\n34This is the song that never ends. Yes it goes on and on my friends. Some people started singing it not knowing what it was, and they'll continue singing it forever just because: \n\n35This is the song that never ends. Yes it goes on and on my friends. Some people started singing it not knowing what it was, and they'll continue singing it forever just because: \n\n36This is the song that never ends. Yes it goes on and on my friends. Some people started singing it not knowing what it was, and they'll continue singing it forever just because: \n\n37This is the song that never ends. Yes it goes on and on my friends. Some people started singing it not knowing what it was, and they'll continue singing it forever just because: \n\n38This is the song that never ends. Yes it goes on and on my friends. Some people started singing it not knowing what it was, and they'll continue singing it forever just because: \n\n39This is the song that never ends. Yes it goes on and on my friends. Some people started singing it not knowing what it was, and they'll continue singing it forever just because: \n\n40This is the song that never ends. Yes it goes on and on my friends. Some people started singing it not knowing what it was, and they'll continue singing it forever just because: \n\n";
        /// <summary>
        /// Two sentences separated by \n\n, which shows as one blank line between them wherever
        /// newlines are honoured.
        /// </summary>
        public const string NoTestResults = "No test results can be displayed here.\n\nUse the IncuCyte GUI to view the results of the last test.";
    }
}
