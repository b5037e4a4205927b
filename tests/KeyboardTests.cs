/*
 * Checks the touch keyboard helper against its real side effects: the private static process field
 * it keeps, and the layout and docking values it writes under the current user's TabletTip key.
 * The focus test drives a TextBoxUserControl on a shown form, while the others call ikeyboard
 * directly and leave the registry values they set behind.
 */
using System.Diagnostics;
using System.Reflection;
using GScanRegister.Common;
using Microsoft.Win32;
using Xunit;

namespace GScanRegister.Tests
{
    public class KeyboardTests
    {
        private const string Key = @"HKEY_CURRENT_USER\Software\Microsoft\TabletTip\1.7";

        // The TabTip process that ikeyboard started last.
        private static Process Started()
        {
            // Reads the private static field by reflection; if the field is renamed in ikeyboard,
            // GetField returns null and every lookup here fails with a null reference.
            return (Process)typeof(ikeyboard).GetField("keyboardProcess", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
        }

        /// <summary>
        /// Seeds both values with the opposite of what the next call should write, so an assertion
        /// can only pass if the call really wrote them.
        /// </summary>
        private static void Store(int layout, int docked)
        {
            Registry.SetValue(Key, "KeyboardLayoutPreference", layout, RegistryValueKind.DWord);
            Registry.SetValue(Key, "EdgeTargetDockedState", docked, RegistryValueKind.DWord);
        }

        private static void AssertStored(int layout, int docked)
        {
            Assert.Equal(layout, Registry.GetValue(Key, "KeyboardLayoutPreference", null));
            Assert.Equal(docked, Registry.GetValue(Key, "EdgeTargetDockedState", null));
        }

        [Fact]
        public void FocusOpensKeyboardOnlyWhenRequired()
        {
            TextBoxUserControl plain = new TextBoxUserControl();
            TextBoxUserControl required = new TextBoxUserControl { KeyboardRequired = true };
            using (TextBoxUserControlTests.Show(plain, required))
            {
                Process before = Started();
                plain.Focus();
                // DoEvents lets the focus messages be handled before the field is compared;
                // focusing the plain box must leave the stored process unchanged.
                System.Windows.Forms.Application.DoEvents();
                Assert.Same(before, Started());

                required.Focus();
                System.Windows.Forms.Application.DoEvents();
                Assert.NotSame(before, Started());
                Assert.NotNull(Started());
            }
        }

        [Fact]
        public void ShowKeyboardStartsTabTip()
        {
            Process before = Started();
            ikeyboard.ShowKeyboard();
            Process first = Started();
            Assert.NotNull(first);
            Assert.NotSame(before, first);

            // A second start releases the first process object.
            ikeyboard.ShowKeyboard();
            // The test expects Id on the first process object to throw InvalidOperationException
            // once the second ShowKeyboard has run.
            Assert.Throws<System.InvalidOperationException>(() => first.Id);
            ikeyboard.HideKeyboard();
        }

        [Fact]
        public void PadsSetLayoutAndDocking()
        {
            Store(0, 0);
            ikeyboard.ShowNumberPad();
            AssertStored(1, 1);
            Store(1, 0);
            ikeyboard.ShowNormalPad();
            AssertStored(0, 1);

            Store(0, 0);
            ikeyboard.ShowKeyboard(true, true);
            AssertStored(1, 1);
            ikeyboard.ShowKeyboard(true, false);
            AssertStored(0, 1);

            Store(1, 0);
            // With the first argument false neither value is written, so the seeded 1 and 0 stay;
            // the true cases set docking to 1 and layout to 1 for the number pad and 0 otherwise.
            ikeyboard.ShowKeyboard(false, false);
            AssertStored(1, 0);
        }
    }
}
