/*
 * Plain field bags for serialized vessel type data. ImpliedTypeVesselTypeState holds geometry,
 * catalogue entries, manufacturer name and acquisition settings. VesselTypeState adds the category
 * code and the objective magnification ID. Fields marked XmlIgnore are skipped by XmlSerializer.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Xml.Serialization;
using Solletra.IncuCyte.Models.Domain.Acquisition;

namespace Solletra.IncuCyte.Models.Domain.VesselWares
{
	public class ImpliedTypeVesselTypeState
	{
		public int ID;
		public string Name;
		public List<Vessels.SwellState> ValidSwells;
		public SizeF SwellSize;
		public Size SizeInSwells;
		public SizeF SwellSeparation;
		public PointF Offset;
		public float GrowthArea;
		public float GrowthSurfaceThickness;
		public VertexList OuterVertices;
		public VertexList InnerVertices;
		public List<string> CatalogEntries;
		public string ManufacturerName;

		public List<AcquisitionTypeCode> ValidVesselScanTypesCodes;
		public void RemoveInvalidAcquisitionTypes(IEnumerable<AcquisitionTypeCode> validAcquisitionTypes)
		{
			// Keeps only codes that also appear in validAcquisitionTypes. Intersect also drops
			// duplicates and keeps this list's order. It throws if ValidVesselScanTypesCodes is
			// null.
			ValidVesselScanTypesCodes = System.Linq.Enumerable.ToList(ValidVesselScanTypesCodes.Intersect(validAcquisitionTypes));
		}

		/// <summary>
		/// WellVesselType.WellShape reads WellShape.Value, so a well vessel type built from state
		/// without WellShape throws when that property is read.
		/// </summary>
		public float? PlateWellDepth;
		public WellShapeTypeCode? WellShape;

		public float? FlaskLipDepth;

		// ignored by serialization
		[XmlIgnore]
		public SizeF FieldOfView;
		[XmlIgnore]
		public float Thickness;
		public Devices.Optics.ObjectiveMagnificationCode Magnification;
		public bool Available;
	}

	public class VesselTypeState : ImpliedTypeVesselTypeState
	{
		public VesselTypeCategoryCode TypeCode;
		public int ObjectiveMagnificationTypeID;

	}
}
