/*
 * Builds a DVD-shaped ISO 9660 image with DiscUtils, saves a virtual-drive config whose drive 0 is
 * a folder in the sandbox, and launches the app on the image or on its folder. The player log must
 * show the drive folder as the player's argument, and the folder must be empty afterwards, which
 * shows the image was unmounted.
 */
using System.IO;
using DiscUtils.Iso9660;
using Xunit;

namespace AutoFrequency.Tests
{
    /// <summary>Disc images mounted through the stand-in virtual drive (drive 0 is the folder drives/0).</summary>
    public class VirtualDriveTests
    {
        /// <summary>An ISO 9660 image holding a DVD structure, and the virtual drive configured as the Settings window saves it.</summary>
        static string DvdImage(Sandbox sandbox, string path)
        {
            // Joliet keeps the long VTS_01_1.VOB name in the image.
            var builder = new CDBuilder { UseJoliet = true, VolumeIdentifier = "FILM" };
            builder.AddFile("VIDEO_TS\\VIDEO_TS.IFO", new byte[0]);
            // The title VOB holds real MPEG-2 video made by Media.Mpeg2, so the player has a
            // stream to play.
            builder.AddFile("VIDEO_TS\\VTS_01_1.VOB", File.ReadAllBytes(Media.Mpeg2(Path.Combine(sandbox.Root, "title.vob"))));
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            builder.Build(path);
            sandbox.Players();
            sandbox.Rules("", "23.9 24.1 24 0 0 0 0");
            // In string.Format, {{0}} becomes a literal {0}, and &quot; encodes the quotes in the
            // attribute, so the stored Mount text equals the one the tab produces for drive index
            // 0. DriveLetter holds a folder path.
            sandbox.Write("AutoFrequency.VirtualDrive.Config.xml", string.Format(
                "<AutoFrequency><VirtualDrive Mount=\"-mount 0, &quot;{{0}}&quot;\" Unmount=\"-unmount 0\" DriveLetter=\"{0}\" AppName=\"DAEMON Tools Lite\" DriveIndex=\"0\">{1}</VirtualDrive></AutoFrequency>",
                Path.Combine(sandbox.Root, "drives", "0"), Path.Combine(Sandbox.Bin, "DTLite.exe")));
            return path;
        }

        [Fact]
        public void ImageIsMountedPlayedAndUnmounted()
        {
            using (var sandbox = new Sandbox())
            {
                string drive = Path.Combine(sandbox.Root, "drives", "0");
                // The same image content is tried under an .iso and an .img extension, so both
                // must be mounted.
                foreach (string image in new[] { "film.iso", "film.img" })
                {
                    string log = sandbox.Launch(DvdImage(sandbox, Path.Combine(sandbox.Root, image)));
                    Assert.Equal("args: [" + drive + "]", Sandbox.Args(log));
                    Assert.Contains("mode: 1920 1080 32 24|", log);
                    Assert.Empty(Directory.GetFileSystemEntries(drive));
                    // Removing the player log keeps the first image's run from carrying into the
                    // checks for the second.
                    File.Delete(sandbox.PlayerLog);
                }
            }
        }

        [Fact]
        public void FolderHoldingAnImageMountsIt()
        {
            using (var sandbox = new Sandbox())
            {
                DvdImage(sandbox, Path.Combine(sandbox.Root, "films", "film.iso"));
                // The app is given only the folder and must find the image inside it to mount it.
                string log = sandbox.Launch(Path.Combine(sandbox.Root, "films"));
                Assert.Equal("args: [" + Path.Combine(sandbox.Root, "drives", "0") + "]", Sandbox.Args(log));
                Assert.Empty(Directory.GetFileSystemEntries(Path.Combine(sandbox.Root, "drives", "0")));
            }
        }
    }
}
