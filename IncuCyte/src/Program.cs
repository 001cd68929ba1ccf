namespace IncuCyte
{
    using System;

    using Solletra.IncuCyte.Win;

    internal static class Program
    {
        /// <summary>
        /// Splash, connect dialog, then the main window; a single existing file argument opens a
        /// saved graph instead (IncuCyteWinProgram.StartIncuCyte).
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            IncuCyteWinProgram.DoMain(() => IncuCyteWinProgram.StartIncuCyte(args));
        }
    }
}
