/*
 * Turns a WinForms label into one toggleable bit whose state lives only in its background color: a
 * click flips that color, then raises BitLabelClicked.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace QualaVio
{
    public class CRegisterBitLabel : Label
    {
        public event EventHandler BitLabelClicked;

        public CRegisterBitLabel()
            : base()
        {
            this.Click += OnClicked;
        }

        public void OnClicked(Object sender, EventArgs e)
        {
            // The toggle runs before the event fires, so handlers reading GetBitState see the new
            // value.
            if (GetBitState() == 0)
            {
                this.SetBit();
            }
            else
            {
                this.ClearBit();
            }

            if (this.BitLabelClicked != null)  { BitLabelClicked(this, e); }  
        }

        public void ClearBit()
        {
            this.BackColor = this.colorBitClear;
        }

        public void SetBit()
        {
            this.BackColor = this.colorBitSet;
        }

        public byte GetBitState()
        {
            byte returnValue = 0;
            // Any color other than the clear color reads as 1, including one assigned to BackColor
            // directly.
            if (this.BackColor != this.colorBitClear)
            {
                returnValue = 1;
            }

            return returnValue;
        }

        public void SetBitState(byte state)
        {
            // Any nonzero state, such as 2 or 255, sets the bit.
            if (state == 0)
            {
                this.ClearBit();
            }
            else
            {
                this.SetBit();
            }
        }

        public void SetBitSetColor(Color color)
        {
            // Only later SetBit calls use this color; a label already set keeps its old color,
            // which still reads as 1.
            colorBitSet = color;
        }

        private Color colorBitSet = System.Drawing.SystemColors.ActiveCaption;
        private Color colorBitClear = System.Drawing.SystemColors.Window;
    }
}
