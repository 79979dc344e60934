using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Threading ;
using RaltaLia;
using RaltaLia.SignalMaster;
using RaltaLia.SignalMaster.Exceptions;
using RaltaLia.SignalMaster.DataStructure;
using RaltaLia.SignalMaster.Management;

namespace RaltaLia.Acq.Rtm
{
	/// <summary>
	/// Description of LV9431_10Controller.
	/// </summary>
	public class LV9431_10Controller : MarshalByRefObject, I9431Controller
	{
		#region USBDevices
		// USB Devices for Antenna board
		private RtmDevice radarTransmitter;
		private RtmDevice radarSychronizerAntennaController;
		private RtmDevice dualChannelSampler;
		#endregion  USBDevices
		
		/// <summary>
		/// Receives acquisition data over TCP; its connection-close event is handled by
		/// mRtmDataAcq_ConnectionTcpClose, which rebuilds mSmDsp.
		/// </summary>
		protected LVAcqDataTcpReceiver mRtmDataAcq; 
			
		public RtmDevice RadarTransmitter
		{
			get {return radarTransmitter;}
		}
			
		public RtmDevice RadarSychronizerAntennaController
		{
			get {return radarSychronizerAntennaController;}
		}
			
		public RtmDevice DualChannelSampler
		{
			get {return dualChannelSampler;}
		}
		
		// Event exceptions
		public event EventHandler 	ExceptionOccured;
		/// <summary>
		/// When true, failures are reported through ExceptionOccured and the method returns a
		/// default value; when false, an LVRtmException is thrown.
		/// </summary>
		protected bool mbEventDrivenException;
		
		/// RaltaLiaISDK members	
		protected DrariTor	mSmLib;
		protected LVSMConnection	mSmConnection;
		protected LVRessource		mSmRessource;
		protected LVDSP				mSmDsp;
		protected LVFPGA			mSmFpga;
		protected LVMCUDLL			mSmMcuDll;
		protected LVFlashROM		mSmFlashROM;
		protected IRtmParameterInfoProvider mInfoProvider;
		/// <summary>
		/// Holds LVRtmLoadedDll entries in load order; Disconnect unloads and removes each one,
		/// then clears the list.
		/// </summary>
		protected ArrayList			mLoadedDlls;
		
		// Host IP of the Rtm in string format
		protected string mHostIp;
		/// <summary>
		/// Set only by Connect on a successful open and lock, and cleared by Disconnect; read,
		/// write, version and load calls check it first.
		/// </summary>
		protected bool isConnected;
		public LV9431_10Controller()
		{
			// The close handler is attached before any connection so that a dropped acquisition
			// link is always reported.
			mRtmDataAcq = new LVAcqDataTcpReceiver(); 
			mRtmDataAcq.ConnectionTcpClose +=new EventHandler(mRtmDataAcq_ConnectionTcpClose);

			// Variables initialization
			mHostIp = string.Empty;
			mLoadedDlls = new ArrayList();
		
			// signalMaster library initialization
			mSmLib = DrariTor.CreateInstance();
			// All manager objects come from a single connection, so they act on whatever board
			// that connection has open.
			mSmConnection = mSmLib.CreateConnection();
			mSmRessource = (LVRessource)mSmConnection.CreateInstance(LVSMConnection.LVSMManagerType.RESSOURCE);
			mSmDsp = (LVDSP)mSmConnection.CreateInstance(LVSMConnection.LVSMManagerType.DSP);
			mSmFpga = (LVFPGA)mSmConnection.CreateInstance(LVSMConnection.LVSMManagerType.FPGA);
			mSmMcuDll = (LVMCUDLL)mSmConnection.CreateInstance(LVSMConnection.LVSMManagerType.MCUDLL);
			mSmFlashROM = (LVFlashROM)mSmConnection.CreateInstance(LVSMConnection.LVSMManagerType.FLASHROM);
		}

		#region Destructor
		public void Dispose()
		{
		}
		#endregion Destructor
		
			#region USBRTM

		/// <summary>
		/// VerifyConnectedUSBDevice to perform specific attachment for DualChannelSampler
		/// </summary>
		public void VerifyConnectedUSBDevice()
		{
		}

		private void CreateDeviceFromId(string deviceId)
		{
		}

		#endregion USBRTM

		/// <summary>
		/// Gets and sets the behavior of the unit in case of an exception.
		/// True means that exceptions are catched and translated in LVRtmExcpetionEventArgs objects
		/// thrown to subscribers.
		/// False means that exceptions are launched normaly.
		/// </summary>
		public bool EventDrivenException
		{
			get
			{
				return(mbEventDrivenException);
			}

			set
			{
				mbEventDrivenException = value;
			}
		}
		
		/// <summary>
		/// Adds a shared data buffer to allow reading from DSP.
		/// </summary>
		/// <param name="buffer">The shared buffer.</param>
		public void AddBuffer(LVAcqDataBuffer buffer)
		{
			mRtmDataAcq.AddBuffer(buffer);
		}

		/// <summary>
		/// Removes a shared data buffer from the current list.
		/// </summary>
		/// <param name="buffer">The shared buffer to remove from the list.</param>
		public void RemoveBuffer(LVAcqDataBuffer buffer)
		{
			mRtmDataAcq.RemoveBuffer(buffer);
		}
		
		/// <summary>
		/// Validates that the RTM to connect to is the right one.
		/// </summary>
		/// <param name="aIpAddress">IP Adress of the RTM to verify.</param>
		/// <param name="aBoardID">Board ID. The ID of the expected RTM.</param>
		/// <param name="aDspType">DSP type. The DSP type of the expected RTM.</param>
		/// <param name="aFpgaModel">The FPGA model. The FPGA Model of the expected RTM.</param>
		/// <returns>Returns the result of the validation.</returns>
		public ValidationResult ValidateRTM(string aIpAddress, string aBoardID, int aDspType, FpgaModel aFpgaModel)
		{	
			int nbDCCOMDetect = 0;
			int mMaxDetect = 25;
			byte[] dataIP;
			LVSMTransport transport;
			// The array is sized to mMaxDetect, so DetectV2 can report at most 25 boards.
			LVSMDetectInfo[] detectInfo = new LVSMDetectInfo[mMaxDetect];
			transport = new LVSMTransport();
			transport.SetType(LVSMTransport.TransportType.ETHERNET);
			transport.SetConnectionTimeOut(1000);
			// An all-ones address sends the detection as a broadcast to every board on the local
			// network.
			byte[] hisIP = {0xff,0xff,0xff,0xff};
			transport.SetHisIPAdd(hisIP);
			
			try
			{
				nbDCCOMDetect = DrariTor.DetectV2(transport, detectInfo, mMaxDetect);
			}
			catch
			{
				if (mbEventDrivenException)
				{
					if (ExceptionOccured != null)
					{
						ExceptionOccured(this, new LVRtmExcpetionEventArgs(ErrorCode.Unknown));
					}
					return(ValidationResult.NotFound);
				}
				else
				{
					throw new LVRtmException(ErrorCode.Unknown);
				}
			}
			// Only the first board whose address matches decides the result; entries named
			// "SMELAN" are skipped even when the address matches.
			for (int i = 0; i < nbDCCOMDetect; i++)
			{
				dataIP = detectInfo[i].GetIPAdd();
				string detectedIp = dataIP[0].ToString()+"."+dataIP[1].ToString()+"."+dataIP[2].ToString()+"."+dataIP[3].ToString();
				if ((detectedIp == aIpAddress) &&
					(detectInfo[i].GetName() != "SMELAN"))
				{
					// Name, DSP type and FPGA model must all match the expected values; any single
					// difference gives Invalid, not NotFound.
					if ((aBoardID == detectInfo[i].GetName()) &&
						(aDspType == detectInfo[i].GetDspType()) && (aFpgaModel == (FpgaModel)detectInfo[i].GetFpgaModel()))
					{
						return(ValidationResult.Valid);
					}
					else
					{
						return(ValidationResult.Invalid);
					}
				}	
			}
			if (mbEventDrivenException)
			{
				if (ExceptionOccured != null)
				{
					ExceptionOccured(this, new LVRtmExcpetionEventArgs(ErrorCode.IpNotFound));
				}
				return(ValidationResult.NotFound);
			}
			else
			{
				throw new LVRtmException(ErrorCode.IpNotFound);
			}
		}

		/// Method to write to FTDI serial port.
		public void WriteFtdi(byte[] pData, string deviceId)
		{
			// Unused
		}

		/// Method to write to CP210X serial port.
		public void WriteCP210X(byte[] pData, string deviceId)
		{
			// Unused
		}
		
		// Method to read FTDI serial port.
		public byte[] ReadFtdi(string pData, string deviceId, int nBytes, ref int err)
		{
			return new byte[0];
		}
		
		/// Method to read CP210X serial port.
		public byte[] ReadCP210X(string pData, string deviceId, int nBytes, ref int err)
		{
			return new byte[0];
		}
		
		/// <summary>
		/// Connects to the RTM at the specified IP adress.
		/// </summary>
		/// <param name="hostIp">IP adress of the RTM to connect to.</param>
		public void Connect(string hostIp)
		{
			LVSMTransport 		mTransport;
			LVSMTransport[]		mInfo;
			LVSMConnection.SignalMasterType SmType;
			LVRessource.LockStatus  ressourceStatus;
			int						mMaxDetect;
			int						mNbDeviceDetected = 0;
			int						i;
			int						E160index;
			byte[] 					ip;
			
			
			// An empty, "Local Host" or loopback address skips detection and leaves the controller
			// disconnected while still recording the address.
			if ((hostIp == "") || (hostIp == "Local Host") || (hostIp == "127.0.0.1"))
			{
				isConnected = false;
				mHostIp = hostIp;
				return;	
			}


			// Connection parameter declaration
			mMaxDetect = 100;
			mTransport = new LVSMTransport();
			mInfo = new LVSMTransport[mMaxDetect];
			ip = new byte[4];
			SmType = LVSMConnection.SignalMasterType.TYPE_C6XX;
			ressourceStatus = LVRessource.LockStatus.UNLOCKED;
			
			// Scan the ethernet bus for signalMaster instrument
			mTransport.SetType(LVSMTransport.TransportType.ETHERNET);
			
			//Set a timeout for the detection
			mTransport.SetConnectionTimeOut(1000);
			
			ip[0] = 0xFF;
			ip[1] = 0xFF;
			ip[2] = 0xFF;
			ip[3] = 0xFF;
			mTransport.SetHisIPAdd(ip);
			
			try
			{
				mNbDeviceDetected = mSmConnection.Detect(  mTransport, mInfo, mMaxDetect);
			}
			catch
			{
				if (mbEventDrivenException)
				{
					if (ExceptionOccured != null)
					{
						ExceptionOccured(this, new LVRtmExcpetionEventArgs(ErrorCode.Unknown));
					}
					return;
				}
				else
				{
					throw new LVRtmException(ErrorCode.Unknown);
				}
			}
		
			E160index = -1;
			// Look for E160 device
			for( i=0; i<mNbDeviceDetected; i++ )
			{
				// The board is matched both by Ethernet transport type and by its address string,
				// so hostIp must use the same dotted form the library returns.
				if( (mInfo[i].GetType() == (int)LVSMTransport.TransportType.ETHERNET) &&
					(mInfo[i].GetHisIPString() == hostIp) )
				{
					E160index = i;
					break;
				}
			}

			if( E160index > -1 )
			{
				// Try to open connection
				try
				{
					mSmConnection.Open(mInfo[E160index], out SmType);
					// Check if the controler is locked by another RTM application.
					mSmRessource.GetLock(out ressourceStatus);
					if (ressourceStatus == LVRessource.LockStatus.UNLOCKED)
					{
						// Lock the rtm controler
						mSmRessource.Lock();
					}
					else
					{
						if (mbEventDrivenException)
						{
							if (ExceptionOccured != null)
							{
								ExceptionOccured(this, new LVRtmExcpetionEventArgs(ErrorCode.RtmLocked));
							}
							return;
						}
						else
						{
							throw new LVRtmException(ErrorCode.RtmLocked);
						}
					}
				}
				catch (LVSMException e)
				{
					ErrorCode aCode;
					// Library error number 6 from Open or from the lock step is reported as
					// IpNotFound; every other number maps to Unknown.
					if (e.mExceptionNumber == 6)
					{
						aCode = ErrorCode.IpNotFound;
					}
					else
					{
						aCode = ErrorCode.Unknown;
					}
					if (mbEventDrivenException)
					{
						if (ExceptionOccured != null)
						{
							ExceptionOccured(this, new LVRtmExcpetionEventArgs(aCode));
						}
						return;
					}
					else
					{
						throw new LVRtmException(aCode);
					}
				}
				// The address and connected flag are set only after the lock succeeds, so every
				// early return leaves the previous state unchanged.
				mHostIp = hostIp;
				isConnected = true;
			}
			else 
			{
				isConnected = false;
				ErrorCode Code = ErrorCode.IpNotFound;
				if (mbEventDrivenException)
				{
					if (ExceptionOccured != null)
					{
						ExceptionOccured(this, new LVRtmExcpetionEventArgs(Code));
					}
					return;
				}
				else
				{
					throw new LVRtmException(Code);
				}
			}
		}
		
		/// <summary>
		/// Opens the port to receive data from the remote RTM.
		/// </summary>
		/// <param name="port">Port number to listen to.</param>
		public void OpenAcqPort(int port)
		{
			// Open the acquisition port
			mRtmDataAcq.Connect(mHostIp, port);
		}
		
		/// <summary>
		/// Gets a value indicating wheter the unit is connected or not.
		/// </summary>
		public bool IsConnected
		{
			get
			{
				return isConnected;
			}
		}
		
		/// <summary>
		/// Disconnects the remote RTM.
		/// </summary>
		public void Disconnect()
		{
			if (!isConnected)
				return;
			
			try
			{
				// The DLLs were loaded under the "SMELAN" user in LoadProgram, so they are
				// unloaded under that same user before switching back.
				mSmRessource.SetUser("SMELAN");
				for (int i = 0; i < mLoadedDlls.Count; i++)
				{
					mSmMcuDll.Unload(((LVRtmLoadedDll)mLoadedDlls[i]).ID);
					mSmMcuDll.RemoveFile (((LVRtmLoadedDll)mLoadedDlls[i]).Name);
				}

				mSmRessource.SetUser("SMC6XX-1");
				
				LVRessource.LockStatus ressourceStatus = LVRessource.LockStatus.UNLOCKED;
				// Locks may be held under either user, so each user is selected in turn and its
				// lock released if set.
				mSmRessource.SetUser("SMELAN");
				
				mSmRessource.GetLock(out ressourceStatus);
				if (ressourceStatus == LVRessource.LockStatus.LOCKED)
				{
					mSmRessource.Unlock();
				}
				mSmRessource.SetUser("SMC6XX-1");
				mSmRessource.GetLock(out ressourceStatus);
				if (ressourceStatus == LVRessource.LockStatus.LOCKED)
				{
					mSmRessource.Unlock();
				}
				mSmConnection.Close ();
			}
			catch (LVSMException  e)
			{
				// no exception will be raised when DSP/RTM has been disconnected,
				// so we just log it, without really handling it
				Trace.WriteLine ("LV9431_10Controller : " + e.Message);
			}
			mLoadedDlls.Clear();
			isConnected = false;
		}
		
		/// <summary>
		/// Gets the model version of the Rtm board.
		/// </summary>
		/// <returns>a string representing the model.</returns>
		public string ModelVersion()
		{
			return "9431-10";
		}
		
		/// <summary>
		/// Gets the version of the firmaware in the RTM board.
		/// </summary>
		/// <returns>Returns an object LVVersion containg version.</returns>
		public LVVersion FirmwareVersion()
		{
			LVSMVersion version;

			if (isConnected == false)
			{
				if (mbEventDrivenException)
				{
					if (ExceptionOccured != null)
					{
						ExceptionOccured(this, new LVRtmExcpetionEventArgs(ErrorCode.NotConnected));
					}
					return(new LVVersion((ushort)0, (ushort)0, (ushort)0, (ushort)0));
				}
				else
				{
					throw new LVRtmException(ErrorCode.NotConnected);
				}
			}

			version = new LVSMVersion();
			try
			{
				mSmRessource.GetVersion(LVRessource.VersionType.MCUFIRMWARE,ref version);
			}
			catch (LVSMException ex)
			{
				ErrorCode aCode;
				
				// Library errors 8, 73 and 16 are treated as a lost connection; this same mapping
				// recurs in LoadProgram, ReadMemory and WriteMemory.
				if ((ex.mExceptionNumber == 8) || ((ex.mExceptionNumber == 73)) || ((ex.mExceptionNumber == 16)))
				{
					aCode = ErrorCode.NotConnected;
				}
				else
				{
					aCode = ErrorCode.Unknown;
				}
				if (mbEventDrivenException)
				{
					if (ExceptionOccured != null)
					{
						ExceptionOccured(this, new LVRtmExcpetionEventArgs(aCode));
					}
					return(new LVVersion((ushort)0, (ushort)0, (ushort)0, (ushort)0));
				}
				else
				{
					throw new LVRtmException(aCode);
				}
			}
			return new LVVersion(version.GetMajor(), version.GetMinor(), version.GetBuild(), (ushort)0);
		}

		/// <summary>
		/// Checks if the firmaware needs to be updated.
		/// </summary>
		/// <param name="major">Major version of the src firmware to compare to.</param>
		/// <param name="minor">Minor version of the src firmware to compare to.</param>
		/// <param name="build">Build version of the src firmware to compare to.</param>
		/// <param name="forceOnAnyDiff">If true, the force flag will be check on any
		/// versions differences.</param>
		/// <returns>True if the firmware needs to be updated, false otherwise.</returns>
		public bool needUpdate(int major, int minor, int build, bool forceOnAnyDiff)
		{
			// If version reading fails in event mode, the version is 0.0.0, so the comparison runs
			// against zeros.
			LVVersion		mRtmVersion = FirmwareVersion();
			
			if (forceOnAnyDiff)
				return (build != mRtmVersion.Build) ||
					(minor != mRtmVersion.MinorVersion) || (major != mRtmVersion.MajorVersion);
			else
				return (major > mRtmVersion.MajorVersion) ||
					((major == mRtmVersion.MajorVersion) && ((minor > mRtmVersion.MinorVersion) ||
					((minor == mRtmVersion.MinorVersion) && (build > mRtmVersion.Build))));
		}
		
		/// <summary>
		/// Disables lifetime service to ensure that the object stays alive.
		/// </summary>
		/// <returns>Returns null, always.</returns>
		public override object InitializeLifetimeService()
		{
			// A null lease lets the remoting object live forever, so clients never lose the proxy
			// to lease expiry.
			return null;
		}

		/// <summary>
		/// Loads a program into the remote RTM.
		/// </summary>
		/// <param name="fileType">The selected program type to load.</param>
		/// <param name="filePath">The path to the program file to load.</param>
		public void LoadProgram(RtmFileType fileType, string filePath)
		{
			bool 		mWillBeUpdated = false;

			if (isConnected == false)
			{
				ErrorCode aCode = ErrorCode.NotConnected;
				if (mbEventDrivenException)
				{
					if (ExceptionOccured != null)
					{
						ExceptionOccured(this, new LVRtmExcpetionEventArgs(aCode));
					}
					return;
				}
				else
				{
					throw new LVRtmException(aCode);
				}
			}
			
			try
			{
				switch (fileType)
				{
					case RtmFileType.Firmware:
						mSmFlashROM.UpgradeFlashROM(LVFlashROM.MCUFormat.MCU_SREC, filePath);
						mWillBeUpdated = true;
						break;
					case RtmFileType.RtmServer:
						mSmDsp.Load(LVDSP.FileFormat.COFF, filePath);
						break;
					case RtmFileType.Bitstream:
						mSmFpga.Load(filePath);
						break;
					case RtmFileType.CustomDll:
						LVRessource.LockStatus ressourceStatus = LVRessource.LockStatus.UNLOCKED;
						LVRtmLoadedDll dll = new LVRtmLoadedDll();
						// Names are numbered by list count. For example, with two DLLs already
						// loaded the next one is "File0002.dll".
						dll.Name = "File" + mLoadedDlls.Count.ToString("0000") + ".dll";
						// DLL transfer runs under the "SMELAN" user, which takes its lock if free,
						// and the user is set back to "SMC6XX-1" afterwards.
						mSmRessource.SetUser("SMELAN");
						mSmRessource.GetLock(out ressourceStatus);
						if (ressourceStatus == LVRessource.LockStatus.UNLOCKED)
						{
							mSmRessource.Lock();
						}
						
						mSmMcuDll.PutFile(filePath, dll.Name);
						dll.ID = mSmMcuDll.Load(dll.Name);
						mLoadedDlls.Add(dll);
						mSmRessource.SetUser("SMC6XX-1");
						break;
				}
			}
			catch (LVSMException e)
			{
				ErrorCode aCode;
				
				if ((e.mExceptionNumber == 8) || (e.mExceptionNumber == 73) || (e.mExceptionNumber == 16))
				{
					aCode = ErrorCode.NotConnected;
				}
				else if ((e.mExceptionNumber == 60) || (e.mExceptionNumber == 80))
				{
					aCode = ErrorCode.FileNotFound;
				}
				else
				{
					aCode = ErrorCode.Unknown;
				}
				// Load failures are always thrown, even when EventDrivenException is true.
				throw new LVRtmException(aCode);
			}
			if (mWillBeUpdated)
			{
				// Only a firmware upgrade is checked afterwards, and only when UpgradeFlashROM
				// returned without error.
				CheckUpgradeState();
			}
		}
		
		/// <summary>
		/// Checks if the firmware upgrade process has completed succesfully.
		/// </summary>
		protected void CheckUpgradeState()
		{
			bool			mCanReadFirmwareVersion = true;

			// Check whether the new firmware is not obselete
			// only available for the old firmwares
			try
			{
				LVSMVersion version = new LVSMVersion();
				mSmRessource.GetVersion(LVRessource.VersionType.MCUFIRMWARE,ref version);
			}
			catch(LVSMException ex)
			{
				// Only library error 16, meaning the version cannot be read, counts as a completed
				// upgrade; a successful read or any other error reports FirmwareObselete.
				if (ex.mExceptionNumber == 16)
				{
					mCanReadFirmwareVersion = false;
				}
			}
			if (mCanReadFirmwareVersion)
			{
				ErrorCode aCode = ErrorCode.FirmwareObselete;
				if (mbEventDrivenException)
				{
					if (ExceptionOccured != null)
					{
						ExceptionOccured(this, new LVRtmExcpetionEventArgs(aCode));
					}
					return;
				}
				else
				{
					throw new LVRtmException(aCode);
				}
			}
		}

		/// <summary>
		/// Reads from the remote RTM through parameter name.
		/// </summary>
		/// <param name="address">The parameter representing the address to read.</param>
		/// <returns>The value of the parameter.</returns>
		public Object Read(Object param)
		{
			// Needs SetParameterInfoProvider to have been called first, or mInfoProvider is null
			// here.
			uint address = mInfoProvider.GetParamAddress((int) param);
			int paramSize = mInfoProvider.GetParamSize((int) param);
			uint data = 0;

			lock(mSmDsp)
			{
				// Memory is read as 32-bit words. A 2-byte parameter at a word-aligned address
				// sits in the low half. For example, word 0x12345678 gives 0x5678.
				if ((address % 4) == 0)
				{
					if (paramSize == 2)
					{
						data = ReadMemory(address, 1)[0];
						// Clear the high Bits
						data &= 0x0000FFFF;
					}
					else if (paramSize == 4)
					{
						data = ReadMemory(address, 1)[0];
					}
				}
				else if (((address % 2) == 0) && (paramSize == 2))
				{
					data = ReadMemory(address - 2, 1)[0];
					// Clear the low bits
					data &= 0xFFFF0000;
					data >>= 16;
				}
			}
			return data;		
		}

		/// <summary>
		/// Sets a new hardware paramater info provider.
		/// </summary>
		/// <param name="infoProvider">The info provider to select.</param>
		public void SetParameterInfoProvider(IHardwareParameterInfoProvider infoProvider)
		{
			mInfoProvider = (IRtmParameterInfoProvider)infoProvider;
		}	

		/// <summary>
		/// Write into the DSP Memory through the use of parameters.
		/// </summary>
		/// <param name="param">The parameter representing the address to write.</param>
		/// <param name="data">The data to write.</param>
		public void Write(Object param, Object data)
		{
			uint[] mWriteData;

			if (mInfoProvider != null)
			{
				uint address = mInfoProvider.GetParamAddress((int) param);
				int paramSize = mInfoProvider.GetParamSize((int) param);

				lock(mSmDsp)
				{
					if ((address % 4) == 0)
					{
						if (paramSize == 2)
						{
							// Read-modify-write keeps the other half of the word, which is why the
							// lock on mSmDsp spans both the read and the write.
							uint oldData = ReadMemory(address, 1)[0];
							// Clear the low bits.
							oldData &= 0xFFFF0000;
							mWriteData = new uint[1];
							// Add the new data to the high part .
							mWriteData[0] = oldData + ((uint) data & 0x0000FFFF);
							WriteMemory(address, mWriteData);
						}
						else if (paramSize == 4)
						{
							mWriteData = new uint[1];
							mWriteData[0] = (uint) data;
							WriteMemory(address, mWriteData);
						}
					}
					else if ((address % 2) == 0)
					{
						if (paramSize == 2)
						{
							uint oldData = ReadMemory(address - 2, 1)[0];
							// Clear the high bits.
							oldData &= 0x0000FFFF;
							mWriteData = new uint[1];
							// Add the new data to the low part.
							mWriteData[0] = (((uint) data * 0x00010000) & 0xFFFF0000) + oldData;
							WriteMemory(address - 2, mWriteData);
						}
						else
						{
							throw new NotSupportedException(); 
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Reads from the remote RTM.
		/// </summary>
		/// <param name="address">Address to read from.</param>
		/// <param name="size">Size of the data to read.</param>
		/// <returns>Data that were read from the address.</returns>
		public uint[] ReadMemory(uint aAddress, int aSize)
		{
			// A one-element zero array is returned when disconnected or when an error is raised as
			// an event.
			uint [] data = new uint[1];
			
			if (isConnected)
			{
				try
				{
					lock (mSmDsp)
					{
						return mSmDsp.Read(aSize, aAddress);
					}
				}
				catch (LVSMException e)
				{
					// With a loopback address the library exception is rethrown unchanged instead
					// of being mapped to an ErrorCode.
					if (mHostIp == "127.0.0.1")
					{
						throw(e);
					}
					else
					{
						ErrorCode aCode;
				
						if ((e.mExceptionNumber == 8) || (e.mExceptionNumber == 73) || (e.mExceptionNumber == 16))
						{
							aCode = ErrorCode.NotConnected;
						}
						else
						{
							aCode = ErrorCode.Unknown;
						}
						if (mbEventDrivenException)
						{
							if (ExceptionOccured != null)
							{
								ExceptionOccured(this, new LVRtmExcpetionEventArgs(aCode));
							}
						}
						else
						{
							throw new LVRtmException(aCode);
						}
					}
				}
			}
			return data;
		}

		/// <summary>
		/// Writes data to the remote RTM.
		/// </summary>
		/// <param name="address">Start address to write to.</param>
		/// <param name="data">Data to write to the remote RTM.</param>
		public void WriteMemory(uint aAddress, uint[] aData)
		{
			if (isConnected)
			{
				try
				{
					lock (mSmDsp)
					{
						mSmDsp.Write (aAddress, aData);
					}
				}
				catch (LVSMException e)
				{
					ErrorCode aCode;
				
					if ((e.mExceptionNumber == 8) || (e.mExceptionNumber == 73) || (e.mExceptionNumber == 16))
					{
						aCode = ErrorCode.NotConnected;
					}
					else
					{
						aCode = ErrorCode.Unknown;
					}
					if (mbEventDrivenException)
					{
						if (ExceptionOccured != null)
						{
							ExceptionOccured(this, new LVRtmExcpetionEventArgs(aCode));
						}
						return;
					}
					else
					{
						throw new LVRtmException(aCode);
					}
				}
			}
		}

		/// <summary>
		/// Kills the RTM server.
		/// </summary>
		/// <param name="startFlagOffset">Start flag override for model 9440/9435.</param>
		public void KillRtmServer(int startFlagOffset)
		{
			uint	mPreviousValue;
			uint	mStartFlagAddress;

			mStartFlagAddress = (uint)startFlagOffset ;
			try
			{
				mPreviousValue = ReadMemory(mStartFlagAddress, 1)[0];
				// If the flag is 0 it is first set to 1 and held for 200 ms, so that the final
				// write of 0 is always seen as a transition. All errors are ignored.
				if (mPreviousValue == 0)
				{
					WriteMemory(mStartFlagAddress, new uint[1]{1});
					Thread.Sleep(200);
				}
				WriteMemory(mStartFlagAddress, new uint[1]{0});
			}
			catch (Exception){}
		}

		/// <summary>
		/// Gets the controller type.
		/// </summary>
		/// <returns>Returns the controller type.</returns>
		public ControllerType GetControllerType()
		{
			return(RaltaLia.Acq.Rtm.ControllerType.LV9431_10);
		}

		/// <summary>
		/// Dummy implementation not needed.
		/// </summary>
		public void ClearLcdLine(int lineNumber)
		{
		}

		/// <summary>
		/// Dummy implementation not needed.
		/// </summary>
		public void WriteLcdLine(string text, int lineNumber)
		{
		}
		

		public string HostIp
		{
			get{ return(mHostIp); }
			set{ mHostIp = value; }
		}
		
		protected void mRtmDataAcq_ConnectionTcpClose(object sender, EventArgs e)
		{	
		    // The DSP manager is recreated after the acquisition link drops; when events are off,
		    // this handler throws on the thread that raised the close event.
		    mSmDsp = (LVDSP)mSmConnection.CreateInstance(LVSMConnection.LVSMManagerType.DSP);
		    
			if (mbEventDrivenException)
			{
				if (ExceptionOccured != null)
				{
					ExceptionOccured(this, new LVRtmExcpetionEventArgs(ErrorCode.Unknown));
				}
			}
			else
			{
				throw new LVRtmException(ErrorCode.Unknown);
			}
		}
	}
}
