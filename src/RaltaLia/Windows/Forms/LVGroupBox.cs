namespace RaltaLia.Windows.Forms
{
	/// <summary>
	/// A group box of the suite's forms.
	/// </summary>
	public class LVGroupBox : System.Windows.Forms.GroupBox
	{
	}
}
