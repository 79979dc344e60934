namespace RaltaLia.Windows.Forms
{
	public class LVAboutForm : LVForm
	{
	}
}
