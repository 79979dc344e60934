// Stand-in: the software update check asks a vendor server that cannot be reached from here.
// It checks nothing and says so; it never reports the software as up to date.
using System.Diagnostics;
using System.Windows.Forms;

namespace RaltaLia.Util
{
	/// <summary>
	/// Stand-in for the check for a newer version of a program.
	/// </summary>
	public class LVSoftwareUpdater
	{
		/// <summary>
		/// Reports that no update server is reachable, in a message box when
		/// <paramref name="showMessages"/> is true, else in the trace.
		/// </summary>
		public static void CheckForUpdate(bool showMessages, string productName, string productVersion)
		{
			string message = "No update server is reachable: updates of " + productName + " " + productVersion + " cannot be checked.";
			Trace.WriteLine("LVSoftwareUpdater : " + message);
			if (showMessages)
			{
				MessageBox.Show(message, productName, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}
	}
}
