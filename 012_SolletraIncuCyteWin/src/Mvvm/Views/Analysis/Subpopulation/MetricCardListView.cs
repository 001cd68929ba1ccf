/*
 * Shows metric groups as cards in a DevExpress accordion, each behind a header element colored by
 * its group. The constructor takes the view model from the MVVM context, registers the view as a
 * service, creates the combo card and gives its view model to the list view model, and only then
 * sets triggers. When MetricCards changes, the combo card's header is added once and the groups
 * are passed to the combo view model; subpopulation metrics are forwarded the same way. A change
 * of the combo's selected replicate retitles and recolors that header.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.MVVM;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraLayout;
using Solletra.Drawing;
using Solletra.IncuCyte.Client.Models.GraphingView;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Analysis.Subpopulation;
using Solletra.Win.Controls;

namespace Solletra.IncuCyte.Win.Mvvm.Views.Analysis.Subpopulation
{
    public class MetricCardListView : MetricCardListViewBase
    {
        private MetricCardComboView _metricCardCombo;
        private AccordionControlElement _metricCardComboHeader;

        public MetricCardListView()
        {
            InitializeStyles();
            InitializeProperties();
            InitializeEventing();

            // ViewModel must be set before InitializeMetricClassComboCard, which writes
            // ViewModel.MetricCardComboViewModel.
            ViewModel = _mvvmContext.GetViewModel<MetricCardListViewModel>();
            _mvvmContext.RegisterService(this);

            // Runs before the bindings because the SelectedReplicate trigger follows a path
            // through MetricCardComboViewModel, which this call assigns.
            InitializeMetricClassComboCard();

            var fluentApi = _mvvmContext.OfType<MetricCardListViewModel>();
            InitializeBindings(fluentApi);
            BindCommands(fluentApi);
        }

        #region Initialization
        private void InitializeStyles()
        {
            _accordionControl.ApplyStandardLookAndFeel();
        }

        private void InitializeProperties()
        {
            // Multiple lets several group headers stay expanded at the same time.
            _accordionControl.ExpandElementMode = ExpandElementMode.Multiple;
        }

        private void InitializeEventing()
        {
        }

        private void InitializeMetricClassComboCard()
        {
            _metricCardCombo = new MetricCardComboView();
            ViewModel.MetricCardComboViewModel = _metricCardCombo.ViewModel;
        }

        private void InitializeBindings(MVVMContextFluentAPI<MetricCardListViewModel> fluentApi)
        {
            fluentApi.SetTrigger(vm => vm.MetricCards, AddMetricClassComboCard);
            fluentApi.SetTrigger(vm => vm.SubpopulationMetrics, AddSubpopulations);

            fluentApi.SetTrigger(vm => vm.MetricCardComboViewModel.SelectedReplicate, UpdateMetricComboHeader);
        }

        private void BindCommands(MVVMContextFluentAPI<MetricCardListViewModel> fluentApi)
        { 
        }
        #endregion

        #region View Methods
        /// <summary>
        /// Adds an the specified content as an accordion element.
        /// </summary>
        public void AddGroup(string groupName, Color groupColor, Control content, bool expanded)
        {
            var accordionElement = CreateAccordionHeaderElement(groupName, groupColor, content, expanded);
            _accordionControl.Elements.Add(accordionElement);
        }

        public void RemoveGroup(string groupName)
        {
            // Matches on header text, so every element with that name is removed and an unknown
            // name removes nothing; ToList takes a copy so the loop does not enumerate the
            // collection it removes from.
            var elements = _accordionControl.Elements.Where(p => p.Text == groupName).ToList();
            foreach (var element in elements)
            {
                _accordionControl.Elements.Remove(element);
            }
        }
        #endregion

        #region Private Subs
        private void AddMetricClassComboCard(List<GatingMetricGroup> groups)
        {
            // The header is created and added on the first MetricCards change only; later changes
            // just replace the groups shown inside the same card.
            if (_metricCardComboHeader == null)
            {
                _metricCardComboHeader = CreateAccordionHeaderElement("Metric Classifications", Color.Yellow, _metricCardCombo, true);
                _accordionControl.Elements.Add(_metricCardComboHeader);
            }

            _metricCardCombo.ViewModel.MetricCards = groups;
        }

        private void AddSubpopulations(List<SubpopulationMetrics> subpopulations)
        {
            _metricCardCombo.ViewModel.SubpopulationMetrics = subpopulations;
        }

        private void UpdateMetricComboHeader(string selectedReplicate)
        {
            // A null or empty selection leaves the header as it is.
            if (string.IsNullOrEmpty(selectedReplicate)) { return; }
            // Combo items use MetricCardComboViewModel.ComboBoxNewLineSeparator where group titles
            // hold line breaks, so the separator is turned back into Environment.NewLine before
            // comparing with titles.
            var replicateName = selectedReplicate.Replace(MetricCardComboViewModel.ComboBoxNewLineSeparator, Environment.NewLine);

            // If no title matches, the header falls back to the first group.
            var group = ViewModel.MetricCards.Where(p => p.Title == replicateName).FirstOrDefault() ?? ViewModel.MetricCards.First();

            _metricCardComboHeader.Text = group.Title;

            // Hovered gets the same colors as Normal, so the header does not change color under
            // the mouse.
            var backColor = group.Color;
            var foreColor = group.Color.ForegroundTextColor();

            _metricCardComboHeader.Appearance.Normal.BackColor = backColor;
            _metricCardComboHeader.Appearance.Normal.ForeColor = foreColor;
            _metricCardComboHeader.Appearance.Hovered.BackColor = backColor;
            _metricCardComboHeader.Appearance.Hovered.ForeColor = foreColor;
        }

        /// <summary>
        /// Wraps the card in layout item, layout group, SnLayoutControl and
        /// AccordionContentContainer, and hangs that container on a header element; groupName
        /// prefixes the names of all these parts, and the text color is derived from groupColor.
        /// </summary>
        private AccordionControlElement CreateAccordionHeaderElement(string groupName, Color groupColor, Control cardControl, bool expanded)
        {
            // Content
            var metricCardContent = new LayoutControlItem
            {
                Control = cardControl,
                Name = groupName + nameof(LayoutControlItem),
                TextVisible = false
            };
            var contentLayoutControlGroup = new LayoutControlGroup
            {
                EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True,
                GroupBordersVisible = false,
                Name = groupName + nameof(LayoutControlGroup),
                TextVisible = false
            };
            contentLayoutControlGroup.Items.AddRange(new BaseLayoutItem[]
            {
                metricCardContent
            });
            var contentLayoutControl = new SnLayoutControl
            {
                Dock = DockStyle.Fill,
                Name = groupName + nameof(LayoutControl),
                Root = contentLayoutControlGroup
            };
            // Wheel events over a card are forwarded to this view by
            // Card_ContentLayoutControl_MouseWheel.
            contentLayoutControl.MouseWheel += Card_ContentLayoutControl_MouseWheel;

            var accordionContentContainer = new AccordionContentContainer();
            accordionContentContainer.Controls.Add(contentLayoutControl);
            accordionContentContainer.Name = "contentContainer";

            // Create content accordion element
            var contentAccordionControlElement = new AccordionControlElement
            {
                Expanded = true,
                Name = groupName + "Content" + nameof(AccordionControlElement),
                Style = ElementStyle.Item,
                Visible = false
            };

            // Create accordion control and add header/content elements
            var headerAccordionControlElement = new AccordionControlElement
            {
                ContentContainer = accordionContentContainer,
                Expanded = expanded,
                Name = groupName + "Header" + nameof(AccordionControlElement),
                Style = ElementStyle.Item,
                Text = groupName
            };
            // The child element is hidden and always expanded; the header's own ContentContainer
            // carries the card.
            headerAccordionControlElement.Elements.Add(contentAccordionControlElement);

            // Style
            var foreColor = groupColor.ForegroundTextColor();
            headerAccordionControlElement.Appearance.Normal.BackColor = groupColor;
            headerAccordionControlElement.Appearance.Normal.ForeColor = foreColor;
            headerAccordionControlElement.Appearance.Hovered.BackColor = groupColor;
            headerAccordionControlElement.Appearance.Hovered.ForeColor = foreColor;

            return headerAccordionControlElement;
        }

        /// <summary>
        /// Rebuilds the wheel event as a WM_MOUSEWHEEL message addressed to the sender's parent:
        /// the delta goes in the high word of WParam, so a delta of 120 gives 120 &lt;&lt; 16 =
        /// 7864320. Nothing happens if the sender has no parent.
        /// </summary>
        private void Card_ContentLayoutControl_MouseWheel(object sender, MouseEventArgs e)
        {
            var ctl = (sender as Control)?.Parent; // Control to invoke  
            if (ctl != null)
            {
                var args = new Message()
                {
                    HWnd = ctl.Handle,
                    Msg = 0x20A, //0x20A=WM_MOUSEWHEEL
                    WParam = new IntPtr(e.Delta << 16), //this is really ugly but cannot use MouseEventArgs to get Delta (zero)
                    LParam = new IntPtr(((e.X + e.Y << 16)))
                };
                // The message is processed by this view's own WndProc, with HWnd set to the
                // parent's handle.
                WndProc(ref args);
            }
        }
        #endregion
        
        #region Designer Generated Code automatically bound to view model
        private IContainer components;
        private MVVMContext _mvvmContext;
        private SnLayoutControl _rootLayoutControl;
        private LayoutControlGroup _rootLayoutControlGroup;
        private AccordionControl _accordionControl;
        private LayoutControlItem _accordionLayoutControl;

        /// <summary>
        /// The components container is disposed only when disposing is true; base.Dispose always
        /// runs afterwards.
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
        /// Each component is created and put in BeginInit and SuspendLayout before its properties
        /// are set, and EndInit and ResumeLayout follow once all are configured.
        /// </summary>
        protected override void InitializeComponent()
        {
            _mvvmContext = new MVVMContext();
            _rootLayoutControl = new SnLayoutControl();
            _accordionControl = new AccordionControl();
            _rootLayoutControlGroup = new LayoutControlGroup();
            _accordionLayoutControl = new LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(_mvvmContext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_rootLayoutControl)).BeginInit();
            _rootLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(_accordionControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_rootLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_accordionLayoutControl)).BeginInit();
            SuspendLayout();
            // 
            // _mvvmContext
            // 
            _mvvmContext.ContainerControl = this;
            _mvvmContext.ViewModelType = typeof(MetricCardListViewModel);
            // 
            // _rootLayoutControl
            // 
            _rootLayoutControl.Controls.Add(_accordionControl);
            _rootLayoutControl.Dock = DockStyle.Fill;
            _rootLayoutControl.Location = new Point(0, 0);
            _rootLayoutControl.Name = "_rootLayoutControl";
            _rootLayoutControl.Root = _rootLayoutControlGroup;
            _rootLayoutControl.Size = new Size(480, 640);
            _rootLayoutControl.TabIndex = 0;
            _rootLayoutControl.Text = "snLayoutControl1";
            // 
            // _accordionControl
            // 
            _accordionControl.Location = new Point(12, 12);
            _accordionControl.Name = "_accordionControl";
            _accordionControl.Size = new Size(456, 616);
            _accordionControl.StyleController = _rootLayoutControl;
            _accordionControl.TabIndex = 4;
            _accordionControl.Text = "_accordionControl";
            // 
            // _rootLayoutControlGroup
            // 
            _rootLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            _rootLayoutControlGroup.GroupBordersVisible = false;
            _rootLayoutControlGroup.Items.AddRange(new BaseLayoutItem[] { _accordionLayoutControl });
            _rootLayoutControlGroup.Location = new Point(0, 0);
            _rootLayoutControlGroup.Name = "_rootLayoutControlGroup";
            _rootLayoutControlGroup.Size = new Size(480, 640);
            _rootLayoutControlGroup.TextVisible = false;
            // 
            // _accordionLayoutControl
            // 
            _accordionLayoutControl.Control = _accordionControl;
            _accordionLayoutControl.Location = new Point(0, 0);
            _accordionLayoutControl.Name = "_accordionLayoutControl";
            _accordionLayoutControl.Size = new Size(460, 620);
            _accordionLayoutControl.TextSize = new Size(0, 0);
            _accordionLayoutControl.TextVisible = false;
            // 
            // MetricCardListView
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(_rootLayoutControl);
            Name = "MetricCardListView";
            Size = new Size(480, 640);
            ((System.ComponentModel.ISupportInitialize)(_mvvmContext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_rootLayoutControl)).EndInit();
            _rootLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(_accordionControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_rootLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_accordionLayoutControl)).EndInit();
            ResumeLayout(false);
        }
        #endregion
    }

    /// <summary>
    /// Closes IcControlViewBase over MetricCardListViewModel so MetricCardListView derives from a
    /// non-generic class.
    /// </summary>
    public class MetricCardListViewBase : IcControlViewBase<MetricCardListViewModel>
    {
    }
}
