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
	public class DvColorRange {
		private float minField;
		private float maxField;

		public float Min {
			get { return this.minField; }
			set { this.minField = value; }
		}

		public float Max {
			get { return this.maxField; }
			set { this.maxField = value; }
		}
	}
}
