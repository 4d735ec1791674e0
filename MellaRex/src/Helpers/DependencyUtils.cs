using System;
using System.Reflection;
using System.IO;

namespace MellaRex.Helpers
{
    /// <summary>
    /// Handles dealing with runtime dependencies
    /// </summary>
    public class DependencyUtils
    {
        /// <summary>
        /// Sets the assembly resolve handler for the app domain.
        /// </summary>
        public static void SetAssemblyResolveHandler()
        {
            // AssemblyResolve fires only after normal probing fails. It must be registered before
            // any code that loads BoostWrapper or CsXmpToolkit runs.
            AppDomain.CurrentDomain.AssemblyResolve += CurrentDomain_AssemblyResolve;
        }

        /// <summary>
        /// Handles assembly resolve event in current app domain.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The <see cref="ResolveEventArgs"/> instance containing the event data.</param>
        /// <returns>Assembly if found, otherwise null</returns>
        private static Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            try
            {
                // BoostWrapper.dll
                if (args.Name.StartsWith("BoostWrapper"))
                {
                    // An IntPtr size of 4 means a 32-bit process, which loads from dll\x86.
                    // Otherwise dll\x64 is used, in both cases under the base directory.
                    if (IntPtr.Size == 4)
                    {
                        string assemblyPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dll\\x86\\BoostWrapper.dll");
                        return Assembly.LoadFile(assemblyPath);
                    }
                    else
                    {
                        string assemblyPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dll\\x64\\BoostWrapper.dll");
                        return Assembly.LoadFile(assemblyPath);
                    }
                }

                // CsXmpToolkit.dll
                if (args.Name.StartsWith("CsXmpToolkit"))
                {
                    if (IntPtr.Size == 4)
                    {
                        string assemblyPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dll\\x86\\CsXmpToolkit.dll");
                        return Assembly.LoadFile(assemblyPath);
                    }
                    else
                    {
                        string assemblyPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dll\\x64\\CsXmpToolkit.dll");
                        return Assembly.LoadFile(assemblyPath);
                    }
                }
            }
            catch { }

            // Returning null lets the runtime raise its normal load failure. A LoadFile error
            // caught above also ends up here.
            return null;
        }
    }
}
