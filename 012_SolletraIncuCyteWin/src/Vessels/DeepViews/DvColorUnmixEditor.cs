/*
 * Hosts the spectral unmixing editor inside a deep view accordion element and connects it to the
 * shared UI state and the channel configuration. Vessel or job changes rebuild the editor's data
 * source. Editor events are passed on as unsaved-change and blend-change notifications.
 * UpdateConfig copies the editor's unmix coefficients into the config manager, and
 * UpdateFromConfig and LoadContext copy data back into the editor. Loads into the editor run
 * inside a Mute, so the editor's own change events are not raised again to this control's
 * listeners.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars.Navigation;
using Solletra.FlowControl;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Client.Models.Vessels;
using Solletra.IncuCyte.Drawing.DeepView.Controls;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Win.VesselViewing.DeepViews;
using Solletra.IncuCyte.Win.VesselViewing.DeepViews.Blending;
using Solletra.IncuCyte.Win.VesselViewing.DeepViews.RollUps;
using Solletra.Win.Controls;

namespace Solletra.IncuCyte.Win.Vessels.DeepViews
{
    public class DvColorUnmixEditor : SnControlBase, IProvidesAccordionElement, IDvBlendControl, IDisposable,
        IDisplaysUnmixValues, IHasUnsavedUnmixChanges, ICustomDrawAccordionElement
    {
        /// <summary>
        /// Shared deep view state; its VesselChanged and JobChanged events trigger
        /// UpdateVesselAndJob, and UpdateConfig reads its scan vessel's collected color channels.
        /// </summary>
        private readonly DeepViewUIState _uiState;
        private IContainer components;
        private UnmixEditor _unmixEditor;

        /// <summary>
        /// Starts as an empty delegate, so it can be invoked without a null check, unlike
        /// UnmixNeedsSavingChanged, which uses ?.Invoke.
        /// </summary>
        public event Action BlendControlChanged = () => { };

        /// <summary>
        /// Muted while this control pushes data into the editor, so FireEditorChanged and
        /// FireUnmixNeedsSavingChanged drop the events that loading causes.
        /// </summary>
        private readonly Muteable _internalMute = new Muteable();

        public DvColorUnmixEditor(DeepViewUIState uiState)
        {
            _unmixEditor.UnmixValuesChanged += FireEditorChanged;
            
            _unmixEditor.UnmixNeedsSavingChanged += FireUnmixNeedsSavingChanged;
            Dock = DockStyle.Fill;
            _uiState = uiState;
            _uiState.VesselChanged += _uiState_VesselChanged;
            _uiState.JobChanged += _uiState_JobChanged;
            InitializeAccordionElement();
        }

        private void InitializeAccordionElement()
        {
            // Height 50 is the header height that CurrentHeight adds the editor height to when the
            // element is expanded.
            AccordionElement = new NonUserChangableAccordionElement(this, true);
            AccordionElement.Style = ElementStyle.Item;
            AccordionElement.ContentContainer = new AccordionContentContainer();
            AccordionElement.ContentContainer.AutoScroll = false;
            AccordionElement.Text = "Spectral Unmixing";
            AccordionElement.ApplyDeepViewLookAndFeel();
            AccordionElement.Height = 50;
            AccordionElement.Expanded = true;
        }

        private void _uiState_JobChanged()
        {
            UpdateVesselAndJob(_uiState.ScanVessel, _uiState.Job);
        }

        private void _uiState_VesselChanged()
        {
            UpdateVesselAndJob(_uiState.ScanVessel, _uiState.Job);
        }

        /// <summary>
        /// The selection mode check comes before the job check. With selection mode on, the source
        /// is read-only even when a job is set; with it off, a non-null job gives a job source, and
        /// a null job gives an editable scan vessel source.
        /// </summary>
        private void UpdateVesselAndJob(ScanVessel vessel, IDvJob job)
        {
            UnmixEditorDataSource mixEditorDataSource;

            if (_uiState.ImageCollectionSelectionMode.Enabled)
            {
                mixEditorDataSource = new ScanVesselReadOnlyUnmixEditorDataSource(vessel);
            }
            else if (job != null)
            {
                mixEditorDataSource = new JobUnmixEditorDataSource(vessel, job);
            }
            else
            {
                mixEditorDataSource = new ScanVesselUnmixEditorDataSource(vessel);
            }

            // This call is not wrapped in the internal mute, so any change events the editor
            // raises here reach listeners.
            _unmixEditor.UpdateDataSourceIfSafe(mixEditorDataSource);
        }

        
        public event Action<IHasUnsavedUnmixChanges> UnmixNeedsSavingChanged;

        /// <summary>
        /// A change in needs-saving state reports only the unsaved flag and does not raise
        /// BlendControlChanged.
        /// </summary>
        private void FireUnmixNeedsSavingChanged()
        {
            if (!_internalMute.IsMuted)
                UnmixNeedsSavingChanged?.Invoke(this);
        }

        /// <summary>
        /// A change in unmix values affects both saving and blending, so both notifications fire,
        /// the unsaved one first.
        /// </summary>
        private void FireEditorChanged()
        {
            if (!_internalMute.IsMuted)
            {
                UnmixNeedsSavingChanged?.Invoke(this);
                BlendControlChanged();
            }
        }

        public void LoadContext(
            IUnmixEditorApi aApi,
            UnmixEditorDataSource aDataSource,
            ScanVessel scanVessel)
        {
            // The editor control height is adopted as this control's height, and the accordion
            // opens only for an editable data source.
            using (new Mute(_internalMute))
            {
                _unmixEditor.LoadContext(aApi, aDataSource, scanVessel.AcquisitionType());
                Height = _unmixEditor.UnmixControlsHeight;
                AccordionElement.Expanded = aDataSource.Editable;
            }
        }

        public void UpdateConfig(DvEngineChannelConfigManager configManager,
            System.Collections.Generic.List<IDvBlendControl> controls)
        {
            // Records the expanded state first. The loop then pushes the editor's current
            // ColorUnmixes into every color-typed channel config, together with the channel types
            // collected on the current scan vessel. Non-color configs are skipped.
            configManager.SpectralUnmixingExpanded = AccordionElement?.Expanded ?? false;
            foreach (var dvEngineColorChannelConfiguration in configManager.ColorConfigList.ChannelConfigs)
            {
                if (dvEngineColorChannelConfiguration.ImageType is ColorImageType colorType)
                {
                    var cameraChannelTypes =
                        _uiState.ScanVessel.ImageChannels.Colors.Collected.Select(co => co.ChannelType);
                    colorType.UpdateUnmixing(dvEngineColorChannelConfiguration.ColorConfig,
                        _unmixEditor.UnmixData.ColorUnmixes,
                        cameraChannelTypes);
                }
            }
        }

        public void UpdateFromConfig(DvEngineChannelConfigManager configManager)
        {
            // The reverse of UpdateConfig. It runs muted, so loading coefficients from the config
            // does not report the editor as changed or unsaved.
            using (new Mute(_internalMute))
            {
                AccordionElement.Expanded = configManager.SpectralUnmixingExpanded;

                var configs = configManager.ColorConfigList;
                foreach (var dvEngineColorChannelConfiguration in configs.ChannelConfigs)
                {
                    if (dvEngineColorChannelConfiguration.ImageType is ColorImageType)
                        UpdateColorUnmix(dvEngineColorChannelConfiguration, configs);
                }
            }
        }

        /// <summary>
        /// Builds one VesselUnmixPair per coefficient. The source is this channel's color type, and
        /// the target is the other channel at the same index. The coefficient order must match the
        /// filtered channel order, and there must be at least as many other channels as
        /// coefficients. Example: A(top), B(top), C(bottom), D(single plane); for A the others are
        /// B and D, so coefficients [0.1, 0.2] give (A,B,0.1) and (A,D,0.2).
        /// </summary>
        public void UpdateColorUnmix(DvEngineColorChannelConfiguration config,
            DvEngineColorChannelConfigList colorConfigs)
        {
            //only select the other color channel configs that are single plane acquisitions or share this channel's top/bottom position
            var otherColorChannels = colorConfigs.ChannelConfigs
                .Where(c => c.ChannelID != config.ChannelID)
                .Where(c =>
                    c.ImageType.IsSinglePlaneAcq || c.ImageType.IsTop == config.ImageType.IsTop)
                .ToArray();

            var pairs = new System.Collections.Generic.List<VesselUnmixPair>();
            for (var i = 0; i < config.ColorConfig.UnmixingCoeff.Count(); i++)
            {
                var newPair = new VesselUnmixPair(config.ColorConfig.ColorPositionCode.ToColorChannelType(),
                    otherColorChannels[i].ColorConfig.ColorPositionCode.ToColorChannelType(),
                    config.ColorConfig.UnmixingCoeff.ElementAt(i)
                );
                pairs.Add(newPair);
            }

            _unmixEditor.UpdateUnmixData(pairs);
        }

        /// <summary>
        /// Marks this control as a tool with no images of its own and no top/bottom partner.
        /// </summary>
        public bool ContainsScanVesselImages => false;

        public bool IsTool => true;

        public bool ContainsTopBottomPartner(IImageType imageType)
        {
            return false;
        }

        public void UncheckTopBottomPartner(DvEngineChannelConfigManager configManager)
        {
            // ContainsTopBottomPartner always returns false for this control, so this path is
            // treated as unexpected and throws.
            throw new IcNotExpectedFunctionalityException();
        }

        public bool HasUnsavedUnmixChanges => _unmixEditor.HasUnsavedUnmixChanges;
        public AccordionControlElement AccordionElement { get; private set; }
        
        /// <summary>
        /// Replaces the content container with a fresh one sized to the current Height, and places
        /// this control in it 40 px from the left. Removing the handler before adding it keeps
        /// exactly one subscription if this is called repeatedly. The element must already belong
        /// to an AccordionControl.
        /// </summary>
        public void AddControlToElement()
        {
            AccordionElement.ContentContainer = new AccordionContentContainer();
            AccordionElement.ContentContainer.Height = Height;
            AccordionElement.ContentContainer.Controls.Add(this);
            Location = new Point(40, Location.Y);
            AccordionElement.AccordionControl.ExpandStateChanged -= AccordionControl_ExpandStateChanged;
            AccordionElement.AccordionControl.ExpandStateChanged += AccordionControl_ExpandStateChanged;
        }

        /// <summary>
        /// The handler is on the whole AccordionControl, so expanding or collapsing any of its
        /// elements raises BlendControlChanged.
        /// </summary>
        private void AccordionControl_ExpandStateChanged(object sender, ExpandStateChangedEventArgs e)
        {
            BlendControlChanged();
        }

        public void UpdateExpandState(DvEngineChannelConfigManager config)
        {
            // The OR operator can only set the flag. If another control has already marked it
            // expanded, a collapsed element here leaves it true.
            config.SpectralUnmixingExpanded |= AccordionElement.Expanded;
        }

        public void CustomDrawElement(CustomDrawElementEventArgs e)
        {
            // The handler is shared across elements, so only this control's own element gets the
            // header background and text.
            if (!e.ObjectInfo.Element.Equals(AccordionElement))
                return;
            e.DrawHeaderBackground();
            e.DrawText();
        }

        /// <summary>
        /// The header height plus the editor height when expanded. For example, if
        /// UnmixControlsHeight is 140, the result is 190 when expanded and 50 when collapsed.
        /// </summary>
        public int CurrentHeight
        {
            get
            {
                var height = AccordionElement.Height;
                if (AccordionElement.Expanded)
                    height += _unmixEditor.UnmixControlsHeight;
                return height;
            }
        }

        public DvBlendControlGroup BlendControlGroup => DvBlendControlGroup.Ignored;

        /// <summary>
        /// Only the designer container is disposed here; the editor is a child control that goes
        /// through the base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        protected override void InitializeComponent()
        {
            this._unmixEditor = new Solletra.IncuCyte.Win.Vessels.UnmixEditor();
            this.SuspendLayout();
            // 
            // _unmixEditor
            // 
            this._unmixEditor.Appearance.Options.UseBackColor = true;
            this._unmixEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this._unmixEditor.Location = new System.Drawing.Point(0, 0);
            this._unmixEditor.Margin = new System.Windows.Forms.Padding(0);
            this._unmixEditor.Name = "_unmixEditor";
            this._unmixEditor.Size = new System.Drawing.Size(258, 190);
            this._unmixEditor.TabIndex = 0;
            // 
            // DvColorUnmixEditor
            // 
            this.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._unmixEditor);
            this.Name = "DvColorUnmixEditor";
            this.Size = new System.Drawing.Size(258, 190);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
