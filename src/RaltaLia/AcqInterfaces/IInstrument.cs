namespace RaltaLia.AcqInterfaces
{
	/// <summary>
	/// An instrument program as a module sees it: it tells when its window is loaded and when it closes.
	/// </summary>
	public interface IInstrument
	{
		event InstrumentClosingHandler Closing;

		event InstrumentLoadedHandler Loaded;
	}
}
