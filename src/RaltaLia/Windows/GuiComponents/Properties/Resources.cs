using System.Drawing;

namespace RaltaLia.Windows.GuiComponents.Properties
{
	/// <summary>
	/// The pictures the instruments print, each embedded as
	/// "RaltaLia.Windows.GuiComponents.Properties.Resources.&lt;name&gt;.png".
	/// </summary>
	internal class Resources
	{
		private Resources()
		{
		}

		/// <summary>
		/// Gets the logo printed in the corner of an instrument's page.
		/// </summary>
		internal static Bitmap zalleviaLogo
		{
			get { return new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("RaltaLia.Windows.GuiComponents.Properties.Resources.zalleviaLogo.png")); }
		}
	}
}
