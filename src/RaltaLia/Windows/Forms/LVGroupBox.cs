namespace RaltaLia.Windows.Forms
{
	public class LVGroupBox : System.Windows.Forms.GroupBox
	{
	}
}
