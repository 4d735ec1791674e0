using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace MellaRex.Tests
{
    /// <summary>Makes the input files the tests need: a temp folder, drawn images, ffmpeg videos.</summary>
    static class TestFiles
    {
        public static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "mellarex-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        public static int FreePort()
        {
            var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            listener.Start();
            int port = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public static string DrawImage(string path, Color color, int width = 64, int height = 48, ImageFormat format = null)
        {
            using (var bitmap = new Bitmap(width, height))
            {
                using (var g = Graphics.FromImage(bitmap))
                    g.Clear(color);
                bitmap.Save(path, format ?? ImageFormat.Png);
            }
            return path;
        }

        public static string MakeVideo(string path, int width = 320, int height = 240, double seconds = 2, string options = "")
        {
            using (var process = Process.Start(new ProcessStartInfo("ffmpeg",
                $"-f lavfi -i testsrc=size={width}x{height}:rate=10 -t {seconds} -pix_fmt yuv420p {options} -y \"{path}\"")
            { UseShellExecute = false, RedirectStandardError = true }))
            {
                process.StandardError.ReadToEnd();
                process.WaitForExit();
            }
            return path;
        }
    }
}
