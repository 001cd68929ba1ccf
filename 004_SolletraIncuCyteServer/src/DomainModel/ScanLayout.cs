namespace Solletra.IncuCyte.Server.DomainModel
{
    using System.Collections.Generic;

    /// <summary>
    /// Class ScanLayout - Represents a collection of trays containing vessels in a specific
    /// arrangement.
    /// </summary>
    public class ScanLayout
    {
        #region Data
        private int scanLayoutID;
        private List<Tray> trays = new List<Tray>();
        #endregion Data

        #region Construction
        public ScanLayout()
        {
        }

        public ScanLayout(int scanLayoutID)
        {
            this.scanLayoutID = scanLayoutID;
        }
        #endregion Construction

        #region Properties
        /// <summary>
        /// Unique scan layout ID.
        /// </summary>
        public int ScanLayoutID
        {
            get
            {
                return scanLayoutID;
            }

            set
            {
                scanLayoutID = value;
            }
        }

        /// <summary>
        /// List of trays.
        /// </summary>
        public List<Tray> Trays
        {
            get
            {
                return trays;
            }

            set
            {
                trays = value;
            }
        }
        #endregion Properties

        #region Methods
        /// <summary>
        /// Returns all vessels in the scan layout. Not ordered in any way.
        /// </summary>
        public List<Vessel> GetVessels()
        {
            List<Vessel> vessels = new List<Vessel>();
            foreach (Tray t in this.Trays)
            {
                foreach (Cutout c in t.Cutouts)
                {
                    if (c.Vessel != null)
                    {
                        vessels.Add(c.Vessel);
                    }
                }
            }

            return vessels;
        }

        /// <summary>
        /// Returns the first non null vessel in the scan layout or null.
        /// </summary>
        public Vessel GetFirstVessel()
        {
            foreach (Tray t in this.Trays)
            {
                foreach (Cutout c in t.Cutouts)
                {
                    if (c.Vessel != null)
                    {
                        return c.Vessel;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// If the scan layout contains null trays then add an empty tray.
        /// </summary>
        public void ConvertNullToEmptyTray()
        {
            for (int t = 0; t < this.Trays.Count; t++)
            {
                if (this.Trays[t] == null)
                {
                    this.Trays[t] = Tray.GetEmptyTray();
                }
            }
        }
        #endregion Methods
    }
}
