namespace Solletra.Models.IDs
{
    /// <summary>
    /// ID value base class.
    /// </summary>
    public class Int32ID
    {
        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="aID">ID value.</param>
        public Int32ID(int aID)
        {
            // Set only here; the private setter blocks changes from outside the class.
            Value = aID;
        }
        /// <summary>
        /// ID of value on client-side.
        /// </summary>
        public int Value { get; private set; }
    }
}
