/*
 * Maps one row of the Layouts table for LINQ to SQL and adds lookups over the vessels the layout
 * holds. A layout owns trays through LayoutTrays, and each tray owns LayoutVessel rows;
 * FindVessel, LayoutVessels and ContainsSavedVessel all walk that two-level path in memory. Scans
 * link to a layout in two roles, through LayoutID and through ReferenceLayoutID, and schedule
 * groups link through LayoutID. Attach and detach callbacks on each EntitySet keep those links
 * consistent.
 */
namespace Solletra.IncuCyte.Models.Data.EntityFramework
{
    using System;
    using System.Linq;
    using System.Linq.Expressions;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlClient;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data.SqlServerCe;
    using System.Collections.Generic;

    [global::System.Data.Linq.Mapping.TableAttribute(Name="Layouts")]
    public class Layout : INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged
    {
        
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
        private int _LayoutID;
        
        private bool _CeDummyColumn;
        
        private EntitySet<LayoutTray> _LayoutTrays;
        
        private EntitySet<Scan> _Scans1;
        
        private EntitySet<Scan> _Scans;
        
        private EntitySet<ScheduleGroup> _ScheduleGroups;

        /// <summary>
        /// Searches the trays in set order and, within each tray, its LayoutVessel rows. It returns
        /// the Vessel of the first row whose VesselID matches, or null if no tray holds that ID.
        /// Walking the sets may load them from the database.
        /// </summary>
        public Vessel FindVessel(int vesselID)
        {
            foreach (var tray in LayoutTrays)
                foreach (var vessel in tray.LayoutVessels)
                    if (vessel.VesselID == vesselID)
                        return vessel.Vessel;
            return null;
        }

        /// <summary>
        /// A lazy iterator: nothing runs until enumeration, and each enumeration walks the trays
        /// again. It therefore reflects trays or vessels added since the last pass.
        /// </summary>
        public IEnumerable<LayoutVessel> LayoutVessels
        {
            get
            {
                foreach (var tray in LayoutTrays)
                    foreach (var vessel in tray.LayoutVessels)
                        yield return vessel;
            }
        }

	/// <summary>
	/// Matches on VesselID only, so a different Vessel object carrying the same ID counts as
	/// contained. A null vessel returns false before any lookup.
	/// </summary>
	public bool ContainsSavedVessel(Vessel vessel)
        {
            if (vessel == null)
                return false;
            return LayoutVessels.Where(v => v.VesselID == vessel.VesselID).Any();
        }

		/// <summary>
		/// Wires each EntitySet to its callbacks at construction, before any rows are added.
		/// </summary>
		public Layout()
        {
            this._LayoutTrays = new EntitySet<LayoutTray>(new Action<LayoutTray>(this.attach_LayoutTrays), new Action<LayoutTray>(this.detach_LayoutTrays));
            this._Scans1 = new EntitySet<Scan>(new Action<Scan>(this.attach_Scans1), new Action<Scan>(this.detach_Scans1));
            this._Scans = new EntitySet<Scan>(new Action<Scan>(this.attach_Scans), new Action<Scan>(this.detach_Scans));
            this._ScheduleGroups = new EntitySet<ScheduleGroup>(new Action<ScheduleGroup>(this.attach_ScheduleGroups), new Action<ScheduleGroup>(this.detach_ScheduleGroups));
        }
        
        /// <summary>
        /// Identity key assigned by the database. AutoSync.OnInsert reads it back into this
        /// property after the insert, so a new Layout holds 0 here until it is submitted.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LayoutID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        public int LayoutID
        {
            get
            {
                return this._LayoutID;
            }
            set
            {
                if ((this._LayoutID != value))
                {
                    this.SendPropertyChanging();
                    this._LayoutID = value;
                    this.SendPropertyChanged("LayoutID");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CeDummyColumn")]
        public bool CeDummyColumn
        {
            get
            {
                return this._CeDummyColumn;
            }
            set
            {
                if ((this._CeDummyColumn != value))
                {
                    this.SendPropertyChanging();
                    this._CeDummyColumn = value;
                    this.SendPropertyChanged("CeDummyColumn");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Layout_LayoutTray", Storage="_LayoutTrays", ThisKey="LayoutID", OtherKey="LayoutID")]
        public EntitySet<LayoutTray> LayoutTrays
        {
            get
            {
                return this._LayoutTrays;
            }
            set
            {
                this._LayoutTrays.Assign(value);
            }
        }
        
        /// <summary>
        /// Holds scans whose LayoutID is this layout; its attach callback sets Scan.Layout. The
        /// association names are crossed with the storage names: Layout_Scan here and Layout_Scan1
        /// on Scans.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Layout_Scan", Storage="_Scans1", ThisKey="LayoutID", OtherKey="LayoutID")]
        public EntitySet<Scan> Scans1
        {
            get
            {
                return this._Scans1;
            }
            set
            {
                this._Scans1.Assign(value);
            }
        }
        
        /// <summary>
        /// Holds scans that name this layout as their ReferenceLayoutID. A scan appears in both
        /// sets when both of its keys name this layout.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Layout_Scan1", Storage="_Scans", ThisKey="LayoutID", OtherKey="ReferenceLayoutID")]
        public EntitySet<Scan> Scans
        {
            get
            {
                return this._Scans;
            }
            set
            {
                this._Scans.Assign(value);
            }
        }
        
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Layout_ScheduleGroup", Storage="_ScheduleGroups", ThisKey="LayoutID", OtherKey="LayoutID")]
        public EntitySet<ScheduleGroup> ScheduleGroups
        {
            get
            {
                return this._ScheduleGroups;
            }
            set
            {
                this._ScheduleGroups.Assign(value);
            }
        }
        
        public event PropertyChangingEventHandler PropertyChanging;
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// The EntitySet calls this on add. It raises Changing on the layout, then sets the tray's
        /// Layout so the back-reference matches the set.
        /// </summary>
        private void attach_LayoutTrays(LayoutTray entity)
        {
            this.SendPropertyChanging();
            entity.Layout = this;
        }
        
        private void detach_LayoutTrays(LayoutTray entity)
        {
            this.SendPropertyChanging();
            entity.Layout = null;
        }
        
        private void attach_Scans1(Scan entity)
        {
            this.SendPropertyChanging();
            entity.Layout = this;
        }
        
        private void detach_Scans1(Scan entity)
        {
            this.SendPropertyChanging();
            entity.Layout = null;
        }
        
        /// <summary>
        /// Sets ReferenceLayout rather than Layout, matching the ReferenceLayoutID join of Scans.
        /// </summary>
        private void attach_Scans(Scan entity)
        {
            this.SendPropertyChanging();
            entity.ReferenceLayout = this;
        }
        
        private void detach_Scans(Scan entity)
        {
            this.SendPropertyChanging();
            entity.ReferenceLayout = null;
        }
        
        /// <summary>
        /// Same pattern for schedule groups, linked through LayoutID and the child's Layout
        /// reference.
        /// </summary>
        private void attach_ScheduleGroups(ScheduleGroup entity)
        {
            this.SendPropertyChanging();
            entity.Layout = this;
        }
        
        private void detach_ScheduleGroups(ScheduleGroup entity)
        {
            this.SendPropertyChanging();
            entity.Layout = null;
        }
    }
}
