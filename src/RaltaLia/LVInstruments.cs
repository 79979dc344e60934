namespace RaltaLia
{
	public enum LVInstruments
	{
	}
}
