/*
 * xUnit tests for Form1's device edit path. Each test has Form1 take in a discovered device
 * through the Rig helpers, opens the edit dialog modally and reads or changes its boxes. It then
 * presses Ok or Cancel and checks the datagrams a Listener caught and the messages list Rig.Modal
 * returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using WindowsFormsApplication1;
using Xunit;

public class EditTests
{
    const string Mac = "00-50-C2-00-00-01";

    /// <summary>
    /// Feeds Form1 one binary reply for Mac, with version numbers 1 and minor and a standard or
    /// extended structure holding IP 192.0.2.11. It then selects that device as row 0.
    /// </summary>
    static Form1 BinaryDevice(bool extended, uint minor)
    {
        Form1 f = Rig.NewForm1();
        Rig.Call(f, "UpdateText", Rig.BinaryReply(Mac, 1, minor, Rig.Structure(f, extended, "192.0.2.11")));
        Rig.Select(f, 0);
        return f;
    }

    /// <summary>
    /// One case per structure: extended (minor 13, 321 bytes, echo "+++") and standard (minor 12,
    /// 257 bytes, no escapes). These match the two struct sizes in Settings, and the escape box is
    /// enabled only for the extended one.
    /// </summary>
    [Theory]
    [InlineData(true, 13, 321, "+++")]
    [InlineData(false, 12, 257, "")]
    public void OkWithAChangedIpSendsTheDevicesStructureWithItsNewCrc(bool extended, uint minor, int size, string echo)
    {
        Form1 f = BinaryDevice(extended, minor);
        string[] shown = null;
        bool escapesEnabled = false;
        using (Listener devices = new Listener())
        {
            List<string> messages = Rig.Modal(() => Rig.Click(f, "edit_Click"), dialog =>
            {
                TextBox escape = Rig.Get<TextBox>(dialog, "edtEscEcho");
                shown = new[] { "ipAddr", "dhcpIpAddr", "rs232Port", "rs485Port" }.Select(b => Rig.Get<TextBox>(dialog, b).Text)
                    .Concat(new[] { escape.Text.TrimEnd('\0'), Rig.Get<ComboBox>(dialog, "rs232Baud").Text }).ToArray();
                escapesEnabled = escape.Enabled;
                Rig.Get<TextBox>(dialog, "ipAddr").Text = "192.0.2.99";
                Rig.Click(dialog, "button1_Click");
            });
            Assert.Equal(new[] { "192.0.2.11", "0.0.0.0", "4001", "4002", echo, "9600" }, shown);
            Assert.Equal(extended, escapesEnabled);

            byte[] sent = Assert.Single(devices.Take());
            // The datagram starts with the 17-character MAC plus a space, so the structure begins
            // at byte 18.
            Assert.Equal(Mac + " ", Encoding.ASCII.GetString(sent, 0, 18));
            byte[] structure = sent.Skip(18).ToArray();
            Assert.Equal(size, structure.Length);
            // After the IP edit, the last two bytes must hold a CRC recomputed over the rest, and
            // the new IP sits at offset 1, right after mode.
            Assert.Equal(Rig.Crc(f, structure), BitConverter.ToUInt16(structure, size - 2));
            Assert.Equal(Rig.Address("192.0.2.99"), BitConverter.ToUInt32(structure, 1));
            // Form1's stored entry for the device is the whole reply, and its part after the
            // 38-byte head must equal what was sent.
            Assert.Equal(structure, Rig.Get<Dictionary<string, byte[]>>(f, "deviceDataMap")[Mac].Skip(38));
            Assert.Equal(new[] { "New configuration send to " + Mac + "." }, messages);
        }
    }

    [Fact]
    public void OkKeepsABaudRateTheListLacksAfterTheDialogShowedAnotherDevice()
    {
        const string Other = "00-50-C2-00-00-02";
        Form1 f = BinaryDevice(true, 13);
        // Opening and cancelling the dialog for the first device is the "dialog showed another
        // device" in the test name.
        Rig.Modal(() => Rig.Click(f, "edit_Click"), dialog => Rig.Click(dialog, "button2_Click"));
        byte[] structure = Rig.Structure(f, true, "192.0.2.12");
        // 14400 goes into the RS232 baudrate at offset 30, and the CRC at 319 is redone so the
        // structure stays valid.
        BitConverter.GetBytes(14400u).CopyTo(structure, 30); // the RS232 baud rate
        BitConverter.GetBytes(Rig.Crc(f, structure)).CopyTo(structure, 319);
        Rig.Call(f, "UpdateText", Rig.BinaryReply(Other, 1, 13, structure));
        Rig.Select(f, 1);
        using (Listener devices = new Listener())
        {
            string shown = null;
            Rig.Modal(() => Rig.Click(f, "edit_Click"), dialog =>
            {
                shown = Rig.Get<ComboBox>(dialog, "rs232Baud").Text;
                Rig.Get<TextBox>(dialog, "ipAddr").Text = "192.0.2.99";
                Rig.Click(dialog, "button1_Click");
            });
            Assert.Equal("", shown);
            // The combo box shows empty text for 14400, yet Ok must still send 14400 at offset 18
            // + 30.
            Assert.Equal(14400u, BitConverter.ToUInt32(Assert.Single(devices.Take()), 18 + 30));
        }
    }

    [Fact]
    public void OkWithNothingChangedAndCancelSendNothing()
    {
        Form1 f = BinaryDevice(true, 13);
        using (Listener devices = new Listener())
        {
            List<string> messages = Rig.Modal(() => Rig.Click(f, "edit_Click"), dialog => Rig.Click(dialog, "button1_Click"));
            messages.AddRange(Rig.Modal(() => Rig.Click(f, "edit_Click"), dialog =>
            {
                Rig.Get<TextBox>(dialog, "ipAddr").Text = "192.0.2.99";
                Rig.Click(dialog, "button2_Click");
            }));
            Assert.Empty(devices.Take());
            Assert.Empty(messages);
        }
    }

    [Fact]
    public void TextDeviceOkSendsItsCommandsWhenSomethingChanged()
    {
        const string Text = "00-50-C2-00-00-03";
        Form1 f = Rig.NewForm1();
        // A text device reports its addresses as decimal uints built with Rig.Address, while the
        // dialog is expected to show them dotted.
        Rig.Reply(f, "req=hello,mac=" + Text + ",ip=" + Rig.Address("192.0.2.13") + ",nm=" + Rig.Address("255.255.255.0") + ",gw=" + Rig.Address("192.0.2.1"));
        Rig.Reply(f, "req=rs232,mac=" + Text + ",br=9600,p=0,sb=1,rt=100,tp=4001,it=300");
        Rig.Reply(f, "req=rs485,mac=" + Text + ",br=9600,p=2,sb=2,rt=200,tp=4002,it=600");
        using (Listener devices = new Listener())
        {
            Rig.Select(f, 0);
            // Discards whatever selecting the device sent, so the later check sees only what Ok
            // sends.
            devices.Take();
            string[] shown = null;
            List<string> messages = Rig.Modal(() => Rig.Click(f, "edit_Click"), dialog =>
            {
                shown = new[] { "ipAddr", "netmask", "gateway", "rs232Baud", "rs485Parity", "rs485IdleTimeout" }.Select(b => Rig.Get<TextBox>(dialog, b).Text).ToArray();
                Rig.Get<TextBox>(dialog, "ipAddr").Text = "192.0.2.99";
                Rig.Get<TextBox>(dialog, "rs232Baud").Text = "19200";
                Rig.Click(dialog, "button1_Click");
            });
            Assert.Equal(new[] { "192.0.2.13", "255.255.255.0", "192.0.2.1", "9600", "2", "600" }, shown);
            // All three commands go out, though only the IP and the RS232 baud changed, and each
            // one carries every option of its block.
            Assert.Equal(new[] {
                Text + " tcpip --ip-address=192.0.2.99 --net-mask=255.255.255.0 --gateway=192.0.2.1",
                Text + " rs232 --baud=19200 --parity=0 --stopbits=1 --read-timeout=100 --tcp-port=4001 --tcp-idle-timeout=300",
                Text + " rs485 --baud=9600 --parity=2 --stopbits=2 --read-timeout=200 --tcp-port=4002 --tcp-idle-timeout=600" }, devices.TakeText());
            Assert.Equal(new[] { "New configuration send to " + Text + "." }, messages);

            // For a text device, Ok with nothing changed reports "Nothing changed.", while the
            // binary case reports no message.
            messages = Rig.Modal(() => Rig.Click(f, "edit_Click"), dialog => Rig.Click(dialog, "button1_Click"));
            Assert.Empty(devices.Take());
            Assert.Equal(new[] { "Nothing changed." }, messages);
        }
    }
}
