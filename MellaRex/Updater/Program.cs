using System;
using System.Diagnostics;
using System.Threading;

namespace MellaRex.Updater
{
    /// <summary>
    /// The updater that the program writes out and starts when it updates itself (UpdateManager,
    /// embedded as Properties.Resources.Updater): arguments are the installer's path, the
    /// program's process id and its start folder. It waits for the program to end, then starts the
    /// installer in the start folder.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.Error.WriteLine("usage: PpuUpdater <installer> <process id> <start folder>");
                return 1;
            }
            // Polled: Mono cannot wait for a process that is not its own child.
            try
            {
                while (true)
                {
                    Process.GetProcessById(int.Parse(args[1])).Dispose();
                    Thread.Sleep(200);
                }
            }
            catch (ArgumentException)
            {
                // The program has ended.
            }
            Process.Start(new ProcessStartInfo(args[0]) { WorkingDirectory = args[2] });
            return 0;
        }
    }
}
