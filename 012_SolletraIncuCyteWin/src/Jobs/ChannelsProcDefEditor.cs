using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Win.Controls;
using FlyoutPanel = DevExpress.Utils.FlyoutPanel;

namespace Solletra.IncuCyte.Win.Jobs
{
    /// <summary>
    /// Definition editor laid out as a title followed by one section per analysed channel: the
    /// channel's title, its object name box and its channel editor. A channel editor's change is
    /// reported as ProcDefChanged(true), an object name edit as ProcDefChanged(false).
    /// </summary>
    public abstract class ChannelsProcDefEditor : IcControlBase, IProcDefEditor
    {
        private readonly FlowLayoutPanel _sections;
        private readonly LabelControl _title;
        private readonly SimpleButton _collapseButton;
        private readonly List<IProcDefChannelEditor> _channelEditors = new List<IProcDefChannelEditor>();
        private readonly List<Func<string>> _objectNames = new List<Func<string>>();

        protected ChannelsProcDefEditor()
        {
            _title = new LabelControl { Text = IncuCyteConstants.Analysis.ProcDefs.BaseTypeDescription, AutoSize = true };
            _collapseButton = new SimpleButton { Text = "<<", Width = 32, Visible = false };
            _collapseButton.Click += (s, e) => CollapseTriggered?.Invoke();
            _sections = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true };
            Controls.Add(_sections);
        }

        /// <summary>
        /// Starts a new load: the definition, read-only state and collapse button are set and the
        /// previous channel sections are removed.
        /// </summary>
        protected void BeginLoad(ProcDef procDef, bool readOnly, bool showCollapseButton)
        {
            ProcDef = procDef;
            ReadOnly = readOnly;
            foreach (var editor in _channelEditors)
                editor.ProcDefChanged -= ChannelEditor_ProcDefChanged;
            _channelEditors.Clear();
            _objectNames.Clear();
            _sections.Controls.Clear();
            _sections.Controls.Add(_collapseButton);
            _sections.Controls.Add(_title);
            _collapseButton.Visible = showCollapseButton;
        }

        /// <summary>
        /// Adds a loaded channel editor under its title. The name box writes through setName and
        /// can be edited only when allowNameEdit is true and the editor is not read-only.
        /// </summary>
        protected void AddChannel(string title, Control editor, bool allowNameEdit, Func<string> getName, Action<string> setName)
        {
            _sections.Controls.Add(new LabelControl { Text = title, AutoSize = true });
            var name = new TextEdit { Text = getName(), Width = 200, Enabled = allowNameEdit && !ReadOnly };
            name.Properties.MaxLength = 50;
            name.TextChanged += (s, e) =>
            {
                setName(name.Text.FilterOutCharsInvalidForXml());
                ProcDefChanged(false);
            };
            _sections.Controls.Add(name);
            _sections.Controls.Add(editor);
            _objectNames.Add(getName);

            var channelEditor = (IProcDefChannelEditor)editor;
            channelEditor.ProcDefChanged += ChannelEditor_ProcDefChanged;
            _channelEditors.Add(channelEditor);
        }

        private void ChannelEditor_ProcDefChanged()
        {
            ProcDefChanged(true);
        }

        public bool ReadOnly { get; private set; }

        #region IProcDefEditor

        public ProcDef ProcDef { get; private set; }

        public FlyoutPanel FlyoutPanel { get; set; }

        public bool ShowTitleElement
        {
            get { return _title.Visible; }
            set { _title.Visible = value; }
        }

        public Action CollapseTriggered { get; set; }

        public event Action<bool> ProcDefChanged = resetPreview => { };

        /// <summary>
        /// Channels are fixed by the definition's image stacks, so the channel set never changes here.
        /// </summary>
        public event Action ChannelsChanged = () => { };

        public bool ValidPreview()
        {
            return _channelEditors.All(e => e.ValidPreview());
        }

        public bool ValidSave()
        {
            return _channelEditors.All(e => e.ValidSave());
        }

        public virtual PhaseRetrainingResponse GetPhaseRetrainingResponse()
        {
            return PhaseRetrainingResponse.False;
        }

        public virtual bool PhaseNeedsTraining()
        {
            return false;
        }

        public virtual ProcDefImageStackSet PhaseTrainingStackSet => null;

        /// <summary>
        /// One pair per channel section: true with the channel's object name.
        /// </summary>
        public List<Tuple<bool, string>> GetTagPairs()
        {
            return _objectNames.Select(n => Tuple.Create(true, n())).ToList();
        }

        /// <summary>
        /// All sections are always shown, so there is nothing to expand.
        /// </summary>
        public void ExpandFirstAvailableSegment(bool maintainLastExpandedState)
        {
        }

        public bool HasPreValidationIssues()
        {
            return false;
        }

        public bool HasOtherValidationIssues()
        {
            return false;
        }

        #endregion
    }
}
