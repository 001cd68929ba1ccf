/*
 * Edits a PrintingMark's notes and visibility in place and raises PrintingMarkDetailsChanged with
 * the same mark after each user edit. LoadContext must run before any edit, since both handlers
 * write to _mark.
 */
using Solletra.FlowControl;
using Solletra.IncuCyte.Models.Domain.Images.ImageMarking;
using Solletra.IncuCyte.Models.Domain.Images.Polygons;
using Solletra.IncuCyte.Win.Controls;
using System;

namespace Solletra.IncuCyte.Win.PictureShowing.ImageMarking
{
	public partial class PrintingMarkDetailsEditor : IcControlBase
	{
		private PrintingMark _mark;
		private Muteable _mute = new Muteable();

		public Action<PrintingMark> PrintingMarkDetailsChanged = delegate (PrintingMark a) { };

		public PrintingMarkDetailsEditor()
		{
		}

		public void LoadContext(PrintingMark mark, bool enableDelete, bool isArchive)
		{
			_mark = mark;
			_deleteButton.Enabled = enableDelete;

			// Muting makes the TextChanged handler return early, so loading the notes neither
			// writes back nor raises the event.
			using (new Mute(_mute))
			{
				_notesTxtBx.Text = mark.Notes;
			}

			// Archive marks keep their notes visible but read-only.
			_notesTxtBx.Enabled = !isArchive;

		}

		private void _notesTxtBx_TextChanged(object sender, EventArgs e)
		{
			if (_mute.IsMuted)
				return;

			_mark.Notes = _notesTxtBx.Text;
			PrintingMarkDetailsChanged(_mark);
		}

		/// <summary>
		/// The button text names the action the next click performs. Checked means the mark is
		/// shown.
		/// </summary>
		private void _showHideMarkBtn_CheckedChanged(object sender, EventArgs e)
		{
			if (_showHideMarkBtn.Checked)
			{
				_showHideMarkBtn.Text = "Hide Mark";
			}
			else
			{
				_showHideMarkBtn.Text = "Show Mark";
			}

			_mark.Visible = _showHideMarkBtn.Checked;
			PrintingMarkDetailsChanged(_mark);
		}

		private void _deleteButton_Click(object sender, EventArgs e)
		{
		}
	}
}
