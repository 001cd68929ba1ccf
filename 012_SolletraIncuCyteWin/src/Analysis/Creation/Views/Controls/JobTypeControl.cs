/*
 * Wizard list item that shows one JobType: its FriendlyName as the title, its wizard display name
 * as the text and a set of description images looked up from its type code. Items are docked to
 * the top so they stack vertically.
 */
using System;
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Jobs;
using System.Windows.Forms;
using System.Drawing;
using Solletra.IncuCyte.Win.Analysis.Models.AnalysisTypes;
using Solletra.IncuCyte.Win.Analysis.Models;
using DevExpress.XtraEditors;
using Solletra.Win;

namespace Solletra.IncuCyte.Win.Analysis.Creation.Views.Controls
{
	public class JobTypeControl : Solletra.IncuCyte.Win.Controls.FlatWizardItem
	{
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Kept so that code holding the item can read which JobType it stands for.
		/// </summary>
		public JobType JobType { get; private set; }
		public JobTypeControl(JobType aJobType)
			: base()
		{
			this.JobType = aJobType; 
			// ItemTitle is set before Init() and Text after it; keep this order, since Init is
			// defined in FlatWizardItem.
			this.ItemTitle = aJobType.FriendlyName;
			this.Init();
			this.Text = aJobType.JobTypeWizardFormattedDisplayName;
			this.Dock = DockStyle.Top;
			// The type code is converted with ToAlysTypeWin before the images are fetched.
			this.DescriptionImages = aJobType.TypeCode.ToAlysTypeWin().GetLanchAnalysisJobImages();
			this.Appearance.BackColor = SolletraWinConstants.BackColorLight;
		}

		public IEnumerable<Image> DescriptionImages { get; private set; }

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.Size = new System.Drawing.Size(433, 40);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
