using System;
using RaltaLia.Instruments.LVTrms;
using RaltaLia.Acq;


namespace RaltaLia.CyriNia.LVTrmsDcts
{
	/// <summary>
	/// Summary description for TrmsData.
	/// </summary>
	[Serializable]
	public class TrmsData : LVAcqData 
	{
		/// <summary>
		/// Eight bytes are reserved, but TrmsValue reads only the first four.
		/// </summary>
		const int NB_BYTES = 8;
		public TrmsData() : base(LVAcqDataType.TRMS, NB_BYTES) {}
	
		public override object Clone()
		{
			return null;
		}

		/// <summary>
		/// This method returns the trms value from the array of bytes sent
		/// from the firmware.
		/// </summary>
		/// <returns>float </returns>	
		unsafe public float TrmsValue(Mode units)
		{
			float trmsValFirm;

			unsafe {
				// The bytes are copied in memory order, so mData[0] is the lowest-addressed byte
				// and the float follows the host byte order.
				byte * value_ptr = (byte *) &trmsValFirm;
				*(value_ptr + 3) = mData[3];
				*(value_ptr + 2) = mData[2];
				*(value_ptr + 1) = mData[1];
				*value_ptr = mData[0];
			}

			return ConvertValue(trmsValFirm, units);
		}
		
		/// <summary>
		/// This method converts the trms value into the requested units.
		/// </summary>
		/// <returns>float </returns>	
		private float ConvertValue(float trmsValue, Mode units)
		{
			float displayValue;

			switch (units) 
			{
				case Mode.Volts:
					displayValue = trmsValue;
					break;
				// Readings below 1e-5 V return -90 so that Log10 never gets zero.
				case Mode.dBm:
					// 10 * log(Vrms * Vrms / 50 / 1 mW)
					if (trmsValue < .00001)
						displayValue = -90;
					else 
					{
						// For example, 1 V gives 1/50*1000 = 20, and 10*log10(20) is about 13.01
						// dBm.
						displayValue = (float)(10 * Math.Log10((trmsValue * trmsValue) / 50 * 1000));
					}
					break;
				default:
					displayValue = trmsValue;
					break;
			}
			return displayValue;
		}
	}
}
