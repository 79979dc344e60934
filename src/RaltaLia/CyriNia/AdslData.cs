using System;

using RaltaLia.Acq;

namespace RaltaLia.CyriNia
{
	/// <summary>
	/// Cette classe encapsule les données envoyées d'Astra vers le PC externe.
	/// </summary>
    [Serializable()]
	public class AdslData : LVAcqData
	{
		/// <summary>
		/// Le nombre de bytes que contiendra les données à l'envoi. 
		/// </summary>
		private const int NB_BYTES = 14 * 4;

		/// <summary>
		/// Le constructeur par défaut de la gestion des données ADSL externes.
		/// </summary>
		public AdslData() : base (LVAcqDataType.DATA_ADSL, NB_BYTES)
		{ 
		}

		/// <summary>
		/// The payload is 14 four-byte fields laid out back to back, so each getter reads at four
		/// times its field index. NetDataRate is field 0 at offset 0; DspUsage is field 13 at
		/// offset 52. That is why NB_BYTES is 14 * 4 = 56.
		/// </summary>
		public int NetDataRate
		{
			// BitConverter uses the machine's byte order, so the sender must place these bytes in
			// the same order as this PC.
			get { return BitConverter.ToInt32(mData, 0); }
		}

		public int TotalDataRate
		{
			get { return BitConverter.ToInt32(mData, 4); }
		}

		public int AggregateDataRate
		{
			get { return BitConverter.ToInt32(mData, 8); }
		}

		public int LedSync
		{
			get { return BitConverter.ToInt32(mData, 12); }
		}

		public int RxFrameCounter
		{
			get { return BitConverter.ToInt32(mData, 16); }
		}

		public int RxCalcCrc
		{	
			get { return BitConverter.ToInt32(mData, 20); }
		}

		public int RxCrcBuffer
		{
			get { return BitConverter.ToInt32(mData, 24); }
		}

		public int CrcFromFrame0
		{
			get { return BitConverter.ToInt32(mData, 28); }
		}
		
		public int CrcErrorCounter
		{
			get { return BitConverter.ToInt32(mData, 32); }
		}

		public int LedReedSolomon
		{
			get { return BitConverter.ToInt32(mData, 36); }
		}

		public int TxFrameCounter
		{
			get { return BitConverter.ToInt32(mData, 40); }
		}

		public int TxCrcCalc
		{
			get { return BitConverter.ToInt32(mData, 44); }
		}

		public int TxCrcBuffer
		{
			get { return BitConverter.ToInt32(mData, 48); }
		}
	
		/// <summary>
		/// This is the only field read as a float. It occupies the last four bytes of the 56-byte
		/// buffer.
		/// </summary>
		public float DspUsage
		{
			get { return BitConverter.ToSingle(mData, 52); }
		}





		public override object Clone()
		{
			return null;

		}

	}



}
