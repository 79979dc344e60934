namespace RaltaLia.CyriNia
{
	public class FrequencyForm : RaltaLia.Windows.Forms.LVForm
	{
	}
}
