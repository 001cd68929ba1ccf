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
	public class CustomPlotGroupState {
		private SwellState[] swellsField;
		private int? customPlotGroupIDField;
		private string nameField;
		private byte swellRowCountField;
		private byte swellColumnCountField;

		public SwellState[] Swells {
			get { return this.swellsField; }
			set { this.swellsField = value; }
		}

		public int? CustomPlotGroupID {
			get { return this.customPlotGroupIDField; }
			set { this.customPlotGroupIDField = value; }
		}

		public string Name {
			get { return this.nameField; }
			set { this.nameField = value; }
		}

		public byte SwellRowCount {
			get { return this.swellRowCountField; }
			set { this.swellRowCountField = value; }
		}

		public byte SwellColumnCount {
			get { return this.swellColumnCountField; }
			set { this.swellColumnCountField = value; }
		}
	}
}
