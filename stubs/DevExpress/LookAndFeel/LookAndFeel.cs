// Stand-in for DevExpress.LookAndFeel and DevExpress.Skins: the look-and-feel settings only hold
// their values (styling); the skin manager records the skins an assembly offers.
using System;
using System.Collections.Generic;
using System.Reflection;
using DevExpress.Utils.Drawing;

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, WindowsXP, Skin }

    /// <summary>The painters that draw the parts of a control in the current style.</summary>
    public class LookAndFeelPainters
    {
        public ButtonObjectPainter Button { get; } = new ButtonObjectPainter();
    }

    public class UserLookAndFeel : Skins.ISkinProvider
    {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel(null);

        public UserLookAndFeel(object ownerControl)
        {
            OwnerControl = ownerControl;
        }

        public event EventHandler StyleChanged;

        public object OwnerControl { get; internal set; }
        public bool UseDefaultLookAndFeel { get; set; } = true;
        public bool UseWindowsXPTheme { get; set; }

        /// <summary>The look and feel in effect: this one, or the default when it uses the default.</summary>
        public UserLookAndFeel ActiveLookAndFeel => UseDefaultLookAndFeel && this != Default ? Default : this;
        public LookAndFeelStyle Style { get => _style; set { _style = value; StyleChanged?.Invoke(this, EventArgs.Empty); } }
        public string SkinName { get => _skinName; set { _skinName = value; StyleChanged?.Invoke(this, EventArgs.Empty); } }
        public LookAndFeelPainters Painter { get; } = new LookAndFeelPainters();

        private LookAndFeelStyle _style = LookAndFeelStyle.Skin;
        private string _skinName = "DevExpress Style";

        public void SetUltraFlatStyle()
        {
            UseDefaultLookAndFeel = false;
            Style = LookAndFeelStyle.UltraFlat;
        }

        public void SetSkinStyle(string skinName)
        {
            UseDefaultLookAndFeel = false;
            Style = LookAndFeelStyle.Skin;
            SkinName = skinName;
        }

        public void Assign(UserLookAndFeel source)
        {
            UseDefaultLookAndFeel = source.UseDefaultLookAndFeel;
            _style = source._style;
            _skinName = source._skinName;
            StyleChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}

namespace DevExpress.Skins
{
    /// <summary>
    /// Registers the skins of a skin assembly: every public type with a SkinInfo* property that
    /// returns { display name, resource prefix } adds one skin name.
    /// </summary>
    public class SkinManager
    {
        public static SkinManager Default { get; } = new SkinManager();

        private readonly Dictionary<string, string> _skins = new Dictionary<string, string>();

        public static void DisableFormSkins() => FormSkinsEnabled = false;

        public static bool FormSkinsEnabled { get; private set; } = true;

        public IEnumerable<string> SkinNames => _skins.Keys;

        public void RegisterAssembly(Assembly assembly)
        {
            foreach (Type type in assembly.GetExportedTypes())
            {
                if (type.IsAbstract || type.GetConstructor(Type.EmptyTypes) == null)
                    continue;
                object instance = null;
                foreach (PropertyInfo property in type.GetProperties())
                {
                    if (!property.Name.StartsWith("SkinInfo") || property.PropertyType != typeof(string[]))
                        continue;
                    instance = instance ?? Activator.CreateInstance(type);
                    if (property.GetValue(instance) is string[] info && info.Length > 0)
                        _skins[info[0]] = info.Length > 1 ? info[1] : string.Empty;
                }
            }
        }
    }

    /// <summary>Something that names the skin to paint with.</summary>
    public interface ISkinProvider
    {
        string SkinName { get; }
    }
}

namespace DevExpress.UserSkins
{
    /// <summary>The extra skins: registering them only makes their names known (skins only style).</summary>
    public static class BonusSkins
    {
        public static void Register() { }
    }
}
