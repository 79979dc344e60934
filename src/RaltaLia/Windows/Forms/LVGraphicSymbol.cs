namespace RaltaLia.Windows.Forms
{
	public class LVGraphicSymbol : LVGraphicDrawable
	{
	}
}
