/*
 * Dialog that sets a compound concentration (amount plus unit) or a dilution for the selected
 * plate-map wells. The constructor builds the unit list from built-in units and the reference
 * manager's custom compound units, then loads the embedded DilutionApplicator with the compound,
 * selection, font, current unit, amount and default subtract amount. Later edits to the amount or
 * unit are pushed into that applicator, which recomputes its view. After the dialog returns OK,
 * the caller invokes ApplyToPlateMap, which delegates the actual write to the applicator.
 */
using DevExpress.XtraEditors;
using Solletra.IncuCyte.Models.Domain.PlateMaps;
using Solletra.IncuCyte.Win.Forms;
using Solletra.Win.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Solletra.IncuCyte.Win.PlateMaps
{
    public class CompoundApplicator : IcFormBase
    {
        private string UnitsText => _unitsComboBox.Text;
        private double ConcentrationAmount => Convert.ToDouble(_concentrationAmount.Value);
        /// <summary>
        /// Rounds a quarter of the concentration up: 100 gives 25, and 10 gives 2.5, which rounds
        /// to 3.
        /// </summary>
        private decimal DefaultSubtractDilutionAmount => Convert.ToDecimal(Math.Ceiling(this.ConcentrationAmount / 4));

        /// <summary>
        /// Units in display order, without the "Add New..." entry; AddNewUnit rebuilds the combo
        /// items from this list.
        /// </summary>
        private List<string> _unitsStringList;
        private ReferenceItemManager _referenceMgr;

        public CompoundApplicator(Compound compound, IEnumerable<Point> selection, Font plateMapFont, ReferenceItemManager refMgr)
        {
            _referenceMgr = refMgr;

            // Built-in units come first, so First() is "mg/ml", which serves both as the initial
            // selection and as the fallback when adding a unit is cancelled.
            _unitsStringList = new List<string>() { "mg/ml", "µg/ml", "ng/ml", "mM", "µM", "pM", "fM", "nM", "%", "MOI" };
            _unitsStringList.AddRange(_referenceMgr.CompoundCustomUnits.Select(u => u.Description));
            _unitsComboBox.Properties.Items.AddRange(_unitsStringList.ToArray());
            _unitsComboBox.Properties.Items.Add(AddNew);
            _unitsComboBox.SelectedItem = _unitsStringList.First();

            // Runs after the combo selection is set, so UnitsText already holds a real unit rather
            // than empty text.
            _DilutionApplicator.LoadContext(compound, selection, plateMapFont, this.UnitsText, this.ConcentrationAmount, this.DefaultSubtractDilutionAmount, null);
            _sentenceEndSimpleLabelItem.Text = $"of {compound.DisplayName} to the selected wells.";

            InitializeStyles();
            // Handlers are wired last, so setting the initial selection and loading the applicator
            // above do not trigger UnitChanged or the amount handler.
            InitializeEventing();
        }

        const string AddNew = "Add New...";

        private void InitializeStyles()
        {
            _layoutControl.ApplyStandardLookAndFeel();
            _concentrationAmount.ApplyStandardLookAndFeel();
            _unitsComboBox.ApplyStandardLookAndFeel();
            _okButton.ApplyStandardLookAndFeel(_okLayoutControlItem, true);

        }

        private void InitializeEventing()
        {
            _DilutionApplicator.DilutionOperatorChanged += new Action<bool>(_DilutionApplicator_DilutionOperatorChanged);
            _concentrationAmount.ValueChanged += new EventHandler(this._concentrationAmount_ValueChanged);
            this._unitsComboBox.SelectedValueChanged += new EventHandler(this.UnitChanged);
        }

        /// <summary>
        /// Appends the unit, then refills the combo so "Add New..." stays the last entry, and
        /// selects the new unit before registering it with the reference manager as a compound
        /// unit.
        /// </summary>
        private void AddNewUnit(string newUnitText)
        {
            _unitsStringList.Add(newUnitText);
            _unitsComboBox.ClearItemsSetSelectedNull();
            _unitsComboBox.Properties.Items.AddRange(_unitsStringList.ToArray());
            _unitsComboBox.Properties.Items.Add(AddNew);
            _unitsComboBox.SelectedItem = _unitsStringList.Last();

            CustomUnit newUnit = new CustomUnit(newUnitText, ItemTypeCode.Compound);
            _referenceMgr.Add(newUnit);
        }

        /// <summary>
        /// Copies the amount into the applicator, then asks it to refresh as though the plate map
        /// had changed.
        /// </summary>
        void _concentrationAmount_ValueChanged(object sender, EventArgs e)
        {
            _DilutionApplicator.DilutableValue = this.ConcentrationAmount;
            _DilutionApplicator.PlateMapChanged(sender, e);
        }

        /// <summary>
        /// In manual dilution mode the amount editor is locked. On leaving manual mode, the
        /// applicator is resynced only if its stored value no longer matches the editor.
        /// </summary>
        void _DilutionApplicator_DilutionOperatorChanged(bool manual)
        {
            _concentrationAmount.Enabled = !manual;

            if (!manual && _DilutionApplicator.DilutableValue != this.ConcentrationAmount)
            {
                this._concentrationAmount_ValueChanged(_DilutionApplicator, EventArgs.Empty);
            }
        }

        private void UnitChanged(object sender, EventArgs e)
        {
            // Picking the "Add New..." entry opens a modal form seeded with the existing units. On
            // OK the new unit is added and selected; otherwise the selection reverts to the first
            // unit.
            if (_unitsComboBox.Text.Equals(AddNew))
            {
                using (AddCustomUnitForm form = new AddCustomUnitForm(_unitsStringList))
                {
                    form.ShowDialog(this);
                    if (form.DialogResult == DialogResult.OK)
                    {
                        this.AddNewUnit(form.CustomUnitName);
                    }
                    else
                    {
                        _unitsComboBox.SelectedItem = _unitsStringList.First();
                    }
                }
            }

            // Reached on every path, so the applicator only sees the final unit, never the "Add
            // New..." entry.
            _DilutionApplicator.UnitsText = this.UnitsText;
            _DilutionApplicator.DilutionOperatorOrUnitsChanged(sender, e);
        }

        private void _okButton_Click(object sender, EventArgs e)
        {
            // Sets OK explicitly before closing, so callers checking DialogResult know to call
            // ApplyToPlateMap.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        public void ApplyToPlateMap(PlateMap map)
        {
            _DilutionApplicator.ApplyToPlateMap(map);
        }

        protected override void OnLoad(EventArgs e)
        {
            // Copies the owner's icon before base.OnLoad raises the Load event.
            if (this.Owner != null) this.Icon = this.Owner.Icon;

            base.OnLoad(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        protected override void InitializeComponent()
        {
            this._concentrationAmount = new DevExpress.XtraEditors.SpinEdit();
            this._unitsComboBox = new Solletra.Win.Controls.SnComboBoxEdit();
            this._okButton = new Solletra.Win.Controls.SnSimpleButton();
            this._DilutionApplicator = new DilutionApplicator();
            this._layoutControl = new Solletra.Win.Controls.SnLayoutControl();
            this._rootLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._concentrationLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._unitsLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._sentenceEndSimpleLabelItem = new DevExpress.XtraLayout.SimpleLabelItem();
            this._applicatorLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._okLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this._addSimpleLabelItem = new DevExpress.XtraLayout.SimpleLabelItem();
            ((System.ComponentModel.ISupportInitialize)(this._concentrationAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._unitsComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).BeginInit();
            this._layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._concentrationLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._unitsLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._sentenceEndSimpleLabelItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._applicatorLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._okLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._addSimpleLabelItem)).BeginInit();
            this.SuspendLayout();
            // 
            // _concentrationAmount
            // 
            this._concentrationAmount.EditValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this._concentrationAmount.Location = new System.Drawing.Point(41, 10);
            this._concentrationAmount.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this._concentrationAmount.MaximumSize = new System.Drawing.Size(75, 0);
            this._concentrationAmount.Name = "_concentrationAmount";
            this._concentrationAmount.Properties.Appearance.Options.UseTextOptions = true;
            this._concentrationAmount.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._concentrationAmount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._concentrationAmount.Properties.Mask.EditMask = "G2";
            this._concentrationAmount.Properties.Mask.UseMaskAsDisplayFormat = true;
            this._concentrationAmount.Properties.MaxValue = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this._concentrationAmount.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this._concentrationAmount.Size = new System.Drawing.Size(74, 20);
            this._concentrationAmount.TabIndex = 1;
            // 
            // _unitsComboBox
            // 
            this._unitsComboBox.Location = new System.Drawing.Point(119, 10);
            this._unitsComboBox.MaximumSize = new System.Drawing.Size(95, 0);
            this._unitsComboBox.Name = "_unitsComboBox";
            this._unitsComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._unitsComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this._unitsComboBox.Size = new System.Drawing.Size(94, 20);
            this._unitsComboBox.TabIndex = 2;
            // 
            // _okButton
            // 
            this._okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this._okButton.AutoWidthInLayoutControl = true;
            this._okButton.DialogResult = DialogResult.OK;
            this._okButton.Location = new System.Drawing.Point(1004, 632);
            this._okButton.Name = "_okButton";
            this._okButton.Size = new System.Drawing.Size(23, 22);
            this._okButton.TabIndex = 10;
            this._okButton.Text = "OK";
            this._okButton.Click += new System.EventHandler(this._okButton_Click);
            // 
            // _DilutionApplicator
            // 
            this._DilutionApplicator.DilutableValue = 0D;
            this._DilutionApplicator.Location = new System.Drawing.Point(2, 44);
            this._DilutionApplicator.MinimumSize = new System.Drawing.Size(0, 575);
            this._DilutionApplicator.Name = "_DilutionApplicator";
            this._DilutionApplicator.Passage = null;
            this._DilutionApplicator.Size = new System.Drawing.Size(1030, 579);
            this._DilutionApplicator.TabIndex = 12;
            this._DilutionApplicator.UnitsText = null;
            // 
            // _layoutControl
            // 
            this._layoutControl.Controls.Add(this._okButton);
            this._layoutControl.Controls.Add(this._DilutionApplicator);
            this._layoutControl.Controls.Add(this._concentrationAmount);
            this._layoutControl.Controls.Add(this._unitsComboBox);
            this._layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._layoutControl.Location = new System.Drawing.Point(0, 0);
            this._layoutControl.Name = "_layoutControl";
            this._layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(3049, 436, 250, 350);
            this._layoutControl.OptionsView.ShareLookAndFeelWithChildren = false;
            this._layoutControl.Root = this._rootLayoutControlGroup;
            this._layoutControl.Size = new System.Drawing.Size(1034, 661);
            this._layoutControl.TabIndex = 13;
            this._layoutControl.Text = "snLayoutControl1";
            // 
            // _rootLayoutControlGroup
            // 
            this._rootLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this._rootLayoutControlGroup.GroupBordersVisible = false;
            this._rootLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._concentrationLayoutControlItem,
            this._unitsLayoutControlItem,
            this._sentenceEndSimpleLabelItem,
            this._applicatorLayoutControlItem,
            this._okLayoutControlItem,
            this.emptySpaceItem1,
            this._addSimpleLabelItem});
            this._rootLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this._rootLayoutControlGroup.Name = "Root";
            this._rootLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 5, 0);
            this._rootLayoutControlGroup.Size = new System.Drawing.Size(1034, 661);
            this._rootLayoutControlGroup.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 3, 0);
            this._rootLayoutControlGroup.TextVisible = false;
            // 
            // _concentrationLayoutControlItem
            // 
            this._concentrationLayoutControlItem.Control = this._concentrationAmount;
            this._concentrationLayoutControlItem.Location = new System.Drawing.Point(39, 0);
            this._concentrationLayoutControlItem.Name = "_concentrationLayoutControlItem";
            this._concentrationLayoutControlItem.Size = new System.Drawing.Size(78, 24);
            this._concentrationLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._concentrationLayoutControlItem.TextVisible = false;
            // 
            // _unitsLayoutControlItem
            // 
            this._unitsLayoutControlItem.Control = this._unitsComboBox;
            this._unitsLayoutControlItem.Location = new System.Drawing.Point(117, 0);
            this._unitsLayoutControlItem.Name = "_unitsLayoutControlItem";
            this._unitsLayoutControlItem.Size = new System.Drawing.Size(98, 24);
            this._unitsLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._unitsLayoutControlItem.TextVisible = false;
            // 
            // _sentenceEndSimpleLabelItem
            // 
            this._sentenceEndSimpleLabelItem.AllowHotTrack = false;
            this._sentenceEndSimpleLabelItem.Location = new System.Drawing.Point(215, 0);
            this._sentenceEndSimpleLabelItem.Name = "_sentenceEndSimpleLabelItem";
            this._sentenceEndSimpleLabelItem.Size = new System.Drawing.Size(819, 24);
            this._sentenceEndSimpleLabelItem.Text = "of [compound] to the selected wells.";
            this._sentenceEndSimpleLabelItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this._sentenceEndSimpleLabelItem.TextSize = new System.Drawing.Size(175, 13);
            // 
            // _applicatorLayoutControlItem
            // 
            this._applicatorLayoutControlItem.Control = this._DilutionApplicator;
            this._applicatorLayoutControlItem.Location = new System.Drawing.Point(0, 24);
            this._applicatorLayoutControlItem.Name = "_applicatorLayoutControlItem";
            this._applicatorLayoutControlItem.Size = new System.Drawing.Size(1034, 593);
            this._applicatorLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 10, 0);
            this._applicatorLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._applicatorLayoutControlItem.TextVisible = false;
            // 
            // _okLayoutControlItem
            // 
            this._okLayoutControlItem.Control = this._okButton;
            this._okLayoutControlItem.Location = new System.Drawing.Point(1002, 617);
            this._okLayoutControlItem.Name = "_okLayoutControlItem";
            this._okLayoutControlItem.Size = new System.Drawing.Size(32, 36);
            this._okLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 5, 5, 5);
            this._okLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._okLayoutControlItem.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 617);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(1002, 36);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // _addSimpleLabelItem
            // 
            this._addSimpleLabelItem.AllowHotTrack = false;
            this._addSimpleLabelItem.Location = new System.Drawing.Point(0, 0);
            this._addSimpleLabelItem.Name = "_addSimpleLabelItem";
            this._addSimpleLabelItem.Size = new System.Drawing.Size(39, 24);
            this._addSimpleLabelItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(10, 5, 0, 0);
            this._addSimpleLabelItem.Text = "Add";
            this._addSimpleLabelItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this._addSimpleLabelItem.TextSize = new System.Drawing.Size(19, 13);
            // 
            // CompoundApplicator
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1034, 661);
            this.Controls.Add(this._layoutControl);
            this.DoubleBuffered = true;
            this.MinimumSize = new System.Drawing.Size(480, 700);
            this.Name = "CompoundApplicator";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add Compound Concentration or Dilution...";
            ((System.ComponentModel.ISupportInitialize)(this._concentrationAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._unitsComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).EndInit();
            this._layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._concentrationLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._unitsLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._sentenceEndSimpleLabelItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._applicatorLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._okLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._addSimpleLabelItem)).EndInit();
            this.ResumeLayout(false);

        }

        private IContainer components;
        private SnSimpleButton _okButton;
        private SnComboBoxEdit _unitsComboBox;
        private DevExpress.XtraEditors.SpinEdit _concentrationAmount;
        private DilutionApplicator _DilutionApplicator;
        private SnLayoutControl _layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup _rootLayoutControlGroup;
        private DevExpress.XtraLayout.SimpleLabelItem _addSimpleLabelItem;
        private DevExpress.XtraLayout.LayoutControlItem _concentrationLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _unitsLayoutControlItem;
        private DevExpress.XtraLayout.SimpleLabelItem _sentenceEndSimpleLabelItem;
        private DevExpress.XtraLayout.LayoutControlItem _applicatorLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _okLayoutControlItem;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        #endregion
    }
}
