namespace RaltaLia.Windows.Forms
{
	/// <summary>
	/// A check box of the suite's forms.
	/// </summary>
	public class LVCheckBox : System.Windows.Forms.CheckBox
	{
	}
}
