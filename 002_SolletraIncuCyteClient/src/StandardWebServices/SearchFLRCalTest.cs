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
	public class SearchFLRCalTest : SearchCalTest {
		private OpticsConfigState opticsConfigField;
		private System.DateTime? dateTimeField;
		private string resultField;

		public OpticsConfigState OpticsConfig {
			get { return this.opticsConfigField; }
			set { this.opticsConfigField = value; }
		}

		public System.DateTime? DateTime {
			get { return this.dateTimeField; }
			set { this.dateTimeField = value; }
		}

		public string Result {
			get { return this.resultField; }
			set { this.resultField = value; }
		}
	}
}
