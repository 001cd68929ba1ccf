using System.Windows.Forms;
using Solletra.IncuCyte.Win.Controls;

namespace Solletra.IncuCyte.Win.Exports
{
	/// <summary>
	/// Empty control. Its designer setup only creates the component container and sets
	/// AutoScaleMode to None.
	/// </summary>
	public class ExportDesignerInfoImageBubble : IcControlBase
	{
		private System.ComponentModel.IContainer components = null;

		public ExportDesignerInfoImageBubble()
		{
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		protected override void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
		}

		#endregion
	}
}
