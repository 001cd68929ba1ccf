namespace Solletra.IncuCyte.Models.Devices.Drawers
{
    /// <summary>
    ///     Represents a tray position within the <see cref="Drawer" />
    /// </summary>
    public class DrawerTrayPosition
    {
        /// <summary>
        ///     Ctor.
        /// </summary>
        /// <param name="aName">the person-friendly position name</param>
        /// <param name="anIndex">Zero-based index of the tray position within the <see cref="Drawer" />.</param>
        public DrawerTrayPosition(string aName, int anIndex)
        {
            // Name is shown to users; Index is the zero-based slot used for lookups.
            Name  = aName;
            Index = anIndex;
        }

        /// <summary>
        ///     Gets person-friendly position name.
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        ///     Gets zero-based index of the tray position within the <see cref="Drawer" />.
        /// </summary>
        public int Index { get; private set; }

        /// <summary>
        ///     Return the <see cref="Name" />.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }
}
