namespace RaltaLia.Windows.Forms
{
	public class LVGraphicBorders : LVGraphicDrawable
	{
	}
}
