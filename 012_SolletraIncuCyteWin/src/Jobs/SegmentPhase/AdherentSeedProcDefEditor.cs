/*
 * A Windows Forms panel for editing the object-seeding settings of an adherent sub-population
 * definition with three sliders: detection sensitivity, cell contrast and cell morphology.
 * LoadContext stores the caller's context, detaches the slider handlers, binds each slider to one
 * property of the definition through a setter callback, and sizes the panel to its layout rows
 * before reattaching the handlers. After that, each slider change writes straight into the
 * definition and is raised again as this editor's single ProcDefChanged event.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraLayout;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Adherent.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Win.Analysis.SubPopulation;
using Solletra.IncuCyte.Win.Controls;
using Solletra.IncuCyte.Win.ProcDefs;
using Solletra.IncuCyte.Win.UserMessaging;

namespace Solletra.IncuCyte.Win.Jobs.SegmentPhase {
    public class AdherentSeedProcDefEditor : IcControlBase, IProcDefChannelEditor {
        /// <summary>
        /// Starts with an empty handler, so raising it with no subscribers cannot throw a
        /// NullReferenceException.
        /// </summary>
        public event Action                                                            ProcDefChanged = () => { };
        private      JobType                                                           _JobType;
        private      AdherentSubPopEngDef                                              _EngDef;
        private      PhaseModelStackSetInfo                                            _PhaseModelStackSet;
        private      ProcDefImageChannelEditorHelper                                   _procDefEditorHelper;
        private      bool                                                              _ReadOnly;
        private      bool                                                              _analyzeColor1;
        private      bool                                                              _analyzeColor2;
        private      string                                                            _color1Name;
        private      string                                                            _color2Name;
        private      User                                                              _currentUser;

        public AdherentSeedProcDefEditor() {
            // The helper gets a callback that raises this editor's ProcDefChanged.
            _procDefEditorHelper = new ProcDefImageChannelEditorHelper(this, () => { ProcDefChanged(); });
            _sensitivitySlider.SetSuperTip(ZoomInfoBubble.ProcDefs.AdherentCellByCell.Sensitivity);
            _cellContrastSlider.SetSuperTip(ZoomInfoBubble.ProcDefs.AdherentCellByCell.CellContrast);
            _smoothingStrengthSlider.SetSuperTip(ZoomInfoBubble.ProcDefs.AdherentCellByCell.SmoothingStrength);
        }

        /// <summary>
        /// Calling this twice without StopObservingEvents in between subscribes twice, so each
        /// slider change would raise ProcDefChanged twice.
        /// </summary>
        public void StartObservingEvents() {
            _sensitivitySlider.ProcDefChanged    += ChildProcDefChanged;
            _cellContrastSlider.ProcDefChanged   += ChildProcDefChanged;
            _smoothingStrengthSlider.ProcDefChanged += ChildProcDefChanged;
        }

        /// <summary>
        /// Removing a handler that is not subscribed does nothing, so LoadContext can call this
        /// safely on the first load.
        /// </summary>
        public void StopObservingEvents() {
            _sensitivitySlider.ProcDefChanged    -= ChildProcDefChanged;
            _cellContrastSlider.ProcDefChanged   -= ChildProcDefChanged;
            _smoothingStrengthSlider.ProcDefChanged -= ChildProcDefChanged;
        }

        private void ChildProcDefChanged() {
            ProcDefChanged();
        }

        /// <summary>
        /// A color name is stored only when its analyze flag is true; otherwise the name kept from
        /// an earlier load stays.
        /// </summary>
        public void LoadContext(AdherentSubPopEngDef aDef, PhaseModelStackSetInfo pmStackSet, ProcDefImageStackSet selectedSet, bool readOnly, JobType jt, User currentUser, bool analyzeColor1, string color1Name, bool analyzeColor2, string color2Name) {
            _ReadOnly    = readOnly;
            _EngDef      = aDef;
            _analyzeColor1 = analyzeColor1;
            if (_analyzeColor1) {
                _color1Name = color1Name;
            }
            _analyzeColor2 = analyzeColor2;
            if (_analyzeColor2) {
                _color2Name = color2Name;
            }
            _JobType     = jt;
            _currentUser = currentUser;
            _PhaseModelStackSet = pmStackSet;
            // Handlers are detached while the sliders are loaded, so anything the sliders raise
            // during loading does not reach ProcDefChanged subscribers; they are reattached only
            // after layout resumes.
            StopObservingEvents();
            try {
                _layoutControl.SuspendLayout();
                InitParams(selectedSet);
                InitCleanup();

                // The height is the sum of the table row heights; with the single absolute
                // 200-pixel row from InitializeComponent this gives 200.
                double controlHeight = 0;
                for (int i = 0; i < _rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions.Count; i++) {
                    controlHeight += _rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions[i].Height;
                }
                _layoutControl.Height = (int) controlHeight;
                Height                = _layoutControl.Height;
            } finally {
                _layoutControl.ResumeLayout();
            }
            StartObservingEvents();
        }

        private void InitParams(ProcDefImageStackSet selectedSet) {
            // A null definition throws here, before any slider is bound.
            if (_EngDef == null) {
                throw new UnexpectedCaseException("AdherentSubPop EngDef should not be null because jobtype supports phase training.");
            }
            // Each slider gets the current value plus a setter that writes edits back into
            // _EngDef; sensitivity is a float, the other two are ints.
            _sensitivitySlider.LoadContext(_EngDef.Sensitivity, (float x) => { _EngDef.Sensitivity = x; });
            _cellContrastSlider.LoadContext(_EngDef.CellContrastLevel, (int x) => { _EngDef.CellContrastLevel = x; });
            _smoothingStrengthSlider.LoadContext(_EngDef.SmoothingStrength, (int x) => { _EngDef.SmoothingStrength = x; });
        }

        /// <summary>
        /// Walks up the parent chain until it finds a NavBarGroupControlContainer, then sets its
        /// owner group's client height to this control's Bottom; if it reaches a null parent it
        /// returns without changing anything.
        /// </summary>
        private void ResizeContainingGroup(Control parent, int heightChange) {
            if (parent == null) {
                return;
            }
            var container = parent as DevExpress.XtraNavBar.NavBarGroupControlContainer;
            if (container == null) {
                ResizeContainingGroup(parent.Parent, heightChange);
            } else {
                container.OwnerGroup.GroupClientHeight = Bottom;
            }
        }

        private void InitCleanup() {
        }
        /// <summary>
        /// Both checks always return true, so this editor never blocks a preview or a save.
        /// </summary>
        public bool ValidPreview() {
            return true;
        }

        public bool ValidSave() {
            return true;
        }
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer layout with these slider ranges: sensitivity 0 to 2 in steps of 0.1, contrast 1
        /// to 3, morphology 1 to 5.
        /// </summary>
        protected override void InitializeComponent() {
            DevExpress.XtraLayout.ColumnDefinition columnDefinition1 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.RowDefinition    rowDefinition1    = new DevExpress.XtraLayout.RowDefinition();
            this._layoutControl = new Solletra.Win.Controls.SnLayoutControl();
            this._seedingGroupControl = new DevExpress.XtraEditors.GroupControl();
            this._smoothingStrengthSlider = new Solletra.IncuCyte.Win.Analysis.SubPopulation.AdherentSliderControl();
            this._cellContrastSlider = new Solletra.IncuCyte.Win.Analysis.SubPopulation.AdherentSliderControl();
            this._sensitivitySlider = new Solletra.IncuCyte.Win.Analysis.SubPopulation.SubPopSliderControl();
            this._rootLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).BeginInit();
            this._layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._seedingGroupControl)).BeginInit();
            this._seedingGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // _layoutControl
            // 
            this._layoutControl.AutoScroll = false;
            this._layoutControl.Controls.Add(this._seedingGroupControl);
            this._layoutControl.Location = new System.Drawing.Point(0, 0);
            this._layoutControl.Margin = new System.Windows.Forms.Padding(0);
            this._layoutControl.Name = "_layoutControl";
            this._layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(810, 202, 541, 350);
            this._layoutControl.Root = this._rootLayoutControlGroup;
            this._layoutControl.Size = new System.Drawing.Size(300, 200);
            this._layoutControl.TabIndex = 17;
            // 
            // _seedingGroupControl
            // 
            this._seedingGroupControl.Appearance.BorderColor = System.Drawing.Color.Transparent;
            this._seedingGroupControl.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this._seedingGroupControl.Appearance.Options.UseBorderColor = true;
            this._seedingGroupControl.Appearance.Options.UseFont = true;
            this._seedingGroupControl.AppearanceCaption.Font = new System.Drawing.Font("Arial", 12F);
            this._seedingGroupControl.AppearanceCaption.ForeColor = System.Drawing.Color.White;
            this._seedingGroupControl.AppearanceCaption.Options.UseFont = true;
            this._seedingGroupControl.AppearanceCaption.Options.UseForeColor = true;
            this._seedingGroupControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this._seedingGroupControl.Controls.Add(this._smoothingStrengthSlider);
            this._seedingGroupControl.Controls.Add(this._cellContrastSlider);
            this._seedingGroupControl.Controls.Add(this._sensitivitySlider);
            this._seedingGroupControl.Location = new System.Drawing.Point(2, 2);
            this._seedingGroupControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this._seedingGroupControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this._seedingGroupControl.LookAndFeel.UseWindowsXPTheme = true;
            this._seedingGroupControl.Margin = new System.Windows.Forms.Padding(0);
            this._seedingGroupControl.Name = "_seedingGroupControl";
            this._seedingGroupControl.Padding = new System.Windows.Forms.Padding(2);
            this._seedingGroupControl.Size = new System.Drawing.Size(296, 196);
            this._seedingGroupControl.TabIndex = 4;
            this._seedingGroupControl.Text = "Object Seeding";
            this._seedingGroupControl.UseDisabledStatePainter = false;
            // 
            // _smoothingStrengthSlider
            // 
            this._smoothingStrengthSlider.AllowSliderTextAutoSize = true;
            this._smoothingStrengthSlider.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._smoothingStrengthSlider.Appearance.Options.UseBackColor = true;
            this._smoothingStrengthSlider.Location = new System.Drawing.Point(1, 138);
            this._smoothingStrengthSlider.MaxValue = 5;
            this._smoothingStrengthSlider.MinimumSize = new System.Drawing.Size(276, 50);
            this._smoothingStrengthSlider.MinValue = 1;
            this._smoothingStrengthSlider.Name = "_smoothingStrengthSlider";
            this._smoothingStrengthSlider.Size = new System.Drawing.Size(332, 50);
            this._smoothingStrengthSlider.TabIndex = 16;
            this._smoothingStrengthSlider.TextLeftOfSlider = "Rounded";
            this._smoothingStrengthSlider.TextRightOfSliderIfNotValue = "Spiky/Flat";
            this._smoothingStrengthSlider.Title = "Cell Morphology";
            // 
            // _cellContrastSlider
            // 
            this._cellContrastSlider.AllowSliderTextAutoSize = false;
            this._cellContrastSlider.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._cellContrastSlider.Appearance.Options.UseBackColor = true;
            this._cellContrastSlider.Location = new System.Drawing.Point(1, 85);
            this._cellContrastSlider.MaxValue = 3;
            this._cellContrastSlider.MinimumSize = new System.Drawing.Size(276, 50);
            this._cellContrastSlider.MinValue = 1;
            this._cellContrastSlider.Name = "_cellContrastSlider";
            this._cellContrastSlider.Size = new System.Drawing.Size(332, 50);
            this._cellContrastSlider.TabIndex = 15;
            this._cellContrastSlider.TextLeftOfSlider = "Low";
            this._cellContrastSlider.TextRightOfSliderIfNotValue = "High";
            this._cellContrastSlider.Title = "Cell Contrast";
            // 
            // _sensitivitySlider
            // 
            this._sensitivitySlider.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._sensitivitySlider.Appearance.Options.UseBackColor = true;
            this._sensitivitySlider.IncrementValue = 0.1F;
            this._sensitivitySlider.Location = new System.Drawing.Point(1, 29);
            this._sensitivitySlider.MaxValue = 2;
            this._sensitivitySlider.MinimumSize = new System.Drawing.Size(276, 50);
            this._sensitivitySlider.MinValue = 0;
            this._sensitivitySlider.MultiplyDisplayValueBy = 1F;
            this._sensitivitySlider.Name = "_sensitivitySlider";
            this._sensitivitySlider.ReverseValueSentToEngDef = false;
            this._sensitivitySlider.ShowValueAfterTitle = true;
            this._sensitivitySlider.Size = new System.Drawing.Size(276, 50);
            this._sensitivitySlider.TabIndex = 14;
            this._sensitivitySlider.TextLeftOfSlider = "Low";
            this._sensitivitySlider.TextRightOfSliderIfNotValue = "High";
            this._sensitivitySlider.Title = "Cell Detection Sensitivity:";
            // 
            // _rootLayoutControlGroup
            // 
            this._rootLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this._rootLayoutControlGroup.GroupBordersVisible = false;
            this._rootLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this._rootLayoutControlGroup.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
            this._rootLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this._rootLayoutControlGroup.Name = "Root";
            columnDefinition1.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition1.Width = 100D;
            this._rootLayoutControlGroup.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] {
            columnDefinition1});
            rowDefinition1.Height = 200D;
            rowDefinition1.SizeType = System.Windows.Forms.SizeType.Absolute;
            this._rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] {
            rowDefinition1});
            this._rootLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0);
            this._rootLayoutControlGroup.Size = new System.Drawing.Size(300, 200);
            this._rootLayoutControlGroup.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this._seedingGroupControl;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(300, 200);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // AdherentSeedProcDefEditor
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.Controls.Add(this._layoutControl);
            this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.MinimumSize = new System.Drawing.Size(278, 0);
            this.Name = "AdherentSeedProcDefEditor";
            this.Size = new System.Drawing.Size(300, 693);
            ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).EndInit();
            this._layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._seedingGroupControl)).EndInit();
            this._seedingGroupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);

        }
        private System.ComponentModel.IContainer components;
        private Solletra.Win.Controls.SnLayoutControl _layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup _rootLayoutControlGroup;
        private DevExpress.XtraEditors.GroupControl _seedingGroupControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        /// <summary>
        /// The sensitivity slider is a different control type from the other two because it edits a
        /// float value rather than an int.
        /// </summary>
        private Analysis.SubPopulation.SubPopSliderControl _sensitivitySlider;
        private AdherentSliderControl _smoothingStrengthSlider;
        private AdherentSliderControl _cellContrastSlider;
    }
}
