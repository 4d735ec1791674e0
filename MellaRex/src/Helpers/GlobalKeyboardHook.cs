namespace MellaRex.Helpers
{
    using System;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    /// <summary>
    /// A low-level keyboard hook (user32, Windows only): raises KeyDown and KeyUp for every key typed
    /// anywhere, as the RFID reader types a tag and Enter.
    /// </summary>
    public class GlobalKeyboardHook
    {
        private delegate int KeyboardHookProc(int code, int wParam, ref KeyboardHookStruct lParam);

        [StructLayout(LayoutKind.Sequential)]
        private struct KeyboardHookStruct
        {
            public int VkCode;
            public int ScanCode;
            public int Flags;
            public int Time;
            public IntPtr ExtraInfo;
        }

        private const int WH_KEYBOARD_LL = 13, WM_KEYDOWN = 0x100, WM_KEYUP = 0x101, WM_SYSKEYDOWN = 0x104, WM_SYSKEYUP = 0x105;

        [DllImport("user32.dll")]
        private static extern IntPtr SetWindowsHookEx(int idHook, KeyboardHookProc callback, IntPtr hInstance, uint threadId);

        [DllImport("user32.dll")]
        private static extern int CallNextHookEx(IntPtr hHook, int code, int wParam, ref KeyboardHookStruct lParam);

        [DllImport("kernel32.dll")]
        private static extern IntPtr LoadLibrary(string name);

        // Kept in a field, so that the collector leaves the delegate that Windows calls.
        private readonly KeyboardHookProc hookProc;
        private readonly IntPtr hook;

        public event KeyEventHandler KeyDown;
        public event KeyEventHandler KeyUp;

        public GlobalKeyboardHook()
        {
            hookProc = HookProc;
            hook = SetWindowsHookEx(WH_KEYBOARD_LL, hookProc, LoadLibrary("user32"), 0);
        }

        private int HookProc(int code, int wParam, ref KeyboardHookStruct lParam)
        {
            if (code >= 0)
            {
                var e = new KeyEventArgs((Keys)lParam.VkCode);
                if (wParam == WM_KEYDOWN || wParam == WM_SYSKEYDOWN)
                    KeyDown?.Invoke(this, e);
                else if (wParam == WM_KEYUP || wParam == WM_SYSKEYUP)
                    KeyUp?.Invoke(this, e);
                if (e.Handled)
                    return 1;
            }
            return CallNextHookEx(hook, code, wParam, ref lParam);
        }
    }
}
