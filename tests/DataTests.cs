/*
 * Tests login-dependent register editing rules, JigInfo's parsing of jig answers and JigRelay's
 * relay byte. Login drives the real FormLogin, and the first test relies on Define's static state
 * being untouched by any earlier login.
 */
using Class.Data;
using System.Windows.Forms;
using UnitedUI;
using Xunit;

public class DataTests
{
    /// <summary>
    /// Finds the controls by name, so renaming cbLogin or btnOK breaks every login step.
    /// </summary>
    static void Login(Define.LoginIds id)
    {
        using (FormLogin frm = new FormLogin())
        {
            frm.Show();
            ((ComboBox)frm.Controls["cbLogin"]).SelectedItem = id;
            ((Button)frm.Controls["btnOK"]).PerformClick();
        }
    }

    [Fact]
    public void LoginAppliesRegisterRules()
    {
        // Define.RegControl is built at the first use of Define, before any login; FormLogin's
        // OK then sets the login and rebuilds the table.
        Assert.Equal(new bool[8], Jig.Register("29").BitEnabled);
        // From here the asserts check that each login rebuilds the table: Admin unlocks every bit
        // of register 29, and Work locks it again.
        Login(Define.LoginIds.Admin);
        Assert.All(Jig.Register("29").BitEnabled, Assert.True);

        Login(Define.LoginIds.Work);
        Assert.Equal(31, Define.RegControl.TotalRegCnt);
        Assert.Equal(new bool[8], Jig.Register("29").BitEnabled);
        // BitEnabled runs from bit 7 down, so this leaves only bits 3 to 0 of register 03
        // editable.
        Assert.Equal(new[] { false, false, false, false, true, true, true, true }, Jig.Register("03").BitEnabled);
        Assert.All(Jig.Register("24").BitEnabled, Assert.True);
    }

    [Fact]
    public void JigInfoParsing()
    {
        JigInfo ji = new JigInfo();
        // Fields are cut at fixed widths: "V1.00", then the eight-digit date, then "TSM20".
        ji.SetFWInfo("V1.0020261201TSM20");
        ji.SetFWLibInfo("L1.0020261115XX");
        Assert.Equal(new[] { "V1.00", "20261201", "TSM20", "L1.00", "20261115" },
                     new[] { ji.Version, ji.MakeDate, ji.TargetIC, ji.LibVersion, ji.LibMakeDate });

        ji.SetJigChipID("3A");
        // Input that cannot be read keeps the earlier value, so 0x3A survives "XYZ". Likewise
        // "0190" (hex 400) survives "" and "0064" (100) survives "G".
        ji.SetJigChipID("XYZ");
        Assert.Equal(0x3A, ji.ChipID);
        ji.SetJigI2cSpeed("0190");
        ji.SetJigI2cSpeed("");
        Assert.Equal(400, ji.JigI2CSpd);
        ji.SetMonDataUpSpeed("0064");
        ji.SetMonDataUpSpeed("G");
        Assert.Equal(100, ji.MonDataUpSpeed);
    }

    [Fact]
    public void JigRelayParsingAndEncoding()
    {
        JigRelay r = new JigRelay();
        // 0x8B sets bits 7, 3, 1 and 0 and leaves bit 2 clear, which the asserts tie to NewJig on
        // and I2C off.
        r.Set("8B");
        Assert.True(r.HW12V && r.HW5V && r.HWReset && r.NewJig);
        Assert.False(r.HWI2C);
        // "Q1" is not hex, and the asserts expect the state read from "8B" to remain.
        r.Set("Q1");
        Assert.True(r.HW12V && r.NewJig);

        r.HW5V = r.HWReset = false;
        r.HWI2C = true;
        // 0x05 is bits 0 and 2, so 12V sits at bit 0 and I2C at bit 2; NewJig, still true, adds no
        // 0x80.
        Assert.Equal("05", r.GetHWStr());
    }
}
