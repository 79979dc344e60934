namespace RaltaLia.Windows.Forms
{
	public class LVEnumComboBoxes : System.Windows.Forms.ComboBox
	{
	}
}
