namespace GScanRegister.Common
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// A TextBox that, when KeyboardRequired is set, opens the touch keyboard while it has the
    /// focus.
    /// </summary>
    public class itextbox : TextBox
    {
        public bool KeyboardRequired { get; set; }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (this.KeyboardRequired)
            {
                ikeyboard.ShowKeyboard();
            }
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            if (this.KeyboardRequired)
            {
                ikeyboard.HideKeyboard();
            }
        }
    }
}
