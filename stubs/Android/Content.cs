// Stand-in of Android.Content, Android.Content.PM and Android.Content.Res (Mono.Android): contexts, intents as
// property bags, a content resolver mapping file and FileProvider URIs to files, the package manager answering
// from the device's table of installed apps, and the display metrics the device is given.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.App;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Util;

namespace Android.Content
{
    public class Context
    {
        public string PackageName => Tablet.PackageName;
        public PackageManager PackageManager { get; } = new PackageManager();
        public ContentResolver ContentResolver { get; } = new ContentResolver();
        public Resources Resources => Resources.System;

        public void StartActivity(Intent intent)
        {
            Tablet.StartedActivities.Add(intent);
        }
    }

    [Flags]
    public enum ActivityFlags { GrantReadUriPermission = 1, NewTask = 0x10000000, NoHistory = 0x40000000 }

    public class Intent
    {
        public const string ActionSend = "android.intent.action.SEND";
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionCreateDocument = "android.intent.action.CREATE_DOCUMENT";
        public const string CategoryOpenable = "android.intent.category.OPENABLE";
        public const string ExtraStream = "android.intent.extra.STREAM";
        public const string ExtraSubject = "android.intent.extra.SUBJECT";
        public const string ExtraTitle = "android.intent.extra.TITLE";

        public Intent() { }
        public Intent(string action) { Action = action; }

        public string Action { get; set; }
        public string Type { get; private set; }
        public ClipData ClipData { get; set; }
        public Android.Net.Uri Data { get; set; }
        public ComponentName Component { get; private set; }
        public ActivityFlags Flags { get; private set; }
        public List<string> Categories { get; } = new List<string>();
        public Bundle Extras { get; } = new Bundle();

        /// <summary>
        /// SetType keeps Data and SetData keeps Type, where Android's SetType clears the data and
        /// SetData clears the type; SetDataAndType sets both either way.
        /// </summary>
        public Intent SetType(string type) { Type = type; return this; }
        public Intent SetData(Android.Net.Uri data) { Data = data; return this; }
        public Intent SetDataAndType(Android.Net.Uri data, string type) { Data = data; Type = type; return this; }
        public Intent SetComponent(ComponentName component) { Component = component; return this; }
        public Intent AddCategory(string category) { Categories.Add(category); return this; }
        public Intent AddFlags(ActivityFlags flags) { Flags |= flags; return this; }
        public Intent PutExtra(string name, string value) { Extras.Put(name, value); return this; }
        public Intent PutExtra(string name, int value) { Extras.Put(name, value); return this; }
        public Intent PutExtra(string name, Android.Net.Uri value) { Extras.Put(name, value); return this; }
        public string GetStringExtra(string name) => Extras.Get(name) as string;
        public object GetParcelableExtra(string name) => Extras.Get(name);

        public override string ToString()
        {
            var parts = new List<string>();
            if (Action != null) parts.Add("act=" + Action);
            if (Type != null) parts.Add("typ=" + Type);
            if (Data != null) parts.Add("dat=" + Data);
            if (Component != null) parts.Add("cmp=" + Component);
            parts.AddRange(Extras.Keys.Select(k => k + "=" + Extras.Get(k)));
            return "Intent { " + string.Join(" ", parts) + " }";
        }
    }

    public class ClipData
    {
        readonly List<Item> _items = new List<Item>();
        public ClipData(Item item) { _items.Add(item); }
        public Item GetItemAt(int index) => _items[index];

        public class Item
        {
            public Item(Android.Net.Uri uri) { Uri = uri; }
            public Android.Net.Uri Uri { get; }
        }
    }

    public class ComponentName
    {
        public ComponentName(string package, string className) { PackageName = package; ClassName = className; }
        public string PackageName { get; }
        public string ClassName { get; }
        public override string ToString() => PackageName + "/" + ClassName;
    }

    public class ContentResolver
    {
        /// <summary>
        /// Both open the URI's file directly through System.IO, where Android goes through the
        /// content provider behind the URI.
        /// </summary>
        public Stream OpenInputStream(Android.Net.Uri uri) => File.OpenRead(uri.ToFilePath());
        public Stream OpenOutputStream(Android.Net.Uri uri) => File.Create(uri.ToFilePath());
    }
}

namespace Android.Content.PM
{
    [Flags]
    public enum ConfigChanges { Orientation = 0x80, ScreenSize = 0x400 }

    public enum ScreenOrientation { Unspecified = -1, Landscape = 0, Portrait = 1 }

    [Flags]
    public enum PackageInfoFlags { Activities = 1 }

    public class PackageInfo
    {
        public string VersionName { get; set; }
    }

    public class ResolveInfo
    {
    }

    public class PackageManager
    {
        /// <summary>
        /// Ignores its arguments and gives Tablet.VersionName for any package name, where Android
        /// throws NameNotFoundException for a package that is not installed.
        /// </summary>
        public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
        {
            return new PackageInfo { VersionName = Tablet.VersionName };
        }

        /// <summary>
        /// Filters only by the intent's component, an intent without one matching every installed
        /// entry, and ignores action, categories and flags, where Android matches intent filters.
        /// </summary>
        public IList<ResolveInfo> QueryIntentActivities(Intent intent, PackageInfoFlags flags)
        {
            return Tablet.InstalledActivities
                .Where(a => intent.Component == null || a == intent.Component.ToString())
                .Select(a => new ResolveInfo()).ToList();
        }

        public Intent GetLaunchIntentForPackage(string packageName)
        {
            if (!Tablet.InstalledPackages.Contains(packageName))
                return null;
            var intent = new Intent("android.intent.action.MAIN");
            intent.AddCategory("android.intent.category.LAUNCHER");
            return intent.SetComponent(new ComponentName(packageName, packageName + ".MainActivity"));
        }
    }
}

namespace Android.Content.Res
{
    public class Resources
    {
        public static Resources System { get; } = new Resources();

        public DisplayMetrics DisplayMetrics => new DisplayMetrics
        {
            Density = Tablet.Density,
            WidthPixels = Tablet.WidthPixels,
            HeightPixels = Tablet.HeightPixels
        };
    }
}

namespace Android.Util
{
    public class DisplayMetrics
    {
        public float Density;
        public int WidthPixels;
        public int HeightPixels;
    }
}
