namespace RaltaLia.Windows.Forms
{
	public class LVToolBar : System.Windows.Forms.ToolBar
	{
	}
}
