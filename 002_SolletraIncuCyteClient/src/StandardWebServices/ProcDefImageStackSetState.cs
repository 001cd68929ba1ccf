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
	public class ProcDefImageStackSetState : ProcDefImageStackSetStateBase {
		private int idField;
		private CubeState cubeField;
		private ProcDefImageStackState[] imageStacksField;
		private ImagePyramidLevelState[] imagePyramidsField;

		public int ID {
			get { return this.idField; }
			set { this.idField = value; }
		}

		public CubeState Cube {
			get { return this.cubeField; }
			set { this.cubeField = value; }
		}

		public ProcDefImageStackState[] ImageStacks {
			get { return this.imageStacksField; }
			set { this.imageStacksField = value; }
		}

		public ImagePyramidLevelState[] ImagePyramids {
			get { return this.imagePyramidsField; }
			set { this.imagePyramidsField = value; }
		}
	}
}
