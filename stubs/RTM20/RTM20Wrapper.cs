// Stand-in for the 9431-20/-30 RTM driver library: it talks to the device stand-in.
using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using RaltaLia.Stubs;

namespace RaltaLia.RTM20
{
	/// <summary>
	/// The driver of the 9431-20/-30 RTM: connection and its lock, program loads, the DSP memory
	/// window and the LCD, and the RTM's USB serial adapters. Failures are thrown as the
	/// <c>RTM20Exception</c> types of the RTM20 library (which this driver finds by name, being
	/// built before it). A file path given to <see cref="Load"/> is a file of this computer: its
	/// content is what goes to the RTM.
	/// </summary>
	public class RTM20Wrapper
	{
		/// <summary>
		/// The DSP memory window: DSP address 0 is RTM address FIRST_ADRESS_OFFSET.
		/// </summary>
		public const uint FIRST_ADRESS_OFFSET = 0x10000000;
		public const uint LAST_ADRESS_OFFSET = 0x10010000;

		/// <summary>
		/// How long detection waits for the RTMs to answer, in milliseconds.
		/// </summary>
		private const int DETECT_TIMEOUT = 1000;

		public enum FileFormat
		{
			FPGAMCS,
			FPGAOUT,
			FPGABIT,
			DSPDLL
		}

		private static ArrayList mWrappers = new ArrayList();
		private RtmDeviceLink mLink;

		public RTM20Wrapper()
		{
			lock (mWrappers)
			{
				mWrappers.Add(this);
			}
		}

		#region Connection
		/// <summary>
		/// Connects to the RTM at <paramref name="ip"/>.
		/// </summary>
		public void Connect(byte[] ip)
		{
			try
			{
				mLink = new RtmDeviceLink(new IPAddress(ip));
				mLink.Call("CONNECT");
			}
			catch (SocketException e)
			{
				mLink = null;
				throw Error("RTM20NotPresentException", e.Message);
			}
		}

		public void Disconnect(bool force)
		{
			if (mLink != null)
			{
				mLink.Close();
				mLink = null;
			}
		}

		/// <summary>
		/// Tells whether a client holds the lock of the RTM.
		/// </summary>
		public bool IsConnectionLocked()
		{
			return Call("LOCKED")[0] == "1";
		}

		/// <summary>
		/// Tells whether the lock is held by this computer's address.
		/// </summary>
		public bool IsConnectionLockedToClientIP()
		{
			return Call("LOCKED")[1] == "1";
		}

		public void LockConnection()
		{
			Call("LOCK");
		}

		public void UnlockConnection(bool force)
		{
			Call("UNLOCK", force ? 1 : 0);
		}

		/// <summary>
		/// Tells whether the RTM still answers.
		/// </summary>
		public bool IsRtmPingSuccessful()
		{
			try
			{
				Call("PING");
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		public string GetModelVersion()
		{
			return Call("MODEL")[0];
		}

		/// <summary>
		/// Gets the firmware version as "major.minor.build".
		/// </summary>
		public string GetFirmwareVersion()
		{
			return Call("FIRMWARE")[0];
		}

		/// <summary>
		/// Tells whether the RTM at <paramref name="ipAddress"/> is the board, DSP and FPGA given;
		/// throws when no RTM answers there.
		/// </summary>
		public bool ValidateRTM(string ipAddress, string boardID, int dspType, int fpgaModel)
		{
			RtmDeviceLink link;
			try
			{
				link = new RtmDeviceLink(IPAddress.Parse(ipAddress));
			}
			catch (SocketException e)
			{
				throw Error("RTM20NotPresentException", e.Message);
			}
			try
			{
				string[] hello = link.Call("HELLO");
				return hello[1] == boardID && int.Parse(hello[2]) == dspType && int.Parse(hello[3]) == fpgaModel;
			}
			finally
			{
				link.Close();
			}
		}
		#endregion

		#region Programs and memory
		/// <summary>
		/// Loads the file at <paramref name="filePath"/> into the RTM as <paramref name="format"/>.
		/// </summary>
		public void Load(FileFormat format, string filePath)
		{
			string path = filePath.Replace('\\', Path.DirectorySeparatorChar);
			if (!File.Exists(path))
			{
				throw Error("RTM20FileUnavailableException", filePath);
			}
			Call("LOAD", format, RtmDeviceLink.Word(Path.GetFileName(path)), Convert.ToBase64String(File.ReadAllBytes(path)));
		}

		/// <summary>
		/// Reads <paramref name="size"/> words of the RTM memory from <paramref name="address"/>.
		/// </summary>
		public uint[] MRead(int size, uint address)
		{
			string[] answer = Call("MREAD", address, size);
			uint[] data = new uint[size];
			for (int i = 0; i < size; i++)
			{
				data[i] = Convert.ToUInt32(answer[i], 16);
			}
			return data;
		}

		public void MWrite(uint address, uint[] data)
		{
			object[] words = new object[2 + data.Length];
			words[0] = "MWRITE";
			words[1] = address;
			for (int i = 0; i < data.Length; i++)
			{
				words[2 + i] = data[i].ToString("X");
			}
			Call(words);
		}

		/// <summary>
		/// Clears a line of the RTM's display; with no connection there is no display to clear.
		/// </summary>
		public void ClearLcdLine(int lineNumber)
		{
			if (mLink != null)
			{
				Call("LCDCLEAR", lineNumber);
			}
		}

		public void WriteLcdLine(string text, int lineNumber)
		{
			Call("LCD", lineNumber, RtmDeviceLink.Word(text));
		}
		#endregion

		#region Network settings
		/// <summary>
		/// Gets the network settings the RTM starts with: whether it takes its address by DHCP, and
		/// its static address, subnet mask and gateway (four bytes each).
		/// </summary>
		public void GetNetworkSettings(out bool dhcp, out byte[] ip, out byte[] mask, out byte[] gateway)
		{
			string[] answer = Call("NET");
			dhcp = answer[0] == "1";
			ip = IPAddress.Parse(answer[1]).GetAddressBytes();
			mask = IPAddress.Parse(answer[2]).GetAddressBytes();
			gateway = IPAddress.Parse(answer[3]).GetAddressBytes();
		}

		/// <summary>
		/// Makes the RTM take its address by DHCP, or not, from its next start.
		/// </summary>
		public void SetDhcp(bool enabled)
		{
			Call("NETDHCP", enabled ? 1 : 0);
		}

		/// <summary>
		/// Gives the RTM a static address, subnet mask and gateway, taken from its next start
		/// (DHCP off).
		/// </summary>
		public void SetStaticAddress(byte[] ip, byte[] mask, byte[] gateway)
		{
			Call("NETSET", new IPAddress(ip), new IPAddress(mask), new IPAddress(gateway));
		}
		#endregion

		#region USB serial adapters
		/// <summary>
		/// Adds the ids ("vendor:product") of the USB devices plugged into the RTM.
		/// </summary>
		public void GetUsbDevice(ArrayList devices)
		{
			foreach (string id in Call("USB"))
			{
				devices.Add(id);
			}
		}

		/// <summary>
		/// Sends <paramref name="data"/>, bytes written as <paramref name="length"/> hexadecimal
		/// digits, to the FTDI adapter <paramref name="deviceId"/>.
		/// </summary>
		public void WriteFtdi(int length, string data, string deviceId)
		{
			Call("SERW", deviceId, data.Substring(0, length));
		}

		public void WriteCP210X(int length, string data, string deviceId)
		{
			Call("SERW", deviceId, data.Substring(0, length));
		}

		/// <summary>
		/// Sends the request <paramref name="data"/> to the FTDI adapter and adds to
		/// <paramref name="result"/> the adapter's 5-byte status then up to
		/// <paramref name="count"/> bytes of its answer; returns the error number, 0 when none.
		/// </summary>
		public int ReadFtdi(int length, string data, string deviceId, int count, ArrayList result)
		{
			return SerialRead(data.Substring(0, length), deviceId, count, result);
		}

		public int ReadCP210X(int length, string data, string deviceId, int count, ArrayList result)
		{
			return SerialRead(data.Substring(0, length), deviceId, count, result);
		}

		private int SerialRead(string data, string deviceId, int count, ArrayList result)
		{
			try
			{
				string[] answer = Call("SERR", deviceId, data.Length == 0 ? "-" : data, count);
				for (int i = 0; i + 1 < answer[0].Length; i += 2)
				{
					result.Add(Convert.ToByte(answer[0].Substring(i, 2), 16));
				}
				return 0;
			}
			catch (Exception e)
			{
				return e.GetType().Name == "RTM20NotPresentException" ? 1 : 2;
			}
		}
		#endregion

		#region Detection
		/// <summary>
		/// Detects the 9431-20/-30 RTMs on the networks of every adapter; gives an RtmDetectInfo
		/// for each.
		/// </summary>
		public static ArrayList DetectEthernet()
		{
			ArrayList found = new ArrayList();
			Type infoType = Type.GetType("RaltaLia.RTM20.RtmDetectInfo, RaltaLia", true);
			int index = 0;
			foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
			{
				foreach (UnicastIPAddressInformation address in adapter.GetIPProperties().UnicastAddresses)
				{
					if (address.Address.AddressFamily != AddressFamily.InterNetwork || address.IPv4Mask == null)
					{
						continue;
					}
					byte[] broadcast = address.Address.GetAddressBytes();
					byte[] mask = address.IPv4Mask.GetAddressBytes();
					for (int b = 0; b < 4; b++)
					{
						broadcast[b] |= (byte)~mask[b];
					}
					foreach (string[] answer in RtmDeviceLink.Discover(new IPAddress(broadcast), DETECT_TIMEOUT))
					{
						if (answer[2] != "9431-10")
						{
							object info = Activator.CreateInstance(infoType);
							infoType.GetField("rtmIpAddress").SetValue(info, BitConverter.ToUInt32(IPAddress.Parse(answer[1]).GetAddressBytes(), 0));
							infoType.GetField("rtmNetworkInterfaceIndex").SetValue(info, index);
							found.Add(info);
						}
					}
				}
				index++;
			}
			return found;
		}

		/// <summary>
		/// Asks the RTM at <paramref name="address"/> its model, without locking it.
		/// </summary>
		public static string QuickConnect(byte[] address)
		{
			RtmDeviceLink link = new RtmDeviceLink(new IPAddress(address));
			try
			{
				return link.Call("MODEL")[0];
			}
			finally
			{
				link.Close();
			}
		}

		/// <summary>
		/// Closes every connection of the driver.
		/// </summary>
		public static void Shutdown()
		{
			lock (mWrappers)
			{
				foreach (RTM20Wrapper wrapper in mWrappers)
				{
					wrapper.Disconnect(true);
				}
				mWrappers.Clear();
			}
		}
		#endregion

		/// <summary>
		/// Sends a request on the connection, turning failures into the RTM20 library's errors.
		/// </summary>
		private string[] Call(params object[] words)
		{
			if (mLink == null)
			{
				throw Error("RTM20NullPointerException", "Not connected");
			}
			try
			{
				return mLink.Call(words);
			}
			catch (RtmDeviceError e)
			{
				switch (e.Code)
				{
					case 60:
						throw Error("RTM20FileUnavailableException", e.Message);
					case 87:
						throw Error("RTM20InvalidIOAdress", e.Message);
					default:
						throw Error("RTM20UnknownException", e.Message);
				}
			}
			catch (IOException e)
			{
				throw Error("RTM20NotPresentException", e.Message);
			}
		}

		/// <summary>
		/// Makes the RTM20 library's exception of the type named <paramref name="typeName"/>.
		/// </summary>
		private static Exception Error(string typeName, string message)
		{
			Type type = Type.GetType("RaltaLia.RTM20." + typeName + ", RaltaLia", true);
			return (Exception)Activator.CreateInstance(type, new object[] { message });
		}
	}
}
