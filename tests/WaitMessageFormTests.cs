/*
 * Checks the wait form's 16 by 16 icon, that panel2 sits centred on the primary screen, and that a
 * shown form closes into a disposed state.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace GScanRegister.Tests
{
    public class WaitMessageFormTests
    {
        [Fact]
        public void MessageIsCentredWithIcon()
        {
            using (WaitMessageForm form = new WaitMessageForm())
            {
                Assert.NotNull(form.Icon);
                Assert.Equal(new Size(16, 16), form.Icon.Size);
                Control panel = form.Controls["panel2"];
                Rectangle screen = Screen.PrimaryScreen.Bounds;
                // Centring subtracts halves: a 1920 pixel wide screen and a 400 pixel panel give x
                // = 960 - 200 = 760.
                Assert.Equal(new Point(screen.Width / 2 - panel.Width / 2, screen.Height / 2 - panel.Height / 2), panel.Location);
            }
        }

        [Fact]
        public void ClosingWithoutMainProgramEndsQuietly()
        {
            WaitMessageForm form = new WaitMessageForm();
            form.Show();
            Application.DoEvents();
            form.Close();
            Assert.True(form.IsDisposed);
        }
    }
}
