/*
 * Shows a borderless, maximized wait screen whose ControlLight background is made see-through by
 * TransparencyKey, so only the framed message panel is visible. When the form closes, it looks for
 * running processes named "GscanRegister" and brings the first one's main window back to the
 * front.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace GScanRegister
{
    public class WaitMessageForm : Form
    {
        private System.ComponentModel.IContainer components;
        private Panel panel2;
        private Panel panel1;
        private Label label1;

        [DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
        public static extern int SetForegroundWindow(IntPtr hwnd);

        [DllImport("User32.dll", EntryPoint = "ShowWindow")]
        public static extern bool ShowWindow(IntPtr handle, int nCmdShow);

        public WaitMessageForm()
        {
            // この呼び出しはデザイナーで必要です。
            InitializeComponent();

            // InitializeComponent() 呼び出しの後で初期化を追加します。
            this.Icon = GScanRegister.Properties.Resources.app_icon;

            int x, y;

            x = Screen.PrimaryScreen.Bounds.Width;
            y = Screen.PrimaryScreen.Bounds.Height;

            // Centres panel2 on the primary screen, e.g. a 1920x1080 screen puts the 1000x320
            // panel at (960-500, 540-160) = (460, 380).
            panel2.Location = new Point(x / 2 - panel2.Width / 2, y / 2 - panel2.Height / 2);
        }

        private void WaitMessageForm_Load(object sender, EventArgs e)
        {
        }

        private void WaitMessageForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            Process[] ps = Process.GetProcessesByName("GscanRegister");

            // Only the first matching process is handled; if none is running, closing does nothing
            // further.
            if (ps.Length > 0)
            {
                Process p = ps[0];

                // ウィンドウを最小化から元に戻して、最前面に表示する
                SetForegroundWindow(p.MainWindowHandle);
                ShowWindow(p.MainWindowHandle, 9);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel2 = new Panel();
            this.panel1 = new Panel();
            this.label1 = new Label();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BackColor = SystemColors.Control;
            this.panel2.Controls.Add(this.panel1);
            this.panel2.Location = new Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(1000, 320);
            this.panel2.TabIndex = 104;
            this.panel2.UseWaitCursor = true;
            // 
            // panel1
            // 
            this.panel1.BackColor = SystemColors.Window;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new Point(8, 8);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(980, 300);
            this.panel1.TabIndex = 1;
            this.panel1.UseWaitCursor = true;
            // 
            // label1
            // 
            this.label1.Font = new Font("MS UI Gothic", 16F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new Point(52, 133);
            this.label1.Name = "label1";
            this.label1.Size = new Size(871, 63);
            this.label1.TabIndex = 102;
            this.label1.Text = "インターネットに接続します";
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            this.label1.UseWaitCursor = true;
            // 
            // WaitMessageForm
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = SystemColors.ControlLight;
            this.ClientSize = new Size(2048, 1536);
            this.ControlBox = false;
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Location = new Point(524, 608);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WaitMessageForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "WaitMessageForm";
            this.TransparencyKey = SystemColors.ControlLight;
            this.UseWaitCursor = true;
            this.WindowState = FormWindowState.Maximized;
            this.FormClosed += new FormClosedEventHandler(this.WaitMessageForm_FormClosed);
            this.Load += new EventHandler(this.WaitMessageForm_Load);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
