namespace RaltaLia.CyriNia.TelreRa
{
	/// <summary>
	/// The ports the BPSK module serves on: the generator's acquisition port, which the
	/// instruments reach as tcp://localhost:9100/CyriNiaAcq.rem.
	/// </summary>
	public enum RtmMac
	{
		BpskGen = 9100
	}
}
