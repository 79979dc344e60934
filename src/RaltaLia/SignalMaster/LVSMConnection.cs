/*
 * Holds one connection handle, builds manager objects on it, and finds devices on the local
 * networks. The constructor reserves four bytes for mSMHandle. CreateInstance builds each manager
 * kind at most once with that same pointer and caches it, while GetInstance only returns what is
 * cached. Detect probes once per network adapter with a template transport and turns each 72-byte
 * native result entry into a new LVSMTransport. Close passes the int stored at mSMHandle to
 * sm_close and turns a nonzero status into an LVSMException.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using RaltaLia.Net.Info;
using RaltaLia.SignalMaster.DataStructure;
using RaltaLia.SignalMaster.Exceptions;
using RaltaLia.SignalMaster.Management;

namespace RaltaLia.SignalMaster
{
	public partial class LVSMConnection : IDisposable
	{
		/// <summary>
		/// Picks the manager in CreateInstance and GetInstance; a value outside these falls back to
		/// the resource manager.
		/// </summary>
		public enum LVSMManagerType
		{
			RESSOURCE,
			LCDDISPLAY,
			SMTK,
			MCUFILE,
			MCUMEMORY,
			MCUDLL,
			FPGA,
			DSP,
			FLASHROM,
			ETHERNETCONFIG
		}

		public enum SignalMasterType
		{
			TYPE_ANY = 0,
			TYPE_56301 = 256,
			TYPE_SHARC = 512,
			TYPE_TMSC32 = 768,
			TYPE_ELAN520 = 1024,
			TYPE_C6XX = 1025,
			TYPE_21160 = 1026,
			TYPE_GCS = 1280,
			TYPE_WIN32 = 4096,
			TYPE_UNKNOWN = 65535
		}

		/// <summary>
		/// These cached managers are all built on mSMHandle, and each stays null until
		/// CreateInstance creates it.
		/// </summary>
		private LVDSP mDSP;

		private LVEthernetConfig mEthernetConfig;

		private LVFPGA mFPGA;

		private LVFlashROM mFlashROM;

		private LVLCDDisplay mLCDDisplay;

		private LVMCUDLL mMCUDLL;

		private LVMCUFile mMCUFile;

		private LVMCUMemory mMCUMemory;

		private LVRessource mRessource;

		private LVSMTK mSMTK;

		/// <summary>
		/// Each flag is set once its manager is built, so CreateInstance returns the cached object
		/// instead of building another.
		/// </summary>
		private bool mDSPCreated;

		private bool mEthernetCreated;

		private bool mFPGACreated;

		private bool mFlashROMCreated;

		private bool mLCDDisplayCreated;

		private bool mMCUDLLCreated;

		private bool mMCUFileCreated;

		private bool mMCUMemoryCreated;

		private bool mRessourceCreated;

		private bool mSMTKCreated;

		/// <summary>
		/// Pointer to a four-byte native cell that holds the connection handle; each manager is
		/// constructed with this same pointer, not a copy of the value.
		/// </summary>
		private unsafe void** mSMHandle;

		public unsafe LVSMConnection()
		{
			this.mDSPCreated = false;
			this.mEthernetCreated = false;
			this.mFPGACreated = false;
			this.mFlashROMCreated = false;
			this.mLCDDisplayCreated = false;
			this.mMCUDLLCreated = false;
			this.mMCUFileCreated = false;
			this.mMCUMemoryCreated = false;
			this.mRessourceCreated = false;
			this.mSMTKCreated = false;
			// Four bytes are enough for the 32-bit handle that Close reads as an int.
			this.mSMHandle = (void**)((void*)Module1.@new(4u));
			GC.KeepAlive(this);
		}

		private void ReleaseConnection()
		{
		}

		/// <summary>
		/// Builds the requested manager on first use, caches it and returns it; later calls for the
		/// same kind return that object. For example, two calls with FPGA build one LVFPGA.
		/// </summary>
		public unsafe LVSMManager CreateInstance(LVSMConnection.LVSMManagerType iManager)
		{
			LVSMManager result;
			switch (iManager)
			{
			case LVSMConnection.LVSMManagerType.RESSOURCE:
				if (!this.mRessourceCreated)
				{
					this.mRessource = new LVRessource(this.mSMHandle);
					this.mRessourceCreated = true;
				}
				result = this.mRessource;
				return result;
			case LVSMConnection.LVSMManagerType.LCDDISPLAY:
				if (!this.mLCDDisplayCreated)
				{
					this.mLCDDisplay = new LVLCDDisplay(this.mSMHandle);
					this.mLCDDisplayCreated = true;
				}
				result = this.mLCDDisplay;
				return result;
			case LVSMConnection.LVSMManagerType.SMTK:
				if (!this.mSMTKCreated)
				{
					this.mSMTK = new LVSMTK(this.mSMHandle);
					this.mSMTKCreated = true;
				}
				result = this.mSMTK;
				return result;
			case LVSMConnection.LVSMManagerType.MCUFILE:
				if (!this.mMCUFileCreated)
				{
					this.mMCUFile = new LVMCUFile(this.mSMHandle);
					this.mMCUFileCreated = true;
				}
				result = this.mMCUFile;
				return result;
			case LVSMConnection.LVSMManagerType.MCUMEMORY:
				if (!this.mMCUMemoryCreated)
				{
					this.mMCUMemory = new LVMCUMemory(this.mSMHandle);
					this.mMCUMemoryCreated = true;
				}
				result = this.mMCUMemory;
				return result;
			case LVSMConnection.LVSMManagerType.MCUDLL:
				if (!this.mMCUDLLCreated)
				{
					this.mMCUDLL = new LVMCUDLL(this.mSMHandle);
					this.mMCUDLLCreated = true;
				}
				result = this.mMCUDLL;
				return result;
			case LVSMConnection.LVSMManagerType.FPGA:
				if (!this.mFPGACreated)
				{
					this.mFPGA = new LVFPGA(this.mSMHandle);
					this.mFPGACreated = true;
				}
				result = this.mFPGA;
				return result;
			case LVSMConnection.LVSMManagerType.DSP:
				if (!this.mDSPCreated)
				{
					this.mDSP = new LVDSP(this.mSMHandle);
					this.mDSPCreated = true;
				}
				result = this.mDSP;
				return result;
			case LVSMConnection.LVSMManagerType.FLASHROM:
				if (!this.mFlashROMCreated)
				{
					this.mFlashROM = new LVFlashROM(this.mSMHandle);
					this.mFlashROMCreated = true;
				}
				result = this.mFlashROM;
				return result;
			case LVSMConnection.LVSMManagerType.ETHERNETCONFIG:
				if (!this.mEthernetCreated)
				{
					this.mEthernetConfig = new LVEthernetConfig(this.mSMHandle);
					this.mEthernetCreated = true;
				}
				result = this.mEthernetConfig;
				return result;
			}
			// Reached only for values outside the enum; they get the resource manager, which is
			// created here if needed.
			if (!this.mRessourceCreated)
			{
				this.mRessource = new LVRessource(this.mSMHandle);
				this.mRessourceCreated = true;
			}
			result = this.mRessource;
			return result;
		}

		/// <summary>
		/// Builds nothing: returns null for a kind not yet passed to CreateInstance, and the
		/// resource field for unknown values.
		/// </summary>
		public LVSMManager GetInstance(LVSMConnection.LVSMManagerType iManager)
		{
			LVSMManager result;
			switch (iManager)
			{
			case LVSMConnection.LVSMManagerType.RESSOURCE:
				result = this.mRessource;
				return result;
			case LVSMConnection.LVSMManagerType.LCDDISPLAY:
				result = this.mLCDDisplay;
				return result;
			case LVSMConnection.LVSMManagerType.SMTK:
				result = this.mSMTK;
				return result;
			case LVSMConnection.LVSMManagerType.MCUFILE:
				result = this.mMCUFile;
				return result;
			case LVSMConnection.LVSMManagerType.MCUMEMORY:
				result = this.mMCUMemory;
				return result;
			case LVSMConnection.LVSMManagerType.MCUDLL:
				result = this.mMCUDLL;
				return result;
			case LVSMConnection.LVSMManagerType.FPGA:
				result = this.mFPGA;
				return result;
			case LVSMConnection.LVSMManagerType.DSP:
				result = this.mDSP;
				return result;
			case LVSMConnection.LVSMManagerType.FLASHROM:
				result = this.mFlashROM;
				return result;
			case LVSMConnection.LVSMManagerType.ETHERNETCONFIG:
				result = this.mEthernetConfig;
				return result;
			}
			result = this.mRessource;
			return result;
		}

		/// <summary>
		/// Uses the template's settings to search every adapter, overwriting its remote address
		/// with each adapter's broadcast address. The return value is the number of entries copied
		/// into the list.
		/// </summary>
		public unsafe int Detect(LVSMTransport iTransportTemplate, LVSMTransport[] oTransportList, int iMaxDetection)
		{
			ArrayList found = new ArrayList();
			byte[] address = new byte[4];
			int detected = 0;
			int bufferSize;
			// The buffer holds iMaxDetection entries of 72 bytes each; for example, 10 gives 720.
			// The uint comparison also sends negative counts to -1. 59652323 × 72 = 4294967256 is
			// the largest product that still fits in a uint.
			if ((uint)iMaxDetection <= 59652323u)
			{
				bufferSize = iMaxDetection * 72;
			}
			else
			{
				bufferSize = -1;
			}
			// The same buffer serves every adapter and is passed to Module1.ct only after all
			// copying ends.
			smTransport* buffer = (smTransport*)Module1.cs((uint)bufferSize);
			// Only the first address and the first subnet mask of each adapter are probed.
			ArrayList settings = NetworkConfiguration.GetTCPIPSettings();
			int adapter = 0;
			int count;
			if (adapter < settings.Count)
			{
				count = settings.Count;
				for (;;)
				{
					System.Net.IPAddress ipAddress = ((NetworkConfiguration.AdapterTCPIPSettings)settings[adapter]).Ips[0];
					System.Net.IPAddress subnetMask = ((NetworkConfiguration.AdapterTCPIPSettings)settings[adapter]).SubnetMasks[0];
					if (ipAddress.Address != 0L)
					{
						byte[] broadcast = new byte[ipAddress.GetAddressBytes().Length];
						int byteIndex = 0;
						if (byteIndex < ipAddress.GetAddressBytes().Length)
						{
							do
							{
								byte broadcastByte = (byte)(ipAddress.GetAddressBytes()[byteIndex] | (subnetMask.GetAddressBytes()[byteIndex] ^ byte.MaxValue));
								broadcast[byteIndex] = broadcastByte;
								byteIndex++;
							}
							while (byteIndex < ipAddress.GetAddressBytes().Length);
						}
						// The template is changed in place, so after Detect it keeps the last
						// probed adapter's broadcast address.
						iTransportTemplate.SetHisIPAdd(broadcast);
						// Each call refills the shared buffer, so its entries are copied out
						// before the next adapter is probed.
						int adapterDetected = Module1.sm_detect(iTransportTemplate.mSMTransport, buffer, iMaxDetection);
						detected = adapterDetected + detected;
						// The native count can be larger than the buffer's capacity, so only
						// iMaxDetection entries are read.
						if (adapterDetected > iMaxDetection)
						{
							adapterDetected = iMaxDetection;
						}
						if (0 < adapterDetected)
						{
							// entry points two bytes into each 72-byte record, so each offset here
							// is the LVSMTransport offset minus two (baud 4→2, timeout 52→50,
							// device type 68→66), and the type code sits at entry minus 2.
							smTransport* entry = (smTransport*)((byte*)buffer + 2);
							int remaining = adapterDetected;
							do
							{
								int index = found.Add(new LVSMTransport());
								((LVSMTransport)found[index]).SetBaud((uint)(*(int*)((byte*)entry + 2)));
								((LVSMTransport)found[index]).SetComm(*(ushort*)entry);
								((LVSMTransport)found[index]).SetConnectionTimeOut(*(int*)((byte*)entry + 50));
								((LVSMTransport)found[index]).SetDeviceType(*(int*)((byte*)entry + 66));
								// Copies the remote bytes (record offsets 12–15) into the shared
								// scratch array, which SetHisIPAdd writes into the new record
								// before the array is reused.
								int hisIndex = 0;
								smTransport* hisSource = (smTransport*)((byte*)entry + 10);
								do
								{
									address[hisIndex] = *(byte*)hisSource;
									hisIndex++;
									hisSource = (smTransport*)((byte*)hisSource + 1);
								}
								while (hisIndex < 4);
								((LVSMTransport)found[index]).SetHisIPAdd(address);
								// Does the same for the local address at record offsets 8–11.
								int myIndex = 0;
								smTransport* mySource = (smTransport*)((byte*)entry + 6);
								do
								{
									address[myIndex] = *(byte*)mySource;
									myIndex++;
									mySource = (smTransport*)((byte*)mySource + 1);
								}
								while (myIndex < 4);
								((LVSMTransport)found[index]).SetMyIPAdd(address);
								((LVSMTransport)found[index]).SetIPPort(*(ushort*)((byte*)entry + 14));
								((LVSMTransport)found[index]).SetPCIBus(*(int*)((byte*)entry + 54));
								((LVSMTransport)found[index]).SetPCIDevice(*(int*)((byte*)entry + 58));
								((LVSMTransport)found[index]).SetPCIFucntion(*(int*)((byte*)entry + 62));
								// Entries with any other type, including USB (4), are dropped from
								// the list.
								switch (*(ushort*)((byte*)entry - 2))
								{
								case 0:
									((LVSMTransport)found[index]).SetType(LVSMTransport.TransportType.ANY);
									break;
								case 1:
									((LVSMTransport)found[index]).SetType(LVSMTransport.TransportType.SERIAL);
									break;
								case 2:
									((LVSMTransport)found[index]).SetType(LVSMTransport.TransportType.ETHERNET);
									break;
								case 3:
									((LVSMTransport)found[index]).SetType(LVSMTransport.TransportType.PCI);
									break;
								default:
									// index is the last list element, so removing it leaves
									// earlier entries where they are.
									found.RemoveAt(index);
									break;
								}
								// Moves to the next 72-byte record.
								entry = (smTransport*)((byte*)entry + 72);
								remaining--;
							}
							while (remaining != 0);
						}
					}
					adapter++;
					if (adapter >= count)
					{
						break;
					}
				}
			}
			// Each adapter can add up to iMaxDetection entries, so found can hold more than the
			// limit. Copies the smaller of found.Count and iMaxDetection, so oTransportList must
			// be at least that long; 5 found with a limit of 3 copies and returns 3.
			int copied = 0;
			if (0 < found.Count)
			{
				while (copied < iMaxDetection)
				{
					oTransportList[copied] = (LVSMTransport)found[copied];
					copied++;
					if (copied >= found.Count)
					{
						break;
					}
				}
			}
			Module1.ct(buffer);
			GC.KeepAlive(this);
			return copied;
		}

		/// <summary>
		/// Throws code 89 when the handle cell is missing. Otherwise it passes the stored int to
		/// sm_close and throws any nonzero status it returns.
		/// </summary>
		public unsafe void Close()
		{
			void** ptr = this.mSMHandle;
			if (ptr == null)
			{
				throw new LVSMException(89);
			}
			int num = Module1.sm_close(*(int*)ptr);
			if (num != 0)
			{
				throw new LVSMException(num);
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// The disposing path is routed to ReleaseConnection.
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				this.ReleaseConnection();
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
