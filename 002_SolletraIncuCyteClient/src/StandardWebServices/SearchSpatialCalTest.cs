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
	public class SearchSpatialCalTest : SearchCalTest {
		private OpticsConfigState opticsConfigField;
		private string positionField;
		private DrawerPositionCode positionCodeField;
		private bool confirmTestField;
		private System.DateTime? dateTimeField;
		private string resultField;

		public OpticsConfigState OpticsConfig {
			get { return this.opticsConfigField; }
			set { this.opticsConfigField = value; }
		}

		public string Position {
			get { return this.positionField; }
			set { this.positionField = value; }
		}

		public DrawerPositionCode PositionCode {
			get { return this.positionCodeField; }
			set { this.positionCodeField = value; }
		}

		public bool ConfirmTest {
			get { return this.confirmTestField; }
			set { this.confirmTestField = value; }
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
