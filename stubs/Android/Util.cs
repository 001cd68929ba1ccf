// Stand-in for Android (Mono.Android): Android.Util.Log writes logcat-style lines to the console.
using System;

namespace Android.Util
{
    public static class Log
    {
        public static int Info(string tag, string msg)
        {
            return Write(Console.Out, 'I', tag, msg);
        }

        public static int Error(string tag, string msg)
        {
            return Write(Console.Error, 'E', tag, msg);
        }

        private static int Write(System.IO.TextWriter writer, char priority, string tag, string msg)
        {
            var line = string.Format("{0:HH:mm:ss.fff} {1}/{2}: {3}", DateTime.Now, priority, tag, msg);
            lock (typeof(Log))
            {
                writer.WriteLine(line);
            }
            // Returns the line's character count, whereas Android returns the bytes written to the
            // log.
            return line.Length;
        }
    }
}
