/*
 * Panel where the user picks a graph image format, an export size, an output folder and a file
 * name, then saves through the view model's SaveImage command. The constructor takes the view
 * model from the MVVM context, then wires view-model triggers, the file name binding, the command,
 * styles and control events, in that order. Both combo boxes show text built from the view model's
 * dictionaries. Selections travel both ways by matching a key's text inside that display text:
 * control events write the view model, and triggers on view model properties reselect items.
 * OnActivateView refills both lists and pushes the current folder and selections into the
 * controls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Mvvm;
using DevExpress.Utils;
using DevExpress.Utils.MVVM;
using DevExpress.Utils.MVVM.UI;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Solletra.IncuCyte.Client.Mvvm.ViewModels;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.GraphingExporting;
using Solletra.IncuCyte.Models.Analysis;
using Solletra.IncuCyte.Win.Properties;
using Solletra.Mvvm.Services;
using Solletra.Win.Controls;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;


namespace Solletra.IncuCyte.Win.Mvvm.Views.GraphingExporting
{
    [ViewType("GraphingExporting.GraphImageExport")]
    public class GraphImageExporterView : GraphImageExporterViewBase, IWindowView
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.Utils.MVVM.MVVMContext _mvvmContext;

        private LabelControl _imgTypeLabel;

        private LabelControl _folderLabel;

        private LabelControl _sizeLabel;

        private SnComboBoxEdit _imgTypeComboBoxEdit;

        private SnSimpleButton _saveButton;
        private TextEdit _fileBox;
        private LabelControl _fileLabel;
        private SnComboBoxEdit _sizeComboBoxEdit;
        private SnDirectoryInputControl _directoryInputControl;

        public GraphImageExporterView()
        {
            // _mvvmContext is created in InitializeComponent, which sets its ViewModelType, so
            // that method must already have run before this body or this line fails.
            ViewModel = _mvvmContext.GetViewModel<GraphImageExporterViewModel>();
            _mvvmContext.RegisterService(this);

            var fluentApi = _mvvmContext.OfType<GraphImageExporterViewModel>();
            InitializeBindings(fluentApi);
            BindCommands(fluentApi);
            InitializeStyles();
            InitializeEventing();
        }

        private void InitializeStyles()
        {
            _imgTypeLabel.ApplyStandardLookAndFeel();
            _sizeLabel.ApplyStandardLookAndFeel();
            _folderLabel.ApplyStandardLookAndFeel();
            _fileLabel.ApplyStandardLookAndFeel();
            _imgTypeComboBoxEdit.ApplyStandardLookAndFeel();
            _sizeComboBoxEdit.ApplyStandardLookAndFeel();
            _fileBox.ApplyStandardLookAndFeel();
            _saveButton.ApplyStandardLookAndFeel();
        }
        
        private void InitializeEventing()
        {
            // Control-to-view-model direction: each handler copies the user's choice into the
            // matching view model property.
            _imgTypeComboBoxEdit.SelectedValueChanged += _imgTypeComboBoxEdit_SelectedValueChanged;
            _sizeComboBoxEdit.SelectedValueChanged += _sizeComboBoxEdit_SelectedValueChanged;
            _directoryInputControl.OnDirectoryChanged += _directoryInputControl_OnDirectoryChanged;

        }
        
        private void InitializeBindings(MVVMContextFluentAPI<GraphImageExporterViewModel> fluentApi)
        {
            // View-model-to-control direction: these triggers rebuild or reselect the combo boxes
            // when the view model changes the list or the selection itself.
            fluentApi.SetTrigger(vm => vm.AvailableImageExportFormats, args => { AvailableImageExportFormatsUpdated(); });
            fluentApi.SetTrigger(vm => vm.SelectedExportFileSize, args => { SelectedFileSizeChanged(); });
            fluentApi.SetTrigger(vm => vm.SelectedImageFormatType, args => { SelectedImageFormatChanged(); });
            // The file name is not handled by events; the text box is bound straight to
            // OutputFileName.
            fluentApi.SetBinding(_fileBox, f => f.Text, vm => vm.OutputFileName);

        }
        
        private void BindCommands(MVVMContextFluentAPI<GraphImageExporterViewModel> fluentApi)
        {
            fluentApi.BindCommand(_saveButton, vm => vm.SaveImage());
        }

        protected override void OnActivateView()
        {
            base.OnActivateView();
            // Folder, formats and sizes are reloaded on each activation, so any edits made while
            // the view was hidden show up here.
            _directoryInputControl.PathText = ViewModel.OutputFolder;
            _imgTypeComboBoxEdit.Properties.Items.Clear();

            // Each entry reads as the uppercased key, ": ", then the value; a key whose text is
            // png with value X shows as "PNG: X". The handlers below depend on this layout to find
            // the key again.
            _imgTypeComboBoxEdit.Properties.Items.AddRange(ViewModel.AvailableImageExportFormats.ToList().Select(c => c.Key.ToString().ToUpper() + ": " + c.Value).ToList());

            for (int i = 0; i < _imgTypeComboBoxEdit.Properties.Items.Count; i++)
            {
                // The first item whose text contains the uppercased key wins, and the match can
                // also land in the description after the colon.
                if (_imgTypeComboBoxEdit.Properties.Items[i].ToString().Contains(ViewModel.SelectedImageFormatType.ToString().ToUpper()))
                {
                    _imgTypeComboBoxEdit.SelectedIndex = i;
                    break;
                }
            }



            _sizeComboBoxEdit.Properties.Items.Clear();
            // Size entries are the key and value joined by a space with no uppercasing, so the
            // size lookups match the key text as written.
            _sizeComboBoxEdit.Properties.Items.AddRange(ViewModel.AvailableExportSizes.ToList().Select(c => c.Key + " " +c.Value).ToList());

            for (var i = 0; i < _sizeComboBoxEdit.Properties.Items.Count; i++)
            {
                if (_sizeComboBoxEdit.Properties.Items[i].ToString().Contains(ViewModel.SelectedExportFileSize.ToString()))
                {
                    _sizeComboBoxEdit.SelectedIndex = i;
                    break;
                }
            }
        }

        private void _directoryInputControl_OnDirectoryChanged()
        {
            // Copies the folder chosen in the control back to the view model; the reverse copy
            // happens only in OnActivateView.
            ViewModel.OutputFolder = _directoryInputControl.PathText;
        }

        private void _imgTypeComboBoxEdit_SelectedValueChanged(object sender, EventArgs e)
        {
            foreach (var v in ViewModel.AvailableImageExportFormats)
            {

                // The chosen text is scanned for each key's uppercased text; the first key found
                // becomes the selection, and if none matches the format is cleared to null.
                if (_imgTypeComboBoxEdit.SelectedItem.ToString().Contains(v.Key.ToString().ToUpper()))
                {
                    ViewModel.SelectedImageFormatType = v.Key;
                    return;
                }
            }
            ViewModel.SelectedImageFormatType = null;
        }

        private void _sizeComboBoxEdit_SelectedValueChanged(object sender, EventArgs e)
        {
            foreach (var v in ViewModel.AvailableExportSizes)
            {
                if (_sizeComboBoxEdit.SelectedItem.ToString().Contains(v.Key.ToString()))
                {
                    ViewModel.SelectedExportFileSize = v.Key;
                    return;
                }
            }
            // When no size key appears in the chosen text, the view model falls back to Size400
            // instead of keeping its previous size.
            ViewModel.SelectedExportFileSize = GraphImageExporterViewModel.ExportFileSize.Size400;
        }

        private void SelectedFileSizeChanged()
        {
            // Selects the first entry containing the size key's text; if none contains it, the
            // current selection stays as it was.
            foreach (var v in _sizeComboBoxEdit.Properties.Items)
            {
                if (v.ToString().Contains(ViewModel.SelectedExportFileSize.ToString()))
                {
                    _sizeComboBoxEdit.SelectedItem = v;
                    break;
                }
            }
        }

        private void SelectedImageFormatChanged()
        {
            // Same search for the format, using the uppercased key so it matches how the entries
            // were built.
            foreach (var v in _imgTypeComboBoxEdit.Properties.Items)
            {
                if (v.ToString().Contains(ViewModel.SelectedImageFormatType.ToString().ToUpper()))
                {
                    _imgTypeComboBoxEdit.SelectedItem = v;
                    break;
                }
            }
        }

        private void AvailableImageExportFormatsUpdated()
        {

            // Rebuilds the format list in the same "KEY: value" layout used by OnActivateView, so
            // the lookups keep working.
            _imgTypeComboBoxEdit.Properties.Items.Clear();


            foreach (var v in ViewModel.AvailableImageExportFormats)
            {
                _imgTypeComboBoxEdit.Properties.Items.Add(v.Key.ToString().ToUpper() + ": " + v.Value);
            }

            // After a rebuild the first entry is selected whenever there is one, replacing
            // whatever format was chosen before; an empty list leaves nothing selected.
            if (_imgTypeComboBoxEdit.Properties.Items.Count > 0)
            {
                _imgTypeComboBoxEdit.SelectedIndex = 0;
            }
        }


        #region Implementation of IWindowView
        /// <summary>
        /// Never assigned, so it stays Size.Empty.
        /// </summary>
        Size IWindowView.MinimumViewSize { get; }

        /// <summary>
        /// The hosting window is fixed in size, can be minimized but not maximized, and gets no
        /// taskbar button.
        /// </summary>
        bool IWindowView.AllowResizing => false;

        bool IWindowView.AllowMinimize => true;

        bool IWindowView.AllowMaximize => false;

        bool IWindowView.ShowInTaskbar => false;
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // _mvvmContext was created with this container, so disposing the container also
            // disposes the context.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            this.components = new System.ComponentModel.Container();
            this._mvvmContext = new DevExpress.Utils.MVVM.MVVMContext(this.components);
            _imgTypeLabel = new LabelControl();
            _sizeLabel = new LabelControl();
            _folderLabel = new LabelControl();
            _imgTypeComboBoxEdit = new SnComboBoxEdit();
            _saveButton = new SnSimpleButton();
            _fileBox = new TextEdit();
            _fileLabel = new LabelControl();
            _sizeComboBoxEdit = new SnComboBoxEdit();
            _directoryInputControl = new SnDirectoryInputControl();
            ((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._imgTypeComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._fileBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._sizeComboBoxEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // _mvvmContext
            // 
            this._mvvmContext.ContainerControl = this;
            this._mvvmContext.ViewModelType = typeof(GraphImageExporterViewModel);
            // 
            // _imgTypeLabel
            // 
            this._imgTypeLabel.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this._imgTypeLabel.Location = new System.Drawing.Point(18, 18);
            this._imgTypeLabel.Name = "_imgTypeLabel";
            this._imgTypeLabel.Size = new System.Drawing.Size(67, 16);
            this._imgTypeLabel.TabIndex = 0;
            this._imgTypeLabel.Text = "Image Type";
            // 
            // _sizeLabel
            // 
            this._sizeLabel.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this._sizeLabel.Location = new System.Drawing.Point(18, 46);
            this._sizeLabel.Name = "_sizeLabel";
            this._sizeLabel.Size = new System.Drawing.Size(26, 16);
            this._sizeLabel.TabIndex = 1;
            this._sizeLabel.Text = "Size";
            // 
            // _folderLabel
            // 
            this._folderLabel.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this._folderLabel.Location = new System.Drawing.Point(18, 75);
            this._folderLabel.Name = "_folderLabel";
            this._folderLabel.Size = new System.Drawing.Size(37, 16);
            this._folderLabel.TabIndex = 3;
            this._folderLabel.Text = "Folder";
            // 
            // _imgTypeComboBoxEdit
            // 
            this._imgTypeComboBoxEdit.EditValue = "";
            this._imgTypeComboBoxEdit.Location = new System.Drawing.Point(102, 15);
            this._imgTypeComboBoxEdit.Name = "_imgTypeComboBoxEdit";
            this._imgTypeComboBoxEdit.Properties.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this._imgTypeComboBoxEdit.Properties.Appearance.Options.UseFont = true;
            this._imgTypeComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this._imgTypeComboBoxEdit.Size = new System.Drawing.Size(371, 22);
            this._imgTypeComboBoxEdit.TabIndex = 32;
            // 
            // _saveButton
            // 
            this._saveButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this._saveButton.Location = new System.Drawing.Point(394, 177);
            this._saveButton.Name = "_saveButton";
            this._saveButton.Size = new System.Drawing.Size(66, 22);
            this._saveButton.TabIndex = 35;
            this._saveButton.Text = "Save";
            // 
            // _fileBox
            // 
            this._fileBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this._fileBox.Location = new System.Drawing.Point(102, 101);
            this._fileBox.Name = "_fileBox";
            this._fileBox.Properties.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this._fileBox.Properties.Appearance.Options.UseFont = true;
            this._fileBox.Size = new System.Drawing.Size(371, 22);
            this._fileBox.TabIndex = 38;
            // 
            // _fileLabel
            // 
            this._fileLabel.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this._fileLabel.Location = new System.Drawing.Point(18, 104);
            this._fileLabel.Name = "_fileLabel";
            this._fileLabel.Size = new System.Drawing.Size(21, 16);
            this._fileLabel.TabIndex = 37;
            this._fileLabel.Text = "File";
            // 
            // _sizeComboBoxEdit
            // 
            this._sizeComboBoxEdit.EditValue = "";
            this._sizeComboBoxEdit.Location = new System.Drawing.Point(102, 43);
            this._sizeComboBoxEdit.Name = "_sizeComboBoxEdit";
            this._sizeComboBoxEdit.Properties.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this._sizeComboBoxEdit.Properties.Appearance.Options.UseFont = true;
            this._sizeComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this._sizeComboBoxEdit.Size = new System.Drawing.Size(371, 22);
            this._sizeComboBoxEdit.TabIndex = 39;
            // 
            // _directoryInputControl
            // 
            this._directoryInputControl.BackColor = System.Drawing.Color.Transparent;
            this._directoryInputControl.BrowseButtonToolTip = "Browse to a destination";
            this._directoryInputControl.BrowseFormTitle = "Select a folder";
            this._directoryInputControl.DefaultFolder = null;
            this._directoryInputControl.DialogType = SnDirectoryInputControl.DialogBrowseType.Folder;
            this._directoryInputControl.PathText = "";
            this._directoryInputControl.FileFilters = "Text Files (*.txt)|*.txt";
            this._directoryInputControl.Location = new System.Drawing.Point(102, 71);
            this._directoryInputControl.Margin = new System.Windows.Forms.Padding(0);
            this._directoryInputControl.MinimumSize = new System.Drawing.Size(0, 22);
            this._directoryInputControl.Name = "_directoryInputControl";
            this._directoryInputControl.OverwritePrompt = true;
            this._directoryInputControl.Size = new System.Drawing.Size(371, 23);
            this._directoryInputControl.TabIndex = 40;
            // 
            // GraphImageExporterView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._directoryInputControl);
            this.Controls.Add(this._sizeComboBoxEdit);
            this.Controls.Add(this._fileBox);
            this.Controls.Add(this._fileLabel);
            this.Controls.Add(this._saveButton);
            this.Controls.Add(this._imgTypeComboBoxEdit);
            this.Controls.Add(this._folderLabel);
            this.Controls.Add(this._sizeLabel);
            this.Controls.Add(this._imgTypeLabel);
            this.Name = "GraphImageExporterView";
            this.Size = new System.Drawing.Size(484, 211);
            ((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._imgTypeComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._fileBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._sizeComboBoxEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        #endregion
    }
}
