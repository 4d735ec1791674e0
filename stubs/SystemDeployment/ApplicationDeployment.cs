// Stand-in for System.Deployment's ApplicationDeployment (ClickOnce), which Mono's System.Deployment
// lacks: a program run here is never a ClickOnce deployment.
using System;

[assembly: System.Reflection.AssemblyVersion("4.0.0.0")]

namespace System.Deployment.Application
{
    public class ApplicationDeployment
    {
        public static bool IsNetworkDeployed => false;

        public static ApplicationDeployment CurrentDeployment =>
            throw new InvalidOperationException("The application is not a ClickOnce deployment.");

        public Version CurrentVersion { get; private set; }
    }
}
