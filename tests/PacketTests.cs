using System;
using System.Linq;
using System.Threading;
using UnitedUI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The helpers share static queues on Define, so test parallelization is turned off for the
/// assembly.
/// </summary>
static class Jig
{
    /// <summary>
    /// Feeds the chunks to a ReceiveThread as the serial side does, one read each, and returns
    /// what the thread threw, if anything.
    /// </summary>
    public static Exception Feed(params string[] chunks)
    {
        // Clearing both queues keeps chunks or packets left by an earlier test out of this one.
        Define.RecvDataQue.Clear();
        Define.RpkQue.Clear();
        foreach (string s in chunks)
        {
            Define.RecvDataQue.Enqueue(s);
        }
        ReceiveThread rt = new ReceiveThread();
        Exception err = null;
        Thread th = new Thread(() => { try { rt.DoWork(); } catch (Exception e) { err = e; } });
        th.Start();
        // Checking IsAlive stops the wait from hanging when DoWork throws before it has read every
        // chunk.
        while (Define.RecvDataQue.Count > 0 && th.IsAlive)
        {
            Thread.Sleep(1);
        }
        rt.Stop();
        th.Join();
        return err;
    }

    public static ADLib.SingleRegister Register(string addr)
    {
        return Define.RegControl.Registers.First(r => r.Address == addr);
    }

    /// <summary>
    /// A percent monitoring packet as the jig sends it: channel mask, sense and reference counts.
    /// </summary>
    public static string Percent(string ch, int sen, int re)
    {
        // For example, Percent("040000", 900, 1000) gives "$RP040000038403E8#", because 900 is
        // 0x384 and 1000 is 0x3E8.
        return "$RP" + ch + sen.ToString("X4") + re.ToString("X4") + "#";
    }
}

public class PacketTests
{
    [Fact]
    public void BuildsCommands()
    {
        Assert.Equal("@RR1F#", Packet.GetSendPacketString(Packet.Kinds.RegRead, "1F"));
        Assert.Equal("@RTE#", Packet.GetSendPacketString(Packet.Kinds.RegMonTouch, true));
        Assert.Equal("@RPD#", Packet.GetSendPacketString(Packet.Kinds.RegMonPercent, false));
        Assert.Equal("@RA#", Packet.GetSendPacketString(Packet.Kinds.RegReadBaseInfo));
    }

    [Fact]
    public void RegisterReadCounts()
    {
        Packet ok = new Packet("$RR02A1B2#");
        Assert.Equal(2, ok.RCount);
        Assert.Equal("S", ok.Succ);
        Assert.Equal("A1B2", ok.RegData);
        // Both replies still parse as packets, but they report a count of -1 and a failed result.
        foreach (string bad in new[] { "$RRFF#", "$RR00#" })
        {
            Packet pk = new Packet(bad);
            Assert.True(pk.IsPacket);
            Assert.Equal(-1, pk.RCount);
            Assert.Equal("F", pk.Succ);
        }
    }

    [Fact]
    public void RegisterWriteResults()
    {
        Packet pk = new Packet("$RWF1F0129#");
        Assert.Equal("F", pk.Succ);
        Assert.Equal(new[] { "1F", "01", "29" }, pk.VerifyResult);
        Assert.False(new Packet("$RWS#").IsPacket);
    }

    [Fact]
    public void CopyKeepsParsedFields()
    {
        Assert.Equal(new[] { "1F", "01", "29" }, new Packet(new Packet("$RWF1F0129#")).VerifyResult);
        Packet percent = new Packet(new Packet(Jig.Percent("040000", 900, 1000)));
        Assert.Equal("0384", percent.SenCnt);
        Assert.Equal("03E8", percent.RefCnt);
    }

    [Fact]
    public void JigFirmwareVersion()
    {
        // The reply splits into a five-character version, an eight-digit date and the target IC
        // text.
        Packet pk = new Packet("$HFV1.0020261201TSM20#");
        Assert.Equal("V1.00", pk.FWVersion);
        Assert.Equal("20261201", pk.FWMakeDate);
        Assert.Equal("TSM20", pk.FWTargetIC);
    }

    [Fact]
    public void UnknownHeaderIsNoPacket()
    {
        Packet pk = new Packet("$ZZ12#");
        Assert.Equal(Packet.Kinds.PK_NONE, pk.Kind);
        Assert.False(pk.IsPacket);
    }

    [Fact]
    public void SpeedsAreHex()
    {
        // The values are read as hex, so 0190 is 400 and 00FA is 250, and "XYZ" is rejected.
        Assert.True(new Packet("$HD0190#").IsPacket);
        Assert.True(new Packet("$MW00FA#").IsPacket);
        Assert.False(new Packet("$HPXYZ#").IsPacket);
    }
}

public class ReceiveThreadTests
{
    [Fact]
    public void CutsPackets()
    {
        Assert.Null(Jig.Feed("noise$RC12#"));
        Assert.Equal("12", Define.ChipId);
        // A second '$' starts a new packet, and the unfinished "$RR" is dropped.
        Assert.Null(Jig.Feed("$RR$RH34#"));
        Assert.Equal("34", Define.ChipId);
        // A packet split across two reads is joined back together.
        Assert.Null(Jig.Feed("$RC", "56#"));
        Assert.Equal("56", Define.ChipId);
    }

    [Fact]
    public void TextWithoutStartIsDropped()
    {
        Assert.Null(Jig.Feed("xx#", "$RC12#"));
        Assert.Equal("12", Define.ChipId);
    }

    [Fact]
    public void MonitoringPacketsStayOffTheQueue()
    {
        // Only the $RA reply reaches RpkQue, while $RT updates the monitor data instead.
        Assert.Null(Jig.Feed("$RT010000#$RP040000038403E8#$RA#"));
        Assert.Single(Define.RpkQue);
        Assert.Equal(Packet.Kinds.RegReadBaseInfo, Define.RpkQue.Peek().Kind);
        Assert.True(Define.MonData.GetData(0).Touch);
    }
}
