/*
 * Wraps one native detection record held through a raw pointer, with typed getters and setters
 * that each read or write a fixed byte offset of it. The constructor allocates the record,
 * DetectV2 fills it by copying a whole native entry over it, and callers then read the fields
 * through these accessors. Dispose frees the record and nulls the pointer, so every accessor must
 * run before Dispose.
 */
using System;
using System.Runtime.InteropServices;
using RaltaLia.SignalMaster;

namespace RaltaLia.SignalMaster.DataStructure
{
	/// <summary>
	/// Wraps a native detection record through a raw pointer. The name occupies bytes 0 to 31, the
	/// address 32 to 35, and the DSP and PCI fields from 992 onward.
	/// </summary>
	public partial class LVSMDetectInfo : IDisposable
	{
		public enum RtmType
		{
			Unknown,
			Old_Rtm = 6701,
			New_Rtm = 6713
		}

		/// <summary>
		/// This object owns the record: the constructor allocates it, DetectV2 overwrites it
		/// wholesale, and ReleaseDetectInfo frees it and sets the pointer to null. The offsets used
		/// below assume this struct's native layout.
		/// </summary>
		public unsafe _smDetectInfo* mSMDetectInfo;

		/// <summary>
		/// The pointer is cleared right after the free so the object no longer refers to the
		/// released record, and KeepAlive keeps this instance reachable until the free has run.
		/// </summary>
		private unsafe void ReleaseDetectInfo()
		{
			Module1.delete(this.mSMDetectInfo);
			this.mSMDetectInfo = null;
			GC.KeepAlive(this);
		}

		public void SetName(string iName)
		{
		}

		public unsafe string GetName()
		{
			// The name is read from the start of the record, as at most 32 characters.
			return this.Nogc32Char2GcString((sbyte*)this.mSMDetectInfo);
		}

		/// <summary>
		/// Copies exactly the first four bytes to offsets 32 to 35. An array shorter than four
		/// throws IndexOutOfRangeException, and any extra bytes are ignored.
		/// </summary>
		public unsafe void SetIPAdd(byte[] iIPAddress)
		{
			*((byte*)this.mSMDetectInfo + 32) = iIPAddress[0];
			*((byte*)this.mSMDetectInfo + 33) = iIPAddress[1];
			*((byte*)this.mSMDetectInfo + 34) = iIPAddress[2];
			*((byte*)this.mSMDetectInfo + 35) = iIPAddress[3];
		}

		/// <summary>
		/// Each call returns a new four-byte array, so changing it does not change the record.
		/// </summary>
		public unsafe byte[] GetIPAdd()
		{
			byte[] result = new byte[]
			{
				*((byte*)this.mSMDetectInfo + 32),
				*((byte*)this.mSMDetectInfo + 33),
				*((byte*)this.mSMDetectInfo + 34),
				*((byte*)this.mSMDetectInfo + 35)
			};
			return result;
		}

		public unsafe void SetType(int iType)
		{
			*(int*)((byte*)this.mSMDetectInfo + 36) = iType;
		}

		/// <summary>
		/// This int-returning method hides object.GetType. Called on an LVSMDetectInfo variable it
		/// reads offset 36, but called through an object reference it returns the System.Type.
		/// </summary>
		public unsafe int GetType()
		{
			return *(int*)((byte*)this.mSMDetectInfo + 36);
		}

		public unsafe LVSMDetectInfo.RtmType GetRtmType()
		{
			LVSMDetectInfo.RtmType result;
			// Only the two known codes at offset 992 are mapped; any other DSP type value gives
			// Unknown (0).
			if (*(int*)((byte*)this.mSMDetectInfo + 992) == 6701)
			{
				result = LVSMDetectInfo.RtmType.Old_Rtm;
			}
			else
			{
				// For example, 6713 at offset 992 gives New_Rtm, while 1234 or 0 give Unknown.
				int value;
				if (*(int*)((byte*)this.mSMDetectInfo + 992) == 6713)
				{
					value = 6713;
				}
				else
				{
					value = 0;
				}
				result = (LVSMDetectInfo.RtmType)value;
			}
			return result;
		}

		public unsafe void SetDspId(int iDspId)
		{
			*(int*)((byte*)this.mSMDetectInfo + 40) = iDspId;
		}

		public unsafe int GetDspId()
		{
			return *(int*)((byte*)this.mSMDetectInfo + 40);
		}

		/// <summary>
		/// Lock and lock owner are adjacent ints at offsets 44 and 48, stored as given with no
		/// checks.
		/// </summary>
		public unsafe void SetLock(int iLock)
		{
			*(int*)((byte*)this.mSMDetectInfo + 44) = iLock;
		}

		public unsafe int GetLock()
		{
			return *(int*)((byte*)this.mSMDetectInfo + 44);
		}

		public unsafe void SetLockOwner(int iLockOwner)
		{
			*(int*)((byte*)this.mSMDetectInfo + 48) = iLockOwner;
		}

		public unsafe int GetLockOwner()
		{
			return *(int*)((byte*)this.mSMDetectInfo + 48);
		}

		public void SetHwVersion(LVSMVersion iHwVersion)
		{
		}

		public LVSMVersion GetHwVersion()
		{
			return new LVSMVersion();
		}

		public void SetFpgaFirmwareVersion(LVSMVersion iFpgaFirmwareVersion)
		{
		}

		public LVSMVersion GetFpgaFirmwareVersion()
		{
			return new LVSMVersion();
		}

		public void SetFpgaCurrentVersion(LVSMVersion iFpgaCurrentVersion)
		{
		}

		public LVSMVersion GetFpgaCurrentVersion()
		{
			return new LVSMVersion();
		}

		public void SetMcuCommDrvVersion(LVSMVersion iMcuCommDrvVersion)
		{
		}

		public LVSMVersion GetMcuCommDrvVersion()
		{
			return new LVSMVersion();
		}

		public void SetMcuFirmwareVersion(LVSMVersion iMcuFirmwareVersion)
		{
		}

		public LVSMVersion GetMcuFirmwareVersion()
		{
			return new LVSMVersion();
		}

		public void SetDspFirmwareVersion(LVSMVersion iDspFirmwareVersion)
		{
		}

		public LVSMVersion GetDspFirmwareVersion()
		{
			return new LVSMVersion();
		}

		public void SetDefaultVersion(LVSMVersion iDefaultVersion)
		{
		}

		public LVSMVersion GetDefaultVersion()
		{
			return new LVSMVersion();
		}

		/// <summary>
		/// This is the same int that GetRtmType compares against its two known codes.
		/// </summary>
		public unsafe void SetDspType(int iDspType)
		{
			*(int*)((byte*)this.mSMDetectInfo + 992) = iDspType;
		}

		public unsafe int GetDspType()
		{
			return *(int*)((byte*)this.mSMDetectInfo + 992);
		}

		/// <summary>
		/// The clock is stored as a raw 4-byte float at offset 996, between the DSP type and the
		/// clock mode.
		/// </summary>
		public unsafe void SetDspClock(float iDspClock)
		{
			*(float*)((byte*)this.mSMDetectInfo + 996) = iDspClock;
		}

		public unsafe float GetDspClock()
		{
			return *(float*)((byte*)this.mSMDetectInfo + 996);
		}

		/// <summary>
		/// The getter and the one-argument overload of the same name share offset 1000, and
		/// overload resolution on the argument picks read or write.
		/// </summary>
		public unsafe int GetDspClockMode()
		{
			return *(int*)((byte*)this.mSMDetectInfo + 1000);
		}

		/// <summary>
		/// Despite its name, this overload writes the clock mode at offset 1000.
		/// </summary>
		public unsafe void GetDspClockMode(int iDspClockMode)
		{
			*(int*)((byte*)this.mSMDetectInfo + 1000) = iDspClockMode;
		}

		public unsafe void SetDspBootMode(int iDspBootMode)
		{
			*(int*)((byte*)this.mSMDetectInfo + 1004) = iDspBootMode;
		}

		public unsafe int GetDspBootMode()
		{
			return *(int*)((byte*)this.mSMDetectInfo + 1004);
		}

		public unsafe void SetDspMap(int iDspMap)
		{
			*(int*)((byte*)this.mSMDetectInfo + 1008) = iDspMap;
		}

		public unsafe int GetDspMap()
		{
			return *(int*)((byte*)this.mSMDetectInfo + 1008);
		}

		public unsafe void SetDspEndianess(int iDspEndianess)
		{
			*(int*)((byte*)this.mSMDetectInfo + 1012) = iDspEndianess;
		}

		public unsafe int GetDspEndianess()
		{
			return *(int*)((byte*)this.mSMDetectInfo + 1012);
		}

		public unsafe void SetDspJtagSource(int iDspJtagSource)
		{
			*(int*)((byte*)this.mSMDetectInfo + 1016) = iDspJtagSource;
		}

		public unsafe int GetDspJtagSource()
		{
			return *(int*)((byte*)this.mSMDetectInfo + 1016);
		}

		public unsafe void SetAddressSize(int iAdressSize)
		{
			*(int*)((byte*)this.mSMDetectInfo + 1020) = iAdressSize;
		}

		public unsafe int GetAddressSize()
		{
			return *(int*)((byte*)this.mSMDetectInfo + 1020);
		}

		public unsafe void SetFpgaBoot(int iFpgaBoot)
		{
			*(int*)((byte*)this.mSMDetectInfo + 1024) = iFpgaBoot;
		}

		public unsafe int GetFpgaBoot()
		{
			return *(int*)((byte*)this.mSMDetectInfo + 1024);
		}

		public unsafe void SetFpgaModel(int iFpgaModel)
		{
			*(int*)((byte*)this.mSMDetectInfo + 1028) = iFpgaModel;
		}

		public unsafe int GetFpgaModel()
		{
			return *(int*)((byte*)this.mSMDetectInfo + 1028);
		}

		public unsafe int GetPciBus()
		{
			return *(int*)((byte*)this.mSMDetectInfo + 1032);
		}

		/// <summary>
		/// Despite its name, this overload writes the PCI bus at offset 1032.
		/// </summary>
		public unsafe void GetPciBus(int iPciBus)
		{
			*(int*)((byte*)this.mSMDetectInfo + 1032) = iPciBus;
		}

		public unsafe void SetPciDevice(int iPciDevice)
		{
			*(int*)((byte*)this.mSMDetectInfo + 1036) = iPciDevice;
		}

		public unsafe int GetPciDevice()
		{
			return *(int*)((byte*)this.mSMDetectInfo + 1036);
		}

		public unsafe void SetPciFunction(int iPciFunction)
		{
			*(int*)((byte*)this.mSMDetectInfo + 1040) = iPciFunction;
		}

		public unsafe int GetPciFunction()
		{
			return *(int*)((byte*)this.mSMDetectInfo + 1040);
		}

		public unsafe void SetTransportType(int iTransportType)
		{
			*(int*)((byte*)this.mSMDetectInfo + 1044) = iTransportType;
		}

		public unsafe int GetTransportType()
		{
			return *(int*)((byte*)this.mSMDetectInfo + 1044);
		}

		/// <summary>
		/// Copies a zero-terminated 8-bit string of at most 32 characters. A full 32-byte field
		/// with no zero still stops at 32, e.g. the first 32 bytes of an unterminated name.
		/// </summary>
		public unsafe string Nogc32Char2GcString(sbyte* iString)
		{
			// The length scan stops at the first zero byte or at 32, whichever comes first. For
			// example, bytes 'A','B',0 give length 2, and a leading zero gives an empty string
			// without entering the loop.
			int length = 0;
			if (*iString != 0)
			{
				do
				{
					length++;
					if (iString[length] == 0)
					{
						break;
					}
				}
				while (length <= 31);
			}
			// Only the first length bytes are copied, so the result never includes the terminating
			// zero.
			char[] chars = new char[length];
			int index = 0;
			if (index < length)
			{
				do
				{
					// Each byte is widened sign-extended, so values above 127 do not map to
					// Latin-1 characters.
					chars[index] = (char)iString[index];
					index++;
					if (index >= length)
					{
						break;
					}
				}
				while (index < 32);
			}
			return new string(chars);
		}

		/// <summary>
		/// Only the disposing path frees the native record; a call with false leaves it allocated.
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				this.ReleaseDetectInfo();
			}
		}

		/// <summary>
		/// SuppressFinalize is called after the release, and KeepAlive stops the instance from
		/// being collected while Dispose runs.
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}
