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
	public class DateTimeSummary {
		private string standardTimeZoneNameField;
		private string daylightSavingsTimeZoneNameField;
		private bool usesDaylightSavingsField;
		private System.DateTime daylightSavingsStartField;
		private System.DateTime daylightSavingsStopField;
		private long utcOffset_TimeSpanTicksField;
		private System.DateTime creationDateTimeField;

		public string StandardTimeZoneName {
			get { return this.standardTimeZoneNameField; }
			set { this.standardTimeZoneNameField = value; }
		}

		public string DaylightSavingsTimeZoneName {
			get { return this.daylightSavingsTimeZoneNameField; }
			set { this.daylightSavingsTimeZoneNameField = value; }
		}

		public bool UsesDaylightSavings {
			get { return this.usesDaylightSavingsField; }
			set { this.usesDaylightSavingsField = value; }
		}

		public System.DateTime DaylightSavingsStart {
			get { return this.daylightSavingsStartField; }
			set { this.daylightSavingsStartField = value; }
		}

		public System.DateTime DaylightSavingsStop {
			get { return this.daylightSavingsStopField; }
			set { this.daylightSavingsStopField = value; }
		}

		public long UtcOffset_TimeSpanTicks {
			get { return this.utcOffset_TimeSpanTicksField; }
			set { this.utcOffset_TimeSpanTicksField = value; }
		}

		public System.DateTime CreationDateTime {
			get { return this.creationDateTimeField; }
			set { this.creationDateTimeField = value; }
		}
	}
}
