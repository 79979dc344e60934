namespace RaltaLia.Windows.Forms
{
	/// <summary>
	/// A page of an <see cref="LVTabControl"/>.
	/// </summary>
	public class LVTabPage : System.Windows.Forms.TabPage
	{
	}
}
