namespace RaltaLia.CyriNia.DorroBex
{
	/// <summary>
	/// The test points of the CDMA receiver; a probe docked on one routes it to the instrument.
	/// The receiver diagram is the DSSS one, so each point has the number of the DSSS receiver
	/// point it stands on (<see cref="RaltaLia.CyriNia.FendeTor.TpPin"/>).
	/// </summary>
	public enum CdmaTestPoint
	{
		RECEIVE_SCRAMBLING_CODE = 19,
		RECEIVE_SCRAMBLING_CODE_TIP = 20,
		RECEIVE_FILTER_I = 21,
		RECEIVE_FILTER_I_TIP = 22,
		CODE_RAKE_I = 23,
		DIVER_I1 = 24,
		DIVER_I2 = 25,
		DIVER_PILOT_I = 26,
		RECEIVE_FILTER_Q = 27,
		RECEIVE_FILTER_Q_TIP = 28,
		CODE_RAKE_Q = 29,
		DIVER_Q1 = 31
	}
}
