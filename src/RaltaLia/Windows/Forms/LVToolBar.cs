namespace RaltaLia.Windows.Forms
{
	/// <summary>
	/// The tool bar of a module window.
	/// </summary>
	public class LVToolBar : System.Windows.Forms.ToolBar
	{
	}
}
