namespace Solletra.IncuCyte.Server.DomainModel
{
    /// <summary>
    /// Contains all the different types of vessel categories at the moment supported
    /// by the applications.
    /// </summary>
    /// 
    /// <remarks>
    /// These values must match what is in the database. Warning, this is 
    /// explicitly being cast to an integer in the code.
    /// </remarks>
    public enum VesselTypeCategory : int
    {
        Flask = 0,
        Plate = 1,
        Dish = 2,
        Slide = 3,
    }
}
