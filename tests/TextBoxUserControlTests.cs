/*
 * Exercises TextBoxUserControl as a wrapper around an inner TextBox: sizing against its gaps,
 * password masking, click forwarding, select-all on entry and input-language switching. Each test
 * builds controls, shows them on a throwaway form through Show and disposes that form with using.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GScanRegister.Tests
{
    /// <summary>
    /// Parallel runs are turned off for the whole assembly because these tests and KeyboardTests
    /// share the keyboard's static process field, the registry key, focus and the input language.
    /// </summary>
    public class TextBoxUserControlTests
    {
        // Shows the controls on a form, as the example holds them.
        internal static Form Show(params Control[] controls)
        {
            Form form = new Form();
            form.Controls.AddRange(controls);
            form.Show();
            // Pumping messages once lets the form and its children create handles and lay out
            // before any size or focus is checked.
            Application.DoEvents();
            return form;
        }

        private static TextBox Inner(TextBoxUserControl control)
        {
            // Assumes the inner TextBox is the first child of the wrapper.
            return (TextBox)control.Controls[0];
        }

        [Fact]
        public void Layout()
        {
            TextBoxUserControl single = new TextBoxUserControl();
            TextBoxUserControl multi = new TextBoxUserControl { Multiline = true };
            using (Show(single, multi))
            {
                single.Size = new System.Drawing.Size(300, 100);
                TextBox box = Inner(single);
                // A single-line box ignores the requested height of 100: the wrapper's height
                // becomes the inner box's height plus HeightGap, while the width of 300 is kept
                // and the inner box gets 300 minus WidthGap, offset by half of each gap with
                // integer division.
                Assert.Equal(box.Height + single.HeightGap, single.Height);
                Assert.Equal(300 - single.WidthGap, box.Width);
                Assert.Equal(single.WidthGap / 2, box.Left);
                Assert.Equal(single.HeightGap / 2, box.Top);

                multi.Height = 150;
                // A multiline box instead follows the wrapper, so a height of 150 leaves 150 minus
                // HeightGap for the inner box.
                Assert.Equal(150 - multi.HeightGap, Inner(multi).Height);
            }
        }

        [Fact]
        public void PasswordCharAndClick()
        {
            TextBoxUserControl control = new TextBoxUserControl();
            using (Show(control))
            {
                control.PasswordChar = '*';
                Assert.True(Inner(control).UseSystemPasswordChar);
                control.PasswordChar = '\0';
                Assert.False(Inner(control).UseSystemPasswordChar);

                int clicks = 0;
                control.Click += (s, e) => clicks++;
                // The inner box raising its own Click, as a click on it does.
                typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(Inner(control), new object[] { EventArgs.Empty });
                // Exactly one count shows the inner box's Click reaches the wrapper's handlers
                // once, not twice.
                Assert.Equal(1, clicks);
            }
        }

        [Fact]
        public void EnteringSelectsAllText()
        {
            TextBoxUserControl first = new TextBoxUserControl();
            TextBoxUserControl second = new TextBoxUserControl { TextContent = "abc" };
            using (Show(first, second))
            {
                // Clearing the selection first means a length of 3 can only come from entering the
                // second box selecting all of "abc".
                Inner(second).Select(0, 0);
                second.Focus();
                Application.DoEvents();
                Assert.Equal(3, Inner(second).SelectionLength);
            }
        }

        [Fact]
        public void LanguageNotInstalledChangesNothing()
        {
            TextBoxUserControl control = new TextBoxUserControl();
            using (Show(control))
            {
                InputLanguage before = InputLanguage.CurrentInputLanguage;
                // The test expects this culture to have no installed input language, so the call
                // must leave the current one as it was.
                control.ChangeInputLanguage("sw-KE");
                Assert.Equal(before, InputLanguage.CurrentInputLanguage);
            }
        }
    }
}
