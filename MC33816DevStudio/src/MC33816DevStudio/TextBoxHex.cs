using System.Windows.Forms;

namespace MC33816DevStudio {
    class TextBoxHex : TextBox {
        public Enums.Notation Notation { get; set; }

        public TextBoxHex() : base() {
            KeyPress += new KeyPressEventHandler(KeyPressed);
        }

        /// <summary>
        /// Allows only the hex digits 0 to 9, A to F, a to f and backspace.
        /// </summary>
        private void KeyPressed(object o, KeyPressEventArgs e)
        {
            char c = e.KeyChar;

            if (c != (char)Keys.Back)
                if (!((c >= '0' && c <= '9') || (c >= 'A' && c <= 'F') || (c >= 'a' && c <= 'f')))
                    e.Handled = true;
        }
    }
}
