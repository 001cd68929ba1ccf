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
	public class LogEntry {
		private string entryField;
		private System.DateTime dateTimeField;
		private bool isErrorField;
		private short sourceTypeIDField;

		public string Entry {
			get { return this.entryField; }
			set { this.entryField = value; }
		}

		public System.DateTime DateTime {
			get { return this.dateTimeField; }
			set { this.dateTimeField = value; }
		}

		public bool IsError {
			get { return this.isErrorField; }
			set { this.isErrorField = value; }
		}

		public short SourceTypeID {
			get { return this.sourceTypeIDField; }
			set { this.sourceTypeIDField = value; }
		}
	}
}
