using System.IO;
using System.Linq;

namespace AutoFrequency.Tests
{
    /// <summary>Small media files that libmediainfo reads a frame rate from (23.976 for code 1).</summary>
    public static class Media
    {
        /// <summary>An MPEG-2 video stream: sequence header and extension, GOP, and three pictures, 30 times.</summary>
        public static string Mpeg2(string path, int frameRateCode = 1)
        {
            byte[] sequence = { 0, 0, 1, 0xB3, 0x2D, 0x01, 0xE0, (byte)(0x20 | frameRateCode), 0xFF, 0xFF, 0xE3, 0x80,
                                0, 0, 1, 0xB5, 0x14, 0x8A, 0x00, 0x01, 0x00, 0x00, 0, 0, 1, 0xB8, 0x00, 0x08, 0x00, 0x00 };
            byte[] picture(int type) => new byte[] { 0, 0, 1, 0x00, 0x00, (byte)(type << 3), 0xFF, 0xF8, 0, 0, 1, 0xB5, 0x8F, 0xFF, 0xF3, 0x41, 0x80, 0, 0, 1, 0x01, 0x22, 0x00 }
                .Concat(Enumerable.Repeat((byte)0x55, 100)).ToArray();
            var group = sequence.Concat(picture(1)).Concat(picture(2)).Concat(picture(2)).ToArray();
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllBytes(path, Enumerable.Repeat(group, 30).SelectMany(b => b).ToArray());
            return path;
        }

        /// <summary>A 140-byte Blu-ray playlist with one MPEG-2 video stream of the given frame_rate code.</summary>
        public static string Mpls(string path, int frameRateCode = 1)
        {
            var bytes = new byte[140];
            "MPLS0200".Select(c => (byte)c).ToArray().CopyTo(bytes, 0);
            bytes[11] = 58; bytes[15] = 134;                          // PlayList and PlayListMark start
            bytes[43] = 14; bytes[45] = 1;                            // AppInfoPlayList
            bytes[61] = 72; bytes[65] = 1; bytes[69] = 64;            // PlayList with one PlayItem
            "00000M2TS".Select(c => (byte)c).ToArray().CopyTo(bytes, 70);
            bytes[80] = 1; bytes[87] = 0x01; bytes[88] = 0x5F; bytes[89] = 0x90;
            bytes[103] = 30; bytes[106] = 1;                          // STN table: one video stream
            bytes[118] = 9; bytes[119] = 1; bytes[120] = 0x10; bytes[121] = 0x11;
            bytes[128] = 5; bytes[129] = 2; bytes[130] = (byte)(0x30 | frameRateCode);
            bytes[137] = 2;                                           // PlayListMark
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllBytes(path, bytes);
            return path;
        }
    }
}
