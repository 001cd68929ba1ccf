/*
 * Maps a row of the BaColor2Objects table into an object index, an area, a centroid, an
 * eccentricity and an integrated intensity, with the same columns as BaColor1Objects. JobjectDB
 * exposes the table, and LINQ to SQL writes each column into the field named by Storage. The
 * setters do no notification. Without a primary key, the rows can be queried but not submitted
 * back.
 */
#pragma warning disable 1591

namespace Solletra.IncuCyte.Models.Data.JobEntityFramework
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;


    [global::System.Data.Linq.Mapping.TableAttribute()]
    public class BaColor2Objects
    {

        private int _Index0;

        private float _Area;

        private float _CentroidX;

        private float _CentroidY;

        private float _Eccentricity;

        private float _IntegratedIntensity;

        /// <summary>
        /// Left empty because LINQ to SQL creates the object first and then assigns the column
        /// values field by field.
        /// </summary>
        public BaColor2Objects()
        {
        }

        /// <summary>
        /// Index0 is an ordinary Int column here and not a key, so two rows may carry the same
        /// value as far as this mapping is concerned.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Index0", DbType = "Int NOT NULL")]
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
        /// The area is read as a 4-byte real. A value written to the property changes only this
        /// object, because no change is submitted for keyless rows.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Area", DbType = "Real NOT NULL")]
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

        /// <summary>
        /// CentroidX and CentroidY are separate float columns, and nothing in this class limits
        /// their range or ties them together.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CentroidX", DbType = "Real NOT NULL")]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CentroidY", DbType = "Real NOT NULL")]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Eccentricity", DbType = "Real NOT NULL")]
        public float Eccentricity
        {
            get
            {
                return this._Eccentricity;
            }
            set
            {
                // An unchanged value skips the write. Because NaN compares unequal to everything,
                // assigning NaN still stores it.
                if ((this._Eccentricity != value))
                {
                    this._Eccentricity = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_IntegratedIntensity", DbType = "Real NOT NULL")]
        public float IntegratedIntensity
        {
            get
            {
                return this._IntegratedIntensity;
            }
            set
            {
                // Only code that assigns the property reaches this setter; rows read from the
                // database fill _IntegratedIntensity through Storage instead.
                if ((this._IntegratedIntensity != value))
                {
                    this._IntegratedIntensity = value;
                }
            }
        }
    }
}
#pragma warning restore 1591
