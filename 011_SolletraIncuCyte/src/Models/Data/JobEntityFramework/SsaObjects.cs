/*
 * Holds one color object per row of the SsaColorObject table: index, area, eccentricity, mean
 * intensity and four burst measurements, each a NOT NULL int or real column. Property names carry
 * a unit suffix, and all but one of them also serve as the column name. Setters write only when
 * the value changes, and the class raises no change events.
 */
namespace Solletra.IncuCyte.Models.Data.JobEntityFramework
{
    /// <summary>
    /// Represents a row in the color object table
    /// </summary>

    [global::System.Data.Linq.Mapping.Table(Name = "SsaColorObject")]
    public class SsaObjects
    {
        /// <summary>
        /// Fields have no access modifier, so they are private; LINQ to SQL fills them through the
        /// Storage names below.
        /// </summary>
        int _Index0;

        float _Area_um2;

        float _Eccentricity;

        float _MeanIntensity_au;

        float _BurstRate_min;

        float _BurstDuration_sec;

        float _BurstStrength_au;

        float _MaxBurstIntensity_au;

        public SsaObjects() { }

        /// <summary>
        /// With no Name given, LINQ to SQL uses the property name as the column name, so Index0,
        /// Area_um2 and the rest must match the table exactly.
        /// </summary>
        [global::System.Data.Linq.Mapping.Column(Storage = "_Index0", DbType = "int NOT NULL")]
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
        /// Real maps to the 4-byte C# float on every measurement column here.
        /// </summary>
        [global::System.Data.Linq.Mapping.Column(Storage = "_Area_um2", DbType = "real NOT NULL")]
        public float Area_um2
        {
            get
            {
                return this._Area_um2;
            }
            set
            {
                if ((this._Area_um2 != value))
                {
                    this._Area_um2 = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.Column(Storage = "_Eccentricity", DbType = "real NOT NULL")]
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

        [global::System.Data.Linq.Mapping.Column(Storage = "_MeanIntensity_au", DbType = "real NOT NULL")]
        public float MeanIntensity_au
        {
            get
            {
                return this._MeanIntensity_au;
            }
            set
            {
                if ((this._MeanIntensity_au != value))
                {
                    this._MeanIntensity_au = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.Column(Storage = "_BurstRate_min", DbType = "real NOT NULL")]
        public float BurstRate_min
        {
            get
            {
                return this._BurstRate_min;
            }
            set
            {
                if ((this._BurstRate_min != value))
                {
                    this._BurstRate_min = value;
                }
            }
        }

        /// <summary>
        /// The only column with an explicit Name: the database column is BurstDuration while the
        /// property keeps its _sec suffix, so renaming this property leaves the mapping unchanged,
        /// but renaming any other property changes its column.
        /// </summary>
        [global::System.Data.Linq.Mapping.Column(Name = "BurstDuration", Storage = "_BurstDuration_sec", DbType = "real NOT NULL")]
        public float BurstDuration_sec
        {
            get
            {
                return this._BurstDuration_sec;
            }
            set
            {
                if ((this._BurstDuration_sec != value))
                {
                    this._BurstDuration_sec = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.Column(Storage = "_BurstStrength_au", DbType = "real NOT NULL")]
        public float BurstStrength_au
        {
            get
            {
                return this._BurstStrength_au;
            }
            set
            {
                if ((this._BurstStrength_au != value))
                {
                    this._BurstStrength_au = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.Column(Storage = "_MaxBurstIntensity_au", DbType = "real NOT NULL")]
        public float MaxBurstIntensity_au
        {
            get
            {
                return this._MaxBurstIntensity_au;
            }
            set
            {
                if ((this._MaxBurstIntensity_au != value))
                {
                    this._MaxBurstIntensity_au = value;
                }
            }
        }
    }
}
