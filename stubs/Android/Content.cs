// Stand-in for Android (Mono.Android): Android.Content, Android.Content.PM and Android.Content.Res. Resources
// come from the app's res/ folder (copied beside the program) and its resource id class.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content.PM;
using Android.Content.Res;

namespace Android.Content
{
    public abstract class Context : Java.Lang.Object
    {
        public abstract Resources Resources { get; }

        public abstract PackageManager PackageManager { get; }

        public abstract string PackageName { get; }

        public abstract Java.IO.File CacheDir { get; }

        public abstract void StartActivity(Intent intent);
    }

    public class ContextWrapper : Context
    {
        private Context _base;

        public Context BaseContext => _base;

        protected void AttachBaseContext(Context @base)
        {
            _base = @base;
        }

        public override Resources Resources => _base.Resources;

        public override PackageManager PackageManager => _base.PackageManager;

        public override string PackageName => _base.PackageName;

        public override Java.IO.File CacheDir => _base.CacheDir;

        public override void StartActivity(Intent intent)
        {
            _base.StartActivity(intent);
        }
    }

    [Flags]
    public enum ActivityFlags
    {
        NoAnimation = 0x10000,
    }

    public class Intent : Java.Lang.Object
    {
        /// <summary>
        /// The context argument is ignored and the component is kept as a Type, whereas Android
        /// builds a ComponentName from the context's package and the class.
        /// </summary>
        public Intent(Context packageContext, Type type)
        {
            Component = type;
        }

        public Type Component { get; }

        public ActivityFlags Flags { get; private set; }

        public Intent AddFlags(ActivityFlags flags)
        {
            Flags |= flags;
            return this;
        }
    }

    public interface IDialogInterface
    {
        void Cancel();

        void Dismiss();
    }
}

namespace Android.Content.PM
{
    public enum ScreenOrientation
    {
        Unspecified = -1,
        Landscape = 0,
        Portrait = 1,
    }

    [Flags]
    public enum PackageInfoFlags
    {
        Signatures = 0x40,
    }

    public class Signature : Java.Lang.Object
    {
        private readonly byte[] _signature;

        public Signature(byte[] signature)
        {
            _signature = signature;
        }

        public string ToCharsString()
        {
            return string.Concat(_signature.Select(b => b.ToString("x2")));
        }
    }

    public class PackageInfo : Java.Lang.Object
    {
        public string PackageName { get; set; }

        public int VersionCode { get; set; }

        public string VersionName { get; set; }

        public IList<Signature> Signatures { get; set; }
    }

    /// <summary>
    /// Answers from AndroidManifest.xml: the installed app's (beside the program, unsigned here) or one
    /// inside a package archive (a zip holding the manifest in plain XML and its signing blocks under
    /// META-INF).
    /// </summary>
    public class PackageManager : Java.Lang.Object
    {
        private readonly string _manifestPath;

        internal PackageManager(string manifestPath)
        {
            _manifestPath = manifestPath;
        }

        public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
        {
            var info = ReadManifest(XDocument.Load(_manifestPath));
            if (info.PackageName != packageName)
            {
                throw new NameNotFoundException(packageName);
            }
            // The flags are ignored and the signature list is always empty, whereas Android with
            // the signatures flag returns the installed app's signing certificates.
            info.Signatures = new List<Signature>();
            return info;
        }

        public PackageInfo GetPackageArchiveInfo(string archiveFilePath, PackageInfoFlags flags)
        {
            try
            {
                using (var archive = ZipFile.OpenRead(archiveFilePath))
                {
                    var manifest = archive.GetEntry("AndroidManifest.xml");
                    if (manifest == null)
                    {
                        return null;
                    }
                    PackageInfo info;
                    using (var stream = manifest.Open())
                    {
                        info = ReadManifest(XDocument.Load(stream));
                    }
                    // Each signature holds the raw bytes of a META-INF signature block file, where
                    // Android gives the encoded signing certificate, so ToCharsString yields a
                    // different value.
                    info.Signatures = archive.Entries
                        .Where(e => e.FullName.StartsWith("META-INF/") && (e.Name.EndsWith(".RSA") || e.Name.EndsWith(".DSA") || e.Name.EndsWith(".EC")))
                        .Select(e => new Signature(ReadAll(e)))
                        .ToList();
                    return info;
                }
            }
            catch (Exception)
            {
                // A missing or unreadable archive gives no package, as on Android.
                return null;
            }
        }

        internal string OwnPackageName => ReadManifest(XDocument.Load(_manifestPath)).PackageName;

        private static byte[] ReadAll(ZipArchiveEntry entry)
        {
            using (var stream = entry.Open())
            using (var memory = new MemoryStream())
            {
                stream.CopyTo(memory);
                return memory.ToArray();
            }
        }

        private static PackageInfo ReadManifest(XDocument manifest)
        {
            XNamespace android = "http://schemas.android.com/apk/res/android";
            var root = manifest.Root;
            return new PackageInfo
            {
                PackageName = (string)root.Attribute("package"),
                VersionCode = (int?)root.Attribute(android + "versionCode") ?? 0,
                VersionName = (string)root.Attribute(android + "versionName"),
            };
        }

        public class NameNotFoundException : Exception
        {
            public NameNotFoundException(string name) : base(name)
            {
            }
        }
    }
}

namespace Android.Content.Res
{
    public partial class Resources : Java.Lang.Object
    {
        internal Resources(ResourceTable table)
        {
            Table = table;
        }

        internal ResourceTable Table { get; }

        public string GetString(int id)
        {
            return Table.GetString(id);
        }

        public Android.Graphics.Color GetColor(int id)
        {
            return Android.Graphics.Color.ParseColor(Table.Value("color", Table.Name("Color", id)));
        }
    }

    /// <summary>
    /// Ties the app's resource id class to the files under res/: an id's name in the class is the name of
    /// its file or value.
    /// </summary>
    internal sealed class ResourceTable
    {
        private static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";
        private readonly Dictionary<string, Dictionary<int, string>> _names = new Dictionary<string, Dictionary<int, string>>();
        private readonly Dictionary<string, Dictionary<string, int>> _ids = new Dictionary<string, Dictionary<string, int>>();
        private readonly Dictionary<string, string> _values = new Dictionary<string, string>();

        internal ResourceTable(Assembly application)
        {
            var designer = application.GetCustomAttributes(typeof(Android.Runtime.ResourceDesignerAttribute), false)
                .Cast<Android.Runtime.ResourceDesignerAttribute>().Single();
            foreach (var kind in application.GetType(designer.FullName, true).GetNestedTypes())
            {
                var fields = kind.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(int)).ToList();
                _names[kind.Name] = fields.ToDictionary(f => (int)f.GetRawConstantValue(), f => f.Name);
                _ids[kind.Name] = fields.ToDictionary(f => f.Name, f => (int)f.GetRawConstantValue());
            }

            ResDirectory = new[] { AppDomain.CurrentDomain.BaseDirectory, Path.GetDirectoryName(new Uri(application.CodeBase).LocalPath) }
                .Select(dir => Path.Combine(dir, "res"))
                .First(Directory.Exists);
            foreach (var file in Directory.GetFiles(Path.Combine(ResDirectory, "values"), "*.xml"))
            {
                foreach (var element in XDocument.Load(file).Root.Elements())
                {
                    _values[element.Name.LocalName + "/" + (string)element.Attribute("name")] = Unescape(element.Value);
                }
            }
        }

        internal string ResDirectory { get; }

        internal string ManifestPath => Path.Combine(Path.GetDirectoryName(ResDirectory), "AndroidManifest.xml");

        internal string Name(string kind, int id)
        {
            if (_names.TryGetValue(kind, out var names) && names.TryGetValue(id, out var name))
            {
                return name;
            }
            throw new Resources.NotFoundException(string.Format("{0} resource ID #0x{1:x}", kind, id));
        }

        internal int Id(string kind, string name)
        {
            return _ids[kind][name.Replace('.', '_')];
        }

        internal string GetString(int id)
        {
            return Value("string", Name("String", id));
        }

        internal string Value(string kind, string name)
        {
            if (_values.TryGetValue(kind + "/" + name, out var value))
            {
                return value;
            }
            throw new Resources.NotFoundException(kind + "/" + name);
        }

        internal XDocument LoadXml(string folder, string kind, int id)
        {
            return XDocument.Load(Path.Combine(ResDirectory, folder, Name(kind, id) + ".xml"));
        }

        /// <summary>
        /// The value of an android: attribute, with "@string/name" references looked up.
        /// </summary>
        internal string Attribute(XElement element, string name)
        {
            var value = (string)element.Attribute(AndroidNs + name);
            if (value != null && value.StartsWith("@string/"))
            {
                return Value("string", value.Substring("@string/".Length));
            }
            return value;
        }

        private static string Unescape(string text)
        {
            return text.Replace("\\n", "\n").Replace("\\'", "'").Replace("\\\"", "\"").Replace("\\t", "\t");
        }
    }
}

namespace Android.Content.Res
{
    public partial class Resources
    {
        public class NotFoundException : Exception
        {
            public NotFoundException(string name) : base(name)
            {
            }
        }
    }
}
