/*
 * Provides a DevExpress user control where the user drills down through chained combo boxes (scan
 * date/time, vessel, swell, swell side, and optionally a job) to choose the images to display.
 * PopulateImageStackSelector supplies the top-level array. Each combo's SelectedIndexChanged
 * handler stores the chosen node from the level above and refills the next combo, which then
 * selects its first entry, so one choice ripples down the chain. Changes to the swell side or job
 * raise SelectionChanged. GetImageStack then builds an ImageStack from those two selections.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Solletra.IncuCyte.Models.Domain.FolderStructure;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Win.Controls;
using Solletra.Models;
using Solletra.Win.Controls;

using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ImageLocation = Solletra.IncuCyte.Models.Domain.Images.ImageLocation;

namespace Solletra.IncuCyte.Win.Archives.NoDbViewing
{
    public class ImageStackSelector : IcControlBase
    {
        #region Private Fields

        /// <summary>
        /// Source of the first combo; its items are added in array order, so a combo index is used
        /// directly as an array index.
        /// </summary>
        private ScanDateTimeFS[] _scanDateTimes;
        private JobFS _selectedJob;
        /// <summary>
        /// Chosen node at each level of the cascade; each handler indexes into the node one level
        /// up.
        /// </summary>
        private ScanDateTimeFS _selectedScanDateTime;
        private SwellFS _selectedSwell;
        private SwellSide _selectedSwellSide;
        private VesselFS _selectedVessel;

        private IContainer components;
        private LabelControl _scanDateTimeLabel;
        private LabelControl _swellLabel;
        private LabelControl _swellSideLabel;
        private SnComboBoxEdit _scanDateTimeComboBox;
        private SnComboBoxEdit _swellComboBox;
        private SnComboBoxEdit _swellSideComboBox;
        private LabelControl _vesselIdLabel;
        private SnComboBoxEdit _vesselIdComboBox;
        private LabelControl _possibleJobIdLabel;
        private SnComboBoxEdit _possibleJobIdComboBox;

        #endregion Private Fields

        #region Public Constructors

        public ImageStackSelector()
        {
        }

        #endregion Public Constructors

        #region Public Events

        public event EventHandler SelectionChanged;

        #endregion Public Events

        #region Public Properties

        public JobFS SelectedJob
        {
            get
            {
                return _selectedJob;
            }
            set
            {
                // Compares with == so that assigning the current job again raises no event.
                if (_selectedJob == value) return;

                _selectedJob = value;
                RaiseSelectionChanged();
            }
        }

        public SwellSide SelectedSwellSide
        {
            get
            {
                return _selectedSwellSide;
            }
            set
            {
                if (_selectedSwellSide == value) return;

                _selectedSwellSide = value;
                // Clears the job field directly rather than through SelectedJob, so clearing the
                // swell side raises one SelectionChanged, not two.
                if (_selectedSwellSide == null)
                    _selectedJob = null;

                RaiseSelectionChanged();
            }
        }

        #endregion Public Properties

        #region Public Methods

        public ImageStack<ImageLocation> GetImageStack()
        {
            // Identity factories return the ImageLocation values unchanged.
            return GetImageStack(x => x, x => x);
        }

        /// <summary>
        /// Phase and fluorescence images come from the swell side through scanDataLocationFactory;
        /// mask and background images come from the job through jobsLocationFactory. Either
        /// selection may be null, and its part of the stack is then left empty.
        /// </summary>
        public ImageStack<T> GetImageStack<T>(Func<ImageLocation, T> scanDataLocationFactory, Func<ImageLocation, T> jobsLocationFactory)
        {
            var imageStack = new ImageStack<T>();

            if (SelectedSwellSide != null)
            {
                imageStack.PhaseImage = scanDataLocationFactory(SelectedSwellSide.PhaseFile);
                imageStack.FlrImages.AddRange(SelectedSwellSide.FlrFiles.Select(x => Keyed.Create(x.Key, scanDataLocationFactory(x.Value))));
            }

            if (SelectedJob != null)
            {
                imageStack.MaskImages.AddRange(SelectedJob.MaskImages.Select(x => Keyed.Create(x.Key, jobsLocationFactory(x.Value))));
                // Background images are looked up by the keys already placed in FlrImages, so this
                // must run after the swell side block; with no swell side selected, none are
                // added. Keys whose lookup returns a null Value are skipped.
                imageStack.FlrBackgroundImages.AddRange(
                    imageStack.FlrImages
                        .Select(x => SelectedJob.GetBackgroundSubtractionImage(x.Key))
                        .Where(x => x.Value != null)
                        .Select(x => Keyed.Create(x.Key, jobsLocationFactory(x.Value)))
                );
            }

            return imageStack;
        }

        public void PopulateImageStackSelector(ScanDateTimeFS[] scanDateTimes)
        {
            // A null array is rejected; an empty array only leaves every combo empty.
            if (scanDateTimes == null) throw new ArgumentNullException("scanDateTimes");

            _scanDateTimes = scanDateTimes;

            // Selecting index 0 in the first combo fires its handler, which cascades down and
            // fills every lower level.
            FillScanDateTimeComboBox();
        }

        public void ResetControl()
        {
            _scanDateTimeComboBox.ClearItemsSetSelectedNull();
            _vesselIdComboBox.ClearItemsSetSelectedNull();
            _swellComboBox.ClearItemsSetSelectedNull();
            _swellSideComboBox.ClearItemsSetSelectedNull();
            _possibleJobIdComboBox.ClearItemsSetSelectedNull();
            // The job row stays hidden until FillPossibleJobsComboBox finds jobs.
            _possibleJobIdLabel.Visible = _possibleJobIdComboBox.Visible = false;
            // Both fields are set directly, bypassing the property setters, so the reset raises
            // exactly one SelectionChanged below.
            _selectedJob = null;
            _selectedSwellSide = null;

            RaiseSelectionChanged();
        }

        protected virtual void RaiseSelectionChanged()
        {
            // Copying the delegate to a local keeps a handler that unsubscribes between the null
            // check and the call from causing a null invocation.
            var handler = SelectionChanged; if (handler != null) handler(this, EventArgs.Empty);
        }

        #endregion Public Methods

        #region Protected Methods

        protected override void Dispose(bool disposing)
        {
            // components holds designer-created resources and is disposed only on an explicit
            // Dispose, not from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override void InitializeComponent()
        {
            _scanDateTimeLabel = new LabelControl();
            _swellLabel = new LabelControl();
            _swellSideLabel = new LabelControl();
            _scanDateTimeComboBox = new SnComboBoxEdit();
            _swellComboBox = new SnComboBoxEdit();
            _swellSideComboBox = new SnComboBoxEdit();
            _vesselIdLabel = new LabelControl();
            _vesselIdComboBox = new SnComboBoxEdit();
            _possibleJobIdLabel = new LabelControl();
            _possibleJobIdComboBox = new SnComboBoxEdit();
            ((ISupportInitialize)_scanDateTimeComboBox.Properties).BeginInit();
            ((ISupportInitialize)_swellComboBox.Properties).BeginInit();
            ((ISupportInitialize)_swellSideComboBox.Properties).BeginInit();
            ((ISupportInitialize)_vesselIdComboBox.Properties).BeginInit();
            ((ISupportInitialize)_possibleJobIdComboBox.Properties).BeginInit();
            SuspendLayout();
            // 
            // _scanDateTimeLabel
            // 
            _scanDateTimeLabel.Location = new Point(3, 6);
            _scanDateTimeLabel.Name = "_scanDateTimeLabel";
            _scanDateTimeLabel.Size = new Size(72, 13);
            _scanDateTimeLabel.TabIndex = 3;
            _scanDateTimeLabel.Text = "ScanDateTime:";
            // 
            // _swellLabel
            // 
            _swellLabel.Location = new Point(49, 33);
            _swellLabel.Name = "_swellLabel";
            _swellLabel.Size = new Size(28, 13);
            _swellLabel.TabIndex = 7;
            _swellLabel.Text = "Swell:";
            // 
            // _swellSideLabel
            // 
            _swellSideLabel.Location = new Point(266, 33);
            _swellSideLabel.Name = "_swellSideLabel";
            _swellSideLabel.Size = new Size(48, 13);
            _swellSideLabel.TabIndex = 9;
            _swellSideLabel.Text = "SwellSide:";
            // 
            // _scanDateTimeComboBox
            // 
            _scanDateTimeComboBox.Location = new Point(90, 3);
            _scanDateTimeComboBox.Name = "_scanDateTimeComboBox";
            _scanDateTimeComboBox.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            _scanDateTimeComboBox.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            _scanDateTimeComboBox.Size = new Size(153, 20);
            _scanDateTimeComboBox.TabIndex = 4;
            _scanDateTimeComboBox.SelectedIndexChanged += OnScanDateTimeComboBoxSelectedIndexChanged;
            // 
            // _swellComboBox
            // 
            _swellComboBox.Location = new Point(90, 30);
            _swellComboBox.Name = "_swellComboBox";
            _swellComboBox.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            _swellComboBox.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            _swellComboBox.Size = new Size(153, 20);
            _swellComboBox.TabIndex = 8;
            _swellComboBox.SelectedIndexChanged += OnSwellComboBoxSelectedIndexChanged;
            // 
            // _swellSideComboBox
            // 
            _swellSideComboBox.Location = new Point(328, 30);
            _swellSideComboBox.Name = "_swellSideComboBox";
            _swellSideComboBox.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            _swellSideComboBox.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            _swellSideComboBox.Size = new Size(153, 20);
            _swellSideComboBox.TabIndex = 10;
            _swellSideComboBox.SelectedIndexChanged += OnSwellSideComboBoxSelectedIndexChanged;
            // 
            // _vesselIdLabel
            // 
            _vesselIdLabel.Location = new Point(270, 6);
            _vesselIdLabel.Name = "_vesselIdLabel";
            _vesselIdLabel.Size = new Size(45, 13);
            _vesselIdLabel.TabIndex = 5;
            _vesselIdLabel.Text = "VesselID:";
            // 
            // _vesselIdComboBox
            // 
            _vesselIdComboBox.Location = new Point(328, 3);
            _vesselIdComboBox.Name = "_vesselIdComboBox";
            _vesselIdComboBox.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            _vesselIdComboBox.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            _vesselIdComboBox.Size = new Size(153, 20);
            _vesselIdComboBox.TabIndex = 6;
            _vesselIdComboBox.SelectedIndexChanged += OnVesselComboBoxSelectedIndexChanged;
            // 
            // _possibleJobIdLabel
            // 
            _possibleJobIdLabel.Location = new Point(4, 60);
            _possibleJobIdLabel.Name = "_possibleJobIdLabel";
            _possibleJobIdLabel.Size = new Size(73, 13);
            _possibleJobIdLabel.TabIndex = 11;
            _possibleJobIdLabel.Text = "Possible JobID:";
            _possibleJobIdLabel.Visible = false;
            // 
            // _possibleJobIdComboBox
            // 
            _possibleJobIdComboBox.Location = new Point(90, 57);
            _possibleJobIdComboBox.Name = "_possibleJobIdComboBox";
            _possibleJobIdComboBox.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            _possibleJobIdComboBox.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            _possibleJobIdComboBox.Size = new Size(153, 20);
            _possibleJobIdComboBox.TabIndex = 12;
            _possibleJobIdComboBox.Visible = false;
            _possibleJobIdComboBox.SelectedIndexChanged += OnJobComboBoxSelectedIndexChanged;
            // 
            // ImageStackSelector
            // 
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(_possibleJobIdComboBox);
            Controls.Add(_possibleJobIdLabel);
            Controls.Add(_vesselIdComboBox);
            Controls.Add(_vesselIdLabel);
            Controls.Add(_swellSideComboBox);
            Controls.Add(_swellComboBox);
            Controls.Add(_scanDateTimeComboBox);
            Controls.Add(_swellSideLabel);
            Controls.Add(_swellLabel);
            Controls.Add(_scanDateTimeLabel);
            Name = "ImageStackSelector";
            Size = new Size(486, 83);
            ((ISupportInitialize)_scanDateTimeComboBox.Properties).EndInit();
            ((ISupportInitialize)_swellComboBox.Properties).EndInit();
            ((ISupportInitialize)_swellSideComboBox.Properties).EndInit();
            ((ISupportInitialize)_vesselIdComboBox.Properties).EndInit();
            ((ISupportInitialize)_possibleJobIdComboBox.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion Protected Methods

        #region Private Methods

        /// <summary>
        /// Index 0 is always "&lt;None&gt;", and the swell side's child jobs follow. With two jobs
        /// the items are "&lt;None&gt;", idA, idB; the count of 3 is greater than 1, so index 1 is
        /// selected, the row is shown and the handler picks child 0. With no jobs, only
        /// "&lt;None&gt;" is added and the job is cleared.
        /// </summary>
        private void FillPossibleJobsComboBox()
        {
            _possibleJobIdComboBox.ClearItemsSetSelectedNull();
            _possibleJobIdLabel.Visible = _possibleJobIdComboBox.Visible = false;

            if (_selectedSwellSide == null)
            {
                // With no swell side there is nothing to list, so the job is cleared through the
                // setter and listeners are notified.
                SelectedJob = null;
                return;
            }

            _possibleJobIdComboBox.Properties.Items.Add(@"<None>");
            _possibleJobIdComboBox.Properties.Items.AddRange(_selectedSwellSide.Children.Select(x => (object)x.Id).ToArray());
            if (_possibleJobIdComboBox.Properties.Items.Count > 1)
            {
                _possibleJobIdComboBox.SelectedIndex = 1;
                _possibleJobIdLabel.Visible = _possibleJobIdComboBox.Visible = true;
            }
            else
                SelectedJob = null;
        }

        private void FillScanDateTimeComboBox()
        {
            _scanDateTimeComboBox.ClearItemsSetSelectedNull();
            // Values are cast to object to form the object array that Items.AddRange takes.
            _scanDateTimeComboBox.Properties.Items.AddRange(_scanDateTimes.Select(x => (object)x.DateTime).ToArray());
            if (_scanDateTimeComboBox.Properties.Items.Count > 0)
                _scanDateTimeComboBox.SelectedIndex = 0;
        }

        private void FillSwellComboBox()
        {
            _swellComboBox.ClearItemsSetSelectedNull();

            // With no vessel the swell combo stays empty and no lower handler runs from here.
            if (_selectedVessel == null) return;

            _swellComboBox.Properties.Items.AddRange(_selectedVessel.Children.Select(x => x.Id).ToArray());
            if (_swellComboBox.Properties.Items.Count > 0)
                _swellComboBox.SelectedIndex = 0;
        }

        private void FillSwellSideComboBox()
        {
            _swellSideComboBox.ClearItemsSetSelectedNull();

            if (_selectedSwell == null)
            {
                // Clearing the swell side through its setter also drops the job and raises
                // SelectionChanged.
                SelectedSwellSide = null;
                return;
            }

            _swellSideComboBox.Properties.Items.AddRange(_selectedSwell.Children.Select(x => x.Id).ToArray());
            if (_swellSideComboBox.Properties.Items.Count > 0)
                _swellSideComboBox.SelectedIndex = 0;
        }

        private void FillVesselComboBox()
        {
            _vesselIdComboBox.ClearItemsSetSelectedNull();

            if (_selectedScanDateTime == null) return;

            _vesselIdComboBox.Properties.Items.AddRange(_selectedScanDateTime.Children.Select(x => (object)x.Id).ToArray());
            if (_vesselIdComboBox.Properties.Items.Count > 0)
                _vesselIdComboBox.SelectedIndex = 0;
        }

        private void OnJobComboBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            if (_selectedSwellSide == null) return;

            // Indices are offset by 1 for the "<None>" entry. Index 2 maps to child 1, and index 0
            // means no job.
            SelectedJob = _possibleJobIdComboBox.SelectedIndex == 0 ? null : _selectedSwellSide[_possibleJobIdComboBox.SelectedIndex - 1];
        }

        private void OnScanDateTimeComboBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo index is used directly as an index into _scanDateTimes; the vessel refill
            // then continues the cascade.
            _selectedScanDateTime = _scanDateTimes[_scanDateTimeComboBox.SelectedIndex];
            FillVesselComboBox();
        }

        private void OnSwellComboBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignores the event while no vessel is chosen.
            if (_selectedVessel == null) return;

            _selectedSwell = _selectedVessel[_swellComboBox.SelectedIndex];
            FillSwellSideComboBox();
        }

        private void OnSwellSideComboBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignores the event while no swell is chosen.
            if (_selectedSwell == null) return;

            // The setter raises SelectionChanged, and the job refill that follows may raise it
            // again when it selects or clears a job.
            SelectedSwellSide = _selectedSwell[_swellSideComboBox.SelectedIndex];
            FillPossibleJobsComboBox();
        }

        private void OnVesselComboBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignores the event while no scan date/time is chosen.
            if (_selectedScanDateTime == null) return;

            _selectedVessel = _selectedScanDateTime[_vesselIdComboBox.SelectedIndex];
            FillSwellComboBox();
        }

        #endregion Private Methods
    }
}
