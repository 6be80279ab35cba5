/*
 * Checks selecting and restarting devices. TwoDevices lists a binary device in row 0 and a text
 * device in row 1. Selecting the text device must send rs232? and rs485? queries, fill currentMAC
 * and enable edit and restart. Its replies must land in per-MAC maps, and restart must send "<mac>
 * restart" and drop the row.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WindowsFormsApplication1;
using Xunit;

public class SelectRestartTests
{
    const string Binary = "00-50-C2-00-00-01", Text = "00-50-C2-00-00-03";

    static Form1 TwoDevices()
    {
        Form1 f = Rig.NewForm1();
        Rig.Call(f, "UpdateText", Rig.BinaryReply(Binary, 1, 13, Rig.Structure(f, true, "192.0.2.11")));
        // Numeric ip, nm and gw are accepted, unlike the dotted ip the scan test rejects.
        Rig.Reply(f, "req=hello,mac=" + Text + ",ip=1,nm=2,gw=3");
        return f;
    }

    [Fact]
    public void SelectingATextDeviceAsksForItsSerialSettingsAndStoresTheReplies()
    {
        Form1 f = TwoDevices();
        using (Listener devices = new Listener())
        {
            Rig.Select(f, 0);
            // Selecting the binary row must send nothing.
            Assert.Empty(devices.Take());
            Rig.Select(f, 1);
            Assert.Equal(new[] { Text + " rs232?", Text + " rs485?" }, devices.TakeText());
        }
        Assert.Equal(Text, Rig.Get<TextBox>(f, "currentMAC").Text);
        Assert.True(Rig.Get<Button>(f, "edit").Enabled);
        Assert.True(Rig.Get<Button>(f, "restart").Enabled);

        // Each reply field must land in the SERIALSETTINGS member of the same name, kept as text.
        Rig.Reply(f, "req=rs232,mac=" + Text + ",br=9600,p=0,sb=1,rt=100,tp=4001,it=300");
        Rig.Reply(f, "req=rs485,mac=" + Text + ",br=19200,p=2,sb=2,rt=200,tp=4002,it=600");
        SERIALSETTINGS rs232 = Rig.Get<Dictionary<string, SERIALSETTINGS>>(f, "deviceRs232Map")[Text];
        SERIALSETTINGS rs485 = Rig.Get<Dictionary<string, SERIALSETTINGS>>(f, "deviceRs485Map")[Text];
        Assert.Equal(new[] { "9600", "0", "1", "100", "4001", "300" }, new[] { rs232.br, rs232.p, rs232.sb, rs232.rt, rs232.tp, rs232.it });
        Assert.Equal(new[] { "19200", "2", "2", "200", "4002", "600" }, new[] { rs485.br, rs485.p, rs485.sb, rs485.rt, rs485.tp, rs485.it });
    }

    [Fact]
    public void RestartSendsTheCommandAndRemovesTheRow()
    {
        Form1 f = TwoDevices();
        ListView list = Rig.Get<ListView>(f, "deviceList");
        Rig.Select(f, 0);
        using (Listener devices = new Listener())
        {
            Rig.Click(f, "restart_Click");
            Assert.Equal(new[] { Binary + " restart" }, devices.TakeText());
        }
        // Only the restarted binary row is removed; the text device stays.
        Assert.Equal(new[] { Text }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
        Assert.False(Rig.Get<Button>(f, "restart").Enabled); // a second click finds no row
    }
}
