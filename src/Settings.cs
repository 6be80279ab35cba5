/*
 * Settings types. Two string-only structs carry what the settings dialog edits. Packed binary
 * structs give the byte layout of a device settings block. DEVICESETTINGS_EX is DEVICESETTINGS
 * with an ESCAPESETTINGS block inserted before the closing crc, so the two share every offset up
 * to rs485Interface.
 */
using System.Runtime.InteropServices;

namespace WindowsFormsApplication1{
	public struct TCPSETTINGS{
		public string ip;
		public string nm;
		public string gw;
	}
	
	public struct SERIALSETTINGS{
		public string br;
		public string p;
		public string sb;
		public string rt;
		public string tp;
		public string it;
	}
	
	/// <summary>
	/// With Pack = 1 nothing is padded, so this marshals to 1+4+1+1+2+1+64+2+2+2+1+32 = 113 bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct INTERFACESETTINGS{
		public byte enabled;
		public uint baudrate;
		public byte parity;
		public byte stopbits;
		public ushort readTimeout;
		public byte tcpMode;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
		public byte[] host;
		public ushort tcpPort;
		public ushort tcpIdleTimeout;
		public ushort tcpReconnectTimeout;
		public byte tcpSignonId;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
		public byte[] tcpSignon;
	}
	
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct ESCAPESETTINGS{
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
		public byte[] echo;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
		public byte[] alive;
	}
	
	/// <summary>
	/// Marshals to 1+4+4+4+16+113+113+2 = 257 bytes: ip at offset 1, the RS232 baudrate at 30 and
	/// crc at 255.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct DEVICESETTINGS{
		public byte mode;
		public uint ip;
		public uint nm;
		public uint gw;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
		public byte[] serialNumber;
		public INTERFACESETTINGS rs232Interface;
		public INTERFACESETTINGS rs485Interface;
		public ushort crc;
	}
	
	/// <summary>
	/// The 64 escape bytes move crc to offset 319 and the total to 321 bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct DEVICESETTINGS_EX{
		public byte mode;
		public uint ip;
		public uint nm;
		public uint gw;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
		public byte[] serialNumber;
		public INTERFACESETTINGS rs232Interface;
		public INTERFACESETTINGS rs485Interface;
		public ESCAPESETTINGS escapes;
		public ushort crc;
	}
}
