using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Solletra.IncuCyte.Client.StandardWebServices {
	[Serializable]
	[DesignerCategory("code")]
	[DebuggerStepThrough()]
	[GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
	public abstract class ViewableCalTestState {
		private CalTestImageStackIdentifierState[] imageStackIdentifierField;
		private string testLogField;
		private CalTestTypeCode calTestTypeField;
		private SearchCalTest calTestField;
		private OpticsConfigState opticsConfigField;

		public CalTestImageStackIdentifierState[] ImageStackIdentifier {
			get { return this.imageStackIdentifierField; }
			set { this.imageStackIdentifierField = value; }
		}

		public string TestLog {
			get { return this.testLogField; }
			set { this.testLogField = value; }
		}

		public CalTestTypeCode CalTestType {
			get { return this.calTestTypeField; }
			set { this.calTestTypeField = value; }
		}

		public SearchCalTest CalTest {
			get { return this.calTestField; }
			set { this.calTestField = value; }
		}

		public OpticsConfigState OpticsConfig {
			get { return this.opticsConfigField; }
			set { this.opticsConfigField = value; }
		}
	}
}
