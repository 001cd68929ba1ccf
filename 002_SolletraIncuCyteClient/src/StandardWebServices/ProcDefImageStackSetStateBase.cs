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
	public abstract class ProcDefImageStackSetStateBase {
		private string nameField;
		private ObjectiveMagnificationCode magnificationField;
		private JobTypeCode jobTypeField;
		private UserState userField;
		private int width_pixelsField;
		private int height_pixelsField;
		private float micronsPerPixelField;
		private bool phaseOnField;
		private bool color1OnField;
		private bool color2OnField;
		private bool allChipsField;
		private ImageSize imageSizeField;

		public string Name {
			get { return this.nameField; }
			set { this.nameField = value; }
		}

		public ObjectiveMagnificationCode Magnification {
			get { return this.magnificationField; }
			set { this.magnificationField = value; }
		}

		public JobTypeCode JobType {
			get { return this.jobTypeField; }
			set { this.jobTypeField = value; }
		}

		public UserState User {
			get { return this.userField; }
			set { this.userField = value; }
		}

		public int Width_pixels {
			get { return this.width_pixelsField; }
			set { this.width_pixelsField = value; }
		}

		public int Height_pixels {
			get { return this.height_pixelsField; }
			set { this.height_pixelsField = value; }
		}

		public float MicronsPerPixel {
			get { return this.micronsPerPixelField; }
			set { this.micronsPerPixelField = value; }
		}

		public bool PhaseOn {
			get { return this.phaseOnField; }
			set { this.phaseOnField = value; }
		}

		public bool Color1On {
			get { return this.color1OnField; }
			set { this.color1OnField = value; }
		}

		public bool Color2On {
			get { return this.color2OnField; }
			set { this.color2OnField = value; }
		}

		public bool AllChips {
			get { return this.allChipsField; }
			set { this.allChipsField = value; }
		}

		public ImageSize ImageSize {
			get { return this.imageSizeField; }
			set { this.imageSizeField = value; }
		}

		/// <summary>
		/// The set's channels, which the device's service reads and answers in place of the older
		/// PhaseOn/Color1On/Color2On flags.
		/// </summary>
		public ImageChannelOnStateSet Channels { get; set; }
	}
}
