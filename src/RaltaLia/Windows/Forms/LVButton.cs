namespace RaltaLia.Windows.Forms
{
	public class LVButton : System.Windows.Forms.Button
	{
	}
}
