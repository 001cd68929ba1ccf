/*
 * Maps a row for a calibration test image site, with a database-generated integer key, a friendly
 * name, a file prefix and a one-to-many set of CalTestImageInfo rows. Each setter raises
 * PropertyChanging before the write and PropertyChanged after it, and only when the value actually
 * differs. The child set is wired in the constructor to attach and detach callbacks, so adding or
 * removing a CalTestImageInfo also sets or clears that child's CalTestImageSites back-reference.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace Solletra.IncuCyte.Models.Data.EntityFramework
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="")]
	public class CalTestImageSites : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// A single shared instance is reused for every PropertyChanging event; its empty property
		/// name reports that the object is about to change without naming a member.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _CalTestImageSiteID;
		
		private string _CalTestImageSiteFriendlyName;
		
		private string _CalTestImageSiteFilePrefix;
		
		private EntitySet<CalTestImageInfo> _CalTestImageInfos;

        public CalTestImageSites()
		{
			// The set must exist before any child is added, and its two callbacks run on add and
			// remove to keep each child's reference in step with membership.
			this._CalTestImageInfos = new EntitySet<CalTestImageInfo>(new Action<CalTestImageInfo>(this.attach_CalTestImageInfos), new Action<CalTestImageInfo>(this.detach_CalTestImageInfos));
		}
		
		/// <summary>
		/// IsDbGenerated with AutoSync.OnInsert means the key is read back from the database after
		/// insert, replacing whatever was set beforehand.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CalTestImageSiteID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL", IsPrimaryKey=true, IsDbGenerated=true)]
		public int CalTestImageSiteID
		{
			get
			{
				return this._CalTestImageSiteID;
			}
			set
			{
				// Assigning an equal value raises no events, so the row is not marked as changed.
				if ((this._CalTestImageSiteID != value))
				{
					this.SendPropertyChanging();
					this._CalTestImageSiteID = value;
					this.SendPropertyChanged("CalTestImageSiteID");
				}
			}
		}
		
		/// <summary>
		/// The column is declared NOT NULL with a 75-character limit; the setter itself checks
		/// neither.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CalTestImageSiteFriendlyName", DbType="NVarChar(75) NOT NULL", CanBeNull=false)]
		public string CalTestImageSiteFriendlyName
		{
			get
			{
				return this._CalTestImageSiteFriendlyName;
			}
			set
			{
				if ((this._CalTestImageSiteFriendlyName != value))
				{
					this.SendPropertyChanging();
					this._CalTestImageSiteFriendlyName = value;
					this.SendPropertyChanged("CalTestImageSiteFriendlyName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CalTestImageSiteFilePrefix", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string CalTestImageSiteFilePrefix
		{
			get
			{
				return this._CalTestImageSiteFilePrefix;
			}
			set
			{
				if ((this._CalTestImageSiteFilePrefix != value))
				{
					this.SendPropertyChanging();
					this._CalTestImageSiteFilePrefix = value;
					this.SendPropertyChanged("CalTestImageSiteFilePrefix");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="CalTestImageSites_CalTestImageInfo", Storage="_CalTestImageInfos", ThisKey="CalTestImageSiteID", OtherKey="CalTestImageSiteID")]
		public EntitySet<CalTestImageInfo> CalTestImageInfos
		{
			get
			{
				return this._CalTestImageInfos;
			}
			set
			{
				// Assign replaces the set's contents rather than the field, so the callbacks wired
				// in the constructor stay attached.
				this._CalTestImageInfos.Assign(value);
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
		/// Runs when a child is added to the set: raises this entity's changing event, then points
		/// the child back at this site.
		/// </summary>
		private void attach_CalTestImageInfos(CalTestImageInfo entity)
		{
			this.SendPropertyChanging();
			entity.CalTestImageSites = this;
		}
		
		private void detach_CalTestImageInfos(CalTestImageInfo entity)
		{
			this.SendPropertyChanging();
			entity.CalTestImageSites = null;
		}
	}
}
