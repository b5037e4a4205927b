/*
 * Shows and hides the Windows touch keyboard (TabTip). The Show methods read two TabletTip
 * registry values, write the wanted layout and an EdgeTargetDockedState of 1 when they differ,
 * post a close message to the keyboard window after each write, and then start TabTip again. Only
 * the last started process is kept in shared static state.
 */
namespace GScanRegister.Common
{
    using Microsoft.Win32;
    using System;
    using System.Diagnostics;
    using System.Runtime.InteropServices;

    public static class ikeyboard
    {
        /// <summary>
        /// Holds only the most recently started TabTip process. Hiding goes through a window
        /// message and never uses this handle.
        /// </summary>
        private static Process keyboardProcess;

        /// <summary>
        /// With a null title, any top-level window of the given class matches. IntPtr.Zero is
        /// returned when none exists.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern IntPtr FindWindow(string sClassName, string sAppName);
        /// <summary>
        /// The message is queued and the call returns without waiting for the window to handle it.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern IntPtr PostMessage(int hWnd, uint msg, int wParam, int lParam);
        [DllImport("User32.dll")]
        public static extern bool ShowWindow(int handle, int nCmdShow);
        public static void ShowKeyboard()
        {
            // Each call starts a new TabTip process, and only the latest one is kept here; the
            // one kept before is released first.
            ikeyboard.keyboardProcess?.Dispose();
            ikeyboard.keyboardProcess = Process.Start(@"C:\Program Files\Common Files\microsoft shared\ink\TabTip.exe");
        }

        /// <summary>
        /// Sends WM_SYSCOMMAND (0x112) with SC_CLOSE (0xF060) to the IPTip_Main_Window window.
        /// Below OS version 6.2.9200 nothing is sent, so the keyboard stays open.
        /// </summary>
        public static void HideKeyboard()
        {
            if (Environment.OSVersion.Version >= new Version(6, 2, 9200, 0))
            {
                ikeyboard.PostMessage(FindWindow("IPTip_Main_Window", null).ToInt32(), 0x112, 0xf060, 0);
            }
        }

        public static void ShowNumberPad()
        {
            // GetValue returns null when the key is missing and the given default when only the
            // value is missing, so both cases read as 0. isNumericLayout is true when the layout is
            // already 1, the value this method writes.
            bool isNumericLayout = (int)(Registry.GetValue(@"HKEY_CURRENT_USER\Software\Microsoft\TabletTip\1.7", "KeyboardLayoutPreference", 0) ?? 0) == 1;
            // A missing key or value reads as 1 here, so only a stored 0 counts as zero.
            bool isDockedStateZero = (int)(Registry.GetValue(@"HKEY_CURRENT_USER\Software\Microsoft\TabletTip\1.7", "EdgeTargetDockedState", 1) ?? 1) == 0;
            // Example: a stored layout of 0 and a docked state of 0 give two writes and two close
            // messages, then one new TabTip start.
            if (!isNumericLayout)
            {
                Registry.SetValue(@"HKEY_CURRENT_USER\Software\Microsoft\TabletTip\1.7", "KeyboardLayoutPreference", 1, RegistryValueKind.DWord);
                ikeyboard.HideKeyboard();
            }
            if (isDockedStateZero)
            {
                Registry.SetValue(@"HKEY_CURRENT_USER\Software\Microsoft\TabletTip\1.7", "EdgeTargetDockedState", 1, RegistryValueKind.DWord);
                ikeyboard.HideKeyboard();
            }
            ikeyboard.ShowKeyboard();
        }

        public static void ShowNormalPad()
        {
            // Same reads as ShowNumberPad, but here layout 0 is the target, so 1 is the value that
            // must be replaced.
            bool isNumericLayout = (int)(Registry.GetValue(@"HKEY_CURRENT_USER\Software\Microsoft\TabletTip\1.7", "KeyboardLayoutPreference", 0) ?? 0) == 1;
            bool isDockedStateZero = (int)(Registry.GetValue(@"HKEY_CURRENT_USER\Software\Microsoft\TabletTip\1.7", "EdgeTargetDockedState", 1) ?? 1) == 0;
            if (isNumericLayout)
            {
                Registry.SetValue(@"HKEY_CURRENT_USER\Software\Microsoft\TabletTip\1.7", "KeyboardLayoutPreference", 0, RegistryValueKind.DWord);
                ikeyboard.HideKeyboard();
            }
            if (isDockedStateZero)
            {
                Registry.SetValue(@"HKEY_CURRENT_USER\Software\Microsoft\TabletTip\1.7", "EdgeTargetDockedState", 1, RegistryValueKind.DWord);
                ikeyboard.HideKeyboard();
            }
            ikeyboard.ShowKeyboard();
        }

        /// <summary>
        /// With isVisible true, numericKeyboard picks a layout of 1 or 0, which is written only
        /// when the stored value differs; the docked state is forced to 1 and TabTip is started.
        /// With isVisible false, only the close message is sent, as in HideKeyboard.
        /// </summary>
        public static void ShowKeyboard(bool isVisible, bool numericKeyboard)
        {
            if (isVisible)
            {
                bool isNumericLayout = (int)(Registry.GetValue(@"HKEY_CURRENT_USER\Software\Microsoft\TabletTip\1.7", "KeyboardLayoutPreference", 0) ?? 0) == 1;
                bool isDockedStateZero = (int)(Registry.GetValue(@"HKEY_CURRENT_USER\Software\Microsoft\TabletTip\1.7", "EdgeTargetDockedState", 1) ?? 1) == 0;
                if (numericKeyboard && !isNumericLayout)
                {
                    Registry.SetValue(@"HKEY_CURRENT_USER\Software\Microsoft\TabletTip\1.7", "KeyboardLayoutPreference", 1, RegistryValueKind.DWord);
                    ikeyboard.HideKeyboard();
                }
                else if (!numericKeyboard && isNumericLayout)
                {
                    Registry.SetValue(@"HKEY_CURRENT_USER\Software\Microsoft\TabletTip\1.7", "KeyboardLayoutPreference", 0, RegistryValueKind.DWord);
                    ikeyboard.HideKeyboard();
                }
                if (isDockedStateZero)
                {
                    Registry.SetValue(@"HKEY_CURRENT_USER\Software\Microsoft\TabletTip\1.7", "EdgeTargetDockedState", 1, RegistryValueKind.DWord);
                    ikeyboard.HideKeyboard();
                }
                // Runs even when nothing was written, so every visible call starts another TabTip
                // process.
                ikeyboard.ShowKeyboard();
            }
            else
            {
                if (Environment.OSVersion.Version >= new Version(6, 2, 9200, 0))
                {
                    ikeyboard.PostMessage(FindWindow("IPTip_Main_Window", null).ToInt32(), 0x112, 0xf060, 0);
                }
            }
        }
    }
}
