namespace RaltaLia.Windows.Forms
{
	public class LVGraphicGrid : LVGraphicDrawable
	{
	}
}
