using System.Windows.Forms;

namespace MC33816DevStudio {
    /// <summary>
    /// This is an extended textbox, which includes a notation,
    /// accessible through the Notation property.
    /// </summary>
    public class TextBoxEx : TextBox {
        /// <summary>
        /// Carries a notation so code can tell which base the box holds.
        /// </summary>
        public Enums.Notation Notation {
            get;
            set;
        }
    }
}
