using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using WindowsFormsApplication1;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Reaches the program's private members, builds device replies and stands where the devices
// listen (127.0.0.2:56267), so that a test sees what the program sends.
static class Rig
{
    static Rig()
    {
        Environment.SetEnvironmentVariable("BROADCAST_ADDRESS", "127.0.0.2");
    }

    public static Form1 NewForm1()
    {
        return new Form1();
    }

    public static object Call(object o, string method, params object[] args)
    {
        // Only instance non-public methods are searched. A missing name gives null, so Invoke
        // fails with NullReferenceException; an overloaded name throws AmbiguousMatchException.
        // Exceptions from the target arrive wrapped in TargetInvocationException.
        return o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, args);
    }

    public static T Get<T>(object o, string field)
    {
        // Both private and public instance fields are searched. A mismatched T throws
        // InvalidCastException.
        return (T)o.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
    }

    public static void Click(object o, string handler)
    {
        // Calls a (sender, EventArgs) handler directly with a null sender, so the form never has
        // to be shown.
        Call(o, handler, null, EventArgs.Empty);
    }

    public static void Reply(Form1 f, string text)
    {
        Call(f, "UpdateText", Encoding.ASCII.GetBytes(text));
    }

    public static uint Address(string dotted)
    {
        return BitConverter.ToUInt32(IPAddress.Parse(dotted).GetAddressBytes(), 0);
    }

    static byte[] Text(string s, int len)
    {
        // This makes a zero-padded fixed-length ASCII field; a string longer than len makes CopyTo
        // throw ArgumentException.
        byte[] b = new byte[len];
        Encoding.ASCII.GetBytes(s).CopyTo(b, 0);
        return b;
    }

    static INTERFACESETTINGS Interface(ushort port)
    {
        // The two interfaces differ only by TCP port (4001 and 4002 in Structure), which lets a
        // test make them equal.
        return new INTERFACESETTINGS { enabled = 1, baudrate = 9600, stopbits = 1, readTimeout = 100, host = Text("host", 64),
            tcpPort = port, tcpIdleTimeout = 300, tcpReconnectTimeout = 30, tcpSignon = Text("ME28", 32) };
    }

    // A settings structure, 321 bytes (extended) or 257 (standard), with its CRC.
    public static byte[] Structure(Form1 f, bool extended, string ip)
    {
        DEVICESETTINGS_EX s = new DEVICESETTINGS_EX { mode = 1, ip = Address(ip), nm = Address("255.255.255.0"), gw = Address("192.0.2.1"),
            serialNumber = Text("SN1", 16), rs232Interface = Interface(4001), rs485Interface = Interface(4002),
            escapes = new ESCAPESETTINGS { echo = Text("+++", 32), alive = Text("AT", 32) } };
        // The program's own serializer is used, so the layout matches what it parses back.
        byte[] b = (byte[])Call(f, "structureToByteArray", s);
        if (!extended)
            b = b.Take(257).ToArray();
        // The CRC covers all but the last two bytes and is written little-endian into them. For
        // 321 bytes it covers 0–318 and sits at 319–320; for 257 it covers 0–254 and sits at
        // 255–256.
        BitConverter.GetBytes(Crc(f, b)).CopyTo(b, b.Length - 2);
        return b;
    }

    public static ushort Crc(Form1 f, byte[] structure)
    {
        // The length excludes the trailing CRC bytes, so the same call both makes a CRC and checks
        // a stored one.
        return (ushort)Call(f, "CRC16", structure, structure.Length - 2);
    }

    // The 38-byte header (MAC, firmware major.minor, DHCP lease) followed by the structure.
    public static byte[] BinaryReply(string mac, uint major, uint minor, byte[] structure)
    {
        byte[] b = new byte[38 + structure.Length];
        // "MAC=00-50-C2-00-00-01," is exactly 22 bytes and fills offsets 0–21; a longer MAC would
        // run into the version at 22.
        Encoding.ASCII.GetBytes("MAC=" + mac + ",").CopyTo(b, 0);
        // Major goes in the high 16 bits: 1 and 13 give 0x0001000D = 65549.
        BitConverter.GetBytes(major << 16 | minor).CopyTo(b, 22);
        // These fixed addresses differ from the structure's own, so the scan tests can tell which
        // one a row shows.
        BitConverter.GetBytes(Address("192.0.2.50")).CopyTo(b, 26);
        BitConverter.GetBytes(Address("255.255.255.0")).CopyTo(b, 30);
        BitConverter.GetBytes(Address("192.0.2.1")).CopyTo(b, 34);
        structure.CopyTo(b, 38);
        return b;
    }

    public static void Select(Form1 f, int row)
    {
        ListView list = Get<ListView>(f, "deviceList");
        if (!list.IsHandleCreated)
            list.Handle.ToString(); // the list keeps no selection without its window
        // Clearing first leaves exactly one selected row even when Select is called again with
        // another row.
        list.SelectedItems.Clear();
        list.Items[row].Selected = true;
    }

    // Runs `run`; each settings dialog it opens is handed to `onDialog` once, and each message
    // box is closed. Returns the message boxes' texts; throws what `onDialog` threw.
    public static List<string> Modal(Action run, Action<Form> onDialog)
    {
        List<string> messages = new List<string>();
        HashSet<Form> handled = new HashSet<Form>();
        Exception failure = null;
        // A WinForms timer ticks on the message loop, which a modal dialog opened inside run keeps
        // pumping; that is how dialogs are seen while run blocks.
        Timer timer = new Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            // ToArray takes a snapshot, because closing a form changes Application.OpenForms
            // during the loop.
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(x => x.Modal && x.Visible).ToArray())
            {
                // A form with a private msgbox_text field counts as a message box; any other
                // visible modal form counts as a settings dialog.
                FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                if (text != null)
                {
                    messages.Add((string)text.GetValue(form));
                    form.Close();
                }
                else if (handled.Add(form))
                    form.BeginInvoke(new Action(() =>
                    {
                        // A null onDialog, as the rule tests pass, throws here if a dialog
                        // appears, and that is reported like any other handler failure.
                        try { onDialog(form); }
                        catch (Exception ex) { failure = ex; form.Close(); } // a dialog left open would hang the test
                        // Removing the form afterwards lets the same instance be handed over again
                        // if it is shown again.
                        handled.Remove(form);
                    }));
            }
        };
        timer.Start();
        // The timer is disposed even when run throws, and run's exception then propagates before
        // any handler failure is checked.
        try { run(); } finally { timer.Dispose(); }
        // Only the last handler failure is kept; earlier ones are overwritten.
        if (failure != null)
            throw new Exception("a dialog's handler threw", failure);
        return messages;
    }
}

// Binds 127.0.0.2:56267 beside the program's socket and collects what is sent there.
sealed class Listener : IDisposable
{
    readonly UdpClient udp = new UdpClient();

    public Listener()
    {
        // ReuseAddress has to be set before Bind so this socket can share the address and port
        // already in use.
        udp.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
        udp.Client.Bind(new IPEndPoint(IPAddress.Parse("127.0.0.2"), 56267));
        // After 300 ms without a datagram, Receive throws SocketException, which ends Take.
        udp.Client.ReceiveTimeout = 300;
    }

    public List<byte[]> Take()
    {
        List<byte[]> got = new List<byte[]>();
        IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
        try
        {
            // This drains every queued datagram. Any SocketException ends the loop with what was
            // gathered, so each Take lasts at least 300 ms.
            while (true)
                got.Add(udp.Receive(ref from));
        }
        catch (SocketException) { }
        return got;
    }

    public List<string> TakeText()
    {
        return Take().Select(Encoding.ASCII.GetString).ToList();
    }

    public void Dispose()
    {
        udp.Close();
    }
}
