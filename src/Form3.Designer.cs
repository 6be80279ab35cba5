namespace WindowsFormsApplication1
{
    partial class Form3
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
            this.ipAddr = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.netmask = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.gateway = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rs232Baud = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.rs232Parity = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.rs232Stopbits = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.rs232ReadTimeout = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.rs232Port = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.rs232IdleTimeout = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.rs485Baud = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.rs485Parity = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.rs485Stopbits = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.rs485ReadTimeout = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.rs485Port = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.rs485IdleTimeout = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ipAddr);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.netmask);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.gateway);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(410, 67);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "TCP/IP";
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
            this.label1.Size = new System.Drawing.Size(60, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "IP Address";
            // 
            // netmask
            // 
            this.netmask.Location = new System.Drawing.Point(141, 40);
            this.netmask.Name = "netmask";
            this.netmask.Size = new System.Drawing.Size(127, 20);
            this.netmask.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(138, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(42, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Netmask";
            // 
            // gateway
            // 
            this.gateway.Location = new System.Drawing.Point(274, 40);
            this.gateway.Name = "gateway";
            this.gateway.Size = new System.Drawing.Size(127, 20);
            this.gateway.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(271, 24);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(42, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Gateway";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rs232Baud);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.rs232Parity);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.rs232Stopbits);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.rs232ReadTimeout);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.rs232Port);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.rs232IdleTimeout);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Location = new System.Drawing.Point(12, 85);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(410, 110);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "RS232";
            // 
            // rs232Baud
            // 
            this.rs232Baud.Location = new System.Drawing.Point(8, 40);
            this.rs232Baud.Name = "rs232Baud";
            this.rs232Baud.Size = new System.Drawing.Size(127, 20);
            this.rs232Baud.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(5, 24);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(48, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Baudrate";
            // 
            // rs232Parity
            // 
            this.rs232Parity.Location = new System.Drawing.Point(141, 40);
            this.rs232Parity.Name = "rs232Parity";
            this.rs232Parity.Size = new System.Drawing.Size(127, 20);
            this.rs232Parity.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(138, 24);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(36, 13);
            this.label5.TabIndex = 2;
            this.label5.Text = "Parity";
            // 
            // rs232Stopbits
            // 
            this.rs232Stopbits.Location = new System.Drawing.Point(274, 40);
            this.rs232Stopbits.Name = "rs232Stopbits";
            this.rs232Stopbits.Size = new System.Drawing.Size(127, 20);
            this.rs232Stopbits.TabIndex = 5;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(271, 24);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(48, 13);
            this.label6.TabIndex = 4;
            this.label6.Text = "Stopbits";
            // 
            // rs232ReadTimeout
            // 
            this.rs232ReadTimeout.Location = new System.Drawing.Point(8, 83);
            this.rs232ReadTimeout.Name = "rs232ReadTimeout";
            this.rs232ReadTimeout.Size = new System.Drawing.Size(127, 20);
            this.rs232ReadTimeout.TabIndex = 7;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(5, 67);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(102, 13);
            this.label7.TabIndex = 6;
            this.label7.Text = "Read Timeout (ms)";
            // 
            // rs232Port
            // 
            this.rs232Port.Location = new System.Drawing.Point(141, 83);
            this.rs232Port.Name = "rs232Port";
            this.rs232Port.Size = new System.Drawing.Size(127, 20);
            this.rs232Port.TabIndex = 9;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(138, 67);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(48, 13);
            this.label8.TabIndex = 8;
            this.label8.Text = "TCP Port";
            // 
            // rs232IdleTimeout
            // 
            this.rs232IdleTimeout.Location = new System.Drawing.Point(274, 83);
            this.rs232IdleTimeout.Name = "rs232IdleTimeout";
            this.rs232IdleTimeout.Size = new System.Drawing.Size(127, 20);
            this.rs232IdleTimeout.TabIndex = 11;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(271, 67);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(96, 13);
            this.label9.TabIndex = 10;
            this.label9.Text = "Idle Timeout (s)";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.rs485Baud);
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Controls.Add(this.rs485Parity);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.rs485Stopbits);
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Controls.Add(this.rs485ReadTimeout);
            this.groupBox3.Controls.Add(this.label13);
            this.groupBox3.Controls.Add(this.rs485Port);
            this.groupBox3.Controls.Add(this.label14);
            this.groupBox3.Controls.Add(this.rs485IdleTimeout);
            this.groupBox3.Controls.Add(this.label15);
            this.groupBox3.Location = new System.Drawing.Point(12, 201);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(410, 110);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "RS485";
            // 
            // rs485Baud
            // 
            this.rs485Baud.Location = new System.Drawing.Point(8, 40);
            this.rs485Baud.Name = "rs485Baud";
            this.rs485Baud.Size = new System.Drawing.Size(127, 20);
            this.rs485Baud.TabIndex = 1;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(5, 24);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(48, 13);
            this.label10.TabIndex = 0;
            this.label10.Text = "Baudrate";
            // 
            // rs485Parity
            // 
            this.rs485Parity.Location = new System.Drawing.Point(141, 40);
            this.rs485Parity.Name = "rs485Parity";
            this.rs485Parity.Size = new System.Drawing.Size(127, 20);
            this.rs485Parity.TabIndex = 3;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(138, 24);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(36, 13);
            this.label11.TabIndex = 2;
            this.label11.Text = "Parity";
            // 
            // rs485Stopbits
            // 
            this.rs485Stopbits.Location = new System.Drawing.Point(274, 40);
            this.rs485Stopbits.Name = "rs485Stopbits";
            this.rs485Stopbits.Size = new System.Drawing.Size(127, 20);
            this.rs485Stopbits.TabIndex = 5;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(271, 24);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(48, 13);
            this.label12.TabIndex = 4;
            this.label12.Text = "Stopbits";
            // 
            // rs485ReadTimeout
            // 
            this.rs485ReadTimeout.Location = new System.Drawing.Point(8, 83);
            this.rs485ReadTimeout.Name = "rs485ReadTimeout";
            this.rs485ReadTimeout.Size = new System.Drawing.Size(127, 20);
            this.rs485ReadTimeout.TabIndex = 7;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(5, 67);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(102, 13);
            this.label13.TabIndex = 6;
            this.label13.Text = "Read Timeout (ms)";
            // 
            // rs485Port
            // 
            this.rs485Port.Location = new System.Drawing.Point(141, 83);
            this.rs485Port.Name = "rs485Port";
            this.rs485Port.Size = new System.Drawing.Size(127, 20);
            this.rs485Port.TabIndex = 9;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(138, 67);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(48, 13);
            this.label14.TabIndex = 8;
            this.label14.Text = "TCP Port";
            // 
            // rs485IdleTimeout
            // 
            this.rs485IdleTimeout.Location = new System.Drawing.Point(274, 83);
            this.rs485IdleTimeout.Name = "rs485IdleTimeout";
            this.rs485IdleTimeout.Size = new System.Drawing.Size(127, 20);
            this.rs485IdleTimeout.TabIndex = 11;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(271, 67);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(96, 13);
            this.label15.TabIndex = 10;
            this.label15.Text = "Idle Timeout (s)";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(434, 17);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 3;
            this.button1.Text = "Ok";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(434, 46);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 4;
            this.button2.Text = "Cancel";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // Form3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(521, 317);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form3";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Settings";
            this.Shown += new System.EventHandler(this.Form3_Shown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox ipAddr;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox netmask;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox gateway;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox rs232Baud;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox rs232Parity;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox rs232Stopbits;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox rs232ReadTimeout;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox rs232Port;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox rs232IdleTimeout;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox rs485Baud;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox rs485Parity;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox rs485Stopbits;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox rs485ReadTimeout;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox rs485Port;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox rs485IdleTimeout;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
    }
}
