namespace RaltaLia.Windows.GuiComponents
{
	public class LVInteractiveDisplayPanel : LVAdvancedDisplayPanel
	{
		public class LVProbeImage
		{
		}
	}
}
