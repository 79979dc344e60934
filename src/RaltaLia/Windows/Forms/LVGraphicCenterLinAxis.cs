namespace RaltaLia.Windows.Forms
{
	public class LVGraphicCenterLinAxis : LVGraphicLinAxis
	{
	}
}
