/*
 * Runs the update checker as a child process against a local Python server that reports a given
 * version, reached through the http_proxy variable that the child inherits from this process. Each
 * check gets a fresh port and a server started for it, and the checker's console output, the
 * server's request log, the question window and the registry entry written by the settings option
 * are checked. The Settings.Config file chooses English and turns automatic updates off, while a
 * sandbox without it gives the French message.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace AutoFrequency.Tests
{
    /// <summary>The update check against the stand-in update server, reached through Mono's http_proxy.</summary>
    public class UpdateTests : IClassFixture<RegistryCleanup>
    {
        const string RunKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Run";

        /// <summary>
        /// Binding port 0 lets the system pick a free port; it is released at once so the server
        /// can bind it, or so a check with no server gets a refused connection.
        /// </summary>
        static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>Starts the stand-in server with a version and points http_proxy at it.</summary>
        static Process Server(string version, int port)
        {
            // The server takes the version to report and the port; its stderr holds the request
            // lines checked later.
            var server = Process.Start(new ProcessStartInfo("python3", Path.Combine(Path.GetDirectoryName(Sandbox.Bin), "stubs", "updateserver", "update_server.py") + " " + version + " " + port)
            {
                UseShellExecute = false,
                RedirectStandardError = true,
            });
            // Polls until a TCP connection succeeds or Pump's ten seconds end, so the check does
            // not start before the server listens.
            Sandbox.Pump(() => { try { new TcpClient("127.0.0.1", port).Close(); return true; } catch { return false; } });
            return server;
        }

        static Sandbox English()
        {
            var sandbox = new Sandbox();
            sandbox.Write("AutoFrequency.Settings.Config.xml", "<AutoFrequency><Language>English</Language><CurrentFrequency>0</CurrentFrequency><AutoUpdate>False</AutoUpdate></AutoFrequency>");
            return sandbox;
        }

        static string Check(Sandbox sandbox, int port)
        {
            // Set before Start so the child inherits it in its environment.
            Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + port);
            var check = sandbox.Start("AutoFrequency.AutoUpdate.exe", readOutput: true);
            // Output is read to its end before waiting, so a full pipe cannot keep the child from
            // exiting.
            string output = check.StandardOutput.ReadToEnd();
            Assert.True(check.WaitForExit(30000));
            return output;
        }

        [Fact]
        public void SameVersionIsUpToDate()
        {
            using (var sandbox = English())
            {
                int port = FreePort();
                using (var server = Server("1.0.0.0", port))
                {
                    Assert.Equal("Current version: 1.0.0.0\nChecking for a newer version...\nAutoFrequency is up to date.\n", Check(sandbox, port));
                    server.Kill();
                    // The request goes through the proxy, so the server logs the full URL it was
                    // asked for.
                    Assert.Contains("GET http://www.vendor-site.example/_autofrequency.php", server.StandardError.ReadToEnd());
                }
            }
        }

        [Fact]
        public void NoServerAnsweringIsUpToDate()
        {
            using (var sandbox = English())
            {
                // A port with no server still gives the up-to-date message.
                Assert.EndsWith("AutoFrequency is up to date.\n", Check(sandbox, FreePort()));
                int port = FreePort();
                using (var server = Server("NotFound", port))
                {
                    Assert.EndsWith("AutoFrequency is up to date.\n", Check(sandbox, port));
                    server.Kill();
                }
            }
            // Without the English settings file, the message is in French.
            using (var sandbox = new Sandbox())
            {
                Assert.EndsWith("AutoFrequency est à jour.\n", Check(sandbox, FreePort()));
            }
        }

        [Fact]
        public void NewerVersionAsksToOpenTheDownloadPage()
        {
            using (var sandbox = English())
            {
                // A four-part and a two-part newer version must both bring up the question.
                foreach (string version in new[] { "1.2.0.0", "1.1" })
                {
                    int port = FreePort();
                    using (var server = Server(version, port))
                    {
                        Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + port);
                        var check = sandbox.Start("AutoFrequency.AutoUpdate.exe");
                        var find = Process.Start(new ProcessStartInfo("xdotool", "search --sync --onlyvisible --name \"AutoFrequency update\"") { UseShellExecute = false, RedirectStandardOutput = true });
                        Assert.True(find.WaitForExit(20000), "the question did not appear");
                        string window = find.StandardOutput.ReadLine();
                        // The No button, right of Yes in the box's button row.
                        Process.Start("xdotool", "mousemove --window " + window + " 284 66 click 1").WaitForExit();
                        // Answering No ends the checker.
                        Assert.True(check.WaitForExit(20000), "No did not end the program");
                        server.Kill();
                    }
                }
            }
        }

        [Fact]
        public void AutoUpdateOptionWritesTheRunEntryAndStartsTheCheck()
        {
            // The Run key must exist for the option to write its value there.
            Registry.LocalMachine.CreateSubKey(RunKey).Close();
            try
            {
                using (var sandbox = new Sandbox())
                {
                    using (var form = new AutoFrequencySettings.AutoFrequencySettings())
                    {
                        form.Show();
                        var option = Sandbox.Find<CheckBox>(form, "CheckAutoUpdate");
                        option.Checked = true;
                        // The value is the quoted checker path, with a backslash and a trailing
                        // space inside the quotes.
                        Assert.Equal("\"" + Application.StartupPath + "\\AutoFrequency.AutoUpdate.exe \"", Registry.LocalMachine.OpenSubKey(RunKey).GetValue("AutoFrequencyAutoUpdate"));
                        // Saved while the option is checked, so the settings file keeps automatic
                        // updates on for the Settings program started below.
                        Sandbox.Find<Button>(form, "BtSave").PerformClick();
                        option.Checked = false;
                        Assert.Null(Registry.LocalMachine.OpenSubKey(RunKey).GetValue("AutoFrequencyAutoUpdate"));
                    }
                    int port = FreePort();
                    using (var server = Server("1.0.0.0", port))
                    {
                        Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + port);
                        string log = "";
                        // stderr is collected as it arrives, because Pump polls the text while the
                        // server keeps running.
                        server.ErrorDataReceived += (sender, e) => log += e.Data;
                        server.BeginErrorReadLine();
                        var settings = sandbox.Start("AutoFrequency.Settings.exe");
                        bool checkedForUpdate = Sandbox.Pump(() => log.Contains("_autofrequency.php"), 30000);
                        settings.Kill();
                        server.Kill();
                        Assert.True(checkedForUpdate, "the update check did not run");
                    }
                }
            }
            finally
            {
                // Cleared so that later tests do not inherit this test's proxy.
                Environment.SetEnvironmentVariable("http_proxy", null);
            }
        }
    }
}
