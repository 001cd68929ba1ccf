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
	public class VesselDocumentationDataRow {
		private int vesselDocumentationIDField;
		private string nameField;
		private string cellTypeField;
		private short passageField;
		private string notesField;
		private int userIDField;
		private int? plateMapInfoIDField;
		private byte[] versionField;

		public int VesselDocumentationID {
			get { return this.vesselDocumentationIDField; }
			set { this.vesselDocumentationIDField = value; }
		}

		public string Name {
			get { return this.nameField; }
			set { this.nameField = value; }
		}

		public string CellType {
			get { return this.cellTypeField; }
			set { this.cellTypeField = value; }
		}

		public short Passage {
			get { return this.passageField; }
			set { this.passageField = value; }
		}

		public string Notes {
			get { return this.notesField; }
			set { this.notesField = value; }
		}

		public int UserID {
			get { return this.userIDField; }
			set { this.userIDField = value; }
		}

		public int? PlateMapInfoID {
			get { return this.plateMapInfoIDField; }
			set { this.plateMapInfoIDField = value; }
		}

		public byte[] Version {
			get { return this.versionField; }
			set { this.versionField = value; }
		}
	}
}
