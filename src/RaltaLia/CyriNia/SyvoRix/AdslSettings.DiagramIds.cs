namespace RaltaLia.CyriNia.SyvoRix
{
	/// <summary>
	/// The names the diagram documents give the settings of <see cref="Setting"/>: each is the id
	/// of the setting the document shows or toggles, so a click in a diagram changes the same
	/// setting, and writes the same device parameter, as the settings panel.
	/// </summary>
	public partial class AdslSettings
	{
		#region Transmitter diagram
		/// <summary>The transmitter's Reed-Solomon encoder switch.</summary>
		public const int ENCODER_OPEN = (int)Setting.TransmitterReedSolomonSwitch;
		/// <summary>The transmitter's second switch.</summary>
		public const int INTERLEAVER_OPEN = (int)Setting.TransmitterScramblerSwitch;
		public const int SCRIMBLER_ENABLE = (int)Setting.Scrambler;
		public const int RS_ENABLE = (int)Setting.ReedSolomon;
		public const int DESCRIMBLER_ENABLE = (int)Setting.ReceiverFrameSync;
		public const int MSG_DATA = (int)Setting.HermitianSymmetry;
		public const int AUTO_BIT_TABLE = (int)Setting.Interleaver;
		public const int RS_POLYNOM = (int)Setting.RSPolynomial;
		public const int CRC_POLYNOM = (int)Setting.CRCPolynomial;
		public const int MSG_BYTE_COUNT = (int)Setting.NbBytesToSend;
		public const int BNC_SOURCE = (int)Setting.BncSource;
		/// <summary>The live (1) or frame by frame (0) mode, which decides whether tables open.</summary>
		public const int CONSTELLATIONMODE = (int)Setting.LiveMode;
		#endregion

		#region General diagram
		public const int SHOWN_CONNECTIONS = (int)Setting.ShownConnections;
		/// <summary>The source of the constellation sent to the BNCs.</summary>
		public const int TRANSMITTER_CONSTELLATION_SOURCE = (int)Setting.BncSource;
		#endregion

		#region Receiver diagram
		public const int Ppost = (int)Setting.ReceiverReedSolomonSwitch;
		public const int FFT = (int)Setting.ReceiverInterleaverSwitch;
		public const int Qpost = (int)Setting.ReceiverViterbiSwitch;
		public const int DpfFftIn = (int)Setting.Scrambler;
		public const int DpfMulti = (int)Setting.ReedSolomon;
		public const int DpfInt2Float = (int)Setting.ReceiverFrameSync;
		public const int DpRS = (int)Setting.HermitianSymmetry;
		public const int Bline = (int)Setting.Interleaver;
		public const int PolyEditor_RS = (int)Setting.RSPolynomial;
		public const int PolyEditor_CRC = (int)Setting.CRCPolynomial;
		public const int BncSrc = (int)Setting.BncSource;
		/// <summary>The live mode: the receiver's tables open when it is off (frame by frame).</summary>
		public const int DemoMode = (int)Setting.LiveMode;
		public const int SyncRst = (int)Setting.ResetFrameSync;
		public const int DemodRst = (int)Setting.ResetCrc;
		#endregion
	}
}
