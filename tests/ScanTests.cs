/*
 * Drives Form1's scan. The scan button must send a single ME28? probe to the device port and clear
 * the list. Replies fed to UpdateText, binary or text, become rows of MAC, IP, mask and gateway,
 * and malformed replies add nothing.
 */
using System.Linq;
using System.Windows.Forms;
using WindowsFormsApplication1;
using Xunit;

public class ScanTests
{
    const string Extended = "00-50-C2-00-00-01", Standard = "00-50-C2-00-00-02", Text = "00-50-C2-00-00-03";

    static string[] Row(ListViewItem item)
    {
        return item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray();
    }

    [Fact]
    public void ScanSendsTheProbeAndListsEveryValidReply()
    {
        Form1 f = Rig.NewForm1();
        ListView list = Rig.Get<ListView>(f, "deviceList");
        list.Items.Add("old row");
        using (Listener devices = new Listener())
        {
            Rig.Click(f, "scanButtonClick");
            // Take waits out the listener's 300 ms timeout, so only one datagram may arrive in
            // that window.
            Assert.Equal(new[] { "ME28?" }, devices.TakeText());
        }
        Assert.Empty(list.Items);

        Rig.Call(f, "UpdateText", Rig.BinaryReply(Extended, 1, 13, Rig.Structure(f, true, "192.0.2.11")));
        Rig.Call(f, "UpdateText", Rig.BinaryReply(Standard, 1, 12, Rig.Structure(f, false, "192.0.2.12")));
        // A text hello carries addresses as the decimal numbers Rig.Address gives, and the row
        // shows them dotted.
        Rig.Reply(f, "req=hello,mac=" + Text + ",ip=" + Rig.Address("192.0.2.13") + ",nm=" + Rig.Address("255.255.0.0") + ",gw=" + Rig.Address("192.0.2.254"));
        byte[] badCrc = Rig.BinaryReply("00-50-C2-00-00-04", 1, 13, Rig.Structure(f, true, "192.0.2.14"));
        // Flipping the last CRC byte makes the check fail, so this fourth reply must not be
        // listed.
        badCrc[badCrc.Length - 1] ^= 0xff;
        Rig.Call(f, "UpdateText", badCrc);

        Assert.Equal(3, list.Items.Count);
        Assert.Equal(new[] { Extended, "192.0.2.11", "255.255.255.0", "192.0.2.1" }, Row(list.Items[0]));
        Assert.Equal(new[] { Standard, "192.0.2.12", "255.255.255.0", "192.0.2.1" }, Row(list.Items[1]));
        Assert.Equal(new[] { Text, "192.0.2.13", "255.255.0.0", "192.0.2.254" }, Row(list.Items[2]));
    }

    [Theory]
    [InlineData("req=hello,mac=00-50-C2-00-00-05,ip=192.0.2.15,nm=1,gw=2")]
    [InlineData("req=hello,mac=00-50-C2-00-00-05,ip=1,nm=2")]
    public void TextHelloWithAnUnparsableAddressOrWrongFieldCountIsIgnored(string reply)
    {
        Form1 f = Rig.NewForm1();
        Rig.Reply(f, reply);
        Assert.Empty(Rig.Get<ListView>(f, "deviceList").Items);
    }
}
