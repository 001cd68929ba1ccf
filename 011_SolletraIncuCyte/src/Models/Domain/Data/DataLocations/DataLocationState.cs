/*
 * Pairs a data location ID with its string value as plain fields.
 */
namespace Solletra.IncuCyte.Models.Domain.Data.DataLocations
{
    public class DataLocationState
    {
        public int    DataLocationID;
        public string Value;
    }
}
