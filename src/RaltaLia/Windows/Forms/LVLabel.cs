namespace RaltaLia.Windows.Forms
{
	public class LVLabel : System.Windows.Forms.Label
	{
	}
}
