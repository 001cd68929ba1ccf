/*
 * Modal dialog that lets the user pick a source and a destination file. The text boxes refuse
 * typing, so paths come only from the two browse buttons, each opening an OpenFileDialog.
 * ShowDialog seeds the folders those dialogs start in. OK closes with DialogResult.OK only when
 * both paths are non-empty. Callers then read SourcePath and DestinationPath.
 */
using System;
using System.IO;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraEditors;

using Solletra.Win.Forms;

namespace Solletra.Win.Controls.InputOutputDialog
{
	public partial class InputOutputDialogControl : SnFormBase
	{
		private string _defaultSourceDirectory, _defaultDestDirectory;

		/// <summary>
		/// Relies on the text boxes already existing when this constructor body runs.
		/// </summary>
		public InputOutputDialogControl()
		{
			this._srcTxt.KeyDown += new KeyEventHandler(Txt_KeyDown);
			this._destText.KeyDown += new KeyEventHandler(Txt_KeyDown);
		}

		/// <summary>
		/// The given folders are only starting points for the file dialogs; each browse replaces
		/// them with the chosen file's folder.
		/// </summary>
		public DialogResult ShowDialog(IWin32Window owner, string source, string dest)
		{
			_defaultSourceDirectory = source;
			_defaultDestDirectory = dest;

			return base.ShowDialog(owner);
		}

		// Turn off the ability to type in the text boxes.
		private void Txt_KeyDown(object sender, KeyEventArgs e)
		{
			// SuppressKeyPress discards the keystroke before it reaches the editor, so key presses
			// cannot change the text.
			e.SuppressKeyPress = true;
		}


		private void ToolTipController_BeforeShow(object sender, ToolTipControllerShowEventArgs e)
		{
			this._srcTxt.ToolTip = SourcePath;
			this._destText.ToolTip = DestinationPath;

		}

		public string SourcePath
		{
			get { return this._srcTxt.Text; }
		}

		public string DestinationPath
		{
			get { return this._destText.Text; }
		}

		private void _okBtn_Click(object sender, EventArgs e)
		{
			// Both paths must be filled; otherwise the dialog stays open after the message and
			// DialogResult is left unset.
			if (this.DestinationPath == string.Empty
				|| this.SourcePath == string.Empty)
			{
				XtraMessageBox.Show(this, "Select a source and destination file then press ok", "Select source and destination file");
				return;
			}

			DialogResult = DialogResult.OK;
			this.Close();
		}

		private void _cancelBtn_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			this.Close();
		}

		private void _sourceBtn_Click(object sender, EventArgs e)
		{
			using (OpenFileDialog openFile = new OpenFileDialog())
			{
				openFile.InitialDirectory = _defaultSourceDirectory;

				if (openFile.ShowDialog() == DialogResult.OK)
				{
					this._srcTxt.Text = openFile.FileName;
					this._srcTxt.ToolTip = this._srcTxt.Text;
					// Keeps the next browse in the same folder, e.g. C:\data\in.csv leaves
					// C:\data.
					_defaultSourceDirectory = Path.GetDirectoryName(openFile.FileName);
				}
			}

		}

		private void _destinationBtn_Click(object sender, EventArgs e)
		{
			// Uses an open dialog for the destination too, so by default only an existing file can
			// be chosen.
			using (OpenFileDialog openFile = new OpenFileDialog())
			{
				openFile.InitialDirectory = _defaultDestDirectory;
				if (openFile.ShowDialog() == DialogResult.OK)
				{
					this._destText.Text = openFile.FileName;
					this._destText.ToolTip = this._destText.Text;
					_defaultDestDirectory = Path.GetDirectoryName(openFile.FileName);
				}
			}
		}
	}
}
