// Stand-in for UI Automation's AutomationElement (UIAutomationClient), which Mono lacks: LoginForm
// asks for its window's element and uses nothing of it.
using System;

[assembly: System.Reflection.AssemblyVersion("4.0.0.0")]

namespace System.Windows.Automation
{
    public sealed class AutomationElement
    {
        private AutomationElement(IntPtr hwnd)
        {
            NativeWindowHandle = hwnd.ToInt32();
        }

        public int NativeWindowHandle { get; }

        public static AutomationElement FromHandle(IntPtr hwnd)
        {
            return new AutomationElement(hwnd);
        }
    }
}
