namespace RaltaLia.AcqInterfaces
{
	/// <summary>
	/// Handles the loading of an instrument's window.
	/// </summary>
	public delegate void InstrumentLoadedHandler(LVInstrumentEventArgs e);
}
