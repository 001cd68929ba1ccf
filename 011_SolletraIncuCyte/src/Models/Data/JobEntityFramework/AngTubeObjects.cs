/*
 * Maps a row of the AngTubeObjects table into an index, an area, a length, a mean intensity, a
 * branch point count, a width uniformity, an optional nucleus count and a cluster flag. Several
 * backing fields have names that differ from their properties: Length lives in _CentroidX,
 * MeanIntensity in _CentroidY, BranchPointCount in the int _Eccentricity and WidthUniformity in
 * _IntegratedIntensity. No ColumnAttribute gives a Name, so each column is matched by the property
 * name, and Storage only chooses which field LINQ to SQL writes. There is no primary key, so the
 * type serves reads only.
 */
#pragma warning disable 1591

namespace Solletra.IncuCyte.Models.Data.JobEntityFramework
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;


    [global::System.Data.Linq.Mapping.TableAttribute()]
    public class AngTubeObjects
    {

        private int _Index0;

        private float _Area;

        private float _CentroidX;

        private float _CentroidY;

        private int _Eccentricity;

        private float _IntegratedIntensity;

        private System.Nullable<int> _NumNuclei;

        private bool _IsCluster;

        public AngTubeObjects()
        {
        }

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
        /// The column bound here is named Length, not CentroidX. Renaming this property changes the
        /// SQL column it binds to, and renaming the field also requires changing the Storage
        /// string.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CentroidX", DbType = "Real NOT NULL")]
        public float Length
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
        public float MeanIntensity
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

        /// <summary>
        /// This backing field is an int, unlike the float eccentricity fields in the other row
        /// types, so that it matches the Int NOT NULL column.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Eccentricity", DbType = "Int NOT NULL")]
        public int BranchPointCount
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
        public float WidthUniformity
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

        /// <summary>
        /// The property is nullable so that a database NULL loads as null. The lifted != treats
        /// null against null as equal, so assigning null to a null count skips the write, while
        /// null against 3 writes.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_NumNuclei", DbType = "INT ")]
        public System.Nullable<int> NucleusCount
        {
            get
            {
                return this._NumNuclei;
            }
            set
            {
                if ((this._NumNuclei != value))
                {
                    this._NumNuclei = value;
                }
            }
        }

        /// <summary>
        /// No DbType is given, so LINQ to SQL derives the column type from the bool field.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_IsCluster")]
        public bool IsCluster
        {
            get
            {
                return this._IsCluster;
            }
            set
            {
                if ((this._IsCluster != value))
                {
                    this._IsCluster = value;
                }
            }
        }
    }
}
#pragma warning restore 1591
