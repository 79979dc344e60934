namespace RaltaLia.Windows.Forms
{
	public class LVGraphicBitsGrid : LVGraphicGrid
	{
	}
}
