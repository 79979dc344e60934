namespace RaltaLia.Windows.Forms
{
	public class LVGraphicCurve : LVGraphicDrawable
	{
	}
}
