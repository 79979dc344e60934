namespace RaltaLia.CyriNia
{
	public struct st_specifications_tp
	{
	}
}
