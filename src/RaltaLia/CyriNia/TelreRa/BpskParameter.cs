namespace RaltaLia.CyriNia.TelreRa
{
	/// <summary>
	/// The BPSK parameters read and written on the RTM; <see cref="TelreRaPIP"/> places each one
	/// in the module's block.
	/// </summary>
	public enum BpskParameter
	{
		BpskFaults,
		TxGain,
		TxFilterFreq,
		TxFilterEnable,
		TxCarrierFreq,
		RxVcoLed,
		RxInverted,
		RxCenterFreq
	}
}
