namespace RaltaLia.Windows.Forms
{
	public class LVGraphicPanel : System.Windows.Forms.UserControl
	{
	}
}
