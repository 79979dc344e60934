namespace RaltaLia.Windows.Forms
{
	/// <summary>
	/// A tool strip of the suite's windows.
	/// </summary>
	public class LVToolStrip : System.Windows.Forms.ToolStrip
	{
	}
}
