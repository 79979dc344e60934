namespace RaltaLia.Windows.Forms
{
	public class LVModuleMenu : System.Windows.Forms.MainMenu
	{
	}
}
