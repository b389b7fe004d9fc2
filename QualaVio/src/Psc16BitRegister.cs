namespace QualaVio
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class Psc16BitRegister : UserControl
    {

        // this is the event handler for bits clicked on the control, it forces an update of the hexVlaue so that the hex 
        // value is updated when a bit is clicked on the register control

        private void HandleBitClicked(object sender, EventArgs e)
        {
            // This reads every bit, disabled or not. After a click, the hex text can therefore
            // differ from what SetRegisterValue last displayed for the same states.
            UpdateHexValue();
        }

        // method to update the hex number to reflect the current 16 bit in the register control

        public void UpdateHexValue()
        {
            // GetRegisterValue returns bit 15 first, which is the order Binary2Hex needs to parse
            // the string as base 2.
            hexValue.Text = Binary2Hex(GetRegisterValue());
        }



        // properties

        public string Title
        {
            get { return registerName.Text; }
            set { registerName.Text = value; }
        }

        // bit00 properties

        public string Bit00Label
        {
            get { return bit0.Text; }
            set { bit0.Text = value; }
        }

        public string Bit00ToolTip
        {
            get { return this.toolTip1.GetToolTip(bit0); }
            set { this.toolTip1.SetToolTip(bit0, value); }
        }

        /// <summary>
        /// This is the bit state as reported by the bit label. GetRegisterValue concatenates these
        /// with ToString, so each state must print as a single digit to keep that string at 16
        /// characters.
        /// </summary>
        public byte Bit00State
        {
            get { return bit0.GetBitState(); }

            set
            {
                // Only a value of exactly 1 on an enabled bit sets it, and 0, any other number or
                // a disabled bit clears it. The same rule holds for all sixteen State setters.
                // Assigning through these properties therefore clears a disabled bit, whereas
                // SetRegisterValue leaves disabled bits alone.
                if (value == 1 && bit0.Enabled == true)
                {
                    bit0.SetBit();
                }
                else
                {
                    bit0.ClearBit();
                }
                // This is recomputed on every assignment, so writing all sixteen bits in a row
                // reformats the hex text sixteen times, each time from every bit including
                // disabled ones.
                UpdateHexValue();
            }
        }

        /// <summary>
        /// Changing Enabled leaves the stored state and the hex text as they are. It only changes
        /// how later writes through Bit00State and SetRegisterValue treat this bit; the same holds
        /// for the other fifteen Enabled properties.
        /// </summary>
        public bool Bit00Enabled
        {
            get { return bit0.Enabled; }
            set { bit0.Enabled = value; }
        }
        // bit01 properties

        public string Bit01Label
        {
            get { return bit1.Text; }
            set { bit1.Text = value; }
        }

        public string Bit01ToolTip
        {
            get { return this.toolTip1.GetToolTip(bit1); }
            set { this.toolTip1.SetToolTip(bit1, value); }
        }

        public byte Bit01State
        {
            get { return bit1.GetBitState(); }

            set
            {
                if (value == 1 && bit1.Enabled == true)
                {
                    bit1.SetBit();
                }
                else
                {
                    bit1.ClearBit();
                }
                UpdateHexValue();
            }
        }

        public bool Bit01Enabled
        {
            get { return bit1.Enabled; }
            set { bit1.Enabled = value; }
        }

        // bit02 properties

        public string Bit02Label
        {
            get { return bit2.Text; }
            set { bit2.Text = value; }
        }

        public string Bit02ToolTip
        {
            get { return this.toolTip1.GetToolTip(bit2); }
            set { this.toolTip1.SetToolTip(bit2, value); }
        }

        public byte Bit02State
        {
            get { return bit2.GetBitState(); }

            set
            {
                if (value == 1 && bit2.Enabled == true)
                {
                    bit2.SetBit();
                }
                else
                {
             
                    bit2.ClearBit();
                }
                UpdateHexValue();
            }
        }

        public bool Bit02Enabled
        {
            get { return bit2.Enabled; }
            set { bit2.Enabled = value; }
        }
        // bit03 properties

        public string Bit03Label
        {
            get { return bit3.Text; }
            set { bit3.Text = value; }
        }

        public string Bit03ToolTip
        {
            get { return this.toolTip1.GetToolTip(bit3); }
            set { this.toolTip1.SetToolTip(bit3, value); }
        }

        public byte Bit03State
        {
            get { return bit3.GetBitState(); }

            set
            {
                if (value == 1 && bit3.Enabled == true)
                {
                    bit3.SetBit();
                }
                else
                {
                    bit3.ClearBit();
                }
                UpdateHexValue();
            }
        }

        public bool Bit03Enabled
        {
            get { return bit3.Enabled; }
            set { bit3.Enabled = value; }
        }
        // bit04 properties

        public string Bit04Label
        {
            get { return bit4.Text; }
            set { bit4.Text = value; }
        }

        public string Bit04ToolTip
        {
            get { return this.toolTip1.GetToolTip(bit4); }
            set { this.toolTip1.SetToolTip(bit4, value); }
        }

        public byte Bit04State
        {
            get { return bit4.GetBitState(); }

            set
            {
                if (value == 1 && bit4.Enabled == true)
                {
                    bit4.SetBit();
                }
                else
                {
                    bit4.ClearBit();
                }
                UpdateHexValue();

            }
        }

        public bool Bit04Enabled
        {
            get { return bit4.Enabled; }
            set { bit4.Enabled = value; }
        }

        // bit05 properties

        public string Bit05Label
        {
            get { return bit5.Text; }
            set { bit5.Text = value; }
        }

        public string Bit05ToolTip
        {
            get { return this.toolTip1.GetToolTip(bit5); }
            set { this.toolTip1.SetToolTip(bit5, value); }
        }

        public byte Bit05State
        {
            get { return bit5.GetBitState(); }

            set
            {
                if (value == 1 && bit5.Enabled == true)
                {
                    bit5.SetBit();
                }
                else
                {
                    bit5.ClearBit();
                }
                UpdateHexValue();
            }
        }

        public bool Bit05Enabled
        {
            get { return bit5.Enabled; }
            set { bit5.Enabled = value; }
        }

        // bit06 properties

        public string Bit06Label
        {
            get { return bit6.Text; }
            set { bit6.Text = value; }
        }

        public string Bit06ToolTip
        {
            get { return this.toolTip1.GetToolTip(bit6); }
            set { this.toolTip1.SetToolTip(bit6, value); }
        }

        public byte Bit06State
        {
            get { return bit6.GetBitState(); }

            set
            {
                if (value == 1 && bit6.Enabled == true)
                {
                                bit6.SetBit();
                }
                else
                {
                        bit6.ClearBit();
                }
                UpdateHexValue();
         
            }
        }

        public bool Bit06Enabled
        {
            get { return bit6.Enabled; }
            set { bit6.Enabled = value; }
        }

        // bit07 properties

        public string Bit07Label
        {
            get { return bit7.Text; }
            set { bit7.Text = value; }
        }

        public string Bit07ToolTip
        {
            get { return this.toolTip1.GetToolTip(bit7); }
            set { this.toolTip1.SetToolTip(bit7, value); }
        }

        public byte Bit07State
        {
            get { return bit7.GetBitState(); }

            set
            {
                if (value == 1 && bit7.Enabled == true)
                {
                    bit7.SetBit();
                }
                else
                {
                    bit7.ClearBit();
                }
                UpdateHexValue();
            }
        }

        public bool Bit07Enabled
        {
            get { return bit7.Enabled; }
            set { bit7.Enabled = value; }
        }

        // bit08 properties

        public string Bit08Label
        {
            get { return bit8.Text; }
            set { bit8.Text = value; }
        }

        public string Bit08ToolTip
        {
            get { return this.toolTip1.GetToolTip(bit8); }
            set { this.toolTip1.SetToolTip(bit8, value); }
        }

        public byte Bit08State
        {
            get { return bit8.GetBitState(); }

            set
            {
                if (value == 1 && bit8.Enabled == true)
                {
                    bit8.SetBit();
                }
                else
                {
                    bit8.ClearBit();
                }
                UpdateHexValue();
            }
        }

        public bool Bit08Enabled
        {
            get { return bit8.Enabled; }
            set { bit8.Enabled = value; }
        }

        // bit09 properties

        public string Bit09Label
        {
            get { return bit9.Text; }
            set { bit9.Text = value; }
        }

        public string Bit09ToolTip
        {
            get { return this.toolTip1.GetToolTip(bit9); }
            set { this.toolTip1.SetToolTip(bit9, value); }
        }

        public byte Bit09State
        {
            get { return bit9.GetBitState(); }

            set
            {
                if (value == 1 && bit9.Enabled == true)
                {
                    bit9.SetBit();
                }
                else
                {
                    bit9.ClearBit();
                }
                UpdateHexValue();
            }
        }

        public bool Bit09Enabled
        {
            get { return bit9.Enabled; }
            set { bit9.Enabled = value; }
        }

        // bit10 properties

        public string Bit10Label
        {
            get { return bit10.Text; }
            set { bit10.Text = value; }
        }

        public string Bit10ToolTip
        {
            get { return this.toolTip1.GetToolTip(bit10); }
            set { this.toolTip1.SetToolTip(bit10, value); }
        }

        public byte Bit10State
        {
            get { return bit10.GetBitState(); }

            set
            {
                if (value == 1 && bit10.Enabled == true)
                {
                    bit10.SetBit();
                }
                else
                {
                    bit10.ClearBit();
                }
                UpdateHexValue();
            }
        }

        public bool Bit10Enabled
        {
            get { return bit10.Enabled; }
            set { bit10.Enabled = value; }
        }
        // bit11 properties

        public string Bit11Label
        {
            get { return bit11.Text; }
            set { bit11.Text = value; }
        }

        public string Bit11ToolTip
        {
            get { return this.toolTip1.GetToolTip(bit11); }
            set { this.toolTip1.SetToolTip(bit11, value); }
        }

        public byte Bit11State
        {
            get { return bit11.GetBitState(); }

            set
            {
                if (value == 1 && bit11.Enabled == true)
                {
                    bit11.SetBit();
                }
                else
                {
                    bit11.ClearBit();
                }
                UpdateHexValue();
            }
        }

        public bool Bit11Enabled
        {
            get { return bit11.Enabled; }
            set { bit11.Enabled = value; }
        }

        // bit12 properties

        public string Bit12Label
        {
            get { return bit12.Text; }
            set { bit12.Text = value; }
        }

        public string Bit12ToolTip
        {
            get { return this.toolTip1.GetToolTip(bit12); }
            set { this.toolTip1.SetToolTip(bit12, value); }
        }

        public byte Bit12State
        {
            get { return bit12.GetBitState(); }

            set
            {
                if (value == 1 && bit12.Enabled == true)
                {
                    bit12.SetBit();
                }
                else
                {
                    bit12.ClearBit();
                }
                UpdateHexValue();
            }
        }

        public bool Bit12Enabled
        {
            get { return bit12.Enabled; }
            set { bit12.Enabled = value; }
        }

        // bit13 properties

        public string Bit13Label
        {
            get { return bit13.Text; }
            set { bit13.Text = value; }
        }

        public string Bit13ToolTip
        {
            get { return this.toolTip1.GetToolTip(bit13); }
            set { this.toolTip1.SetToolTip(bit13, value); }
        }

        public byte Bit13State
        {
            get { return bit13.GetBitState(); }

            set
            {
                if (value == 1 && bit13.Enabled == true)
                {
                    bit13.SetBit();
                }
                else
                {
                    bit13.ClearBit();
                }
                UpdateHexValue();
            }
        }

        public bool Bit13Enabled
        {
            get { return bit13.Enabled; }
            set { bit13.Enabled = value; }
        }

        // bit14 properties

        public string Bit14Label
        {
            get { return bit14.Text; }
            set { bit14.Text = value; }
        }

        public string Bit14ToolTip
        {
            get { return this.toolTip1.GetToolTip(bit14); }
            set { this.toolTip1.SetToolTip(bit14, value); }
        }

        public byte Bit14State
        {
            get { return bit14.GetBitState(); }

            set
            {
                if (value == 1 && bit14.Enabled == true)
                {
                    bit14.SetBit();
                }
                else
                {
                    bit14.ClearBit();
                }
                UpdateHexValue();
            }
        }

        public bool Bit14Enabled
        {
            get { return bit14.Enabled; }
            set { bit14.Enabled = value; }
        }

        // bit15 properties

        public string Bit15Label
        {
            get { return bit15.Text; }
            set { bit15.Text = value; }
        }

        public string Bit15ToolTip
        {
            get { return this.toolTip1.GetToolTip(bit15); }
            set { this.toolTip1.SetToolTip(bit15, value); }
        }

        public byte Bit15State
        {
            get { return bit15.GetBitState(); }

            set
            {
                if (value == 1 && bit15.Enabled == true)
                {
                    bit15.SetBit();
                }
                else
                {
                    bit15.ClearBit();
                }
                UpdateHexValue();
            }
        }

        public bool Bit15Enabled
        {
            get { return bit15.Enabled; }
            set { bit15.Enabled = value; }
        }

        // method to pack all 16 bits into a string representing a 16 bit binary number

        public string GetRegisterValue()
        {
            string readBackValue;

            // Bits are written most significant first, so the string reads as an ordinary binary
            // number. For example, bits 7, 5, 3, 2, 1 and 0 set gives "0000000010101111". Disabled
            // bits are included with their actual state.
            readBackValue = Bit15State.ToString() +
                Bit14State.ToString() +
                Bit13State.ToString() +
                Bit12State.ToString() +
                Bit11State.ToString() +
                Bit10State.ToString() +
                Bit09State.ToString() +
                Bit08State.ToString() +
                Bit07State.ToString() +
                Bit06State.ToString() +
                Bit05State.ToString() +
                Bit04State.ToString() +
                Bit03State.ToString() +
                Bit02State.ToString() +
                Bit01State.ToString() +
                Bit00State.ToString();

            return readBackValue;
        }

        public string GetCommaSeparatedRegisterValue()
        {
            string readBackValue;
            string strsep = @",";

            // Bit order is the same as GetRegisterValue, with a comma between digits. That gives
            // 31 characters while every state is a single digit, starting with bit 15 and ending
            // with bit 0.
            readBackValue = Bit15State.ToString() + strsep +
                Bit14State.ToString() + strsep +
                Bit13State.ToString() + strsep +
                Bit12State.ToString() + strsep +
                Bit11State.ToString() + strsep +
                Bit10State.ToString() + strsep +
                Bit09State.ToString() + strsep +
                Bit08State.ToString() + strsep +
                Bit07State.ToString() + strsep +
                Bit06State.ToString() + strsep +
                Bit05State.ToString() + strsep +
                Bit04State.ToString() + strsep +
                Bit03State.ToString() + strsep +
                Bit02State.ToString() + strsep +
                Bit01State.ToString() + strsep +
                Bit00State.ToString();

            return readBackValue;
        }

        // method to set all 16 bits controlled by a 16 bit stirng represening a 16 bit binary number

        public bool SetRegisterValue(string strValue)
        {
            bool status = false;
            string enabledBitString = "";
            

            // Any length other than exactly 16 returns false without touching a bit or the hex
            // text. A null string throws on the Length check itself.
            if (strValue.Length == 16)
            {
                // Characters are read most significant first, so strValue[0] drives bit 15 and
                // strValue[15] drives bit 0. For example, "1000000000000001" writes bits 15 and 0
                // and leaves the rest at zero. A disabled bit is skipped and keeps its current
                // state, and it adds '0' to enabledBitString in place of its character.
                if (Bit15Enabled == true)
                {
                    // Convert.ToByte throws FormatException on a character that is not a digit. By
                    // then the higher bits have already been written, so the register can be left
                    // partly updated. A digit other than 1 clears the bit through the state
                    // setter.
                    Bit15State = Convert.ToByte(strValue[0].ToString());
                    // The raw character is appended, not the resulting state. A digit such as 2
                    // clears the bit here but then makes Binary2Hex throw FormatException when it
                    // parses base 2.
                    enabledBitString = enabledBitString + strValue[0];
                }
                else
                {
                    // Disabled bits always count as zero in the hex text written here, even when
                    // GetBitState reports 1 for them. For example, with bits 12 to 15 disabled,
                    // "1111111111111111" shows 0x0FFF.
                    enabledBitString = enabledBitString + '0';
                }
                if (Bit14Enabled == true)
                {
                    Bit14State = Convert.ToByte(strValue[1].ToString());
                    enabledBitString = enabledBitString + strValue[1];
                }
                else
                {
                    enabledBitString = enabledBitString + '0';
                }
                if (Bit13Enabled == true)
                {
                    Bit13State = Convert.ToByte(strValue[2].ToString());
                    enabledBitString = enabledBitString + strValue[2];
                }
                else
                {
                    enabledBitString = enabledBitString + '0';
                }
                if (Bit12Enabled == true)
                {
                    Bit12State = Convert.ToByte(strValue[3].ToString());
                    enabledBitString = enabledBitString + strValue[3];
                }
                else
                {
                    enabledBitString = enabledBitString + '0';
                }
                if (Bit11Enabled == true)
                {
                    Bit11State = Convert.ToByte(strValue[4].ToString());
                    enabledBitString = enabledBitString + strValue[4];
                }
                else
                {
                    enabledBitString = enabledBitString + '0';
                }
                if (Bit10Enabled == true)
                {
                    Bit10State = Convert.ToByte(strValue[5].ToString());
                    enabledBitString = enabledBitString + strValue[5];
                }
                else
                {
                    enabledBitString = enabledBitString + '0';
                }
                if (Bit09Enabled == true)
                {
                    Bit09State = Convert.ToByte(strValue[6].ToString());
                    enabledBitString = enabledBitString + strValue[6];
                }
                else
                {
                    enabledBitString = enabledBitString + '0';
                }
                if (Bit08Enabled == true)
                {
                    Bit08State = Convert.ToByte(strValue[7].ToString());
                    enabledBitString = enabledBitString + strValue[7];
                }
                else
                {
                    enabledBitString = enabledBitString + '0';
                }
                if (Bit07Enabled == true)
                {
                    Bit07State = Convert.ToByte(strValue[8].ToString());
                    enabledBitString = enabledBitString + strValue[8];
                }
                else
                {
                    enabledBitString = enabledBitString + '0';
                }
                if (Bit06Enabled == true)
                {
                    Bit06State = Convert.ToByte(strValue[9].ToString());
                    enabledBitString = enabledBitString + strValue[9];
                }
                else
                {
                    enabledBitString = enabledBitString + '0';
                }
                if (Bit05Enabled == true)
                {
                    Bit05State = Convert.ToByte(strValue[10].ToString());
                    enabledBitString = enabledBitString + strValue[10];
                }
                else
                {
                    enabledBitString = enabledBitString + '0';
                }
                if (Bit04Enabled == true)
                {
                    Bit04State = Convert.ToByte(strValue[11].ToString());
                    enabledBitString = enabledBitString + strValue[11];
                }
                else
                {
                    enabledBitString = enabledBitString + '0';
                }
                if (Bit03Enabled == true)
                {
                    Bit03State = Convert.ToByte(strValue[12].ToString());
                    enabledBitString = enabledBitString + strValue[12];
                }
                else
                {
                    enabledBitString = enabledBitString + '0';
                }
                if (Bit02Enabled == true)
                {
                    Bit02State = Convert.ToByte(strValue[13].ToString());
                    enabledBitString = enabledBitString + strValue[13];
                }
                else
                {
                    enabledBitString = enabledBitString + '0';
                }
                if (Bit01Enabled == true)
                {
                    Bit01State = Convert.ToByte(strValue[14].ToString());
                    enabledBitString = enabledBitString + strValue[14];
                }
                else
                {
                    enabledBitString = enabledBitString + '0';
                }
                if (Bit00Enabled == true)
                {
                    Bit00State = Convert.ToByte(strValue[15].ToString());
                    enabledBitString = enabledBitString + strValue[15];
                }
                else
                {
                    enabledBitString = enabledBitString + '0';
                }
                // Each state setter above already refreshed the hex text from every bit. The line
                // after this overwrites that text with the masked string. So the value shown after
                // this method ignores disabled bits, while UpdateHexValue counts them.
                status = true;

                // convert the 16 bit string into nexadecimal and update the text in the control hexValue

                hexValue.Text = Binary2Hex(enabledBitString);
            }

            // True means the string had 16 characters and every enabled bit was written from it.
            // It says nothing about the disabled bits, which were left as they were.
            return status;
        }

        // constructor that initializes the 16 bit register control

        public Psc16BitRegister()
        {
            // The bit labels are created inside InitializeComponent, so their Click handlers can
            // only be attached after it returns.
            InitializeComponent();

            // bind the bits to register change event handler

            bit0.Click += HandleBitClicked;
            bit1.Click += HandleBitClicked;
            bit2.Click += HandleBitClicked;
            bit3.Click += HandleBitClicked;
            bit4.Click += HandleBitClicked;
            bit5.Click += HandleBitClicked;
            bit6.Click += HandleBitClicked;
            bit7.Click += HandleBitClicked;
            bit8.Click += HandleBitClicked;
            bit9.Click += HandleBitClicked;
            bit10.Click += HandleBitClicked;
            bit11.Click += HandleBitClicked;
            bit12.Click += HandleBitClicked;
            bit13.Click += HandleBitClicked;
            bit14.Click += HandleBitClicked;
            bit15.Click += HandleBitClicked;

        }

        private void Psc16BitRegister_Load(object sender, EventArgs e)
        {

        }

        // event handlers

        private void bit0_Click(object sender, EventArgs e)
        {
            // convert binary to hex and show it
            hexValue.Text = Binary2Hex(GetRegisterValue());
        }

        private void bit1_Click(object sender, EventArgs e)
        {
        }

        private void bit2_Click(object sender, EventArgs e)
        {
        }

        private void bit3_Click(object sender, EventArgs e)
        {
        }

        private void bit4_Click(object sender, EventArgs e)
        {
        }

        private void bit5_Click(object sender, EventArgs e)
        {
        }

        private void bit6_Click(object sender, EventArgs e)
        {
        }

        private void bit7_Click(object sender, EventArgs e)
        {
        }

        private void bit8_Click(object sender, EventArgs e)
        {
        }

        private void bit9_Click(object sender, EventArgs e)
        {
        }

        private void bit10_Click(object sender, EventArgs e)
        {
        }

        private void bit11_Click(object sender, EventArgs e)
        {
        }

        private void bit12_Click(object sender, EventArgs e)
        {
        }

        private void bit13_Click(object sender, EventArgs e)
        {
        }

        private void bit14_Click(object sender, EventArgs e)
        {
        }

        private void bit15_Click(object sender, EventArgs e)
        {
        }

        // converts 16 bit binary number into a 4 hex digit hex number with prepended '0x' characters

        private string Binary2Hex(string strBinary)
        {
            string strHex = "";

            // The string is parsed as base 2 and formatted as base 16. ToString drops leading
            // zeros and writes lowercase, so "0000000010101111" becomes 175 and then "af". Any
            // character other than 0 or 1 makes Convert.ToInt32 throw FormatException.
            strHex = Convert.ToString(Convert.ToInt32(strBinary, 2), 16);
            // Padding on the left to four digits turns "af" into "00af". Padding never trims, so a
            // binary string wider than 16 digits can yield more than four hex digits.
            while(strHex.Length < 4)
            {
                strHex = "0" + strHex;
            }
            // Uppercasing happens after padding, giving "0x00AF". The prefix is added last so that
            // it is neither padded nor uppercased.
            strHex = "0x" + strHex.ToUpper();
            return strHex;
        }

        private void btnClearAll_Click(object sender, EventArgs e)
        {
            // This goes through SetRegisterValue, so disabled bits keep their state and the hex
            // text counts them as zero.
            SetRegisterValue("0000000000000000");
        }

        private void btnSetAll_Click(object sender, EventArgs e)
        {
            // Masking is the same as for clear all. With bits 12 to 15 disabled this shows 0x0FFF,
            // while those four bits keep whatever state they had.
            SetRegisterValue("1111111111111111");
        }

        public void SetBitSetColor(System.Drawing.Color color)
        {
			bit0.SetBitSetColor(color);
			bit1.SetBitSetColor(color);
			bit2.SetBitSetColor(color);
			bit3.SetBitSetColor(color);
			bit4.SetBitSetColor(color);
			bit5.SetBitSetColor(color);
			bit6.SetBitSetColor(color);
			bit7.SetBitSetColor(color);
			bit8.SetBitSetColor(color);
			bit9.SetBitSetColor(color);
			bit10.SetBitSetColor(color);
			bit11.SetBitSetColor(color);
			bit12.SetBitSetColor(color);
			bit13.SetBitSetColor(color);
			bit14.SetBitSetColor(color);
			bit15.SetBitSetColor(color);

			// Set bits are set again only after every label has received the new colour. Bits that
			// are currently clear are not touched, and no bit changes state.
			if (bit0.GetBitState() == 1) bit0.SetBit();
            if (bit1.GetBitState() == 1) bit1.SetBit();
			if (bit2.GetBitState() == 1) bit2.SetBit();
			if (bit3.GetBitState() == 1) bit3.SetBit();
			if (bit4.GetBitState() == 1) bit4.SetBit();
			if (bit5.GetBitState() == 1) bit5.SetBit();
			if (bit6.GetBitState() == 1) bit6.SetBit();
			if (bit7.GetBitState() == 1) bit7.SetBit();
			if (bit8.GetBitState() == 1) bit8.SetBit();
			if (bit9.GetBitState() == 1) bit9.SetBit();
			if (bit10.GetBitState() == 1) bit10.SetBit();
			if (bit11.GetBitState() == 1) bit11.SetBit();
			if (bit12.GetBitState() == 1) bit12.SetBit();
			if (bit13.GetBitState() == 1) bit13.SetBit();
			if (bit14.GetBitState() == 1) bit14.SetBit();
			if (bit15.GetBitState() == 1) bit15.SetBit();

        }

        public void DisableBits(int first, int last)
        {
            // The range is inclusive, so DisableBits(12, 15) disables four bits. Indices outside 0
            // to 15 match no case and are ignored, and a first greater than last disables nothing.
            for (int i = first; i <= last; i++)
            {
                // Bits are only disabled here; re-enabling one goes through its BitNNEnabled
                // property. Bit states and the hex text are left unchanged, so a bit disabled
                // while set stays set.
                switch (i)
                {
                    case 0:
                        Bit00Enabled = false;
                        break;

                    case 1:
                        Bit01Enabled = false;
                        break;

                    case 2:
                        Bit02Enabled = false;
                        break;

                    case 3:
                        Bit03Enabled = false;
                        break;

                    case 4:
                        Bit04Enabled = false;
                        break;

                    case 5:
                        Bit05Enabled = false;
                        break;

                    case 6:
                        Bit06Enabled = false;
                        break;

                    case 7:
                        Bit07Enabled = false;
                        break;

                    case 8:
                        Bit08Enabled = false;
                        break;

                    case 9:
                        Bit09Enabled = false;
                        break;

                    case 10:
                        Bit10Enabled = false;
                        break;

                    case 11:
                        Bit11Enabled = false;
                        break;

                    case 12:
                        Bit12Enabled = false;
                        break;

                    case 13:
                        Bit13Enabled = false;
                        break;

                    case 14:
                        Bit14Enabled = false;
                        break;

                    case 15:
                        Bit15Enabled = false;
                        break;

                }


            }
        }
    }
}
