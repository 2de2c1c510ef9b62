using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using SQLite;

namespace AppSopralluoghi.Tests
{
    /// <summary>
    /// Starts the app as stubs/Device does, in a process of its own with a fresh sandbox, and sends it
    /// the device's commands; each answer is the screen printed after the command.
    /// </summary>
    public sealed class TabletSession : IDisposable
    {
        Process _process;
        readonly string _settingsFile;
        public string Sandbox { get; }
        public string Screen { get; private set; }

        public TabletSession(params string[] settings)
        {
            Sandbox = Path.Combine(Path.GetTempPath(), "tablet-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Sandbox);
            var device = DeviceFolder;
            _settingsFile = Path.Combine(Sandbox, "device.settings");
            var lines = new List<string>(File.ReadAllLines(Path.Combine(device, "device.settings")));
            lines.AddRange(settings);
            File.WriteAllLines(_settingsFile, lines);
            Start();
        }

        static string DeviceFolder => AppContext.BaseDirectory.Replace(Path.Combine("tests", "AppSopralluoghi.Tests"), Path.Combine("stubs", "Device"));

        void Start()
        {
            var start = new ProcessStartInfo("dotnet", $"\"{Path.Combine(DeviceFolder, "Device.dll")}\" --sandbox \"{Sandbox}\" --settings \"{_settingsFile}\"")
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                UseShellExecute = false,
                StandardOutputEncoding = Encoding.UTF8,
            };
            _process = Process.Start(start);
            Screen = ReadScreen();
        }

        /// <summary>Stops the app and starts it again on the same sandbox.</summary>
        public void Restart()
        {
            _process.StandardInput.WriteLine("quit");
            _process.WaitForExit(10000);
            Start();
        }

        public string FilesFolder => Path.Combine(Sandbox, "files");
        public string StorageFolder => Path.Combine(Sandbox, "storage");

        /// <summary>Sends one command and returns the screen that follows it.</summary>
        public string Send(string command)
        {
            _process.StandardInput.WriteLine(command);
            _process.StandardInput.Flush();
            return Screen = ReadScreen();
        }

        string ReadScreen()
        {
            var screen = new StringBuilder();
            string line;
            while (true)
            {
                var read = _process.StandardOutput.ReadLineAsync();
                // A tablet that hangs fails the test instead of the whole run.
                if (!read.Wait(TimeSpan.FromSeconds(60)))
                {
                    _process.Kill();
                    throw new TimeoutException("The tablet did not answer:\n" + screen);
                }
                if ((line = read.Result) == null || line == "---") break;
                screen.AppendLine(line);
            }
            if (line == null)
                throw new InvalidOperationException("The tablet stopped:\n" + screen);
            return screen.ToString();
        }

        /// <summary>The app's own store, opened as the app opens it.</summary>
        public SQLiteConnection Store() => new SQLiteConnection(Path.Combine(FilesFolder, "data", "sopralluoghi.sqlite3"));

        public void Dispose()
        {
            try
            {
                if (!_process.HasExited)
                {
                    // An app that closes itself may exit between the check and the write.
                    try { _process.StandardInput.WriteLine("quit"); }
                    catch (IOException) { }
                    if (!_process.WaitForExit(10000)) _process.Kill();
                }
            }
            finally
            {
                Directory.Delete(Sandbox, true);
            }
        }
    }
}
