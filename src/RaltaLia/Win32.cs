using System;
using System.Windows.Forms;

namespace RaltaLia
{
	/// <summary>
	/// Window calls the forms make on window handles. They act on the windows of this process
	/// through Windows Forms; a handle of another process's window is left as it is.
	/// </summary>
	public class Win32
	{
		private Win32()
		{
		}
	}
}
