using System;
using System.Reflection;
using System.Windows.Forms;
using QualaVio;
using Xunit;

// The 16-bit register control that every register tab of the main window is built from (needs DISPLAY).
public class QualaVioTests
{
    static void Click(Control control)
    {
        typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(control, new object[] { EventArgs.Empty });
    }

    [Fact]
    public void ClickingABitTogglesItAndUpdatesTheHexReadout()
    {
        using (var register = new Psc16BitRegister())
        {
            var bit3 = register.Controls.Find("bit3", true)[0];
            Click(bit3);
            Assert.Equal("0000000000001000", register.GetRegisterValue());
            Assert.Equal("0x0008", register.Controls.Find("hexValue", true)[0].Text);
            Click(bit3);
            Assert.Equal("0000000000000000", register.GetRegisterValue());
        }
    }

    [Fact]
    public void SetAllAndSetRegisterValueLeaveDisabledBitsClear()
    {
        using (var register = new Psc16BitRegister())
        {
            register.DisableBits(4, 7);
            ((Button)register.Controls.Find("btnSetAll", true)[0]).PerformClick();
            Assert.Equal("1111111100001111", register.GetRegisterValue());
            Assert.Equal("1,1,1,1,1,1,1,1,0,0,0,0,1,1,1,1", register.GetCommaSeparatedRegisterValue());

            Assert.True(register.SetRegisterValue("0000000011110001"));
            Assert.Equal("0000000000000001", register.GetRegisterValue());
            Assert.Equal("0x0001", register.Controls.Find("hexValue", true)[0].Text);
            Assert.False(register.SetRegisterValue("101"));
        }
    }
}
