namespace RaltaLia.Acq
{
	/// <summary>
	/// The kinds of acquisition packets; the value is the packet's type in the hardware's stream.
	/// </summary>
	public enum LVAcqDataType
	{
		ScopeData = 0xD0,
		NarrowBandSpectrumData = 0xD1,
		TRMS = 0xD2,
		LVAcqLogicAnalyser = 0xD3,
		CYRINIA_GEN_DATA = 0xD4,
		DATA_ADSL = 0xD5,
		TxConstellation = 0xD6,
		ADSL_RxConstellation = 0xD7,
		LVAcqBinaryDataDpcm = 0xD8
	}
}
