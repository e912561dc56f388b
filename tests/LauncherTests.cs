/*
 * Runs the launcher end to end inside a Sandbox. Each test writes player options and frequency
 * rules, makes a small media file or disc folder with Media, launches it, then checks the returned
 * log and the display mode left behind. "mode:" lines show the switch made for playback, and
 * Mode(n) shows what display n was left at. An empty string from Launch, or no display-state file,
 * shows nothing was switched. The tests cover DVD, Blu-ray and HD DVD layouts, URLs, profiles, a
 * second process, a second instance and failure cases.
 */
using System.Diagnostics;
using System.IO;
using Xunit;

namespace AutoFrequency.Tests
{
    /// <summary>The launcher run as a user runs it, on configurations written as the Settings window writes them.</summary>
    public class LauncherTests
    {
        /// <summary>
        /// The rule fields are lowest rate, highest rate, refresh to set, height, width, bit depth
        /// (0 keeps the current value) and display index. The 23.976 rate of a code-1 Mpeg2 file
        /// lies between 23.9 and 24.1, so display 0 is set to 24 Hz at its current 1920x1080.
        /// </summary>
        const string Rule24 = "23.9 24.1 24 0 0 0 0";
        /// <summary>
        /// The log line lists the 24 Hz mode used for playback, then the 60 Hz desktop mode it
        /// returns to.
        /// </summary>
        const string Switched = "mode: 1920 1080 32 24|1920 1080 32 60";

        /// <summary>A copy of sleep under a name that no other process has.</summary>
        static Process Sleeper(Sandbox sandbox, int seconds, string name = "afwait")
        {
            // The copy runs under the name given, inside the sandbox root; chmod makes sure it can
            // be executed before it is started.
            string copy = Path.Combine(sandbox.Root, name);
            File.Copy("/usr/bin/sleep", copy);
            Process.Start("chmod", "+x " + copy).WaitForExit();
            return Process.Start(copy, seconds.ToString());
        }

        [Fact]
        public void VideoFilePlaysAtItsRateThenRestores()
        {
            using (var sandbox = new Sandbox())
            {
                sandbox.Players();
                sandbox.Rules("", Rule24);
                string video = Media.Mpeg2(Path.Combine(sandbox.Root, "my film.m2v"));
                string log = sandbox.Launch(video);
                // The player receives the path as a single argument even though it contains a
                // space.
                Assert.Equal("args: [" + video + "]", Sandbox.Args(log));
                Assert.Contains(Switched, log);
                Assert.Equal("1920 1080 32 60", sandbox.Mode(0));
            }
        }

        /// <summary>Processes that end while the launcher lists the running ones: 40 at a time, each living 10 to 50 ms.</summary>
        [Fact]
        public void VideoPlaysWhileProcessesComeAndGo()
        {
            using (var sandbox = new Sandbox())
            {
                sandbox.Players();
                sandbox.Rules("", Rule24);
                string video = Media.Mpeg2(Path.Combine(sandbox.Root, "film.m2v"));
                // The loops run in the background, so WaitForExit returns at once. Each loop stops
                // by itself once the folder named by sandbox.Root no longer exists.
                Process.Start("bash", "-c 'for i in $(seq 40); do (while [ -d \"" + sandbox.Root + "\" ]; do sleep 0.0$((RANDOM % 5 + 1)); done) & done'").WaitForExit();
                Assert.Contains(Switched, sandbox.Launch(video));
                Assert.Equal("1920 1080 32 60", sandbox.Mode(0));
            }
        }

        [Fact]
        public void DvdFolderPlaysTheDiscFolder()
        {
            using (var sandbox = new Sandbox())
            {
                sandbox.Players();
                sandbox.Rules("", Rule24);
                string disc = Path.Combine(sandbox.Root, "DVD");
                // The IFO file is empty, so the 23.976 rate can only come from the VOB beside it.
                File.WriteAllText(Path.Combine(Directory.CreateDirectory(Path.Combine(disc, "VIDEO_TS")).FullName, "VIDEO_TS.IFO"), "");
                Media.Mpeg2(Path.Combine(disc, "VIDEO_TS", "VTS_01_1.VOB"));
                string log = sandbox.Launch(disc);
                Assert.Equal("args: [" + disc + "]", Sandbox.Args(log));
                Assert.Contains(Switched, log);
                // Clearing the player log makes the next check read only the next run.
                File.Delete(sandbox.PlayerLog);
                // Launched on VIDEO_TS itself, the player gets that folder, not the disc root.
                Assert.Equal("args: [" + Path.Combine(disc, "VIDEO_TS") + "]", Sandbox.Args(sandbox.Launch(Path.Combine(disc, "VIDEO_TS"))));
            }
        }

        static string BluRay(Sandbox sandbox)
        {
            string disc = Path.Combine(sandbox.Root, "BD");
            // Only the playlist carries a frame rate; index.bdmv and the m2ts stream are empty
            // files.
            Media.Mpls(Path.Combine(disc, "BDMV", "PLAYLIST", "00000.mpls"));
            File.WriteAllText(Path.Combine(disc, "BDMV", "index.bdmv"), "");
            Directory.CreateDirectory(Path.Combine(disc, "BDMV", "STREAM"));
            File.WriteAllText(Path.Combine(disc, "BDMV", "STREAM", "00000.m2ts"), "");
            return disc;
        }

        [Fact]
        public void BluRayPlaysTheDiscFolderFromAnyOfItsPaths()
        {
            using (var sandbox = new Sandbox())
            {
                sandbox.Players();
                sandbox.Rules("", Rule24);
                string disc = BluRay(sandbox);
                foreach (string path in new[] { disc, Path.Combine(disc, "BDMV"), Path.Combine(disc, "BDMV", "PLAYLIST") })
                {
                    string log = sandbox.Launch(path);
                    Assert.Equal("args: [" + path + "]", Sandbox.Args(log));
                    Assert.Contains(Switched, log);
                    File.Delete(sandbox.PlayerLog);
                }
                // Launching on an empty file inside the disc still switches the display.
                foreach (string file in new[] { Path.Combine(disc, "BDMV", "STREAM", "00000.m2ts"), Path.Combine(disc, "BDMV", "index.bdmv") })
                {
                    Assert.Contains(Switched, sandbox.Launch(file));
                    File.Delete(sandbox.PlayerLog);
                }
            }
        }

        [Fact]
        public void BluRayIsHandedOnAsIndexBdmvWhenAsked()
        {
            using (var sandbox = new Sandbox())
            {
                sandbox.Players(options: "<indexBDMV>True</indexBDMV>");
                sandbox.Rules("", Rule24);
                string disc = BluRay(sandbox);
                // With indexBDMV set, a disc root is passed as its BDMV\index.bdmv path joined
                // with backslashes. A path already naming index.bdmv is passed unchanged.
                Assert.Equal("args: [" + disc + "\\BDMV\\index.bdmv]", Sandbox.Args(sandbox.Launch(disc)));
                File.Delete(sandbox.PlayerLog);
                string index = Path.Combine(disc, "BDMV", "index.bdmv");
                Assert.Equal("args: [" + index + "]", Sandbox.Args(sandbox.Launch(index)));
            }
        }

        [Fact]
        public void HdDvdPrefersFeatureEvo()
        {
            using (var sandbox = new Sandbox())
            {
                sandbox.Players();
                sandbox.Rules("", Rule24);
                string disc = Path.Combine(sandbox.Root, "HD");
                Media.Mpeg2(Path.Combine(disc, "HVDVD_TS", "FEATURE_1.EVO"));
                Assert.Contains(Switched, sandbox.Launch(disc));
                File.Delete(sandbox.PlayerLog);
                // FEATURE.EVO gets another frame-rate code that no rule covers. The launch now
                // changes nothing, which shows FEATURE.EVO is read in preference to FEATURE_1.EVO.
                Media.Mpeg2(Path.Combine(disc, "HVDVD_TS", "FEATURE.EVO"), 4);
                Assert.Equal("", sandbox.Launch(disc));
            }
        }

        [Fact]
        public void UrlPlaysWithoutTouchingTheDisplay()
        {
            using (var sandbox = new Sandbox())
            {
                sandbox.Players();
                sandbox.Rules("", Rule24);
                // A URL is passed to the player unchanged, and the display-state file is never
                // created.
                string log = sandbox.Launch("http://example.org/stream");
                Assert.Equal("args: [http://example.org/stream]", Sandbox.Args(log));
                Assert.False(File.Exists(sandbox.DisplayState));
            }
        }

        [Fact]
        public void ProfileIsChosenByArgumentOrByResolution()
        {
            using (var sandbox = new Sandbox())
            {
                sandbox.Players();
                // Each profile's players and rules are written with the profile name and a dot as
                // prefix; the empty prefix is the default set.
                sandbox.Players("Cinema.");
                sandbox.Rules("", Rule24);
                sandbox.Rules("Cinema.", "23.9 24.1 50 0 0 0 0");
                sandbox.Rules("Small.", "23.9 24.1 24 720 1280 32 0");
                sandbox.Players("Small.");
                // Small is tied to a 1920x1080 display 0. Without /profile, it is chosen at the
                // 1920x1080 desktop, and its rule gives 1280 720 32 24.
                sandbox.Write("AutoFrequency.Profiles.Config.xml", "<AutoFrequency><Profiles><Profile name=\"Tom's\" /><Profile name=\"Cinema\" />" +
                    "<Profile name=\"Small\"><DisplayResolution><PrimaryValue>1920</PrimaryValue><SecondaryValue>1080</SecondaryValue><DisplayId>0</DisplayId></DisplayResolution></Profile></Profiles></AutoFrequency>");
                string video = Media.Mpeg2(Path.Combine(sandbox.Root, "film.m2v"));
                Assert.Contains("mode: 1920 1080 32 50|", sandbox.Launch(video, "/profile:Cinema"));
                File.Delete(sandbox.PlayerLog);
                Assert.Contains("mode: 1280 720 32 24|", sandbox.Launch(video));
                File.Delete(sandbox.PlayerLog);
                // Display 0 now starts at 1280x720 and the second display at 1920x1080. The Small
                // rule is still the one applied.
                File.WriteAllText(sandbox.DisplayState, "1280 720 32 60\n1920 1080 32 60\n");
                Assert.Contains("mode: 1280 720 32 24|", sandbox.Launch(video));
            }
        }

        [Fact]
        public void DebugModeAndPopupWindowRunAroundPlayback()
        {
            using (var sandbox = new Sandbox())
            {
                sandbox.Players(options: "<DebugMode>True</DebugMode><PopupWindow>True</PopupWindow>");
                sandbox.Rules("", Rule24);
                string video = Media.Mpeg2(Path.Combine(sandbox.Root, "film.m2v"));
                var watch = Stopwatch.StartNew();
                Assert.Contains(Switched, sandbox.Launch(video));
                Assert.True(watch.ElapsedMilliseconds >= 3000, "the popup closes itself after three seconds");
                // Debug mode writes debug.log into the configuration folder, with tab-separated
                // labels for the wanted rate and the refresh restored.
                string debug = File.ReadAllText(Path.Combine(sandbox.Config, "debug.log"));
                Assert.Contains("Refresh to find\t\t23.976", debug);
                Assert.Contains("Restore display\t\t60Hz", debug);
            }
        }

        [Fact]
        public void SecondProcessIsWaitedFor()
        {
            using (var sandbox = new Sandbox())
            using (var sleeper = Sleeper(sandbox, 4))
            {
                // The launcher is given the sleeper as the second process to wait for. The sleeper
                // exits after 4 seconds, so HasExited being true once Launch returns shows the
                // launcher waited for it before restoring 60 Hz.
                sandbox.Players(secondFile: sleeper.StartInfo.FileName, secondName: "afwait");
                sandbox.Rules("", Rule24);
                string video = Media.Mpeg2(Path.Combine(sandbox.Root, "film.m2v"));
                sandbox.Launch(video);
                Assert.True(sleeper.HasExited);
                Assert.Equal("1920 1080 32 60", sandbox.Mode(0));
            }
        }

        /// <summary>
        /// Another process named AutoFrequency stops the launcher. Under Mono another launcher is listed
        /// as mono-sgen, so the other instance here is a native process of that name.
        /// </summary>
        [Fact]
        public void SecondInstanceLeavesTheDisplayAlone()
        {
            using (var sandbox = new Sandbox())
            using (var other = Sleeper(sandbox, 30, "AutoFrequency"))
            {
                sandbox.Players();
                sandbox.Rules("", Rule24);
                // The launcher stops before switching, so nothing is logged and no display state
                // is written.
                Assert.Equal("", sandbox.Launch(Media.Mpeg2(Path.Combine(sandbox.Root, "film.m2v"))));
                Assert.False(File.Exists(sandbox.DisplayState));
                // Without Kill, the 30-second sleeper would outlive the test.
                other.Kill();
            }
        }

        [Fact]
        public void RateWithoutExactlyOneRuleChangesNothing()
        {
            using (var sandbox = new Sandbox())
            {
                sandbox.Players();
                string video = Media.Mpeg2(Path.Combine(sandbox.Root, "film.m2v"));
                // 23.976 lies outside 25–30, so no rule matches. With two overlapping rules, both
                // match instead. Either way the display is left alone.
                sandbox.Rules("", "25 30 50 0 0 0 0");
                Assert.Equal("", sandbox.Launch(video));
                sandbox.Rules("", Rule24, "23 24 50 0 0 0 0");
                Assert.Equal("", sandbox.Launch(video));
                Assert.False(File.Exists(sandbox.DisplayState));
            }
        }

        [Fact]
        public void MissingPlayerStartsNothingAndRestores()
        {
            using (var sandbox = new Sandbox())
            {
                // The player path does not exist, yet display 0 must still end at its 60 Hz mode.
                sandbox.Players(exec: "/nowhere/player.sh", timer: 1);
                sandbox.Rules("", Rule24);
                Assert.Equal("", sandbox.Launch(Media.Mpeg2(Path.Combine(sandbox.Root, "film.m2v"))));
                Assert.Equal("1920 1080 32 60", sandbox.Mode(0));
            }
        }

        [Fact]
        public void NotReturnFrequencyKeepsTheVideoMode()
        {
            using (var sandbox = new Sandbox())
            {
                sandbox.Players(options: "<NotReturnFrequency>True</NotReturnFrequency>");
                // NotReturnFrequency keeps display 1 in the video's mode after playback. The rule
                // sets height 720 and width 1280, keeps bit depth 32 through its 0, and sets 50 Hz
                // on display 1.
                sandbox.Rules("", "23.9 24.1 50 720 1280 0 1");
                Assert.Contains("mode: 1920 1080 32 60|1280 720 32 50", sandbox.Launch(Media.Mpeg2(Path.Combine(sandbox.Root, "film.m2v"))));
                Assert.Equal("1280 720 32 50", sandbox.Mode(1));
            }
        }
    }
}
