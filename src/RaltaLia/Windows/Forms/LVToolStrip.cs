namespace RaltaLia.Windows.Forms
{
	public class LVToolStrip : System.Windows.Forms.ToolStrip
	{
	}
}
