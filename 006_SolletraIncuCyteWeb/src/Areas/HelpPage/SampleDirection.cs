namespace Solletra.IncuCyte.Web.Areas.HelpPage
{
    /// <summary>
    ///     Indicates whether the sample is used for request or response
    /// </summary>
    public enum SampleDirection
    {
        /// <summary>
        /// Chooses whether a help-page sample shows a request body or a response body.
        /// </summary>
        Request = 0,

        Response = 1
    }
}
