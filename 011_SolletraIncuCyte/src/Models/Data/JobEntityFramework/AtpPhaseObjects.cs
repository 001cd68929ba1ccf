/*
 * Holds one phase object per row: index, area, eccentricity, mean entropy and mean brightness,
 * with no centroid or intensity columns, unlike the ATP object row. Every property is a NOT NULL
 * mapped column whose setter writes only when the value changes. The class raises no change
 * events, so edits are not reported to anyone through notifications.
 */
namespace Solletra.IncuCyte.Models.Data.JobEntityFramework
{
    /// <summary>
    /// Represents a row in the phase object table
    /// </summary>
    [global::System.Data.Linq.Mapping.Table(Name = "")]
    public class AtpPhaseObjects
    {
        /// <summary>
        /// Each backing field is named in its Column's Storage, so renaming a field requires the
        /// matching change to the attribute.
        /// </summary>
        private int _Index0;

        private float _Area;

        private float _Eccentricity;

        private float _MeanEntropy;

        private float _MeanBrightness;

        public AtpPhaseObjects() { }

        /// <summary>
        /// Index0 is an int column, while the measurements below are Real, which maps to C# float.
        /// </summary>
        [global::System.Data.Linq.Mapping.Column(Storage = "_Index0", DbType = "Int NOT NULL")]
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
        /// Mean entropy and mean brightness are the two measures that only this phase row stores.
        /// </summary>
        [global::System.Data.Linq.Mapping.Column(Storage = "_MeanEntropy", DbType = "Real NOT NULL")]
        public float MeanEntropy
        {
            get
            {
                return this._MeanEntropy;
            }
            set
            {
                if ((this._MeanEntropy != value))
                {
                    this._MeanEntropy = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.Column(Storage = "_MeanBrightness", DbType = "Real NOT NULL")]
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
    }
}
