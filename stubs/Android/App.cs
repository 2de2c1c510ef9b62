// Stand-in of Android.App (Mono.Android): the activity with the lifecycle entry points the host calls, the
// application context and the manifest attributes.
using System;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Views;

namespace Android.App
{
    public enum Result { Canceled = 0, Ok = -1, FirstUser = 1 }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public bool MainLauncher { get; set; }
        public ConfigChanges ConfigurationChanges { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions) { Actions = actions; }
        public string[] Actions { get; }
        public string[] Categories { get; set; }
        public string DataMimeType { get; set; }
    }

    public static class Application
    {
        /// <summary>
        /// Gives the last activity constructed, where Mono.Android's Application.Context is the
        /// application's own context.
        /// </summary>
        public static Context Context => Activity.Current;
    }

    public class Activity : Context
    {
        internal static Activity Current;

        public Activity()
        {
            Current = this;
        }

        public Intent Intent { get; set; } = new Intent();
        public Window Window { get; } = new Window();
        public ScreenOrientation RequestedOrientation { get; set; } = ScreenOrientation.Unspecified;
        public int ThemeResId { get; private set; }

        public void SetTheme(int resId) { ThemeResId = resId; }

        public void FinishAndRemoveTask() { Tablet.Finished = true; }

        /// <summary>
        /// Only records the intent and its request code for the host; nothing is launched, unlike
        /// Android, which starts the activity.
        /// </summary>
        public void StartActivityForResult(Intent intent, int requestCode)
        {
            Tablet.StartedActivities.Add(intent);
            Tablet.PendingResults.Add(new System.Collections.Generic.KeyValuePair<int, Intent>(requestCode, intent));
        }

        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnStart() { }
        protected virtual void OnPostCreate(Bundle savedInstanceState) { }
        protected virtual void OnResume() { }
        protected virtual void OnPause() { }
        protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data) { }

        // What the system does to an activity; the host calls these.
        public void PerformCreate(Bundle bundle) { OnCreate(bundle); OnStart(); }
        public void PerformPostCreate(Bundle bundle) => OnPostCreate(bundle);
        public void PerformResume() => OnResume();
        public void PerformPause() => OnPause();

        public void DispatchActivityResult(int requestCode, Result resultCode, Intent data)
        {
            Tablet.PendingResults.RemoveAll(p => p.Key == requestCode);
            OnActivityResult(requestCode, resultCode, data);
        }
    }
}
