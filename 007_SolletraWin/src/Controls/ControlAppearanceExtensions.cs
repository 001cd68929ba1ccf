/*
 * Styles DevExpress and WinForms controls with the app's shared colours, fonts, borders and sizes,
 * taking every value from SolletraWinConstants except a few fixed colours and Arial fonts. Each
 * method works on the control passed in, and the button method also touches its layout item and
 * form. The methods build throwaway AppearanceObject instances and assign them to the control's
 * appearance slots; the class keeps no fields, so no state is shared between calls. Some methods
 * go beyond appearance: the button method can set a form's accept button, hooks EnabledChanged and
 * pins layout item sizes, and the text edit method sets ReadOnly. Container methods delegate
 * downward: the layout control method styles its Root group, and the BarManager method hands its
 * items to the item overload.
 */
using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;

namespace Solletra.Win.Controls
{
    /// <summary>
    /// Extension methods that give each screen control the shared look, taking colours, fonts and
    /// sizes from SolletraWinConstants. Most return the control they were given so calls can be
    /// chained.
    /// </summary>
    public static class ControlAppearanceExtensions
    {
        /// <summary>
        /// Only the caption appearance is set, so the group's body keeps its own colours.
        /// </summary>
        public static GroupControl ApplyStandardLookAndFeel(this GroupControl groupControl)
        {
            groupControl.AppearanceCaption.Assign(SolletraWinConstants.GroupControl.Appearance);

            return groupControl;
        }

        /// <summary>
        /// Sets the colours through the label's Appearance object, using the LabelControl
        /// constants.
        /// </summary>
        public static LabelControl ApplyStandardLookAndFeel(this LabelControl label)
        {
            label.Appearance.ForeColor = SolletraWinConstants.LabelControl.ForeColor;
            label.Appearance.Font = SolletraWinConstants.LabelControl.Font;

            return label;
        }

        /// <summary>
        /// Borrows the read-only text box colour and font so the label shows a value the way a
        /// read-only TextEdit would; unlike the WinForms Label overload, no back colour is set
        /// here.
        /// </summary>
        public static LabelControl ApplyTextLookAndFeel(this LabelControl label)
        {
            label.ForeColor = SolletraWinConstants.TextBox.ReadOnly.ForeColor;
            label.Font = SolletraWinConstants.TextBox.ReadOnly.Font;

            return label;
        }

        /// <summary>
        /// Fixes the label to a 36-pixel strip with a dim grey back and white menu font; because
        /// AutoSizeMode is Horizontal, only the width grows with the text.
        /// </summary>
        public static LabelControl ApplyMenuLookAndFeel(this LabelControl label)
        {
            label.BackColor = SolletraWinConstants.BackColorDimGray;
            label.Font = SolletraWinConstants.LargeFormatSecondaryMenuFont;
            label.ForeColor = System.Drawing.Color.White;
            label.Margin = new System.Windows.Forms.Padding(0,0,0,0);
            // The 10-pixel left padding indents the text from the strip's edge, while the zero
            // margin lets neighbouring strips touch.
            label.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);

            label.AutoSizeMode = LabelAutoSizeMode.Horizontal;
            // A zero width in MaximumSize and MinimumSize places no limit on width, while equal
            // heights of 36 lock the height; setting Height as well applies it at once.
            label.MaximumSize = new System.Drawing.Size(0, 36);
            label.MinimumSize = new System.Drawing.Size(0, 36);
            label.Height = 36;
            

            return label;
        }

        /// <summary>
        /// The WinForms Label counterpart of the menu look; with AutoSize off, the width stays
        /// whatever the caller or designer gave it and only the height is fixed at 36.
        /// </summary>
        public static System.Windows.Forms.Label ApplyMenuLookAndFeel(this System.Windows.Forms.Label label)
        {
            label.BackColor = SolletraWinConstants.BackColorDimGray;
            label.Font = SolletraWinConstants.LargeFormatSecondaryMenuFont;
            label.ForeColor = System.Drawing.Color.White;
            // MiddleLeft centres the text vertically in the 36-pixel strip and keeps it against
            // the 10-pixel left padding.
            label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            label.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            label.AutoSize = false;            
            label.MaximumSize = new System.Drawing.Size(0, 36);
            label.MinimumSize = new System.Drawing.Size(0, 36);
            label.Height = 36;
            
            return label;
        }

        /// <summary>
        /// Uses the layout group's back colour so a plain label blends into the LayoutControl group
        /// around it.
        /// </summary>
        public static System.Windows.Forms.Label ApplyStandardLookAndFeel(this System.Windows.Forms.Label label)
        {
            label.BackColor = SolletraWinConstants.LayoutControl.GroupBackColor;
            label.ForeColor = SolletraWinConstants.LayoutControl.ForeColor;
            label.Font = SolletraWinConstants.LayoutControl.Font;

            return label;
        }

        public static System.Windows.Forms.Label ApplyTextLookAndFeel(this System.Windows.Forms.Label label)
        {
            label.BackColor = SolletraWinConstants.TextBox.ReadOnly.BackColor;
            label.ForeColor = SolletraWinConstants.TextBox.ReadOnly.ForeColor;
            label.Font = SolletraWinConstants.TextBox.ReadOnly.Font;

            return label;
        }

        /// <summary>
        /// Turns combo boxes into pick-only lists: typing is turned off, and the box, drop-down,
        /// border and buttons share the combo colours.
        /// </summary>
        public static ComboBoxEdit ApplyStandardLookAndFeel(this ComboBoxEdit comboBoxEdit)
        {
            var standardAppearance = new AppearanceObject
            {
                BackColor = SolletraWinConstants.ComboBox.BackColor,
                BorderColor = SolletraWinConstants.ComboBox.BorderColor,
                Font = SolletraWinConstants.ComboBox.Font,
                ForeColor = SolletraWinConstants.ComboBox.ForeColor
            };

            var disabledAppearance = new AppearanceObject
            {
                BackColor = SolletraWinConstants.ComboBox.Disabled.BackColor,
                ForeColor = SolletraWinConstants.ComboBox.Disabled.ForeColor
            };

            // The same standard appearance drives both the edit box and its drop-down list, so the
            // open list matches the closed box.
            comboBoxEdit.Properties.Appearance.Assign(standardAppearance);
            comboBoxEdit.Properties.AppearanceDropDown.Assign(standardAppearance);
            comboBoxEdit.Properties.AppearanceDisabled.Assign(disabledAppearance);

            comboBoxEdit.Properties.BorderStyle = BorderStyles.Simple;
            comboBoxEdit.Properties.ButtonsStyle = BorderStyles.UltraFlat;
            comboBoxEdit.Properties.LookAndFeel.SetUltraFlatStyle();
            comboBoxEdit.Properties.PopupBorderStyle = PopupBorderStyles.Simple;
            comboBoxEdit.Properties.ShowPopupShadow = false;
            // DisableTextEditor stops typing into the box, so the value can change only by
            // choosing an item from the list.
            comboBoxEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;

            // Recolours each editor button, normally the drop-down arrow, so it doesn't keep the
            // skin colour; with no buttons the loop does nothing.
            for (int i = 0; i < comboBoxEdit.Properties.Buttons.Count; i++)
            {
                comboBoxEdit.Properties.Buttons[i].Appearance.BackColor = SolletraWinConstants.ComboBox.BackColor;
                comboBoxEdit.Properties.Buttons[i].AppearanceDisabled.BackColor
                    = SolletraWinConstants.ComboBox.Disabled.BackColor;
            }

            return comboBoxEdit;
        }

        /// <summary>
        /// Time editors reuse the ComboBox constants so they sit beside combo boxes with the same
        /// colours and borders, and they switch to the touch-style picker.
        /// </summary>
        public static TimeEdit ApplyStandardLookAndFeel(this TimeEdit timeEdit)
        {
            var standardAppearance = new AppearanceObject
            {
                BackColor = SolletraWinConstants.ComboBox.BackColor,
                BorderColor = SolletraWinConstants.ComboBox.BorderColor,
                Font = SolletraWinConstants.ComboBox.Font,
                ForeColor = SolletraWinConstants.ComboBox.ForeColor
            };

            var disabledAppearance = new AppearanceObject
            {
                BackColor = SolletraWinConstants.ComboBox.Disabled.BackColor,
                ForeColor = SolletraWinConstants.ComboBox.Disabled.ForeColor
            };

            timeEdit.Properties.Appearance.Assign(standardAppearance);
            timeEdit.Properties.AppearanceDropDown.Assign(standardAppearance);
            timeEdit.Properties.AppearanceDisabled.Assign(disabledAppearance);

            timeEdit.Properties.BorderStyle = BorderStyles.Simple;
            timeEdit.Properties.ButtonsStyle = BorderStyles.UltraFlat;
            timeEdit.Properties.LookAndFeel.SetUltraFlatStyle();
            timeEdit.Properties.PopupBorderStyle = PopupBorderStyles.Simple;
            timeEdit.Properties.ShowPopupShadow = false;
            timeEdit.Properties.TimeEditStyle = TimeEditStyle.TouchUI;

            for (int i = 0; i < timeEdit.Properties.Buttons.Count; i++)
            {
                timeEdit.Properties.Buttons[i].Appearance.BackColor = SolletraWinConstants.ComboBox.BackColor;
                timeEdit.Properties.Buttons[i].AppearanceDisabled.BackColor
                    = SolletraWinConstants.ComboBox.Disabled.BackColor;
            }

            return timeEdit;
        }

        /// <summary>
        /// Date editors take the same ComboBox constants as time editors and open the touch-style
        /// calendar; unlike the combo method, TextEditStyle is not changed here.
        /// </summary>
        public static DateEdit ApplyStandardLookAndFeel(this DateEdit dateEdit)
        {
            var standardAppearance = new AppearanceObject
            {
                BackColor = SolletraWinConstants.ComboBox.BackColor,
                BorderColor = SolletraWinConstants.ComboBox.BorderColor,
                Font = SolletraWinConstants.ComboBox.Font,
                ForeColor = SolletraWinConstants.ComboBox.ForeColor
            };

            var disabledAppearance = new AppearanceObject
            {
                BackColor = SolletraWinConstants.ComboBox.Disabled.BackColor,
                ForeColor = SolletraWinConstants.ComboBox.Disabled.ForeColor
            };

            dateEdit.Properties.Appearance.Assign(standardAppearance);
            dateEdit.Properties.AppearanceDropDown.Assign(standardAppearance);
            dateEdit.Properties.AppearanceDisabled.Assign(disabledAppearance);

            dateEdit.Properties.BorderStyle = BorderStyles.Simple;
            dateEdit.Properties.ButtonsStyle = BorderStyles.UltraFlat;
            dateEdit.Properties.CalendarView = CalendarView.TouchUI;
            dateEdit.Properties.LookAndFeel.SetUltraFlatStyle();
            dateEdit.Properties.PopupBorderStyle = PopupBorderStyles.Simple;
            dateEdit.Properties.ShowPopupShadow = false;

            for (int i = 0; i < dateEdit.Properties.Buttons.Count; i++)
            {
                dateEdit.Properties.Buttons[i].Appearance.BackColor = SolletraWinConstants.ComboBox.BackColor;
                dateEdit.Properties.Buttons[i].AppearanceDisabled.BackColor
                    = SolletraWinConstants.ComboBox.Disabled.BackColor;
            }

            return dateEdit;
        }

        /// <summary>
        /// Only font and fore colour are set, so the check box keeps its back colour;
        /// AutoSizeInLayoutControl lets its layout item size to the caption.
        /// </summary>
        public static CheckEdit ApplyStandardLookAndFeel(this CheckEdit checkEdit)
        {
            var standardAppearance = new AppearanceObject
            {
                Font = SolletraWinConstants.CheckBox.Font,
                ForeColor = SolletraWinConstants.CheckBox.ForeColor
            };

            checkEdit.AutoSizeInLayoutControl = true;
            checkEdit.Properties.Appearance.Assign(standardAppearance);

            return checkEdit;
        }

        /// <summary>
        /// Sets the button's colours, keeps the back colour in step with Enabled, and optionally
        /// pins the size of the button or of its layout item.
        /// </summary>
        public static SimpleButton ApplyStandardLookAndFeel(this SimpleButton button,
            LayoutControlItem layoutItem = null, bool autoSize = true, LayoutControlItem buttonLayoutItem = null, bool setDefaultButton = false,
            bool showFillerBorder = false)
        {
            // buttonLayoutItem is the name some callers give the layout item; setDefaultButton
            // makes the button its form's accept button.
            layoutItem = layoutItem ?? buttonLayoutItem;
            // FindForm returns null while the button has no parent form, and the pattern match
            // then fails, so setDefaultButton does nothing if this runs before the button is
            // placed on a form.
            if (setDefaultButton && button.FindForm() is System.Windows.Forms.Form form)
                form.AcceptButton = button;

            // The back colour is chosen from Enabled at this moment; the EnabledChanged handler
            // below keeps it right afterwards.
            var standardAppearance = new AppearanceObject
            {
                BackColor = button.Enabled ? SolletraWinConstants.Button.BackColor : SolletraWinConstants.Button.Disabled.BackColor,
                Font = SolletraWinConstants.Button.Font,
                ForeColor = SolletraWinConstants.Button.ForeColor
            };
           
            button.Appearance.Assign(standardAppearance);

            button.BorderStyle = BorderStyles.UltraFlat;
            button.LookAndFeel.SetUltraFlatStyle();
            // showFillerBorder: a button standing outside a layout gets a border in its own back
            // colour, so it keeps the size and outline of the layout's buttons.
            if (showFillerBorder)
            {
                // The border takes the current back colour, so it blends into the button face.
                button.Appearance.BorderColor = button.Appearance.BackColor;
                button.Appearance.Options.UseBorderColor = true;
            }

            // Each call attaches one more handler, which captures this call's showFillerBorder.
            // Whenever Enabled flips, the handler swaps between the normal and disabled back
            // colours and keeps the filler border in the same colour.
            button.EnabledChanged += (o, e) =>
            {
                // The sender is cast back to SimpleButton so the handler works on the button that
                // raised the event.
                var localButton = (SimpleButton) o;

                localButton.Appearance.BackColor = localButton.Enabled
                    ? SolletraWinConstants.Button.BackColor
                    : SolletraWinConstants.Button.Disabled.BackColor;
                if (showFillerBorder)
                    localButton.Appearance.BorderColor = localButton.Appearance.BackColor;
            };

            // With autoSize false, all sizing is left to the caller.
            if (autoSize)
            {
                // Without a layout item, the button itself gets the standard size unless its own
                // AutoSize is on; in that case it keeps the size WinForms computes from its
                // content.
                if (layoutItem == null)
                {
                    if (!button.AutoSize)
                    {
                        button.Size = SolletraWinConstants.Button.StandardSize;
                    }
                }
                else
                {
                    // The target size for the layout item is the button's standard size plus the
                    // item's padding and spacing. For example, a standard size of 100 by 30, with
                    // padding 5 on every side and no spacing, gives 110 by 40.
                    var standardSize = new System.Drawing.Size(
                        SolletraWinConstants.Button.StandardSize.Width + layoutItem.Padding.Width + layoutItem.Spacing.Width,
                        SolletraWinConstants.Button.StandardSize.Height + layoutItem.Padding.Height + layoutItem.Spacing.Height);

                    // Only items narrower than the target are locked; a wider item keeps its size,
                    // and the height is not checked. Custom constraints with equal MinSize and
                    // MaxSize pin the item to exactly the target.
                    if (layoutItem.Size.Width < standardSize.Width)
                    {
                        layoutItem.SizeConstraintsType = SizeConstraintsType.Custom;
                        layoutItem.MinSize = standardSize;
                        layoutItem.MaxSize = standardSize;
                    }
                }
            }

            return button;
        }

        /// <summary>
        /// Normal and hover states share back colour and font, so hovering changes only the text
        /// colour; the result is typed as SimpleButton, so chained calls see the base type.
        /// </summary>
        public static SimpleButton ApplyTabHeaderLookAndFeel(this SnSelectableUltraFlatButton button)
        {
            var standardAppearance = new AppearanceObject
            {
                BackColor = SolletraWinConstants.TabHeaderButton.BackColor,
                Font = SolletraWinConstants.TabHeaderButton.Font,
                ForeColor = SolletraWinConstants.TabHeaderButton.ForeColor
            };

            var hoverAppearance = new AppearanceObject
            {
                BackColor = SolletraWinConstants.TabHeaderButton.BackColor,
                Font = SolletraWinConstants.TabHeaderButton.Font,
                ForeColor = SolletraWinConstants.TabHeaderButton.Hover.ForeColor
            };

            button.Appearance.Assign(standardAppearance);
            button.AppearanceHovered.Assign(hoverAppearance);

            button.BorderStyle = BorderStyles.UltraFlat;
            button.LookAndFeel.SetUltraFlatStyle();

            return button;
        }

        /// <summary>
        /// Makes transparent buttons that take no focus, for icons: AllowFocus is off and the focus
        /// rectangle is hidden, and AutoWidthInLayoutControl sizes the layout item to the button's
        /// content.
        /// </summary>
        public static SimpleButton ApplyIconButtonLookAndFeel(this SimpleButton button)
        {
            button.Appearance.BackColor = System.Drawing.Color.Transparent;
            button.AllowFocus = false;
            button.AutoWidthInLayoutControl = true;
            button.ButtonStyle = BorderStyles.UltraFlat;
            button.LookAndFeel.SetUltraFlatStyle();
            button.ShowFocusRectangle = DefaultBoolean.False;
            
            return button;
        }

        /// <summary>
        /// Builds on the standard layout look, then removes the outer margin and root padding so
        /// content runs to the edges while the root group's border stays drawn.
        /// </summary>
        public static LayoutControl ApplyGroupLookAndFeel(this LayoutControl layoutControl)
        {                        
            layoutControl.ApplyStandardLookAndFeel();            
            layoutControl.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            // This Padding is the layout's own type from DevExpress.XtraLayout.Utils, not the
            // WinForms one used for the margin above.
            layoutControl.Root.Padding = new Padding(0, 0, 0, 0);
            layoutControl.Root.GroupBordersVisible = true;

            return layoutControl;
        }

        /// <summary>
        /// Only the disabled caption and item appearances are set here; the enabled caption look
        /// comes from the Root group call below. Nested groups are not visited, so each needs its
        /// own call.
        /// </summary>
        public static LayoutControl ApplyStandardLookAndFeel(this LayoutControl layoutControl)
        {
            var standardAppearance = new AppearanceObject
            {
                Font = SolletraWinConstants.LayoutControl.Font,
                ForeColor = SolletraWinConstants.LayoutControl.ForeColor
            };

            layoutControl.Appearance.DisabledLayoutGroupCaption.Assign(standardAppearance);
            layoutControl.Appearance.DisabledLayoutItem.Assign(standardAppearance);

            layoutControl.Root.ApplyStandardLookAndFeel();

            return layoutControl;
        }

        public static LayoutControlGroup ApplyStandardLookAndFeel(this LayoutControlGroup layoutGroup)
        {
            // The group back colour is the same value the WinForms label overload uses, so plain
            // labels inside a group match its background.
            layoutGroup.AppearanceGroup.BackColor = SolletraWinConstants.LayoutControl.GroupBackColor;

            var standardAppearance = new AppearanceObject
            {
                Font = SolletraWinConstants.LayoutControl.Font,
                ForeColor = SolletraWinConstants.LayoutControl.ForeColor
            };

            layoutGroup.AppearanceItemCaption.Assign(standardAppearance);

            return layoutGroup;
        }

        /// <summary>
        /// isReadOnly drives both the ReadOnly flag and the border. The appearance objects are
        /// assigned whichever way it is set.
        /// </summary>
        /// includeLabel, setDefaultMask and memoStyle are accepted for callers that name them; the
        /// box's label, edit mask and memo style are left as the designer set them either way.
        /// removeBorder takes the border off whether or not the box is read-only.
        public static TextEdit ApplyStandardLookAndFeel(this TextEdit textEdit, bool isReadOnly = false, bool includeLabel = true, bool setDefaultMask = true,
            bool memoStyle = true, bool removeBorder = false)
        {
            var standardAppearance = new AppearanceObject
            {
                BackColor = SolletraWinConstants.TextBox.BackColor,
                BorderColor = SolletraWinConstants.TextBox.BorderColor,
                Font = SolletraWinConstants.TextBox.Font,
                ForeColor = SolletraWinConstants.TextBox.ForeColor
            };

            var disabledAppearance = new AppearanceObject
            {
                BackColor = SolletraWinConstants.TextBox.Disabled.BackColor,
                ForeColor = SolletraWinConstants.TextBox.Disabled.ForeColor
            };

            var readOnlyAppearance = new AppearanceObject
            {
                BackColor = SolletraWinConstants.TextBox.ReadOnly.BackColor,
                Font = SolletraWinConstants.TextBox.ReadOnly.Font,
                ForeColor = SolletraWinConstants.TextBox.ReadOnly.ForeColor
            };

            // All three appearances are assigned on every call; which one shows depends on Enabled
            // and ReadOnly, and UseReadOnlyAppearance below lets the read-only one apply.
            textEdit.Properties.Appearance.Assign(standardAppearance);
            textEdit.Properties.AppearanceDisabled.Assign(disabledAppearance);
            textEdit.Properties.AppearanceReadOnly.Assign(readOnlyAppearance);

            textEdit.Properties.BorderStyle = BorderStyles.Simple;
            textEdit.Properties.UseReadOnlyAppearance = true;
            // A read-only single-line box loses its border, while a read-only MemoEdit keeps the
            // Simple border; removeBorder clears it for both. For example, isReadOnly true gives a
            // TextEdit NoBorder but leaves a MemoEdit at Simple.
            if ((isReadOnly && !(textEdit is MemoEdit)) || removeBorder)
            {
                textEdit.Properties.BorderStyle = BorderStyles.NoBorder;
            }

            // ReadOnly is set last and from isReadOnly alone, so passing false clears a ReadOnly
            // flag that was set earlier.
            textEdit.Properties.ReadOnly = isReadOnly;

            return textEdit;
        }

        /// <summary>
        /// Styles only the control background and the root group headers; items inside groups keep
        /// their own look.
        /// </summary>
        public static AccordionControl ApplyStandardLookAndFeel(this AccordionControl accordion)
        {
            var standardAppearance = new AppearanceObject
            {
                BackColor = System.Drawing.Color.FromArgb(238, 238, 238)
            };

            var groupNormalAppearance = new AppearanceObject
            {
                BackColor = System.Drawing.Color.FromArgb(120, 120, 120),
                Font = SolletraWinConstants.StandardFont,
                ForeColor = System.Drawing.Color.White
            };

            // Hover and pressed keep the normal back colour, so hovering a group changes only its
            // text to the active colour; the pressed state sets no fore colour.
            var groupHoverAppearance = new AppearanceObject
            {
                BackColor = System.Drawing.Color.FromArgb(120, 120, 120),
                Font = SolletraWinConstants.StandardFont,
                ForeColor = SolletraWinConstants.ActiveColor
            };

            var groupPressedAppearance = new AppearanceObject
            {
                BackColor = System.Drawing.Color.FromArgb(120, 120, 120),
                Font = SolletraWinConstants.StandardFont
            };

            accordion.Appearance.AccordionControl.Assign(standardAppearance);
            accordion.Appearance.Group.Normal.Assign(groupNormalAppearance);
            accordion.Appearance.Group.Hovered.Assign(groupHoverAppearance);
            accordion.Appearance.Group.Pressed.Assign(groupPressedAppearance);
            // A zero distance stacks root groups with no gap between their headers.
            accordion.DistanceBetweenRootGroups = 0;

            return accordion;
        }

        /// <summary>
        /// Only the disabled state is styled, with the same dim grey, menu font and white text as
        /// the menu labels above, so a disabled element looks like a menu heading.
        /// </summary>
        public static AccordionControlElement ApplyStandardLookAndFeel(this AccordionControlElement accordion)
        {
            var disabledAppearance = new AppearanceObject
            {
                BackColor = SolletraWinConstants.BackColorDimGray,
                Font = SolletraWinConstants.LargeFormatSecondaryMenuFont,
                ForeColor = System.Drawing.Color.White
            };

            accordion.Appearance.Disabled.Assign(disabledAppearance);

            return accordion;
        }

        /// <summary>
        /// All four states get the same dark back colour, white text and Arial 12, so the element
        /// looks the same on hover, press or disable. Each state gets a new Font on every call, and
        /// because the method returns nothing it ends a call chain.
        /// </summary>
        public static void ApplyDeepViewLookAndFeel(this AccordionControlElement elem)
        {
            elem.Appearance.Normal.BackColor = SolletraWinConstants.Flyout.Dark.PrimaryBackgroundColor;
            elem.Appearance.Normal.ForeColor = System.Drawing.Color.White;
            elem.Appearance.Normal.Font = new System.Drawing.Font("Arial", 12);

            elem.Appearance.Hovered.BackColor = SolletraWinConstants.Flyout.Dark.PrimaryBackgroundColor;
            elem.Appearance.Hovered.ForeColor = System.Drawing.Color.White;
            elem.Appearance.Hovered.Font = new System.Drawing.Font("Arial", 12);

            elem.Appearance.Pressed.BackColor = SolletraWinConstants.Flyout.Dark.PrimaryBackgroundColor;
            elem.Appearance.Pressed.ForeColor = System.Drawing.Color.White;
            elem.Appearance.Pressed.Font = new System.Drawing.Font("Arial", 12);

            elem.Appearance.Disabled.BackColor = SolletraWinConstants.Flyout.Dark.PrimaryBackgroundColor;
            elem.Appearance.Disabled.ForeColor = System.Drawing.Color.White;
            elem.Appearance.Disabled.Font = new System.Drawing.Font("Arial", 12);
        }

        /// <summary>
        /// Sets only the control's own background appearance; each element needs its own
        /// ApplyDeepViewLookAndFeel call.
        /// </summary>
        public static void ApplyDeepViewLookAndFeel(this AccordionControl acc)
        {
            acc.Appearance.AccordionControl.BackColor = SolletraWinConstants.Flyout.Dark.PrimaryBackgroundColor;
            acc.Appearance.AccordionControl.ForeColor = System.Drawing.Color.White;
            acc.Appearance.AccordionControl.Font = new System.Drawing.Font("Arial", 12);
        }

        /// <summary>
        /// Sets only the font and black text; the list keeps its back colour.
        /// </summary>
        public static ListBoxControl ApplyStandardLookAndFeel(this ListBoxControl listBox)
        {
            var standardAppearance = new AppearanceObject
            {
                Font = SolletraWinConstants.StandardFont,
                ForeColor = System.Drawing.Color.Black
            };

            listBox.Appearance.Assign(standardAppearance);

            return listBox;
        }

        /// <summary>
        /// Spin editors take their own SpinEdit constants rather than the ComboBox ones used by the
        /// date and time editors.
        /// </summary>
        public static SpinEdit ApplyStandardLookAndFeel(this SpinEdit spinEdit)
        {
            var standardAppearance = new AppearanceObject
            {
                BackColor = SolletraWinConstants.SpinEdit.BackColor,
                BorderColor = SolletraWinConstants.SpinEdit.BorderColor,
                Font = SolletraWinConstants.SpinEdit.Font,
                ForeColor = SolletraWinConstants.SpinEdit.ForeColor
            };

            var disabledAppearance = new AppearanceObject
            {
                BackColor = SolletraWinConstants.SpinEdit.Disabled.BackColor,
                ForeColor = SolletraWinConstants.SpinEdit.Disabled.ForeColor
            };

            spinEdit.Properties.Appearance.Assign(standardAppearance);            
            spinEdit.Properties.AppearanceDisabled.Assign(disabledAppearance);

            spinEdit.Properties.BorderStyle = BorderStyles.Simple;
            spinEdit.Properties.ButtonsStyle = BorderStyles.UltraFlat;
            spinEdit.Properties.LookAndFeel.SetUltraFlatStyle();

            // Unlike the combo loop, which sets only back colours, spin buttons receive the full
            // standard and disabled appearances, including font and border colour.
            for (int i = 0; i < spinEdit.Properties.Buttons.Count; i++)
            {
                spinEdit.Properties.Buttons[i].Appearance.Assign(standardAppearance);
                spinEdit.Properties.Buttons[i].AppearanceDisabled.Assign(disabledAppearance);
            }

            return spinEdit;
        }

        public static ProgressBarControl ApplyStandardLookAndFeel(this ProgressBarControl progressBar)
        {
            progressBar.Properties.Appearance.BackColor = System.Drawing.Color.White;
            progressBar.Properties.Appearance.BorderColor = SolletraWinConstants.BackColorLight;
            progressBar.Properties.Appearance.Font = SolletraWinConstants.StandardFont;
            progressBar.Properties.Appearance.ForeColor = System.Drawing.Color.Black;

            // Equal start and end colours give the bar a single solid fill colour.
            progressBar.Properties.StartColor = SolletraWinConstants.ActiveColor;
            progressBar.Properties.EndColor = SolletraWinConstants.ActiveColor;

            progressBar.Properties.BorderStyle = BorderStyles.UltraFlat;
            progressBar.Properties.LookAndFeel.SetUltraFlatStyle();

            return progressBar;
        }

        /// <summary>
        /// The toggle's colours come from a preset palette, not from SolletraWinConstants.
        /// </summary>
        public static SnRoundToggleSwitchControl ApplyStandardLookAndFeel(this SnRoundToggleSwitchControl toggleSwitch)
        {
            toggleSwitch.UpdatePalette(SnRoundTogglePresetColorPalettes.SnLight2RoundToggleSwitchPalette);

            return toggleSwitch;
        }

        /// <summary>
        /// Dark backstage menu: items sit on BackColorNormal in white bold text, and hover and
        /// pressed share the same tinted colour.
        /// </summary>
        public static AccordionControl ApplyBackstageStyle(this AccordionControl accordionControl)
        {
            accordionControl.LookAndFeel.SetUltraFlatStyle();

            var accControlAppearance = new AppearanceObject
            {
                BackColor = SolletraWinConstants.BackColorNormal
            };

            var itemNormalAppearance = new AppearanceObject
            {
                BackColor = SolletraWinConstants.BackColorNormal,
                Font = SolletraWinConstants.StandardBoldFont,
                ForeColor = System.Drawing.Color.White
            };

            var itemHoveredAppearance = new AppearanceObject
            {
                BackColor = System.Drawing.Color.FromArgb(127, SolletraWinConstants.ActiveColor),
                Font = SolletraWinConstants.StandardBoldFont,
                ForeColor = System.Drawing.Color.White
            };

            var itemPressedAppearance = new AppearanceObject
            {
                BackColor = System.Drawing.Color.FromArgb(127, SolletraWinConstants.ActiveColor),
                Font = SolletraWinConstants.StandardBoldFont,
                ForeColor = System.Drawing.Color.White
            };

            // The disabled state sets back colour and font only; no fore colour is given.
            var itemDisabledAppearance = new AppearanceObject
            {
                BackColor = SolletraWinConstants.BackColorNormal,
                Font = SolletraWinConstants.StandardBoldFont
            };

            accordionControl.Appearance.AccordionControl.Assign(accControlAppearance);
            accordionControl.Appearance.Item.Normal.Assign(itemNormalAppearance);
            accordionControl.Appearance.Item.Hovered.Assign(itemHoveredAppearance);
            accordionControl.Appearance.Item.Pressed.Assign(itemPressedAppearance);
            accordionControl.Appearance.Item.Disabled.Assign(itemDisabledAppearance);

            return accordionControl;
        }

        /// <summary>
        /// Light counterpart of the backstage style: items sit on the layout group colour in black
        /// bold Arial 12 and fill with the solid active colour on hover or press.
        /// </summary>
        public static AccordionControl ApplyBackstageSubMenuStyle(this AccordionControl accordionControl)
        {
            accordionControl.LookAndFeel.SetUltraFlatStyle();

            // One font object is created per call and shared by all four item states.
            var subMenuItemFont = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);

            var accControlAppearance = new AppearanceObject
            {
                BackColor = SolletraWinConstants.LayoutControl.GroupBackColor
            };

            var itemNormalAppearance = new AppearanceObject
            {
                BackColor = SolletraWinConstants.LayoutControl.GroupBackColor,
                Font = subMenuItemFont,
                ForeColor = System.Drawing.Color.Black
            };

            var itemHoveredAppearance = new AppearanceObject
            {
                BackColor = SolletraWinConstants.ActiveColor,
                Font = subMenuItemFont,
                ForeColor = System.Drawing.Color.Black
            };

            var itemPressedAppearance = new AppearanceObject
            {
                BackColor = SolletraWinConstants.ActiveColor,
                Font = subMenuItemFont,
                ForeColor = System.Drawing.Color.Black
            };

            var itemDisabledAppearance = new AppearanceObject
            {
                BackColor = SolletraWinConstants.LayoutControl.GroupBackColor,
                Font = subMenuItemFont
            };

            accordionControl.Appearance.AccordionControl.Assign(accControlAppearance);
            accordionControl.Appearance.Item.Normal.Assign(itemNormalAppearance);
            accordionControl.Appearance.Item.Hovered.Assign(itemHoveredAppearance);
            accordionControl.Appearance.Item.Pressed.Assign(itemPressedAppearance);
            accordionControl.Appearance.Item.Disabled.Assign(itemDisabledAppearance);

            return accordionControl;
        }

        /// <summary>
        /// BarManager.Items is a non-generic collection, so Cast produces the typed sequence the
        /// item overload needs; every item the manager owns is restyled.
        /// </summary>
        public static void SetMenuAppearances(this BarManager barManager)
        {
            barManager.Items.Cast<BarItem>().SetMenuAppearances();
        }

        /// <summary>
        /// Takes any sequence of bar items, so a subset can be styled alone; an empty sequence
        /// changes nothing.
        /// </summary>
        public static void SetMenuAppearances(this System.Collections.Generic.IEnumerable<BarItem> menuItems)
        {
            var standardAppearance = new AppearanceObject
            {
                BackColor = SolletraWinConstants.ContextMenu.BackgroundColor,
                Font = SolletraWinConstants.ContextMenu.Font
            };

            foreach (BarItem item in menuItems)
            {
                // The shared back colour and font are assigned first, then each of the three
                // states gets its own fore colour.
                item.ItemInMenuAppearance.Assign(standardAppearance);
                item.ItemInMenuAppearance.Disabled.ForeColor
                    = SolletraWinConstants.ContextMenu.MenuItem_DisabledForeColor;
                item.ItemInMenuAppearance.Hovered.ForeColor
                    = SolletraWinConstants.ContextMenu.MenuItem_HoveredForeColor;
                item.ItemInMenuAppearance.Normal.ForeColor
                    = SolletraWinConstants.ContextMenu.MenuItem_NormalForeColor;
            }

        }
    }
}
