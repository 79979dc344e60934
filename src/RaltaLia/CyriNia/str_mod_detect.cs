namespace RaltaLia.CyriNia
{
	public struct str_mod_detect
	{
	}
}
