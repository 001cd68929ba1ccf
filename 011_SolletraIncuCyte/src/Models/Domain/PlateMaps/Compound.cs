/*
 * Compound reference item: a ReferenceItem whose TypeCode is Compound. It can be built empty, from
 * a description, display name and color, from XML through the base class, or as a copy of another
 * compound.
 */
using System;
using System.Xml.Linq;
using Solletra.Xml.Linq;

using System.Drawing;

namespace Solletra.IncuCyte.Models.Domain.PlateMaps
{
	public class Compound : ReferenceItem
	{
        public Compound() : this(null, null, default(Color)) { }
        public Compound(string aDescription, string aDisplayName, Color aColor) : base(aDescription, aDisplayName, aColor) { }

		public Compound(XElement xe) : base(xe) { }

        /// <summary>
        /// Copies the description, display name and color into a new instance; a null source throws
        /// NullReferenceException.
        /// </summary>
        public Compound(Compound source) :
            this(source.Description, source.DisplayName, source.Color) { }

        public override ItemTypeCode TypeCode { get { return ItemTypeCode.Compound; } }
	}
}
