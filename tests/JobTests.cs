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
}
