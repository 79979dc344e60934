namespace RaltaLia.Windows.Forms
{
	/// <summary>
	/// A radio button of the suite's forms.
	/// </summary>
	public class LVRadioButton : System.Windows.Forms.RadioButton
	{
	}
}
