/*
 * Keeps an owner form disabled until a dialog closes. ShowModalLikeToMe disables the owner and
 * shows the dialog; this class handles the dialog's FormClosed.
 */
using System.Windows.Forms;

namespace Solletra.Win.Forms
{
	public class OwnerModalFormHelper
	{
		Form OwningForm;
		Form ModalToOwnerDialog;
		
		public OwnerModalFormHelper(Form aOwningForm, Form aModalToOwnerDialog)
		{
			SnAssert.NotNull(aOwningForm, aModalToOwnerDialog);
			
			OwningForm = aOwningForm;
			
			ModalToOwnerDialog = aModalToOwnerDialog;
			
			ModalToOwnerDialog.FormClosed += new FormClosedEventHandler(ModalToOwnerDialog_FormClosed);
		}

		/// <summary>
		/// Unsubscribes, re-enables the owner, then drops both references so neither form is held
		/// by this helper.
		/// </summary>
		void ModalToOwnerDialog_FormClosed(object sender, FormClosedEventArgs e)
		{
			ModalToOwnerDialog.FormClosed		-= new FormClosedEventHandler(ModalToOwnerDialog_FormClosed);
			OwningForm.Enabled = true;
			
			OwningForm = null;
			ModalToOwnerDialog = null;
		}
	}
}
