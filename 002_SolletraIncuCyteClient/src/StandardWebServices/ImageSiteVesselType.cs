using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Xml.Serialization;

namespace Solletra.IncuCyte.Client.StandardWebServices {
	[Serializable]
	[GeneratedCode("System.Xml", "4.7.2612.0")]
	[DebuggerStepThrough()]
	[DesignerCategory("code")]
	public class ImageSiteVesselType {
		private int vesselTypeIDField;
		private int swellCountField;
		private SizeF swellSizeField;
		private bool swellCircularField;
		private string vesselTypeNameField;
		private VesselTypeCategoryCode typeCodeField;
		private float growthAreaField;

		public int VesselTypeID {
			get { return this.vesselTypeIDField; }
			set { this.vesselTypeIDField = value; }
		}

		public int SwellCount {
			get { return this.swellCountField; }
			set { this.swellCountField = value; }
		}

		public SizeF SwellSize {
			get { return this.swellSizeField; }
			set { this.swellSizeField = value; }
		}

		public bool SwellCircular {
			get { return this.swellCircularField; }
			set { this.swellCircularField = value; }
		}

		public string VesselTypeName {
			get { return this.vesselTypeNameField; }
			set { this.vesselTypeNameField = value; }
		}

		public VesselTypeCategoryCode TypeCode {
			get { return this.typeCodeField; }
			set { this.typeCodeField = value; }
		}

		public float GrowthArea {
			get { return this.growthAreaField; }
			set { this.growthAreaField = value; }
		}
	}
}
