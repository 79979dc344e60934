namespace RaltaLia.CyriNia
{
	public struct str_data
	{
	}
}
