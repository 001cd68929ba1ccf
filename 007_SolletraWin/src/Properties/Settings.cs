using System.Configuration;

namespace Solletra.Win.Properties
{
    /// <summary>
    /// The user's last choices in the images-to-video form, kept between runs in the user's
    /// settings file, and the file types it lists (program settings, read only).
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        [UserScopedSetting, DefaultSettingValue("")]
        public string ImagesToVideoForm_LastFolder
        {
            get => (string)this[nameof(ImagesToVideoForm_LastFolder)];
            set => this[nameof(ImagesToVideoForm_LastFolder)] = value;
        }

        [UserScopedSetting, DefaultSettingValue("")]
        public string ImagesToVideoForm_LastOutputFilename
        {
            get => (string)this[nameof(ImagesToVideoForm_LastOutputFilename)];
            set => this[nameof(ImagesToVideoForm_LastOutputFilename)] = value;
        }

        [UserScopedSetting, DefaultSettingValue("Mpeg4")]
        public string ImagesToVideoForm_LastFormat
        {
            get => (string)this[nameof(ImagesToVideoForm_LastFormat)];
            set => this[nameof(ImagesToVideoForm_LastFormat)] = value;
        }

        [UserScopedSetting, DefaultSettingValue("FFmpeg")]
        public string ImagesToVideoForm_LastWriter
        {
            get => (string)this[nameof(ImagesToVideoForm_LastWriter)];
            set => this[nameof(ImagesToVideoForm_LastWriter)] = value;
        }

        /// <summary>Frames per second, 1 to 50 as the form's track bar allows.</summary>
        [UserScopedSetting, DefaultSettingValue("10")]
        public int ImagesToVideoForm_LastFrameRate
        {
            get => (int)this[nameof(ImagesToVideoForm_LastFrameRate)];
            set => this[nameof(ImagesToVideoForm_LastFrameRate)] = value;
        }

        /// <summary>Quality 0 to 100, as the form's track bar (0 to 10000) divided by 100.</summary>
        [UserScopedSetting, DefaultSettingValue("75")]
        public double ImagesToVideoForm_LastQuality
        {
            get => (double)this[nameof(ImagesToVideoForm_LastQuality)];
            set => this[nameof(ImagesToVideoForm_LastQuality)] = value;
        }

        /// <summary>Extensions (lower case, with the dot) of the files that are checked when listed.</summary>
        [ApplicationScopedSetting, DefaultSettingValue(".bmp;.jpg;.jpeg;.png;.tif;.tiff;.gif")]
        public string ImagesToVideoForm_FileTypesCheck
        {
            get => (string)this[nameof(ImagesToVideoForm_FileTypesCheck)];
        }

        /// <summary>Extensions of the files that are not listed at all.</summary>
        [ApplicationScopedSetting, DefaultSettingValue(".db;.ini;.txt;.xml;.avi;.mp4;.mpg;.mpeg;.wmv")]
        public string ImagesToVideoForm_FileTypesIgnore
        {
            get => (string)this[nameof(ImagesToVideoForm_FileTypesIgnore)];
        }
    }
}
