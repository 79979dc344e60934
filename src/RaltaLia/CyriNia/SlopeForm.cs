namespace RaltaLia.CyriNia
{
	public class SlopeForm : RaltaLia.Windows.Forms.LVForm
	{
	}
}
