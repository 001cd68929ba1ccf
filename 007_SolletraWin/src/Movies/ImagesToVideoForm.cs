/*
 * Turns a folder of images into a single video file. OnLoad restores the last folder, output file,
 * format, frame rate, quality and writer from application settings and fills the format list, and
 * OnClosing saves those values back. Changing the folder text rebuilds the checked file list, and
 * changing the output file name picks a matching format from its extension. The two track bars
 * copy their values into read-only text boxes. Create Video opens a writer when it reaches the
 * first checked image, sizes the video from that image, then adds each checked file as one frame
 * and shows progress as it goes.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

using Solletra.Win.Forms;
using Solletra.Win.LocalSystem.FileBrowsing;
using Solletra.Win.Properties;

using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Solletra.Win.Movies
{
    public partial class ImagesToVideoForm : SnFormBase
    {
        /// <summary>
        /// Calls the static Initialize3rdParty, so both writer libraries are set up each time a
        /// form is built.
        /// </summary>
        public ImagesToVideoForm() => Initialize3rdParty();

        /// <summary>
        /// A null or empty title keeps the designer's "Images to Video".
        /// </summary>
        public ImagesToVideoForm(string formTitle = null) : this()
        {
            if (!string.IsNullOrEmpty(formTitle))
            {
                this.Text = formTitle;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            this.txtFolder.Text = Settings.Default.ImagesToVideoForm_LastFolder;
            // Setting this text runs txtOutputFilename_TextChanged while the format list is still
            // empty, so that handler does nothing here and the saved format below decides the
            // selection.
            this.txtOutputFilename.Text = Settings.Default.ImagesToVideoForm_LastOutputFilename;
            // The list is cleared first so repeated loads do not add duplicates. Items are
            // Encoding names as text, and btnVideoWriter_Click parses this same text back with
            // Enum.Parse, so each entry must stay an exact enum name.
            this.cbxFormat.ClearItemsSetSelectedNull();
            this.cbxFormat.Properties.Items.Add(Solletra.Movies.VideoWriter.Encoding.AviUncompressed.ToString());
            this.cbxFormat.Properties.Items.Add(Solletra.Movies.VideoWriter.Encoding.AviMpeg4.ToString());
            this.cbxFormat.Properties.Items.Add(Solletra.Movies.VideoWriter.Encoding.Mpeg4.ToString());
            this.cbxFormat.Properties.Items.Add(Solletra.Movies.VideoWriter.Encoding.Wmv1.ToString());
            this.cbxFormat.Properties.Items.Add(Solletra.Movies.VideoWriter.Encoding.Wmv2.ToString());
            // A saved format that is not in the list falls back to index 0, which is
            // AviUncompressed.
            if (this.cbxFormat.FindString(Settings.Default.ImagesToVideoForm_LastFormat) >= 0)
            {
                this.cbxFormat.SelectedIndex = this.cbxFormat.FindString(Settings.Default.ImagesToVideoForm_LastFormat);
            }
            else
            {
                this.cbxFormat.SelectedIndex = 0;
            }

            this.trbFrameRate.Value = Settings.Default.ImagesToVideoForm_LastFrameRate;
            // The handler is called directly so the text box shows the restored value whether or
            // not the assignment raised ValueChanged.
            this.trbFrameRate_ValueChanged(null, null);

            // Quality is stored as a double and the track bar holds it times 100. A saved 7.68
            // becomes 768, and the bar's range of 0 to 10000 covers 0.00 to 100.00.
            this.trbQuality.Value = Convert.ToInt32(Settings.Default.ImagesToVideoForm_LastQuality * 100.0);
            this.trbQuality_ValueChanged(null, null);

            if (this.cbxWriter.FindString(Settings.Default.ImagesToVideoForm_LastWriter) >= 0)
            {
                this.cbxWriter.SelectedIndex = this.cbxWriter.FindString(Settings.Default.ImagesToVideoForm_LastWriter);
            }
            else
            {
                this.cbxWriter.SelectedIndex = 0;
            }

            // Fills the file list for the restored folder, which must happen after the settings
            // above are applied.
            this.txtFolder_TextChanged(null, null);
        }

        /// <summary>
        /// Writer and format are saved as their display text, and quality is divided by 100, which
        /// mirrors what OnLoad reads.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            Settings.Default.ImagesToVideoForm_LastWriter = this.cbxWriter.Text;
            Settings.Default.ImagesToVideoForm_LastQuality = this.trbQuality.Value / 100.0;
            Settings.Default.ImagesToVideoForm_LastFrameRate = this.trbFrameRate.Value;
            Settings.Default.ImagesToVideoForm_LastFormat = this.cbxFormat.Text;
            Settings.Default.ImagesToVideoForm_LastOutputFilename = this.txtOutputFilename.Text;
            Settings.Default.ImagesToVideoForm_LastFolder = this.txtFolder.Text;
            Settings.Default.Save();

            base.OnClosing(e);
        }

        private void txtFolder_DoubleClick(object sender, EventArgs e) => this.btnFolder_Click(null, null);

        /// <summary>
        /// The dialog starts at the last saved folder rather than at the current text. Choosing a
        /// folder sets the text, and txtFolder_TextChanged then lists its files. Cancelling changes
        /// nothing.
        /// </summary>
        private void btnFolder_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog f = new FolderBrowserDialog())
            {
                f.Description = "Open a folder with images to be analyzed.";
                f.ShowNewFolderButton = false;
                f.RootFolder = Environment.SpecialFolder.MyComputer;
                if (!string.IsNullOrEmpty(Settings.Default.ImagesToVideoForm_LastFolder))
                {
                    f.SelectedPath = Settings.Default.ImagesToVideoForm_LastFolder;
                }

                if (f.ShowDialog() == DialogResult.OK)
                {
                    this.txtFolder.Text = f.SelectedPath;
                }
            }
        }

        /// <summary>
        /// Runs on every text change, including each keystroke. A path that is empty or does not
        /// exist leaves the list empty and is not saved.
        /// </summary>
        private void txtFolder_TextChanged(object sender, EventArgs e)
        {
            this.clbFiles.Items.Clear();

            if (!string.IsNullOrEmpty(this.txtFolder.Text) && Directory.Exists(this.txtFolder.Text))
            {
                Settings.Default.ImagesToVideoForm_LastFolder = this.txtFolder.Text;
                Settings.Default.Save();

                // Only files directly in the folder are listed, not files in subfolders. Each is
                // listed by file name only, and btnVideoWriter_Click joins the name back onto the
                // folder text.
                foreach (string f in Directory.EnumerateFiles(this.txtFolder.Text))
                {
                    // Extensions are compared in lower case with the leading dot, for example
                    // ".jpg". Files whose extension is in the ignore setting are skipped. Files
                    // whose extension is in the check setting start checked, and all others start
                    // unchecked.
                    if (!Settings.Default.ImagesToVideoForm_FileTypesIgnore.Contains(Path.GetExtension(f).ToLower()))
                    {
                        this.clbFiles.Items.Add(Path.GetFileName(f), Settings.Default.ImagesToVideoForm_FileTypesCheck.Contains(Path.GetExtension(f).ToLower()));
                    }
                }
            }
        }

        private void txtOutputFilename_DoubleClick(object sender, EventArgs e) => this.btnOutputFilename_Click(null, null);

        /// <summary>
        /// The dialog opens on the current output name and falls back to the executable's folder.
        /// Publishing a new name changes the text, which in turn picks the format.
        /// </summary>
        private void btnOutputFilename_Click(object sender, EventArgs e)
        {
            using (SnOpenFileDialog f = new SnOpenFileDialog(this.txtOutputFilename.Text, Path.GetDirectoryName(Application.ExecutablePath)))
            {
                f.Filter = "All Videos (*.avi;*.mp4;*.wmv)|*.avi;*.mp4;*.wmv|AVI Videos (*.avi)|*.avi|MPEG4 Videos (*.mp4)|*.mp4|Windows Media Videos (*.wmv)|*.wmv|All files (*.*)|*.*";
                f.Title = "Open Video";

                if (f.ShowDialog(this) == DialogResult.OK)
                {
                    this.txtOutputFilename.Text = string.Empty;
                    f.PublishFileName(this.txtOutputFilename);
                }
            }
        }

        /// <summary>
        /// The output extension chooses the format: .MP4 gives Mpeg4, .WMV gives Wmv2, and .AVI or
        /// anything else gives AviMpeg4. If the wanted entry is missing, the first item is used. An
        /// empty name leaves the format unchanged.
        /// </summary>
        private void txtOutputFilename_TextChanged(object sender, EventArgs e)
        {
            if (this.cbxFormat.Properties.Items.Count > 0)
            {
                if (!string.IsNullOrEmpty(this.txtOutputFilename.Text))
                {
                    // For example, "clip.Mp4" gives ".MP4" and selects Mpeg4. A name with no
                    // extension gives an empty string and takes the default branch.
                    switch (Path.GetExtension(this.txtOutputFilename.Text).ToUpper())
                    {
                        case ".AVI":
                            {
                                if (this.cbxFormat.FindString(Solletra.Movies.VideoWriter.Encoding.AviMpeg4.ToString()) >= 0)
                                {
                                    this.cbxFormat.SelectedIndex = this.cbxFormat.FindString(Solletra.Movies.VideoWriter.Encoding.AviMpeg4.ToString());
                                }
                                else
                                {
                                    this.cbxFormat.SelectedIndex = 0;
                                }
                            }

                            break;
                        case ".MP4":
                            {
                                if (this.cbxFormat.FindString(Solletra.Movies.VideoWriter.Encoding.Mpeg4.ToString()) >= 0)
                                {
                                    this.cbxFormat.SelectedIndex = this.cbxFormat.FindString(Solletra.Movies.VideoWriter.Encoding.Mpeg4.ToString());
                                }
                                else
                                {
                                    this.cbxFormat.SelectedIndex = 0;
                                }
                            }

                            break;
                        case ".WMV":
                            {
                                if (this.cbxFormat.FindString(Solletra.Movies.VideoWriter.Encoding.Wmv2.ToString()) >= 0)
                                {
                                    this.cbxFormat.SelectedIndex = this.cbxFormat.FindString(Solletra.Movies.VideoWriter.Encoding.Wmv2.ToString());
                                }
                                else
                                {
                                    this.cbxFormat.SelectedIndex = 0;
                                }
                            }

                            break;
                        default:
                            {
                                if (this.cbxFormat.FindString(Solletra.Movies.VideoWriter.Encoding.AviMpeg4.ToString()) >= 0)
                                {
                                    this.cbxFormat.SelectedIndex = this.cbxFormat.FindString(Solletra.Movies.VideoWriter.Encoding.AviMpeg4.ToString());
                                }
                                else
                                {
                                    this.cbxFormat.SelectedIndex = 0;
                                }
                            }

                            break;
                    }
                }
            }
        }

        private void trbFrameRate_ValueChanged(object sender, EventArgs e) => this.txtFrameRate.Text = this.trbFrameRate.Value.ToString();

        /// <summary>
        /// Shows the bar value divided by 100 with two decimals, so 768 shows as "7.68". The
        /// decimal separator follows the current culture.
        /// </summary>
        private void trbQuality_ValueChanged(object sender, EventArgs e) => this.txtQuality.Text = (this.trbQuality.Value / 100.0).ToString("F2");

        private void btnVideoWriter_Click(object sender, EventArgs e)
        {
            Cursor csrPrevious = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            if (this.clbFiles.CheckedItems.Count > 0)
            {
                Solletra.Movies.VideoWriter writer = null;
                int frIgnored = 0;
                int fr = 0;

                // Progress reads "done/total", or "ignored/done/total" once any frame has been
                // ignored, for example "2/10/40". Update repaints the box at once because the loop
                // runs on the UI thread.
                txtVideoWriter.Text = (frIgnored > 0 ? frIgnored.ToString() + "/" : "") + fr.ToString() + "/" + this.clbFiles.CheckedItems.Count.ToString();
                txtVideoWriter.Update();
                // Files are processed in list order, which is the order the folder enumeration
                // returned them.
                foreach (string img in this.clbFiles.CheckedItems)
                {
                    Bitmap bmp = (Bitmap)Image.FromFile(Path.Combine(this.txtFolder.Text, img));
                    if (bmp != null)
                    {
                        // The writer is created only for the first image. Any writer text other
                        // than "Video for Windows" selects FFmpeg. The video size is that first
                        // image's size, rounded up by AdjustedWidth and AdjustedHeight with Bigger
                        // to suit the encoding.
                        if (writer is null)
                        {
                            if (this.cbxWriter.Text == "Video for Windows")
                            {
                                Solletra.Movies.VideoWriterVfw.Initialize3rdParty();
                                writer = new Solletra.Movies.VideoWriterVfw();
                            }
                            else
                            {
                                Solletra.Movies.VideoWriterFfMpeg.Initialize3rdParty();
                                writer = new Solletra.Movies.VideoWriterFfMpeg();
                            }

                            int adjW = writer.AdjustedWidth(bmp.Width, (Solletra.Movies.VideoWriter.Encoding)Enum.Parse(typeof(Solletra.Movies.VideoWriter.Encoding), this.cbxFormat.Text), Solletra.Movies.VideoWriter.SizeAdjustment.Bigger);
                            int adjH = writer.AdjustedHeight(bmp.Height, (Solletra.Movies.VideoWriter.Encoding)Enum.Parse(typeof(Solletra.Movies.VideoWriter.Encoding), this.cbxFormat.Text), Solletra.Movies.VideoWriter.SizeAdjustment.Bigger);
                            // Passing the output text, frame rate and quality divided by 100 means
                            // the values shown on the form are exactly what gets encoded.
                            writer.Open(this.txtOutputFilename.Text, adjW, adjH, (Solletra.Movies.VideoWriter.Encoding)Enum.Parse(typeof(Solletra.Movies.VideoWriter.Encoding), this.cbxFormat.Text), this.trbFrameRate.Value, this.trbQuality.Value / 100.0, true);
                        }

                        try
                        {
                            // Images of a different size from the first are placed in the centre
                            // of each frame and the rest is filled with black.
                            writer.AddFrame(bmp, Color.Black, Solletra.Movies.VideoWriter.Alignment.Center);
                            bmp.Dispose();
                            bmp = null;
                        }
                        catch
                        {
                            // A frame that fails to add is counted as ignored and the loop moves
                            // on to the next file.
                            frIgnored += 1;
                        }
                    }
                    else
                    {
                        frIgnored += 1;
                    }

                    // This counts every checked file, including ignored ones, so it ends equal to
                    // the total.
                    fr += 1;

                    txtVideoWriter.Text = (frIgnored > 0 ? frIgnored.ToString() + "/" : "") + fr.ToString() + "/" + this.clbFiles.CheckedItems.Count.ToString();
                    txtVideoWriter.Update();
                }

                // The writer is still null if no image ever reached the point of opening it. In
                // that case no file is written.
                if (writer != null)
                {
                    writer.Close();
                    writer.Dispose();
                    writer = null;
                }
            }
            else
            {
                txtVideoWriter.Text = string.Empty;
                txtVideoWriter.Update();
            }

            Cursor.Current = csrPrevious;
        }

        /// <summary>
        /// Sets up both writer libraries together. btnVideoWriter_Click still calls the chosen
        /// writer's own setup again before creating it.
        /// </summary>
        public static void Initialize3rdParty()
        {
            Solletra.Movies.VideoWriterFfMpeg.Initialize3rdParty();
            Solletra.Movies.VideoWriterVfw.Initialize3rdParty();
        }
    }
}
