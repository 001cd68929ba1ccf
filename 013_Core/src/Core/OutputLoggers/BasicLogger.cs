/*
 * Thin wrappers over the Android log that write info messages, and write exceptions as error
 * entries.
 */
namespace Core.OutputLoggers
{
    public static class BasicLogger
    {
        public static void LogInfo(string tag, string message)
        {
            Android.Util.Log.Info(tag, message);
        }

        public static void LogException(System.Exception e, string tag = "Exception")
        {
            // The message and the stack trace go out as two separate entries under the same tag,
            // message first.
            Android.Util.Log.Error(tag, "Message: " + e.Message);
            Android.Util.Log.Error(tag, "Stack Trace: " + e.StackTrace);
        }
    }
}
