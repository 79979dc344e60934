namespace RaltaLia.Windows.Forms
{
	public class LVNumericTextBox : System.Windows.Forms.TextBox
	{
	}
}
