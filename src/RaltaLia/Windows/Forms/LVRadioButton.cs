namespace RaltaLia.Windows.Forms
{
	public class LVRadioButton : System.Windows.Forms.RadioButton
	{
	}
}
