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
	public class VesselArchivalInfo {
		private int[] notArchivedVesselIDsField;
		private int[] archivedVesselIDsWithErrorsField;
		private int[] incompleteArchiveVesselIDsField;

		public int[] NotArchivedVesselIDs {
			get { return this.notArchivedVesselIDsField; }
			set { this.notArchivedVesselIDsField = value; }
		}

		public int[] ArchivedVesselIDsWithErrors {
			get { return this.archivedVesselIDsWithErrorsField; }
			set { this.archivedVesselIDsWithErrorsField = value; }
		}

		public int[] IncompleteArchiveVesselIDs {
			get { return this.incompleteArchiveVesselIDsField; }
			set { this.incompleteArchiveVesselIDsField = value; }
		}
	}
}
