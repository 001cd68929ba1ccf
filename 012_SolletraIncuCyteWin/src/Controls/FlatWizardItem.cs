/*
 * A check button styled as one flat entry in a wizard list. The first time its visibility changes,
 * Init applies the font, the flat look, the group index, the image and a two-line HTML caption.
 * The image and caption are built from ItemImage, ItemTitle and ItemDescription. Styling runs only
 * once, so those three properties must be set before the control first becomes visible; later
 * changes to them are not applied.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Solletra.Win.Controls;
using DevExpress.Utils;
using DevExpress.LookAndFeel;
using System.Drawing;
using DevExpress.XtraEditors.Controls;

namespace Solletra.IncuCyte.Win.Controls
{
    public class FlatWizardItem : SnCheckButton
    {
        /// <summary>
        /// Set by Init so that later visibility changes don't re-apply the styling.
        /// </summary>
        private bool _initted; 
        private System.ComponentModel.IContainer components;

        public FlatWizardItem()
        {
            InitializeComponent();
        }

        protected override void OnVisibleChanged(System.EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (!_initted)
            {
                Init();
            }
        }

        public System.Drawing.Image ItemImage { get; set; }
        public string ItemTitle { get; set; }
        public string ItemDescription { get; set; }

        protected void Init()
        {
            _initted = true;
            AllowFocus = false;
            AllowHtmlDraw = DefaultBoolean.True;
            Appearance.Font = new Font("Arial", 10);
            Appearance.Options.UseFont = true;
            Appearance.Options.UseTextOptions = true;
            Appearance.TextOptions.HotkeyPrefix = HKeyPrefix.None;
            Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            AutoWidthInLayoutControl = true;
            ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            GroupIndex = 1;
            // The image is copied from ItemImage only at this moment.
            Image = ItemImage;
            Location = new System.Drawing.Point(12, 12);
            LookAndFeel.Style = LookAndFeelStyle.UltraFlat;
            LookAndFeel.UseDefaultLookAndFeel = false;
            ShowFocusRectangle = DefaultBoolean.False;
            Size = new System.Drawing.Size(421, 54);
            TabIndex = 5;
            TabStop = false;
            // AllowHtmlDraw makes the tags render: the title is bold and 6 points larger, and the
            // description goes on a second line. With HotkeyPrefix None, an '&' in either text is
            // not turned into a mnemonic.
            Text = "<size=+6><b>{0}</b></size><br>{1}".FormatSafe(ItemTitle, ItemDescription);

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
