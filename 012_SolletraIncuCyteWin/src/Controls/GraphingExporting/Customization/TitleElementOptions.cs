/*
 * Edits one chart title. InitializeOptions copies the title's visibility, text, font and colour
 * into the controls. The handlers then write user edits back to the ChartTitle, update its tree
 * node and set IsDirty. The _isInitializing flag links the two directions, so filling the controls
 * is not treated as a user edit. CreateElement adds a new title to the chart and a matching child
 * node under the given parent node.
 */
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using Solletra.Win.Controls;
using Solletra.IncuCyte.Win.Mvvm.Views.GraphingExporting;
using System;
using System.Drawing;

namespace Solletra.IncuCyte.Win.Controls.GraphingExporting.Customization
{
    public partial class TitleElementOptions : TitleElementOptionsBase
    {
        /// <summary>
        /// This is true only while InitializeOptions fills the controls, and every change handler
        /// returns early while it is set.
        /// </summary>
        private bool _isInitializing;

        #region constructors

        protected TitleElementOptions()
        {
            
        }

        public TitleElementOptions(GraphCustomizationView customizationView)
            : base(customizationView)
        {
            InitializeStyles();
            InitializeEventing();
        }

        #endregion

        #region methods

        private void InitializeStyles()
        {
            // Accordion control
            _optionsAccordionControl.ApplyStandardLookAndFeel();

            // General layout control
            _generalLayoutControl.ApplyStandardLookAndFeel();

            // Checkbox
            _visibleCheckEdit.ApplyStandardLookAndFeel();

            // Text box
            _textMemoEdit.ApplyStandardLookAndFeel(false);
        }

        private void InitializeEventing()
        {
            _visibleCheckEdit.CheckedChanged += OnTitleVisibleChanged;
            _textMemoEdit.EditValueChanged += OnTitleTextChanged;
        }

        #region Initialization and Validation

        protected override void InitializeOptions()
        {
            // Setting the controls below raises CheckedChanged and EditValueChanged. Without this
            // flag, those handlers would write the same values back and mark the options dirty.
            _isInitializing = true;

            // Default visibility counts as visible, so a title whose Visibility is Default shows
            // as checked.
            _visibleCheckEdit.Checked = TitleElement.Visibility != DevExpress.Utils.DefaultBoolean.False;

            _textMemoEdit.Text = TitleElement.Text;

            // The font editor receives OnFontOptionsChanged as its callback, and the
            // _isInitializing guard also covers that path.
            _fontOptions.InitializeFontOptions(TitleElement.Font, TitleElement.TextColor, OnFontOptionsChanged);

            _isInitializing = false;
        }

        private void OnFontOptionsChanged(Font font, Color color)
        {
            if (_isInitializing) return;

            TitleElement.Font = font;
            TitleElement.TextColor = color;

            IsDirty = true;
        }

        private void OnTitleVisibleChanged(object sender, EventArgs e)
        {
            if (_isInitializing) return;
            
            // The checkbox maps only to True or False, so after one edit a title that was Default
            // is stored explicitly.
            TitleElement.Visibility = _visibleCheckEdit.Checked ? DevExpress.Utils.DefaultBoolean.True : DevExpress.Utils.DefaultBoolean.False;

            // Repaints this title's node in the tree after its visibility changes.
            Node.TreeList.InvalidateNode(Node);

            IsDirty = true;
        }

        private void OnTitleTextChanged(object sender, EventArgs e)
        {
            if (_isInitializing) return;

            TitleElement.Text = _textMemoEdit.Text;
            // Column 0 holds the title text, as in the node built by CreateElement, so the tree
            // label follows each edit.
            Node.SetValue(0, TitleElement.Text);

            IsDirty = true;
        }

        #endregion

        public override TreeListNode CreateElement(TreeListNode parentNode)
        {
            var newTitle = new ChartTitle
            {
                Alignment = System.Drawing.StringAlignment.Center,
                Dock = DevExpress.XtraCharts.ChartTitleDockStyle.Top,
                EnableAntialiasing = DevExpress.Utils.DefaultBoolean.True,
                WordWrap = true,
                MaxLineCount = 0,
                Text = "New Title",
                TextColor = System.Drawing.Color.Black,
                Font = new Font("Tahoma", 14f, FontStyle.Bold)
            };

            CustomizationView.Chart.Titles.Add(newTitle);

            // The new node's first column carries the title text, and its Tag holds the ChartTitle
            // object itself.
            var node = parentNode.TreeList.AppendNode(new string[] { newTitle.Text }, parentNode);
            
            node.Tag = newTitle;

            IsDirty = true;

            return node;
        }

        #endregion
    }
}
