using System;
using System.Reflection;
using WeifenLuo.WinFormsUI.Docking;

namespace RaltaLia.Windows.GuiComponents
{
	/// <summary>
	/// The look of the module windows' dock panels: the docking library's own default theme,
	/// which the library keeps internal, taken over whole (its extender factories, skin,
	/// colours, images and painting).
	/// </summary>
	public class LVDockPanelTheme : ThemeBase
	{
		public LVDockPanelTheme()
		{
			Type type = typeof(DockPanel).Assembly.GetType("WeifenLuo.WinFormsUI.Docking.DefaultTheme", true);
			ThemeBase theme = (ThemeBase)Activator.CreateInstance(type, true);
			foreach (PropertyInfo property in typeof(DockPanelExtender).GetProperties(BindingFlags.Public | BindingFlags.Instance))
			{
				if (property.CanRead && property.CanWrite)
				{
					property.SetValue(Extender, property.GetValue(theme.Extender, null), null);
				}
			}
			Skin = theme.Skin;
			ColorPalette = theme.ColorPalette;
			ImageService = theme.ImageService;
			PaintingService = theme.PaintingService;
		}
	}
}
