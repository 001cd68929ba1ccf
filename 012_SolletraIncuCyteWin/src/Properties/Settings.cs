/*
 * Holds the desktop program's settings on one shared instance, read and written through the base
 * class's string-keyed indexer. Application-scoped properties are read-only here: their values
 * come from the executable's config file, or from the DefaultSettingValue text converted to the
 * property's type. User-scoped properties also have setters. A setter changes only the value in
 * memory, and the value reaches the user's settings file when Save of ApplicationSettingsBase is
 * called. A form reads its last choices on opening and sets them again after the user has chosen,
 * so what it saved comes back on the next run.
 */
using System.Configuration;

namespace Solletra.IncuCyte.Win.Properties
{
    /// <summary>
    /// The desktop program's settings: files it names beside the executable (program settings)
    /// and the user's last choices in its forms, kept between runs in the user's settings file.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized makes indexer access on this one instance thread-safe, so any thread can
        /// read or set values through Default.
        /// </summary>
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        /// <summary>Template database of a definition export, relative to the executable's folder.</summary>
        [ApplicationScopedSetting, DefaultSettingValue("Data/DB/ProcDefExportTemplate.sdf")]
        public string ProcDefExportTemplateSdfRelativeFileName
        {
            // The indexer key must match the property name. nameof keeps the two in step within
            // the code, but renaming a property leaves any value stored under the old name in a
            // config or user settings file unread.
            get => (string)this[nameof(ProcDefExportTemplateSdfRelativeFileName)];
        }

        /// <summary>The user manual beside the executable.</summary>
        [ApplicationScopedSetting, DefaultSettingValue("IncuCyte User Manual.pdf")]
        public string UserManualName
        {
            // The getter unboxes with a cast, so a stored value of another type throws
            // InvalidCastException here rather than falling back to the default.
            get => (string)this[nameof(UserManualName)];
        }

        /// <summary>A manual to open instead, if that file exists beside the executable.</summary>
        [ApplicationScopedSetting, DefaultSettingValue("")]
        public string UserManualNameOverride
        {
            // This stays empty until a config file sets it.
            get => (string)this[nameof(UserManualNameOverride)];
        }

        /// <summary>-3 turns on the power-user behaviour (MainForm.IsPowerUser).</summary>
        [ApplicationScopedSetting, DefaultSettingValue("0")]
        public int PowerUserMode
        {
            // The default text "0" is converted to int, so the power-user value -3 never applies
            // unless a config file sets it.
            get => (int)this[nameof(PowerUserMode)];
        }

        /// <summary>Whether a finished movie export says so and offers to open its folder.</summary>
        [UserScopedSetting, DefaultSettingValue("True")]
        public bool ShowMovieMessageBoxes
        {
            // This is user-scoped with a default of True, so a new user sees the messages until
            // the setter turns them off and the settings are saved.
            get => (bool)this[nameof(ShowMovieMessageBoxes)];
            // Setting the value changes it only in memory until Save is called, so a crash before
            // saving loses the choice.
            set => this[nameof(ShowMovieMessageBoxes)] = value;
        }

        /// <summary>Text the configurator's titles show instead of the version description.</summary>
        [ApplicationScopedSetting, DefaultSettingValue("")]
        public string Config_BuildDescriptionOverride
        {
            // This is application-scoped, so the user cannot change it at run time through this
            // class. An empty value leaves the titles to show the version description.
            get => (string)this[nameof(Config_BuildDescriptionOverride)];
        }

        /// <summary>Where the configurator keeps the state of its last run.</summary>
        [ApplicationScopedSetting, DefaultSettingValue("Data/Config/LastConfigState.xml")]
        public string Config_LastConfigStateFilePath
        {
            // This is a relative path like the template database above, and application-scoped, so
            // every user of the executable shares the same location.
            get => (string)this[nameof(Config_LastConfigStateFilePath)];
        }

        /// <summary>
        /// These five properties keep the last folder the user picked in each of the licensor's
        /// file dialogs. Each starts empty, meaning no folder has been remembered yet.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("")]
        public string Licensor_LastOutDir
        {
            get => (string)this[nameof(Licensor_LastOutDir)];
            set => this[nameof(Licensor_LastOutDir)] = value;
        }

        /// <summary>
        /// This is the folder of the last licence import, kept apart from the output folder so each
        /// dialog reopens where it was last used.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("")]
        public string Licensor_LastImportLicenseDir
        {
            get => (string)this[nameof(Licensor_LastImportLicenseDir)];
            set => this[nameof(Licensor_LastImportLicenseDir)] = value;
        }

        /// <summary>
        /// This is the folder from which an IncuCyte ID was last loaded.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("")]
        public string Licensor_LastLoadIncuCyteIdDir
        {
            get => (string)this[nameof(Licensor_LastLoadIncuCyteIdDir)];
            set => this[nameof(Licensor_LastLoadIncuCyteIdDir)] = value;
        }

        /// <summary>
        /// The warranty source and destination folders are remembered separately, so a copy from
        /// one place to another needs no browsing on the next run.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("")]
        public string Licensor_LastWarrantySourceDir
        {
            get => (string)this[nameof(Licensor_LastWarrantySourceDir)];
            set => this[nameof(Licensor_LastWarrantySourceDir)] = value;
        }

        /// <summary>
        /// This is the destination folder of the last warranty operation.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("")]
        public string Licensor_LastWarrantyDestDir
        {
            get => (string)this[nameof(Licensor_LastWarrantyDestDir)];
            set => this[nameof(Licensor_LastWarrantyDestDir)] = value;
        }

        /// <summary>
        /// The TIFF tag form's last width and length default to -1 until a value is stored.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("-1")]
        public int SnTiffTagsCreateForm_LastWidth
        {
            get => (int)this[nameof(SnTiffTagsCreateForm_LastWidth)];
            set => this[nameof(SnTiffTagsCreateForm_LastWidth)] = value;
        }

        /// <summary>
        /// This has the same -1 default as the width.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("-1")]
        public int SnTiffTagsCreateForm_LastLength
        {
            get => (int)this[nameof(SnTiffTagsCreateForm_LastLength)];
            set => this[nameof(SnTiffTagsCreateForm_LastLength)] = value;
        }

        /// <summary>
        /// The default text "-1" is converted to double when the setting is first read.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("-1")]
        public double SnTiffTagsCreateForm_LastXResolution
        {
            get => (double)this[nameof(SnTiffTagsCreateForm_LastXResolution)];
            set => this[nameof(SnTiffTagsCreateForm_LastXResolution)] = value;
        }

        /// <summary>
        /// This mirrors the X resolution: it defaults to -1 and is user-scoped.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("-1")]
        public double SnTiffTagsCreateForm_LastYResolution
        {
            get => (double)this[nameof(SnTiffTagsCreateForm_LastYResolution)];
            set => this[nameof(SnTiffTagsCreateForm_LastYResolution)] = value;
        }

        /// <summary>
        /// The sample value limits are stored as text, not numbers, so an empty default is possible
        /// and any parsing happens where they are read.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("")]
        public string SnTiffTagsCreateForm_LastMinSampleValue
        {
            get => (string)this[nameof(SnTiffTagsCreateForm_LastMinSampleValue)];
            set => this[nameof(SnTiffTagsCreateForm_LastMinSampleValue)] = value;
        }

        /// <summary>
        /// This pairs with the minimum sample value above and is stored the same way.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("")]
        public string SnTiffTagsCreateForm_LastMaxSampleValue
        {
            get => (string)this[nameof(SnTiffTagsCreateForm_LastMaxSampleValue)];
            set => this[nameof(SnTiffTagsCreateForm_LastMaxSampleValue)] = value;
        }

        /// <summary>
        /// The compression choice is stored as text and is empty until the form saves one.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("")]
        public string SnTiffTagsCreateForm_LastCompression
        {
            get => (string)this[nameof(SnTiffTagsCreateForm_LastCompression)];
            set => this[nameof(SnTiffTagsCreateForm_LastCompression)] = value;
        }

        /// <summary>
        /// Tiling starts on (True) for a user who has never changed it.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("True")]
        public bool SnTiffTagsCreateForm_LastTile
        {
            get => (bool)this[nameof(SnTiffTagsCreateForm_LastTile)];
            set => this[nameof(SnTiffTagsCreateForm_LastTile)] = value;
        }

        /// <summary>
        /// The image GUID is kept as a string and is not parsed or checked here.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("")]
        public string SnTiffTagsCreateForm_LastSolletraImageGuid
        {
            get => (string)this[nameof(SnTiffTagsCreateForm_LastSolletraImageGuid)];
            set => this[nameof(SnTiffTagsCreateForm_LastSolletraImageGuid)] = value;
        }

        /// <summary>
        /// This is the last metadata text typed into the form, kept whole.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("")]
        public string SnTiffTagsCreateForm_LastSolletraMetadata
        {
            get => (string)this[nameof(SnTiffTagsCreateForm_LastSolletraMetadata)];
            set => this[nameof(SnTiffTagsCreateForm_LastSolletraMetadata)] = value;
        }

        /// <summary>
        /// The FreeImage.NET options default to off (False).
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool SnTiffTagsCreateForm_LastTryFreeImageNet
        {
            get => (bool)this[nameof(SnTiffTagsCreateForm_LastTryFreeImageNet)];
            set => this[nameof(SnTiffTagsCreateForm_LastTryFreeImageNet)] = value;
        }

        /// <summary>
        /// This is the JPEG-accuracy variant of the FreeImage.NET choice above, also off by
        /// default.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool SnTiffTagsCreateForm_LastTryFreeImageNetJpegAccurate
        {
            get => (bool)this[nameof(SnTiffTagsCreateForm_LastTryFreeImageNetJpegAccurate)];
            set => this[nameof(SnTiffTagsCreateForm_LastTryFreeImageNetJpegAccurate)] = value;
        }

        /// <summary>
        /// Mask colour replacement defaults to off.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool SnTiffTagsCreateForm_LastMaskColorReplacement
        {
            get => (bool)this[nameof(SnTiffTagsCreateForm_LastMaskColorReplacement)];
            set => this[nameof(SnTiffTagsCreateForm_LastMaskColorReplacement)] = value;
        }

        /// <summary>
        /// This chooses the direction of mask colour replacement and defaults to False.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool SnTiffTagsCreateForm_LastMaskColorReplacementToHigh
        {
            get => (bool)this[nameof(SnTiffTagsCreateForm_LastMaskColorReplacementToHigh)];
            set => this[nameof(SnTiffTagsCreateForm_LastMaskColorReplacementToHigh)] = value;
        }
    }
}
