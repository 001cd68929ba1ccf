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
	public abstract class ProcDefImageStackChipBaseState {
		private SnPointState originField;
		private ImageSizePixelsState chipSizeField;

		public SnPointState Origin {
			get { return this.originField; }
			set { this.originField = value; }
		}

		public ImageSizePixelsState ChipSize {
			get { return this.chipSizeField; }
			set { this.chipSizeField = value; }
		}
	}
}
