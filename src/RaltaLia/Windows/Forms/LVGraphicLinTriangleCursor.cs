namespace RaltaLia.Windows.Forms
{
	public class LVGraphicLinTriangleCursor : LVGraphicCursor
	{
	}
}
