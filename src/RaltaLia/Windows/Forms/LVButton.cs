namespace RaltaLia.Windows.Forms
{
	/// <summary>
	/// A button of the suite's forms.
	/// </summary>
	public class LVButton : System.Windows.Forms.Button
	{
	}
}
