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
	public class NewProcDefImageStackSet : ProcDefImageStackSetStateBase {
		private int cubeIDField;
		private AddProcDefImageStack initialStackField;

		public int CubeID {
			get { return this.cubeIDField; }
			set { this.cubeIDField = value; }
		}

		public AddProcDefImageStack InitialStack {
			get { return this.initialStackField; }
			set { this.initialStackField = value; }
		}
	}
}
