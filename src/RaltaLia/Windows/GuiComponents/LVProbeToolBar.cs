namespace RaltaLia.Windows.GuiComponents
{
	public class LVProbeToolBar : System.Windows.Forms.ToolBar
	{
	}
}
