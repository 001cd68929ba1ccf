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
	public class CalTestImageStackIdentifierState {
		private CalTestTypeCode testTypeField;
		private System.DateTime dateTimeField;
		private int calTestIDField;
		private CalTestImageTypeCode imageTypeField;
		private string calTestImageSiteFriendlyNameField;
		private string calTestImageSiteFilePrefixField;

		public CalTestTypeCode TestType {
			get { return this.testTypeField; }
			set { this.testTypeField = value; }
		}

		public System.DateTime DateTime {
			get { return this.dateTimeField; }
			set { this.dateTimeField = value; }
		}

		public int CalTestID {
			get { return this.calTestIDField; }
			set { this.calTestIDField = value; }
		}

		public CalTestImageTypeCode ImageType {
			get { return this.imageTypeField; }
			set { this.imageTypeField = value; }
		}

		public string CalTestImageSiteFriendlyName {
			get { return this.calTestImageSiteFriendlyNameField; }
			set { this.calTestImageSiteFriendlyNameField = value; }
		}

		public string CalTestImageSiteFilePrefix {
			get { return this.calTestImageSiteFilePrefixField; }
			set { this.calTestImageSiteFilePrefixField = value; }
		}
	}
}
