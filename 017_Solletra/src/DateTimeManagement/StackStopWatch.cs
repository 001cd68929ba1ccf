using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Solletra.DateTimeManagement
{
    /// <summary>
    /// Nested timings per thread (see <see cref="AutoStopWatch"/>): Push starts timing an event,
    /// Pop ends the latest one and traces how long it took, indented by its depth.
    /// </summary>
    public static class StackStopWatch
    {
        [ThreadStatic]
        private static Stack<Tuple<string, Stopwatch>> _events;

        public static void Push(string eventName)
        {
            if (_events == null)
            {
                _events = new Stack<Tuple<string, Stopwatch>>();
            }
            _events.Push(Tuple.Create(eventName, Stopwatch.StartNew()));
        }

        public static void Pop()
        {
            if (_events == null || _events.Count == 0)
            {
                return;
            }
            Tuple<string, Stopwatch> timed = _events.Pop();
            SnTrace.WriteLine("{0}{1}: {2} ms", new string(' ', 2 * _events.Count), timed.Item1, timed.Item2.ElapsedMilliseconds);
        }
    }
}
