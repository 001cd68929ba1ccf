/*
 * Shows a borderless popup form for editing a set of selected plate wells through a WellSetEditor.
 * SetDataSource reads the editor's area description, custom label, reference items and color
 * source, and rebuilds the whole form from them. Reference items are placed in compound, cell,
 * growth-condition and indicator boxes, and items that appear in all items but not in common items
 * are grouped into one "Various" row per box. Each edit handler writes to the editor and then
 * calls SetDataSource again, so the form always reflects the editor. The owner-drawn color combo
 * box recognizes its special entries by their text, and a flag stops it from reacting while
 * SetDataSource refills it.
 */
namespace Solletra.IncuCyte.Win.PlateMaps
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Popup;
    using Solletra.IncuCyte.Models.Domain.PlateMaps;
    using Solletra.IncuCyte.Win.Controls;
    using Solletra.IncuCyte.Win.Forms;
    using Solletra.IncuCyte.Win.Properties;
    using Solletra.Win;
    using Solletra.Win.Controls;
    using Solletra.Win.Helpers;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// Editor utility for plate wells.
    /// </summary>
    public class SelectionEditor : IcFormBase
    {
        /// <summary>
        /// Set by SetDataSource. All handlers read it, so SetDataSource must be called before the
        /// user can interact with the form.
        /// </summary>
        private WellSetEditor Editor;
        /// <summary>
        /// Set to true only while the HuePicker dialog is open. This stops the Deactivate handler
        /// from hiding this form when the modal dialog takes activation.
        /// </summary>
        private bool disableHide;
        /// <summary>
        /// SetDataSource sets this to false while it refills the color combo box. The
        /// SelectedIndexChanged events raised by that refill are then ignored, so they are not
        /// written back to the editor and do not start another rebuild.
        /// </summary>
        private bool _colorSourcePickerChangedByUser = true;
        /// <summary>
        /// Set by a mouse click in the popup list, then read and reset by CloseUp. Only a close
        /// caused by clicking an entry can open the custom color dialog.
        /// </summary>
        private bool _colorOptionSelected;
        private System.ComponentModel.IContainer components;
        private LabelControl _areaDescription;
        private SnSimpleButton _clearAll;
        private SimpleButton _deleteCustomLabelButton;
        private SnComboBoxEdit _colorSourcePicker;
        private ExampleTextBox _customLabelBox;
        private LabelControl _variousCustomLabels;
        private SnSimpleButton _done;
        private SnGroupBox _compoundGroupControl;
        private SnGroupBox _cellTypeGroupControl;
        private SnGroupBox _growthConditionGroupControl;
        private SnGroupBox _wellColorGroupBox;
        private SnGroupBox _sensorsGroupControl;

        /// <summary>
        /// Each value is the starting tab index for the controls generated in that category's box.
        /// Each row uses two indexes, so Compound rows get 301/302, 303/304, and so on.
        /// </summary>
        private enum ControlCategory
        {
            GrowthCondition = 100,
            CellType = 200,
            Compound = 300,
            Sensors = 400
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SelectionEditor"/> class.
        /// </summary>
        public SelectionEditor()
        {
            // Both steps work on the designer-created fields, so those fields must already exist
            // when this body runs.
            this.InitializeStyles();
            this.InitializeEventing();
        }

        private void InitializeStyles()
        {
            this._areaDescription.ApplyStandardLookAndFeel();
            // These deltas are applied on top of the standard look, which makes the area
            // description a larger, underlined heading.
            this._areaDescription.Appearance.FontSizeDelta = 6;
            this._areaDescription.Appearance.FontStyleDelta = FontStyle.Underline;

            this._variousCustomLabels.ApplyStandardLookAndFeel();
            this._customLabelBox.ApplyStandardLookAndFeel(false);

            this._deleteCustomLabelButton.ApplyIconButtonLookAndFeel();

            // The call returns the group box itself, so its header font can be reduced by 3 in the
            // same statement.
            this._compoundGroupControl.ApplyStandardLookAndFeel().Appearance.FontSizeDelta = -3;
            this._cellTypeGroupControl.ApplyStandardLookAndFeel().Appearance.FontSizeDelta = -3;
            this._growthConditionGroupControl.ApplyStandardLookAndFeel().Appearance.FontSizeDelta = -3;
            this._sensorsGroupControl.ApplyStandardLookAndFeel().Appearance.FontSizeDelta = -3;
            this._wellColorGroupBox.ApplyStandardLookAndFeel().Appearance.FontSizeDelta = -3;

            this._colorSourcePicker.ApplyStandardLookAndFeel();

            this._clearAll.ApplyStandardLookAndFeel();
            this._done.ApplyStandardLookAndFeel();
        }

        private void InitializeEventing()
        {
            // The color picker is owner-drawn in two places: Paint draws the closed box and
            // DrawItem draws the list rows. Popup and CloseUp together detect when an entry is
            // picked with the mouse.
            this._colorSourcePicker.SelectedIndexChanged += new EventHandler(this._colorSourcePicker_SelectedIndexChanged);
            this._colorSourcePicker.DrawItem += new ListBoxDrawItemEventHandler(this._colorSourcePicker_DrawItem);
            this._colorSourcePicker.Popup += new EventHandler(this._colorSourcePicker_Popup);
            this._colorSourcePicker.CloseUp += new CloseUpEventHandler(this._colorSourcePicker_CloseUp);
            this._colorSourcePicker.Paint += new PaintEventHandler(this._colorSourcePicker_Paint);
            this._clearAll.Click += new EventHandler(this._clearAll_Click);
            this._done.Click += new EventHandler(this._done_Click);
            this._customLabelBox.TextChanged += new EventHandler(this._customLabelBox_TextChanged);
            this._deleteCustomLabelButton.Click += new EventHandler(this._deleteCustomLabelButton_Click);

            // KeyDown on the form also receives keys typed into child controls, because the
            // designer sets KeyPreview.
            this.Activated += new EventHandler(this.SelectionEditor_Activated);
            this.Deactivate += new EventHandler(this.ReplicateProperties_Deactivate);
            this.Paint += new PaintEventHandler(this.ReplicateProperties_Paint);
            this.KeyDown += new KeyEventHandler(this.SelectionEditor_KeyDown);
        }

        /// <summary>
        /// Gets the controls.
        /// </summary>
        /// <param name="startY">The start y.</param>
        /// <param name="tabIndex">Index of the tab.</param>
        /// <param name="text">The text.</param>
        /// <param name="tag">The tag.</param>
        /// <returns>Array of controls</returns>
        private Control[] CreateWellItemControlPair(int startY, ref int tabIndex, string text, object tag)
        {
            // Builds one row: a 24x24 delete button at x=11 that reuses the Clear Everything
            // image, and a label at x=41. The ref counter advances by two, one index for each
            // control.
            Size buttonSize = new Size(24, 24);
            SimpleButton button = new SimpleButton
            {
                Image = this._clearAll.Image,
                Location = new Point(11, startY),
                Size = buttonSize,
                Tag = tag,
                TabIndex = ++tabIndex
            };
            button.ApplyIconButtonLookAndFeel();

            // The button's Tag holds either a single ReferenceItem or a list of them.
            // DeleteWellItem_Clicked uses the Tag to decide what to remove.
            button.Click += new EventHandler(this.DeleteWellItem_Clicked);

            // The label is placed 4 px lower than the button so its text lines up with the
            // button's middle.
            LabelControl label = new LabelControl
            {
                Location = new Point(41, startY + 4),
                Text = text,
                TabIndex = ++tabIndex
            };
            label.ApplyStandardLookAndFeel();
            label.Appearance.ForeColor = SystemColors.WindowText;
            return new Control[] { button, label };
        }

        private int CreateWellItemControls(List<ReferenceItem> common, List<ReferenceItem> various, ControlCategory category)
        {
            // The category selects both the group box and the item type to filter by. The matching
            // enum value is also the tab index base.
            Type requestedItemType = typeof(object);
            SnGroupBox groupBox = null;
            switch (category)
            {
                case ControlCategory.GrowthCondition:
                    requestedItemType = typeof(GrowthCondition);
                    groupBox = this._growthConditionGroupControl;
                    break;
                case ControlCategory.CellType:
                    requestedItemType = typeof(CellType);
                    groupBox = this._cellTypeGroupControl;
                    break;
                case ControlCategory.Compound:
                    requestedItemType = typeof(Compound);
                    groupBox = this._compoundGroupControl;
                    break;
                case ControlCategory.Sensors:
                    requestedItemType = typeof(Sensor);
                    groupBox = this._sensorsGroupControl;
                    break;
            }

            // IsInstanceOfType keeps only the items of the requested type, including instances of
            // its subclasses.
            List<ReferenceItem> commonItems = common.Where(i => requestedItemType.IsInstanceOfType(i)).ToList();
            List<ReferenceItem> variousItems = various.Where(i => requestedItemType.IsInstanceOfType(i)).ToList();
            // Rows start 16 px below the header and are spaced 30 px apart.
            int startY = groupBox.HeaderHeight + 16;
            var index = (int)category;

            // When there is nothing to show, the box is returned without changes to its controls
            // or height. SetDataSource then hides it because the count is 0.
            if (commonItems.Count == 0 && variousItems.Count == 0)
            {
                return 0;
            }

            int nextY = 0;
            foreach (ReferenceItem ri in commonItems)
            {
                Control[] pair = this.CreateWellItemControlPair(startY, ref index, ri.CalculatedDescription, ri);
                groupBox.Controls.AddRange(pair);
                startY += 30;
                nextY++;
            }

            if (variousItems.Count > 0)
            {
                // All varying items share a single row. Its Tag is the whole list, so one click
                // removes every one of them.
                Control[] pair = this.CreateWellItemControlPair(startY, ref index, string.Format("Various ({0} items)", variousItems.Count), variousItems);
                groupBox.Controls.AddRange(pair);
                nextY++;
            }

            // Example with HeaderHeight 30, two common rows and a Various row: nextY is 3, so the
            // height is 30 + 16 + 90 = 136. The last row starts at y=106 and ends at 130.
            groupBox.Height = groupBox.HeaderHeight + 16 + (nextY * 30);
            return nextY;
        }

        private void DeleteWellItem_Clicked(object sender, EventArgs e)
        {
            // Only the generated delete buttons are wired to this handler. Any other sender is
            // ignored.
            if (!(sender is SimpleButton button))
            {
                return;
            }

            if (button.Tag is ReferenceItem)
            {
                this.Editor.Remove(button.Tag as ReferenceItem);
            }
            if (button.Tag is IEnumerable<ReferenceItem>)
            {
                // A new list built from the tag is passed to RemoveAll.
                this.Editor.RemoveAll((button.Tag as IEnumerable<ReferenceItem>).ToList());
            }
            // Rebuilding clears the group boxes, so this button and its row are replaced.
            this.SetDataSource(this.Editor);
        }

        /// <summary>
        /// Sets the data source.
        /// </summary>
        /// <param name="wellSet">The well set.</param>
        public void SetDataSource(WellSetEditor wellSet)
        {
            SnAssert.NotNull(wellSet);
            this.Editor = wellSet;
            this._areaDescription.Text = wellSet.AreaDescription;
            string customLabel = wellSet.GetCustomLabel();
            // A null label shows the "(Multiple custom labels)" caption in place of the text box.
            this._variousCustomLabels.Visible = customLabel == null;
            this._customLabelBox.Visible = customLabel != null;
            if (customLabel != null)
            {
                this._customLabelBox.FinalText = customLabel;
            }

            // The delete button is disabled only when the label is exactly the empty string. It
            // stays enabled when the label is null.
            this._deleteCustomLabelButton.Enabled = customLabel != string.Empty;

            // The generated rows from the previous build are removed before the boxes are
            // refilled.
            this._growthConditionGroupControl.Controls.Clear();
            this._cellTypeGroupControl.Controls.Clear();
            this._compoundGroupControl.Controls.Clear();
            this._sensorsGroupControl.Controls.Clear();

            List<ReferenceItem> allItems = wellSet.GetAllReferenceItems();
            List<ReferenceItem> commonItems = wellSet.GetCommonReferenceItems();
            // Except returns distinct items of allItems that are not in commonItems, using default
            // equality.
            List<ReferenceItem> variousItems = allItems.Except(commonItems).ToList();

            // Boxes are stacked in the order compound, cells, growth, indicators, each 16 px below
            // the one above. Example: compound at top 83 with two rows is 106 high, giving a
            // bottom of 189. If cells also has items, the cells box moves to 205.
            int compoundItemCount = this.CreateWellItemControls(commonItems, variousItems, ControlCategory.Compound);
            int cellItemCount = this.CreateWellItemControls(commonItems, variousItems, ControlCategory.CellType);
            this._cellTypeGroupControl.Top = compoundItemCount == 0 || cellItemCount == 0 ? this._compoundGroupControl.Top : (this._compoundGroupControl.Bottom + 16);
            int growthItemCount = this.CreateWellItemControls(commonItems, variousItems, ControlCategory.GrowthCondition);
            // The growth box stays at the compound box's top when it is empty or when both boxes
            // above it are empty. Otherwise it goes 16 px below the lower of those two boxes.
            this._growthConditionGroupControl.Top = (compoundItemCount == 0 && cellItemCount == 0) || growthItemCount == 0 ? this._compoundGroupControl.Top : Math.Max(this._compoundGroupControl.Bottom, this._cellTypeGroupControl.Bottom) + 16;
            int sensorItemCount = this.CreateWellItemControls(commonItems, variousItems, ControlCategory.Sensors);

            if ((compoundItemCount == 0 && cellItemCount == 0 && growthItemCount == 0) || sensorItemCount == 0)
            {
                this._sensorsGroupControl.Top = this._compoundGroupControl.Top;
            }
            else
            {
                // Indicators go 16 px below the lowest of the three boxes above. This uses their
                // current Bottom values even if a box is about to be hidden.
                this._sensorsGroupControl.Top = new int[] { this._compoundGroupControl.Bottom, this._cellTypeGroupControl.Bottom, this._growthConditionGroupControl.Bottom }.Max() + 16;
            }

            // Visibility is set after positioning, so hidden boxes still occupy their computed
            // positions.
            this._sensorsGroupControl.Visible = sensorItemCount != 0;
            this._growthConditionGroupControl.Visible = growthItemCount != 0;
            this._cellTypeGroupControl.Visible = cellItemCount != 0;
            this._compoundGroupControl.Visible = compoundItemCount != 0;

            int variousIndex = -1;
            int noneIndex = -1;

            ColorSourceProvider currentSource = this.Editor.GetColorSource();
            // From this point until the flag is restored, selection changes come from the code and
            // are ignored by the SelectedIndexChanged handler.
            this._colorSourcePickerChangedByUser = false;
            this._colorSourcePicker.ClearItemsSetSelectedNull();

            foreach (ReferenceItem ri in commonItems)
            {
                // Each common item becomes an entry whose value is a ColorSourceProvider wrapping
                // that item.
                _ = this._colorSourcePicker.Properties.Items.Add(new ComboBoxObjectItem(ri.CalculatedDescription, new ColorSourceProvider(ri)));
            }

            // "Various" is added when some items vary between wells, or when there are items but
            // no current color source.
            if (variousItems.Count > 0 || (allItems.Count != 0 && currentSource == null))
            {
                variousIndex = this._colorSourcePicker.Properties.Items.Add(new ComboBoxObjectItem("Various", null));
            }

            // "(none)" is added only when the wells have no reference items at all.
            if (allItems.Count == 0)
            {
                noneIndex = this._colorSourcePicker.Properties.Items.Add(new ComboBoxObjectItem("(none)", null));
            }

            // The custom entry is always second to last. Its value is the current custom color if
            // there is one; otherwise it defaults to red. DrawItem draws its separator based on
            // this position.
            _ = this._colorSourcePicker.Properties.Items.Add(
                new ComboBoxObjectItem("Set custom color...",
                    currentSource != null && currentSource.IsColor ? currentSource : new ColorSourceProvider(Color.FromArgb(255, 0, 0))));

            // The clear entry is always last and has no value.
            _ = this._colorSourcePicker.Properties.Items.Add(new ComboBoxObjectItem("Clear custom colors from selected area", null));

            // find selected item
            int selectedIndex = -1;
            // With no color source, exactly one of the "(none)" and "Various" entries was added
            // above, so one of them is always selected here.
            if (currentSource == null)
            {
                if (noneIndex != -1)
                {
                    selectedIndex = noneIndex;
                }
                else
                {
                    selectedIndex = variousIndex;
                }
            }
            else
            {
                // Every entry is compared with the current source. If several entries match, the
                // last match sets the index.
                foreach (ComboBoxObjectItem cboi in this._colorSourcePicker.Properties.Items)
                {
                    var csp = cboi.Value as ColorSourceProvider;
                    if (ColorSourceProvider.Same(currentSource, csp))
                    {
                        selectedIndex = this._colorSourcePicker.Properties.Items.IndexOf(cboi);
                    }
                }
            }
            this._colorSourcePicker.SelectedIndex = selectedIndex;

            this._colorSourcePickerChangedByUser = true;

            int maxBottom = new int[] { this._compoundGroupControl.Bottom, this._growthConditionGroupControl.Bottom, this._cellTypeGroupControl.Bottom, this._sensorsGroupControl.Bottom }.Max();
            // The form is sized so the distance from the color group box's top to the form bottom
            // stays the same. Example: Height 439 and color box top 300 leave a tail of 139; with
            // maxBottom 189 the new Height is 189 + 16 + 139 = 344. The bottom-anchored color box,
            // Clear and Close buttons move up with the new height.
            this.Height = (growthItemCount == 0 && cellItemCount == 0 && compoundItemCount == 0 && sensorItemCount == 0 ? this._customLabelBox.Bottom : maxBottom) + 16 + (this.Height - this._wellColorGroupBox.Top);

            // Redraws the form's own painted border at the new size.
            this.Invalidate();
        }

        private void SelectionEditor_Activated(object sender, EventArgs e)
        {
            // Each time the form is activated, focus goes to the Close button rather than the
            // label box or the picker.
            _ = this._done.Focus();
        }

        private void ReplicateProperties_Deactivate(object sender, EventArgs e)
        {
            // Losing activation hides the form like a popup. The HuePicker dialog is the one case
            // where it stays visible.
            if (!this.disableHide)
            {
                this.Hide();
            }
        }

        private void ReplicateProperties_Paint(object sender, PaintEventArgs e)
        {
            // The form has no border style, so it draws its own frame: a gray inner rectangle, a 2
            // px white top and left edge that looks raised, and a 1 px black outer edge.
            var rect = new Rectangle(1, 1, this.ClientSize.Width - 3, this.ClientSize.Height - 3);
            e.Graphics.DrawRectangle(Pens.Gray, rect);
            e.Graphics.DrawLine(Pens.White, 1, 1, 1, this.ClientSize.Height - 3);
            e.Graphics.DrawLine(Pens.White, 1, 1, this.ClientSize.Width - 3, 1);
            e.Graphics.DrawLine(Pens.White, 2, 2, 2, this.ClientSize.Height - 4);
            e.Graphics.DrawLine(Pens.White, 2, 2, this.ClientSize.Width - 4, 2);

            e.Graphics.DrawRectangle(Pens.Black, new Rectangle(0, 0, this.ClientSize.Width - 1, this.ClientSize.Height - 1));
        }

        private string GetColorListDescription(int index)
        {
            // Entries are identified only by their description text. The strings tested below must
            // match the ones SetDataSource adds.
            return (this._colorSourcePicker.Properties.Items[index] as ComboBoxObjectItem).Description;
        }

        private bool IsNoneItem(int index)
        {
            // "(none)" must match exactly. The other checks below only test the start of the text.
            return this.GetColorListDescription(index) == "(none)";
        }

        private bool IsVariousItem(int index)
        {
            return this.GetColorListDescription(index).StartsWith("Various");
        }

        private bool IsCustomItem(int index)
        {
            return this.GetColorListDescription(index).StartsWith("Set custom");
        }

        private bool IsClearCustomItem(int index)
        {
            return this.GetColorListDescription(index).StartsWith("Clear custom");
        }

        private void _colorSourcePicker_Paint(object sender, PaintEventArgs e)
        {
            // The clip rectangle is shrunk by 2 px on each side, and 16 px is removed on the right
            // for the dropdown button. If no width is left, nothing is drawn.
            Rectangle controlRect = e.ClipRectangle;
            controlRect.Inflate(-2, -2);
            controlRect.Width -= 16;
            if (controlRect.Width <= 0)
            {
                return;
            }

            e.Graphics.FillRectangle(Brushes.White, controlRect);

            if (this._colorSourcePicker.Focused && !this._colorSourcePicker.IsPopupOpen)
            {
                ControlPaint.DrawFocusRectangle(e.Graphics, controlRect);
            }

            // Draws the selected entry over the closed box using the same swatch rules as
            // DrawItem. The custom entry is shown as "Custom Color".
            int index = this._colorSourcePicker.SelectedIndex;
            var item = this._colorSourcePicker.Properties.Items[index] as ComboBoxObjectItem;
            var prov = item.Value as ColorSourceProvider;
            bool isNone = this.IsNoneItem(index);
            bool isVarious = this.IsVariousItem(index);
            bool isCustom = this.IsCustomItem(index);
            bool isClear = this.IsClearCustomItem(index);
            bool showColor = !isNone && !isVarious;

            // The swatch is a square of side height - 3. Example: a 20 px clip shrinks to 16,
            // which gives a 13x13 swatch.
            var rect = new Rectangle(controlRect.Left + 2, controlRect.Top + 1, controlRect.Height - 3, controlRect.Height - 3);
            // The clear entry shows a red cross on white. A normal or custom entry is filled with
            // its color. "(none)" and "Various" get no fill and only a light gray outline.
            if (isClear)
            {
                e.Graphics.FillRectangle(Brushes.White, rect);
                using (var pen = new Pen(Color.Red, 2F))
                {
                    e.Graphics.DrawLine(pen, rect.Left, rect.Top, rect.Right, rect.Bottom);
                    e.Graphics.DrawLine(pen, rect.Left, rect.Bottom, rect.Right, rect.Top);
                }
            }
            else
            {
                if (showColor)
                {
                    // A provider built from a color uses CustomColor. One built from a reference
                    // item uses that item's Color.
                    using (Brush brush = new SolidBrush(prov.IsColor ? prov.CustomColor : prov.Item.Color))
                    {
                        e.Graphics.FillRectangle(brush, rect);
                    }
                }
            }
            e.Graphics.DrawRectangle(isVarious || isNone ? Pens.LightGray : Pens.Black, rect);
            using (Brush brush = new SolidBrush(Color.Black))
            {
                string text = isCustom ? "Custom Color" : item.Description;
                // The text starts just right of the swatch, in Tahoma 8.25 black.
                e.Graphics.DrawString(text, new Font("Tahoma", 8.25F), brush, new PointF(rect.Right + 1, controlRect.Top + 1));
            }
        }

        private void _colorSourcePicker_DrawItem(object sender, DevExpress.XtraEditors.ListBoxDrawItemEventArgs e)
        {
            // An index of -1 means there is no entry to draw.
            if (e.Index == -1)
            {
                return;
            }

            // True when the row is drawn in the first row slot of its drawing surface, where the
            // custom entry shows "Custom Color" and no separator is drawn.
            bool onTopCountField = e.Bounds.Top < e.Bounds.Height;
            var item = this._colorSourcePicker.Properties.Items[e.Index] as ComboBoxObjectItem;
            var prov = item.Value as ColorSourceProvider;

            e.Appearance.DrawBackground(e.Cache, e.Bounds);
            bool isNone = this.IsNoneItem(e.Index);
            bool isVarious = this.IsVariousItem(e.Index);
            bool isCustom = this.IsCustomItem(e.Index);
            bool isClear = this.IsClearCustomItem(e.Index);
            bool showColor = !isNone && !isVarious;

            var rect = new Rectangle(e.Bounds.Left + 2, e.Bounds.Top + 1, e.Bounds.Height - 3, e.Bounds.Height - 3);
            if (isClear)
            {
                e.Graphics.FillRectangle(Brushes.White, rect);
                using (var pen = new Pen(Color.Red, 2F))
                {
                    e.Graphics.DrawLine(pen, rect.Left, rect.Top, rect.Right, rect.Bottom);
                    e.Graphics.DrawLine(pen, rect.Left, rect.Bottom, rect.Right, rect.Top);
                }
            }
            else
            {
                if (showColor)
                {
                    using (Brush brush = new SolidBrush(prov.IsColor ? prov.CustomColor : prov.Item.Color))
                    {
                        e.Graphics.FillRectangle(brush, rect);
                    }
                }
            }

            e.Graphics.DrawRectangle(isVarious || isNone ? Pens.LightGray : Pens.Black, rect);
            using (Brush brush = new SolidBrush(e.Appearance.ForeColor))
            {
                string text = onTopCountField && isCustom ? "Custom Color" : item.Description;
                // The text starts one row height from the left, just past the square swatch.
                e.Graphics.DrawString(text, e.Appearance.Font, brush, new PointF(e.Bounds.X + e.Bounds.Height + 1, e.Bounds.Y + 1));
            }

            // A light gray line is drawn above the custom entry to separate the two action entries
            // from the color sources.
            if (e.Index == this._colorSourcePicker.Properties.Items.Count - 2 && !onTopCountField)
            {
                e.Graphics.DrawLine(Pens.LightGray, e.Bounds.Left, e.Bounds.Top, e.Bounds.Right, e.Bounds.Top);
            }

            // Setting Handled stops the default row drawing from painting over this drawing.
            e.Handled = true;
        }

        private void _colorSourcePicker_Popup(object sender, EventArgs e)
        {
            // Only a list box popup is hooked. A click anywhere in the list marks the close that
            // follows as a real pick.
            if ((sender as IPopupControl).PopupWindow is PopupListBoxForm listBoxForm)
            {
                listBoxForm.ListBox.MouseClick += new MouseEventHandler(
                    (object s, MouseEventArgs args) => {
                        this._colorOptionSelected = true;
                    });
            };
        }

        private void _colorSourcePicker_CloseUp(object sender, CloseUpEventArgs e)
        {
            if (!this._colorOptionSelected)
            {
                return; // closed due to lost focus (this usually happens when user scrolls with a mouse wheel)
            }
            this._colorOptionSelected = false; // clear flag for future interactions
            // The picked entry is looked up by the value reported in the close event.
            int itemIndex = this._colorSourcePicker.Properties.Items.IndexOf(e.Value);
            if (this.IsCustomItem(itemIndex))
            {
                // The modal dialog takes activation, so hiding on Deactivate is blocked until the
                // dialog closes.
                this.disableHide = true;
                using (HuePicker picker = new HuePicker(false, null))
                {
                    if (picker.ShowDialog(this) == DialogResult.OK)
                    {
                        (this._colorSourcePicker.SelectedItem as ComboBoxObjectItem).Value = new ColorSourceProvider(picker.Color);
                        // If the dialog is cancelled, neither the entry nor the editor is changed.
                        this.Editor.SetCustomColor(picker.Color);
                    }
                }
                // Activation is brought back to this form before hiding is allowed again.
                this.Activate();
                this.disableHide = false;
            }
        }

        private void _colorSourcePicker_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changes made by SetDataSource itself are ignored here.
            if (!this._colorSourcePickerChangedByUser)
            {
                return;
            }

            int index = this._colorSourcePicker.SelectedIndex;
            bool isNone = this.IsNoneItem(index);
            bool isVarious = this.IsVariousItem(index);
            bool isCustom = this.IsCustomItem(index);
            bool isClear = this.IsClearCustomItem(index);
            // A normal entry is one of the common reference items. The custom entry is handled in
            // CloseUp, and "(none)" and "Various" do not change the editor.
            bool isNormal = !isNone && !isVarious && !isCustom && !isClear;

            if (isClear)
            {
                this.Editor.ClearCustomColor();
            }

            if (isNormal)
            {
                var item = this._colorSourcePicker.Properties.Items[index] as ComboBoxObjectItem;
                var prov = item.Value as ColorSourceProvider;
                // The item wrapped by the picked provider becomes the wells' color source.
                this.Editor.SetColorSource(prov.Item);
            }

            // Rebuilds the form, so the picker's entries and selection are recreated from the
            // editor.
            this.SetDataSource(this.Editor);
        }

        private void _customLabelBox_TextChanged(object sender, EventArgs e)
        {
            // FinalText is read, and a label that is blank after trimming is stored as null.
            bool hasLabel = this._customLabelBox.FinalText.Trim().Length > 0;
            this._deleteCustomLabelButton.Enabled = hasLabel;
            // This runs on every keystroke and does not call SetDataSource, so the form is not
            // rebuilt while the user types.
            this.Editor.SetCustomLabel(hasLabel ? this._customLabelBox.FinalText.Trim() : null);
        }

        private void _deleteCustomLabelButton_Click(object sender, EventArgs e)
        {
            this.Editor.SetCustomLabel(null);
            // The rebuild reads the label back from the editor, which hides or resets the text
            // box.
            this.SetDataSource(this.Editor);
        }

        private void _clearAll_Click(object sender, EventArgs e)
        {
            // RemoveAll is called with no argument, and the form is then rebuilt from the emptied
            // editor.
            this.Editor.RemoveAll();
            this.SetDataSource(this.Editor);
        }

        private void SelectionEditor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Escape hides the form even when a child control has focus, because the designer
                // sets KeyPreview.
                this.Hide();
            }
        }

        private void _done_Click(object sender, EventArgs e)
        {
            // The form is hidden rather than closed, so the same instance can be shown again after
            // another SetDataSource.
            this.Hide();
        }

        protected override void OnLoad(EventArgs e)
        {
            // A form without an owner keeps its default icon.
            if (this.Owner != null)
            {
                this.Icon = this.Owner.Icon;
            }

            base.OnLoad(e);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer component container, if one was created.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Creates the controls at their designer positions. All four item boxes start at (12, 83),
        /// and SetDataSource restacks them. The color box, Clear Everything and Close buttons are
        /// anchored to the bottom, so they follow the height that SetDataSource sets. The form has
        /// no border, no control box and no taskbar entry, and KeyPreview is turned on for the
        /// Escape key handler.
        /// </summary>
        protected override void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectionEditor));
            this._done = new SnSimpleButton();
            this._variousCustomLabels = new DevExpress.XtraEditors.LabelControl();
            this._customLabelBox = new ExampleTextBox();
            this._colorSourcePicker = new SnComboBoxEdit();
            this._deleteCustomLabelButton = new DevExpress.XtraEditors.SimpleButton();
            this._clearAll = new SnSimpleButton();
            this._areaDescription = new DevExpress.XtraEditors.LabelControl();
            this._growthConditionGroupControl = new SnGroupBox();
            this._cellTypeGroupControl = new SnGroupBox();
            this._compoundGroupControl = new SnGroupBox();
            this._wellColorGroupBox = new SnGroupBox();
            this._sensorsGroupControl = new SnGroupBox();
            ((System.ComponentModel.ISupportInitialize)(this._customLabelBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._colorSourcePicker.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._growthConditionGroupControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._cellTypeGroupControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._compoundGroupControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._wellColorGroupBox)).BeginInit();
            this._wellColorGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._sensorsGroupControl)).BeginInit();
            this.SuspendLayout();
            // 
            // _done
            // 
            this._done.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._done.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this._done.Location = new System.Drawing.Point(175, 402);
            this._done.Name = "_done";
            this._done.Size = new System.Drawing.Size(88, 25);
            this._done.TabIndex = 403;
            this._done.Text = "&Close";
            // 
            // _variousCustomLabels
            // 
            this._variousCustomLabels.Location = new System.Drawing.Point(13, 50);
            this._variousCustomLabels.Name = "_variousCustomLabels";
            this._variousCustomLabels.Size = new System.Drawing.Size(111, 13);
            this._variousCustomLabels.TabIndex = 1;
            this._variousCustomLabels.Text = "(Multiple custom labels)";
            this._variousCustomLabels.Visible = false;
            // 
            // _customLabelBox
            // 
            this._customLabelBox.EditValue = "(Enter custom label)";
            this._customLabelBox.ExampleText = "(Enter custom label)";
            this._customLabelBox.FinalText = "";
            this._customLabelBox.Location = new System.Drawing.Point(12, 47);
            this._customLabelBox.Name = "_customLabelBox";
            this._customLabelBox.Properties.Appearance.ForeColor = System.Drawing.SystemColors.GrayText;
            this._customLabelBox.Properties.Appearance.Options.UseForeColor = true;
            this._customLabelBox.Size = new System.Drawing.Size(221, 20);
            this._customLabelBox.TabIndex = 1;
            // 
            // _colorSourcePicker
            // 
            this._colorSourcePicker.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._colorSourcePicker.Location = new System.Drawing.Point(5, 46);
            this._colorSourcePicker.Name = "_colorSourcePicker";
            this._colorSourcePicker.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._colorSourcePicker.Properties.DropDownRows = 1;
            this._colorSourcePicker.Properties.PopupFormMinSize = new System.Drawing.Size(260, 0);
            this._colorSourcePicker.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this._colorSourcePicker.Size = new System.Drawing.Size(243, 20);
            this._colorSourcePicker.TabIndex = 401;
            // 
            // _deleteCustomLabelButton
            // 
            this._deleteCustomLabelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._deleteCustomLabelButton.Enabled = false;
            this._deleteCustomLabelButton.ImageOptions.Image = global::Solletra.IncuCyte.Win.Properties.Resources.deleteflat_16x16;
            this._deleteCustomLabelButton.Location = new System.Drawing.Point(239, 44);
            this._deleteCustomLabelButton.Name = "_deleteCustomLabelButton";
            this._deleteCustomLabelButton.Size = new System.Drawing.Size(24, 24);
            this._deleteCustomLabelButton.TabIndex = 2;
            // 
            // _clearAll
            // 
            this._clearAll.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._clearAll.ImageOptions.Image = global::Solletra.IncuCyte.Win.Properties.Resources.deleteflat_16x16;
            this._clearAll.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this._clearAll.Location = new System.Drawing.Point(12, 402);
            this._clearAll.Name = "_clearAll";
            this._clearAll.Size = new System.Drawing.Size(140, 25);
            this._clearAll.TabIndex = 402;
            this._clearAll.Text = "Clear Everything";
            // 
            // _areaDescription
            // 
            this._areaDescription.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
            this._areaDescription.Appearance.Options.UseFont = true;
            this._areaDescription.Location = new System.Drawing.Point(12, 9);
            this._areaDescription.Name = "_areaDescription";
            this._areaDescription.Size = new System.Drawing.Size(130, 24);
            this._areaDescription.TabIndex = 0;
            this._areaDescription.Text = "D7-D9 (3 Wells)";
            // 
            // _growthConditionGroupControl
            // 
            this._growthConditionGroupControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._growthConditionGroupControl.HeaderHeight = 30;
            this._growthConditionGroupControl.Location = new System.Drawing.Point(12, 83);
            this._growthConditionGroupControl.Name = "_growthConditionGroupControl";
            this._growthConditionGroupControl.Size = new System.Drawing.Size(253, 50);
            this._growthConditionGroupControl.TabIndex = 406;
            this._growthConditionGroupControl.Text = "Growth Conditions";
            // 
            // _cellTypeGroupControl
            // 
            this._cellTypeGroupControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._cellTypeGroupControl.HeaderHeight = 30;
            this._cellTypeGroupControl.Location = new System.Drawing.Point(12, 83);
            this._cellTypeGroupControl.Name = "_cellTypeGroupControl";
            this._cellTypeGroupControl.Size = new System.Drawing.Size(253, 50);
            this._cellTypeGroupControl.TabIndex = 405;
            this._cellTypeGroupControl.Text = "Cells";
            // 
            // _compoundGroupControl
            // 
            this._compoundGroupControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._compoundGroupControl.HeaderHeight = 30;
            this._compoundGroupControl.Location = new System.Drawing.Point(12, 83);
            this._compoundGroupControl.Name = "_compoundGroupControl";
            this._compoundGroupControl.Size = new System.Drawing.Size(253, 50);
            this._compoundGroupControl.TabIndex = 404;
            this._compoundGroupControl.Text = "Compounds";
            // 
            // _wellColorGroupBox
            // 
            this._wellColorGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._wellColorGroupBox.Controls.Add(this._colorSourcePicker);
            this._wellColorGroupBox.HeaderHeight = 30;
            this._wellColorGroupBox.Location = new System.Drawing.Point(12, 300);
            this._wellColorGroupBox.Name = "_wellColorGroupBox";
            this._wellColorGroupBox.Size = new System.Drawing.Size(253, 77);
            this._wellColorGroupBox.TabIndex = 407;
            this._wellColorGroupBox.Text = "Color for Selected Wells";
            // 
            // _sensorsGroupControl
            // 
            this._sensorsGroupControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._sensorsGroupControl.HeaderHeight = 30;
            this._sensorsGroupControl.Location = new System.Drawing.Point(12, 83);
            this._sensorsGroupControl.Name = "_sensorsGroupControl";
            this._sensorsGroupControl.Size = new System.Drawing.Size(253, 50);
            this._sensorsGroupControl.TabIndex = 408;
            this._sensorsGroupControl.Text = "Indicators";
            // 
            // SelectionEditor
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(277, 439);
            this.ControlBox = false;
            this.Controls.Add(this._sensorsGroupControl);
            this.Controls.Add(this._wellColorGroupBox);
            this.Controls.Add(this._growthConditionGroupControl);
            this.Controls.Add(this._cellTypeGroupControl);
            this.Controls.Add(this._compoundGroupControl);
            this.Controls.Add(this._done);
            this.Controls.Add(this._variousCustomLabels);
            this.Controls.Add(this._customLabelBox);
            this.Controls.Add(this._deleteCustomLabelButton);
            this.Controls.Add(this._clearAll);
            this.Controls.Add(this._areaDescription);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectionEditor";
            this.ShowInTaskbar = false;
            this.Text = resources.GetString("$this.Text");
            ((System.ComponentModel.ISupportInitialize)(this._customLabelBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._colorSourcePicker.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._growthConditionGroupControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._cellTypeGroupControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._compoundGroupControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._wellColorGroupBox)).EndInit();
            this._wellColorGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._sensorsGroupControl)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
