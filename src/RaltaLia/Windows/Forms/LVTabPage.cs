namespace RaltaLia.Windows.Forms
{
	public class LVTabPage : System.Windows.Forms.TabPage
	{
	}
}
