namespace RaltaLia.Windows.Forms
{
	public class LVLanguageComboBox : System.Windows.Forms.ComboBox
	{
	}
}
