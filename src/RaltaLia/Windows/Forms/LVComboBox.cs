namespace RaltaLia.Windows.Forms
{
	public class LVComboBox : System.Windows.Forms.ComboBox
	{
	}
}
