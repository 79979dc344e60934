namespace RaltaLia.Windows.Forms
{
	public class LVGraphicAxis : LVGraphicDrawable
	{
	}
}
