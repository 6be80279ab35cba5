/*
 * Settings dialog that edits one TCP/IP block and two serial blocks as plain text and hands them
 * back through its public fields. The caller assigns tcp, rs232 and rs485 before showing the form.
 * The Shown handler copies them into the boxes. Ok rebuilds all three from the boxes and closes
 * with DialogResult.OK, while Cancel closes with DialogResult.Cancel.
 */
using System;
using System.Windows.Forms;


namespace WindowsFormsApplication1
{
    public partial class Form3 : Form
    {

        /// <summary>
        /// The boxes are filled from these fields on Shown, not in the constructor. On Cancel they
        /// keep the caller's values and every edit is dropped.
        /// </summary>
        public TCPSETTINGS tcp;
        public SERIALSETTINGS rs232;
        public SERIALSETTINGS rs485;

        public Form3()
        {
            InitializeComponent();
        }

        private void Form3_Shown(object sender, EventArgs e)
        {
            ipAddr.Text = tcp.ip;
            netmask.Text = tcp.nm;
            gateway.Text = tcp.gw;

            rs232Baud.Text = rs232.br;
            rs232Parity.Text = rs232.p;
            rs232Stopbits.Text = rs232.sb;
            rs232ReadTimeout.Text = rs232.rt;
            rs232Port.Text = rs232.tp;
            rs232IdleTimeout.Text = rs232.it;

            rs485Baud.Text = rs485.br;
            rs485Parity.Text = rs485.p;
            rs485Stopbits.Text = rs485.sb;
            rs485ReadTimeout.Text = rs485.rt;
            rs485Port.Text = rs485.tp;
            rs485IdleTimeout.Text = rs485.it;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // No parsing or validation is done here: each field receives the exact text of its
            // box, and an empty box gives an empty string.
            tcp = new TCPSETTINGS { ip = ipAddr.Text, nm = netmask.Text, gw = gateway.Text };
            rs232 = new SERIALSETTINGS { br = rs232Baud.Text, p = rs232Parity.Text, sb = rs232Stopbits.Text, rt = rs232ReadTimeout.Text, tp = rs232Port.Text, it = rs232IdleTimeout.Text };
            rs485 = new SERIALSETTINGS { br = rs485Baud.Text, p = rs485Parity.Text, sb = rs485Stopbits.Text, rt = rs485ReadTimeout.Text, tp = rs485Port.Text, it = rs485IdleTimeout.Text };

            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Close();
        }
    }
}
