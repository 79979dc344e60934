namespace RaltaLia.Windows.Forms
{
	public class LVCheckBox : System.Windows.Forms.CheckBox
	{
	}
}
