/*
 * Finds ME28.x devices on the local network over UDP port 56267 and lets the user view and change
 * their network and serial settings. A scan broadcasts a query. Replies arrive on one bound socket
 * whose asynchronous receive callback copies each datagram and hands it to UpdateText on the UI
 * thread. UpdateText either validates a binary reply by CRC or parses a comma-separated text
 * reply, fills the device list and caches the data in per-MAC dictionaries. Selecting a row sets
 * currentMAC, which enables the buttons and addresses every outgoing command; edit_Click reads the
 * caches, shows a settings dialog and sends changed settings back as broadcast datagrams.
 */
using System.Windows.Forms;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Linq;
using System.IO;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Globalization;

namespace WindowsFormsApplication1{
	/// <summary>
	/// Main window; it owns the receive socket and the device caches, and the caches are only
	/// touched from UpdateText and edit_Click, both of which run on the UI thread.
	/// </summary>
	public class Form1 : Form{	
		
		private System.Windows.Forms.Button scanButton;
		private System.Windows.Forms.ListView deviceList;
		private System.Windows.Forms.ColumnHeader columnMAC;
		private System.Windows.Forms.ColumnHeader columnIP;
		private System.Windows.Forms.ColumnHeader columnNM;
		private System.Windows.Forms.ColumnHeader columnGW;
		private System.Windows.Forms.Button restart;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.TextBox currentMAC;
		private System.Windows.Forms.Button edit;
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Single 1024-byte receive buffer used by every BeginReceiveFrom; OnReceive copies each
		/// datagram out before arming the next receive, which writes into the same buffer.
		/// </summary>
		private byte[] byteData = new byte[32 * 32];
		
		Socket serverSocket;
		/// <summary>
		/// Full datagrams, 38-byte header included, of devices that answered in the binary format,
		/// keyed by the 17-character MAC text; edit_Click reads the header and the structure back
		/// from here.
		/// </summary>
		Dictionary<string, byte[]> deviceDataMap = new Dictionary<string, byte[]>();
		/// <summary>
		/// Settings from text replies, keyed by the mac value of the reply. None of the four
		/// dictionaries is cleared by a scan, so entries from earlier scans stay until overwritten.
		/// </summary>
		Dictionary<string, TCPSETTINGS> deviceTcpMap = new Dictionary<string, TCPSETTINGS>();
		Dictionary<string, SERIALSETTINGS> deviceRs232Map = new Dictionary<string, SERIALSETTINGS>();
		Dictionary<string, SERIALSETTINGS> deviceRs485Map = new Dictionary<string, SERIALSETTINGS>();
		
		/// <summary>
		/// Milliseconds since the last datagram, counted up by ThreadJob and reset by OnReceive on
		/// the socket's callback thread; volatile because the two run on different threads.
		/// </summary>
		private volatile int timer = 0;
		/// <summary>
		/// Quiet period in milliseconds after which ThreadJob invokes ButtonState.
		/// </summary>
		int WAIT_TIME = 1000;
		
		// where every datagram is sent; runs and tests point it at this machine
		string broadcastAddress = Environment.GetEnvironmentVariable("BROADCAST_ADDRESS") ?? "255.255.255.255";
		
		/// <summary>
		/// Each dialog is created once and reused for every edit; edit_Click overwrites its
		/// settings fields before each ShowDialog.
		/// </summary>
		Form2 settingsForm2 = new Form2();
		Form3 settingsForm = new Form3();
			
		/// <summary>
		/// Used as arguments to Marshal.SizeOf to get the byte size of the two structure layouts;
		/// their field values play no part.
		/// </summary>
		private DEVICESETTINGS deviceSettings;	
		private DEVICESETTINGS_EX deviceSettingsEx;
		
		/// <summary>
		/// Binds the listening socket to port 56267 on all interfaces with broadcast allowed, then
		/// arms the first asynchronous receive; OnReceive re-arms it after each datagram.
		/// </summary>
		public Form1(){
			
			InitializeComponent();
			
			// No device is selected yet; currentMAC_TextChanged enables the buttons once a row is
			// picked.
			restart.Enabled = false;
			edit.Enabled = false;
			
			IPEndPoint ipEndPoint = new IPEndPoint(IPAddress.Any, 56267);
			serverSocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
			serverSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast, 1);
			serverSocket.Bind(ipEndPoint);
			
			EndPoint epSender = new IPEndPoint(IPAddress.Any, 0);
			
			serverSocket.BeginReceiveFrom(byteData, 0, byteData.Length, SocketFlags.None, ref epSender, new AsyncCallback(OnReceive), epSender);
			
		}
		
		/// <summary>
		/// CRC-16 with polynomial 0x1021, initial value 0xFFFF, most significant bit first and no
		/// final XOR, over the first len bytes. The 256-entry table is rebuilt on every call. Each
		/// byte indexes the table with the top byte of the running CRC XOR the data byte, and that
		/// entry is XORed into the CRC shifted left by 8.
		/// </summary>
		ushort CRC16(byte[] bytes, int len){
			ushort[] table = new ushort[256];
			ushort temp, a;
			ushort crc = 0xffff;
			// Entry i is the remainder of byte i placed in the high byte and processed one bit at
			// a time.
			for (int i = 0; i < table.Length; i++){
				temp = 0;
				a = (ushort)(i << 8);
				for (int j = 0; j < 8; j++){
					if (((temp ^ a) & 0x8000) != 0)
						temp = (ushort)((temp << 1) ^ 0x1021);
					else
						temp <<= 1;
					a <<= 1;
				}
				table[i] = temp;
			}

			// len must not exceed bytes.Length; callers pass a structure length minus its 2 CRC
			// bytes.
			for (int i = 0; i < len; i++){
				crc = (ushort)((crc << 8) ^ table[((crc >> 8) ^ (0xff & bytes[i]))]);
			}

			return crc;
		}
		
		/// <summary>
		/// True only for datagrams that start with "MAC=" and whose length is the 38-byte header
		/// plus exactly one of the two structure sizes; anything else, text replies included, goes
		/// to the text branch of UpdateText.
		/// </summary>
		bool isNotLegacyVersion(string id, int dataLen){
			
			// check whether it is an ME28.x device
			if (!id.StartsWith("MAC=")){
				return false;
			}
			
			// check whether the binary part has the size of the standard settings structure
			if (dataLen == 38 + Marshal.SizeOf( deviceSettings )){
				return true;
			}
			
			// check whether the binary part has the size of the extended settings structure
			if (dataLen == 38 + Marshal.SizeOf( deviceSettingsEx )){
				return true;
			}
				
			return false;
		}
		
		/// <summary>
		/// Reads the 32-bit firmware version at header offset 22 in host byte order; the high 16
		/// bits are the major and the low 16 bits the minor number, so 0x00020005 gives "2.5".
		/// </summary>
		string version(byte[] data){
			uint packed = BitConverter.ToUInt32(data, 22);
			return ((packed >> 16) & 0x0000ffff).ToString() + "." + (packed & 0x0000ffff).ToString();
		}
		
		TCPSETTINGS DHCP(byte[] data){
			
			TCPSETTINGS tmp = new TCPSETTINGS();
			
			tmp.ip = new IPAddress(BitConverter.ToUInt32(data, 26)).ToString();
			tmp.nm = new IPAddress(BitConverter.ToUInt32(data, 30)).ToString();
			tmp.gw = new IPAddress(BitConverter.ToUInt32(data, 34)).ToString();
			
			return tmp;
		}
		
		/// <summary>
		/// Gets the static IP configuration from the structure after the 38-byte header, choosing
		/// the layout by the structure's length. If the length matches neither layout the returned
		/// settings keep their default values; UpdateText only calls this after isNotLegacyVersion
		/// has matched one of the sizes.
		/// </summary>
		TCPSETTINGS TCPIP(byte[] data){
			
			TCPSETTINGS tmp = new TCPSETTINGS();
		
			int structLen = data.Length - 38;
			byte[] structData = new byte[structLen];
			Array.Copy(data, 38, structData, 0, structLen);
			
			if (structLen == Marshal.SizeOf(deviceSettings)){
				// The buffer is pinned so the garbage collector cannot move it while
				// PtrToStructure reads from its address; the handle is freed straight after.
				GCHandle gch = GCHandle.Alloc(structData, GCHandleType.Pinned);
				DEVICESETTINGS structure = (DEVICESETTINGS)Marshal.PtrToStructure( gch.AddrOfPinnedObject(), typeof(DEVICESETTINGS) );
				gch.Free();
				
				tmp.ip = new IPAddress(structure.ip).ToString();
				tmp.nm = new IPAddress(structure.nm).ToString();
				tmp.gw = new IPAddress(structure.gw).ToString();

			}else if (structLen == Marshal.SizeOf(deviceSettingsEx)){
				GCHandle gch = GCHandle.Alloc(structData, GCHandleType.Pinned);
				DEVICESETTINGS_EX structure = (DEVICESETTINGS_EX)Marshal.PtrToStructure( gch.AddrOfPinnedObject(), typeof(DEVICESETTINGS_EX) );
				gch.Free();
				
				tmp.ip = new IPAddress(structure.ip).ToString();
				tmp.nm = new IPAddress(structure.nm).ToString();
				tmp.gw = new IPAddress(structure.gw).ToString();
				
			}
			
			return tmp;
		}
		
		
		/// <summary>
		/// Always yields the extended layout. An extended-size buffer is marshaled directly. A
		/// standard-size buffer is copied without its trailing 2 CRC bytes into a zeroed
		/// extended-size buffer, so every extended-only field reads as zero, and the CRC is
		/// recomputed over the extended bytes so the crc field matches the new contents. This copy
		/// relies on the standard layout being a prefix of the extended one. Any other length gives
		/// a new default structure.
		/// </summary>
		DEVICESETTINGS_EX makeExtendedDeviceSettings(byte[] data){
			int binLen = data.Length;
			if (binLen == Marshal.SizeOf(deviceSettingsEx)){
				
				GCHandle gch = GCHandle.Alloc(data, GCHandleType.Pinned);
				DEVICESETTINGS_EX structure = (DEVICESETTINGS_EX)Marshal.PtrToStructure( gch.AddrOfPinnedObject(), typeof(DEVICESETTINGS_EX) );

				gch.Free();
				
				
				return structure;
				
				
			}else if (binLen == Marshal.SizeOf(deviceSettings)){
				//legacy structure, copy into the extended one
				
				byte[] extendedBytes = new byte[Marshal.SizeOf(deviceSettingsEx)];
				Array.Clear(extendedBytes, 0, Marshal.SizeOf(deviceSettingsEx));
				
				Array.Copy(data, 0, extendedBytes, 0, binLen - 2);
				
				// The CRC covers every extended byte except the final two, the same span
				// edit_Click uses for an edited structure.
				ushort crc = CRC16(extendedBytes, Marshal.SizeOf(deviceSettingsEx) - 2);
				
				GCHandle gch = GCHandle.Alloc(extendedBytes, GCHandleType.Pinned);
				DEVICESETTINGS_EX structure = (DEVICESETTINGS_EX)Marshal.PtrToStructure( gch.AddrOfPinnedObject(), typeof(DEVICESETTINGS_EX) );

				gch.Free();
				
				structure.crc = crc;
				return structure;
				
			}
			
			return new DEVICESETTINGS_EX();
			
		}
		
		/// <summary>
		/// Marshals a standard-size buffer; any other length gives a new default structure.
		/// </summary>
		DEVICESETTINGS makeDeviceSettings(byte[] data){
			int binLen = data.Length;
			if (binLen == Marshal.SizeOf(deviceSettings)){
				GCHandle gch = GCHandle.Alloc(data, GCHandleType.Pinned);
				DEVICESETTINGS structure = (DEVICESETTINGS)Marshal.PtrToStructure( gch.AddrOfPinnedObject(), typeof(DEVICESETTINGS) );
				gch.Free();
				
				return structure;
			}
			
			return new DEVICESETTINGS();
		}
				
		/// <summary>
		/// Handles one received datagram on the UI thread. Binary replies are CRC-checked, cached
		/// whole and listed; text replies are split into key=value fields and either listed
		/// (req=hello) or only cached (req=rs232, req=rs485). Unrecognised or malformed datagrams
		/// are dropped without a message.
		/// </summary>
		private void UpdateText(byte[] udpData){
			
			// Diagnostic output of each datagram's length and its ASCII text to the console.
			Console.WriteLine("------------------------");
			Console.WriteLine(udpData.Length);
			Console.WriteLine("------------------------");
			
			// check whether it is compatible
			string id = ASCIIEncoding.ASCII.GetString(udpData);
			
			Console.WriteLine( id );
			
			// The whole datagram, binary part included, is decoded as ASCII, which is enough for
			// the prefix and substring checks here.
			if (isNotLegacyVersion(id, udpData.Length)){
			
				int binaryLen = udpData.Length - 38;
				
				byte[] data = new byte[binaryLen];
				// data is the settings structure alone, the part the CRC covers; the MAC below is
				// the 17 characters after "MAC=", for example "00:11:22:33:44:55".
				Array.Copy(udpData, 38, data, 0, binaryLen);
				
				// get the MAC of the device
				string mac = id.Substring(4, 17);
				
				// get the CRC from binary data
				// The last two bytes of the structure hold its CRC, little-endian as BitConverter
				// reads it on x86. This check only works if the structure's CRC field is its final
				// member.
				ushort retCrc = BitConverter.ToUInt16(data, binaryLen - 2);
				
				// calculate CRC
				ushort crcVal = CRC16(data, data.Length - 2);
				
				// A datagram whose stored CRC disagrees with the computed one is dropped, so a
				// corrupted reply reaches neither the list nor the cache.
				if (retCrc != crcVal){
					return;
				}
				
				// set data in dictionary
				deviceDataMap[mac] = udpData;
				
				// get the tcp ip configuration
				TCPSETTINGS ret = TCPIP(udpData);

				// Each accepted reply adds a row, so a device that answers twice in one scan is
				// listed twice, while its cache entry is simply replaced.
				ListViewItem item = new ListViewItem();
		
				item.Text = mac;
				item.SubItems.Add(ret.ip);
				item.SubItems.Add(ret.nm);
				item.SubItems.Add(ret.gw);
				
				deviceList.Items.Add(item);
			}
			else{
				// Checked before the serial forms, so any text containing "req=hello" is handled
				// here. GetUpperBound of 4 means exactly five comma-separated fields.
				if (id.Contains("req=hello")){	// UDP packet from of a ME28.x
					
					string[] fields = id.Split(',');
					int idx = fields.GetUpperBound(0);

					if (idx == 4){	// tcpip hello
						
						string mac = "";
						string ip = "";
						string nm = "";
						string gw = "";
						foreach (string field in fields){
							string[] variable = field.Split('=');
							// Only fields with exactly one "=" are used and unknown keys are
							// ignored; a key that never appears leaves its value empty, so a reply
							// without mac is listed and cached under an empty MAC.
							if (variable.GetUpperBound(0) == 1){
								if (variable[0] == "mac")
									mac = variable[1];
								else if (variable[0] == "ip"){
									UInt32 uip;
									// One unparsable address drops the whole reply before any row
									// is added.
									if (!UInt32.TryParse(variable[1], out uip)){
										return;
									}
									ip = new IPAddress(uip).ToString();
								}
								else if (variable[0] == "nm"){
									UInt32 uip;
									if (!UInt32.TryParse(variable[1], out uip)){
										return;
									}
									nm = new IPAddress(uip).ToString();
								}
								else if (variable[0] == "gw"){
									UInt32 uip;
									if (!UInt32.TryParse(variable[1], out uip)){
										return;
									}
									gw = new IPAddress(uip).ToString();
								}
							}
						}
						
						ListViewItem item = new ListViewItem();
						
						item.Text = mac;
						item.SubItems.Add(ip);
						item.SubItems.Add(nm);
						item.SubItems.Add(gw);
						
						deviceList.Items.Add(item);
						
						// The row and the cache entry are written together, so every text device
						// listed here has TCP settings for edit_Click.
						deviceTcpMap[mac] = new TCPSETTINGS{ip = ip, nm = nm, gw = gw};
					}
				}
				else if (id.Contains("req=rs232")){
					string[] fields = id.Split(',');
					int idx = fields.GetUpperBound(0);

					// Eight comma-separated fields; values are kept as raw strings without
					// validation and nothing is shown in the list. edit_Click needs this entry
					// before it opens the dialog for a text device.
					if (idx == 7){	// rs232 hello
						string mac = "";
						string br = "";
						string p = "";
						string sb = "";
						string rt = "";
						string tp = "";
						string it = "";
						
						foreach (string field in fields){
							string[] variable = field.Split('=');
							if (variable.GetUpperBound(0) == 1){
								if (variable[0] == "mac")
									mac = variable[1];
								else if (variable[0] == "br"){
									br = variable[1];
								}
								else if (variable[0] == "p"){
									p = variable[1];
								}
								else if (variable[0] == "sb"){
									sb = variable[1];
								}
								else if (variable[0] == "rt"){
									rt = variable[1];
								}
								else if (variable[0] == "tp"){
									tp = variable[1];
								}
								else if (variable[0] == "it"){
									it = variable[1];
								}
							}
						}
						
						deviceRs232Map[mac] = new SERIALSETTINGS{br=br, p=p, sb=sb, tp=tp, rt=rt, it=it};
					}
				}
				else if (id.Contains("req=rs485")){
					string[] fields = id.Split(',');
					int idx = fields.GetUpperBound(0);

					// Same eight-field layout as the RS-232 reply, stored in the RS-485 cache.
					if (idx == 7){	// rs485 hello
						
						string mac = "";
						string br = "";
						string p = "";
						string sb = "";
						string rt = "";
						string tp = "";
						string it = "";
						
						foreach (string field in fields){
							string[] variable = field.Split('=');
							if (variable.GetUpperBound(0) == 1){
								if (variable[0] == "mac")
									mac = variable[1];
								else if (variable[0] == "br"){
									br = variable[1];
								}
								else if (variable[0] == "p"){
									p = variable[1];
								}
								else if (variable[0] == "sb"){
									sb = variable[1];
								}
								else if (variable[0] == "rt"){
									rt = variable[1];
								}
								else if (variable[0] == "tp"){
									tp = variable[1];
								}
								else if (variable[0] == "it"){
									it = variable[1];
								}
							}
						}
						
						deviceRs485Map[mac] = new SERIALSETTINGS{br=br, p=p, sb=sb, tp=tp, rt=rt, it=it};
					}
				}
			}
			
		}
		
		/// <summary>
		/// Delegates passed to Invoke to run members on the UI thread from socket and worker
		/// threads.
		/// </summary>
		delegate void ButtonCallback(bool State);
		delegate void TextCallback(byte[] udpData);

		/// <summary>
		/// Empty body, so invoking it after the quiet period changes nothing in the window.
		/// </summary>
		private void ButtonState(bool State){
		}

		/// <summary>
		/// Binds a new socket on port 56267, storing it in serverSocket in place of the current
		/// one, arms a receive, then loops forever. Every 10 ms it adds 10 to timer; once more than
		/// WAIT_TIME ms pass with no datagram resetting it, it invokes ButtonState on the UI thread
		/// and restarts the count. With WAIT_TIME at 1000 that happens after 101 ticks.
		/// </summary>
		private void ThreadJob(){
			
			IPEndPoint ipEndPoint = new IPEndPoint(IPAddress.Any, 56267);
			serverSocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
			serverSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast, 1);
			serverSocket.Bind(ipEndPoint);
			
			EndPoint epSender = new IPEndPoint(IPAddress.Any, 0);
			
			serverSocket.BeginReceiveFrom(byteData, 0, byteData.Length, SocketFlags.None, ref epSender, new AsyncCallback(OnReceive), epSender);

			while (true){
				Thread.Sleep(10);
				timer += 10;
				if (timer > WAIT_TIME){
					
					this.Invoke(new ButtonCallback(ButtonState), new object[] { true });
					
					timer = 0;
					
				}
			} 

		}
		
		/// <summary>
		/// Completion callback for each receive, run on a socket callback thread. It ends the
		/// receive, copies the bytes out of the shared buffer, runs UpdateText on the UI thread
		/// through the blocking Invoke, then arms the next receive and resets timer. An empty
		/// datagram skips processing but still re-arms.
		/// </summary>
		private void OnReceive(IAsyncResult ar){
			
			EndPoint epSender = new IPEndPoint(IPAddress.Any, 0);
			
			int endReceive;
			try{
				endReceive = serverSocket.EndReceiveFrom(ar, ref epSender);
			}catch (ObjectDisposedException){
				return;	// Dispose closed the socket
			}
			
			if (endReceive > 0){
				
				// The copy is needed because the next receive reuses byteData.
				byte[] udpData = new byte[endReceive];
				
				Array.Copy(byteData, 0, udpData, 0, endReceive);
				
				this.Invoke(new TextCallback(UpdateText), new object[] { udpData });
			}
			
			serverSocket.BeginReceiveFrom(byteData, 0, byteData.Length, SocketFlags.None, ref epSender, new AsyncCallback(OnReceive), epSender);

			timer = 0;
		}
		
		/// <summary>
		/// Starts a scan: clears the selection, the list and the buttons, then sends the five ASCII
		/// bytes "ME28?" from a temporary UdpClient to broadcastAddress on port 56267. Replies
		/// arrive on the bound socket and are listed by UpdateText.
		/// </summary>
		void scanButtonClick(object sender, EventArgs e){
			
			currentMAC.Text = "";
			
			deviceList.Items.Clear();
			
			restart.Enabled = false;
			edit.Enabled = false;
		
			UdpClient _udpClient = new UdpClient();
			_udpClient.Connect(broadcastAddress, 56267);

			byte[] toBroadcast = Encoding.ASCII.GetBytes("ME28?");
			_udpClient.Send(toBroadcast, toBroadcast.Length);
			
			_udpClient.Close();
			
		}
		
		void applyTCP(TCPSETTINGS settings){
			
			if (currentMAC.Text.Length == 0){
				return;
			}
			
			string str = currentMAC.Text + " tcpip --ip-address=" + settings.ip + 
				" --net-mask=" + settings.nm + " --gateway=" + settings.gw;
		
			UdpClient _udpClient = new UdpClient();
			_udpClient.Connect(broadcastAddress, 56267);

			byte[] toSend = Encoding.ASCII.GetBytes(str);
			_udpClient.Send(toSend, toSend.Length);
			
			_udpClient.Close();
			
		}
		
		/// <summary>
		/// Builds "&lt;MAC&gt; rs232" followed by the baud, parity, stop-bit, read-timeout,
		/// TCP-port and idle-timeout options in that order, inserting each stored string as it is.
		/// </summary>
		void applyRs232(SERIALSETTINGS settings){
			
			if (currentMAC.Text.Length == 0){
				return;
			}
			
			string str = currentMAC.Text + " rs232 --baud=" + settings.br + " --parity=" + settings.p +
				" --stopbits=" + settings.sb + " --read-timeout=" + settings.rt + " --tcp-port=" + settings.tp + 
					" --tcp-idle-timeout=" + settings.it;
					
			UdpClient _udpClient = new UdpClient();
			_udpClient.Connect(broadcastAddress, 56267);

			byte[] toSend = Encoding.ASCII.GetBytes(str);
			_udpClient.Send(toSend, toSend.Length);
			
			_udpClient.Close();
			
			
		}
		
		/// <summary>
		/// Same command as applyRs232 with the keyword rs485.
		/// </summary>
		void applyRs485(SERIALSETTINGS settings){
			
			if (currentMAC.Text.Length == 0){
				return;
			}
			
			string str = currentMAC.Text + " rs485 --baud=" + settings.br + " --parity=" + settings.p +
				" --stopbits=" + settings.sb + " --read-timeout=" + settings.rt + " --tcp-port=" + settings.tp + 
					" --tcp-idle-timeout=" + settings.it;
					
			UdpClient _udpClient = new UdpClient();
			_udpClient.Connect(broadcastAddress, 56267);

			byte[] toSend = Encoding.ASCII.GetBytes(str);
			_udpClient.Send(toSend, toSend.Length);
			
			_udpClient.Close();
		}
		
		/// <summary>
		/// Queries the selected device with "&lt;MAC&gt; rs232?". Unlike the apply methods there is
		/// no empty-MAC check; its caller runs it right after setting currentMAC.
		/// </summary>
		void getRs232(){
			UdpClient _udpClient = new UdpClient();
			_udpClient.Connect(broadcastAddress, 56267);

			byte[] toSend = Encoding.ASCII.GetBytes(currentMAC.Text + " rs232?");
			_udpClient.Send(toSend, toSend.Length);
			
			_udpClient.Close();
		}
		
		void getRs485(){
			UdpClient _udpClient = new UdpClient();
			_udpClient.Connect(broadcastAddress, 56267);

			byte[] toSend = Encoding.ASCII.GetBytes(currentMAC.Text + " rs485?");
			_udpClient.Send(toSend, toSend.Length);
			
			_udpClient.Close();
		}

		/// <summary>
		/// Sends "&lt;MAC&gt; restart" to the selected device and removes its row from the list;
		/// the caches keep its entries.
		/// </summary>
		void restart_Click(object sender, EventArgs e)
		{
			UdpClient _udpClient = new UdpClient();
			_udpClient.Connect(broadcastAddress, 56267);

			byte[] toSend = Encoding.ASCII.GetBytes(currentMAC.Text + " restart");
			_udpClient.Send(toSend, toSend.Length);
			
			_udpClient.Close();
			
			// This assumes a list row is still selected. The restart button is enabled whenever
			// currentMAC is non-empty. Removing the selected row does not always raise
			// ItemSelectionChanged, so currentMAC is cleared here.
			ListViewItem li = deviceList.SelectedItems[0];
			deviceList.Items.Remove(li);
			currentMAC.Text = "";
		}
		
		/// <summary>
		/// Keeps both device buttons in step with currentMAC: enabled exactly when it holds text.
		/// </summary>
		void currentMAC_TextChanged(object sender, EventArgs e){
			if (currentMAC.Text.Length == 0){
				restart.Enabled = false;
				edit.Enabled = false;
			}
			else{
				restart.Enabled = true;
				edit.Enabled = true;
			}
		}
		
		/// <summary>
		/// Copies the selected row's MAC into currentMAC, or clears it when nothing is selected.
		/// The event also fires for the row losing selection, and the equality check skips repeat
		/// work when the same device stays selected. Binary devices already sent their full
		/// settings, so only text devices get the rs232? and rs485? queries whose replies
		/// edit_Click needs.
		/// </summary>
		void deviceList_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
		{
			if (deviceList.SelectedItems.Count == 0){
				currentMAC.Text = "";
			}else{
				
				ListViewItem li = deviceList.SelectedItems[0];
				
				if (currentMAC.Text == li.Text){
					return;
				}
				
				currentMAC.Text = li.Text;

				if (deviceDataMap.Keys.Contains(currentMAC.Text)){
					return;
				}

				getRs232();
				getRs485();

			}
			
		}
		
		/// <summary>
		/// Copies a standard structure into a new byte array through unmanaged memory, using its
		/// marshaled layout and size.
		/// </summary>
		byte[] getBytes(DEVICESETTINGS settings){
			int size = Marshal.SizeOf(settings);				
			byte[] arr = new byte[size];
			IntPtr ptr = Marshal.AllocHGlobal(size);
			Marshal.StructureToPtr(settings, ptr, true);							  
			Marshal.Copy(ptr, arr, 0, size);
			Marshal.FreeHGlobal(ptr);
			return arr;
		}
		
		/// <summary>
		/// Same conversion for any marshalable structure; edit_Click uses it to turn edited
		/// settings back into the bytes that are CRC-checked and sent.
		/// </summary>
		byte[] structureToByteArray(object obj){
			int len = Marshal.SizeOf(obj);

			byte[] arr = new byte[len];
			
			IntPtr ptr = Marshal.AllocHGlobal(len);
			Marshal.StructureToPtr(obj, ptr, true);
			Marshal.Copy(ptr, arr, 0, len);
			Marshal.FreeHGlobal(ptr);
			
			return arr;
		}

		/// <summary>
		/// Serializes a value with DataContractSerializer and returns the resulting XML bytes.
		/// </summary>
		byte []SerializeToArray<TData>(TData settings){
			using (var memory = new MemoryStream()){
				DataContractSerializer fmt = new DataContractSerializer(typeof(TData));
				fmt.WriteObject(memory, settings);
				memory.Flush();
				memory.Position = 0;
				return memory.ToArray();
			}
		}
		
		/// <summary>
		/// Returns a copy of len bytes from start; start + len must lie within data.
		/// </summary>
		byte[] subArray(byte[] data, int start, int len){
			byte[] tmp = new byte[len];
			Array.Copy(data, start, tmp, 0, len);
			return tmp;
		}
		
		/// <summary>
		/// Strips the 38-byte header from a cached binary reply, leaving the settings structure.
		/// </summary>
		byte[] getStructData(byte[] data){
			byte[] udata = new byte[data.Length - 38];
			Array.Copy(data, 38, udata, 0, data.Length - 38);
			return udata;
		}

		
		/// <summary>
		/// Opens the editor for the selected device. Binary devices use Form2 with the extended
		/// structure; text devices use Form3 and need TCP, RS-232 and RS-485 entries for the MAC,
		/// otherwise nothing happens. Changes are detected by CRC for binary devices and by Equals
		/// for text devices, and only a change sends anything.
		/// </summary>
		void edit_Click(object sender, EventArgs e){
			
			if (currentMAC.Text.Length == 0){
				return; // nothing to do
			}
			
			if (deviceDataMap.Keys.Contains(currentMAC.Text)){
				// ME28.x device, open edit window
				
				DEVICESETTINGS_EX recData = makeExtendedDeviceSettings( getStructData(deviceDataMap[currentMAC.Text]));
				
				// A standard-size cached structure reaches the dialog already widened, with its
				// extended fields zeroed.
				settingsForm2.deviceSettings = recData;
				settingsForm2.dhcpSettings = DHCP (deviceDataMap[currentMAC.Text]);
				
				string versionText = version(deviceDataMap[currentMAC.Text]);
				
				double versionNumber;
				// Parsed with the invariant culture so "2.5" means 2.5 whatever the user's decimal
				// separator; the minor number is not padded, so "2.10" parses as 2.1. An
				// unparsable version becomes 1.
				if (double.TryParse(versionText, NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture , out versionNumber)){
					settingsForm2.version = versionNumber;
				}else{
					settingsForm2.version = 1;
				}
				
				// The title shows the MAC, the serial number with trailing NUL padding removed,
				// and the firmware version.
				settingsForm2.Text = String.Format("{0} {1} (Firmware V{2})", currentMAC.Text, Encoding.ASCII.GetString(recData.serialNumber).TrimEnd('\0'), versionText);
				
				var result = settingsForm2.ShowDialog();
				
				if (result == DialogResult.OK){
					
					DEVICESETTINGS_EX modifiedData = settingsForm2.deviceSettings;
					
					byte[] sendData = structureToByteArray(modifiedData);
					
					// CRC of the edited extended bytes minus the 2-byte CRC field, the span
					// makeExtendedDeviceSettings uses, so an unedited structure yields the cached
					// CRC.
					ushort modifiedDataCrc = CRC16(sendData, Marshal.SizeOf(modifiedData) - 2);

					// The length of the structure the device itself sent decides which layout is
					// compared and sent back.
					int backupLen = deviceDataMap[currentMAC.Text].Length - 38;
					
					bool changed = false;
					
					if (backupLen == Marshal.SizeOf(deviceSettingsEx)){
						
						ushort backupCrc = makeExtendedDeviceSettings(getStructData(deviceDataMap[currentMAC.Text])).crc;
					
						// Matching CRCs count as no edit; then nothing is sent and no message is
						// shown.
						changed = !(modifiedDataCrc == backupCrc);
					
						if (changed){
						
							modifiedData.crc = modifiedDataCrc;
							
							// The cached datagram gets the new bytes at offset 38 so the next edit
							// compares against what was sent.
							sendData = structureToByteArray(modifiedData);
							
							// update backup map
							Array.Copy(sendData, 0, deviceDataMap[currentMAC.Text], 38, Marshal.SizeOf(modifiedData));
							
							string identity = currentMAC.Text + " "; // make sure it ends with " "
							
							// The datagram is the MAC, one space, then the raw structure with its
							// new CRC; for a 17-character MAC the structure starts at byte 18.
							byte[] datagram = new byte[identity.Length + Marshal.SizeOf(modifiedData)];
							Array.Copy(Encoding.ASCII.GetBytes(identity), 0, datagram, 0, identity.Length);
							Array.Copy(sendData, 0, datagram, identity.Length, Marshal.SizeOf(modifiedData));
							
							UdpClient _udpClient = new UdpClient();
							_udpClient.Connect(broadcastAddress, 56267);

							_udpClient.Send(datagram, datagram.Length);
							
							_udpClient.Close();
							MessageBox.Show( "New configuration send to " + currentMAC.Text + ".");
						}
						
					}else if (backupLen == Marshal.SizeOf(deviceSettings)){
						// the device only holds the standard structure, so only that part is sent
						DEVICESETTINGS received = makeDeviceSettings(getStructData(deviceDataMap[currentMAC.Text]));
						
						// Only the standard-size prefix of the edited extended bytes is compared,
						// so edits to extended-only fields are neither detected nor sent for such
						// a device.
						ushort editedCrc = CRC16(sendData, Marshal.SizeOf(received) - 2);
						ushort backupCrc = received.crc;
					
						changed = !(editedCrc == backupCrc);
					
						if (changed){
							
							// The standard structure is rebuilt from that prefix, given its own
							// CRC, cached and sent in the same MAC-plus-space format.
							DEVICESETTINGS toSave = makeDeviceSettings(subArray(sendData, 0, Marshal.SizeOf(received)));
													
							toSave.crc = editedCrc;
							
							sendData = structureToByteArray(toSave);
							
							// update backup map
							Array.Copy(sendData, 0, deviceDataMap[currentMAC.Text], 38, Marshal.SizeOf(toSave));

							string identity = currentMAC.Text + " "; // make sure it ends with " "
							
							byte[] datagram = new byte[identity.Length + Marshal.SizeOf(toSave)];
							Array.Copy(Encoding.ASCII.GetBytes(identity), 0, datagram, 0, identity.Length);
							Array.Copy(sendData, 0, datagram, identity.Length, Marshal.SizeOf(toSave));
							
							UdpClient _udpClient = new UdpClient();
							_udpClient.Connect(broadcastAddress, 56267);

							_udpClient.Send(datagram, datagram.Length);
							
							_udpClient.Close();
							MessageBox.Show( "New configuration send to " + currentMAC.Text + ".");
						}
						
						
					}
				
				}
				
			}else if (deviceTcpMap.Keys.Contains(currentMAC.Text)){
				// old devices, open edit window
				if (deviceRs232Map.Keys.Contains(currentMAC.Text)){
					// All three caches must hold the MAC, so the hello reply and both serial
					// replies must have arrived; otherwise the button does nothing.
					if (deviceRs485Map.Keys.Contains(currentMAC.Text)){

						settingsForm.tcp = deviceTcpMap[currentMAC.Text];
						settingsForm.rs232 = deviceRs232Map[currentMAC.Text];
						settingsForm.rs485 = deviceRs485Map[currentMAC.Text];
					
						var result = settingsForm.ShowDialog();
						
						if (result == DialogResult.OK){
							
							// If anything differs, all three caches are updated and all three
							// commands are sent, even when only one group was edited.
							if (deviceTcpMap[currentMAC.Text].Equals(settingsForm.tcp) && deviceRs232Map[currentMAC.Text].Equals(settingsForm.rs232) && deviceRs485Map[currentMAC.Text].Equals(settingsForm.rs485)){
								MessageBox.Show( "Nothing changed.");
							}else{
								// store values for current mac
								deviceTcpMap[currentMAC.Text] = settingsForm.tcp;
								deviceRs232Map[currentMAC.Text] = settingsForm.rs232;
								deviceRs485Map[currentMAC.Text] = settingsForm.rs485;
								
								// send the new configuration
								applyTCP(settingsForm.tcp);
								applyRs232(settingsForm.rs232);
								applyRs485(settingsForm.rs485);
								
								MessageBox.Show( "New configuration send to " + currentMAC.Text + ".");
							}
						}
					}
				}
			}
			
		}
		
		/// <summary>
		/// Closing the socket makes a pending receive complete, and OnReceive then returns on the
		/// ObjectDisposedException without re-arming.
		/// </summary>
		protected override void Dispose(bool disposing){
			if (disposing){
				// no datagram may reach the closed window
				serverSocket.Close();
			}
			if (disposing && components != null){
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Window layout: a details-mode list with MAC, IP, netmask and gateway columns, the Scan,
		/// Restart and Edit buttons wired to their click handlers, and a read-only currentMAC box
		/// whose TextChanged event drives the buttons.
		/// </summary>
		void InitializeComponent(){
			this.scanButton = new System.Windows.Forms.Button();
			this.deviceList = new System.Windows.Forms.ListView();
			this.columnMAC = new System.Windows.Forms.ColumnHeader();
			this.columnIP = new System.Windows.Forms.ColumnHeader();
			this.columnNM = new System.Windows.Forms.ColumnHeader();
			this.columnGW = new System.Windows.Forms.ColumnHeader();
			this.restart = new System.Windows.Forms.Button();
			this.label16 = new System.Windows.Forms.Label();
			this.currentMAC = new System.Windows.Forms.TextBox();
			this.edit = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// scanButton
			// 
			this.scanButton.Location = new System.Drawing.Point(554, 204);
			this.scanButton.Name = "scanButton";
			this.scanButton.Size = new System.Drawing.Size(75, 23);
			this.scanButton.TabIndex = 0;
			this.scanButton.Text = "Scan";
			this.scanButton.UseVisualStyleBackColor = true;
			this.scanButton.Click += new System.EventHandler(this.scanButtonClick);
			// 
			// deviceList
			// 
			this.deviceList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
									this.columnMAC,
									this.columnIP,
									this.columnNM,
									this.columnGW});
			this.deviceList.FullRowSelect = true;
			this.deviceList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.deviceList.HideSelection = false;
			this.deviceList.Location = new System.Drawing.Point(12, 12);
			this.deviceList.Name = "deviceList";
			this.deviceList.Size = new System.Drawing.Size(617, 186);
			this.deviceList.TabIndex = 11;
			this.deviceList.UseCompatibleStateImageBehavior = false;
			this.deviceList.View = System.Windows.Forms.View.Details;
			this.deviceList.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.deviceList_ItemSelectionChanged);
			// 
			// columnMAC
			// 
			this.columnMAC.Text = "MAC Address";
			this.columnMAC.Width = 150;
			// 
			// columnIP
			// 
			this.columnIP.Text = "IP Address";
			this.columnIP.Width = 150;
			// 
			// columnNM
			// 
			this.columnNM.Text = "Netmask";
			this.columnNM.Width = 150;
			// 
			// columnGW
			// 
			this.columnGW.Text = "Gateway";
			this.columnGW.Width = 150;
			// 
			// restart
			// 
			this.restart.Location = new System.Drawing.Point(473, 204);
			this.restart.Name = "restart";
			this.restart.Size = new System.Drawing.Size(75, 23);
			this.restart.TabIndex = 14;
			this.restart.Text = "Restart";
			this.restart.UseVisualStyleBackColor = true;
			this.restart.Click += new System.EventHandler(this.restart_Click);
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(12, 209);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(78, 13);
			this.label16.TabIndex = 50;
			this.label16.Text = "Current Device";
			// 
			// currentMAC
			// 
			this.currentMAC.Location = new System.Drawing.Point(96, 206);
			this.currentMAC.Name = "currentMAC";
			this.currentMAC.ReadOnly = true;
			this.currentMAC.Size = new System.Drawing.Size(137, 20);
			this.currentMAC.TabIndex = 51;
			this.currentMAC.TextChanged += new System.EventHandler(this.currentMAC_TextChanged);
			// 
			// edit
			// 
			this.edit.Location = new System.Drawing.Point(392, 204);
			this.edit.Name = "edit";
			this.edit.Size = new System.Drawing.Size(75, 23);
			this.edit.TabIndex = 52;
			this.edit.Text = "Edit";
			this.edit.UseVisualStyleBackColor = true;
			this.edit.Click += new System.EventHandler(this.edit_Click);
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(641, 238);
			this.Controls.Add(this.edit);
			this.Controls.Add(this.currentMAC);
			this.Controls.Add(this.label16);
			this.Controls.Add(this.restart);
			this.Controls.Add(this.deviceList);
			this.Controls.Add(this.scanButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form1";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "ME28.x Explorer V2.1";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		
	}
}
