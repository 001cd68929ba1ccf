/*
 * Shows a tree of nodes inside a DevExpress drop-down editor, and writes the selected node's text
 * back into the editor box. Callers fill it with LoadContext, which also sizes the popup. They
 * then pick a node with SetDefault or SetSelectedNode, or let the user choose. Each path ends by
 * raising SelectedNodeChanged. The tree control moves between two parents: Popup moves it into the
 * popup container and shows it, and AfterSelect hides it and moves it back under this control. A
 * second class walks a control hierarchy and sets Enabled, keeping information balloons and labels
 * enabled.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using Solletra.IncuCyte.Models.Domain.UIs;
using Solletra.Win;

namespace Solletra.IncuCyte.Win.Controls
{
    public class DropDownTreeViewControl : Control
    {
        /// <summary>
        /// Set to true only when the popup closes with PopupCloseMode.Immediate. Popup clears it.
        /// OnSizeChanged reads it to decide whether to run Popup again.
        /// </summary>
        private bool _minimized;
        private IEnumerable<ICustomTreeNodeBase> _nodes;
        #region Control Designer

        private System.ComponentModel.IContainer components = null;

        private PopupContainerEdit _popupContainerEdit;
        private PopupContainerControl _popupContainerControl;
        private CustomTreeViewWithCloseButton _customTreeView;

        #endregion

        public DropDownTreeViewControl()
        {
            // InitializeComponent must run first, because it creates the fields that the following
            // lines style and subscribe to.
            InitializeComponent();
            InitializeStyles();

            _customTreeView.CustomTreeView.SelectedNodeChanged += _customTreeView_SelectedNodeChanged;
            _customTreeView.CustomTreeView.AfterSelect += _customTreeView_AfterSelect;

            _popupContainerEdit.Popup += _popupContainerEdit_Popup;

            _customTreeView.CustomTreeView.SingleOpenNodeMode = true;
            _customTreeView.Close += _customTreeView_Close;
            _popupContainerEdit.Properties.Closed += Properties_Closed;
        }

        private void InitializeStyles()
        {
            DevExpress.Utils.AppearanceObject appearance = new DevExpress.Utils.AppearanceObject();
            appearance.ForeColor = SolletraWinConstants.ComboBox.Disabled.ForeColor;
            _popupContainerEdit.Properties.AppearanceDisabled.Assign(appearance);
            _popupContainerEdit.Properties.ButtonsStyle = BorderStyles.UltraFlat;
            // InitializeComponent adds exactly one Combo button, so this loop normally styles that
            // button alone.
            for (int i = 0; i < _popupContainerEdit.Properties.Buttons.Count; i++)
            {
                _popupContainerEdit.Properties.Buttons[i].AppearanceDisabled.ForeColor = SolletraWinConstants.ComboBox.Disabled.ForeColor;
            }
        }

        void Properties_Closed(object sender, ClosedEventArgs e)
        {
            if (e.CloseMode == PopupCloseMode.Immediate)
            {
                _minimized = true;
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            Form f = TopLevelControl as Form;
            // TopLevelControl is not a Form when the control is hosted elsewhere or not parented,
            // and the as-cast then yields null and nothing happens.
            if(f != null && _minimized && f.WindowState == FormWindowState.Minimized)
            {
                Popup();
            }
        }

        void _customTreeView_Close()
        {
            _popupContainerEdit.ClosePopup();
        }

        /// <summary>
        /// Declared with new, so it hides Control.Font. A Font assigned through a Control-typed
        /// reference reaches only base.Font and is not passed on to the inner editor, popup and
        /// tree. The same holds for ForeColor and BackColor below.
        /// </summary>
        public new Font Font
        {
            get { return base.Font; }
            set
            {
                base.Font = value;
                _popupContainerEdit.Font = this.Font;
                _popupContainerControl.Appearance.Font = this.Font;
                _customTreeView.Font = this.Font;
                // Without UseFont the popup container's Appearance.Font would not take effect.
                _popupContainerControl.Appearance.Options.UseFont = true;
            }
        }

        public new Color ForeColor
        {
            get { return base.ForeColor; }
            set
            {
                base.ForeColor = value;

                _popupContainerEdit.ForeColor = this.ForeColor;
                _popupContainerControl.ForeColor = this.ForeColor;
                _popupContainerControl.Appearance.ForeColor = this.ForeColor;
                _customTreeView.ForeColor = this.ForeColor;
                _popupContainerControl.Appearance.Options.UseForeColor = true;

                for (int i = 0; i < _popupContainerEdit.Properties.Buttons.Count; i++)
                {
                    _popupContainerEdit.Properties.Buttons[i].Appearance.ForeColor = this.ForeColor;
                }

            }
        }

        public void HidePopup()
        {
            _popupContainerEdit.ClosePopup();
        }

        public new Color BackColor
        {
            get { return base.BackColor; }
            set
            {
                base.BackColor = value;
                _popupContainerControl.BackColor = this.BackColor;
                _popupContainerControl.Appearance.BackColor = this.BackColor;
                _popupContainerEdit.BackColor = this.BackColor;
                _customTreeView.BackColor = this.BackColor;
                _popupContainerControl.Appearance.Options.UseBackColor = true;

                for(int i = 0; i < _popupContainerEdit.Properties.Buttons.Count; i++)
                {
                    _popupContainerEdit.Properties.Buttons[i].Appearance.BackColor = this.BackColor;
                    _popupContainerEdit.Properties.Buttons[i].AppearanceDisabled.BackColor = this.BackColor;
                }
            }
        }

        void _popupContainerEdit_Popup(object sender, EventArgs e)
        {
            Popup();
        }

        /// <summary>
        /// The tree has to be reparented into the popup container each time, because AfterSelect
        /// moves it back under this control.
        /// </summary>
        private void Popup()
        {
            Form f = _customTreeView.FindForm();
            if(f != null)
            {
                f.TopMost = false;
            }
            _customTreeView.Parent = _popupContainerControl;
            _customTreeView.Visible = true;
            _minimized = false;
        }

        void _customTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Only a mouse selection closes the popup. A keyboard selection leaves it open, but
            // the next two lines still hide and reparent the tree in both cases.
            if (e.Action == TreeViewAction.ByMouse)
            {
                _popupContainerEdit.ClosePopup();
            }
            _customTreeView.Visible = false;
            _customTreeView.Parent = this;
        }

        void _customTreeView_SelectedNodeChanged()
        {
            // The edit text is updated before the event is raised, so handlers that read the
            // control see the new selection.
            SetEditFromTree();
            OnSelectedNodeChanged();
        }

        public void LoadContext(IEnumerable<ICustomTreeNodeBase> nodes, bool expandOnInit)
        {
            _nodes = nodes;
            _customTreeView.CustomTreeView.LoadContext(nodes, expandOnInit);
            SetTreeSize();
        }

        /// <summary>
        /// Starts from the current popup width, so the popup only ever grows. Each child of each
        /// root gets its text width rounded up plus 60 pixels. For example, a text that measures
        /// 200.3 wide gives 261, which leaves a 320-wide popup unchanged. Every root node must be a
        /// CustomTreeGroupNode, or the cast throws InvalidCastException.
        /// </summary>
        private void SetTreeSize()
        {
            int popupWidth = _popupContainerControl.ClientSize.Width;

            if (_customTreeView.CustomTreeView.Nodes != null)
            {
                using (Graphics g = this.CreateGraphics())
                {
                    foreach (var rootNode in _customTreeView.CustomTreeView.Nodes)
                    {
                        foreach (CustomTreeNode node in ((CustomTreeGroupNode) rootNode).Nodes)
                        {
                            SizeF s = g.MeasureString(node.Text, node.NodeFont);
                            popupWidth = Math.Max(popupWidth, (int) Math.Ceiling(s.Width) + 60);
                        }
                    }
                }
            }

            // AlignWithPopupSize is called after the ClientSize is set, so the tree receives the
            // final size.
            _popupContainerControl.ClientSize = new Size(popupWidth, GetTreeHeight());
            _customTreeView.AlignWithPopupSize(_popupContainerControl.ClientSize);
        }

        /// <summary>
        /// Takes the tallest single root subtree and adds one ItemHeight for every root. With an
        /// ItemHeight of 16, one root holding 3 leaves (64) and another holding 1 leaf (32), the
        /// result is 64 + 2 × 16 = 96. With no roots the result is 0.
        /// </summary>
        private int GetTreeHeight()
        {
            int height = 0;
            foreach (TreeNode group in _customTreeView.CustomTreeView.Nodes)
            {
                height = Math.Max(ComputeGroupHeight(group), height);
            }

            return height + _customTreeView.CustomTreeView.Nodes.Count * _customTreeView.CustomTreeView.ItemHeight;
        }

        /// <summary>
        /// Counts the node itself plus every descendant at one ItemHeight each, whether or not a
        /// node is expanded. A leaf therefore yields exactly one ItemHeight.
        /// </summary>
        private int ComputeGroupHeight(TreeNode n)
        {
            int height = 0;

            foreach (TreeNode node in n.Nodes)
            {
                height += ComputeGroupHeight(node);
            }

            return height + _customTreeView.CustomTreeView.ItemHeight;
        }

        public void Clear()
        {
            _customTreeView.CustomTreeView.Clear();
            _popupContainerEdit.Text = "";
        }

        /// <summary>
        /// Root (group) nodes have no Parent, so selecting one leaves the edit text unchanged. Only
        /// child nodes are ever shown as the selection here.
        /// </summary>
        private void SetEditFromTree()
        {
            if(SelectedTreeNode == null)
            {
                return;
            }
            if(SelectedTreeNode.Parent == null)
            {
                return;
            }
            if(_popupContainerEdit != null) _popupContainerEdit.EditValue = SelectedTreeNode.Text;
        }

        public void SetDefault()
        {
            // With no items the editor shows a placeholder text, and SelectedNodeChanged is not
            // raised.
            if (!_customTreeView.CustomTreeView.HasItems)
            {
                _popupContainerEdit.EditValue = "None Available";
                return;
            }
            // Picks the first child of the first root. If that root has no children, FirstNode is
            // null, and the edit text becomes empty when no node ends up selected.
            _customTreeView.CustomTreeView.SelectedNode = _customTreeView.CustomTreeView.Nodes[0].FirstNode;
            _popupContainerEdit.EditValue = SelectedTreeNode != null ? SelectedTreeNode.Text : "";
            OnSelectedNodeChanged();
        }

        public bool HasItems
        {
            get { return _customTreeView.CustomTreeView.HasItems; }
        }

        public ICustomTreeNodeBase SelectedDropDownTreeValue
        {
            get
            {
                return _customTreeView.CustomTreeView.SelectedValue;
            }
        }

        /// <summary>
        /// Drill in tree and select. 
        /// </summary>
        public void SetSelectedNode(ICustomTreeNodeBase node)
        {
            _customTreeView.CustomTreeView.SetSelectedNode(node);

            // Unlike SetEditFromTree, this writes the text even when the selected node is a root.
            _popupContainerEdit.EditValue = SelectedTreeNode != null ? SelectedTreeNode.Text : "";
            OnSelectedNodeChanged();
        }

        private CustomTreeNode SelectedTreeNode
        {
            get
            {
                return _customTreeView.CustomTreeView.SelectedTreeNode;
            }
        }

        public event Action SelectedNodeChanged;
        private void OnSelectedNodeChanged()
        {
            if (SelectedNodeChanged != null)
            {
                SelectedNodeChanged();
            }
        }

        public bool ContainsNode(ICustomTreeNodeBase node)
        {
            return _customTreeView.CustomTreeView.ContainsNode(node);
        }

        public void AddNode(ICustomTreeNodeBase val)
        {
            _customTreeView.CustomTreeView.AddNode(val);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// CloseOnLostFocus and CloseOnOuterMouseClick are off below, so focus loss and outside
        /// clicks do not close the popup. The class closes it itself from the tree's Close event,
        /// on a mouse selection and from HidePopup.
        /// </summary>
        protected void InitializeComponent()
        {
            this._popupContainerEdit = new DevExpress.XtraEditors.PopupContainerEdit();
            this._popupContainerControl = new DevExpress.XtraEditors.PopupContainerControl();
            this._customTreeView = new Solletra.IncuCyte.Win.Controls.CustomTreeViewWithCloseButton();
            ((System.ComponentModel.ISupportInitialize)(this._popupContainerEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._popupContainerControl)).BeginInit();
            this._popupContainerControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // _popupContainerEdit
            // 
            this._popupContainerEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this._popupContainerEdit.Location = new System.Drawing.Point(0, 0);
            this._popupContainerEdit.Name = "_popupContainerEdit";
            this._popupContainerEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._popupContainerEdit.Properties.CloseOnLostFocus = false;
            this._popupContainerEdit.Properties.CloseOnOuterMouseClick = false;
            this._popupContainerEdit.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this._popupContainerEdit.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this._popupContainerEdit.Properties.PopupBorderStyle = DevExpress.XtraEditors.Controls.PopupBorderStyles.NoBorder;
            this._popupContainerEdit.Properties.PopupControl = this._popupContainerControl;
            this._popupContainerEdit.Properties.PopupSizeable = false;
            this._popupContainerEdit.Properties.ShowPopupCloseButton = false;
            this._popupContainerEdit.Size = new System.Drawing.Size(320, 20);
            this._popupContainerEdit.TabIndex = 1;
            // 
            // _popupContainerControl
            // 
            this._popupContainerControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._popupContainerControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._popupContainerControl.Controls.Add(this._customTreeView);
            this._popupContainerControl.Location = new System.Drawing.Point(0, 30);
            this._popupContainerControl.Name = "_popupContainerControl";
            this._popupContainerControl.Size = new System.Drawing.Size(320, 82);
            this._popupContainerControl.TabIndex = 2;
            // 
            // _customTreeView
            // 
            this._customTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this._customTreeView.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._customTreeView.Location = new System.Drawing.Point(0, 0);
            this._customTreeView.Name = "_customTreeView";
            this._customTreeView.Size = new System.Drawing.Size(320, 82);
            this._customTreeView.TabIndex = 0;
            // 
            // DropDownTreeViewControl
            // 
            this.Controls.Add(this._popupContainerControl);
            this.Controls.Add(this._popupContainerEdit);
            this.Size = new System.Drawing.Size(320, 116);
            ((System.ComponentModel.ISupportInitialize)(this._popupContainerEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._popupContainerControl)).EndInit();
            this._popupContainerControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }

    /// <summary>
    /// Enables or disables a control tree while keeping information balloons and labels enabled, so
    /// they stay usable over disabled input controls.
    /// </summary>
    public class EnableInfoBalloonTextOnDisabledContainerControl
    {
        Control _control;

        public EnableInfoBalloonTextOnDisabledContainerControl()
        {

        }

        public EnableInfoBalloonTextOnDisabledContainerControl(Control c)
        {
            _control = c;
        }

        /// <summary>
        /// Editors and DropDownTreeViewControl get the requested state directly, and their own
        /// children are not visited. A leaf control that matches no listed type also gets the
        /// requested state.
        /// </summary>
        public void ManageEnabledDisabledState(Control c, bool enable)
        {
            if (c is Solletra.Win.Controls.InformationBalloon
                || c is LabelControl)
            {
                c.Enabled = true;
            }
            else if (c is SpinEdit
                || c is SnSpinEdit
                || c is DropDownTreeViewControl
                || c is TextEdit)
            {
                c.Enabled = enable;
            }
            else if (c.Controls.Count > 0)
            {
                // When disabling, the container itself is left enabled and only its children are
                // disabled. In WinForms a disabled parent makes every child unusable, which would
                // also disable the balloons and labels inside it.
                if (enable)
                {
                    c.Enabled = true;
                }

                foreach (Control layoutControl in c.Controls)
                {
                    ManageEnabledDisabledState(layoutControl, enable);
                }
            }
            else
            {
                c.Enabled = enable;
            }
        }
    }
}
