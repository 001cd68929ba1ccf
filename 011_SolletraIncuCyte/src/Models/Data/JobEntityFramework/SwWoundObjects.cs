/*
 * Maps a row read through JobjectDB.SwWoundObjects into an index and an area. The class is keyless
 * and sends no notifications, so the type is used for reading only.
 */
#pragma warning disable 1591
namespace Solletra.IncuCyte.Models.Data.JobEntityFramework
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;


    [global::System.Data.Linq.Mapping.TableAttribute(Name="")]
    public class SwWoundObjects
    {

        private int _Index0;

        private float _Area;

        /// <summary>
        /// The parameterless constructor lets LINQ to SQL create the object before it assigns
        /// Index0 and Area.
        /// </summary>
        public SwWoundObjects()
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

        /// <summary>
        /// The Real NOT NULL area is written straight into _Area when a row loads, so this setter
        /// runs only for code that assigns Area.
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
    }
}
#pragma warning restore 1591
