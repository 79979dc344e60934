/*
 * Drives an RTM20 board through RTM20Wrapper. Connect parses an IPv4 string, opens the link and
 * takes the board's connection lock. After that, ReadMemory and WriteMemory move 32-bit words, and
 * Read and Write map a parameter id to an address and size through the provider given to
 * SetParameterInfoProvider. Wrapper errors become ErrorCode values that are either raised through
 * ExceptionOccured or thrown as LVRtmException, depending on EventDrivenException. Streamed
 * acquisition data comes through an LVAcqDataZMQReceiver that OpenAcqPort opens on the stored
 * host, and that receiver fans the data out to the buffers added with AddBuffer.
 */
using System;
using System.Collections;
using RaltaLia.RTM20;
using RaltaLia.AcqInterfaces;
using System.Xml.Serialization;
using System.Threading;
using System.Diagnostics;

namespace RaltaLia.Acq.Rtm
{
    /// <summary>
    /// Derives from MarshalByRefObject, so callers in another application domain reach this
    /// instance by reference rather than by a copy.
    /// </summary>
    public class LV9431_20Controller : MarshalByRefObject, I9431Controller
    {
        /// <summary>
        /// The three device fields stay null until VerifyConnectedUSBDevice passes an id that
        /// CreateDeviceFromId recognises.
        /// </summary>
        private RtmDevice radarTransmitter;
        public RtmDevice RadarTransmitter { get { return radarTransmitter; } }
        
        private RtmDevice radarSychronizerAntennaController;
        public RtmDevice RadarSychronizerAntennaController { get { return radarSychronizerAntennaController; } }

        private RtmDevice dualChannelSampler;
        public RtmDevice DualChannelSampler { get { return dualChannelSampler; } }


        /// <summary>
        /// Starts signalled, so it acts as a single-entry lock serializing parameter reads and
        /// writes and USB serial exchanges; each holder sets it again in a finally block.
        /// </summary>
        private System.Threading.AutoResetEvent writing = new System.Threading.AutoResetEvent(true);

        /// <summary>
        /// Given the word 0 before a bitstream load and on Disconnect, and the word 1 after a
        /// custom DLL load.
        /// </summary>
        public const uint START_DSP_ADRESS = 0x80000001;

        /// <summary>
        /// Created once in the constructor and used for every board, LCD and USB serial call.
        /// </summary>
        protected RaltaLia.RTM20.RTM20Wrapper rtm20wrapper = null;        
        /// <summary>
        /// When true, errors go to ExceptionOccured and the method returns a default value; when
        /// false, they are thrown as LVRtmException.
        /// </summary>
        protected bool mbEventDrivenException = false;
        /// <summary>
        /// Created in the constructor; its ConnectionTcpClose event is routed to
        /// mRtmDataAcq_ConnectionTcpClose.
        /// </summary>
        protected LVAcqDataZMQReceiver mRtmDataAcq = null;
        /// <summary>
        /// Write does nothing while this is null.
        /// </summary>
        protected IRtmParameterInfoProvider mInfoProvider = null;
        private string mHostIp = null;
        /// <summary>
        /// Becomes true only at the end of a successful remote Connect; ReadMemory, WriteMemory,
        /// LoadProgram, FirmwareVersion and Disconnect all test it first.
        /// </summary>
        protected bool isConnected = false;

        public LV9431_20Controller()
        {           
            mRtmDataAcq = new LVAcqDataZMQReceiver();
            mRtmDataAcq.ConnectionTcpClose += new EventHandler(mRtmDataAcq_ConnectionTcpClose);
            rtm20wrapper = new RTM20Wrapper();
        }
        #region IDisposable Members

        public void Dispose()
        {

        }
        #endregion

        /// <summary>
        /// Sets a device field only when the id starts with "0bad" and its text from index 5 is
        /// "001b", "001c" or "001d"; for example "0bad:001c" creates dualChannelSampler. Other ids
        /// change nothing. An id that is null or too short for either Substring call throws, and
        /// the catch then sets radarTransmitter to a device built from "0000:0000".
        /// </summary>
        private void CreateDeviceFromId(string deviceId)
        {
            try
            {
                if (deviceId.Substring(0, 4) == "0bad")
                {
                    if (deviceId.Substring (5) == "001b")
                    {
                        radarTransmitter = new RtmDevice(deviceId);
                    }
                    if (deviceId.Substring (5) == "001c")
                    {
                        dualChannelSampler = new RtmDevice(deviceId);
                    }
                    if (deviceId.Substring(5) == "001d")
                    {
                        radarSychronizerAntennaController = new RtmDevice(deviceId);
                    }                   

                }                
            }
            catch
            {
                radarTransmitter = new RtmDevice("0000:0000");
            }
        }

        #region IController Members

        /// <summary>
        /// Opens the link and resolves the board lock: a free lock is taken; a lock already held by
        /// this client's IP is released with true and taken again; a lock held by another client
        /// reports RtmLocked. In that last case isConnected stays false.
        /// </summary>
        public void Connect(string hostIp)
        {
            bool isAlreadyConnected = false;
            // A local host only records the address and clears isConnected, so memory access stays
            // off and the ZMQ receiver later skips subscribing.
            if ((hostIp == "") || (hostIp == "Local Host") || (hostIp == "127.0.0.1"))
            {
                isConnected = false;
                mHostIp = hostIp;
                return;
            }
            
            // A second call while connected returns at once, without reconnecting or checking the
            // lock again.
            if (isConnected)
            {
                return;
            }

            byte[] ip = new byte[4];

            string[] splitIp = hostIp.Split(new Char[] { '.' }, ip.Length);
            for (int i = 0; i < splitIp.Length; i++)
            {
                ip[i] = Convert.ToByte(splitIp[i]);
            }

            try
            {
                rtm20wrapper.Connect(ip);
                bool isLocked = rtm20wrapper.IsConnectionLocked();
                isAlreadyConnected = rtm20wrapper.IsConnectionLockedToClientIP();
                if (!isLocked)
                {
                    rtm20wrapper.LockConnection();                                
                }
                else if (isAlreadyConnected)
                {                    
                    rtm20wrapper.UnlockConnection (true);
                    rtm20wrapper.LockConnection();
                }
                else
                {
                    // Another client holds the lock; the return below leaves isConnected false
                    // even when the error is only raised as an event.
                    ErrorCode lvAlertcode = ErrorCode.RtmLocked;

                    if (EventDrivenException)
                    {
                        if (ExceptionOccured != null)
                        {
                            ExceptionOccured(this, new LVRtmExcpetionEventArgs(lvAlertcode));
                        }
                    }
                    else
                    {
                        throw new LVRtmException(lvAlertcode);
                    }
                    return;
                }                
            }
            catch (RTM20Exception lvex)
            {
                // Types are compared exactly, so only RTM20NotPresentException itself maps to
                // IpNotFound; subclasses and every other RTM20Exception map to Unknown.
                ErrorCode lvAlertcode;
                if (lvex.GetType() == typeof(RTM20NotPresentException))
                {
                    lvAlertcode = ErrorCode.IpNotFound;
                }
                else
                {
                    lvAlertcode = ErrorCode.Unknown;
                }

                if (EventDrivenException)
                {
                    if (ExceptionOccured != null)
                    {
                        ExceptionOccured(this, new LVRtmExcpetionEventArgs(lvAlertcode));
                    }
                }
                else
                {
                    throw new LVRtmException(lvAlertcode);
                }
                return;
            }

            // The host and the connected state are recorded only after every wrapper call in the
            // try has succeeded.
            mHostIp = hostIp;
            isConnected = true;
        }

        public bool IsConnected
        {
            get
            {
                return isConnected;
            }
        }

        /// <summary>
        /// The wrapper fills the list with device id strings. Each id goes to CreateDeviceFromId,
        /// so a later id with the same suffix replaces the device created earlier.
        /// </summary>
        public void VerifyConnectedUSBDevice()
        {
            ArrayList foundDevices = new ArrayList();
            rtm20wrapper.GetUsbDevice(foundDevices);

            foreach(string strDeviceId in foundDevices)
            {
                CreateDeviceFromId(strDeviceId);                
            }
        }

        public void OpenAcqPort(int port)
        {
            mRtmDataAcq.Connect(mHostIp, port);
        }

        /// <summary>
        /// Stop makes the poller's Run call inside LVAcqDataZMQReceiver.polling return, which lets
        /// the poller thread end; it is only called when the thread state is exactly Running.
        /// </summary>
        public void StopAcqThread()
        {
            if (mRtmDataAcq != null)
            {
                if (mRtmDataAcq.pollerThread != null)
                {
                    if (mRtmDataAcq.pollerThread.ThreadState == System.Threading.ThreadState.Running)
                    {
                        mRtmDataAcq.poller.Stop();
                    }
                }
            }
        }

        /// <summary>
        /// Stops acquisition, then writes 0 to START_DSP_ADRESS, but only while the lock is held
        /// and the board answers a ping. It then releases the lock and the link, passing false to
        /// both.
        /// </summary>
        public void Disconnect()
        {
            if (!isConnected)
            {
                return;
            }

            try
            {
                StopAcqThread();
                if (rtm20wrapper.IsConnectionLocked() && rtm20wrapper.IsRtmPingSuccessful())
                {
                    WriteMemory(START_DSP_ADRESS, new uint[1]);
                }
                rtm20wrapper.UnlockConnection (false);
                rtm20wrapper.Disconnect(false);
            }
            catch (Exception e)
            {
                // Any failure is only traced; isConnected is still cleared afterwards, so a later
                // Connect starts over.
                System.Diagnostics.Trace.WriteLine("LV9431_20Controller : " + e.Message);
            }

            isConnected = false;
        }

        /// <summary>
        /// Does not check the connection; an RTM20Exception from the wrapper gives an empty string.
        /// </summary>
        public string ModelVersion()
        {
            string modelVersion;
            try
            {                
                modelVersion =rtm20wrapper.GetModelVersion();
            }
            catch (RTM20Exception lvex)
            {
                modelVersion = "";
                return modelVersion;
            }
            
            return modelVersion;
        }

        public LVVersion FirmwareVersion()
        {
            LVVersion mFirmwareVersion;

            if (!isConnected)
            {                            
                ErrorCode lvAlertcode = ErrorCode.NotConnected;
                
                if (ExceptionOccured != null)
                {
                    ExceptionOccured(this, new LVRtmExcpetionEventArgs(lvAlertcode));
                }
                
                return new LVVersion(0, 0, 0, 0);
            }
            
            try
            {
                // Only the first two dot-separated parts are used: "3.7.12" gives LVVersion(3, 7,
                // 0, 0). A string with no dot leaves version[1] out of range, and that exception
                // is not an RTM20Exception, so it leaves the method.
                string[] version =rtm20wrapper.GetFirmwareVersion().Split(new Char [] {'.'});
                mFirmwareVersion = new LVVersion (Convert.ToUInt16 (version [0]), Convert.ToUInt16 (version [1]), 0, 0);
                
            }
            catch (RTM20Exception lvRtmEx)
            {
                ErrorCode error;
                // NotPresent and NullPointer both mean that the board is gone, so they map to
                // NotConnected; anything else maps to Unknown.
                if ((lvRtmEx.GetType() == typeof (RTM20NotPresentException)) || (lvRtmEx.GetType() == typeof (RTM20NullPointerException)))
                {
                    error = ErrorCode.NotConnected;
                }
                else
                {
                    error = ErrorCode.Unknown;
                }
                
                LVVersion version = new LVVersion (0, 0, 0, 0);
                
                if (EventDrivenException)
                {
                    if (ExceptionOccured != null)
                    {
                        ExceptionOccured (this, new LVRtmExcpetionEventArgs (error));
                    }
                }
                else
                {
                    throw new LVRtmException (error);
                }

                return version;
            }
            
            return mFirmwareVersion;
        }
        
        /// <summary>
        /// With forceOnAnyDiff, any difference in major or minor returns true. Otherwise each
        /// requested part is compared separately against the firmware's, so 1.6 against firmware
        /// 1.5 returns true through minor. Because an unreachable board reports 0.0, any positive
        /// request then returns true.
        /// </summary>
        public bool needUpdate (int major, int minor, int build, bool forceOnAnyDiff)
        {
            LVVersion fwVersion = FirmwareVersion ();
            
            if (forceOnAnyDiff)
            {
                return (minor != fwVersion.MinorVersion) || (major != fwVersion.MajorVersion);
            }
            
            return (major > fwVersion.MajorVersion) || (minor > fwVersion.MinorVersion);
        }

        public ValidationResult ValidateRTM(string aIpAddress, string aBoardID, int aDspType, FpgaModel aFpgaModel)
        {
            try
            {
                // The FpgaModel enum is passed as its int value. Any exception at all, not only an
                // RTM20Exception, becomes NotFound.
                if (rtm20wrapper.ValidateRTM(aIpAddress, aBoardID, aDspType, (int)aFpgaModel) == true)
                    return ValidationResult.Valid;
                else
                    return ValidationResult.Invalid;
            }
            catch (Exception e)
            {
                return ValidationResult.NotFound;
            }
        }

        public void LoadProgram (RtmFileType fileType, string filePath)
        {
            bool isFirmwareFile = false;
            if (!isConnected)
            {
                ErrorCode lvAlertcode = ErrorCode.NotConnected;
                if (EventDrivenException)
                {
                    if (ExceptionOccured != null)
                    {
                        ExceptionOccured(this, new LVRtmExcpetionEventArgs(lvAlertcode));
                    }
                }
                else
                {
                    throw new LVRtmException(lvAlertcode);
                }
                return;
            }

            try
            {
                // Each file type chooses a wrapper format: Firmware uses FPGAMCS, RtmServer uses
                // FPGAOUT, Bitstream uses FPGABIT and CustomDll uses DSPDLL. Any other value loads
                // nothing.
                switch (fileType)
                {
                    case RtmFileType.Firmware:
                        rtm20wrapper.Load(RTM20Wrapper.FileFormat.FPGAMCS, filePath);
                        isFirmwareFile = true;
                        break;
                    case RtmFileType.RtmServer:
                        rtm20wrapper.Load(RTM20Wrapper.FileFormat.FPGAOUT, filePath);
                        break;
                    case RtmFileType.Bitstream:                        
                        // The word 0 goes to START_DSP_ADRESS before the bitstream is loaded; for
                        // a custom DLL the word 1 is written only after the load succeeds.
                        WriteMemory(START_DSP_ADRESS, new uint[1]);
                        rtm20wrapper.Load(RTM20Wrapper.FileFormat.FPGABIT, filePath);
                        break;
                    case RtmFileType.CustomDll:
                        rtm20wrapper.Load(RTM20Wrapper.FileFormat.DSPDLL, filePath);
                        WriteMemory(START_DSP_ADRESS, new uint[] { 0x01 });
                        break;                        
                }
            }
            catch (RTM20Exception lvex)
            {
                // Beyond the usual NotConnected and Unknown mapping, RTM20FileUnavailableException
                // maps to FileNotFound.
                ErrorCode lvAlertcode;
                if ((lvex.GetType() == typeof(RTM20NotPresentException)) || (lvex.GetType() == typeof(RTM20NullPointerException)))
                {
                    lvAlertcode = ErrorCode.NotConnected;
                }
                else if (lvex.GetType() == typeof(RTM20FileUnavailableException))
                {
                    lvAlertcode = ErrorCode.FileNotFound;
                }
                else
                {
                    lvAlertcode = ErrorCode.Unknown;
                }

                if (EventDrivenException)
                {
                    if (ExceptionOccured != null)
                    {
                        ExceptionOccured(this, new LVRtmExcpetionEventArgs(lvAlertcode));
                    }
                }
                else
                {
                    throw new LVRtmException(lvAlertcode);
                }
            }
        }

        /// <summary>
        /// Reads aSize 32-bit words. When not connected it returns the single word 0 without
        /// touching the board, and in event-driven mode it also returns that after an error.
        /// </summary>
        public uint[] ReadMemory(uint aAddress, int aSize)
        {
            uint[] acqData = { 0 };
            if (isConnected)
            {
                try
                {
                    uint firstAddress = 0;
                    // On Calcule avec les adresses sans les offsets      
                    if ((aAddress >= 0) & ((aAddress + aSize * 4) <= (RTM20Wrapper.LAST_ADRESS_OFFSET - RTM20Wrapper.FIRST_ADRESS_OFFSET)))
                    {
                        firstAddress = (uint)RTM20Wrapper.FIRST_ADRESS_OFFSET;
                    }

                    acqData = rtm20wrapper.MRead(aSize, aAddress + firstAddress);                    
                }
                catch (RTM20Exception lvex)
                {
                    if (mHostIp == "127.0.0.1")
                    {
                        throw lvex;
                    }

                    ErrorCode lvAlertcode;
                    if ((lvex.GetType() == typeof(RTM20NotPresentException)) || (lvex.GetType() == typeof(RTM20NullPointerException)))
                    {
                        lvAlertcode = ErrorCode.NotConnected;
                    }
                    else if (lvex.GetType() == typeof(RTM20InvalidIOAdress))
                    {
                        lvAlertcode = ErrorCode.InvalidDSPAdress;
                    }
                    else
                    {
                        lvAlertcode = ErrorCode.Unknown;
                    }

                    if (EventDrivenException)
                    {
                        if (ExceptionOccured != null)
                        {
                            ExceptionOccured(this, new LVRtmExcpetionEventArgs(lvAlertcode));
                        }
                    }
                    else
                    {
                        throw new LVRtmException(lvAlertcode);
                    }
                }

            }
            return acqData;
            
        }

        /// <summary>
        /// Writes the words of aData in order; it does nothing when not connected. It uses the same
        /// relative-or-absolute address test as ReadMemory, with aData.Length in place of aSize.
        /// </summary>
        public void WriteMemory(uint aAddress, uint[] aData)
        {
            if (isConnected)
            {
                try
                {
                    uint firstAddress = 0;
                                        
                    if ((aAddress >= 0) & ((aAddress + aData.Length * 4) <= (RTM20Wrapper.LAST_ADRESS_OFFSET - RTM20Wrapper.FIRST_ADRESS_OFFSET)))
                    {
                        firstAddress = (uint)RTM20Wrapper.FIRST_ADRESS_OFFSET;
                    }

                    rtm20wrapper.MWrite(aAddress + firstAddress, aData);
                }
                catch (RTM20Exception lvex)
                {
                    ErrorCode lvAlertcode;
                    if ((lvex.GetType() == typeof(RTM20NotPresentException)) || (lvex.GetType() == typeof(RTM20NullPointerException)))
                    {
                        lvAlertcode = ErrorCode.NotConnected;
                    }
                    else if (lvex.GetType() == typeof(RTM20InvalidIOAdress))
                    {
                        lvAlertcode = ErrorCode.InvalidDSPAdress;
                    }
                    else
                    {
                        lvAlertcode = ErrorCode.Unknown;
                    }

                    if (EventDrivenException)
                    {
                        if (ExceptionOccured != null)
                        {
                            ExceptionOccured(this, new LVRtmExcpetionEventArgs(lvAlertcode));
                        }
                    }
                    else
                    {
                        throw new LVRtmException(lvAlertcode);
                    }
                }
            }
        }

        public bool EventDrivenException
        {
            get
            {
                return mbEventDrivenException;
            }
            set
            {
                mbEventDrivenException = value;
            }
        }

        #endregion

        #region IRtmController members

        /// <summary>
        /// Raised with LVRtmExcpetionEventArgs carrying the ErrorCode.
        /// </summary>
        public event EventHandler ExceptionOccured;

        /// <summary>
        /// Looks up the byte address and size of the parameter id, then reads the 32-bit word
        /// holding it. A size-2 value at an address divisible by 4 is the low half of its word. At
        /// an address that leaves 2 mod 4, it is the high half of the word at Address - 2; with
        /// 0xABCD1234 at 0x100, the parameter at 0x102 reads 0xABCD. Other size and alignment
        /// combinations return 0, boxed as uint.
        /// </summary>
        public object Read(object param)
        {
            uint Address = mInfoProvider.GetParamAddress((int)param);
            int Size = mInfoProvider.GetParamSize((int)param);

            uint dataRead = 0;
            // Taking the writing event here keeps a read from landing between the read and the
            // write of Write's half-word update.
            writing.WaitOne();
            try
            {
                if ((Address % 4) == 0)
                {
                    if (Size == 2)
                    {
                        dataRead = ReadMemory(Address, 1)[0];
                        dataRead &= 0x0000FFFF;
                    }
                    else if (Size == 4)
                    {
                        dataRead = ReadMemory(Address, 1)[0];
                    }
                }
                else if ((Address % 2) == 0)
                {
                    if (Size == 2)
                    {
                        dataRead = ReadMemory(Address - 2, 1)[0];
                        dataRead &= 0xFFFF0000;
                        dataRead = (dataRead >> 16);
                    }
                }
            }
            catch (LVRtmException lvRtmEx)
            {
                throw;
            }
            finally
            {
                writing.Set();
            }
            return dataRead;
        }

        /// <summary>
        /// Sends the bytes as a hex string without separators, for example {0x0A, 0xFF} becomes
        /// "0AFF", with the character count (twice the byte count) as the length.
        /// </summary>
        public void WriteCP210X(byte[] pData, string deviceId)
        {
            string tbDataStr = BitConverter.ToString(pData).Replace("-", string.Empty);

            int nLength = tbDataStr.Length;
            writing.WaitOne();
            try
            {
                rtm20wrapper.WriteCP210X(nLength, tbDataStr, deviceId);
            }
            finally
            {
                writing.Set();
            }
        }

        /// <summary>
        /// Same conversion as WriteCP210X, sent through the wrapper's FTDI call.
        /// </summary>
        public void WriteFtdi(byte[] pData, string deviceId)
        {
            string tbDataStr = BitConverter.ToString(pData).Replace("-", string.Empty);

            int nLength = tbDataStr.Length;
            writing.WaitOne();
            try
            {
                rtm20wrapper.WriteFtdi(nLength, tbDataStr, deviceId);
            }
            finally
            {
                writing.Set();
            }
        }

        /// <summary>
        /// Passes data and its length as given; the wrapper fills lArgvOut and returns an error
        /// code into err. Each element must be a boxed byte for ToArray(typeof(byte)) to succeed,
        /// and the conversion runs after the lock is released.
        /// </summary>
        public byte[] ReadCP210X(string data, string deviceId, int nBytes, ref int err)
        {
            int nLength = data.Length;
            ArrayList lArgvOut = new ArrayList ();
            writing.WaitOne();
            try
            {
                err =rtm20wrapper.ReadCP210X(nLength, data, deviceId, nBytes, lArgvOut);
            }
            finally
            {
                writing.Set();
            }
            byte[] arr = (byte[])lArgvOut.ToArray(typeof(byte));
            
            return arr;
        }

        /// <summary>
        /// Same exchange as ReadCP210X, but the first five returned elements are dropped; fewer
        /// than five makes RemoveRange throw.
        /// </summary>
        public byte[] ReadFtdi (string data, string deviceId, int nBytes, ref int err)
        {
            int nLength = data.Length;
            ArrayList lArgvOut = new ArrayList ();
            writing.WaitOne();
            try
            {
                err = rtm20wrapper.ReadFtdi (nLength, data, deviceId, nBytes, lArgvOut);
            }
            finally
            {
                writing.Set();
            }
            
            lArgvOut.RemoveRange (0, 5);
            byte[] arr = (byte[])lArgvOut.ToArray (typeof (byte));
            
            return arr;
        }

        /// <summary>
        /// Updates only the bytes of the parameter within its 32-bit word; data must be a boxed
        /// uint. For a size-2 value at an address divisible by 4, the high half is kept: current
        /// 0xABCD1234 with data 0x5678 gives 0xABCD5678. For an address that leaves 2 mod 4, the
        /// low half of the word at Address - 2 is kept: the same values give 0x56781234. Size 4
        /// replaces the whole word.
        /// </summary>
        public void Write(object param, object data)
        {
            if (mInfoProvider != null)
            {
                uint Address = mInfoProvider.GetParamAddress((int)param);
                int Size = mInfoProvider.GetParamSize((int)param);
                // The event is held across the read and the write, so two writes to the two halves
                // of one word cannot lose each other's half.
                writing.WaitOne();

                try
                {                
                    if ((Address % 4) == 0)
                    {
                        if (Size == 2)
                        {
                            uint savedValue = ReadMemory(Address, 1)[0];
                            savedValue &= 0xFFFF0000;

                            uint[] writeValue = new uint[1];
                            writeValue[0] = (savedValue + (((uint)data) & 0x0000FFFF));

                            WriteMemory(Address, writeValue);
                        }
                        else if (Size == 4)
                        {
                            uint[] writeValue = new uint[1];
                            writeValue[0] = (uint)data;
                            WriteMemory(Address, writeValue);
                        }
                    }
                    else if ((Address % 2) == 0)
                    {
                        if (Size == 2)
                        {
                            uint savedValue = ReadMemory(Address - 2, 1)[0];
                            savedValue &= 0x0000FFFF;

                            uint[] writeValue = new uint[1];
                            if (data != null)
                            {
                                // Multiplying by 65536 shifts the value into the high half, so
                                // 0x5678 becomes 0x56780000; when data is null the word written is
                                // 0.
                                writeValue[0] = (((uint)(65536 * (uint)data) & 0xFFFF0000) + savedValue);                                                        
                            }

                            WriteMemory(Address - 2, writeValue);
                        }
                    }
                }
                catch (LVRtmException lvRtmEx)  
                {
                    throw;
                }
                finally
                {
                    writing.Set();
                }
            }            
        }

        /// <summary>
        /// The flag address is FIRST_ADRESS_OFFSET plus the offset. If the flag reads 0, it is set
        /// to 1 and held for 200 ms; in either case it is then written back to 0. Every exception
        /// is swallowed.
        /// </summary>
        public void KillRtmServer (int startFlagOffset)
        {
            uint address = (uint)(RTM20Wrapper.FIRST_ADRESS_OFFSET + startFlagOffset);
            StopAcqThread();
            try
            {
                if (ReadMemory(address, 1)[0] == 0)
                {
                    WriteMemory(address, new uint[] { 0x01 });
                    Thread.Sleep(200);
                }
                WriteMemory(address, new uint[] { 0x00 });
            }
            catch (Exception ex)
            {

            }
        }

        public void SetParameterInfoProvider(IHardwareParameterInfoProvider infoProvider)
        {
            // Throws InvalidCastException when the provider does not also implement
            // IRtmParameterInfoProvider.
            mInfoProvider = (IRtmParameterInfoProvider)infoProvider;
        }
        #endregion 

        #region IAcqController Members

        /// <summary>
        /// Buffers go to the receiver's virtual buffer, which its router fills with every received
        /// frame.
        /// </summary>
        public void AddBuffer(LVAcqDataBuffer buffer)
        {
            mRtmDataAcq.AddBuffer(buffer);
        }

        public void RemoveBuffer(LVAcqDataBuffer buffer)
        {
            mRtmDataAcq.RemoveBuffer(buffer);
        }

        #endregion

        public static string GetIpFromByteArray(byte[] ipAddr)
        {
            if (ipAddr != null)
            {
                if (ipAddr.Length == 4)
                {
                    string ipStr = Convert.ToString(ipAddr[0]) + "." + Convert.ToString(ipAddr[1]) + "." + Convert.ToString(ipAddr[2]) + "." + Convert.ToString(ipAddr[3]);
                    return ipStr;
                }
            }

            throw (new System.Exception("Unknown IP Adress format. Expected IPv4 format"));
        }

        #region IController Members


        public ControllerType GetControllerType()
        {
            return ControllerType.LV9431_20;
        }

        #endregion

        #region IController Members


        /// <summary>
        /// The setter changes the address that OpenAcqPort and ReadMemory use, without touching
        /// isConnected or the link.
        /// </summary>
        public string HostIp
        {
            get
            {
                return mHostIp;
            }
            set
            {
                mHostIp = value;
            }
        }



        #region IIO Members

        /// <summary>
        /// LCD calls go straight to the wrapper, with no connection check.
        /// </summary>
        public void ClearLcdLine(int lineNumber)
        {
            rtm20wrapper.ClearLcdLine(lineNumber);
        }

        public void WriteLcdLine(string text, int lineNumber)
        {
            rtm20wrapper.WriteLcdLine(text, lineNumber);
        }


        /// <summary>
        /// Runs on whatever thread raises the receiver's close event, so in non-event mode the
        /// LVRtmException is thrown on that thread.
        /// </summary>
        protected void mRtmDataAcq_ConnectionTcpClose(object sender, EventArgs e)
        {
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
        #endregion


        #endregion
    }

}
