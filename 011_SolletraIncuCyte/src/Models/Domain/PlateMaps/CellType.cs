using System;
using System.Xml.Linq;
using Solletra.Xml.Linq;

using Category = Solletra.IncuCyte.Models.Domain.PlateMaps.CategorySourceCode;
using DCode = Solletra.IncuCyte.Models.Domain.PlateMaps.DefaultAdaptiveCategoryCode;
using System.Drawing;

namespace Solletra.IncuCyte.Models.Domain.PlateMaps
{
	/// <summary>
	/// A reference item for a cell type. Its type code is always CellType.
	/// </summary>
	public class CellType : ReferenceItem
	{
        public CellType() : this(null, null, default(Color)) { }
        public CellType(string aDescription, string aDisplayName, Color aColor) : base(aDescription, aDisplayName, aColor) { }

		public CellType(XElement xe) : base(xe) { }

        /// <summary>
        /// Makes a copy from the description, display name and color.
        /// </summary>
        public CellType(CellType source) :
            this(source.Description, source.DisplayName, source.Color) { }

        public override ItemTypeCode TypeCode { get { return ItemTypeCode.CellType; } }
	}
}
