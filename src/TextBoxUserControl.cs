/*
 * Wraps a single borderless text box inside a bordered panel and sizes the panel around it,
 * switching the keyboard input language whenever the control gains focus. Most properties pass
 * straight through to the inner text box. ChangeSize runs on the panel's resize, size and font
 * changes and on the inner box's font change, keeping the box inset by the gap values. The Enter
 * handler relies on the ChangeInputLanguage overloads, which all end in the InputLanguage overload
 * that applies the change only when the language is installed.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Globalization;

namespace GScanRegister
{
    public partial class TextBoxUserControl : UserControl
    {
        /// <summary>
        /// Total vertical space around the inner box, split evenly above and below by ChangeSize;
        /// changing it takes effect only at the next resize or font change.
        /// </summary>
        private int mHeightGap = 40;
        /// <summary>
        /// Total horizontal space around the inner box, split evenly left and right.
        /// </summary>
        private int mWidthGap = 20;
        /// <summary>
        /// Culture name passed to ChangeInputLanguage each time the control is entered.
        /// </summary>
        private string mLanguageISO = "ja-JP";

        public bool KeyboardRequired
        {
            get { return this.textBox.KeyboardRequired; }
            set { this.textBox.KeyboardRequired = value; }
        }

        public string TextContent
        {
            get { return this.textBox.Text; }
            set { this.textBox.Text = value; }
        }

        public int HeightGap
        {
            get { return mHeightGap; }
            set { this.mHeightGap = value; }
        }
        public int WidthGap
        {
            get { return mWidthGap; }
            set { this.mWidthGap = value; }
        }
        // パスワード文字
        public char PasswordChar
        {
            get { return this.textBox.PasswordChar; }
            set
            {
                this.textBox.PasswordChar = value;
                // The null character means no masking, so only a real mask character turns on the
                // system password character.
                if (value != '\0')
                {
                    this.textBox.UseSystemPasswordChar = true;
                }
                else
                {
                    this.textBox.UseSystemPasswordChar = false;
                }
            }
        }
        // 複数行かどうか？
        public bool Multiline
        {
            get{return this.textBox.Multiline;}
            set{this.textBox.Multiline = value;}
        }
        // 文字揃え
        public HorizontalAlignment TextAlign
        {
            get { return this.textBox.TextAlign; }
            set { this.textBox.TextAlign = value; }
        }
        public bool ReadOnly
        {
            get { return this.textBox.ReadOnly; }
            set { this.textBox.ReadOnly = value; }
        }
        public TextBoxUserControl()
        {
            InitializeComponent();
            // Keeps the inner box's IME mode in step with the one set on this control.
            ImeModeChanged += TextBoxUserControl_ImeModeChanged;
        }

        private void TextBoxUserControl_ImeModeChanged(object sender, EventArgs e)
        {
            textBox.ImeMode = this.ImeMode;
        }

        private void ChangeSize()
        {
            // A multiline box follows the panel's height, while a single-line box keeps its own
            // height and the panel grows or shrinks to fit it. For example, a box 18 high with a
            // gap of 40 makes the panel 58 high with the box at top 20. Setting Height here fires
            // Resize again, but the second pass computes the same height, so the calls stop.
            if (textBox.Multiline)
            {
                textBox.Height = Height - this.mHeightGap;
            }
            else
            {
                this.Height = textBox.Height + this.mHeightGap;
            }
            textBox.Width = Width - this.mWidthGap;
            textBox.Top = this.mHeightGap / 2;
            textBox.Left = this.mWidthGap / 2;
        }

        public void SelectAll()
        {
            textBox.SelectAll();
        }

        private void TextBoxUserControl_Resize(object sender, EventArgs e)
        {
            this.ChangeSize();
        }

        private void textBox_FontChanged(object sender, EventArgs e)
        {
            this.ChangeSize();
        }

        private void TextBoxUserControl_SizeChanged(object sender, EventArgs e)
        {
            this.ChangeSize();
        }

        private void TextBoxUserControl_FontChanged(object sender, EventArgs e)
        {
            this.ChangeSize();
        }

        private void TextBoxUserControl_Enter(object sender, EventArgs e)
        {
            //フォーカスを得たときに入力言語切り替え
            ChangeInputLanguage(this.mLanguageISO);
            // Selecting everything on entry lets typed input replace the old content.
            textBox.SelectAll();
        }

        public string LanguageISO
        {
            get { return mLanguageISO; }
            set { mLanguageISO = value;}
        }

        private void TextBoxUserControl_Click(object sender, EventArgs e)
        {
        }

        private void textBox_Click(object sender, EventArgs e)
        {
            // Re-raises a click on the inner box as this control's own Click, so handlers attached
            // to the panel also see clicks on the text.
            this.OnClick(e);
        }


        /// <summary>
        /// 実行中のアプリケーションの入力言語を切り替えます
        /// </summary>
        public void ChangeInputLanguage()
        {
            // With a single installed language there is nothing to switch to.
            if (InputLanguage.InstalledInputLanguages.Count == 1)
            {
                return;
            }

            // 現状の入力言語リストのインデックス取得
            int index = InputLanguage.InstalledInputLanguages.IndexOf(InputLanguage.CurrentInputLanguage);
            // Moves to the next installed language, wrapping from the last back to the first; with
            // three languages, index 2 becomes 0 and index 0 becomes 1. A current language not
            // found in the list gives -1, which becomes 0.
            index = index == InputLanguage.InstalledInputLanguages.Count - 1
                    ? 0
                    : ++index;

            InputLanguage inputLang = index == InputLanguage.InstalledInputLanguages.Count
                                     ? InputLanguage.InstalledInputLanguages[0]
                                     : InputLanguage.InstalledInputLanguages[index];
            ChangeInputLanguage(inputLang);
        }



        /// <summary>
        /// 実行中のアプリケーションの入力言語を切り替えます
        /// </summary>
        /// <param name="ISOLang">切り替える言語のISOLang</param>
        public void ChangeInputLanguage(string ISOLang)
        {
            // CultureInfo throws for a culture name it does not recognise, so an invalid
            // LanguageISO surfaces when the control is entered.
            InputLanguage inputLang = InputLanguage.FromCulture(new System.Globalization.CultureInfo(ISOLang));
            ChangeInputLanguage(inputLang);
        }

        /// <summary>
        /// 実行中のアプリケーションの入力言語を切り替えます
        /// </summary>
        /// <param name="LangID">切り替える言語のLangID (例：0x00000411)</param>
        public void ChangeInputLanguage(int LangID)
        {
            // The number is read as a culture identifier, for example 0x0411.
            InputLanguage inputLang = InputLanguage.FromCulture(new System.Globalization.CultureInfo(LangID));
            ChangeInputLanguage(inputLang);
        }



        /// <summary>
        /// 実行中のアプリケーションの入力言語を切り替える
        /// </summary>
        /// <param name="InputLang">切り替える InputLanguage</param>
        public void ChangeInputLanguage(InputLanguage InputLang)
        {
            // 入力リストに存在しない可能性
            if (InputLanguage.InstalledInputLanguages.IndexOf(InputLang) == -1)
            {
                return;
            }
            // Changes the input language for the running application, not for this control alone.
            InputLanguage.CurrentInputLanguage = InputLang;
        }
    }
}
