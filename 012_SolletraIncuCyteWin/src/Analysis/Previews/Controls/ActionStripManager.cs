/*
 * Turns the controls under SearchContext that implement IActionStripContributor into a vertical
 * column of square icon buttons on IconPanel, followed by an expand/collapse pair, and wires each
 * button to open its contributor's content. The properties must be set before LoadContext runs,
 * because it reads ActionStripFlyoutControl, SearchContext and IconPanel, and in DV mode also
 * AnchorPanel. In DV mode, when the flyout control exposes a FlyoutPanel, each contributor's
 * content is moved into a node of the shared accordion, and a click expands that node. Otherwise
 * each button carries its content control and raises FlyoutOpened with it. The open and close
 * paths share the buttons' Selected state and _lastSelectedAction.
 */
using Solletra.IncuCyte.Win.Properties;
using Solletra.Win.Controls;
using Solletra.Win.Helpers;
using DevExpress.Utils.Win;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FlyoutPanel = DevExpress.Utils.FlyoutPanel;
using Flyout = Solletra.Win.SolletraWinConstants.Flyout;

namespace Solletra.IncuCyte.Win.Analysis.Previews.Controls
{
    /// <summary>
    /// Builds the action strip icon buttons and the flyout content contributed
    /// by the IActionStripContributor controls found in the search context.
    /// </summary>
    public class ActionStripManager :
        Component
    {
        #region constructors

        public ActionStripManager()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Registering with the container means the container disposes this component along with
        /// its other members.
        /// </summary>
        public ActionStripManager(IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);

            InitializeComponent();
        }

        #endregion

        #region constants





        /// <summary>
        /// Each button is a 40 by 40 square and each row of the strip moves down by ICONHEIGHT, so
        /// the panel height is ICONHEIGHT times the number of rows.
        /// </summary>
        private const int ICONHEIGHT = 40;
        private const int ICONWIDTH = 40;

        #endregion

        #region fields


        /// <summary>
        /// Keep track of last selected action strip button to default to when 
        /// the expand button is clicked.
        /// </summary>
        private ProgressButton _lastSelectedAction;

        private IContainer components;

        #endregion

        #region properties






        public bool IncludeExpandButton { get; set; } = true;
        /// <summary>
        /// DV mode depends only on whether the flyout control returns a FlyoutPanel. It is re-read
        /// on every use, so ActionStripFlyoutControl must already be set.
        /// </summary>
        private bool IsDVMode { get { return this.ActionStripFlyoutControl.FlyoutPanel != null; } }

        public IDXControl SearchContext { get; set; }

        public PanelControl IconPanel { get; set; }

        public PanelControl AnchorPanel { get; set; }

        /// <summary>
        /// LoadContext fills this list: in DV mode it holds the flyout control's single panel,
        /// otherwise it stays empty. Outside DV mode, CollapseFlyout hides each panel listed here.
        /// </summary>
        [Browsable(false)]
        public List<FlyoutPanel> FlyoutPanels { get; private set; }

        public ActionStripFlyoutControl ActionStripFlyoutControl { get; set; }

        /// <summary>
        /// When null or empty, every contributor found is used; otherwise only contributors with an
        /// equal ActionStripID are used.
        /// </summary>
        public string ActionStripID { get; set; }

        #endregion

        #region public

        public void LoadContext()
        {
            // Counts the rows added to IconPanel: one per contributor, plus one for the
            // expand/collapse pair, which share a single row.
            int itemCount = 0;

            // initialize flyout container
            var rootAccordionControl = ActionStripFlyoutControl.AccordionControl;
            InitializeMainAccordionStyle(rootAccordionControl);

            // Searches the whole tree under SearchContext.Control, including that control itself.
            // ToList runs the lazy walk once.
            var sourceControls = GetActionStripSourceControls<IActionStripContributor>(this.SearchContext.Control).ToList();
            // OrderBy is stable, so contributors with the same ActionStripIconIndex keep the order
            // in which the tree walk found them.
            var actionStripContributors = ConvertList(sourceControls)
                .Where(o => String.IsNullOrEmpty(ActionStripID) || o.ActionStripID == ActionStripID)
                .OrderBy(o => o.ActionStripIconIndex)
                .ToList();

            // instantiate flyout panels
            FlyoutPanels = new List<FlyoutPanel>();
            if (IsDVMode)
            {
                FlyoutPanels.Add(this.ActionStripFlyoutControl.FlyoutPanel);
            }
            var itemPoint = new Point(0, 0);

            // Skips rebuilding when the panel already holds exactly one button per contributor
            // plus the expand and collapse buttons. For example, 3 contributors with
            // IncludeExpandButton give 5 controls. The styling and the FlyoutPanels reset above
            // still happen before this return.
            if (IconPanel.Controls.Count == (actionStripContributors.Count + (IncludeExpandButton ? 2 : 0)))
            {
                return;
            }

            //create panel icons for flyout panels
            foreach (var categoryItem in actionStripContributors)
            {
                // Assigning null drops handlers from an earlier load, so a repeated LoadContext
                // cannot attach CollapseFlyout twice.
                categoryItem.CollapseTriggered = null;
                if (!IsDVMode)
                {
                    categoryItem.CollapseTriggered += CollapseFlyout;
                }
                var icon = categoryItem.ActionStripIcon;
                AccordionControlElement accordionControlElement = null;
                // The contributor's own panel must be read here, before the DV branch below
                // replaces ActionStripFlyoutPanel with the shared panel. The content is that
                // panel's first child, or null when it has none.
                var content = findFirstControl(categoryItem.ActionStripFlyoutPanel);
                Solletra.SnAssert.NotNull(content);

                if (IsDVMode)
                {
                    // add an accordion node
                    accordionControlElement = new AccordionControlElement(ElementStyle.Item);
                    accordionControlElement.Appearance.Normal.Assign(
                        // this is the special accordion node that appears within an Flyout panel
                        Flyout.Dark.Accordion.Level0.AccordionElement.AppearanceNormal);
                    accordionControlElement.Image = icon;
                    accordionControlElement.ImageLayoutMode = ImageLayoutMode.Squeeze;
                    accordionControlElement.Text = categoryItem.ActionStripText;

                    //add node to accordion
                    rootAccordionControl.Elements.Add(accordionControlElement);

                    if (content != null)
                    {
                        // add content to the accordion node
                        var contentContainer = new AccordionContentContainer();
                        contentContainer.AlwaysScrollActiveControlIntoView = false;

                        // foreach accordion control that contains controls
                        // set default colors, etc.
                        var childActionStrips =
                            from o in GetActionStripSourceControls<AccordionControl>(content)
                            where o != null
                            select o;

                        // Only the first AccordionControl found in depth-first order inside the
                        // content gets the level-1 styling; any others keep their own look.
                        if (childActionStrips.Count() > 0)
                        {
                            // we only provide a default for the first child
                            var accord = (AccordionControl)childActionStrips.ElementAt(0);
                            SetLevel1AccordionStyle(accord);
                        }

                        // Adding the content to the container moves it out of the contributor's
                        // original flyout panel, since a WinForms control has only one parent.
                        contentContainer.Controls.Add(content);

                        // connect content container to the accordion node
                        accordionControlElement.ContentContainer = contentContainer;
                        // Copies the content's minimum size so the container is not laid out
                        // smaller than the content allows.
                        accordionControlElement.ContentContainer.MinimumSize = content.MinimumSize;

                        // resize the content to fill the accordion content container
                        content.Dock = DockStyle.Fill;
                    }
                }

                // add the button to the icon panel
                var sb = CreateActionStripButton(icon, itemPoint, categoryItem.ActionStripIconTooltipText);
                // Outside DV mode the Tag holds the content control, which Sb_Click and
                // OpenFlyoutFromAction treat as the panel to open. A null content leaves the Tag
                // null, and Sb_Click then ignores clicks on that button.
                sb.Tag = content;

                if (IsDVMode)
                {
                    this.ActionStripFlyoutControl.FlyoutPanel.OwnerControl = AnchorPanel;
                    categoryItem.ActionStripFlyoutPanel = this.ActionStripFlyoutControl.FlyoutPanel;
                    // In DV mode the Tag is replaced by the accordion node, which Sb_Click
                    // recognises and expands instead of raising FlyoutOpened.
                    sb.Tag = accordionControlElement;
                }
                sb.Clicked += Sb_Click;
                categoryItem.ActionStripButton = sb;

                // advance to the next icon position
                itemPoint = new Point(0, itemPoint.Y + ICONHEIGHT);

                IconPanel.Controls.Add(sb);
                itemCount++;
            }

            // Add show flyout icon
            if (IncludeExpandButton && actionStripContributors.Count > 0)
            {
                // The expand and collapse buttons are placed at the same point and only one of
                // them is visible at a time, so together they take one row and add one to
                // itemCount.
                var expandBtn = CreateActionStripButton(Resources.RightArrows_32x32, itemPoint, string.Empty);

                expandBtn.Name = "ExpandButton";
                expandBtn.AccessibleRole = AccessibleRole.MenuItem;
                expandBtn.AccessibleName = "ExpandButton";
                expandBtn.AccessibleDescription = "A button used to expand the settings panel";

                IconPanel.Controls.Add(expandBtn);
                expandBtn.Clicked += expandBtn_Click;

                itemCount++;

                var collapseBtn = CreateActionStripButton(Resources.LeftArrows_32x32, itemPoint, string.Empty);

                collapseBtn.Name = "CollapseButton";
                collapseBtn.Visible = false;
                collapseBtn.AccessibleRole = AccessibleRole.MenuItem;
                collapseBtn.AccessibleName = "CollapseButton";
                collapseBtn.AccessibleDescription = "A button used to collapse the settings panel";

                IconPanel.Controls.Add(collapseBtn);
                collapseBtn.Clicked += HideElement_Click;

                itemPoint = new Point(0, itemPoint.Y + ICONHEIGHT);
                // A Hide Menu node at the bottom of the shared accordion collapses the flyout in
                // the same way the collapse button does.
                var el = new AccordionControlElement(ElementStyle.Item);
                el.Appearance.Normal.Assign(
                        Flyout.Dark.Accordion.Level0.AccordionElement.AppearanceNormal);
                el.Image = Resources.LeftArrows_32x32;
                el.ImageLayoutMode = ImageLayoutMode.Squeeze;
                el.Text = "Hide Menu";
                el.Click += HideElement_Click;
                rootAccordionControl.Elements.Add(el);
            }

            // Example: three contributors plus the expand pair give an itemCount of 4 and a panel
            // height of 160. With no contributors the height is left unchanged.
            if (itemCount > 0)
            {
                //MANUAL RE-SIZING
                IconPanel.Height = ICONHEIGHT * itemCount;
            }
        }

        private void HideElement_Click(object sender, EventArgs e)
        {
            CollapseFlyout();
        }

        private void CollapseFlyout()
        {
            // In DV mode only the shared panel is hidden; otherwise each panel in FlyoutPanels is
            // hidden.
            if (IsDVMode)
            {
                this.ActionStripFlyoutControl.FlyoutPanel.HidePopup(true);
            }
            else
            {
                foreach (var flyout in FlyoutPanels)
                {
                    flyout.HidePopup();
                }
            }

            // After hiding, listeners receive FlyoutClosed, every button is deselected, and the
            // expand button takes the place of the collapse button in their shared row.
            this.ActionStripFlyoutControl.OnFlyoutClosed(new EventArgs());
            MarkActionsAsDefault();
            var expandButton = IconPanel.Controls["ExpandButton"];
            if (expandButton != null)
                expandButton.Visible = true;
            var collapseButton = IconPanel.Controls["CollapseButton"];
            if (collapseButton != null)
                collapseButton.Visible = false;
        }

        /// <summary>
        /// Applies the Level1 dark flyout colours to a nested accordion; pressed items reuse the
        /// hovered appearance.
        /// </summary>
        private void SetLevel1AccordionStyle(AccordionControl accordionControl)
        {
            accordionControl.Appearance.AccordionControl.BackColor = Flyout.Dark.Accordion.Level1.AccordionElement.Content_ExpandedBackgroundColor;
            accordionControl.Appearance.Item.Normal.Assign(Flyout.Dark.Accordion.Level1.AccordionElement.AppearanceItem_Normal);
            accordionControl.Appearance.Item.Hovered.Assign(Flyout.Dark.Accordion.Level1.AccordionElement.AppearanceItem_Hovered);
            accordionControl.Appearance.Item.Pressed.Assign(Flyout.Dark.Accordion.Level1.AccordionElement.AppearanceItem_Hovered);

            accordionControl.Appearance.ItemWithContainer.Normal.Assign(Flyout.Dark.Accordion.Level1.AccordionElement.AppearanceItem_Normal);
            accordionControl.Appearance.ItemWithContainer.Hovered.Assign(Flyout.Dark.Accordion.Level1.AccordionElement.AppearanceItem_Hovered);
            accordionControl.Appearance.ItemWithContainer.Pressed.Assign(Flyout.Dark.Accordion.Level1.AccordionElement.AppearanceItem_Hovered);
        }

        /// <summary>
        /// Pressed and disabled top-level items reuse the normal appearance, so only hovering
        /// changes how they look.
        /// </summary>
        private void InitializeMainAccordionStyle(AccordionControl masterAccordionControl)
        {
            masterAccordionControl.DistanceBetweenRootGroups = 0;
            masterAccordionControl.Appearance.AccordionControl.Assign(Flyout.Dark.Accordion.Level0.Accordion.Appearance);
            masterAccordionControl.Appearance.Item.Normal.Assign(Flyout.Dark.Accordion.Level0.AccordionElement.AppearanceItem_Normal);
            masterAccordionControl.Appearance.Item.Hovered.Assign(Flyout.Dark.Accordion.Level0.AccordionElement.AppearanceItem_Hovered);
            masterAccordionControl.Appearance.Item.Pressed.Assign(Flyout.Dark.Accordion.Level0.AccordionElement.AppearanceItem_Normal);
            masterAccordionControl.Appearance.Item.Disabled.Assign(Flyout.Dark.Accordion.Level0.AccordionElement.AppearanceItem_Normal);

            masterAccordionControl.Appearance.ItemWithContainer.Normal.Assign(Flyout.Dark.Accordion.Level0.AccordionElement.AppearanceItem_Normal);
            masterAccordionControl.Appearance.ItemWithContainer.Hovered.Assign(Flyout.Dark.Accordion.Level0.AccordionElement.AppearanceItem_Hovered);
            masterAccordionControl.Appearance.ItemWithContainer.Pressed.Assign(Flyout.Dark.Accordion.Level0.AccordionElement.AppearanceItem_Normal);
            masterAccordionControl.Appearance.ItemWithContainer.Disabled.Assign(Flyout.Dark.Accordion.Level0.AccordionElement.AppearanceItem_Normal);
        }

        /// <summary>
        /// Returns null for an empty panel. Only the first child is used as the contributor's
        /// content.
        /// </summary>
        private Control findFirstControl(FlyoutPanel panel)
        {
            Control control = null;
            if (panel.Controls.Count > 0)
            {
                control = panel.Controls[0];
            }
            return control;
        }

        private void expandBtn_Click(object sender, EventArgs e)
        {
            // With no earlier pick, falls back to the first visible button. _lastSelectedAction is
            // set only by clicks outside DV mode.
            if (_lastSelectedAction == null)
            {
                ShowDefault();
                return;
            }
            OpenFlyoutFromAction(_lastSelectedAction);
        }

        /// <summary>
        /// Creates the button marked with the icon and includes the arbitrary data object
        /// that will be used to create the flyout panel.
        /// </summary>
        /// <param name="icon"></param>
        /// <returns></returns>
        private ProgressButton CreateActionStripButton(Image icon, Point location, string tooltipText)
        {
            // Creates a square button at the given location. An empty or null tooltip leaves
            // ToolTipText unset.
            var sb = new ProgressButton
            {
                Image = icon,
                Location = location,
                Size = new Size(ICONWIDTH, ICONWIDTH)
            };

            if (!string.IsNullOrEmpty(tooltipText))
            {
                sb.ToolTipText = tooltipText;
            }

            sb.AccessibleDefaultActionDescription = "Press";

            return sb;
        }

        private void Sb_Click(object sender, EventArgs e)
        {
            ProgressButton src = (ProgressButton)sender;
            // Buttons with a null Tag are ignored.
            if (src.Tag != null)
            {
                if (src.Tag is AccordionControlElement)
                {
                    var el = src.Tag as DevExpress.XtraBars.Navigation.AccordionControlElement;
                    if (el != null)
                    {
                        // Expands the chosen node first, then shows the popup between BeginUpdate
                        // and EndUpdate, so accordion redraws are held back while the popup opens.
                        el.Expanded = true;
                        this.ActionStripFlyoutControl.AccordionControl.BeginUpdate();
                        this.ActionStripFlyoutControl.FlyoutPanel.ShowPopup(true);
                        this.ActionStripFlyoutControl.AccordionControl.EndUpdate();
                    }
                }
                else
                {
                    // Remembered so the expand button can reopen this same action later.
                    _lastSelectedAction = src;
                    OpenFlyoutFromAction(src);
                }
            }
        }

        private void OpenFlyoutFromAction(ProgressButton src)
        {
            // The callers pass only buttons whose Tag is the content control; Sb_Click and
            // ShowDefault send buttons tagged with an accordion node down the DV path instead.
            Control targetPanel = (Control)src.Tag;
            MarkActionsAsInactive(src);
            // The content control is passed as the event sender, so FlyoutOpened handlers learn
            // from the sender which panel to show.
            this.ActionStripFlyoutControl.OnFlyoutOpened(targetPanel, new EventArgs());

            // Mirrors the last step of CollapseFlyout: the collapse button now shows in the shared
            // row.
            var expandButton = IconPanel.Controls["ExpandButton"];
            if (expandButton != null)
                expandButton.Visible = false;
            var collapseButton = IconPanel.Controls["CollapseButton"];
            if (collapseButton != null)
                collapseButton.Visible = true;
        }

        /// <summary>
        /// Deselect all action elements
        /// </summary>
        private void MarkActionsAsDefault()
        {
            // Clears Selected on every ProgressButton in the panel, including the expand and
            // collapse buttons.
            var elements = IconPanel.Controls;
            foreach (var control in elements)
            {
                if (control is ProgressButton)
                {
                    ((ProgressButton)control).Selected = false;
                }
            }
        }

        /// <summary>
        /// Makes all the action strip buttons appear pressed except for the currently selected one
        /// </summary>
        /// <param name="excludedButton"></param>
        private void MarkActionsAsInactive(ProgressButton excludedButton)
        {
            // Leaves exactly one ProgressButton selected, the excluded one, and clears all the
            // others. If the given button is not in the panel, every button is cleared.
            var elements = IconPanel.Controls;
            foreach (var control in elements)
            {
                if (control is ProgressButton)
                {
                    ProgressButton button = (ProgressButton)control;
                    if (button != excludedButton)
                    {
                        button.Selected = false;
                    }
                    else
                    {
                        button.Selected = true;
                    }
                }
            }
        }

        /// <summary>
        /// WALK THE TREE
        /// 
        /// Returns the control itself (when isFirst) and all of its descendants
        /// that are of type T.
        /// </summary>
        /// <param name="control"></param>
        /// <param name="isFirst"></param>
        /// <returns></returns>
        private static IEnumerable<Control> GetActionStripSourceControls<T>(Control control, bool isFirst = true)
        {
            // The root is tested only on the outermost call. Recursive calls pass false because
            // the parent's loop has already tested each child.
            if (isFirst)
            {
                if (control is T)
                {
                    yield return control;
                }
            }

            // Walks the tree depth-first in pre-order: a matching child is yielded before its own
            // descendants, and the walk also goes into the children of controls that don't match.
            // As an iterator, it runs nothing until enumerated and walks the tree again on each
            // enumeration.
            foreach (Control child in control.Controls)
            {
                if (child is T)
                {
                    yield return child;
                }
                if (child.HasChildren)
                {
                    foreach (Control c in GetActionStripSourceControls<T>(child, false))
                    {
                        yield return c;
                    }
                }
            }

            yield break;
        }

        private List<IActionStripContributor> ConvertList(List<Control> controls)
        {
            List<IActionStripContributor> result = new List<IActionStripContributor>();
            foreach (var control in controls)
            {
                // Every control here came through the IActionStripContributor filter, so the
                // as-cast always yields a non-null contributor.
                result.Add(control as IActionStripContributor);
            }
            return result;
        }

        /// <summary>
        /// Open the first visible action button
        /// </summary>
        public void ShowDefault()
        {
            // Walks IconPanel in the order the buttons were added, so the first visible one is
            // normally the contributor with the lowest ActionStripIconIndex.
            foreach (var control in IconPanel.Controls)
            {
                var pbc = control as ProgressButton;
                if (pbc != null)
                {
                    if (pbc.Visible)
                    {
                        // DV-mode buttons go through Sb_Click to expand their node. Other buttons
                        // open directly, without setting _lastSelectedAction.
                        if (pbc.Tag is AccordionControlElement)
                        {
                            Sb_Click(pbc, EventArgs.Empty);
                            break;
                        }
                        MarkActionsAsInactive(pbc);
                        OpenFlyoutFromAction(pbc);
                        break;
                    }
                }
            }
        }

        #endregion public

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the container that Dispose releases; both constructors call this method.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}
