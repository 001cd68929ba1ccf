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
	public class VesselImageMarkState {
		private int idField;
		private int nameIDField;
		private PointF locationField;
		private string labelField;
		private string notesField;
		private VesselImageMarkGroup groupField;
		private int? scoreField;
		private UserState userField;
		private SwellState swellField;
		private SwellSiteState siteField;
		private ScanDateTimeState markStartTimeField;
		private ScanDateTimeState markEndTimeField;

		public int ID {
			get { return this.idField; }
			set { this.idField = value; }
		}

		public int NameID {
			get { return this.nameIDField; }
			set { this.nameIDField = value; }
		}

		public PointF Location {
			get { return this.locationField; }
			set { this.locationField = value; }
		}

		public string Label {
			get { return this.labelField; }
			set { this.labelField = value; }
		}

		public string Notes {
			get { return this.notesField; }
			set { this.notesField = value; }
		}

		public VesselImageMarkGroup Group {
			get { return this.groupField; }
			set { this.groupField = value; }
		}

		public int? Score {
			get { return this.scoreField; }
			set { this.scoreField = value; }
		}

		public UserState User {
			get { return this.userField; }
			set { this.userField = value; }
		}

		public SwellState Swell {
			get { return this.swellField; }
			set { this.swellField = value; }
		}

		public SwellSiteState Site {
			get { return this.siteField; }
			set { this.siteField = value; }
		}

		public ScanDateTimeState MarkStartTime {
			get { return this.markStartTimeField; }
			set { this.markStartTimeField = value; }
		}

		public ScanDateTimeState MarkEndTime {
			get { return this.markEndTimeField; }
			set { this.markEndTimeField = value; }
		}
	}
}
