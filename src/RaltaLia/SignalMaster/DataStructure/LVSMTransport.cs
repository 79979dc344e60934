/*
 * Wraps a pointer to a native transport record and reads and writes its fields at fixed byte
 * offsets: type at 0, comm at 2, baud at 4, local IPv4 at 8–11, remote IPv4 at 12–15, IP port at
 * 16, device name from 18, timeout at 52, PCI bus, device and function at 56, 60 and 64, and
 * device type at 68. Each accessor dereferences mSMTransport with no null check, so none may be
 * called after Dispose has released and nulled it. LVSMConnection.Detect fills new instances
 * through these setters from raw detection entries.
 */
using System;
using System.Runtime.InteropServices;
using RaltaLia.SignalMaster;

namespace RaltaLia.SignalMaster.DataStructure
{
	public partial class LVSMTransport : IDisposable
	{
		/// <summary>
		/// Values match the 16-bit type code at offset 0; ANY and INVALID share 0, so a stored 0
		/// reads back the same for both.
		/// </summary>
		public enum TransportType
		{
			ANY = 0,
			INVALID = 0,
			SERIAL = 1,
			ETHERNET = 2,
			PCI = 3,
			USB = 4
		}

		/// <summary>
		/// Points to the native record this instance owns; ReleaseTransport frees it and sets it to
		/// null.
		/// </summary>
		public unsafe smTransport* mSMTransport;

		/// <summary>
		/// Nulls the field after Module1.delete, so the released record can no longer be reached
		/// through this instance.
		/// </summary>
		private unsafe void ReleaseTransport()
		{
			Module1.delete(this.mSMTransport);
			this.mSMTransport = null;
			// Keeps this instance reachable until its pointer is no longer in use.
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Returns an int and hides object.GetType, so a caller holding the instance as object
		/// still gets the System.Type. Reads the unsigned 16-bit code at offset 0.
		/// </summary>
		public unsafe int GetType()
		{
			return *(ushort*)this.mSMTransport;
		}

		public unsafe void SetType(LVSMTransport.TransportType iType)
		{
			*(short*)this.mSMTransport = (short)iType;
		}

		public unsafe int GetDeviceType()
		{
			return *(int*)((byte*)this.mSMTransport + 68);
		}

		public unsafe void SetDeviceType(int iDeviceType)
		{
			*(int*)((byte*)this.mSMTransport + 68) = iDeviceType;
		}

		public unsafe ushort GetComm()
		{
			return *(ushort*)((byte*)this.mSMTransport + 2);
		}

		/// <summary>
		/// The short cast keeps the bit pattern, so 65535 is stored as -1 and GetComm returns 65535
		/// again.
		/// </summary>
		public unsafe void SetComm(ushort iComm)
		{
			*(short*)((byte*)this.mSMTransport + 2) = (short)iComm;
		}

		public unsafe uint GetBaud()
		{
			return (uint)(*(int*)((byte*)this.mSMTransport + 4));
		}

		/// <summary>
		/// The int cast keeps the bits, so a baud of 3000000000 is stored as a negative int and
		/// GetBaud returns 3000000000.
		/// </summary>
		public unsafe void SetBaud(uint iBaud)
		{
			*(int*)((byte*)this.mSMTransport + 4) = (int)iBaud;
		}

		/// <summary>
		/// Returns a new copy of bytes 8–11; changing the array does not change the record.
		/// </summary>
		public unsafe byte[] GetMyIPAdd()
		{
			byte[] address = new byte[]
			{
				*((byte*)this.mSMTransport + 8),
				*((byte*)this.mSMTransport + 9),
				*((byte*)this.mSMTransport + 10),
				*((byte*)this.mSMTransport + 11)
			};
			return address;
		}

		public unsafe string GetMyIPString()
		{
			string result = (string)(Convert.ToString(*((byte*)this.mSMTransport + 8)) + "." + Convert.ToString(*((byte*)this.mSMTransport + 9)) + ".") + (string)(Convert.ToString(*((byte*)this.mSMTransport + 10)) + "." + Convert.ToString(*((byte*)this.mSMTransport + 11)));
			GC.KeepAlive(this);
			return result;
		}

		/// <summary>
		/// Needs at least four elements and uses only the first four. With a shorter array, the
		/// bytes before the missing index are written and then IndexOutOfRangeException is thrown.
		/// </summary>
		public unsafe void SetMyIPAdd(byte[] iIPAddress)
		{
			*((byte*)this.mSMTransport + 8) = iIPAddress[0];
			*((byte*)this.mSMTransport + 9) = iIPAddress[1];
			*((byte*)this.mSMTransport + 10) = iIPAddress[2];
			*((byte*)this.mSMTransport + 11) = iIPAddress[3];
		}

		public unsafe byte[] GetHisIPAdd()
		{
			byte[] address = new byte[]
			{
				*((byte*)this.mSMTransport + 12),
				*((byte*)this.mSMTransport + 13),
				*((byte*)this.mSMTransport + 14),
				*((byte*)this.mSMTransport + 15)
			};
			return address;
		}

		public unsafe string GetHisIPString()
		{
			string result = (string)(Convert.ToString(*((byte*)this.mSMTransport + 12)) + "." + Convert.ToString(*((byte*)this.mSMTransport + 13)) + ".") + (string)(Convert.ToString(*((byte*)this.mSMTransport + 14)) + "." + Convert.ToString(*((byte*)this.mSMTransport + 15)));
			GC.KeepAlive(this);
			return result;
		}

		/// <summary>
		/// Detect sets this to each adapter's broadcast address before it probes.
		/// </summary>
		public unsafe void SetHisIPAdd(byte[] iIPAddress)
		{
			*((byte*)this.mSMTransport + 12) = iIPAddress[0];
			*((byte*)this.mSMTransport + 13) = iIPAddress[1];
			*((byte*)this.mSMTransport + 14) = iIPAddress[2];
			*((byte*)this.mSMTransport + 15) = iIPAddress[3];
		}

		public unsafe ushort GetIPPort()
		{
			return *(ushort*)((byte*)this.mSMTransport + 16);
		}

		public unsafe void SetIPPort(ushort iPort)
		{
			*(short*)((byte*)this.mSMTransport + 16) = (short)iPort;
		}

		public unsafe int GetPCIBus()
		{
			return *(int*)((byte*)this.mSMTransport + 56);
		}

		public unsafe void SetPCIBus(int iPCIBus)
		{
			*(int*)((byte*)this.mSMTransport + 56) = iPCIBus;
		}

		public unsafe int GetPCIDevice()
		{
			return *(int*)((byte*)this.mSMTransport + 60);
		}

		public unsafe void SetPCIDevice(int iPCIDevice)
		{
			*(int*)((byte*)this.mSMTransport + 60) = iPCIDevice;
		}

		public unsafe int GetPCIFunction()
		{
			return *(int*)((byte*)this.mSMTransport + 64);
		}

		public unsafe void SetPCIFucntion(int iPCIFucntion)
		{
			*(int*)((byte*)this.mSMTransport + 64) = iPCIFucntion;
		}

		public unsafe int GetConnectionTimeOut()
		{
			return *(int*)((byte*)this.mSMTransport + 52);
		}

		public unsafe void SetConnectionTimeOut(int iTimeOut)
		{
			*(int*)((byte*)this.mSMTransport + 52) = iTimeOut;
		}

		/// <summary>
		/// Reads single bytes from offset 18 up to the first zero byte, at most 33. A zero first
		/// byte gives an empty string. Each byte is sign-extended, so 0xE9 becomes char U+FFE9.
		/// </summary>
		public unsafe string GetDevName()
		{
			int length = 0;
			sbyte* name = (sbyte*)this.mSMTransport + 18;
			if (*name != 0)
			{
				do
				{
					length++;
				}
				while (length <= 32 && name[length] != 0);
			}
			char[] chars = new char[length];
			int index = 0;
			if (index < length)
			{
				do
				{
					chars[index] = (char)name[index];
					index++;
				}
				while (index < length);
			}
			return new string(chars);
		}

		/// <summary>
		/// Writes at most 32 characters from offset 18, then a zero byte after them, so the name
		/// uses bytes 18–50 at most. A null string throws before anything is written.
		/// </summary>
		public unsafe void SetDevName(string iString)
		{
			int length;
			if (iString.Length > 32)
			{
				length = 32;
			}
			else
			{
				length = iString.Length;
			}
			sbyte* name = (sbyte*)this.mSMTransport + 18;
			int i = 0;
			char[] chars = new char[length];
			// Replaces the array allocated above with the first length characters.
			chars = iString.ToCharArray(0, length);
			i = 0;
			if (i < length)
			{
				do
				{
					// Chars above 127 are truncated to one byte.
					name[i] = (sbyte)chars[i];
					i++;
				}
				while (i < length);
			}
			name[length] = 0;
		}

		/// <summary>
		/// Only the disposing path frees the native record.
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				this.ReleaseTransport();
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}
