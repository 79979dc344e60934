namespace RaltaLia.Windows.Forms
{
	/// <summary>
	/// A tab control of the suite's forms.
	/// </summary>
	public class LVTabControl : System.Windows.Forms.TabControl
	{
	}
}
