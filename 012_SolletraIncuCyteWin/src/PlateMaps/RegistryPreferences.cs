using System.ComponentModel;
using System.Drawing;
using Microsoft.Win32;

namespace Solletra.IncuCyte.Win.PlateMaps
{
    /// <summary>
    /// Per-user display preferences of this machine, kept in the current user's registry hive.
    /// </summary>
    public class RegistryPreferences
    {
        private const string KeyPath = @"Software\Solletra\IncuCyte\Preferences";
        private const string PlateMapEditorFontName = "PlateMapEditorFont";

        public static RegistryPreferences One { get; } = new RegistryPreferences();

        private readonly TypeConverter _fontConverter = TypeDescriptor.GetConverter(typeof(Font));

        /// <summary>
        /// The font of plate map grids; the default control font until the user picks one.
        /// </summary>
        public Font PlateMapEditorFont
        {
            get
            {
                using (var key = Registry.CurrentUser.OpenSubKey(KeyPath))
                {
                    var text = key?.GetValue(PlateMapEditorFontName) as string;
                    return string.IsNullOrEmpty(text)
                        ? SystemFonts.DefaultFont
                        : (Font)_fontConverter.ConvertFromInvariantString(text);
                }
            }
            set
            {
                using (var key = Registry.CurrentUser.CreateSubKey(KeyPath))
                {
                    key.SetValue(PlateMapEditorFontName, _fontConverter.ConvertToInvariantString(value));
                }
            }
        }
    }
}
