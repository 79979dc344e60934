namespace RaltaLia.CyriNia.FendeTor
{
	/// <summary>
	/// The test points of the DSSS receiver; a probe docked on one routes it to the instrument.
	/// They follow the generator's points, numbered 1 to 18 in its diagram.
	/// </summary>
	public enum TpPin
	{
		_PF_IN = 19,
		_PF_OUT,
		_CG_OUT,
		_RECEIVE_RESET,
		_I,
		_DI_IN,
		_M_IN,
		_M_OUT,
		_Q,
		_SE,
		_SE_OUT,
		_SS_IN,
		_TD_OUT
	}
}
