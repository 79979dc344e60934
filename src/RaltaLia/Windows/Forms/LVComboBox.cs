namespace RaltaLia.Windows.Forms
{
	/// <summary>
	/// A drop-down list of the suite's forms.
	/// </summary>
	public class LVComboBox : System.Windows.Forms.ComboBox
	{
	}
}
