using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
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
        public string PlayerLog => Path.Combine(Root, "player.log");
        public static readonly string Player = Path.Combine(Path.GetDirectoryName(Bin), "stubs", "player", "player.sh");

        public Sandbox()
        {
            Directory.CreateDirectory(Config);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Root, "config"));
            Environment.SetEnvironmentVariable("AUTOFREQUENCY_DISPLAY_STATE", DisplayState);
            Environment.SetEnvironmentVariable("AUTOFREQUENCY_PLAYER_LOG", PlayerLog);
            Environment.SetEnvironmentVariable("AUTOFREQUENCY_DRIVES", Path.Combine(Root, "drives"));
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

        /// <summary>The five players as the Settings window saves them, each the stand-in player, and the options.</summary>
        public void Players(string prefix = "", string exec = null, int timer = 0, string secondFile = "", string secondName = "", string options = "")
        {
            string players = string.Concat(new[] { "Bluray", "DVD", "HDDVD", "Web", "Video" }.Select(name => string.Format(
                "<Player Name=\"{0}\"><Exec>{1}</Exec><Args>\"{{0}}\"</Args><Timer>{2}</Timer><SecondProcessFile>{3}</SecondProcessFile><SecondProcessName>{4}</SecondProcessName></Player>",
                name, exec ?? Player, timer, secondFile, secondName)));
            Write(prefix + "AutoFrequency.Players.Config.xml", "<AutoFrequency><Players>" + players + "</Players>" + options + "</AutoFrequency>");
        }

        /// <summary>Frame-rate rules, each "from to refresh height width bits display".</summary>
        public void Rules(string prefix, params string[] rules)
        {
            string xml = string.Concat(rules.Select(rule => rule.Split(' ')).Select(r => string.Format(
                "<FrameRate VideoFrameFrom=\"{0}\" VideoFrameTo=\"{1}\"><display>{6}</display><ResolutionFrequencyName>{2} Hz</ResolutionFrequencyName><Refresh>{2}</Refresh><Height>{3}</Height><Width>{4}</Width><ColorDeep>{5}</ColorDeep><displayId>{6}</displayId></FrameRate>",
                r[0], r[1], r[2], r[3], r[4], r[5], r[6])));
            Write(prefix + "AutoFrequency.FrameRates.Config.xml", "<AutoFrequency>" + xml + "</AutoFrequency>");
        }

        /// <summary>Runs the launcher to its end and returns the stand-in player's log ("" when it did not play).</summary>
        public string Launch(params string[] arguments)
        {
            var launcher = Start("AutoFrequency.exe", string.Join(" ", arguments.Select(a => "\"" + a + "\"")));
            Assert.True(launcher.WaitForExit(60000), "the launcher did not end");
            Assert.Equal(0, launcher.ExitCode);
            return File.Exists(PlayerLog) ? File.ReadAllText(PlayerLog) : "";
        }

        /// <summary>Starts one of the suite's programs under Mono, as a user does.</summary>
        public Process Start(string program, string arguments = "", bool readOutput = false)
        {
            var info = new ProcessStartInfo("mono", "\"" + Path.Combine(Bin, program) + "\" " + arguments)
            {
                UseShellExecute = false,
                RedirectStandardOutput = readOutput,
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

        [DllImport("libX11")]
        static extern IntPtr XOpenIM(IntPtr display, IntPtr database, IntPtr name, IntPtr className);

        /// <summary>
        /// Mono 6.8 takes the pointer that XSetLocaleModifiers returns for a bool and reads its low byte
        /// only, so about one process in sixteen opens no X input method, and then the keypad's keys type
        /// nothing. This opens the input method that Mono skipped in this process.
        /// </summary>
        public static void OpenInputMethod()
        {
            object keyboard = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUIX11")
                .GetField("Keyboard", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).GetValue(null);
            FieldInfo xim = keyboard.GetType().GetField("xim", BindingFlags.Instance | BindingFlags.NonPublic);
            if ((IntPtr)xim.GetValue(keyboard) == IntPtr.Zero)
                xim.SetValue(keyboard, XOpenIM((IntPtr)keyboard.GetType().GetField("display", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(keyboard), IntPtr.Zero, IntPtr.Zero, IntPtr.Zero));
        }

        /// <summary>Shows the window on the given tab; PerformClick only acts on a button of the tab on show.</summary>
        public static void ShowTab(Form form, string tab)
        {
            form.Show();
            Find<TabControl>(form, "tabControl1").SelectedTab = Find<TabPage>(form, tab);
        }

        /// <summary>The first line of the stand-in player's log: the arguments it was started with.</summary>
        public static string Args(string log)
        {
            return log.Split('\n')[0];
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

        /// <summary>Clicks a button that opens a modal file dialog and answers it by typing the path and Return.</summary>
        public static void Answer(Sandbox sandbox, Button button, string path)
        {
            string script = Path.Combine(sandbox.Root, "answer.sh");
            File.WriteAllText(script, "timeout 20 xdotool search --sync --onlyvisible --name '^Open$' || exit\nxdotool type --delay 30 '" + path + "'\nxdotool key Return\n");
            Process.Start("sh", script);
            button.PerformClick();
        }

        public void Dispose()
        {
            try { Directory.Delete(Root, true); } catch { }
        }
    }
}
