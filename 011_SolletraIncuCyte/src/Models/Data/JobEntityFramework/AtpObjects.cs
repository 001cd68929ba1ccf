/*
 * Holds one ATP analysis object per row: its index, centroid position, area, eccentricity and two
 * integrated intensities, all as plain mapped columns. The class has no keys, associations or
 * change events, and each setter writes its field only when the value differs, with no other
 * effect.
 */
namespace Solletra.IncuCyte.Models.Data.JobEntityFramework
{
	/// <summary>
	/// Represents a row in the atp object table
	/// </summary>
	[global::System.Data.Linq.Mapping.Table(Name = "")]
	public class AtpObjects
	{
		/// <summary>
		/// Fields have no access modifier, so they are private; LINQ to SQL writes them directly
		/// through the Storage names in the Column attributes.
		/// </summary>
		int _Index0;

		float _CentroidX;

		float _CentroidY;

		float _Area;

		float _Eccentricity;

		float _FretIntegratedIntensity;

		float _AcceptorIntegratedIntensity;

		public AtpObjects() { }

		[global::System.Data.Linq.Mapping.Column(Storage = "_Index0", DbType = "Int NOT NULL")]
		public int Index0
		{
			get
			{
				return this._Index0;
			}
			set
			{
				// Because NaN never equals itself, assigning NaN always writes the field; the
				// check has no other effect.
				if ((this._Index0 != value))
				{
					this._Index0 = value;
				}
			}
		}

		/// <summary>
		/// SQL Real is a 4-byte floating type, matching C# float, so these values need no
		/// conversion.
		/// </summary>
		[global::System.Data.Linq.Mapping.Column(Storage = "_CentroidX", DbType = "Real NOT NULL")]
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

		[global::System.Data.Linq.Mapping.Column(Storage = "_CentroidY", DbType = "Real NOT NULL")]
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

		[global::System.Data.Linq.Mapping.Column(Storage = "_Area", DbType = "Real NOT NULL")]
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

		[global::System.Data.Linq.Mapping.Column(Storage = "_Eccentricity", DbType = "Real NOT NULL")]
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
		/// The FRET and acceptor integrated intensities are stored side by side for each object.
		/// </summary>
		[global::System.Data.Linq.Mapping.Column(Storage = "_FretIntegratedIntensity", DbType = "Real NOT NULL")]
		public float FretIntegratedIntensity
		{
			get
			{
				return this._FretIntegratedIntensity;
			}
			set
			{
				if ((this._FretIntegratedIntensity != value))
				{
					this._FretIntegratedIntensity = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.Column(Storage = "_AcceptorIntegratedIntensity", DbType = "Real NOT NULL")]
		public float AcceptorIntegratedIntensity
		{
			get
			{
				return this._AcceptorIntegratedIntensity;
			}
			set
			{
				if ((this._AcceptorIntegratedIntensity != value))
				{
					this._AcceptorIntegratedIntensity = value;
				}
			}
		}
	}
}
