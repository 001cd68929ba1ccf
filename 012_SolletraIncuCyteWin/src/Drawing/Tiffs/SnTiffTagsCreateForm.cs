/*
 * A modal dialog that collects the TIFF and Solletra tag values for building Solletra files from
 * one input file, and keeps the user's choices in application settings. The constructor records
 * the file, the page and any size and resolution the caller supplies. OnLoad fills the fields in
 * layers: caller values or "?" first, then saved settings, then for .tif/.tiff input the tags and
 * compression read from the file's first page, which replace both. A .bin input makes the size and
 * resolution fields editable, while other inputs leave them read-only. The two CheckedChanged
 * handlers keep the dependent panels in step with their check boxes, and OnLoad also calls them
 * directly after each change it makes. On OK every value is written to Settings.Default and saved;
 * Cancel writes nothing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Solletra.Drawing.Tiffs;
using Solletra.IncuCyte.Win.Forms;
using Solletra.IncuCyte.Win.Properties;
using Solletra.Win.Controls;
using Solletra.Win.Forms;

namespace Solletra.IncuCyte.Win.Drawing.Tiffs
{
    /// <summary>
    /// Dialog showing an input file's TIFF and Solletra tags. The shown code reads the input file
    /// and writes only user settings.
    /// </summary>
    public class SnTiffTagsCreateForm : IcFormBase
    {
        private string _inputFilename;
        /// <summary>
        /// Page shown next to the file name. It is forced to 1 for TIFF input or when transcoding;
        /// otherwise it is the caller's value.
        /// </summary>
        private int _page;
        private bool _transcode;
        /// <summary>
        /// Size and resolution from the caller. OnLoad shows "?" for any value of zero or below.
        /// </summary>
        private int _width;
        private int _length;
        private double _xResolution;
        private double _yResolution;

        private IContainer components;
        private LabelControl lblInputFilename;
        private TextEdit txtInputFilename;
        private LabelControl lblWidth;
        private TextEdit txtWidth;
        private LabelControl lblLength;
        private TextEdit txtLength;
        private LabelControl lblXResolution;
        private TextEdit txtXResolution;
        private LabelControl lblYResolution;
        private TextEdit txtYResolution;
        private LabelControl lblMinSampleValue;
        private TextEdit txtMinSampleValue;
        private LabelControl lblMaxSampleValue;
        private TextEdit txtMaxSampleValue;
        private GroupControl gbxTiffTags;
        private GroupControl gbxSnTiffTags;
        private CheckEdit rdbTileBased;
        private CheckEdit rdbRowBased;
        private LabelControl lblCompression;
        private SnComboBoxEdit cbxCompression;
        private MemoEdit txtSolletraMetadata;
        private LabelControl lblSolletraMetadata;
        private TextEdit txtSolletraImageGuid;
        private LabelControl lblSolletraImageGuid;
        private SimpleButton btnCancel;
        private SimpleButton btnOK;
        private CheckEdit chbTryFreeImageNet;
        private CheckEdit chbMaskColorReplacement;
        private CheckEdit radMaskColorReplacementToLow;
        private CheckEdit radMaskColorReplacementToHigh;
        private PanelControl panMaskColorReplacement;
        private PanelControl panTryFreeImageNet;
        private CheckEdit chbTryFreeImageNetJpegAccurate;

        public SnTiffTagsCreateForm()
        {
        }

        /// <summary>
        /// The optional arguments default to page 0 and zero size and resolution, which OnLoad
        /// shows as "?". A null or empty formTitle keeps the designer caption. The extension checks
        /// compare lowercased text, so ".TIF" also counts as TIFF.
        /// </summary>
        public SnTiffTagsCreateForm(string filename, int page = 0, string formTitle = null,
                                    bool transcode = false, int width = 0, int length = 0, double xResolution = 0.0, double yResolution = 0.0)
            : this()
        {
           
            _inputFilename = filename;
            // For example, "a.TIFF" with page 3 gives 1, and so does any file when transcode is
            // true, while "a.bin" with page 3 keeps 3.
            _page = ((transcode ||
                     Path.GetExtension(_inputFilename).ToLower() == ".tif" ||
                     Path.GetExtension(_inputFilename).ToLower() == ".tiff")
                     ? 1
                     : page);
            if (!String.IsNullOrEmpty(formTitle)) Text = formTitle;

            _transcode = transcode;
            _width = width;
            _length = length;
            _xResolution = xResolution;
            _yResolution = yResolution;

         }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The suffix appears only when not transcoding and the page is positive. "x.tif" shows
            // "x.tif (Page 1)" because the constructor set page 1, while "x.bin" with page 0 shows
            // just the name.
            txtInputFilename.Text = _inputFilename + ((!_transcode && _page > 0) ? " (Page " + _page + ")" : String.Empty);

            this.txtWidth.Text = (_width > 0) ? _width.ToString() : "?";
            this.txtLength.Text = (_length > 0) ? _length.ToString() : "?";
            this.txtXResolution.Text = (_xResolution > 0) ? _xResolution.ToString("F2") : "?";
            this.txtYResolution.Text = (_yResolution > 0) ? _yResolution.ToString("F2") : "?";
            this.txtMinSampleValue.Text = string.Empty;
            this.txtMaxSampleValue.Text = string.Empty;

            // Rebuilds the list from scratch, so the items are exactly these seven enum names in
            // this order. Index 0 (Default) is the fallback used below.
            cbxCompression.ClearItemsSetSelectedNull();
            cbxCompression.Properties.Items.Add(TiffHandler.TiffCompression.Default.ToString());
            cbxCompression.Properties.Items.Add(TiffHandler.TiffCompression.Lzw.ToString());
            cbxCompression.Properties.Items.Add(TiffHandler.TiffCompression.Jpeg.ToString());
            cbxCompression.Properties.Items.Add(TiffHandler.TiffCompression.JpegLoss.ToString());
            cbxCompression.Properties.Items.Add(TiffHandler.TiffCompression.JpegLossless.ToString());
            cbxCompression.Properties.Items.Add(TiffHandler.TiffCompression.JpegLosslessHFBX.ToString());
            cbxCompression.Properties.Items.Add(TiffHandler.TiffCompression.AdobeDeflate.ToString());

            // Restores the compression last saved on OK when its text still matches an item,
            // otherwise Default. For TIFF input this choice is replaced further down.
            if (cbxCompression.FindString(Settings.Default.SnTiffTagsCreateForm_LastCompression) >= 0)
                cbxCompression.SelectedIndex = cbxCompression.FindString(Settings.Default.SnTiffTagsCreateForm_LastCompression);
            else
                cbxCompression.SelectedIndex = 0;


            // Tile based is the starting layout; only TIFF input changes it, from the file's
            // tiling.
            this.rdbTileBased.Checked = true;


            if (!_transcode)
            {
                // When transcoding these two fields keep what they hold. Otherwise they get a
                // placeholder path and empty metadata, which TIFF input may overwrite with the
                // file's own Solletra tags.
                this.txtSolletraImageGuid.Text = "<device>\\<Full Image Path on Device>";
                this.txtSolletraMetadata.Text = string.Empty;

            }

            this.chbTryFreeImageNet.Checked = Settings.Default.SnTiffTagsCreateForm_LastTryFreeImageNet;
            this.chbTryFreeImageNetJpegAccurate.Checked = Settings.Default.SnTiffTagsCreateForm_LastTryFreeImageNetJpegAccurate;
            // Calling the handler directly makes the panel match the restored state even if
            // assigning Checked left the value unchanged and so raised no event.
            chbTryFreeImageNet_CheckedChanged(null, null);

            this.chbMaskColorReplacement.Checked = Settings.Default.SnTiffTagsCreateForm_LastMaskColorReplacement;
            this.radMaskColorReplacementToHigh.Checked = Settings.Default.SnTiffTagsCreateForm_LastMaskColorReplacementToHigh;
            chbMaskColorReplacement_CheckedChanged(null, null);


            bool singleChannel16Bit = true; 

            if (Path.GetExtension(_inputFilename).ToLower() == ".tif" ||
                Path.GetExtension(_inputFilename).ToLower() == ".tiff")
            {
                // Each tag present on the first page replaces the caller's value or "?". Absent
                // tags leave the earlier text in place.
                TiffHandler.TiffTags tiffTags = TiffHandler.ReadTiffTagsOfFirstPage(_inputFilename);

                if (tiffTags.ImageWidth != null)  txtWidth.Text = tiffTags.ImageWidth.Value.ToString();
                if (tiffTags.ImageLength != null) txtLength.Text = tiffTags.ImageLength.Value.ToString();
                if (tiffTags.XResolution != null) txtXResolution.Text = tiffTags.XResolution.Value.ToString("F2");
                if (tiffTags.YResolution != null) txtYResolution.Text = tiffTags.YResolution.Value.ToString("F2");

                // Only the first sample's value is shown, with two decimals; a missing or empty
                // array leaves the box blank.
                if (tiffTags.SMinSampleValue != null && tiffTags.SMinSampleValue.Length > 0)
                    txtMinSampleValue.Text = tiffTags.SMinSampleValue[0].ToString("F2");

                if (tiffTags.SMaxSampleValue != null && tiffTags.SMaxSampleValue.Length > 0)
                     txtMaxSampleValue.Text = tiffTags.SMaxSampleValue[0].ToString("F2");

                TiffHandler.TiffCompressionInfo tiffCompression = TiffHandler.ReadCompressionOfFirstPage(_inputFilename);

                // Looks up the file's compression name in the list. A name not in the list falls
                // back to Default and replaces the saved choice.
                if (cbxCompression.FindString(tiffCompression.Compression.Value.ToString()) >= 0)
                    cbxCompression.SelectedIndex = cbxCompression.FindString(tiffCompression.Compression.Value.ToString());
                else
                    cbxCompression.SelectedIndex = 0;

                // Both radios of the shared group are set explicitly from the tiling flag.
                rdbTileBased.Checked = tiffCompression.Tiles.Value;
                rdbRowBased.Checked = !tiffCompression.Tiles.Value;

                // SolletraTiffTags
                SnTiffTags snTiffTags = SnTiffTags.ReadTags(_inputFilename);
                // A null result or empty tag values leave the placeholder GUID and metadata
                // untouched.
                if (snTiffTags != null)
                {
                    if (!String.IsNullOrEmpty(snTiffTags.SolletraImageGuid)) this.txtSolletraImageGuid.Text = snTiffTags.SolletraImageGuid;
                    if (!String.IsNullOrEmpty(snTiffTags.SolletraMetadata)) this.txtSolletraMetadata.Text = snTiffTags.SolletraMetadata;
                }

                if (_transcode)
                {
                    int? bitsPerSample = tiffTags.BitsPerSample;
                    if (bitsPerSample == 16)
                    {
                        if (tiffTags.PhotometricInterpretation == BitMiracle.LibTiff.Classic.Photometric.MINISBLACK)
                        {
                            if (snTiffTags != null)
                            {
                                singleChannel16Bit = true;
                            }
                        }
                    }
                }
            }

            // For .bin input the size and resolution become editable. "?" turns into an empty box
            // for size and into 72.00 for resolution, formatted in the current culture. Numbers
            // already shown stay as they are.
            if (Path.GetExtension(_inputFilename).ToLower() == ".bin")
            {
                txtWidth.Text = (txtWidth.Text == "?") ? String.Empty : txtWidth.Text;
                txtWidth.ReadOnly = false;

                txtLength.Text = (txtLength.Text == "?") ? String.Empty : txtLength.Text;
                txtLength.ReadOnly = false;

                txtXResolution.Text = (txtXResolution.Text == "?") ? 72.0.ToString("F2") : txtXResolution.Text;
                txtXResolution.ReadOnly = false;

                txtYResolution.Text = (txtYResolution.Text == "?") ? 72.0.ToString("F2") : txtYResolution.Text;
                txtYResolution.ReadOnly = false;
            }

            // The FreeImage option is offered only for non-.bin input. For .bin it is forced off,
            // overriding the restored setting.
            this.chbTryFreeImageNet.Enabled = (Path.GetExtension(_inputFilename).ToLower() != ".bin");
            this.chbTryFreeImageNet.Visible = (Path.GetExtension(_inputFilename).ToLower() != ".bin");
            if (Path.GetExtension(_inputFilename).ToLower() == ".bin") this.chbTryFreeImageNet.Checked = false;


            // Runs the handler again so the panel reflects the Enabled, Visible and Checked
            // changes above, which the first call did not see.
            chbTryFreeImageNet_CheckedChanged(null, null);

            // With the flag true, the mask replacement check box becomes enabled and visible. The
            // handler is re-run so its radio panel follows the restored check state.
            if (singleChannel16Bit)
            {
                this.chbMaskColorReplacement.Enabled = true;
                this.chbMaskColorReplacement.Visible = true;

                chbMaskColorReplacement_CheckedChanged(null, null);
            }

        }

        /// <summary>
        /// The panel is enabled only when the check box is both enabled and checked, and its
        /// visibility mirrors the check box's. JPEG Accurate follows the same rule only when the
        /// input extension is found as a substring of the semicolon-separated JPEG list; for any
        /// other extension it is disabled and hidden.
        /// </summary>
        private void chbTryFreeImageNet_CheckedChanged(object sender, EventArgs e)
        {
            this.panTryFreeImageNet.Enabled = (this.chbTryFreeImageNet.Enabled && this.chbTryFreeImageNet.Checked);
            this.panTryFreeImageNet.Visible = (this.chbTryFreeImageNet.Visible);

            if (".jpg;.jpeg;.jpe;.jif;.jfif;.jfi".Contains(Path.GetExtension(_inputFilename).ToLower()))
            {
                this.chbTryFreeImageNetJpegAccurate.Enabled = (this.chbTryFreeImageNet.Enabled && this.chbTryFreeImageNet.Checked);
                this.chbTryFreeImageNetJpegAccurate.Visible = (this.chbTryFreeImageNet.Visible);
            }
            else
            {
                this.chbTryFreeImageNetJpegAccurate.Enabled = false;
                this.chbTryFreeImageNetJpegAccurate.Visible = false;
            }

        }

        /// <summary>
        /// The panel and both direction radios are enabled only when the check box is enabled and
        /// checked, and visible exactly when it is visible. Unchecking greys them out without
        /// hiding them.
        /// </summary>
        private void chbMaskColorReplacement_CheckedChanged(object sender, EventArgs e)
        {
            this.panMaskColorReplacement.Enabled = (this.chbMaskColorReplacement.Enabled && this.chbMaskColorReplacement.Checked);
            this.panMaskColorReplacement.Visible = (this.chbMaskColorReplacement.Visible);

            this.radMaskColorReplacementToHigh.Enabled = (this.chbMaskColorReplacement.Enabled && this.chbMaskColorReplacement.Checked);
            this.radMaskColorReplacementToHigh.Visible = (this.chbMaskColorReplacement.Visible);

            this.radMaskColorReplacementToLow.Enabled = (this.chbMaskColorReplacement.Enabled && this.chbMaskColorReplacement.Checked);
            this.radMaskColorReplacementToLow.Visible = (this.chbMaskColorReplacement.Visible);

        }

        /// <summary>
        /// Stores every field in Settings.Default and saves; the shown code passes the entered
        /// values on only through these settings. A numeric box that fails to parse in the current
        /// culture, such as an empty box or "?", is stored as -1. For example, width "?" gives -1
        /// and "2048" gives 2048.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            int intValue = -1;
            if (int.TryParse(this.txtWidth.Text, out intValue))
                Settings.Default.SnTiffTagsCreateForm_LastWidth = intValue;
            else
                Settings.Default.SnTiffTagsCreateForm_LastWidth = -1;

            intValue = -1;
            if (int.TryParse(this.txtLength.Text, out intValue))
                Settings.Default.SnTiffTagsCreateForm_LastLength = intValue;
            else
                Settings.Default.SnTiffTagsCreateForm_LastLength = -1;

            double doubleValue = -1;
            if (double.TryParse(this.txtXResolution.Text, out doubleValue))
                Settings.Default.SnTiffTagsCreateForm_LastXResolution = doubleValue;
            else
                Settings.Default.SnTiffTagsCreateForm_LastXResolution = -1.0;

            doubleValue = -1;
            if (double.TryParse(this.txtYResolution.Text, out doubleValue))
                Settings.Default.SnTiffTagsCreateForm_LastYResolution = doubleValue;
            else
                Settings.Default.SnTiffTagsCreateForm_LastYResolution = -1.0;



            // Sample values, compression and the Solletra tag texts are stored as raw text without
            // parsing.
            Settings.Default.SnTiffTagsCreateForm_LastMinSampleValue = this.txtMinSampleValue.Text;
            Settings.Default.SnTiffTagsCreateForm_LastMaxSampleValue = this.txtMaxSampleValue.Text;
            Settings.Default.SnTiffTagsCreateForm_LastCompression = this.cbxCompression.Text;
            Settings.Default.SnTiffTagsCreateForm_LastTile = this.rdbTileBased.Checked;
            Settings.Default.SnTiffTagsCreateForm_LastSolletraImageGuid = this.txtSolletraImageGuid.Text;
            Settings.Default.SnTiffTagsCreateForm_LastSolletraMetadata = this.txtSolletraMetadata.Text;
            Settings.Default.SnTiffTagsCreateForm_LastTryFreeImageNet = this.chbTryFreeImageNet.Checked;
            Settings.Default.SnTiffTagsCreateForm_LastTryFreeImageNetJpegAccurate = this.chbTryFreeImageNetJpegAccurate.Checked;

            Settings.Default.SnTiffTagsCreateForm_LastMaskColorReplacement = this.chbMaskColorReplacement.Checked;
            Settings.Default.SnTiffTagsCreateForm_LastMaskColorReplacementToHigh = this.radMaskColorReplacementToHigh.Checked;



            // Persists the settings so the next OnLoad can restore them; without this call the
            // values last only for the current run.
            Settings.Default.Save();

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Size and resolution boxes start read-only, and the FreeImage and mask controls start
        /// disabled and hidden; OnLoad changes them by input type. The tile and row radios share
        /// group 0 inside the tag group box, and the mask direction radios share group 0 inside
        /// their panel. OK and Cancel carry DialogResult OK and Cancel and are the Accept and
        /// Cancel buttons, so Enter and Escape close the dialog. Only OK has a Click handler.
        /// </summary>
        protected override void InitializeComponent()
        {
            this.lblInputFilename = new LabelControl();
            this.txtInputFilename = new TextEdit();
            this.lblWidth = new LabelControl();
            this.txtWidth = new TextEdit();
            this.lblLength = new LabelControl();
            this.txtLength = new TextEdit();
            this.lblXResolution = new LabelControl();
            this.txtXResolution = new TextEdit();
            this.lblYResolution = new LabelControl();
            this.txtYResolution = new TextEdit();
            this.lblMinSampleValue = new LabelControl();
            this.txtMinSampleValue = new TextEdit();
            this.lblMaxSampleValue = new LabelControl();
            this.txtMaxSampleValue = new TextEdit();
            this.gbxTiffTags = new GroupControl();
            this.lblCompression = new LabelControl();
            this.cbxCompression = new SnComboBoxEdit();
            this.rdbTileBased = new CheckEdit();
            this.rdbRowBased = new CheckEdit();
            this.gbxSnTiffTags = new GroupControl();
            this.txtSolletraMetadata = new MemoEdit();
            this.lblSolletraMetadata = new LabelControl();
            this.txtSolletraImageGuid = new TextEdit();
            this.lblSolletraImageGuid = new LabelControl();
            this.btnCancel = new SimpleButton();
            this.btnOK = new SimpleButton();
            this.chbTryFreeImageNet = new CheckEdit();
            this.chbMaskColorReplacement = new CheckEdit();
            this.radMaskColorReplacementToLow = new CheckEdit();
            this.radMaskColorReplacementToHigh = new CheckEdit();
            this.panMaskColorReplacement = new PanelControl();
            this.panTryFreeImageNet = new PanelControl();
            this.chbTryFreeImageNetJpegAccurate = new CheckEdit();
            ((ISupportInitialize)(this.txtInputFilename.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtWidth.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtLength.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtXResolution.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtYResolution.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtMinSampleValue.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtMaxSampleValue.Properties)).BeginInit();
            ((ISupportInitialize)(this.gbxTiffTags)).BeginInit();
            this.gbxTiffTags.SuspendLayout();
            ((ISupportInitialize)(this.cbxCompression.Properties)).BeginInit();
            ((ISupportInitialize)(this.rdbTileBased.Properties)).BeginInit();
            ((ISupportInitialize)(this.rdbRowBased.Properties)).BeginInit();
            ((ISupportInitialize)(this.gbxSnTiffTags)).BeginInit();
            this.gbxSnTiffTags.SuspendLayout();
            ((ISupportInitialize)(this.txtSolletraMetadata.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtSolletraImageGuid.Properties)).BeginInit();
            ((ISupportInitialize)(this.chbTryFreeImageNet.Properties)).BeginInit();
            ((ISupportInitialize)(this.chbMaskColorReplacement.Properties)).BeginInit();
            ((ISupportInitialize)(this.radMaskColorReplacementToLow.Properties)).BeginInit();
            ((ISupportInitialize)(this.radMaskColorReplacementToHigh.Properties)).BeginInit();
            ((ISupportInitialize)(this.panMaskColorReplacement)).BeginInit();
            this.panMaskColorReplacement.SuspendLayout();
            ((ISupportInitialize)(this.panTryFreeImageNet)).BeginInit();
            this.panTryFreeImageNet.SuspendLayout();
            ((ISupportInitialize)(this.chbTryFreeImageNetJpegAccurate.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblInputFilename
            // 
            this.lblInputFilename.Location = new Point(14, 16);
            this.lblInputFilename.Name = "lblInputFilename";
            this.lblInputFilename.Size = new Size(75, 13);
            this.lblInputFilename.TabIndex = 0;
            this.lblInputFilename.Text = "Input Filename:";
            // 
            // txtInputFilename
            // 
            this.txtInputFilename.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtInputFilename.Location = new Point(99, 13);
            this.txtInputFilename.Name = "txtInputFilename";
            this.txtInputFilename.Properties.ReadOnly = true;
            this.txtInputFilename.Size = new Size(673, 20);
            this.txtInputFilename.TabIndex = 1;
            // 
            // lblWidth
            // 
            this.lblWidth.Location = new Point(6, 22);
            this.lblWidth.Name = "lblWidth";
            this.lblWidth.Size = new Size(32, 13);
            this.lblWidth.TabIndex = 0;
            this.lblWidth.Text = "Width:";
            // 
            // txtWidth
            // 
            this.txtWidth.Location = new Point(137, 19);
            this.txtWidth.Name = "txtWidth";
            this.txtWidth.Properties.ReadOnly = true;
            this.txtWidth.Size = new Size(100, 20);
            this.txtWidth.TabIndex = 1;
            // 
            // lblLength
            // 
            this.lblLength.Location = new Point(243, 22);
            this.lblLength.Name = "lblLength";
            this.lblLength.Size = new Size(35, 13);
            this.lblLength.TabIndex = 2;
            this.lblLength.Text = "Height:";
            // 
            // txtLength
            // 
            this.txtLength.Location = new Point(374, 19);
            this.txtLength.Name = "txtLength";
            this.txtLength.Properties.ReadOnly = true;
            this.txtLength.Size = new Size(100, 20);
            this.txtLength.TabIndex = 3;
            // 
            // lblXResolution
            // 
            this.lblXResolution.Location = new Point(6, 48);
            this.lblXResolution.Name = "lblXResolution";
            this.lblXResolution.Size = new Size(63, 13);
            this.lblXResolution.TabIndex = 4;
            this.lblXResolution.Text = "X Resolution:";
            // 
            // txtXResolution
            // 
            this.txtXResolution.Location = new Point(137, 45);
            this.txtXResolution.Name = "txtXResolution";
            this.txtXResolution.Properties.ReadOnly = true;
            this.txtXResolution.Size = new Size(100, 20);
            this.txtXResolution.TabIndex = 5;
            // 
            // lblYResolution
            // 
            this.lblYResolution.Location = new Point(243, 48);
            this.lblYResolution.Name = "lblYResolution";
            this.lblYResolution.Size = new Size(63, 13);
            this.lblYResolution.TabIndex = 6;
            this.lblYResolution.Text = "Y Resolution:";
            // 
            // txtYResolution
            // 
            this.txtYResolution.Location = new Point(374, 45);
            this.txtYResolution.Name = "txtYResolution";
            this.txtYResolution.Properties.ReadOnly = true;
            this.txtYResolution.Size = new Size(100, 20);
            this.txtYResolution.TabIndex = 7;
            // 
            // lblMinSampleValue
            // 
            this.lblMinSampleValue.Location = new Point(6, 74);
            this.lblMinSampleValue.Name = "lblMinSampleValue";
            this.lblMinSampleValue.Size = new Size(90, 13);
            this.lblMinSampleValue.TabIndex = 8;
            this.lblMinSampleValue.Text = "Min. Sample Value:";
            // 
            // txtMinSampleValue
            // 
            this.txtMinSampleValue.Location = new Point(137, 71);
            this.txtMinSampleValue.Name = "txtMinSampleValue";
            this.txtMinSampleValue.Size = new Size(100, 20);
            this.txtMinSampleValue.TabIndex = 9;
            // 
            // lblMaxSampleValue
            // 
            this.lblMaxSampleValue.Location = new Point(243, 74);
            this.lblMaxSampleValue.Name = "lblMaxSampleValue";
            this.lblMaxSampleValue.Size = new Size(94, 13);
            this.lblMaxSampleValue.TabIndex = 10;
            this.lblMaxSampleValue.Text = "Max. Sample Value:";
            // 
            // txtMaxSampleValue
            // 
            this.txtMaxSampleValue.Location = new Point(374, 71);
            this.txtMaxSampleValue.Name = "txtMaxSampleValue";
            this.txtMaxSampleValue.Size = new Size(100, 20);
            this.txtMaxSampleValue.TabIndex = 11;
            // 
            // gbxTiffTags
            // 
            this.gbxTiffTags.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.gbxTiffTags.Controls.Add(this.lblCompression);
            this.gbxTiffTags.Controls.Add(this.cbxCompression);
            this.gbxTiffTags.Controls.Add(this.rdbTileBased);
            this.gbxTiffTags.Controls.Add(this.rdbRowBased);
            this.gbxTiffTags.Controls.Add(this.lblWidth);
            this.gbxTiffTags.Controls.Add(this.txtMaxSampleValue);
            this.gbxTiffTags.Controls.Add(this.txtWidth);
            this.gbxTiffTags.Controls.Add(this.lblMaxSampleValue);
            this.gbxTiffTags.Controls.Add(this.lblLength);
            this.gbxTiffTags.Controls.Add(this.txtMinSampleValue);
            this.gbxTiffTags.Controls.Add(this.txtLength);
            this.gbxTiffTags.Controls.Add(this.lblMinSampleValue);
            this.gbxTiffTags.Controls.Add(this.lblXResolution);
            this.gbxTiffTags.Controls.Add(this.txtYResolution);
            this.gbxTiffTags.Controls.Add(this.txtXResolution);
            this.gbxTiffTags.Controls.Add(this.lblYResolution);
            this.gbxTiffTags.Location = new Point(12, 39);
            this.gbxTiffTags.Name = "gbxTiffTags";
            this.gbxTiffTags.Size = new Size(760, 124);
            this.gbxTiffTags.TabIndex = 2;
            this.gbxTiffTags.Text = "TIFF Tags";
            // 
            // lblCompression
            // 
            this.lblCompression.Location = new Point(6, 100);
            this.lblCompression.Name = "lblCompression";
            this.lblCompression.Size = new Size(65, 13);
            this.lblCompression.TabIndex = 12;
            this.lblCompression.Text = "Compression:";
            // 
            // cbxCompression
            // 
            this.cbxCompression.Location = new Point(137, 97);
            this.cbxCompression.Name = "cbxCompression";
            this.cbxCompression.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.cbxCompression.Size = new Size(150, 20);
            this.cbxCompression.TabIndex = 13;
            // 
            // rdbTileBased
            // 
            this.rdbTileBased.Location = new Point(460, 98);
            this.rdbTileBased.Name = "rdbTileBased";
            this.rdbTileBased.Properties.AutoWidth = true;
            this.rdbTileBased.Properties.Caption = "Tile Based";
            this.rdbTileBased.Properties.CheckStyle = CheckStyles.Radio;
            this.rdbTileBased.Properties.RadioGroupIndex = 0;
            this.rdbTileBased.Size = new Size(70, 19);
            this.rdbTileBased.TabIndex = 15;
            this.rdbTileBased.TabStop = false;
            // 
            // rdbRowBased
            // 
            this.rdbRowBased.Location = new Point(374, 98);
            this.rdbRowBased.Name = "rdbRowBased";
            this.rdbRowBased.Properties.AutoWidth = true;
            this.rdbRowBased.Properties.Caption = "Row Based";
            this.rdbRowBased.Properties.CheckStyle = CheckStyles.Radio;
            this.rdbRowBased.Properties.RadioGroupIndex = 0;
            this.rdbRowBased.Size = new Size(75, 19);
            this.rdbRowBased.TabIndex = 14;
            this.rdbRowBased.TabStop = false;
            // 
            // gbxSnTiffTags
            // 
            this.gbxSnTiffTags.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gbxSnTiffTags.Controls.Add(this.txtSolletraMetadata);
            this.gbxSnTiffTags.Controls.Add(this.lblSolletraMetadata);
            this.gbxSnTiffTags.Controls.Add(this.txtSolletraImageGuid);
            this.gbxSnTiffTags.Controls.Add(this.lblSolletraImageGuid);
            this.gbxSnTiffTags.Location = new Point(12, 169);
            this.gbxSnTiffTags.Name = "gbxSnTiffTags";
            this.gbxSnTiffTags.Size = new Size(760, 264);
            this.gbxSnTiffTags.TabIndex = 3;
            this.gbxSnTiffTags.Text = "Solletra TIFF Tags";
            // 
            // txtSolletraMetadata
            // 
            this.txtSolletraMetadata.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.txtSolletraMetadata.Location = new Point(137, 45);
            this.txtSolletraMetadata.Name = "txtSolletraMetadata";
            this.txtSolletraMetadata.Properties.ScrollBars = ScrollBars.None;
            this.txtSolletraMetadata.Size = new Size(337, 205);
            this.txtSolletraMetadata.TabIndex = 2;
            // 
            // lblSolletraMetadata
            // 
            this.lblSolletraMetadata.Location = new Point(6, 48);
            this.lblSolletraMetadata.Name = "lblSolletraMetadata";
            this.lblSolletraMetadata.Size = new Size(50, 13);
            this.lblSolletraMetadata.TabIndex = 2;
            this.lblSolletraMetadata.Text = "Metadata:";
            // 
            // txtSolletraImageGuid
            // 
            this.txtSolletraImageGuid.Location = new Point(137, 19);
            this.txtSolletraImageGuid.Name = "txtSolletraImageGuid";
            this.txtSolletraImageGuid.Size = new Size(337, 20);
            this.txtSolletraImageGuid.TabIndex = 1;
            // 
            // lblSolletraImageGuid
            // 
            this.lblSolletraImageGuid.Location = new Point(6, 22);
            this.lblSolletraImageGuid.Name = "lblSolletraImageGuid";
            this.lblSolletraImageGuid.Size = new Size(62, 13);
            this.lblSolletraImageGuid.TabIndex = 0;
            this.lblSolletraImageGuid.Text = "Image GUID:";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(697, 509);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "Cancel";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(616, 509);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // chbTryFreeImageNet
            // 
            this.chbTryFreeImageNet.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.chbTryFreeImageNet.EditValue = true;
            this.chbTryFreeImageNet.Enabled = false;
            this.chbTryFreeImageNet.Location = new Point(17, 439);
            this.chbTryFreeImageNet.Name = "chbTryFreeImageNet";
            this.chbTryFreeImageNet.Properties.AutoWidth = true;
            this.chbTryFreeImageNet.Properties.Caption = "Try FreeImage.NET Reader First";
            this.chbTryFreeImageNet.Size = new Size(178, 19);
            this.chbTryFreeImageNet.TabIndex = 4;
            this.chbTryFreeImageNet.Visible = false;
            this.chbTryFreeImageNet.CheckedChanged += new EventHandler(this.chbTryFreeImageNet_CheckedChanged);
            // 
            // chbMaskColorReplacement
            // 
            this.chbMaskColorReplacement.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.chbMaskColorReplacement.Enabled = false;
            this.chbMaskColorReplacement.Location = new Point(17, 463);
            this.chbMaskColorReplacement.Name = "chbMaskColorReplacement";
            this.chbMaskColorReplacement.Properties.AutoWidth = true;
            this.chbMaskColorReplacement.Properties.Caption = "Replace Mask \"Color\"";
            this.chbMaskColorReplacement.Size = new Size(123, 19);
            this.chbMaskColorReplacement.TabIndex = 6;
            this.chbMaskColorReplacement.Visible = false;
            this.chbMaskColorReplacement.CheckedChanged += new EventHandler(this.chbMaskColorReplacement_CheckedChanged);
            // 
            // radMaskColorReplacementToLow
            // 
            this.radMaskColorReplacementToLow.Enabled = false;
            this.radMaskColorReplacementToLow.Location = new Point(88, 0);
            this.radMaskColorReplacementToLow.Name = "radMaskColorReplacementToLow";
            this.radMaskColorReplacementToLow.Properties.AutoWidth = true;
            this.radMaskColorReplacementToLow.Properties.Caption = "High to Low";
            this.radMaskColorReplacementToLow.Properties.CheckStyle = CheckStyles.Radio;
            this.radMaskColorReplacementToLow.Properties.RadioGroupIndex = 0;
            this.radMaskColorReplacementToLow.Size = new Size(78, 19);
            this.radMaskColorReplacementToLow.TabIndex = 1;
            this.radMaskColorReplacementToLow.TabStop = false;
            this.radMaskColorReplacementToLow.Visible = false;
            // 
            // radMaskColorReplacementToHigh
            // 
            this.radMaskColorReplacementToHigh.EditValue = true;
            this.radMaskColorReplacementToHigh.Enabled = false;
            this.radMaskColorReplacementToHigh.Location = new Point(0, 0);
            this.radMaskColorReplacementToHigh.Name = "radMaskColorReplacementToHigh";
            this.radMaskColorReplacementToHigh.Properties.AutoWidth = true;
            this.radMaskColorReplacementToHigh.Properties.Caption = "Low to High";
            this.radMaskColorReplacementToHigh.Properties.CheckStyle = CheckStyles.Radio;
            this.radMaskColorReplacementToHigh.Properties.RadioGroupIndex = 0;
            this.radMaskColorReplacementToHigh.Size = new Size(78, 19);
            this.radMaskColorReplacementToHigh.TabIndex = 0;
            this.radMaskColorReplacementToHigh.Visible = false;
            // 
            // panMaskColorReplacement
            // 
            this.panMaskColorReplacement.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panMaskColorReplacement.Controls.Add(this.radMaskColorReplacementToLow);
            this.panMaskColorReplacement.Controls.Add(this.radMaskColorReplacementToHigh);
            this.panMaskColorReplacement.Location = new Point(202, 462);
            this.panMaskColorReplacement.Name = "panMaskColorReplacement";
            this.panMaskColorReplacement.Size = new Size(570, 17);
            this.panMaskColorReplacement.TabIndex = 7;
            // 
            // panTryFreeImageNet
            // 
            this.panTryFreeImageNet.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panTryFreeImageNet.Controls.Add(this.chbTryFreeImageNetJpegAccurate);
            this.panTryFreeImageNet.Location = new Point(202, 439);
            this.panTryFreeImageNet.Name = "panTryFreeImageNet";
            this.panTryFreeImageNet.Size = new Size(570, 17);
            this.panTryFreeImageNet.TabIndex = 5;
            // 
            // chbTryFreeImageNetJpegAccurate
            // 
            this.chbTryFreeImageNetJpegAccurate.EditValue = true;
            this.chbTryFreeImageNetJpegAccurate.Location = new Point(0, 0);
            this.chbTryFreeImageNetJpegAccurate.Name = "chbTryFreeImageNetJpegAccurate";
            this.chbTryFreeImageNetJpegAccurate.Properties.AutoWidth = true;
            this.chbTryFreeImageNetJpegAccurate.Properties.Caption = "JPEG Accurate";
            this.chbTryFreeImageNetJpegAccurate.Size = new Size(92, 19);
            this.chbTryFreeImageNetJpegAccurate.TabIndex = 0;
            // 
            // SnTiffTagsCreateForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = AutoScaleMode.None;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(784, 544);
            this.Controls.Add(this.panTryFreeImageNet);
            this.Controls.Add(this.chbMaskColorReplacement);
            this.Controls.Add(this.chbTryFreeImageNet);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.gbxSnTiffTags);
            this.Controls.Add(this.gbxTiffTags);
            this.Controls.Add(this.txtInputFilename);
            this.Controls.Add(this.lblInputFilename);
            this.Controls.Add(this.panMaskColorReplacement);
            this.Name = "SnTiffTagsCreateForm";
            this.Text = "Solletra TIFF Tags - Create Solletra Files";
            ((ISupportInitialize)(this.txtInputFilename.Properties)).EndInit();
            ((ISupportInitialize)(this.txtWidth.Properties)).EndInit();
            ((ISupportInitialize)(this.txtLength.Properties)).EndInit();
            ((ISupportInitialize)(this.txtXResolution.Properties)).EndInit();
            ((ISupportInitialize)(this.txtYResolution.Properties)).EndInit();
            ((ISupportInitialize)(this.txtMinSampleValue.Properties)).EndInit();
            ((ISupportInitialize)(this.txtMaxSampleValue.Properties)).EndInit();
            ((ISupportInitialize)(this.gbxTiffTags)).EndInit();
            this.gbxTiffTags.ResumeLayout(false);
            this.gbxTiffTags.PerformLayout();
            ((ISupportInitialize)(this.cbxCompression.Properties)).EndInit();
            ((ISupportInitialize)(this.rdbTileBased.Properties)).EndInit();
            ((ISupportInitialize)(this.rdbRowBased.Properties)).EndInit();
            ((ISupportInitialize)(this.gbxSnTiffTags)).EndInit();
            this.gbxSnTiffTags.ResumeLayout(false);
            this.gbxSnTiffTags.PerformLayout();
            ((ISupportInitialize)(this.txtSolletraMetadata.Properties)).EndInit();
            ((ISupportInitialize)(this.txtSolletraImageGuid.Properties)).EndInit();
            ((ISupportInitialize)(this.chbTryFreeImageNet.Properties)).EndInit();
            ((ISupportInitialize)(this.chbMaskColorReplacement.Properties)).EndInit();
            ((ISupportInitialize)(this.radMaskColorReplacementToLow.Properties)).EndInit();
            ((ISupportInitialize)(this.radMaskColorReplacementToHigh.Properties)).EndInit();
            ((ISupportInitialize)(this.panMaskColorReplacement)).EndInit();
            this.panMaskColorReplacement.ResumeLayout(false);
            ((ISupportInitialize)(this.panTryFreeImageNet)).EndInit();
            this.panTryFreeImageNet.ResumeLayout(false);
            ((ISupportInitialize)(this.chbTryFreeImageNetJpegAccurate.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
