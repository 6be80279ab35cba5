// Stand-in for the device hardware, which this machine does not have: plays the devices listed
// in a text file (kind, MAC, firmware, IP, netmask, gateway), answers the tool's datagrams from
// their state and changes that state on its commands. It is not the devices' firmware.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using WindowsFormsApplication1;

class Device{
	public string kind, mac;
	public uint version;
	public byte[] lease = new byte[12];	// DHCP IP, netmask and gateway, as the header carries them
	public byte[] settings;	// binary devices: the structure, CRC included
	public string[] tcp;	// text devices: ip, nm, gw as decimal uints
	public Dictionary<string, string>[] serial;	// text devices: rs232, rs485
}

static class Program{
	static readonly string[] serialKeys = { "br", "p", "sb", "rt", "tp", "it" };
	static readonly string[] serialOptions = { "baud", "parity", "stopbits", "read-timeout", "tcp-port", "tcp-idle-timeout" };

	static ushort Crc16(byte[] data, int len){
		ushort crc = 0xffff;
		for (int i = 0; i < len; i++){
			crc ^= (ushort)(data[i] << 8);
			for (int j = 0; j < 8; j++)
				crc = (crc & 0x8000) != 0 ? (ushort)((crc << 1) ^ 0x1021) : (ushort)(crc << 1);
		}
		return crc;
	}

	static void SetCrc(byte[] s){
		BitConverter.GetBytes(Crc16(s, s.Length - 2)).CopyTo(s, s.Length - 2);
	}

	static uint Address(string dotted){
		return BitConverter.ToUInt32(IPAddress.Parse(dotted).GetAddressBytes(), 0);
	}

	static byte[] Text(string s, int len){
		byte[] b = new byte[len];
		Encoding.ASCII.GetBytes(s).CopyTo(b, 0);
		return b;
	}

	static INTERFACESETTINGS Interface(ushort port){
		return new INTERFACESETTINGS{ enabled = 1, baudrate = 9600, parity = 0, stopbits = 1, readTimeout = 100, tcpMode = 0,
			host = Text("0.0.0.0", 64), tcpPort = port, tcpIdleTimeout = 300, tcpReconnectTimeout = 30, tcpSignonId = 0, tcpSignon = Text("ME28", 32) };
	}

	static byte[] Bytes(object structure){
		byte[] b = new byte[Marshal.SizeOf(structure)];
		IntPtr p = Marshal.AllocHGlobal(b.Length);
		Marshal.StructureToPtr(structure, p, false);
		Marshal.Copy(p, b, 0, b.Length);
		Marshal.FreeHGlobal(p);
		return b;
	}

	static Device Load(string line){
		string[] f = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		string[] v = f[2].Split('.');
		Device d = new Device{ kind = f[0], mac = f[1], version = uint.Parse(v[0]) << 16 | uint.Parse(v[1]) };
		for (int i = 0; i < 3; i++)
			BitConverter.GetBytes(Address(f[3 + i])).CopyTo(d.lease, 4 * i);
		if (d.kind == "text"){
			d.tcp = new[]{ Address(f[3]).ToString(), Address(f[4]).ToString(), Address(f[5]).ToString() };
			d.serial = new[]{ "4001", "4002" }.Select(port => new Dictionary<string, string>{
				{ "br", "9600" }, { "p", "0" }, { "sb", "1" }, { "rt", "100" }, { "tp", port }, { "it", "300" } }).ToArray();
			return d;
		}
		DEVICESETTINGS_EX s = new DEVICESETTINGS_EX{ mode = 0, ip = Address(f[3]), nm = Address(f[4]), gw = Address(f[5]),
			serialNumber = Text("SN" + d.mac.Replace("-", "").Substring(6), 16), rs232Interface = Interface(4001), rs485Interface = Interface(4002),
			escapes = new ESCAPESETTINGS{ echo = Text("+++", 32), alive = Text("AT", 32) } };
		d.settings = Bytes(s);
		if (d.kind == "standard")
			d.settings = d.settings.Take(Marshal.SizeOf(typeof(DEVICESETTINGS))).ToArray();
		else if (d.kind != "extended")
			throw new FormatException("unknown kind " + d.kind);
		SetCrc(d.settings);
		return d;
	}

	static byte[] Hello(Device d){
		if (d.kind == "text")
			return Encoding.ASCII.GetBytes(String.Format("req=hello,mac={0},ip={1},nm={2},gw={3}", d.mac, d.tcp[0], d.tcp[1], d.tcp[2]));
		byte[] reply = new byte[38 + d.settings.Length];
		Encoding.ASCII.GetBytes("MAC=" + d.mac + ",").CopyTo(reply, 0);
		BitConverter.GetBytes(d.version).CopyTo(reply, 22);
		d.lease.CopyTo(reply, 26);
		d.settings.CopyTo(reply, 38);
		return reply;
	}

	// Handles one datagram; returns the replies to send and what was done.
	static string Handle(List<Device> devices, byte[] data, List<byte[]> replies){
		string text = Encoding.ASCII.GetString(data);
		if (text == "ME28?"){
			replies.AddRange(devices.Select(Hello));
			return "probe: " + devices.Count + " replies";
		}
		Device d = devices.FirstOrDefault(x => text.StartsWith(x.mac + " "));
		if (d == null)
			return "ignored: no device with that MAC";
		int start = d.mac.Length + 1;
		string command = text.Substring(start);
		if (d.settings != null && data.Length - start == d.settings.Length){
			byte[] s = data.Skip(start).ToArray();
			if (BitConverter.ToUInt16(s, s.Length - 2) != Crc16(s, s.Length - 2))
				return d.mac + ": settings refused, wrong CRC";
			d.settings = s;
			return d.mac + ": settings stored";
		}
		if (command == "restart")
			return d.mac + ": restart";
		if (d.kind != "text")
			return "ignored: " + d.mac + " takes no text command";
		if (command == "rs232?" || command == "rs485?"){
			Dictionary<string, string> port = d.serial[command == "rs232?" ? 0 : 1];
			replies.Add(Encoding.ASCII.GetBytes("req=" + command.TrimEnd('?') + ",mac=" + d.mac + string.Concat(serialKeys.Select(k => "," + k + "=" + port[k]))));
			return d.mac + ": " + command + " answered";
		}
		Dictionary<string, string> options = command.Split(' ').Skip(1).Where(o => o.StartsWith("--") && o.Contains('='))
			.ToDictionary(o => o.Substring(2, o.IndexOf('=') - 2), o => o.Substring(o.IndexOf('=') + 1));
		string verb = command.Split(' ')[0];
		if (verb == "tcpip"){
			IPAddress ip, nm, gw;
			if (!options.ContainsKey("ip-address") || !options.ContainsKey("net-mask") || !options.ContainsKey("gateway")
				|| !IPAddress.TryParse(options["ip-address"], out ip) || !IPAddress.TryParse(options["net-mask"], out nm) || !IPAddress.TryParse(options["gateway"], out gw))
				return d.mac + ": tcpip refused, bad address";
			d.tcp = new[]{ Address(ip.ToString()).ToString(), Address(nm.ToString()).ToString(), Address(gw.ToString()).ToString() };
			return d.mac + ": tcpip stored";
		}
		if (verb == "rs232" || verb == "rs485"){
			if (!serialOptions.All(options.ContainsKey))
				return d.mac + ": " + verb + " refused, missing option";
			Dictionary<string, string> port = d.serial[verb == "rs232" ? 0 : 1];
			for (int i = 0; i < serialKeys.Length; i++)
				port[serialKeys[i]] = options[serialOptions[i]];
			return d.mac + ": " + verb + " stored";
		}
		return "ignored: unknown command";
	}

	static void Main(string[] args){
		List<Device> devices = File.ReadAllLines(args.Length > 0 ? args[0] : "stubs/devices.txt")
			.Where(l => l.Trim().Length > 0 && !l.StartsWith("#")).Select(Load).ToList();
		IPAddress address = IPAddress.Parse(Environment.GetEnvironmentVariable("BROADCAST_ADDRESS") ?? "127.0.0.2");
		UdpClient udp = new UdpClient();
		udp.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
		udp.Client.Bind(new IPEndPoint(address, 56267));
		Console.WriteLine("playing {0} devices on {1}:56267", devices.Count, address);
		while (true){
			IPEndPoint sender = new IPEndPoint(IPAddress.Any, 0);
			byte[] data = udp.Receive(ref sender);
			List<byte[]> replies = new List<byte[]>();
			string done = Handle(devices, data, replies);
			Console.WriteLine("{0} bytes from {1}: {2}", data.Length, sender, Encoding.ASCII.GetString(data.Take(40).ToArray()).Replace('\0', '.'));
			Console.WriteLine("  " + done);
			foreach (byte[] reply in replies)
				udp.Send(reply, reply.Length, new IPEndPoint(sender.Address, 56267));
		}
	}
}
