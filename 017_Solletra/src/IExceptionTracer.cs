using System;

namespace Solletra
{
    /// <summary>
    /// Writes an exception, its notable details and inner exceptions to the trace.
    /// </summary>
    public interface IExceptionTracer
    {
        string Format(Exception ex, string handlingLocationDescription);
        void WriteLine(Exception ex, string handlingLocationDescription = null);
    }
}
