/*
 * Provides the toolbar strip that sits beside a grid: a row of buttons and a search box whose user
 * actions are all forwarded to an ISnGridFindControlContentContext. The constructor wires every
 * click and text-change handler, and LoadContext stores the context, shows or hides each button
 * group according to the context's flags, and assigns images and tooltips. Context-supplied
 * tooltips win over the built-in defaults whenever they are non-empty. LoadContext must run before
 * the user can click or type, because every handler calls straight into the stored context.
 */
#region Using

using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using Solletra.IncuCyte.Win.Controls.Grids;
using Solletra.Win.Controls;

#endregion

namespace Solletra.IncuCyte.Win.Controls
{
    /// <summary>
    ///     Control that contains the find grid widgets.
    /// </summary>
    public partial class SnGridFindControlContent : UserControl
    {
        #region Private vars

        /// <summary>
        /// These indices follow the order of the AddRange call in the constructor, with ClearButton
        /// first and SearchButton second. Reordering that array makes LoadContext put each tooltip
        /// on the wrong button.
        /// </summary>
        private const int   SEARCH_BUTTON_INDEX         = 1;
        private const int   CLEAR_BUTTON_INDEX          = 0;

        /// <summary>
        /// Stays null until LoadContext is called, and each event handler dereferences it.
        /// </summary>
        private ISnGridFindControlContentContext _context;
        /// <summary>
        /// These defaults are used when the context leaves a tooltip empty. GroupingTooltip,
        /// ActionTooltip and DeleteTooltip are overwritten by LoadContext only when their feature
        /// is enabled, so otherwise they keep whatever value they already held.
        /// </summary>
        private string RefreshButtonTooltip             { get; set; } = "Refresh grid data";
        private string CopyGridTooltip                  { get; set; } = "Copy grid to clipboard";
        private string SearchControlTooltip             { get; set; } = "Search grid for desired term";
        private string ClearButtonTooltip               { get; set; } = "Clear Search Text";
        private string SelectAllTooltip                 { get; set; } = "Select all rows";
        private string SelectNoneTooltip                { get; set; } = "Deselect all rows";
        public string GroupingTooltip                   { get; set; } = "Group rows by user";
        private string ActionTooltip                    { get; set; } = "Action button";
        private string DeleteTooltip                    { get; set; } = "Delete";

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="Solletra.IncuCyte.Win.Controls.SnGridFindControlContent"/> control.
        /// </summary>
        public SnGridFindControlContent()
        {
            // Has to run first, because every control referenced below is created inside it.
            InitializeComponent();

            // For the search textbox
            _vesselSearchControl.TextChanged += _vesselSearchControl_TextChanged;

            // Clears the designer's "Action" caption so the button shows only the image that
            // LoadContext assigns.
            _actionBtn.Text = "";

            // Select and Deselect all
            _selectAll.Click += _selectAll_Click;
            _deselectAll.Click += _deselectAll_Click;

            // Grouping
            _grpBtn.Click += _grpBtn_Click;

            // Action
            _actionBtn.Click += _actionBtn_Click;

            // Refresh button 
            _refreshSimpleButton.Click      += _refreshSimpleButton_Click;

            // Copy button
            _copyGridBtn.Click              += _copyGridBtn_Click;

            // Delete button
            _deleteBtn.Click                += _deleteBtn_Click;

            ( (System.ComponentModel.ISupportInitialize) _vesselSearchControl.Properties ).BeginInit();
            // Removes the buttons the designer added before adding the same two again, so the
            // collection ends up with exactly two entries. The surrounding BeginInit/EndInit
            // batches the change.
            _vesselSearchControl.Properties.Buttons.Clear();
            _vesselSearchControl.Properties.Buttons.AddRange( new EditorButton[]
                                                              {
                                                                  new ClearButton( -1, ImageLocation.BeforeText, Solletra.IncuCyte.Win.Properties.Resources.clear_24x24, true, true ),
                                                                  new SearchButton( -1, ImageLocation.BeforeText, Solletra.IncuCyte.Win.Properties.Resources.icon_search_static_24x24, true, true )
                                                              } );
            ( (System.ComponentModel.ISupportInitialize) _vesselSearchControl.Properties ).EndInit();
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Forwards the whole current text on every edit. After the clear button is used, the
        /// context receives the empty text.
        /// </summary>
        private void _vesselSearchControl_TextChanged(object sender, EventArgs e)
        {
            _context.DoTextChanged( _vesselSearchControl.Text );
        }

        private void _refreshSimpleButton_Click(object sender, EventArgs e)
        {
            _context.DoRefresh();
        }

        private void _copyGridBtn_Click(object sender, EventArgs e)
        {
            _context.DoCopy();
        }

        private void _actionBtn_Click(object sender, EventArgs e)
        {
            _context.DoAction();
        }

        private void _grpBtn_Click(object sender, EventArgs e)
        {
            // Sends the inverse of Checked as read at the moment Click fires, not the raw Checked
            // value.
            _context.DoGrouping( ! _grpBtn.Checked );
        }

        private void _deselectAll_Click( object sender, EventArgs e )
        {
            _context.DoSelectNone();
        }

        private void _selectAll_Click( object sender, EventArgs e )
        {
            _context.DoSelectAll();
        }

        private void _deleteBtn_Click(object sender, EventArgs e )
        {
            _context.DoDelete();
        }

        #endregion

        #region Public API

        /// <summary>
        ///     Accessor for the search control.
        /// </summary>
        public SearchControl SearchControl
        {
            // Exposes the inner DevExpress SearchControl so callers can configure it directly.
            get
            {
                return _vesselSearchControl;
            }
        }

        /// <summary>
        ///     Whether the action button takes clicks.
        /// </summary>
        public bool ActionButtonEnabled
        {
            get => _actionBtn.Enabled;
            set => _actionBtn.Enabled = value;
        }

        /// <summary>
        /// Loads the state of the control from the specified context object.
        /// </summary>
        /// <param name="context">An object that provides the necessary state to load the control.</param>
        public void LoadContext(ISnGridFindControlContentContext context)
        {
            // Replaces any earlier context. Every branch below sets visibility in both directions,
            // so calling this again with a different context fully resets which buttons are shown.
            _context                = context;

            // Decide whether to show or hide the multi-select buttons
            if ( !context.IsMultiSelectContext )
            {
                _selectAll.Hide();
                _deselectAll.Hide();
            }
            else
            {
                _selectAll.Show();
                _deselectAll.Show();
            }

            // Decide whether to show or hide the grouping button
            if ( !context.AllowsGrouping )
            {
                _grpBtn.Hide();
                _grpDiv.Hide();
            }
            else
            {
                _grpBtn.Show();
                _grpDiv.Show();

                // Stored in the public property so the SetSuperTip call further down picks it up.
                // If a context disallows grouping, the previous value is kept.
                GroupingTooltip   = context.GroupingTooltip;
            }

            // Decide whether to show or hide the delete button
            if (context.AllowsDelete)
            {
                _deleteBtn.Show();
                DeleteTooltip =   context.DeleteTooltip;
                // Turns off skin tinting so the delete image is drawn in its own colours.
                _deleteBtn.ImageOptions.AllowGlyphSkinning  = DevExpress.Utils.DefaultBoolean.False;
            }
            else
            {
                _deleteBtn.Hide();
            }
            // Decide whether to show or hide the action button
            if ( !context.HasAction )
            {
                _actionBtn.Hide();
                _actionDiv.Hide();
            }
            else
            {
                _actionBtn.Show();
                _actionDiv.Show();

                // Image and skinning both come from the context. For example,
                // AllowActionButtonSkinning = false gives DefaultBoolean.False, which draws the
                // image untinted.
                _actionBtn.Image = context.ActionButtonImage;
                _actionBtn.AllowGlyphSkinning = context.AllowActionButtonSkinning ? DevExpress.Utils.DefaultBoolean.True : DevExpress.Utils.DefaultBoolean.False;
                ActionTooltip = context.ActionTooltip;

            }

            // Can provide a specialized copy image
            if (context.CopyButtonImage != null)
            {
                // A null CopyButtonImage restores the default resource, so a custom image from an
                // earlier context does not carry over.
                _copyGridBtn.Image = context.CopyButtonImage;
            }
            else
            {
                _copyGridBtn.Image = Solletra.IncuCyte.Win.Properties.Resources.copy_24x24;
            }

            // Assign tool tips
            _refreshSimpleButton.SetSuperTip( ! string.IsNullOrEmpty( _context.RefreshButtonTooltip )     ? _context.RefreshButtonTooltip         : RefreshButtonTooltip );
            // Uses the context's text when it is non-empty. Null or "" falls back to the default,
            // for example "Copy grid to clipboard".
            _copyGridBtn.SetSuperTip(       ! string.IsNullOrEmpty( _context.CopyButtonTooltip )        ? _context.CopyButtonTooltip            : CopyGridTooltip );
            // Reads GroupingTooltip after the grouping branch above may have replaced it.
            _grpBtn.SetSuperTip(            GroupingTooltip );
            _selectAll.SetSuperTip(         SelectAllTooltip );
            _deselectAll.SetSuperTip(       SelectNoneTooltip );
            _actionBtn.SetSuperTip(         ActionTooltip );
            _deleteBtn.SetSuperTip(         DeleteTooltip  );
            // The clear button always gets the fixed default tooltip; the context cannot override
            // it.
            _vesselSearchControl.Properties.Buttons[CLEAR_BUTTON_INDEX].SuperTip = ControlExtensions.CreateSuperTip(ClearButtonTooltip);

            // Default for the search tooltip and tooltip image
            string searchTooltip    = ! string.IsNullOrEmpty( _context.SearchControlTooltip ) ? _context.SearchControlTooltip    : SearchControlTooltip;
            // Only the tooltip text has a fallback; the image is passed through from the context
            // unchanged.
            var searchTooltipImage  = _context.SearchControlTooltipImage;

            _vesselSearchControl.SetSuperTip( searchTooltip, null, ToolTipIconType.None, searchTooltipImage );
            // The search box and its search button get the same text and image, so hovering either
            // one shows an identical tooltip.
            _vesselSearchControl.Properties.Buttons[SEARCH_BUTTON_INDEX].SuperTip = ControlExtensions.CreateSuperTip( searchTooltip, null, ToolTipIconType.None, searchTooltipImage );
        }

        #endregion
    }
}
