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
	public class PrintingMarkState {
		private PrintingMarkTypeCode markTypeField;
		private SizeF sizeMMField;
		private PointF locationField;
		private int idField;
		private UserState userField;
		private SwellState swellField;
		private SwellSiteState swellSiteField;

		public PrintingMarkTypeCode MarkType {
			get { return this.markTypeField; }
			set { this.markTypeField = value; }
		}

		public SizeF SizeMM {
			get { return this.sizeMMField; }
			set { this.sizeMMField = value; }
		}

		public PointF Location {
			get { return this.locationField; }
			set { this.locationField = value; }
		}

		public int ID {
			get { return this.idField; }
			set { this.idField = value; }
		}

		public UserState User {
			get { return this.userField; }
			set { this.userField = value; }
		}

		public SwellState Swell {
			get { return this.swellField; }
			set { this.swellField = value; }
		}

		public SwellSiteState SwellSite {
			get { return this.swellSiteField; }
			set { this.swellSiteField = value; }
		}
	}
}
