using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Solletra.IncuCyte.Client.StandardWebServices {
	[Serializable]
	[GeneratedCode("System.Xml", "4.7.2612.0")]
	[DebuggerStepThrough()]
	[DesignerCategory("code")]
	public class AddProcDefImageStack {
		private ScanVesselImageStackIdentifierState identifierField;
		private bool hasPhaseField;
		private bool hasColor1Field;
		private bool hasColor2Field;
		private float color1UnmixField;
		private float color2UnmixField;
		private AddProcDefImageStackChip chipInfoField;

		public ScanVesselImageStackIdentifierState Identifier {
			get { return this.identifierField; }
			set { this.identifierField = value; }
		}

		public bool HasPhase {
			get { return this.hasPhaseField; }
			set { this.hasPhaseField = value; }
		}

		public bool HasColor1 {
			get { return this.hasColor1Field; }
			set { this.hasColor1Field = value; }
		}

		public bool HasColor2 {
			get { return this.hasColor2Field; }
			set { this.hasColor2Field = value; }
		}

		public float Color1Unmix {
			get { return this.color1UnmixField; }
			set { this.color1UnmixField = value; }
		}

		public float Color2Unmix {
			get { return this.color2UnmixField; }
			set { this.color2UnmixField = value; }
		}

		public AddProcDefImageStackChip ChipInfo {
			get { return this.chipInfoField; }
			set { this.chipInfoField = value; }
		}

		/// <summary>
		/// The stack's unmix pairs, which the device's service reads in place of the older
		/// Color1Unmix/Color2Unmix values.
		/// </summary>
		public VesselUnmixPairState[] ColorUnmixes { get; set; }
	}
}
