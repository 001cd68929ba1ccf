using DevExpress.XtraGrid.Controls;
using DevExpress.XtraGrid.Views.Grid;
using Solletra.IncuCyte.Win.Controls.Grids;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Solletra.IncuCyte.Win.Controls
{
    /// <summary>
    /// Implements a FindControl that is Solletra Grid aware. The primary difference between a generic Find
    /// control and a Grid Find Control is that the Grid Find Control will NOT be visible by default
    /// unless a find is requested through an Ctrl-F request. Also implemented are refresh,
    /// group and checkbox, copy to clipboard, delete, and action buttons.
    /// </summary>
    public class SnGridFindControl : FindControl, ISnGridFindControlContentContext
    {
        /// <summary>
        /// An event raised when refresh is selected.
        /// </summary>
        public event Action RefreshDataRequested = () => { };
        /// <summary>
        /// Starts with an empty handler, like RefreshDataRequested, so it can be raised without a
        /// null check even when nobody subscribes.
        /// </summary>
        public event Action<string> FindTextChanged = (a) => { };

        private bool
            _isMultiSelectContext = false,
            _hasAction = false,
            _allowsGrouping = false,
            _allowsDelete = false;
        private Image
            _actionButtonImage = null,
            _copyButtonImage = null;
        /// <summary>
        /// Refresh and search tooltips have defaults; the others stay empty until set.
        /// </summary>
        private string
            _actionTooltip = string.Empty,
            _deleteTooltip = string.Empty,
            _refreshButtonTooltip = "Refresh grid data",
            _sourceControlTooltip = "Search grid data";
        private bool
            _allowActionButtonSkinning = false;
        private string
            _groupingTooltip = string.Empty;
        private SnGridFindControlContent snGrindFindControlContent1;


        /// <summary>
        /// Initialize a Grid Find Control for a custom grid view and a set of find properties.
        /// </summary>
        /// <param name="view"></param>
        /// <param name="properties"></param>
        public SnGridFindControl(CustomGridView view, Object properties) : base(view, properties)
        {
            // The base FindControl builds its own layout first; InitializeComponent then
            // repositions its inherited parts, so it must run after the base constructor.
            this.InitializeComponent();
            // Matches the 52-pixel height of the content panel set in InitializeComponent, so the
            // bar shows it in full.
            this.Height = 52;
        }


        protected override void OnLoad(EventArgs e)
        {
            // The content reads every option from this control, so it is loaded here, once the
            // setters have had their chance to run.
            this.snGrindFindControlContent1.LoadContext(this);
            base.OnLoad(e);
        }

        /// <summary>
        /// Gets the view for the find control.
        /// </summary>
        public CustomGridView View
        {
            // Yields null when the base view is not a CustomGridView; the Do* methods that call
            // into View would then throw.
            get => base.View as CustomGridView;
        }

        /// <summary>
        /// Determines whether checkbox controls shows up that provide all/none functionality.
        /// </summary>
        public bool IsMultiSelectContext
        {
            get => this._isMultiSelectContext;
            set
            {
                this._isMultiSelectContext = value;
                // Each option setter reloads the whole content from this control, so setting
                // several options reloads it once per setter.
                this.snGrindFindControlContent1.LoadContext(this);
            }
        }

        /// <summary>
        /// Determines whether the buttons including the custom action button show up.
        /// </summary>
        public bool HasAction
        {
            get => this._hasAction;
            set
            {
                this._hasAction = value;
                this.snGrindFindControlContent1.LoadContext(this);
            }
        }

        /// <summary>
        /// Determines whether the grouping button shows up.
        /// </summary>
        public bool AllowsGrouping
        {
            get => this._allowsGrouping;
            set
            {
                this._allowsGrouping = value;
                this.snGrindFindControlContent1.LoadContext(this);
            }
        }

        /// <summary>
        /// Determines whether the delete button shows up.
        /// </summary>
        public bool AllowsDelete
        {
            get => this._allowsDelete;
            set
            {
                this._allowsDelete = value;
                this.snGrindFindControlContent1.LoadContext(this);
            }
        }

        /// <summary>
        /// Gets/Sets the image to show up on the action button.
        /// </summary>
        public Image ActionButtonImage
        {
            get => _actionButtonImage;
            set
            {
                _actionButtonImage = value;
                this.snGrindFindControlContent1.LoadContext(this);
            }
        }

        /// <summary>
        /// Gets/Sets the image to show up on the copy button.
        /// </summary>
        public Image CopyButtonImage
        {
            get => this._copyButtonImage;
            set
            {
                this._copyButtonImage = value;
                this.snGrindFindControlContent1.LoadContext(this);
            }
        }

        /// <summary>
        /// Always null, so the search box tooltip never carries an image.
        /// </summary>
        public Image SearchControlTooltipImage
        {
            get => null;
        }

        /// <summary>
        /// Gets/Sets the tooltip for the action button.
        /// </summary>
        public string ActionTooltip
        {
            get => this._actionTooltip;
            set
            {
                this._actionTooltip = value;
                this.snGrindFindControlContent1.LoadContext(this);
            }
        }

        /// <summary>
        /// Gets/Sets the tooltip for the delete button.
        /// </summary>
        public string DeleteTooltip
        {
            get => this._deleteTooltip;
            set
            {
                this._deleteTooltip = value;
                this.snGrindFindControlContent1.LoadContext(this);
            }
        }

        /// <summary>
        /// Determines whether skinning is locked for the action button.
        /// </summary>
        public bool AllowActionButtonSkinning
        {
            get => this._allowActionButtonSkinning;
            set
            {
                this._allowActionButtonSkinning = value;
                this.snGrindFindControlContent1.LoadContext(this);
            }
        }

        /// <summary>
        /// Gets/Sets the tooltip for the grouping button.
        /// </summary>
        public string GroupingTooltip
        {
            get => this._groupingTooltip;
            set
            {
                this._groupingTooltip = value;
                this.snGrindFindControlContent1.LoadContext(this);
            }
        }

        /// <summary>
        /// Gets/Sets the tooltip for the refresh button.
        /// </summary>
        public string RefreshButtonTooltip
        {
            get => this._refreshButtonTooltip;
            set
            {
                this._refreshButtonTooltip = value;
                this.snGrindFindControlContent1.LoadContext(this);
            }
        }

        /// <summary>
        /// Gets the tooltip for the copy button.
        /// </summary>
        public string CopyButtonTooltip
        {
            // Always empty and cannot be set, so the copy button never shows a tooltip text.
            get => string.Empty;
        }

        /// <summary>
        /// Gets/Sets the tooltip for the search edit control.
        /// </summary>
        public string SearchControlTooltip
        {
            get => this._sourceControlTooltip;
            set
            {
                this._sourceControlTooltip = value;
                this.snGrindFindControlContent1.LoadContext(this);
            }
        }

        /// <summary>
        /// Determines whether the action button is enabled.
        /// </summary>
        public bool ActionButtonEnabled
        {
            // The action button itself takes clicks or not; skinning is set apart.
            get => this.snGrindFindControlContent1.ActionButtonEnabled;
            set => this.snGrindFindControlContent1.ActionButtonEnabled = value;
        }

        /// <summary>
        /// The handler and the DoRefresh method both raise RefreshDataRequested, the same request
        /// reached from two entry points.
        /// </summary>
        private void _refreshSimpleButton_Click(object sender, EventArgs e)
        {
            this.RefreshDataRequested();
        }

        private void copyGridBtn_Click(object sender, EventArgs e)
        {
            this.View.CopyGridToClipboard();
        }


        public void DoAction()
        {
            this.View.DoAction();
        }

        public void DoGrouping(bool group)
        {
            this.View.DoGrouping(group);
        }

        public void DoRefresh()
        {
            this.RefreshDataRequested();
        }

        public void DoSelectAll()
        {
            this.View.DoSelectAll();
        }

        public void DoSelectNone()
        {
            this.View.DoDeselectAll();
        }

        public void DoCopy()
        {
            this.View.CopyGridToClipboard();
        }

        public void DoTextChanged(string text)
        {
            // The base find edit takes the text before FindTextChanged is raised, so subscribers
            // see a find box that already matches the text.
            this.FindEdit.Text = text;
            this.FindTextChanged(text);
        }

        public void DoDelete()
        {
            this.View.DoDelete();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Hides the inherited find layout (not visible, disabled, zero size, undocked) and docks
        /// the custom content over the whole control in its place.
        /// </summary>
        private void InitializeComponent()
        {
            this.snGrindFindControlContent1 = new SnGridFindControlContent();
            ((System.ComponentModel.ISupportInitialize)(this.lciCloseButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FindEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFind)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lciFindButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciClearButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcGroupMain)).BeginInit();
            this.SuspendLayout();
            // 
            // ClearButton
            // 
            this.ClearButton.Location = new System.Drawing.Point(150, 12);
            // 
            // findEdit
            // 
            this.FindEdit.Size = new System.Drawing.Size(50, 20);
            // 
            // lciFind
            // 
            this.lciFind.Size = new System.Drawing.Size(54, 26);
            // 
            // layoutControl1
            // 
            this.layoutControl1.Dock = DockStyle.None;
            this.layoutControl1.Enabled = false;
            this.layoutControl1.OptionsView.UseSkinIndents = false;
            this.layoutControl1.Size = new System.Drawing.Size(0, 0);
            this.layoutControl1.Visible = false;
            this.layoutControl1.Controls.SetChildIndex(this.CloseButton, 0);
            this.layoutControl1.Controls.SetChildIndex(this.FindButton, 0);
            this.layoutControl1.Controls.SetChildIndex(this.FindEdit, 0);
            this.layoutControl1.Controls.SetChildIndex(this.ClearButton, 0);
            // 
            // FindButton
            // 
            this.FindButton.Location = new System.Drawing.Point(86, 12);
            // 
            // lciFindButton
            // 
            this.lciFindButton.Location = new System.Drawing.Point(74, 0);
            // 
            // lciClearButton
            // 
            this.lciClearButton.Location = new System.Drawing.Point(138, 0);
            // 
            // lcGroupMain
            // 
            this.lcGroupMain.OptionsItemText.TextToControlDistance = 5;
            this.lcGroupMain.Size = new System.Drawing.Size(222, 46);
            // 
            // snGrindFindControlContent1
            // 
            this.snGrindFindControlContent1.Dock = DockStyle.Fill;
            this.snGrindFindControlContent1.Location = new System.Drawing.Point(0, 0);
            this.snGrindFindControlContent1.Name = "snGrindFindControlContent1";
            this.snGrindFindControlContent1.Size = new System.Drawing.Size(492, 52);
            this.snGrindFindControlContent1.TabIndex = 1;
            // 
            // SnGridFindControl
            //
            this.Appearance.BackColor = Color.FromArgb(60, 66, 69);
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.snGrindFindControlContent1);
            this.Name = "SnGridFindControl";
            this.Size = new System.Drawing.Size(492, 52);
            this.Controls.SetChildIndex(this.layoutControl1, 0);
            this.Controls.SetChildIndex(this.snGrindFindControlContent1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.lciCloseButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FindEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFind)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lciFindButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciClearButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcGroupMain)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }


}
