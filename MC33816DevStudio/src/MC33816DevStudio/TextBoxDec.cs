/*
 * A TextBox that accepts only the digits 0 to 9 and Backspace; every other typed character is
 * marked handled and discarded.
 */
using System.Windows.Forms;

namespace MC33816DevStudio {
    class TextBoxDec : TextBox {
            public Enums.Notation Notation { get; set; }

        public TextBoxDec() : base() {
            KeyPress += new KeyPressEventHandler(KeyPressed);
        }

        private void KeyPressed( object o, KeyPressEventArgs e ) {
            char c = e.KeyChar;

            // A minus sign or a decimal point is rejected too, so typed input can only be a
            // non-negative whole number.
            if ( c != (char)Keys.Back)
                if ( c < '0' || c > '9' )
                    e.Handled = true;
        }
    }
}
