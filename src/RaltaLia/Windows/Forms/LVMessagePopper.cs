using System;
using System.Drawing;
using System.Windows.Forms;

namespace RaltaLia.Windows.Forms
{
	/// <summary>
	/// A small window that tells the user what a long operation is doing while it runs. It
	/// does not wait for the user: <see cref="Show"/> opens it (or changes its message),
	/// <see cref="SetMessage"/> changes the message of the open window and <see cref="Close"/>
	/// closes it. Each call paints the window at once, so it shows even while the caller keeps
	/// the user interface thread busy.
	/// </summary>
	public class LVMessagePopper
	{
		private static Form mWindow;
		private static Label mLabel;

		private LVMessagePopper()
		{
		}

		/// <summary>
		/// Opens the window with <paramref name="message"/>, or shows the message in the window already open.
		/// </summary>
		public static void Show(string message)
		{
			if (mWindow != null && mWindow.InvokeRequired)
			{
				mWindow.Invoke(new ShowCallback(Show), new object[] { message });
				return;
			}
			if (mWindow == null || mWindow.IsDisposed)
			{
				mWindow = new Form();
				mLabel = new Label();
				mLabel.Dock = DockStyle.Fill;
				mLabel.TextAlign = ContentAlignment.MiddleCenter;
				mWindow.Controls.Add(mLabel);
				mWindow.ClientSize = new Size(320, 80);
				mWindow.ControlBox = false;
				mWindow.FormBorderStyle = FormBorderStyle.FixedDialog;
				mWindow.ShowInTaskbar = false;
				mWindow.StartPosition = FormStartPosition.CenterScreen;
				mWindow.TopMost = true;
			}
			mLabel.Text = message;
			mWindow.Show();
			mWindow.Refresh();
		}

		/// <summary>
		/// Shows <paramref name="message"/> in the open window; with no window open it does nothing.
		/// </summary>
		public static void SetMessage(string message)
		{
			if (mWindow == null || mWindow.IsDisposed)
			{
				return;
			}
			if (mWindow.InvokeRequired)
			{
				mWindow.Invoke(new ShowCallback(SetMessage), new object[] { message });
				return;
			}
			mLabel.Text = message;
			mWindow.Refresh();
		}

		/// <summary>
		/// Closes the window; with no window open it does nothing.
		/// </summary>
		public static void Close()
		{
			if (mWindow == null || mWindow.IsDisposed)
			{
				return;
			}
			if (mWindow.InvokeRequired)
			{
				mWindow.Invoke(new CloseCallback(Close));
				return;
			}
			mWindow.Close();
			mWindow = null;
		}

		private delegate void ShowCallback(string message);

		private delegate void CloseCallback();
	}
}
