/*
 * Runs a single window that demonstrates the library's controls: a text box that opens the touch
 * keyboard on focus, a masked password box, and a button that shows a wait message for two
 * seconds. Each click builds its own wait form and timer, and the timer's first tick tears both
 * down.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GScanRegister;

namespace Example
{
    /// <summary>
    /// The library's example: a box that opens the touch keyboard, a password box, and a button
    /// that shows the "connecting" message for about two seconds.
    /// </summary>
    public class ExampleForm : Form
    {
        private TextBoxUserControl keyboardBox;
        private TextBoxUserControl passwordBox;
        private Button waitButton;

        public ExampleForm()
        {
            this.Text = "Touch input example";
            this.ClientSize = new Size(680, 260);

            this.keyboardBox = new TextBoxUserControl();
            this.keyboardBox.Location = new Point(20, 20);
            // Only this box opens the touch keyboard; the password box does not set
            // KeyboardRequired.
            this.keyboardBox.KeyboardRequired = true;
            this.keyboardBox.TabIndex = 0;

            this.passwordBox = new TextBoxUserControl();
            this.passwordBox.Location = new Point(20, 100);
            this.passwordBox.PasswordChar = '*';
            this.passwordBox.TabIndex = 1;

            this.waitButton = new Button();
            this.waitButton.Location = new Point(20, 180);
            this.waitButton.Size = new Size(200, 40);
            this.waitButton.Text = "Connect";
            this.waitButton.TabIndex = 2;
            this.waitButton.Click += new EventHandler(this.waitButton_Click);

            this.Controls.Add(this.keyboardBox);
            this.Controls.Add(this.passwordBox);
            this.Controls.Add(this.waitButton);
        }

        private void waitButton_Click(object sender, EventArgs e)
        {
            WaitMessageForm waitForm = new WaitMessageForm();
            // With System.Windows.Forms imported and System.Threading not, this is the Windows
            // Forms timer, so Tick runs on the UI thread where closing the form is allowed.
            Timer timer = new Timer();
            timer.Interval = 2000;
            timer.Tick += delegate
            {
                // Disposing the timer inside its own Tick stops it, so the message closes after
                // one 2000 ms interval rather than every two seconds.
                timer.Dispose();
                waitForm.Close();
            };
            // Show is modeless, so the handler returns at once and the message loop keeps
            // delivering the timer's ticks.
            waitForm.Show();
            timer.Start();
        }

        /// <summary>
        /// Windows Forms needs a single-threaded apartment on the UI thread.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new ExampleForm());
        }
    }
}
