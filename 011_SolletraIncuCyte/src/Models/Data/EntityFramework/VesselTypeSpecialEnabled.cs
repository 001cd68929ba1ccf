/*
 * Maps the VesselTypeSpecialEnableds table as two nullable columns, a vessel type ID and an
 * Enabled flag. The setters only store a differing value and raise no change notifications.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;

namespace Solletra.IncuCyte.Models.Data.EntityFramework
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="VesselTypeSpecialEnableds")]
	public partial class VesselTypeSpecialEnabled
	{
		
		private System.Nullable<int> _VesselTypeID;
		
		private System.Nullable<bool> _Enabled;
		
		public VesselTypeSpecialEnabled()
		{
		}
		
		/// <summary>
		/// No column is marked IsPrimaryKey, so LINQ to SQL has no identity for these objects and
		/// cannot insert, update or delete them through this type.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VesselTypeID", DbType="Int")]
		public System.Nullable<int> VesselTypeID
		{
			get
			{
				return this._VesselTypeID;
			}
			set
			{
				if ((this._VesselTypeID != value))
				{
					this._VesselTypeID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Enabled", DbType="Bit")]
		public System.Nullable<bool> Enabled
		{
			get
			{
				return this._Enabled;
			}
			set
			{
				if ((this._Enabled != value))
				{
					this._Enabled = value;
				}
			}
		}
	}
}
