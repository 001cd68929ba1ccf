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
	public class TrayTypeCutoutVesselTypeState {
		private int vesselTypeIDField;
		private PointF offsetField;

		public int VesselTypeID {
			get { return this.vesselTypeIDField; }
			set { this.vesselTypeIDField = value; }
		}

		public PointF Offset {
			get { return this.offsetField; }
			set { this.offsetField = value; }
		}
	}
}
