using System.Windows.Forms;

namespace RaltaLia
{
	/// <summary>
	/// The window shown while a program starts; closed before a start-up message is shown.
	/// </summary>
	public class LVSplasher
	{
		private static Form mSplash;

		private LVSplasher()
		{
		}

		/// <summary>
		/// Shows <paramref name="splash"/> until <see cref="Close"/>.
		/// </summary>
		public static void Show(Form splash)
		{
			Close();
			mSplash = splash;
			mSplash.Show();
			Application.DoEvents();
		}

		/// <summary>
		/// Closes the start-up window, if one is shown.
		/// </summary>
		public static void Close()
		{
			if (mSplash != null)
			{
				mSplash.Close();
				mSplash = null;
			}
		}
	}
}
