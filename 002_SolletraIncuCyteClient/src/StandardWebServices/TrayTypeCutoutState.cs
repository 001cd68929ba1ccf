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
	public class TrayTypeCutoutState {
		private TrayTypeCutoutVesselTypeState[] cutoutVesselTypesField;
		private int orientationField;
		private PointF[] verticesField;
		private string nameField;

		public TrayTypeCutoutVesselTypeState[] CutoutVesselTypes {
			get { return this.cutoutVesselTypesField; }
			set { this.cutoutVesselTypesField = value; }
		}

		public int Orientation {
			get { return this.orientationField; }
			set { this.orientationField = value; }
		}

		public PointF[] Vertices {
			get { return this.verticesField; }
			set { this.verticesField = value; }
		}

		public string Name {
			get { return this.nameField; }
			set { this.nameField = value; }
		}
	}
}
