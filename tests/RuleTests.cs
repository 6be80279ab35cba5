/*
 * Checks Form2's OK handler and the widening of a standard settings structure to the extended one.
 * Each dialog gets a 321-byte structure parsed by Form1's makeExtendedDeviceSettings and is set up
 * by calling Form2_Shown directly, never shown. A shared static Form1 supplies serialization and
 * CRCs.
 */
using System;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using WindowsFormsApplication1;
using Xunit;

public class RuleTests
{
    static Form1 form1 = Rig.NewForm1();

    static byte[] Bytes(DEVICESETTINGS_EX s)
    {
        return (byte[])Rig.Call(form1, "structureToByteArray", s);
    }

    static Form2 Dialog()
    {
        Form2 d = new Form2 { version = 1.13, deviceSettings = (DEVICESETTINGS_EX)Rig.Call(form1, "makeExtendedDeviceSettings", Rig.Structure(form1, true, "192.0.2.11")) };
        Rig.Call(d, "Form2_Shown", null, EventArgs.Empty);
        return d;
    }

    [Theory]
    [InlineData("ipAddr", "192.0.2.256", "Invalid IP Address.")]
    [InlineData("rs232ReadTimeout", "30001", "Invalid RS232 Read Timeout.")]
    [InlineData("rs485Port", "4001", "RS232 and RS485 TCP Ports cannot be the same.")]
    public void Form2OkRefusesABadFieldAndKeepsTheSettings(string box, string text, string message)
    {
        Form2 d = Dialog();
        byte[] before = Bytes(d.deviceSettings);
        // The netmask is also changed, so the byte comparison shows that a valid edit is not
        // written back when another field is refused.
        Rig.Get<TextBox>(d, "netmask").Text = "255.255.0.0";
        Rig.Get<TextBox>(d, box).Text = text;
        // Exactly one message box with that text must appear. A null onDialog is enough because no
        // settings dialog opens.
        Assert.Equal(new[] { message }, Rig.Modal(() => Rig.Click(d, "button1_Click"), null));
        // Comparing serialized bytes checks every field, arrays included.
        Assert.Equal(before, Bytes(d.deviceSettings));
        Assert.NotEqual(DialogResult.OK, d.DialogResult);
    }

    [Fact]
    public void Form2OkWritesTheBoxesBack()
    {
        Form2 d = Dialog();
        Rig.Get<TextBox>(d, "ipAddr").Text = "192.0.2.99";
        Rig.Get<TextBox>(d, "rs485Port").Text = "5000";
        Rig.Get<TextBox>(d, "edtEscEcho").Text = "ESC";
        Assert.Empty(Rig.Modal(() => Rig.Click(d, "button1_Click"), null));
        Assert.Equal(DialogResult.OK, d.DialogResult);
        // ip is stored in the layout Rig.Address produces, so new IPAddress prints it back in
        // dotted form.
        Assert.Equal("192.0.2.99", new IPAddress(d.deviceSettings.ip).ToString());
        Assert.Equal(5000, d.deviceSettings.rs485Interface.tcpPort);
        // echo is a 32-byte zero-padded field, hence the trim.
        Assert.Equal("ESC", Encoding.ASCII.GetString(d.deviceSettings.escapes.echo).TrimEnd('\0'));
    }

    [Fact]
    public void AStandardStructureIsWidenedWithACrcThatChecks()
    {
        byte[] standard = Rig.Structure(form1, false, "192.0.2.12");
        byte[] wide = Bytes((DEVICESETTINGS_EX)Rig.Call(form1, "makeExtendedDeviceSettings", standard));
        Assert.Equal(321, wide.Length);
        // Only 255 bytes are compared, because the standard structure's own CRC sits at 255–256.
        Assert.Equal(standard.Take(255), wide.Take(255));
        // Bytes 255 to 318 of the widened form must be zero.
        Assert.All(wide.Skip(255).Take(64), b => Assert.Equal(0, b));
        // The widened copy must carry its own CRC over bytes 0–318, stored at 319.
        Assert.Equal(Rig.Crc(form1, wide), BitConverter.ToUInt16(wide, 319));
    }
}
