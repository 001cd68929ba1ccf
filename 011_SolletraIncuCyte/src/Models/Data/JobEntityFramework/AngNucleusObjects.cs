/*
 * Maps one row of the AngNucleusObjects table into an index, an area, a centroid pair, an
 * eccentricity and an integrated intensity. LINQ to SQL takes the table name from the class
 * because TableAttribute gives none, and it column names from the properties. The JobjectDB
 * context returns these rows through GetTable and fills the private fields straight from each row.
 * No member is marked as primary key, so LINQ to SQL can read these rows but refuses to insert,
 * update or delete them through this type.
 */
#pragma warning disable 1591

namespace Solletra.IncuCyte.Models.Data.JobEntityFramework
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;


    [global::System.Data.Linq.Mapping.TableAttribute()]
    public class AngNucleusObjects
    {

        private int _Index0;

        private float _Area;

        private float _CentroidX;

        private float _CentroidY;

        private float _Eccentricity;

        private float _IntegratedIntensity;

        /// <summary>
        /// LINQ to SQL needs this parameterless constructor to create an instance for each row it
        /// reads. Every field starts at zero until that row's values are written in.
        /// </summary>
        public AngNucleusObjects()
        {
        }

        /// <summary>
        /// Storage makes LINQ to SQL read and write _Index0 directly, so loading a row never runs
        /// this setter; only application code that assigns the property does.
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Area", DbType = "Real NOT NULL")]
        public float Area
        {
            get
            {
                return this._Area;
            }
            set
            {
                // The equality guard skips the write when the value is unchanged. For a float, NaN
                // never equals itself, so assigning NaN always writes.
                if ((this._Area != value))
                {
                    this._Area = value;
                }
            }
        }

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
                if ((this._IntegratedIntensity != value))
                {
                    this._IntegratedIntensity = value;
                }
            }
        }
    }
}
#pragma warning restore 1591
