using System.Windows.Forms;

namespace RaltaLia
{
	/// <summary>
	/// Reaches the main window of an instrument program from another process. Close,
	/// SetLanguage and ResetSettings act on the window's own thread: a call from another thread
	/// returns once the work is queued there.
	/// </summary>
	public interface IWindowsFormProxy
	{
		/// <summary>
		/// Sets the window that owns the instrument's window.
		/// </summary>
		Form Owner { set; }

		void Show();

		void Close();

		void Activate();

		/// <summary>
		/// Puts the instrument's window in <paramref name="language"/>.
		/// </summary>
		void SetLanguage(string language);

		/// <summary>
		/// Puts the instrument's settings back to their defaults.
		/// </summary>
		void ResetSettings();

		/// <summary>
		/// Gets the instrument's window itself.
		/// </summary>
		object GetRealObject();
	}
}
