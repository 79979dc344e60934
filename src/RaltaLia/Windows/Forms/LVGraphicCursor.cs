namespace RaltaLia.Windows.Forms
{
	public class LVGraphicCursor : LVGraphicDrawable
	{
	}
}
