namespace RaltaLia.CyriNia
{
	public struct str_spectrum
	{
	}
}
