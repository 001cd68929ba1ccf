using System.Collections.Generic;

namespace Solletra.IncuCyte.Client.Models.GraphingExporting
{
    /// <summary>
    /// One object's intensity over the frames of a movie acquisition (or the mean over all
    /// objects for a summary trace).
    /// </summary>
    public class CellTrace
    {
        public class TracePoint
        {
            public TracePoint(double elapsedSeconds, double value)
            {
                ElapsedSeconds = elapsedSeconds;
                Value = value;
            }

            public double ElapsedSeconds { get; }
            public double Value { get; }
        }

        public CellTrace(int objectId)
        {
            ObjectID = objectId;
        }

        public int ObjectID { get; }

        public List<TracePoint> Points { get; } = new List<TracePoint>();
    }
}
