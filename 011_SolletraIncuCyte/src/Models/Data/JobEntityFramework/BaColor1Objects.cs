/*
 * Maps a row of the BaColor1Objects table into an object index, an area, centroid coordinates, an
 * eccentricity and an integrated intensity, read through the JobjectDB context. The setters only
 * compare and store, and nothing is announced. With no primary key, the type supports reads but
 * not inserts, updates or deletes.
 */
#pragma warning disable 1591

namespace Solletra.IncuCyte.Models.Data.JobEntityFramework
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	
	
	[global::System.Data.Linq.Mapping.TableAttribute()]
	public class BaColor1Objects
	{
		
		private int _Index0;
		
		private float _Area;
		
		private float _CentroidX;
		
		private float _CentroidY;
		
		private float _Eccentricity;
		
		private float _IntegratedIntensity;
		
		/// <summary>
		/// LINQ to SQL needs this parameterless constructor to create instances while reading rows.
		/// </summary>
		public BaColor1Objects()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Index0", DbType="Int NOT NULL")]
		public int Index0
		{
			get
			{
				return this._Index0;
			}
			set
			{
				if ((this._Index0 != value))
				{
					this._Index0 = value;
				}
			}
		}
		
		/// <summary>
		/// Real NOT NULL is a 4-byte SQL float, the same width as the C# float field, so values
		/// round-trip without narrowing.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Area", DbType="Real NOT NULL")]
		public float Area
		{
			get
			{
				return this._Area;
			}
			set
			{
				if ((this._Area != value))
				{
					this._Area = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CentroidX", DbType="Real NOT NULL")]
		public float CentroidX
		{
			get
			{
				return this._CentroidX;
			}
			set
			{
				if ((this._CentroidX != value))
				{
					this._CentroidX = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CentroidY", DbType="Real NOT NULL")]
		public float CentroidY
		{
			get
			{
				return this._CentroidY;
			}
			set
			{
				if ((this._CentroidY != value))
				{
					this._CentroidY = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Eccentricity", DbType="Real NOT NULL")]
		public float Eccentricity
		{
			get
			{
				return this._Eccentricity;
			}
			set
			{
				if ((this._Eccentricity != value))
				{
					this._Eccentricity = value;
				}
			}
		}
		
		/// <summary>
		/// The loader fills _IntegratedIntensity directly through Storage, so any logic added to
		/// this setter would not run for loaded rows.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IntegratedIntensity", DbType="Real NOT NULL")]
		public float IntegratedIntensity
		{
			get
			{
				return this._IntegratedIntensity;
			}
			set
			{
				if ((this._IntegratedIntensity != value))
				{
					this._IntegratedIntensity = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
