/*
 * Hosts a CustomTree with a small close button in its top-right corner; a click on the button
 * raises Close. Fore colour, back colour and font changes on this control are passed on to the
 * tree, and AlignWithPopupSize fits both parts to a given client size.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Solletra.IncuCyte.Win.Controls
{
    public partial class CustomTreeViewWithCloseButton : UserControl
    {
        /// <summary>
        /// The empty default delegate lets Close() be raised without a null check.
        /// </summary>
        public event System.Action Close = delegate { };

        public CustomTreeViewWithCloseButton()
        {
            InitializeComponent();
            CustomTreeView.BorderStyle = BorderStyle.None;
            _closeBtn.Click += _closeBtn_Click;
        }

        void _closeBtn_Click(object sender, EventArgs e)
        {
            Close();
        }                

        protected override void OnForeColorChanged(EventArgs e)
        {
            base.OnForeColorChanged(e);
            CustomTreeView.ForeColor = this.ForeColor;
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            CustomTreeView.BackColor = this.BackColor;
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            CustomTreeView.Font = this.Font;
        }


        public CustomTree CustomTreeView
        {
            get { return _customTreeView; }
        }        

        /// <summary>
        /// With a 275x341 client size and a 17-pixel-wide button, the tree becomes 258 wide and the
        /// button sits at x=258, level with the tree's top.
        /// </summary>
        public void AlignWithPopupSize(Size clientSize)
        {
            Size = clientSize;
            CustomTreeView.Width = clientSize.Width - _closeBtn.Width;
            _closeBtn.Location = new Point(clientSize.Width - _closeBtn.Width, CustomTreeView.Top);
        }        
    }
}
