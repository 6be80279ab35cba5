/*
 * Loads a device's network settings, escape sequences and two serial-port configurations into the
 * dialog's controls, and writes edited values back. The caller must fill deviceSettings,
 * dhcpSettings and version before the form is shown, because Form2_Shown reads all three. Pressing
 * Ok runs button1_Click, which checks the text fields in order and stops at the first bad one with
 * a message. Only when every check passes does it convert the controls back into deviceSettings
 * and close with DialogResult.OK. Cancel closes with DialogResult.Cancel without touching
 * deviceSettings, so the caller should read it back only after OK.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using System.Net;


namespace WindowsFormsApplication1
{
    public partial class Form2 : Form
    {

        /// <summary>
        /// Read when the form is shown and overwritten field by field on Ok; the caller picks up
        /// the edited values from here afterwards.
        /// </summary>
        public DEVICESETTINGS_EX deviceSettings;
        /// <summary>
        /// Only its ip, nm and gw strings are used, and they appear only in the read-only boxes
        /// when the stored mode is not 1.
        /// </summary>
        public TCPSETTINGS dhcpSettings;
        /// <summary>
        /// Compared against 1.13 in Form2_Shown. With this default of 1.12 the escape boxes stay
        /// blank and disabled, and Ok then writes each escape as 32 zero bytes.
        /// </summary>
        public double version = 1.12;

        public Form2()
        {
            InitializeComponent();
        }

        private void Form2_Shown(object sender, EventArgs e)
        {

            // Combo indexes are taken straight from stored bytes: tcpMode index 0 is DHCP and 1 is
            // Static. A stored value past a list's end makes the SelectedIndex setter throw.
            tcpMode.SelectedIndex = deviceSettings.mode;
            // IPAddress's numeric constructor reads the first octet from the lowest byte. That is
            // the layout DottedIPToNetworkOrder produces on a little-endian machine, so saved
            // addresses show unchanged.
            IPAddress ip = new IPAddress(deviceSettings.ip);
            ipAddr.Text = ip.ToString();
            ip = new IPAddress(deviceSettings.nm);
            netmask.Text = ip.ToString();
            ip = new IPAddress(deviceSettings.gw);
            gateway.Text = ip.ToString();

            // Mode 1 is the Static entry, so there are no DHCP-assigned values to show and the
            // read-only boxes get zeros.
            if (deviceSettings.mode == 1)
            {
                dhcpIpAddr.Text = "0.0.0.0";
                dhcpNetmask.Text = "0.0.0.0";
                dhcpGateway.Text = "0.0.0.0";
            }
            else
            {
                dhcpIpAddr.Text = dhcpSettings.ip;
                dhcpNetmask.Text = dhcpSettings.nm;
                dhcpGateway.Text = dhcpSettings.gw;
            }

            // Only a version of 1.13 or above shows and allows editing of the stored escape bytes;
            // below that the boxes are cleared and disabled.
            if (version >= 1.13)
            {               
                edtEscEcho.Text = System.Text.Encoding.UTF8.GetString(deviceSettings.escapes.echo);
                edtEscKeepAlive.Text = System.Text.Encoding.UTF8.GetString(deviceSettings.escapes.alive);
                edtEscEcho.Enabled = true;
                edtEscKeepAlive.Enabled = true;
            }
            else
            {
                edtEscEcho.Text = "";
                edtEscKeepAlive.Text = "";
                edtEscEcho.Enabled = false;
                edtEscKeepAlive.Enabled = false;
            }


            // Enabled, parity, TCP mode and sign-on mode store the list index itself, so index 0
            // is False, None, Server and None respectively.
            rs232Enabled.SelectedIndex = deviceSettings.rs232Interface.enabled;
            // Baud and stop bits are matched by their text in DropDownList boxes. A stored value
            // that is not in the list leaves the box with no selection, also when the dialog
            // showed another device before.
            rs232Baud.SelectedIndex = rs232Baud.FindStringExact(deviceSettings.rs232Interface.baudrate.ToString());
            rs232Parity.SelectedIndex = deviceSettings.rs232Interface.parity;
            rs232Stopbits.SelectedIndex = rs232Stopbits.FindStringExact(deviceSettings.rs232Interface.stopbits.ToString());
            rs232ReadTimeout.Text = deviceSettings.rs232Interface.readTimeout.ToString();
            rs232TcpMode.SelectedIndex = deviceSettings.rs232Interface.tcpMode;
            // The whole fixed-size byte array is decoded, including any zero padding that getBytes
            // added when it was written.
            rs232Host.Text = System.Text.Encoding.UTF8.GetString(deviceSettings.rs232Interface.host);
            rs232Port.Text = deviceSettings.rs232Interface.tcpPort.ToString();
            rs232IdleTimeout.Text = deviceSettings.rs232Interface.tcpIdleTimeout.ToString();
            rs232ReconnectTimeout.Text = deviceSettings.rs232Interface.tcpReconnectTimeout.ToString();
            rs232SignonId.SelectedIndex = deviceSettings.rs232Interface.tcpSignonId;
            rs232Signon.Text = System.Text.Encoding.UTF8.GetString(deviceSettings.rs232Interface.tcpSignon);

            // Same mapping as the RS232 block, applied to the RS485 controls.
            rs485Enabled.SelectedIndex = deviceSettings.rs485Interface.enabled;
            rs485Baud.SelectedIndex = rs485Baud.FindStringExact(deviceSettings.rs485Interface.baudrate.ToString());
            rs485Parity.SelectedIndex = deviceSettings.rs485Interface.parity;
            rs485Stopbits.SelectedIndex = rs485Stopbits.FindStringExact(deviceSettings.rs485Interface.stopbits.ToString());
            rs485ReadTimeout.Text = deviceSettings.rs485Interface.readTimeout.ToString();
            rs485TcpMode.SelectedIndex = deviceSettings.rs485Interface.tcpMode;
            rs485Host.Text = System.Text.Encoding.UTF8.GetString(deviceSettings.rs485Interface.host);
            rs485Port.Text = deviceSettings.rs485Interface.tcpPort.ToString();
            rs485IdleTimeout.Text = deviceSettings.rs485Interface.tcpIdleTimeout.ToString();
            rs485ReconnectTimeout.Text = deviceSettings.rs485Interface.tcpReconnectTimeout.ToString();
            rs485SignonId.SelectedIndex = deviceSettings.rs485Interface.tcpSignonId;
            rs485Signon.Text = System.Text.Encoding.UTF8.GetString(deviceSettings.rs485Interface.tcpSignon);
        }

        uint DottedIPToNetworkOrder(string DottedIP)
        {
            string[] DottedSplit = DottedIP.Split('.');
            uint a = UInt32.Parse(DottedSplit[0]);
            uint b = UInt32.Parse(DottedSplit[1]);
            uint c = UInt32.Parse(DottedSplit[2]);
            uint d = UInt32.Parse(DottedSplit[3]);
            a <<= 24; b <<= 16; c <<= 8;
            uint hostorder = a + b + c + d;
            return (uint)IPAddress.HostToNetworkOrder((int)hostorder);
        }

        /// <summary>
        /// Returns exactly len bytes: the UTF-8 text copied in with the rest left zero, or cut at
        /// len bytes when it is longer. For "abc" with len 32 that is 3 bytes followed by 29 zeros.
        /// </summary>
        byte[] getBytes(string s, int len)
        {
            byte[] b = new byte[len];
            byte[] src = System.Text.Encoding.UTF8.GetBytes(s);
            System.Array.Copy(src, 0, b, 0, Math.Min(src.Length, len));
            return b;
        }

        bool ValidateIPv4(string ipString)
        {

            if (String.IsNullOrWhiteSpace(ipString))
             {
                    return false;
             }

            string[] splitValues = ipString.Split('.');
            if (splitValues.Length != 4)
            {
                return false;
            }

            return splitValues.All(r =>
                {
                    byte tempForParsing;
                    return byte.TryParse(r, out tempForParsing);
                });
        }

        /// <summary>
        /// Bounds are inclusive: with min 30 and max 1800, "30" and "1800" pass, while "29" and
        /// non-numeric text fail.
        /// </summary>
        bool validInt(string s, int min, int max)
        {
            int v;
            if (!int.TryParse(s, out v))
                return false;

            if ((v < min) || (v > max))
                return false;

            return true;
        }

        private void button1_Click(object sender, EventArgs e)
        {

            // Each check shows its message and returns at the first failure. That leaves the
            // dialog open and deviceSettings unchanged.
            if (ValidateIPv4(ipAddr.Text) == false)
            {
                System.Windows.Forms.MessageBox.Show("Invalid IP Address.");
                return;
            }

            if (ValidateIPv4(netmask.Text) == false)
            {
                System.Windows.Forms.MessageBox.Show("Invalid Netmask.");
                return;
            }

            if (ValidateIPv4(gateway.Text) == false)
            {
                System.Windows.Forms.MessageBox.Show("Invalid Gateway.");
                return;
            }


            if (validInt(rs232ReadTimeout.Text, 1, 30000) == false)
            {
                System.Windows.Forms.MessageBox.Show("Invalid RS232 Read Timeout.");
                return;
            }

            if (validInt(rs485ReadTimeout.Text, 1, 30000) == false)
            {
                System.Windows.Forms.MessageBox.Show("Invalid RS485 Read Timeout.");
                return;
            }


            if (validInt(rs232IdleTimeout.Text, 30, 1800) == false)
            {
                System.Windows.Forms.MessageBox.Show("Invalid RS232 Idle Timeout.");
                return;
            }

            if (validInt(rs485IdleTimeout.Text, 30, 1800) == false)
            {
                System.Windows.Forms.MessageBox.Show("Invalid RS485 Idle Timeout.");
                return;
            }


            if (validInt(rs232ReconnectTimeout.Text, 10, 1800) == false)
            {
                System.Windows.Forms.MessageBox.Show("Invalid RS232 Reconnect Timeout.");
                return;
            }

            if (validInt(rs485ReconnectTimeout.Text, 10, 1800) == false)
            {
                System.Windows.Forms.MessageBox.Show("Invalid RS485 Reconnect Timeout.");
                return;
            }


            // The host only has to be non-empty; its form is not checked, and text longer than 64
            // UTF-8 bytes is cut by getBytes.
            if (rs232Host.Text.Length == 0)
            {
                System.Windows.Forms.MessageBox.Show("Invalid RS232 Host.");
                return;
            }

            if (rs485Host.Text.Length == 0)
            {
                System.Windows.Forms.MessageBox.Show("Invalid RS485 Host.");
                return;
            }


            // 65535 is the largest UInt16 value, so a port that passes here always fits the
            // UInt16.Parse below.
            if (validInt(rs232Port.Text, 1, 65535) == false)
            {
                System.Windows.Forms.MessageBox.Show("Invalid RS232 TCP Port.");
                return;
            }

            if (validInt(rs485Port.Text, 1, 65535) == false)
            {
                System.Windows.Forms.MessageBox.Show("Invalid RS485 TCP Port.");
                return;
            }

            // The ports are compared as numbers, so "80" and "080" are the same port.
            if (int.Parse(rs232Port.Text) == int.Parse(rs485Port.Text))
            {
                System.Windows.Forms.MessageBox.Show("RS232 and RS485 TCP Ports cannot be the same.");
                return;
            }


            // Sign-on text is required for both ports whichever sign-on mode is selected.
            if (rs232Signon.Text.Length == 0)
            {
                System.Windows.Forms.MessageBox.Show("Invalid RS232 Signon.");
                return;
            }

            if (rs485Signon.Text.Length == 0)
            {
                System.Windows.Forms.MessageBox.Show("Invalid RS485 Signon.");
                return;
            }


            


            // Writing starts only after every check has passed. Baud and stop bits come from fixed
            // numeric lists, and a box with no selection keeps the stored value. The timeouts and
            // ports are already range-checked, so the Parse calls below are given valid numbers.
            deviceSettings.mode = (byte)tcpMode.SelectedIndex;
            // These strings have already passed ValidateIPv4, so the conversion always gets four
            // parts in byte range.
            deviceSettings.ip = DottedIPToNetworkOrder(ipAddr.Text);
            deviceSettings.nm = DottedIPToNetworkOrder(netmask.Text);
            deviceSettings.gw = DottedIPToNetworkOrder(gateway.Text);

            // The escapes are written from the boxes even when they are disabled and blank.
            deviceSettings.escapes.echo = getBytes(edtEscEcho.Text, 32);
            deviceSettings.escapes.alive = getBytes(edtEscKeepAlive.Text, 32);

            deviceSettings.rs232Interface.enabled = (byte)rs232Enabled.SelectedIndex;
            if (rs232Baud.SelectedIndex >= 0)
                deviceSettings.rs232Interface.baudrate = UInt32.Parse(rs232Baud.Text);
            deviceSettings.rs232Interface.parity = (byte)rs232Parity.SelectedIndex;
            if (rs232Stopbits.SelectedIndex >= 0)
                deviceSettings.rs232Interface.stopbits = byte.Parse(rs232Stopbits.Text);
            deviceSettings.rs232Interface.readTimeout = UInt16.Parse(rs232ReadTimeout.Text);
            deviceSettings.rs232Interface.tcpMode = (byte)rs232TcpMode.SelectedIndex;
            deviceSettings.rs232Interface.host = getBytes(this.rs232Host.Text, 64);
            deviceSettings.rs232Interface.tcpPort = UInt16.Parse(rs232Port.Text);
            deviceSettings.rs232Interface.tcpIdleTimeout = UInt16.Parse(rs232IdleTimeout.Text);
            deviceSettings.rs232Interface.tcpReconnectTimeout = UInt16.Parse(rs232ReconnectTimeout.Text);
            deviceSettings.rs232Interface.tcpSignonId = (byte)rs232SignonId.SelectedIndex;
            deviceSettings.rs232Interface.tcpSignon = getBytes(this.rs232Signon.Text, 32);


            deviceSettings.rs485Interface.enabled = (byte)rs485Enabled.SelectedIndex;
            if (rs485Baud.SelectedIndex >= 0)
                deviceSettings.rs485Interface.baudrate = UInt32.Parse(rs485Baud.Text);
            deviceSettings.rs485Interface.parity = (byte)rs485Parity.SelectedIndex;
            if (rs485Stopbits.SelectedIndex >= 0)
                deviceSettings.rs485Interface.stopbits = byte.Parse(rs485Stopbits.Text);
            deviceSettings.rs485Interface.readTimeout = UInt16.Parse(rs485ReadTimeout.Text);
            deviceSettings.rs485Interface.tcpMode = (byte)rs485TcpMode.SelectedIndex;
            deviceSettings.rs485Interface.host = getBytes(this.rs485Host.Text, 64);
            deviceSettings.rs485Interface.tcpPort = UInt16.Parse(rs485Port.Text);
            deviceSettings.rs485Interface.tcpIdleTimeout = UInt16.Parse(rs485IdleTimeout.Text);
            deviceSettings.rs485Interface.tcpReconnectTimeout = UInt16.Parse(rs485ReconnectTimeout.Text);
            deviceSettings.rs485Interface.tcpSignonId = (byte)rs485SignonId.SelectedIndex;
            deviceSettings.rs485Interface.tcpSignon = getBytes(this.rs485Signon.Text, 32);

            // Setting OK is the signal the caller uses to keep the edited deviceSettings.
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();


        }

        private void button2_Click(object sender, EventArgs e)
        {
            // On this path nothing in deviceSettings has been changed.
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Close();
        }
    }
}
