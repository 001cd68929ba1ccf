/*
 * A check button that stops using its custom back colour while it is checked, letting the checked
 * appearance come from the look-and-feel. The change happens only when a back colour has been set,
 * and before the base raises CheckedChanged, so handlers already see the new appearance.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;


namespace Solletra.Win.Controls
{
	[ToolboxItem (true)]
	public class SnCheckButton : CheckButton
	{
		public SnCheckButton() : base()
		{ }

		public SnCheckButton(bool check) : base(check)
		{ }


		protected override void RaiseCheckedChanged()
		{
			if (!this.Appearance.BackColor.IsEmpty)
				this.Appearance.Options.UseBackColor = !this.Checked;
			base.RaiseCheckedChanged();
		}


		/// <summary>
		/// Turns off hotkey-prefix handling in the normal, disabled, hovered and pressed
		/// appearances, so an ampersand in Text is drawn as itself instead of underlining the next
		/// letter.
		/// </summary>
		private void InitializeComponent ()
        {
            this.SuspendLayout();
            this.Appearance.Options.UseTextOptions = true;
            this.Appearance.TextOptions.HotkeyPrefix = HKeyPrefix.None;
            this.AppearanceDisabled.Options.UseTextOptions = true;
            this.AppearanceDisabled.TextOptions.HotkeyPrefix = HKeyPrefix.None;
            this.AppearanceHovered.Options.UseTextOptions = true;
            this.AppearanceHovered.TextOptions.HotkeyPrefix = HKeyPrefix.None;
            this.AppearancePressed.Options.UseTextOptions = true;
            this.AppearancePressed.TextOptions.HotkeyPrefix = HKeyPrefix.None;
            this.ResumeLayout(false);
        }
    }
}
