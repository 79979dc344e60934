using System.Drawing;

namespace RaltaLia.CyriNia.Properties
{
	/// <summary>
	/// The images of the trainer's diagrams, embedded as
	/// RaltaLia.CyriNia.Properties.Resources.&lt;name&gt;.png.
	/// </summary>
	internal class Resources
	{
		/// <summary>
		/// The logo placed on the device's bays in the connection diagrams.
		/// </summary>
		internal static Bitmap zalleviaRTM
		{
			get { return GetBitmap("zalleviaRTM"); }
		}

		/// <summary>
		/// The computer drawn in the connection diagrams.
		/// </summary>
		internal static Bitmap PC
		{
			get { return GetBitmap("PC"); }
		}

		private static Bitmap GetBitmap(string name)
		{
			return new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("RaltaLia.CyriNia.Properties.Resources." + name + ".png"));
		}
	}
}
