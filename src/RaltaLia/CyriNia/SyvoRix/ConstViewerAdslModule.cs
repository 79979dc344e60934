namespace RaltaLia.CyriNia.SyvoRix
{
	public class ConstViewerAdslModule
	{
	}
}
