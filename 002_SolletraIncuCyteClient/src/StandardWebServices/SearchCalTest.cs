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
	public abstract class SearchCalTest {
		private int calTestIDField;

		public int CalTestID {
			get { return this.calTestIDField; }
			set { this.calTestIDField = value; }
		}
	}
}
