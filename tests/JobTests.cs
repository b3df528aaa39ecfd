using System.Linq;
using Class.Data;
using UnitedUI;
using Xunit;

/// <summary>
/// The main window's jobs, through the first commit's code as the window joins it: what a button
/// sends, and what the jig's answer leaves behind through ReceiveThread.
/// </summary>
public class JobTests
{
    [Fact]
    public void RelayJob()
    {
        JigRelay relay = Define.GV.Relay;
        relay.HW12V = relay.HWI2C = true;
        relay.HW5V = relay.HWReset = false;
        Assert.Equal("@HW05#", Packet.GetSendPacketString(Packet.Kinds.HwSetRelayStatus, relay.GetHWStr()));

        Assert.Null(Jig.Feed("$HW85#", "$HR8A#"));
        Assert.True(relay.HW5V && relay.HWReset && relay.NewJig);
        Assert.False(relay.HW12V || relay.HWI2C);
        Assert.Equal(Packet.Kinds.HwSetRelayStatus, Define.RpkQue.Dequeue().Kind);
        Assert.Equal(Packet.Kinds.HwReadRelayStatus, Define.RpkQue.Dequeue().Kind);
    }

    [Fact]
    public void ChipIdJob()
    {
        Assert.Equal("@RH3A#", Packet.GetSendPacketString(Packet.Kinds.RegWriteChipId, "3A"));
        Assert.Null(Jig.Feed("$RH3A#"));
        Assert.Equal("3A", Define.ChipId);
        Assert.Equal(Packet.Kinds.RegWriteChipId, Define.RpkQue.Peek().Kind);
    }

    static string Block(int seed)
    {
        return "1F" + string.Concat(Enumerable.Range(0, 31).Select(i => ((i * seed) & 0xFF).ToString("X2")));
    }

    [Fact]
    public void RegisterJob()
    {
        Assert.Equal("@RR1F#", Packet.GetSendPacketString(Packet.Kinds.RegRead, Define.RegControl.TotalRegCnt.ToString("X2")));
        Assert.Null(Jig.Feed("$RR" + Block(7) + "#"));
        Assert.Equal(0x07, Jig.Register("01").Value);
        Assert.Equal(0xD2, Jig.Register("29").Value);
        Assert.Equal("@RW" + Block(7) + "#", Packet.GetSendPacketString(Packet.Kinds.RegWrite, Define.RegControl.GetVals()));

        Assert.Null(Jig.Feed("$RRFF#"));
        Assert.Equal("F", Define.RpkQue.Peek().Succ);
        Assert.Equal(Block(7), Define.RegControl.GetVals());
    }

    [Fact]
    public void SingleRegisterJob()
    {
        Assert.Equal("@RX28#", Packet.GetSendPacketString(Packet.Kinds.RegSingleRead, "28"));
        Assert.Equal("@RY2805#", Packet.GetSendPacketString(Packet.Kinds.RegSingleWrite, "2805"));
        Assert.Null(Jig.Feed("$RY2805#", "$RX2805#"));
        Assert.Equal(0x05, Jig.Register("28").Value);
        Assert.Equal(2, Define.RpkQue.Count);
    }

    [Fact]
    public void EepromJob()
    {
        Assert.Equal("@RK" + Block(3) + "#", Packet.GetSendPacketString(Packet.Kinds.JigWriteEeprom, Block(3)));
        Assert.Null(Jig.Feed("$RJ" + Block(3) + "#"));
        Assert.Equal(Block(3), Define.RegControl.GetVals());
        Assert.Null(Jig.Feed("$RJ00#"));
        Assert.Equal("F", Define.RpkQue.Peek().Succ);
        Assert.Equal(Block(3), Define.RegControl.GetVals());
        Assert.Equal("S", new Packet("$RVS#").Succ);
    }

    static string[] Samples(int count, string ch, int sen, int re)
    {
        return Enumerable.Repeat(Jig.Percent(ch, sen, re), count).ToArray();
    }

    [Fact]
    public void MonitoringJob()
    {
        Define.MonData.Clear();
        Assert.Null(Jig.Feed(Samples(Define.AvgCnt - 1, "080000", 1800, 2000)));
        Assert.Equal("0.00", Define.MonData.GetData(1).Percent);
        Assert.Null(Jig.Feed(Samples(1, "080000", 1800, 2000).Concat(new[] { "$RT020000#" }).ToArray()));
        Assert.Equal("10.00", Define.MonData.GetData(1).Percent);
        Assert.Equal(1800, Define.MonData.GetData(1).dSense);
        Assert.True(Define.MonData.GetData(1).Touch);
        Assert.False(Define.MonData.GetData(0).Touch);
    }

    [Fact]
    public void AveragingCountJob()
    {
        Define.MonData.Clear();
        Assert.Null(Jig.Feed(Samples(3, "040000", 900, 1000)));
        try
        {
            Define.AvgCnt = 2;
            Define.MonData.ClearPercent();
            Assert.Null(Jig.Feed(Samples(2, "040000", 800, 1000)));
            Assert.Equal("20.00", Define.MonData.GetData(0).Percent);
        }
        finally
        {
            Define.AvgCnt = 4;
        }
    }
}
