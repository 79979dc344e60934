namespace RaltaLia.Windows.Forms
{
	public class LVGraphicPointCurve : LVGraphicCurve
	{
	}
}
