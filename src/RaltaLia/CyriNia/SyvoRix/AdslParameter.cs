namespace RaltaLia.CyriNia.SyvoRix
{
	public enum AdslParameter
	{
	}
}
