// Stand-in of the Android device itself: what only a real tablet would know (locale, screen, installed apps,
// permissions, storage) as settings the host program fills in, what the app asked the system to show
// (toasts, started activities) as logs the host reads, and the main thread's queue that the host runs.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using Android.Content;

namespace Android.App
{
    public static class Tablet
    {
        public static string Locale = "it_IT";
        public static int WidthPixels = 1920;
        public static int HeightPixels = 1200;
        public static float Density = 1.5f;
        public static string PackageName = "com.quatevio.apptermo";
        public static string VersionName = "1.0";
        /// <summary>Installed packages, each with the activities it offers ("package/class").</summary>
        public static readonly HashSet<string> InstalledPackages = new HashSet<string>();
        public static readonly HashSet<string> InstalledActivities = new HashSet<string>();
        /// <summary>Permissions the user has not granted (by Plugin.Permissions name); granted on request unless refused.</summary>
        public static readonly HashSet<string> RefusedPermissions = new HashSet<string>();
        /// <summary>The shared storage root (ExternalStorageDirectory).</summary>
        public static string ExternalStorage;
        /// <summary>The geocoder's table of places: a file of latitude;longitude;address lines (Xamarin.FormsMaps).</summary>
        public static string GeocoderPlaces;

        public static readonly List<string> Toasts = new List<string>();
        public static readonly List<Intent> StartedActivities = new List<Intent>();
        /// <summary>Requests started with StartActivityForResult that have not been answered yet.</summary>
        public static readonly List<KeyValuePair<int, Intent>> PendingResults = new List<KeyValuePair<int, Intent>>();
        public static bool Finished;
        /// <summary>The exception left unhandled on the main thread: as on Android, it ends the app.</summary>
        public static Exception Crash;

        /// <summary>The app leaves the exception unhandled on the main thread.</summary>
        public static void Crashed(Exception e)
        {
            Console.Error.WriteLine("Unhandled on the main thread: " + e);
            Crash = e;
            Finished = true;
        }

        public static readonly MainThread UiThread = new MainThread();
    }

    /// <summary>The main thread's message queue: posted work runs only when the host pumps it, on its own thread.</summary>
    public class MainThread : SynchronizationContext
    {
        readonly ConcurrentQueue<Action> _queue = new ConcurrentQueue<Action>();
        public Thread Thread { get; private set; }

        public void Attach()
        {
            Thread = Thread.CurrentThread;
            SetSynchronizationContext(this);
        }

        public bool IsCurrent => Thread == Thread.CurrentThread;

        public override void Post(SendOrPostCallback d, object state) => _queue.Enqueue(() => d(state));

        public override void Send(SendOrPostCallback d, object state)
        {
            if (IsCurrent) { d(state); return; }
            using (var done = new ManualResetEventSlim())
            {
                _queue.Enqueue(() => { try { d(state); } finally { done.Set(); } });
                done.Wait();
            }
        }

        public void Post(Action action) => _queue.Enqueue(action);

        /// <summary>
        /// Runs what is queued, until the queue has stayed empty for the given quiet time while no background work
        /// (the thread pool's, e.g. the app's Task.Run) was queued or running, or until the app has crashed.
        /// </summary>
        public void RunUntilIdle(int quietMilliseconds = 150)
        {
            var idleSince = DateTime.UtcNow;
            while (Tablet.Crash == null && (DateTime.UtcNow - idleSince).TotalMilliseconds < quietMilliseconds)
            {
                if (_queue.TryDequeue(out var action))
                {
                    try { action(); }
                    catch (Exception e) { Tablet.Crashed(e); }
                    idleSince = DateTime.UtcNow;
                }
                else
                {
                    ThreadPool.GetMaxThreads(out var threads, out _);
                    ThreadPool.GetAvailableThreads(out var free, out _);
                    if (free < threads) idleSince = DateTime.UtcNow;
                    Thread.Sleep(5);
                }
            }
        }
    }
}
