/*
 * Runs the action only where calling code defines DEBUG; otherwise the calls vanish.
 */
using System;
using System.Diagnostics;


namespace Solletra.Win
{
    public class SnWinDebug
    {
        [Conditional("DEBUG")]
        public static void Do(Action a)
        {
            a.Invoke();
        }
    }
}
