// Stand-in of Android.OS, Android.Net, Android.Runtime, Android.Provider, Android.Media, Java.IO and Java.Util
// (Mono.Android): bundles, the shared storage of the device, URIs mapped to files, the default locale.
using System;
using System.Collections.Generic;
using System.IO;
using Android.App;

namespace Android.OS
{
    public class Bundle
    {
        readonly Dictionary<string, object> _values = new Dictionary<string, object>();
        public IEnumerable<string> Keys => _values.Keys;
        public void Put(string key, object value) { _values[key] = value; }
        public object Get(string key) => _values.TryGetValue(key, out var v) ? v : null;
        public int GetInt(string key) => _values.TryGetValue(key, out var v) && v is int i ? i : 0;
    }

    public static class Environment
    {
        public const string MediaMounted = "mounted";
        public static Java.IO.File ExternalStorageDirectory => new Java.IO.File(Tablet.ExternalStorage);
        /// <summary>
        /// Always reports mounted in this stub, unlike Android, which gives the storage's current
        /// state, such as unmounted or removed.
        /// </summary>
        public static string ExternalStorageState => MediaMounted;
    }

    public static class Process
    {
        public static int MyPid() => System.Diagnostics.Process.GetCurrentProcess().Id;

        /// <summary>The app asked to end its own process: the host is told and stops running it.</summary>
        public static void KillProcess(int pid) { Tablet.Finished = true; }
    }
}

namespace Android.Net
{
    public class Uri
    {
        readonly string _text;
        Uri(string text) { _text = text; }

        public static Uri Parse(string text) => new Uri(text);
        public static Uri FromFile(Java.IO.File file) => new Uri("file://" + System.IO.Path.GetFullPath(file.Path));

        public string Scheme => _text.Contains(":") ? _text.Substring(0, _text.IndexOf(':')) : null;

        public string Path
        {
            get
            {
                var rest = _text.Substring(_text.IndexOf(':') + 1);
                if (!rest.StartsWith("//")) return rest;
                var slash = rest.IndexOf('/', 2);
                return slash < 0 ? "" : rest.Substring(slash);
            }
        }

        /// <summary>The file behind a file:// URI, or behind a content:// URI that a FileProvider handed out.</summary>
        public string ToFilePath()
        {
            if (Scheme == "file") return Path;
            if (Android.Support.V4.Content.FileProvider.Files.TryGetValue(_text, out var file)) return file;
            throw new FileNotFoundException("No content provider for " + _text);
        }

        public override string ToString() => _text;
    }
}

namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        public static void UpdateIdValues() { }
    }
}

namespace Android.Provider
{
    public static class MediaStore
    {
    }
}

namespace Android.Media
{
    public class ExifInterface
    {
    }
}

namespace Java.IO
{
    public class File
    {
        public File(string path) { Path = path; }
        public string Path { get; }
        public bool Exists() => System.IO.File.Exists(Path) || Directory.Exists(Path);
        /// <summary>
        /// Changes no permission here and only reports whether the path exists, unlike Java, which
        /// sets the read permission and returns whether that succeeded.
        /// </summary>
        public bool SetReadable(bool readable) => Exists();
        public bool SetReadable(bool readable, bool ownerOnly) => Exists();
    }
}

namespace Java.Util
{
    public class Locale
    {
        readonly string _name;
        Locale(string name) { _name = name; }
        public static Locale Default => new Locale(Tablet.Locale);
        public override string ToString() => _name;
    }
}
