namespace RaltaLia.Windows.Forms
{
	public class LVDrawingContextMenu : System.Windows.Forms.ContextMenu
	{
	}
}
