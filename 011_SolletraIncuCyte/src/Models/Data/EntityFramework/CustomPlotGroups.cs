/*
 * Maps one row of CustomPlotGroups: a database-generated ID, a name of up to 80 characters, row
 * and column counts, and the set of CustomPlotGroupArea cells that belong to the group. The set is
 * built with attach and detach callbacks, so adding an area here sets that area's CustomPlotGroup
 * and removing one clears it. Either change in turn rewrites the area's CustomPlotGroupID. Scalar
 * setters follow the order hook, PropertyChanging, store, PropertyChanged, hook, and do nothing
 * for equal values.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace Solletra.IncuCyte.Models.Data.EntityFramework
{
    using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="CustomPlotGroups")]
	public partial class CustomPlotGroup : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _CustomPlotGroupID;
		
		private string _Name;
		
		private byte _ImageableAreaRows;
		
		private byte _ImageableAreaColumns;
		
		private EntitySet<CustomPlotGroupArea> _CustomPlotGroupAreas;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnCustomPlotGroupIDChanging(int value);
    partial void OnCustomPlotGroupIDChanged();
    partial void OnImageableAreaColumnsChanging(byte value);
    partial void OnImageableAreaColumnsChanged();
    partial void OnImageableAreaRowsChanging(byte value);
    partial void OnImageableAreaRowsChanged();
    partial void OnNameChanging(string value);
    partial void OnNameChanged();
    #endregion
		
		public CustomPlotGroup()
		{
			// The callbacks are wired before any area can be added, and OnCreated runs afterwards,
			// so a hook implementation sees a ready set.
			this._CustomPlotGroupAreas = new EntitySet<CustomPlotGroupArea>(new Action<CustomPlotGroupArea>(this.attach_CustomPlotGroupAreas), new Action<CustomPlotGroupArea>(this.detach_CustomPlotGroupAreas));
			OnCreated();
		}
		
		/// <summary>
		/// The ID is 0 on a new group until insertion reads back the identity value; areas attached
		/// before then copy 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomPlotGroupID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int CustomPlotGroupID
		{
			get
			{
				return this._CustomPlotGroupID;
			}
			set
			{
				if ((this._CustomPlotGroupID != value))
				{
					this.OnCustomPlotGroupIDChanging(value);
					this.SendPropertyChanging();
					this._CustomPlotGroupID = value;
					this.SendPropertyChanged("CustomPlotGroupID");
					this.OnCustomPlotGroupIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Name", DbType="NVarChar(80) NOT NULL", CanBeNull=false)]
		public string Name
		{
			get
			{
				return this._Name;
			}
			set
			{
				// String inequality compares by value, so assigning an equal string held in
				// another instance raises nothing.
				if ((this._Name != value))
				{
					this.OnNameChanging(value);
					this.SendPropertyChanging();
					this._Name = value;
					this.SendPropertyChanged("Name");
					this.OnNameChanged();
				}
			}
		}
		
		/// <summary>
		/// Stored in _ImageableAreaRows but reported as SwellRowCount; nothing here compares it
		/// with the rows of the group's areas.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImageableAreaRows", DbType="TinyInt NOT NULL")]
		public byte SwellRowCount
		{
			get
			{
				return this._ImageableAreaRows;
			}
			set
			{
				if ((this._ImageableAreaRows != value))
				{
					this.OnImageableAreaRowsChanging(value);
					this.SendPropertyChanging();
					this._ImageableAreaRows = value;
					this.SendPropertyChanged("SwellRowCount");
					this.OnImageableAreaRowsChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImageableAreaColumns", DbType="TinyInt NOT NULL")]
		public byte SwellColumnCount
		{
			get
			{
				return this._ImageableAreaColumns;
			}
			set
			{
				if ((this._ImageableAreaColumns != value))
				{
					this.OnImageableAreaColumnsChanging(value);
					this.SendPropertyChanging();
					this._ImageableAreaColumns = value;
					this.SendPropertyChanged("SwellColumnCount");
					this.OnImageableAreaColumnsChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="CustomPlotGroup_CustomPlotGroupArea", Storage="_CustomPlotGroupAreas", ThisKey="CustomPlotGroupID", OtherKey="CustomPlotGroupID")]
		public EntitySet<CustomPlotGroupArea> CustomPlotGroupAreas
		{
			get
			{
				return this._CustomPlotGroupAreas;
			}
			set
			{
				// Assign changes the contents of the existing EntitySet rather than replacing the
				// object, so its attach and detach callbacks stay in place.
				this._CustomPlotGroupAreas.Assign(value);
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
		
		private void attach_CustomPlotGroupAreas(CustomPlotGroupArea entity)
		{
			// Raises PropertyChanging on the group before the area's association changes, so a
			// listener can record the group's state first; the assignment then copies this group's
			// ID into the area.
			this.SendPropertyChanging();
			entity.CustomPlotGroup = this;
		}
		
		private void detach_CustomPlotGroupAreas(CustomPlotGroupArea entity)
		{
			this.SendPropertyChanging();
			// Clearing the area's reference also resets its CustomPlotGroupID to 0 through the
			// area's setter.
			entity.CustomPlotGroup = null;
		}
	}
}
#pragma warning restore 1591
