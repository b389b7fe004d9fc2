/*
 * A TextBox that drops Space and Tab key presses by marking them handled. It also carries a
 * Notation value that it never reads itself.
 */
using System.Windows.Forms;

namespace MC33816DevStudio {
    class TextBoxBin : TextBox {
        public Enums.Notation Notation { get; set; }

        public TextBoxBin() : base() {
            KeyPress += new KeyPressEventHandler(KeyPressed);
        }

        private void KeyPressed(object o, KeyPressEventArgs e)
        {
            char c = e.KeyChar;

            if (c == (char)Keys.Space || c == (char)Keys.Tab)
                e.Handled = true;
        }
    }
}
