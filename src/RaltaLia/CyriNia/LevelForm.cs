namespace RaltaLia.CyriNia
{
	public class LevelForm : RaltaLia.Windows.Forms.LVForm
	{
	}
}
