namespace WindowsFormsApplication1
{
    partial class Form2
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dhcpGateway = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.dhcpNetmask = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.dhcpIpAddr = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.gateway = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.netmask = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tcpMode = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.ipAddr = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rs232Baud = new System.Windows.Forms.ComboBox();
            this.rs232Signon = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.rs232SignonId = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.rs232ReconnectTimeout = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.rs232IdleTimeout = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.rs232Port = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.rs232Host = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.rs232TcpMode = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.rs232ReadTimeout = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.rs232Stopbits = new System.Windows.Forms.ComboBox();
            this.rs232Parity = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.rs232Enabled = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.rs485Baud = new System.Windows.Forms.ComboBox();
            this.rs485Signon = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.rs485SignonId = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.rs485ReconnectTimeout = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.rs485IdleTimeout = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.rs485Port = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.rs485Host = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.rs485TcpMode = new System.Windows.Forms.ComboBox();
            this.label23 = new System.Windows.Forms.Label();
            this.rs485ReadTimeout = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.rs485Stopbits = new System.Windows.Forms.ComboBox();
            this.rs485Parity = new System.Windows.Forms.ComboBox();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.rs485Enabled = new System.Windows.Forms.ComboBox();
            this.label27 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.edtEscKeepAlive = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.edtEscEcho = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dhcpGateway);
            this.groupBox1.Controls.Add(this.label29);
            this.groupBox1.Controls.Add(this.dhcpNetmask);
            this.groupBox1.Controls.Add(this.label30);
            this.groupBox1.Controls.Add(this.dhcpIpAddr);
            this.groupBox1.Controls.Add(this.label31);
            this.groupBox1.Controls.Add(this.gateway);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.netmask);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.tcpMode);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.ipAddr);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(544, 124);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "TCP/IP";
            // 
            // dhcpGateway
            // 
            this.dhcpGateway.Location = new System.Drawing.Point(274, 83);
            this.dhcpGateway.Name = "dhcpGateway";
            this.dhcpGateway.ReadOnly = true;
            this.dhcpGateway.Size = new System.Drawing.Size(127, 20);
            this.dhcpGateway.TabIndex = 13;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(271, 67);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(82, 13);
            this.label29.TabIndex = 12;
            this.label29.Text = "DHCP Gateway";
            // 
            // dhcpNetmask
            // 
            this.dhcpNetmask.Location = new System.Drawing.Point(141, 83);
            this.dhcpNetmask.Name = "dhcpNetmask";
            this.dhcpNetmask.ReadOnly = true;
            this.dhcpNetmask.Size = new System.Drawing.Size(127, 20);
            this.dhcpNetmask.TabIndex = 11;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(138, 67);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(82, 13);
            this.label30.TabIndex = 10;
            this.label30.Text = "DHCP Netmask";
            // 
            // dhcpIpAddr
            // 
            this.dhcpIpAddr.Location = new System.Drawing.Point(8, 83);
            this.dhcpIpAddr.Name = "dhcpIpAddr";
            this.dhcpIpAddr.ReadOnly = true;
            this.dhcpIpAddr.Size = new System.Drawing.Size(127, 20);
            this.dhcpIpAddr.TabIndex = 9;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(5, 67);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(91, 13);
            this.label31.TabIndex = 8;
            this.label31.Text = "DHCP IP Address";
            // 
            // gateway
            // 
            this.gateway.Location = new System.Drawing.Point(274, 40);
            this.gateway.Name = "gateway";
            this.gateway.Size = new System.Drawing.Size(127, 20);
            this.gateway.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(271, 24);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(79, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Static Gateway";
            // 
            // netmask
            // 
            this.netmask.Location = new System.Drawing.Point(141, 40);
            this.netmask.Name = "netmask";
            this.netmask.Size = new System.Drawing.Size(127, 20);
            this.netmask.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(138, 24);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(79, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Static Netmask";
            // 
            // tcpMode
            // 
            this.tcpMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tcpMode.FormattingEnabled = true;
            this.tcpMode.Items.AddRange(new object[] {
            "DHCP",
            "Static"});
            this.tcpMode.Location = new System.Drawing.Point(407, 39);
            this.tcpMode.Name = "tcpMode";
            this.tcpMode.Size = new System.Drawing.Size(121, 21);
            this.tcpMode.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(404, 23);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(34, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Mode";
            // 
            // ipAddr
            // 
            this.ipAddr.Location = new System.Drawing.Point(8, 40);
            this.ipAddr.Name = "ipAddr";
            this.ipAddr.Size = new System.Drawing.Size(127, 20);
            this.ipAddr.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(88, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Static IP Address";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rs232Baud);
            this.groupBox2.Controls.Add(this.rs232Signon);
            this.groupBox2.Controls.Add(this.label16);
            this.groupBox2.Controls.Add(this.rs232SignonId);
            this.groupBox2.Controls.Add(this.label15);
            this.groupBox2.Controls.Add(this.rs232ReconnectTimeout);
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Controls.Add(this.rs232IdleTimeout);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.rs232Port);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.rs232Host);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.rs232TcpMode);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.rs232ReadTimeout);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.rs232Stopbits);
            this.groupBox2.Controls.Add(this.rs232Parity);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.rs232Enabled);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Location = new System.Drawing.Point(12, 211);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(666, 143);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "RS232";
            // 
            // rs232Baud
            // 
            this.rs232Baud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.rs232Baud.FormattingEnabled = true;
            this.rs232Baud.Items.AddRange(new object[] {
            "1200",
            "2400",
            "4800",
            "9600",
            "19200",
            "38400",
            "57600",
            "115200"});
            this.rs232Baud.Location = new System.Drawing.Point(139, 32);
            this.rs232Baud.Name = "rs232Baud";
            this.rs232Baud.Size = new System.Drawing.Size(121, 21);
            this.rs232Baud.TabIndex = 25;
            // 
            // rs232Signon
            // 
            this.rs232Signon.Location = new System.Drawing.Point(402, 110);
            this.rs232Signon.Name = "rs232Signon";
            this.rs232Signon.Size = new System.Drawing.Size(251, 20);
            this.rs232Signon.TabIndex = 24;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(402, 94);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(40, 13);
            this.label16.TabIndex = 23;
            this.label16.Text = "Signon";
            // 
            // rs232SignonId
            // 
            this.rs232SignonId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.rs232SignonId.FormattingEnabled = true;
            this.rs232SignonId.Items.AddRange(new object[] {
            "None",
            "SerialWithIndex",
            "Saved Signon"});
            this.rs232SignonId.Location = new System.Drawing.Point(275, 110);
            this.rs232SignonId.Name = "rs232SignonId";
            this.rs232SignonId.Size = new System.Drawing.Size(121, 21);
            this.rs232SignonId.TabIndex = 22;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(272, 94);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(70, 13);
            this.label15.TabIndex = 21;
            this.label15.Text = "Signon Mode";
            // 
            // rs232ReconnectTimeout
            // 
            this.rs232ReconnectTimeout.Location = new System.Drawing.Point(142, 111);
            this.rs232ReconnectTimeout.Name = "rs232ReconnectTimeout";
            this.rs232ReconnectTimeout.Size = new System.Drawing.Size(127, 20);
            this.rs232ReconnectTimeout.TabIndex = 20;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(142, 95);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(115, 13);
            this.label14.TabIndex = 19;
            this.label14.Text = "Reconnect Timeout (s)";
            // 
            // rs232IdleTimeout
            // 
            this.rs232IdleTimeout.Location = new System.Drawing.Point(9, 111);
            this.rs232IdleTimeout.Name = "rs232IdleTimeout";
            this.rs232IdleTimeout.Size = new System.Drawing.Size(127, 20);
            this.rs232IdleTimeout.TabIndex = 18;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(9, 95);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(79, 13);
            this.label13.TabIndex = 17;
            this.label13.Text = "Idle Timeout (s)";
            // 
            // rs232Port
            // 
            this.rs232Port.Location = new System.Drawing.Point(526, 71);
            this.rs232Port.Name = "rs232Port";
            this.rs232Port.Size = new System.Drawing.Size(127, 20);
            this.rs232Port.TabIndex = 16;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(526, 55);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(50, 13);
            this.label12.TabIndex = 15;
            this.label12.Text = "TCP Port";
            // 
            // rs232Host
            // 
            this.rs232Host.Location = new System.Drawing.Point(139, 71);
            this.rs232Host.Name = "rs232Host";
            this.rs232Host.Size = new System.Drawing.Size(381, 20);
            this.rs232Host.TabIndex = 14;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(136, 55);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(29, 13);
            this.label11.TabIndex = 13;
            this.label11.Text = "Host";
            // 
            // rs232TcpMode
            // 
            this.rs232TcpMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.rs232TcpMode.FormattingEnabled = true;
            this.rs232TcpMode.Items.AddRange(new object[] {
            "Server",
            "Client"});
            this.rs232TcpMode.Location = new System.Drawing.Point(9, 71);
            this.rs232TcpMode.Name = "rs232TcpMode";
            this.rs232TcpMode.Size = new System.Drawing.Size(121, 21);
            this.rs232TcpMode.TabIndex = 12;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(6, 55);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(58, 13);
            this.label10.TabIndex = 11;
            this.label10.Text = "TCP Mode";
            // 
            // rs232ReadTimeout
            // 
            this.rs232ReadTimeout.Location = new System.Drawing.Point(526, 31);
            this.rs232ReadTimeout.Name = "rs232ReadTimeout";
            this.rs232ReadTimeout.Size = new System.Drawing.Size(127, 20);
            this.rs232ReadTimeout.TabIndex = 10;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(526, 15);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(96, 13);
            this.label9.TabIndex = 9;
            this.label9.Text = "Read Timeout (ms)";
            // 
            // rs232Stopbits
            // 
            this.rs232Stopbits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.rs232Stopbits.FormattingEnabled = true;
            this.rs232Stopbits.Items.AddRange(new object[] {
            "1",
            "2"});
            this.rs232Stopbits.Location = new System.Drawing.Point(399, 31);
            this.rs232Stopbits.Name = "rs232Stopbits";
            this.rs232Stopbits.Size = new System.Drawing.Size(121, 21);
            this.rs232Stopbits.TabIndex = 8;
            // 
            // rs232Parity
            // 
            this.rs232Parity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.rs232Parity.FormattingEnabled = true;
            this.rs232Parity.Items.AddRange(new object[] {
            "None",
            "Odd",
            "Even"});
            this.rs232Parity.Location = new System.Drawing.Point(272, 31);
            this.rs232Parity.Name = "rs232Parity";
            this.rs232Parity.Size = new System.Drawing.Size(121, 21);
            this.rs232Parity.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(396, 15);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(45, 13);
            this.label5.TabIndex = 6;
            this.label5.Text = "Stopbits";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(269, 15);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(33, 13);
            this.label6.TabIndex = 4;
            this.label6.Text = "Parity";
            // 
            // rs232Enabled
            // 
            this.rs232Enabled.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.rs232Enabled.FormattingEnabled = true;
            this.rs232Enabled.Items.AddRange(new object[] {
            "False",
            "True"});
            this.rs232Enabled.Location = new System.Drawing.Point(9, 32);
            this.rs232Enabled.Name = "rs232Enabled";
            this.rs232Enabled.Size = new System.Drawing.Size(121, 21);
            this.rs232Enabled.TabIndex = 3;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 16);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(46, 13);
            this.label7.TabIndex = 2;
            this.label7.Text = "Enabled";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(136, 16);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(50, 13);
            this.label8.TabIndex = 0;
            this.label8.Text = "Baudrate";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(590, 23);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 2;
            this.button1.Text = "Ok";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(590, 52);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 3;
            this.button2.Text = "Cancel";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.rs485Baud);
            this.groupBox3.Controls.Add(this.rs485Signon);
            this.groupBox3.Controls.Add(this.label17);
            this.groupBox3.Controls.Add(this.rs485SignonId);
            this.groupBox3.Controls.Add(this.label18);
            this.groupBox3.Controls.Add(this.rs485ReconnectTimeout);
            this.groupBox3.Controls.Add(this.label19);
            this.groupBox3.Controls.Add(this.rs485IdleTimeout);
            this.groupBox3.Controls.Add(this.label20);
            this.groupBox3.Controls.Add(this.rs485Port);
            this.groupBox3.Controls.Add(this.label21);
            this.groupBox3.Controls.Add(this.rs485Host);
            this.groupBox3.Controls.Add(this.label22);
            this.groupBox3.Controls.Add(this.rs485TcpMode);
            this.groupBox3.Controls.Add(this.label23);
            this.groupBox3.Controls.Add(this.rs485ReadTimeout);
            this.groupBox3.Controls.Add(this.label24);
            this.groupBox3.Controls.Add(this.rs485Stopbits);
            this.groupBox3.Controls.Add(this.rs485Parity);
            this.groupBox3.Controls.Add(this.label25);
            this.groupBox3.Controls.Add(this.label26);
            this.groupBox3.Controls.Add(this.rs485Enabled);
            this.groupBox3.Controls.Add(this.label27);
            this.groupBox3.Controls.Add(this.label28);
            this.groupBox3.Location = new System.Drawing.Point(12, 360);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(666, 143);
            this.groupBox3.TabIndex = 4;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "RS485";
            // 
            // rs485Baud
            // 
            this.rs485Baud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.rs485Baud.FormattingEnabled = true;
            this.rs485Baud.Items.AddRange(new object[] {
            "1200",
            "2400",
            "4800",
            "9600",
            "19200",
            "38400",
            "57600",
            "115200"});
            this.rs485Baud.Location = new System.Drawing.Point(139, 32);
            this.rs485Baud.Name = "rs485Baud";
            this.rs485Baud.Size = new System.Drawing.Size(121, 21);
            this.rs485Baud.TabIndex = 26;
            // 
            // rs485Signon
            // 
            this.rs485Signon.Location = new System.Drawing.Point(402, 110);
            this.rs485Signon.Name = "rs485Signon";
            this.rs485Signon.Size = new System.Drawing.Size(251, 20);
            this.rs485Signon.TabIndex = 24;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(402, 94);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(40, 13);
            this.label17.TabIndex = 23;
            this.label17.Text = "Signon";
            // 
            // rs485SignonId
            // 
            this.rs485SignonId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.rs485SignonId.FormattingEnabled = true;
            this.rs485SignonId.Items.AddRange(new object[] {
            "None",
            "SerialWithIndex",
            "Saved Signon"});
            this.rs485SignonId.Location = new System.Drawing.Point(275, 110);
            this.rs485SignonId.Name = "rs485SignonId";
            this.rs485SignonId.Size = new System.Drawing.Size(121, 21);
            this.rs485SignonId.TabIndex = 22;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(272, 94);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(70, 13);
            this.label18.TabIndex = 21;
            this.label18.Text = "Signon Mode";
            // 
            // rs485ReconnectTimeout
            // 
            this.rs485ReconnectTimeout.Location = new System.Drawing.Point(142, 111);
            this.rs485ReconnectTimeout.Name = "rs485ReconnectTimeout";
            this.rs485ReconnectTimeout.Size = new System.Drawing.Size(127, 20);
            this.rs485ReconnectTimeout.TabIndex = 20;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(142, 95);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(115, 13);
            this.label19.TabIndex = 19;
            this.label19.Text = "Reconnect Timeout (s)";
            // 
            // rs485IdleTimeout
            // 
            this.rs485IdleTimeout.Location = new System.Drawing.Point(9, 111);
            this.rs485IdleTimeout.Name = "rs485IdleTimeout";
            this.rs485IdleTimeout.Size = new System.Drawing.Size(127, 20);
            this.rs485IdleTimeout.TabIndex = 18;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(9, 95);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(79, 13);
            this.label20.TabIndex = 17;
            this.label20.Text = "Idle Timeout (s)";
            // 
            // rs485Port
            // 
            this.rs485Port.Location = new System.Drawing.Point(526, 71);
            this.rs485Port.Name = "rs485Port";
            this.rs485Port.Size = new System.Drawing.Size(127, 20);
            this.rs485Port.TabIndex = 16;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(526, 55);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(50, 13);
            this.label21.TabIndex = 15;
            this.label21.Text = "TCP Port";
            // 
            // rs485Host
            // 
            this.rs485Host.Location = new System.Drawing.Point(139, 71);
            this.rs485Host.Name = "rs485Host";
            this.rs485Host.Size = new System.Drawing.Size(381, 20);
            this.rs485Host.TabIndex = 14;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(136, 55);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(29, 13);
            this.label22.TabIndex = 13;
            this.label22.Text = "Host";
            // 
            // rs485TcpMode
            // 
            this.rs485TcpMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.rs485TcpMode.FormattingEnabled = true;
            this.rs485TcpMode.Items.AddRange(new object[] {
            "Server",
            "Client"});
            this.rs485TcpMode.Location = new System.Drawing.Point(9, 71);
            this.rs485TcpMode.Name = "rs485TcpMode";
            this.rs485TcpMode.Size = new System.Drawing.Size(121, 21);
            this.rs485TcpMode.TabIndex = 12;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(6, 55);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(58, 13);
            this.label23.TabIndex = 11;
            this.label23.Text = "TCP Mode";
            // 
            // rs485ReadTimeout
            // 
            this.rs485ReadTimeout.Location = new System.Drawing.Point(526, 31);
            this.rs485ReadTimeout.Name = "rs485ReadTimeout";
            this.rs485ReadTimeout.Size = new System.Drawing.Size(127, 20);
            this.rs485ReadTimeout.TabIndex = 10;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(526, 15);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(96, 13);
            this.label24.TabIndex = 9;
            this.label24.Text = "Read Timeout (ms)";
            // 
            // rs485Stopbits
            // 
            this.rs485Stopbits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.rs485Stopbits.FormattingEnabled = true;
            this.rs485Stopbits.Items.AddRange(new object[] {
            "1",
            "2"});
            this.rs485Stopbits.Location = new System.Drawing.Point(399, 31);
            this.rs485Stopbits.Name = "rs485Stopbits";
            this.rs485Stopbits.Size = new System.Drawing.Size(121, 21);
            this.rs485Stopbits.TabIndex = 8;
            // 
            // rs485Parity
            // 
            this.rs485Parity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.rs485Parity.FormattingEnabled = true;
            this.rs485Parity.Items.AddRange(new object[] {
            "None",
            "Odd",
            "Even"});
            this.rs485Parity.Location = new System.Drawing.Point(272, 31);
            this.rs485Parity.Name = "rs485Parity";
            this.rs485Parity.Size = new System.Drawing.Size(121, 21);
            this.rs485Parity.TabIndex = 7;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(396, 15);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(45, 13);
            this.label25.TabIndex = 6;
            this.label25.Text = "Stopbits";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(269, 15);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(33, 13);
            this.label26.TabIndex = 4;
            this.label26.Text = "Parity";
            // 
            // rs485Enabled
            // 
            this.rs485Enabled.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.rs485Enabled.FormattingEnabled = true;
            this.rs485Enabled.Items.AddRange(new object[] {
            "False",
            "True"});
            this.rs485Enabled.Location = new System.Drawing.Point(9, 32);
            this.rs485Enabled.Name = "rs485Enabled";
            this.rs485Enabled.Size = new System.Drawing.Size(121, 21);
            this.rs485Enabled.TabIndex = 3;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(6, 16);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(46, 13);
            this.label27.TabIndex = 2;
            this.label27.Text = "Enabled";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(136, 16);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(50, 13);
            this.label28.TabIndex = 0;
            this.label28.Text = "Baudrate";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.edtEscKeepAlive);
            this.groupBox4.Controls.Add(this.label33);
            this.groupBox4.Controls.Add(this.edtEscEcho);
            this.groupBox4.Controls.Add(this.label32);
            this.groupBox4.Location = new System.Drawing.Point(12, 143);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(666, 62);
            this.groupBox4.TabIndex = 5;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Escape Sequence";
            // 
            // edtEscKeepAlive
            // 
            this.edtEscKeepAlive.Location = new System.Drawing.Point(271, 32);
            this.edtEscKeepAlive.Name = "edtEscKeepAlive";
            this.edtEscKeepAlive.Size = new System.Drawing.Size(251, 20);
            this.edtEscKeepAlive.TabIndex = 28;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(271, 16);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(58, 13);
            this.label33.TabIndex = 27;
            this.label33.Text = "Keep Alive";
            // 
            // edtEscEcho
            // 
            this.edtEscEcho.Location = new System.Drawing.Point(9, 32);
            this.edtEscEcho.Name = "edtEscEcho";
            this.edtEscEcho.Size = new System.Drawing.Size(251, 20);
            this.edtEscEcho.TabIndex = 26;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(9, 16);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(32, 13);
            this.label32.TabIndex = 25;
            this.label32.Text = "Echo";
            // 
            // Form2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(689, 512);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form2";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Settings";
            this.Shown += new System.EventHandler(this.Form2_Shown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox tcpMode;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox ipAddr;
        private System.Windows.Forms.TextBox gateway;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox netmask;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox rs232Stopbits;
        private System.Windows.Forms.ComboBox rs232Parity;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox rs232Enabled;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox rs232ReadTimeout;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox rs232TcpMode;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox rs232Port;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox rs232Host;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox rs232ReconnectTimeout;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox rs232IdleTimeout;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox rs232Signon;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.ComboBox rs232SignonId;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox rs485Signon;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.ComboBox rs485SignonId;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox rs485ReconnectTimeout;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox rs485IdleTimeout;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox rs485Port;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox rs485Host;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.ComboBox rs485TcpMode;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox rs485ReadTimeout;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.ComboBox rs485Stopbits;
        private System.Windows.Forms.ComboBox rs485Parity;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.ComboBox rs485Enabled;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.ComboBox rs232Baud;
        private System.Windows.Forms.ComboBox rs485Baud;
        private System.Windows.Forms.TextBox dhcpGateway;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox dhcpNetmask;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.TextBox dhcpIpAddr;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TextBox edtEscKeepAlive;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.TextBox edtEscEcho;
        private System.Windows.Forms.Label label32;
    }
}
