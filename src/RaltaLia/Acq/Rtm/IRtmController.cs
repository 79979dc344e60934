using System;

namespace RaltaLia.Acq.Rtm
{
	/// <summary>
	/// The root interface of any implementation of a RTM board controler.
	/// </summary>
	public interface IRtmController : IController
	{
		/// <summary>
		/// Gets the Radar transmitter (RT) USB device for this instance.
		/// </summary>
		RtmDevice RadarTransmitter
		{
			get;
		}
		
		/// <summary>
		/// Gets the Radar Sychronizer and Antenna controller (SC) USB device for this instance.
		/// </summary>
		RtmDevice RadarSychronizerAntennaController
		{
			get;
		}
			
		/// <summary>
		/// Gets the dual channel (DC) USB device for this instance.
		/// </summary>
		RtmDevice DualChannelSampler
		{
			get;
		}
		
        /// <summary>
        /// Implementations report failures either as events or as thrown exceptions, according to
        /// EventDrivenException.
        /// </summary>
        void Connect(string hostIp);
        void OpenAcqPort(int port);
        void VerifyConnectedUSBDevice();
        void Disconnect();
		LVVersion FirmwareVersion();
        string ModelVersion();
        bool needUpdate(int MAJOR, int MINOR, int BUILD, bool p);
		ValidationResult ValidateRTM(string aIpAddress, string aBoardID, int aDspType, FpgaModel aFpgaModel);
		void LoadProgram(RtmFileType fileType, string filePath);
		uint [] ReadMemory(uint aAddress, int aSize);
		void WriteMemory(uint aAddress, uint [] aData);
		/// <summary>
		/// The offset is used directly as the DSP address of the start flag.
		/// </summary>
		void KillRtmServer(int startFlagOffset);
		void ClearLcdLine(int lineNumber);
		void WriteLcdLine(string text, int lineNumber);
		bool EventDrivenException
		{
			get;
			set;
		}
		
		bool IsConnected
		{
			get;
		}
		
		string HostIp
		{
			get;
			set;
		}
		
		/// <summary>
		/// Gets the type of the RTM.
		/// </summary>
		/// <returns>ControllerType of the RTM.</returns>
		ControllerType GetControllerType();
		/// <summary>
		/// Raised with LVRtmExcpetionEventArgs only while EventDrivenException is true.
		/// </summary>
		event EventHandler ExceptionOccured;
	}

}
