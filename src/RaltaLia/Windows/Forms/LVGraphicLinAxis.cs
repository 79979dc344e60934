namespace RaltaLia.Windows.Forms
{
	public class LVGraphicLinAxis : LVGraphicAxis
	{
	}
}
