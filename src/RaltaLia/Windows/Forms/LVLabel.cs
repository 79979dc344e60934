namespace RaltaLia.Windows.Forms
{
	/// <summary>
	/// A label of the suite's forms.
	/// </summary>
	public class LVLabel : System.Windows.Forms.Label
	{
	}
}
