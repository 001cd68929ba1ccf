/*
 * Archival status of a vessel; zero means not archived.
 */
namespace Solletra.IncuCyte.Models.Domain.Vessels
{
    public enum ArchivalStatusCode
    {
        NotArchived = 0,
        ArchivedWithErrors = 1,
        IncompleteArchive = 2,
        ArchivedSuccessfully = 3
    }
}
