namespace Solletra.IncuCyte.Server.DomainModel
{
    /// <summary>
    /// Interface is implemented by all custom property classes.  Provides read-only access.
    /// </summary>
    public interface ICustomProperty_get
    {
        /// <summary>
        /// Attribute or name property retrieved as a string value.
        /// </summary>
        string NameString
        {
            get;
        }

        /// <summary>
        /// Custom property value retrieved as a string value.
        /// </summary>
        string ValueString
        {
            get;
        }

        /// <summary>
        /// Indicates whether the name (attribute) of one property object
        /// is equal to the name (attribute) of another property object.
        /// </summary>
        bool IsNameEqualTo(ICustomProperty_get property);
    }
}
