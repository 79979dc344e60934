namespace RaltaLia.CyriNia
{
	public struct str_logic_analyzer
	{
	}
}
