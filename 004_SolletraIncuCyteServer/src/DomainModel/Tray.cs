namespace Solletra.IncuCyte.Server.DomainModel
{
    using System.Collections.Generic;
    using System.Drawing;

    // This object is shared by the Surface Hardware Abstraction Layer Software
    // and the Instrument Access Software.  Care must be taken when updating
    // it to avoid breaking that contract.

    /// <summary>
    /// Class Tray - Encapsulates information about one tray and its cutouts.
    /// </summary>
    public class Tray
    {
        private List<Cutout> cutouts;
        private int trayTypeID;
        private string name;
        private SizeF size;
        private int idBits;
        private bool available;
        private float thickness;

        /// <summary>
        /// Initializes a new instance of the <see cref="Tray"/> class.
        /// </summary>
        public Tray()
        {
        }

        /// <summary>
        /// Gets or sets the cutouts.
        /// </summary>
        /// <value>The cutouts.</value>
        public List<Cutout> Cutouts
        {
            get { return this.cutouts; }
            set { this.cutouts = value; }
        }

        /// <summary>
        /// Gets or sets the tray type ID.
        /// </summary>
        /// <value>The trayTypeID.</value>
        public int TrayTypeID
        {
            get { return this.trayTypeID; }
            set { this.trayTypeID = value; }
        }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }

        /// <summary>
        /// Gets or sets the size.
        /// <example>
        ///     <para>
        ///     C-Flask 25
        ///     </para>
        ///     <para>
        ///     Height = 127.76f (5.03 inches in mm)
        ///     </para>
        ///     <para>
        ///     Length = 85.47f (3.35 inches in mm)
        ///     </para>
        /// </example>
        /// </summary>
        /// <value>The size.</value>
        public SizeF Size
        {
            get { return this.size; }
            set { this.size = value; }
        }

        /// <summary>
        /// Gets or sets the unique identifier bits.
        /// </summary>
        /// <value>The id bits.</value>
        public int IDBits
        {
            get { return this.idBits; }
            set { this.idBits = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="Tray"/> is available.
        /// </summary>
        /// <value><c>true</c> if available; otherwise, <c>false</c>.</value>
        public bool Available
        {
            get { return this.available; }
            set { this.available = value; }
        }

        /// <summary>
        /// Gets or sets the thickness.
        /// </summary>
        /// <value>The thickness.</value>
        public float Thickness
        {
            get { return this.thickness; }
            set { this.thickness = value; }
        }

        /// <summary>
        /// Returns a tray with tray type ID 0 (unassigned) and zero cutouts.
        /// </summary>
        public static Tray GetEmptyTray()
        {
            return new Tray() { TrayTypeID = 0, Cutouts = new List<Cutout>() };
        }
    }
}
