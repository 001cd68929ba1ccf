/*
 * Lists analysis job types as checkable controls, with licensed types first and unlicensed ones
 * below a grey separator, and previews the hovered or checked type's title, description and up to
 * three images in the side panel. LoadContext rebuilds the list and stores the licensed set, and
 * the selection properties read that set afterwards. Hover, leave and check events all feed
 * UpdateImages. Proceeding or double-clicking shows a message while licensed types exist but none
 * is selected.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Mvvm;
using DevExpress.XtraEditors;
using Solletra;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Win.Analysis.Creation.Views.Controls;

namespace Solletra.IncuCyte.Win.Analysis.Creation.Views
{
    public class SelectAlysJobTypeWizardStepControl : UserControl, IAnalysisCreationWizardStepControl
    {
        /// <summary>
        /// Holds only the licensed controls built by LoadContext. Selection lookups and handler
        /// removal on reload go through this list, so an unlicensed control is never the selected
        /// one here.
        /// </summary>
        private List<JobTypeControl> _jTypeControls = new List<JobTypeControl>();
        private IEnumerable<JobType> _licensedJobTypes;

        private IContainer components;
        private WizardTableLayout _table;
        private Panel _descPanel;
        private Label _alysJTypeDescriptionLabel;
        private Panel _div;
        private Label _unlicensedInfoLabel;
        private TableLayoutPanel tableLayoutPanel1;
        private PanelControl _img3;
        private PanelControl _img2;
        private PanelControl _img1;
        private Label _JobTypeLbl;
        
        /// <summary>
        /// Starts with an empty handler so C_DoubleClick can invoke it without a null check.
        /// </summary>
        public event Action SelectionDoubleClick = () => { };

        public SelectAlysJobTypeWizardStepControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adds a 1-pixel grey line as wide as the table. Its top margin is half the height of the
        /// first control already in the table, or 0 if the table is empty; for example, a 60-pixel
        /// control gives a 30-pixel margin.
        /// </summary>
        public void AddSeparator()
        {
            var controlHeight = _table.Controls.Cast<Control>().FirstOrDefault()?.Height ?? 0;
            controlHeight /= 2;

            var separator = new Panel();
            separator.Anchor = AnchorStyles.Right | AnchorStyles.Top;
            separator.AutoSize = false;
            separator.BackColor = Color.FromArgb(221, 221, 221);
            separator.Height = 1;
            separator.Margin = new Padding(0, controlHeight, 0, 0);
            separator.Width = _table.Width;
            _table.AddControl(separator);
        }

        public void LoadContext(
            IEnumerable<JobType> possibleJobTypes,
            IEnumerable<JobType> aLicensedJobTypes,
            JobType previousSelection)
        {
            SnAssert.NotNull(possibleJobTypes, aLicensedJobTypes);

            _unlicensedInfoLabel.Visible = false;
            _licensedJobTypes = aLicensedJobTypes;

            _table.SuspendLayout();
            _table.ClearControls();

            // Detaches handlers from the previous licensed controls before the list is replaced,
            // so old controls no longer update this step.
            foreach (var jTypeControl in _jTypeControls)
            {
                jTypeControl.MouseEnter -= C_MouseEnter;
                jTypeControl.MouseLeave -= C_MouseLeave;
                jTypeControl.CheckedChanged -= C_CheckedChanged;
                jTypeControl.DoubleClick -= C_DoubleClick;
            }

            _jTypeControls = new List<JobTypeControl>();

            // Both lists keep the order of possibleJobTypes, and a type counts as licensed when it
            // appears in aLicensedJobTypes.
            var licensedJts = possibleJobTypes.Where(p => _licensedJobTypes.Contains(p)).ToList();
            var unlicensedJts = possibleJobTypes.Where(p => !_licensedJobTypes.Contains(p)).ToList();

            foreach (var jt in licensedJts)
            {
                var control = new JobTypeControl(jt);
                control.MouseEnter += C_MouseEnter;
                control.MouseLeave += C_MouseLeave;
                control.CheckedChanged += C_CheckedChanged;
                control.DoubleClick += C_DoubleClick;
                _table.AddControl(control);
                _jTypeControls.Add(control);
            }

            // The separator is added only when at least one unlicensed type exists. These controls
            // get the same handlers but are not added to _jTypeControls.
            if (unlicensedJts.Count > 0)
            {
                AddSeparator();
                foreach (var jt in unlicensedJts)
                {
                    var control = new JobTypeControl(jt);
                    control.MouseEnter += C_MouseEnter;
                    control.MouseLeave += C_MouseLeave;
                    control.CheckedChanged += C_CheckedChanged;
                    control.DoubleClick += C_DoubleClick;
                    _table.AddControl(control);
                }
            }

            // The first licensed control is checked by default. A previous selection is then
            // checked too, but only if it matches a licensed control.
            if (_jTypeControls.Any())
            {
                _jTypeControls[0].Checked = true;
            }

            if (previousSelection != null)
            {
                var prev = _jTypeControls
                    .Where(c => c.JobType.Equals(previousSelection))
                    .FirstOrDefault();
                
                if (prev != null)
                {
                    prev.Checked = true;
                }
            }

            _table.ResumeLayout();
        }

        /// <summary>
        /// When the pointer leaves a control, the preview goes back to the checked licensed
        /// control. If none is checked, UpdateImages returns before it uses the null sender.
        /// </summary>
        void C_MouseLeave(object sender, EventArgs e)
        {
            var control = SelectedJobTypeControl;
            UpdateImages(control); 
        }

        void C_MouseEnter(object sender, EventArgs e)
        {
            UpdateImages(sender);
        }

        /// <summary>
        /// Double-clicking is a shortcut to proceed, but only after the same check the wizard uses,
        /// which shows its own message when it fails.
        /// </summary>
        void C_DoubleClick(object sender, EventArgs e)
        {
            if (IsOkToProceedMessaged() == false)
            {
                return;
            }

            SelectionDoubleClick();
        }

        public event Action SelectionChanged;

        void C_CheckedChanged(object sender, EventArgs e)
        {
            UpdateImages(sender);

            SelectionChanged?.Invoke();
        }

        /// <summary>
        /// Returns early while no licensed control is checked; otherwise the sender must be a
        /// JobTypeControl. The red label shows when the sender's type is unlicensed, and image
        /// slots beyond the control's image count keep what they showed before.
        /// </summary>
        void UpdateImages(object sender)
        {
            if (SelectedJobTypeEvenIfUnlicensed == null)
            {
                return;
            }

            var control = sender as JobTypeControl;
            if (control == null)
            {
                throw new UnexpectedCaseException("Unknown jobtype control");
            }

            var licensed = _licensedJobTypes.Contains(control.JobType);
            _unlicensedInfoLabel.Visible = !licensed;

            _alysJTypeDescriptionLabel.Text = control.JobType.BehavioralDescription;
            var images = control.DescriptionImages.ToList();

            if (images.Count >= 1)
            {
                _img1.ContentImage = images[0];
            }

            if (images.Count >= 2)
            {
                _img2.ContentImage = images[1];
            }

            if (images.Count >= 3)
            {
                _img3.ContentImage = images[2];
            }

            _JobTypeLbl.Text = control.ItemTitle;
        }

        JobTypeControl SelectedJobTypeControl => _jTypeControls.Where(j => j.Checked).FirstOrDefault();

        JobType SelectedJobTypeEvenIfUnlicensed
        {
            get
            {
                var c = SelectedJobTypeControl;
                return c?.JobType;
            }
        }
        
        /// <summary>
        /// Null when nothing is checked or when the checked type is not in the licensed set.
        /// </summary>
        public JobType SelectedJobType
        {
            get
            {
                var jobType = SelectedJobTypeEvenIfUnlicensed;
                var selectedIsLicensed = _licensedJobTypes.Contains(jobType);
                return selectedIsLicensed ? jobType : null;
            }
        }
        
        public string StepTitle => "Analysis Type";

        public string StepDescription => "Select the type of analysis to run on your images.";

        /// <summary>
        /// Blocks only when licensed controls exist and none gives a licensed selection. With no
        /// licensed types at all, it returns true.
        /// </summary>
        public bool IsOkToProceedMessaged()
        {
            if (_jTypeControls.Any() && SelectedJobType == null)
            {
                ServiceContainer.Default
                    .GetRequiredService<IAnalysisJobMessageService>(ServiceSearchMode.PreferLocal)
                    .AlysJobTypeSelectionRequired(this);
                return false;
            }

            return true;
        }

        public bool IsOkToGoBackMessaged() => true;

        public bool IsOkToCloseMessaged() => true;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the 186-pixel job type list on the left. On the right it places the title, a
        /// three-column row of image panels, the description and the red unlicensed notice at the
        /// bottom.
        /// </summary>
        private void InitializeComponent()
        {
            this._descPanel = new Panel();
            this._JobTypeLbl = new Label();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this._img3 = new PanelControl();
            this._img2 = new PanelControl();
            this._img1 = new PanelControl();
            this._unlicensedInfoLabel = new Label();
            this._div = new Panel();
            this._alysJTypeDescriptionLabel = new Label();
            this._table = new WizardTableLayout();
            this._descPanel.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)(this._img3)).BeginInit();
            ((ISupportInitialize)(this._img2)).BeginInit();
            ((ISupportInitialize)(this._img1)).BeginInit();
            this.SuspendLayout();
            // 
            // _descPanel
            // 
            this._descPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this._descPanel.BackColor = Color.FromArgb(238, 238, 238);
            this._descPanel.Controls.Add(this._JobTypeLbl);
            this._descPanel.Controls.Add(this.tableLayoutPanel1);
            this._descPanel.Controls.Add(this._unlicensedInfoLabel);
            this._descPanel.Controls.Add(this._div);
            this._descPanel.Controls.Add(this._alysJTypeDescriptionLabel);
            this._descPanel.Location = new Point(195, 3);
            this._descPanel.Name = "_descPanel";
            this._descPanel.Size = new Size(759, 531);
            this._descPanel.TabIndex = 0;
            // 
            // _JobTypeLbl
            // 
            this._JobTypeLbl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this._JobTypeLbl.Font = new Font("Arial", 20.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this._JobTypeLbl.Location = new Point(12, 10);
            this._JobTypeLbl.Name = "_JobTypeLbl";
            this._JobTypeLbl.Size = new Size(734, 49);
            this._JobTypeLbl.TabIndex = 5;
            this._JobTypeLbl.Text = "[set in code]";
            this._JobTypeLbl.TextAlign = ContentAlignment.MiddleCenter;
            this._JobTypeLbl.UseMnemonic = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = AnchorStyles.Top;
            this.tableLayoutPanel1.BackColor = SystemColors.Control;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 220F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 220F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 226F));
            this.tableLayoutPanel1.Controls.Add(this._img3, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this._img2, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this._img1, 0, 0);
            this.tableLayoutPanel1.Location = new Point(51, 152);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 226F));
            this.tableLayoutPanel1.Size = new Size(666, 216);
            this.tableLayoutPanel1.TabIndex = 4;
            // 
            // _img3
            // 
            this._img3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._img3.Dock = DockStyle.Fill;
            this._img3.Location = new Point(443, 3);
            this._img3.MaximumSize = new Size(220, 210);
            this._img3.Name = "_img3";
            this._img3.Size = new Size(220, 210);
            this._img3.TabIndex = 2;
            // 
            // _img2
            // 
            this._img2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._img2.Dock = DockStyle.Fill;
            this._img2.Location = new Point(223, 3);
            this._img2.MaximumSize = new Size(220, 210);
            this._img2.Name = "_img2";
            this._img2.Size = new Size(214, 210);
            this._img2.TabIndex = 1;
            // 
            // _img1
            // 
            this._img1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._img1.Dock = DockStyle.Fill;
            this._img1.Location = new Point(3, 3);
            this._img1.MaximumSize = new Size(220, 210);
            this._img1.Name = "_img1";
            this._img1.Size = new Size(214, 210);
            this._img1.TabIndex = 0;
            // 
            // _unlicensedInfoLabel
            // 
            this._unlicensedInfoLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this._unlicensedInfoLabel.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this._unlicensedInfoLabel.ForeColor = Color.Red;
            this._unlicensedInfoLabel.Location = new Point(12, 477);
            this._unlicensedInfoLabel.Name = "_unlicensedInfoLabel";
            this._unlicensedInfoLabel.Size = new Size(734, 49);
            this._unlicensedInfoLabel.TabIndex = 3;
            this._unlicensedInfoLabel.Text = "You do not currently have a license for this Analysis Type. Contact your Solletra sales representative for more information.";
            this._unlicensedInfoLabel.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // _div
            // 
            this._div.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this._div.BackColor = Color.FromArgb(221, 221, 221);
            this._div.Location = new Point(4, 4);
            this._div.Name = "_div";
            this._div.Size = new Size(1, 559);
            this._div.TabIndex = 1;
            // 
            // _alysJTypeDescriptionLabel
            // 
            this._alysJTypeDescriptionLabel.Anchor = AnchorStyles.Top;
            this._alysJTypeDescriptionLabel.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this._alysJTypeDescriptionLabel.Location = new Point(12, 373);
            this._alysJTypeDescriptionLabel.Name = "_alysJTypeDescriptionLabel";
            this._alysJTypeDescriptionLabel.Size = new Size(734, 49);
            this._alysJTypeDescriptionLabel.TabIndex = 0;
            this._alysJTypeDescriptionLabel.Text = "[set in code]";
            this._alysJTypeDescriptionLabel.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // _table
            // 
            this._table.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this._table.BackColor = Color.FromArgb(238, 238, 238);
            this._table.ColumnCount = 1;
            this._table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 186F));
            this._table.Location = new Point(3, 3);
            this._table.Name = "_table";
            this._table.RowCount = 1;
            this._table.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this._table.Size = new Size(186, 531);
            this._table.TabIndex = 3;
            // 
            // SelectAlysJobTypeWizardStepControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(238, 238, 238);
            this.Controls.Add(this._descPanel);
            this.Controls.Add(this._table);
            this.Name = "SelectAlysJobTypeWizardStepControl";
            this.Size = new Size(958, 538);
            this._descPanel.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((ISupportInitialize)(this._img3)).EndInit();
            ((ISupportInitialize)(this._img2)).EndInit();
            ((ISupportInitialize)(this._img1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
