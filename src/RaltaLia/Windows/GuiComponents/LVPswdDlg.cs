namespace RaltaLia.Windows.GuiComponents
{
	public class LVPswdDlg : RaltaLia.Windows.Forms.LVForm
	{
	}
}
