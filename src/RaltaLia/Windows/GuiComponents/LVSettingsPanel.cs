using System;
using RaltaLia.Localization;
using RaltaLia.Windows.Forms;

namespace RaltaLia.Windows.GuiComponents
{
	/// <summary>
	/// A dockable panel that shows settings in a property grid.
	/// </summary>
	public class LVSettingsPanel : RaltaLia.DockContent
	{
		/// <summary>
		/// Builds the property bag the grid shows.
		/// </summary>
		protected virtual PropertyBag InitializePropertyGrid()
		{
			return null;
		}
	}
}
