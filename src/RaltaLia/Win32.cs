using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace RaltaLia
{
	/// <summary>
	/// The window calls the forms make on window handles. They act on the windows of this process
	/// through Windows Forms; a handle that is not a window of this process is left as it is.
	/// </summary>
	public class Win32
	{
		/// <summary>Index of the owner window for <see cref="SetWindowLong"/>.</summary>
		public const int GWW_HWNDPARENT = -8;

		/// <summary>Action of <see cref="SystemParametersInfo"/> that reads the window metrics.</summary>
		public const uint SPI_GETNONCLIENTMETRICS = 0x0029;

		/// <summary>Insert-after value that keeps a window in front of the others.</summary>
		internal const int HWND_TOPMOST = -1;

		[Flags]
		public enum SetWindowPosFlags : uint
		{
			SWP_NOSIZE = 0x0001,
			SWP_NOMOVE = 0x0002,
			SWP_SHOWWINDOW = 0x0040
		}

		/// <summary>
		/// The window metrics <see cref="SystemParametersInfo"/> fills.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		public struct NONCLIENTMETRICS
		{
			public int cbSize;
			public object lfCaptionFont;
		}

		private Win32()
		{
		}

		/// <summary>
		/// Places the window <paramref name="hWnd"/>: in front of the others when
		/// <paramref name="hWndInsertAfter"/> is a topmost value, moved and sized unless the flags
		/// keep them, shown when asked.
		/// </summary>
		public static bool SetWindowPos(uint hWnd, int hWndInsertAfter, int x, int y, int cx, int cy, uint flags)
		{
			Form form = Control.FromHandle(new IntPtr(hWnd)) as Form;
			if (form == null)
			{
				return false;
			}
			if (hWndInsertAfter == HWND_TOPMOST)
			{
				form.TopMost = true;
			}
			if ((flags & (uint)SetWindowPosFlags.SWP_NOMOVE) == 0)
			{
				form.Location = new System.Drawing.Point(x, y);
			}
			if ((flags & (uint)SetWindowPosFlags.SWP_NOSIZE) == 0)
			{
				form.Size = new System.Drawing.Size(cx, cy);
			}
			if ((flags & (uint)SetWindowPosFlags.SWP_SHOWWINDOW) != 0)
			{
				form.Show();
			}
			return true;
		}

		/// <summary>
		/// With <see cref="GWW_HWNDPARENT"/>, gives the window <paramref name="hWnd"/> the owner
		/// <paramref name="value"/> (none for zero) and returns the handle of the previous owner.
		/// </summary>
		public static IntPtr SetWindowLong(IntPtr hWnd, int index, IntPtr value)
		{
			Form form = Control.FromHandle(hWnd) as Form;
			if (form == null || index != GWW_HWNDPARENT)
			{
				return IntPtr.Zero;
			}
			IntPtr previous = form.Owner != null ? form.Owner.Handle : IntPtr.Zero;
			form.Owner = Control.FromHandle(value) as Form;
			return previous;
		}

		/// <summary>
		/// Activates the window <paramref name="hWnd"/>.
		/// </summary>
		public static void SetActiveWindow(long hWnd)
		{
			Form form = Control.FromHandle(new IntPtr(hWnd)) as Form;
			if (form != null)
			{
				form.Activate();
			}
		}

		/// <summary>
		/// Gives the focus to the window <paramref name="hWnd"/>.
		/// </summary>
		public static void SetFocus(long hWnd)
		{
			Control control = Control.FromHandle(new IntPtr(hWnd));
			if (control != null)
			{
				control.Focus();
			}
		}

		/// <summary>
		/// Reads system metrics. There is no system metrics store here, so it answers false and
		/// the caller keeps its own default.
		/// </summary>
		public static bool SystemParametersInfo(uint action, int size, ref NONCLIENTMETRICS metrics, int winIni)
		{
			return false;
		}
	}
}
