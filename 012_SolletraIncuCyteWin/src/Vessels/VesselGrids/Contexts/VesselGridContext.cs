/*
 * Defines the per-grid context that holds a grid reference plus editable lists of column and
 * button settings, along with the small config classes those lists contain.
 */
using System;
using System.Collections.Generic;

namespace Solletra.IncuCyte.Win.Vessels.VesselGrids.Contexts
{
    public abstract class VesselGridContext
    {
        protected VesselGridContext(VesselGrid aGrid)
        {
            Grid = aGrid;
            // Both lists start empty rather than null, so entries can be added right after
            // construction.
            ColumnConfigs = new List<VesselGridColumnConfig>();
            ButtonConfigs = new List<VesselGridButtonConfig>();
        }

        protected VesselGrid Grid { get;private set; }

        public List<VesselGridColumnConfig> ColumnConfigs { get; private set; }
        public List<VesselGridButtonConfig> ButtonConfigs { get; private set; }
    }

    public class VesselGridColumnConfig
    {
        public VesselGridColumnConfig(DevExpress.XtraGrid.Columns.GridColumn aCol)
        {
                Column = aCol;
        }
        public DevExpress.XtraGrid.Columns.GridColumn Column { get; private set; }
        /// <summary>
        /// These public fields default to false until set, while the column itself is fixed at
        /// construction.
        /// </summary>
        public Boolean Visible;
        public Boolean AllowShowHide;
        public Boolean VisibleIndex0;
    }

    public class VesselGridButtonConfig
    {
        public VesselGridButtonConfig(DevExpress.XtraEditors.SimpleButton aButton)
        {
            Button = aButton;
        }
        public DevExpress.XtraEditors.SimpleButton Button { get; private set; }
    }
}
