/*
 * An accordion item with a check button at the left of its header, the text next to it and the
 * image at the far right. The check state lives in the context button. A click on that button
 * raises CheckedChanged directly, and a click on the header text first toggles the state, then
 * raises the event. The color and font setters write several appearance states at once. Setting
 * Text refreshes both tooltips and then raises TextChanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Navigation;
using Solletra.IncuCyte.Win.VesselViewing.BlenderControls.Rollups;
using Solletra.Win.Controls;

namespace Solletra.IncuCyte.Win.VesselViewing.DeepViews.RollUps
{
    public class DvBlendingControlCheckedAccordionElement : AccordionControlElement,IBlenderCheckedAccordionElement
    {
        #region Constructor
        public DvBlendingControlCheckedAccordionElement()
        {
            _checkButton = new AccordionCheckContextButton();
            // Checked and hover-checked share one 20-pixel image, as do unchecked and hover, so
            // hovering never changes the check glyph.
            _checkButton.ImageOptions.CheckedImage = _checkButton.ImageOptions.HoverCheckedImage =SnCheckEdit.CreateCheckedImage(20);
            _checkButton.ImageOptions.Image = _checkButton.ImageOptions.HoverImage = SnCheckEdit.CreateUncheckedImage(20);
            _checkButton.Visibility = ContextItemVisibility.Hidden;
            _checkButton.Click += _check_CheckedChanged;
            ContextButtons.Add(_checkButton);
            // Slots 0, 1 and 2 order the header as check button, text, then image. The first two
            // are aligned near and the image far.
            HeaderTemplate.SetContextButtonsPosition(0, HeaderElementAlignment.Near);
            HeaderTemplate.SetTextPosition(1, HeaderElementAlignment.Near);
            HeaderTemplate.SetImagePosition(2, HeaderElementAlignment.Far);
            Style = ElementStyle.Item;
            // The content container has scrolling turned off and uses the panel background, so any
            // child content blends with the header.
            ContentContainer = new AccordionContentContainer();
            ContentContainer.AutoScroll = false;
            ContentContainer.Appearance.BackColor = IncuCyteConstants.DeepView.DvBlenderControls.ControlBackground;
            Click += Element_Clicked;

            BackColor = IncuCyteConstants.DeepView.DvBlenderControls.ControlBackground;
            Font = IncuCyteConstants.DeepView.DvBlenderControls.HeaderFont;
            ForeColor = IncuCyteConstants.DeepView.DvBlenderControls.ControlForeGround;
        }
        #endregion

        #region Fields
        private AccordionCheckContextButton _checkButton;
        #endregion

        #region Events

        /// <summary>
        /// Triggers when check state changes from user interaction
        /// </summary>
        public event EventHandler CheckedChanged = delegate { };

        /// <summary>
        /// Triggers when the text property changes
        /// </summary>
        public event EventHandler TextChanged = delegate { };

        #endregion

        #region Public Properties
        public Color BackColor
        {
            get
            {
                // Only the Normal state is read back. The setter writes Normal, Hovered and
                // Pressed alike, but leaves Disabled untouched, unlike Font.
                return Appearance.Normal.BackColor;
            }

            set
            {
                Appearance.Normal.BackColor = value;
                Appearance.Hovered.BackColor = value;
                Appearance.Pressed.BackColor = value;
            }
        }

        public Font Font
        {
            get
            {
                return Appearance.Normal.Font;
            }

            set
            {
                Appearance.Normal.Font = value;
                Appearance.Hovered.Font = value;
                Appearance.Pressed.Font = value;
                Appearance.Disabled.Font = value;
            }
        }

        public Color ForeColor
        {
            get
            {
                return Appearance.Normal.ForeColor;
            }
            set
            {
                Appearance.Normal.ForeColor = value;
                Appearance.Hovered.ForeColor = value;
                Appearance.Pressed.ForeColor = value;
            }
        }

        /// <summary>
        /// This hides the base Text, so only assignments through this type update the tooltips and
        /// raise TextChanged. An assignment through an AccordionControlElement reference sets the
        /// text alone.
        /// </summary>
        new public string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
                // The check button's tooltip is the channel-check template filled in with the
                // text. The element's own tooltip is the plain text.
                _checkButton.SuperTip = IncuCyteConstants.DeepView.DvBlenderControls.ToolTips.ChannelCheckBase.FormatSafe(base.Text).CreateSuperTip();
                this.SuperTip = base.Text.CreateSuperTip();
                // The event is raised after both tooltips are set, so handlers see the new text
                // and the new tooltips together.
                TextChanged(this, EventArgs.Empty);
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// This forwards the context button's Click as CheckedChanged, with the button, not this
        /// element, as the sender.
        /// </summary>
        private void _check_CheckedChanged(object sender, EventArgs e)
        {
            CheckedChanged(sender, e);
        }

        //This is to allow the header text to be clinkable and change the check
        private void Element_Clicked(object sender, EventArgs e)
        {
            // Click carries no position, so the cursor is mapped into the accordion's client
            // coordinates and hit-tested. Only a hit on the header text toggles the check. Clicks
            // on the image or elsewhere do nothing here.
            AccordionControl c = this.AccordionControl;
            if (c.CalcHitInfo(c.PointToClient(Cursor.Position)).HitTest == AccordionControlHitTest.Text)
            {
                // The toggle goes through Checked so the button's glyph is updated before handlers
                // run.
                Checked = !Checked;
                CheckedChanged(sender, e);
            }
        }
        #endregion

        #region IBlendingControlAccordionElement
        /// <summary>
        /// The check button holds the one copy of the state, shared by both click paths. Setting
        /// this property raises no CheckedChanged.
        /// </summary>
        public bool Checked
        {
            get
            {
                return _checkButton.Checked;
            }
            set
            {
                _checkButton.Checked = value;
            }
        }

        /// <summary>
        /// This explicit interface member passes straight through to the base Enabled.
        /// </summary>
        bool IBlenderCheckedAccordionElement.Enabled
        {
            get
            {
                return base.Enabled;
            }
            set
            {
                base.Enabled = value;
            }
        }

        /// <summary>
        /// Through the interface it reads and writes the base element image.
        /// </summary>
        Image IBlenderCheckedAccordionElement.Image
        {
            get { return base.Image; }
            set
            {
                base.Image = value;
            }
        }

        

        #endregion
    }
}
