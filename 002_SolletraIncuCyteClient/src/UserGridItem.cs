namespace Solletra.IncuCyte.Client
{
    /// <summary>
    /// One row of the security pages' user grid.
    /// </summary>
    public class UserGridItem
    {
        public int UserID { get; set; }

        public string UserName { get; set; }

        public string PermissionLevel { get; set; }

        public string UserType { get; set; }

        public bool Active { get; set; }
    }
}
