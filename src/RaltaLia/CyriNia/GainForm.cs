namespace RaltaLia.CyriNia
{
	public class GainForm : RaltaLia.Windows.Forms.LVForm
	{
	}
}
