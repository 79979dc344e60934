namespace RaltaLia.Windows.GuiComponents
{
	/// <summary>
	/// A dockable document that shows a diagram.
	/// </summary>
	public class LVDrawingDocument : RaltaLia.DockContent
	{
		/// <summary>
		/// Sets up the display panel once a derived document has created it.
		/// </summary>
		protected virtual void InitializeControl()
		{
		}
	}
}
