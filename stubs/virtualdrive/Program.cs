// Stand-in for the virtual-drive program (DAEMON Tools Lite's DTLite.exe); it is not part of
// AutoFrequency. It takes the arguments the Settings window writes for that product:
//     DTLite.exe -mount N, "image.iso"     DTLite.exe -unmount N
// Drive N is the folder N under the folder named by AUTOFREQUENCY_DRIVES (default
// /tmp/autofrequency-drives): mounting copies the ISO 9660 image's files there (read with
// DiscUtils), unmounting empties it. On this machine a drive letter is such a folder path.
using System;
using System.IO;
using DiscUtils.Iso9660;

static class Program
{
    static int Main(string[] args)
    {
        string root = Environment.GetEnvironmentVariable("AUTOFREQUENCY_DRIVES");
        if (string.IsNullOrEmpty(root))
            root = "/tmp/autofrequency-drives";
        if (args.Length < 2 || (args[0] != "-mount" && args[0] != "-unmount") || (args[0] == "-mount" && args.Length < 3))
        {
            Console.Error.WriteLine("usage: DTLite.exe -mount N, image | -unmount N");
            return 1;
        }
        DirectoryInfo drive = new DirectoryInfo(Path.Combine(root, args[1].TrimEnd(',')));
        if (drive.Exists)
            drive.Delete(true);
        drive.Create();
        if (args[0] == "-mount")
        {
            using (FileStream image = File.OpenRead(args[2]))
            using (CDReader disc = new CDReader(image, true))
                Copy(disc, "", drive.FullName);
        }
        return 0;
    }

    static void Copy(CDReader disc, string folder, string target)
    {
        foreach (string file in disc.GetFiles(folder))
        {
            using (Stream source = disc.OpenFile(file, FileMode.Open))
            using (FileStream copy = File.Create(Path.Combine(target, Path.GetFileName(file).Split(';')[0])))
                source.CopyTo(copy);
        }
        foreach (string child in disc.GetDirectories(folder))
        {
            string name = Path.GetFileName(child.TrimEnd('\\'));
            Copy(disc, child, Directory.CreateDirectory(Path.Combine(target, name)).FullName);
        }
    }
}
