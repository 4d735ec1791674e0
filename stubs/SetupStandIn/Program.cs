// Stand-in for the program's installer, which stubs/RemoteServices serves as the new version
// (README): run, it records that it was installed, writing "<its path>.installed" with the time.
using System;
using System.IO;

namespace SetupStandIn
{
    public static class Program
    {
        public static void Main()
        {
            string self = typeof(Program).Assembly.Location;
            File.WriteAllText(self + ".installed", DateTime.Now.ToString("o"));
        }
    }
}
