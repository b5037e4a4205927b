namespace GScanRegister
{
    partial class TextBoxUserControl
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.textBox = new GScanRegister.Common.itextbox();
            this.SuspendLayout();
            // 
            // textBox
            // 
            this.textBox.BackColor = System.Drawing.Color.White;
            this.textBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox.Location = new System.Drawing.Point(20, 22);
            this.textBox.Name = "textBox";
            this.textBox.Size = new System.Drawing.Size(593, 18);
            this.textBox.TabIndex = 0;
            this.textBox.Click += new System.EventHandler(this.textBox_Click);
            this.textBox.FontChanged += new System.EventHandler(this.textBox_FontChanged);
            // 
            // TextBoxUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.textBox);
            this.Name = "TextBoxUserControl";
            this.Size = new System.Drawing.Size(641, 65);
            this.FontChanged += new System.EventHandler(this.TextBoxUserControl_FontChanged);
            this.SizeChanged += new System.EventHandler(this.TextBoxUserControl_SizeChanged);
            this.Click += new System.EventHandler(this.TextBoxUserControl_Click);
            this.Enter += new System.EventHandler(this.TextBoxUserControl_Enter);
            this.Resize += new System.EventHandler(this.TextBoxUserControl_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Common.itextbox textBox;
    }
}
