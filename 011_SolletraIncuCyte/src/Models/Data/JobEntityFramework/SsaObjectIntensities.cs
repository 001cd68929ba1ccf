/*
 * Defines a row of three NOT NULL columns, two int indices and one real value, used as the element
 * type of the table-valued parameter described below. Setters write only when the value changes
 * and raise no events.
 */
namespace Solletra.IncuCyte.Models.Data.JobEntityFramework
{
    /// <summary>
    /// Denormalized TVP
    /// </summary>
    [global::System.Data.Linq.Mapping.Table]
    public class SsaObjectIntensities
    {
        private int _Index0;

        /// <summary>
        /// A second index stored alongside Index0, so one row carries both indices for its value.
        /// </summary>
        private int _ObjectIndex0;

        private float _Value;

        public SsaObjectIntensities() { }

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

        [global::System.Data.Linq.Mapping.Column(Storage = "_ObjectIndex0", DbType = "int NOT NULL")]
        public int ObjectIndex0
        {
            get
            {
                return this._ObjectIndex0;
            }
            set
            {
                if ((this._ObjectIndex0 != value))
                {
                    this._ObjectIndex0 = value;
                }
            }
        }

        /// <summary>
        /// Mapped as real, the 4-byte SQL type that matches C# float.
        /// </summary>
        [global::System.Data.Linq.Mapping.Column(Storage = "_Value", DbType = "real NOT NULL")]
        public float Value
        {
            get
            {
                return this._Value;
            }
            set
            {
                if ((this._Value != value))
                {
                    this._Value = value;
                }
            }
        }
    }
}
