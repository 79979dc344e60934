namespace RaltaLia.AcqInterfaces
{
	/// <summary>
	/// Handles the closing of an instrument's window.
	/// </summary>
	public delegate void InstrumentClosingHandler(LVInstrumentEventArgs e);
}
