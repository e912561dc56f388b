using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AutoFrequency.Tests
{
    /// <summary>
    /// A temporary application-data folder and display state for one test, set in this process's
    /// environment so that forms created here and programs started from here both use them.
    /// </summary>
    public sealed class Sandbox : IDisposable
    {
        public static readonly string Bin = Path.GetDirectoryName(typeof(Sandbox).Assembly.Location);
        public readonly string Root = Path.Combine(Path.GetTempPath(), "af-test-" + Guid.NewGuid().ToString("N"));
        public string Config => Path.Combine(Root, "config", "AutoFrequency");
        public string DisplayState => Path.Combine(Root, "display.state");

        public Sandbox()
        {
            Directory.CreateDirectory(Config);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Root, "config"));
            Environment.SetEnvironmentVariable("AUTOFREQUENCY_DISPLAY_STATE", DisplayState);
            Environment.SetEnvironmentVariable("MONO_IOMAP", "all");
        }

        /// <summary>Current mode of a stand-in display as "width height bits Hz".</summary>
        public string Mode(int display)
        {
            return File.Exists(DisplayState) ? File.ReadAllLines(DisplayState)[display] : "1920 1080 32 60";
        }

        public void Write(string name, string xml)
        {
            File.WriteAllText(Path.Combine(Config, name), "<?xml version=\"1.0\" encoding=\"utf-8\"?>" + xml);
        }

        /// <summary>Starts one of the suite's programs under Mono, as a user does.</summary>
        public Process Start(string program, string arguments = "")
        {
            var info = new ProcessStartInfo("mono", "\"" + Path.Combine(Bin, program) + "\" " + arguments)
            {
                UseShellExecute = false,
                WorkingDirectory = Root,
            };
            return Process.Start(info);
        }

        /// <summary>The control of that name anywhere in the window (Mono's Controls.Find finds none).</summary>
        public static T Find<T>(Control parent, string name) where T : Control
        {
            foreach (Control child in parent.Controls)
            {
                if (child.Name == name)
                    return (T)child;
                var found = Find<T>(child, name);
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>Lets the form handle its pending messages until the condition holds or time runs out.</summary>
        public static bool Pump(Func<bool> condition, int milliseconds = 10000)
        {
            var watch = Stopwatch.StartNew();
            while (!condition() && watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
            return condition();
        }

        public static string CommandLine(Process process)
        {
            try { return File.ReadAllText("/proc/" + process.Id + "/cmdline").Replace('\0', ' '); }
            catch { return ""; }
        }

        public static void KillAll(string commandLinePart)
        {
            foreach (var process in Process.GetProcesses().Where(p => CommandLine(p).Contains(commandLinePart)))
            {
                try { process.Kill(); } catch { }
            }
        }

        public void Dispose()
        {
            try { Directory.Delete(Root, true); } catch { }
        }
    }
}
