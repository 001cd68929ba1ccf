/*
 * A manufacturer identified only by its name. It has a private parameterless constructor marked
 * for JSON and reads and writes a small versioned XML element. Two forms of name equality are
 * offered: Matches on the instance, and VesselTypeManufacturerNameComparer for hash-based
 * operations such as Distinct or dictionary keys.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Xml;

namespace Solletra.IncuCyte.Models.Domain.VesselWares
{
	public class VesselTypeManufacturer
	{
		[JsonConstructor]
		private VesselTypeManufacturer() { }
		public VesselTypeManufacturer(string aName)
		{
			Name = aName;
		}
		/// <summary>
		/// Copy constructor
		/// </summary>
		public VesselTypeManufacturer(VesselTypeManufacturer m) : this(m.Name) { }

		public string Name{get;private set;}

		public void WriteXml(XmlWriter writer)
		{
			writer.WriteStartElement("vesselTypeManufacturer");
				// A version element of 1 is written before the name, and ReadXml expects exactly
				// this order.
				writer.WriteElementString("version", XmlConvert.ToString(1));
				writer.WriteElementString("name", Name);
			writer.WriteEndElement();
		}

		public void ReadXml(XmlReader reader)
		{
			// Elements must appear in the order WriteXml emits them, version then name, or the
			// reader throws.
			reader.ReadStartElement("vesselTypeManufacturer");
				XmlConvert.ToInt32(reader.ReadElementString("version"));
				Name = reader.ReadElementString("name");
			reader.ReadEndElement();
		}

		public override string ToString()
		{
			return Name;
		}

		public virtual bool Matches(VesselTypeManufacturer mfg)
		{
			// A null argument counts as a non-match rather than an error.
			return mfg != null && Name == mfg.Name;
		}
	}

	public class VesselTypeManufacturerNameComparer : IEqualityComparer<VesselTypeManufacturer>
	{
		public bool Equals(VesselTypeManufacturer x, VesselTypeManufacturer y)
		{
			// Both are null, return true
			if (x == null	   && y == null)	return true;
			
			// One is null, return false
			if (x == null && y != null)	return false;
			if (x != null && y == null)	return false;

			// Both not null, compare
			return x.Name == y.Name;
		}

		/// <summary>
		/// Null hashes to 0. A non-null manufacturer must have a non-null Name here.
		/// </summary>
		public int GetHashCode(VesselTypeManufacturer obj)
		{
			if (obj == null) return 0;
			return obj.Name.GetHashCode();
		}

	}
}
