namespace Solletra.IncuCyte.Models.Domain.PlateMaps
{
    /// <summary>
    /// This enumeration exists because each WellItem can specify what to do when an existing WellItem
    /// already exists in the well. The WellItem instance is independent of the Well, so WellItems cannot
    /// reference Wells. 
    /// </summary>
    public enum AddWellItemActionCode
    {
        Add,
        ReplaceDuplicate,
        RefuseDuplicate
    }

    public static class AddWellItemActionCodeExtensions
    {
        /// <summary>
        /// True when Add changed the item list, including a replacement; false for a refused
        /// duplicate.
        /// </summary>
        public static bool WellItemsChanged(this AddWellItemActionCode code)
        {
            return code == AddWellItemActionCode.Add 
                || code == AddWellItemActionCode.ReplaceDuplicate;
        }
    }
}
