// Stand-in of Android.Support.V4.Content (the support library): colours looked up in the app's resources,
// and the FileProvider that the app's manifest declares, handing out content:// URIs for the files under the
// roots of its paths file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.App;
using Android.Content;

namespace Android.Support.V4.Content
{
    public static class ContextCompat
    {
        public static int GetColor(Context context, int id)
        {
            var name = AppResources.NameOf(context, "Color", id);
            var color = AppResources.Values("color").First(e => (string)e.Attribute("name") == name).Value.Trim();
            var argb = Convert.ToUInt32(color.TrimStart('#'), 16);
            return unchecked((int)(color.Length <= 7 ? argb | 0xFF000000 : argb));
        }
    }

    public static class FileProvider
    {
        internal static readonly Dictionary<string, string> Files = new Dictionary<string, string>();

        public static Android.Net.Uri GetUriForFile(Context context, string authority, Java.IO.File file)
        {
            XNamespace android = "http://schemas.android.com/apk/res/android";
            var provider = AppResources.Manifest.Descendants("provider")
                .FirstOrDefault(p => (string)p.Attribute(android + "authorities") == authority)
                ?? throw new ArgumentException("Couldn't find meta-data for provider with authority " + authority);
            var pathsName = ((string)provider.Element("meta-data").Attribute(android + "resource")).Replace("@xml/", "");
            var full = Path.GetFullPath(file.Path);
            foreach (var root in XDocument.Load(AppResources.PathOf("xml", pathsName)).Root.Elements())
            {
                var folder = Path.GetFullPath(Path.Combine(RootOf(root.Name.LocalName), (string)root.Attribute("path") ?? ""));
                if (!full.StartsWith(folder.TrimEnd('/') + "/"))
                    continue;
                // The file's path is not URI-encoded here, unlike FileProvider, which encodes each
                // segment of it.
                var text = "content://" + authority + "/" + (string)root.Attribute("name") + "/" + full.Substring(folder.TrimEnd('/').Length + 1);
                Files[text] = full;
                return Android.Net.Uri.Parse(text);
            }
            throw new ArgumentException("Failed to find configured root that contains " + full);
        }

        static string RootOf(string kind)
        {
            switch (kind)
            {
                case "external-path": return Tablet.ExternalStorage;
                case "files-path": return Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                default: return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), kind);
            }
        }
    }

    /// <summary>The app's resources folder and manifest, as the build copies them beside the program.</summary>
    static class AppResources
    {
        static string Folder => Path.Combine(AppContext.BaseDirectory, "Resources");

        public static XElement Manifest => XDocument.Load(Path.Combine(AppContext.BaseDirectory, "Properties", "AndroidManifest.xml")).Root;

        public static string PathOf(string folder, string name) => Path.Combine(Folder, folder, name + ".xml");

        public static IEnumerable<XElement> Values(string kind) =>
            Directory.GetFiles(Path.Combine(Folder, "values"), "*.xml").SelectMany(f => XDocument.Load(f).Root.Elements(kind));

        /// <summary>The name of a resource id, read from the app's generated Resource class.</summary>
        public static string NameOf(Context context, string kind, int id)
        {
            var type = context.GetType().Assembly.GetTypes().First(t => t.FullName.EndsWith(".Resource+" + kind));
            return type.GetFields().First(f => f.IsLiteral && (int)f.GetRawConstantValue() == id).Name;
        }
    }
}
