using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Solletra.Win.LocalSystem.OpenWindows
{
    /// <summary>
    /// A borderless window over the whole primary screen, kept behind the program's other
    /// windows, that covers the desktop with a colour or a wallpaper image.
    /// </summary>
    public class HijackDesktopForm : Form
    {
        public HijackDesktopForm(string title, Color? backColor, string wallpaperFilePath)
        {
            Text = title;
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Bounds = Screen.PrimaryScreen.Bounds;
            BackColor = backColor ?? Color.Black;
            if (!string.IsNullOrEmpty(wallpaperFilePath) && File.Exists(wallpaperFilePath))
            {
                BackgroundImage = Image.FromFile(wallpaperFilePath);
                BackgroundImageLayout = ImageLayout.Stretch;
            }
        }

        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            SendToBack();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                BackgroundImage?.Dispose();
            base.Dispose(disposing);
        }
    }
}
