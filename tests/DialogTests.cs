using System;
using System.Threading;
using System.Windows.Forms;
using UnitedUI;
using Xunit;

/// <summary>
/// The two dialogs' jobs: an answer through ReceiveThread while a dialog is open reaches what it
/// shows. These need a display (xvfb-run).
/// </summary>
public class DialogTests
{
    static decimal ShowAnswer(Form dlg, string box, params string[] answers)
    {
        Define.FrmMain = new FormMain();
        dlg.Show();
        Exception err = null;
        Thread th = new Thread(() => err = Jig.Feed(answers));
        th.Start();
        while (th.IsAlive)
        {
            Application.DoEvents();
        }
        Assert.Null(err);
        decimal shown = ((NumericUpDown)dlg.Controls[box]).Value;
        dlg.Close();
        dlg.Dispose();
        Assert.Null(Jig.Feed(answers));
        return shown;
    }

    [Fact]
    public void I2cSpeedDialogJob()
    {
        Assert.Equal(100, ShowAnswer(new FormChangeI2cSpeed(), "nudSpeed", "$HD0190#", "$HP0064#"));
        Assert.Null(Define.FrmChangeI2cSpeed);
    }

    [Fact]
    public void MonIntervalDialogJob()
    {
        Assert.Equal(250, ShowAnswer(new FormChangeMonInterval(), "nudInterval", "$MW00FA#"));
        Assert.Null(Define.FrmChangeMonInterval);
    }
}
