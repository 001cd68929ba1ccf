/*
 * Overall job statuses starting at 1, so a default zero matches none; completion has plain,
 * with-errors and can't-do forms.
 */
namespace Solletra.IncuCyte.Models.Domain.Jobs
{
    public enum JobStatusTypeCode
    {
        // ReSharper disable InconsistentNaming
        Incomplete = 1,
        Complete = 2,
        CompleteWithErrors = 3,
        Continuing = 4,
        CompleteCantDo = 5,
        LicenseExpired = 6
        // ReSharper restore InconsistentNaming
    }
}
