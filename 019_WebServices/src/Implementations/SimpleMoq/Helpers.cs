using Core;

namespace WebServices.Implementations.SimpleMoq
{
    /// <summary>
    /// Text shared by the fake services: long enough to need paging on the panel.
    /// </summary>
    public static class Helpers
    {
        public static readonly string DummyResults = Constants.ReallyLongMultiLineText;
    }
}
