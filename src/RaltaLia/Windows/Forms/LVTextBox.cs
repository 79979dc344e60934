namespace RaltaLia.Windows.Forms
{
	/// <summary>
	/// A text box of the suite's forms.
	/// </summary>
	public class LVTextBox : System.Windows.Forms.TextBox
	{
	}
}
