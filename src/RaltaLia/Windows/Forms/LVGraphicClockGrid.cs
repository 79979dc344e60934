namespace RaltaLia.Windows.Forms
{
	public class LVGraphicClockGrid : LVGraphicGrid
	{
	}
}
