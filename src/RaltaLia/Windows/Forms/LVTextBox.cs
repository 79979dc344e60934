namespace RaltaLia.Windows.Forms
{
	public class LVTextBox : System.Windows.Forms.TextBox
	{
	}
}
