/*
 * Helpers for WinForms and DevExpress controls. Two of them place one control relative to another
 * control or to a screen's working area. Several build DevExpress super tooltips from text, an
 * optional title, an icon and an image, and attach them to a control. Others check for an empty
 * editor, read whether a tooltip controller is showing its hint, and set up a grid column for
 * dates. The text-based SetSuperTip overloads build their tooltip through CreateSuperTip, which
 * uses the title and item helpers below and then hands the result to the attach logic.
 */
namespace Solletra.Win.Controls
{
    using DevExpress.Mvvm;
    using Solletra.Mvvm.Services;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid.Columns;
    using System;
    using System.Drawing;
    using System.Reflection;
    using System.Windows.Forms;
    using Solletra;
    public static class ControlExtensions
    {
        /// <summary>
        /// Moves the second control so its center lies on the first control's center. With a
        /// reference 400 wide at x=100 and a control 200 wide, dX=100 and the sign is +1, so x=200
        /// and both centers fall at 300. With a wider control of 600, the sign is -1 and x=0.
        /// </summary>
        public static void LocateAtMyCenter(this Control locationReference, Control locateMeReferenceFormsCenter)
        {
            int dX = Math.Abs(locateMeReferenceFormsCenter.Width - locationReference.Width) / 2;
            int amtX = locateMeReferenceFormsCenter.Width < locationReference.Width ? 1 : -1;
            int dY = Math.Abs(locateMeReferenceFormsCenter.Height - locationReference.Height) / 2;
            int amtY = locateMeReferenceFormsCenter.Height < locationReference.Height ? 1 : -1;

            var locRef = locationReference.Location;
            // A child control's location is converted to screen coordinates. A control with no
            // parent uses its Location as it is.
            if (locationReference.Parent != null)
            {
                locRef = locationReference.Parent.PointToScreen(locationReference.Location);
            }

            int x = locRef.X + amtX * dX;
            int y = locRef.Y + amtY * dY;

            locateMeReferenceFormsCenter.Location = new Point(x, y);
        }

        /// <summary>
        /// Centres the control in the working area of the screen holding the reference control, or
        /// the control itself if there is none. For example, a 1920x1040 area at (0,0) and an
        /// 800x600 control give (560,220).
        /// </summary>
        public static void CenterInWorkingArea(this Control f, Control screenReferenceForm = null)
        {
            var screenReference = screenReferenceForm != null ? screenReferenceForm : f;

            var workingDimention = Screen.GetWorkingArea(screenReference).Size;
            var centerX = (workingDimention.Width - f.Width) / 2;
            // Clamped to zero, so a control larger than the working area keeps its top-left corner
            // at the area's origin.
            centerX = Math.Max(0, centerX);
            var centerY = (workingDimention.Height - f.Height) / 2;
            centerY = Math.Max(0, centerY);

            int refFormLocationX = 0;
            int refFormLocationY = 0;
            if(screenReference != null)
            {
                var boundsRefForm = Screen.GetWorkingArea(screenReference);
                // Adding the working area's origin puts the control on the correct monitor when
                // that screen does not start at (0,0).
                refFormLocationX = boundsRefForm.Location.X;
                refFormLocationY = boundsRefForm.Location.Y;
            }

            f.Location = new Point(centerX + refFormLocationX, centerY + refFormLocationY);
        }
        public static SuperToolTip SetSuperTip(this System.Windows.Forms.Control control, DevExpress.Utils.SuperToolTip superTip)
        {
            // A DevExpress control gets both the controller and its SuperTip property set. Any
            // other control is registered with the default controller.
            var devExControl = control as DevExpress.XtraEditors.BaseControl;

            if (devExControl != null)
            {
                devExControl.ToolTipController = DevExpress.Utils.ToolTipController.DefaultController;
                devExControl.SuperTip = superTip;
            }
            else
            {
                DevExpress.Utils.ToolTipController.DefaultController.SetSuperTip(control, superTip);
            }

            return superTip;
        }

        /// <summary>
        /// Builds the tooltip from text and attaches it through the default tooltip controller.
        /// </summary>
        public static SuperToolTip SetSuperTip(this System.Windows.Forms.Control control, string text, string title = null, DevExpress.Utils.ToolTipIconType icon = ToolTipIconType.None, Image textImage = null)
        {
            var superToolTip = control.SetSuperTip(DevExpress.Utils.ToolTipController.DefaultController, text, title, icon, textImage);
            return superToolTip;
        }

        public static SuperToolTip SetSuperTip(this System.Windows.Forms.Control control, DevExpress.Utils.ToolTipController controller, string text, string title = null, DevExpress.Utils.ToolTipIconType icon = ToolTipIconType.None, Image textImage = null)
        {
            var superToolTip = CreateSuperTip(text, title, icon, textImage);
            var devExControl = control as DevExpress.XtraEditors.BaseControl;

            if (devExControl != null)
            {
                devExControl.ToolTipController = controller;
                devExControl.SuperTip = superToolTip;
            }
            else
            {
                controller.SetSuperTip(control, superToolTip);
            }

            return superToolTip;
        }
        /// <summary>
        /// The title and a separator are added only when the title is not blank. The text item
        /// always follows.
        /// </summary>
        public static SuperToolTip CreateSuperTip(this string text, string title = null, ToolTipIconType icon = ToolTipIconType.None, Image textImage = null)
        {
            var superToolTip = CreateSuperTip();

            if (!string.IsNullOrWhiteSpace(title))
            {
                superToolTip.Items.AddIncuCyteTitle(title, icon);
                superToolTip.Items.AddSeparator();
            }

            superToolTip.Items.AddIncuCyteItem(text, textImage: textImage);
            return superToolTip;
        }

        public static void AddIncuCyteTitle(this ToolTipItemCollection control, string title, ToolTipIconType icon = ToolTipIconType.None)
        {
            var toolTipItemTitle = new ToolTipTitleItem();
            toolTipItemTitle.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            toolTipItemTitle.Appearance.Assign(DevExpress.Utils.ToolTipController.DefaultController.AppearanceTitle);
            toolTipItemTitle.Text = title;

            if (icon != ToolTipIconType.None)
            {
                // Gets the standard icon for the given type at large size and stores it on the
                // title as a bitmap.
                var toolTipObj = new DevExpress.Utils.ToolTipControllerImage(new ToolTipControllerShowEventArgs
                {
                    IconSize = ToolTipIconSize.Large, IconType = icon
                });

                toolTipItemTitle.Image = toolTipObj.GetIcon().ToBitmap();
            }

            control.Add(toolTipItemTitle);
        }

        public static void AddIncuCyteItem(this ToolTipItemCollection control, string text, int leftIndent = 0, Image textImage = null)
        {
            ToolTipItem toolTipItem1 = new ToolTipItem();
            toolTipItem1.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            toolTipItem1.Appearance.Assign(DevExpress.Utils.ToolTipController.DefaultController.Appearance);
            // With no hotkey prefix, an ampersand in the text shows as a literal character.
            toolTipItem1.Appearance.TextOptions.HotkeyPrefix = HKeyPrefix.None;
            toolTipItem1.LeftIndent = leftIndent;
            toolTipItem1.Text = text;
            control.Add(toolTipItem1);

            // An image is placed in its own item below a separator, under the text.
            if(textImage != null)
            {
                control.Add(new ToolTipSeparatorItem());
                var imgItem  = new ToolTipItem();
                imgItem.Image = textImage;
                control.Add(imgItem);
            }
        }

        /// <summary>
        /// True, after telling the user that the named field must be filled in and putting the
        /// cursor there, when the box holds nothing but white space.
        /// </summary>
        public static bool WarnedBecauseEmpty(this TextEdit textEdit, string fieldName)
        {
            if (!string.IsNullOrWhiteSpace(textEdit.Text))
            {
                return false;
            }

            ServiceContainer.Default.GetRequiredService<IMessageService>(ServiceSearchMode.PreferLocal)
                .ShowMessage(textEdit, fieldName + " cannot be empty.", fieldName, MessageButton.OK, MessageIcon.Warning);
            // Focus moves to the box after the warning, so the user can type the value straight
            // away.
            textEdit.Focus();
            return true;
        }

        public static SuperToolTip CreateSuperTip()
        {
            var superToolTip = new SuperToolTip();
            superToolTip.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            // A width that is not fixed, with a 100000 px maximum, lets the tooltip grow to fit
            // its content.
            superToolTip.DistanceBetweenItems = 3;
            superToolTip.FixedTooltipWidth = false;
            superToolTip.MaxWidth = 100000;
            return superToolTip;
        }

        public static bool IsHintVisible(this DevExpress.Utils.ToolTipController controller)
        {
            // Reads the controller's non-public toolWindow field by reflection. The hint counts as
            // visible only when that window exists, is not disposed and is visible.
            FieldInfo fieldInfo = typeof(DevExpress.Utils.ToolTipController).GetField("toolWindow", BindingFlags.Instance | BindingFlags.NonPublic);
            var obj = fieldInfo.GetValue(controller) as DevExpress.Utils.Win.ToolTipControllerBaseWindow;
            return obj != null && !obj.IsDisposed && obj.Visible;
        }

        public static void SetGridViewColumnForDates(this GridColumn column)
        {
            // "g" is the general date/short time pattern. Filtering uses the Excel-style popup
            // grouped by date, and the column has no auto-filter row.
            column.DisplayFormat.FormatString = "g";
            column.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            column.OptionsFilter.FilterPopupMode = DevExpress.XtraGrid.Columns.FilterPopupMode.Excel;
            column.OptionsFilter.PopupExcelFilterDateTimeValuesTabFilterType = ExcelFilterDateTimeValuesTabFilterType.Date;
            column.OptionsFilter.AllowAutoFilter = false;
        }
    }
}
