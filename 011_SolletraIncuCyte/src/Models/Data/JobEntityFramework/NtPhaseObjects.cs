/*
 * Maps a row of the NtPhaseObjects table into an index, an area, an eccentricity, a mean
 * brightness and a mean entropy. JobjectDB exposes the table, and LINQ to SQL writes each column
 * into its Storage field. The setters compare and store without notifying. Because no column is
 * keyed, the type serves reads only.
 */
#pragma warning disable 1591

namespace Solletra.IncuCyte.Models.Data.JobEntityFramework
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;


    [global::System.Data.Linq.Mapping.TableAttribute()]
    public class NtPhaseObjects
    {

        private int _Index0;

        private float _Area;

        private float _Eccentricity;

        private float _MeanBrightness;

        private float _MeanEntropy;

        /// <summary>
        /// An empty parameterless constructor is required so that rows can be materialized before
        /// their columns are assigned.
        /// </summary>
        public NtPhaseObjects()
        {
        }

        /// <summary>
        /// Index0 is not marked as a key, so LINQ to SQL does not use it to tell rows apart.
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
                if ((this._Area != value))
                {
                    this._Area = value;
                }
            }
        }

        /// <summary>
        /// Real NOT NULL maps to a 4-byte SQL float, which matches the C# float field without
        /// narrowing.
        /// </summary>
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

        /// <summary>
        /// The column is matched by the property name MeanBrightness; renaming the property changes
        /// the column it reads.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_MeanBrightness", DbType = "Real NOT NULL")]
        public float MeanBrightness
        {
            get
            {
                return this._MeanBrightness;
            }
            set
            {
                if ((this._MeanBrightness != value))
                {
                    this._MeanBrightness = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_MeanEntropy", DbType = "Real NOT NULL")]
        public float MeanEntropy
        {
            get
            {
                return this._MeanEntropy;
            }
            set
            {
                // Assigning the current entropy again leaves the field untouched.
                if ((this._MeanEntropy != value))
                {
                    this._MeanEntropy = value;
                }
            }
        }
    }
}
#pragma warning restore 1591
