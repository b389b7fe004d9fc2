/*
 * A label that stands for one register bit: a click toggles its background between the window
 * colour and light blue, and SetBit and ClearBit force those two colours, so the colour holds the
 * bit's state.
 */
using System;
using System.Windows.Forms;

using System.Drawing;

namespace MC33816DevStudio
{
    class CRegisterBitLabel : Label 
    {
        public CRegisterBitLabel()
        {
            this.Click += new EventHandler(OnClicked);
        }

        public void OnClicked(object sender, EventArgs e)
        {
            if (this.BackColor == SystemColors.Window)
            {
                BackColor=Color.LightBlue;
            }
            else
            {
                BackColor = SystemColors.Window;
            }
        }

        public void ClearBit()
        {
            BackColor = SystemColors.Window;
        }
        public void SetBit()
        {
            BackColor = Color.LightBlue;
        }
    }
}
