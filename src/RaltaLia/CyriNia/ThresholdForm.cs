namespace RaltaLia.CyriNia
{
	public class ThresholdForm : RaltaLia.Windows.Forms.LVForm
	{
	}
}
