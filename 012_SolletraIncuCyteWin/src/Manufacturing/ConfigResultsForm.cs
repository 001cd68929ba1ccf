/*
 * Dialog that shows configuration results as text, optionally limited to failures. Assigning
 * Results and toggling the checkbox both call ShowResults, which renders the current results with
 * the current checkbox state.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Solletra.IncuCyte.Manufacturing;
using Solletra.IncuCyte.Win.Forms;
using Solletra.Win.Text;

namespace Solletra.IncuCyte.Win.Manufacturing
{
	public class ConfigResultsForm : IcFormBase
	{
		private IConfigResults _results;
		private IContainer components;
		private PanelControl panel1;
		private SimpleButton _closeButton;
		private CheckEdit _failuresOnlyCheckBox;
		private MultiLineTextBox _textBox;

		public ConfigResultsForm()
			: this(true, null)
		{ }

		public ConfigResultsForm(bool aShowFailuresOnly, IConfigResults aResults)
		{
			// The filter is set before Results so that the first render already uses it. A
			// CheckedChanged raised here finds Results still null, so it only clears the box.
			ShowFailuresOnly = aShowFailuresOnly;
			Results = aResults;
		}

		public IConfigResults Results
		{
			set
			{
				_results = value;
				ShowResults();
			}
			get { return _results; }
		}

		private void ShowResults()
		{
			// Clearing first means a null Results leaves an empty box rather than stale text.
			_textBox.Clear();
			if (Results != null)
			{
				var text = Results.GetDescription(ShowFailuresOnly);
				_textBox.ShowText(text);
			}
		}

		public bool ShowFailuresOnly
		{
			get { return _failuresOnlyCheckBox.Checked; }
			set { _failuresOnlyCheckBox.Checked = value; }
		}

		private void _failuresOnlyCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			ShowResults();
		}

		private void _closeButton_Click(object sender, EventArgs e)
		{
			Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		protected override void InitializeComponent()
		{
			panel1 = new PanelControl();
			_failuresOnlyCheckBox = new CheckEdit();
			_closeButton = new SimpleButton();
			_textBox = new MultiLineTextBox();
			panel1.SuspendLayout();
			((ISupportInitialize)_failuresOnlyCheckBox.Properties).BeginInit();
			SuspendLayout();
			// 
			// panel1
			// 
			panel1.Controls.Add(_failuresOnlyCheckBox);
			panel1.Controls.Add(_closeButton);
			panel1.Dock = DockStyle.Bottom;
			panel1.Location = new Point(0, 412);
			panel1.Name = "panel1";
			panel1.Size = new Size(733, 40);
			panel1.TabIndex = 0;
			// 
			// _failuresOnlyCheckBox
			// 
			_failuresOnlyCheckBox.Location = new Point(12, 12);
			_failuresOnlyCheckBox.Name = "_failuresOnlyCheckBox";
			_failuresOnlyCheckBox.Properties.AutoWidth = true;
			_failuresOnlyCheckBox.Properties.Caption = "Failures only";
			_failuresOnlyCheckBox.Size = new Size(82, 19);
			_failuresOnlyCheckBox.TabIndex = 1;
			_failuresOnlyCheckBox.CheckedChanged += new EventHandler(_failuresOnlyCheckBox_CheckedChanged);
			// 
			// _closeButton
			// 
			_closeButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			_closeButton.Location = new Point(646, 9);
			_closeButton.Name = "_closeButton";
			_closeButton.Size = new Size(75, 23);
			_closeButton.TabIndex = 0;
			_closeButton.Text = "Close";
			_closeButton.Click += new EventHandler(_closeButton_Click);
			// 
			// _textBox
			// 
			_textBox.Dock = DockStyle.Fill;
			_textBox.Location = new Point(0, 0);
			_textBox.Name = "_textBox";
			_textBox.Size = new Size(733, 412);
			_textBox.TabIndex = 1;
			_textBox.TextBoxText = "";
			// 
			// ConfigResultsForm
			// 
			AutoScaleMode = AutoScaleMode.None;
			ClientSize = new Size(733, 452);
			Controls.Add(_textBox);
			Controls.Add(panel1);
			Name = "ConfigResultsForm";
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Results";
			panel1.ResumeLayout(false);
			panel1.PerformLayout();
			((ISupportInitialize)_failuresOnlyCheckBox.Properties).EndInit();
			ResumeLayout(false);
		}
	}
}
