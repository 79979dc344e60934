namespace RaltaLia.CyriNia
{
	public class DurationForm : RaltaLia.Windows.Forms.LVForm
	{
	}
}
