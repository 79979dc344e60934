using System.ComponentModel;

namespace RaltaLia
{
	/// <summary>
	/// A type converter that also acts on the mouse over the property grid row it edits.
	/// </summary>
	public interface IPropertyEventReceiver
	{
		/// <summary>
		/// Steps the value of <paramref name="spec"/> by <paramref name="delta"/> wheel notches
		/// (negative towards the user); <paramref name="x"/>, <paramref name="y"/> give the mouse
		/// position over the grid and <paramref name="ctrl"/> tells whether Ctrl is held.
		/// </summary>
		void MouseWheel(int delta, int x, int y, PropertyDescriptor descriptor, PropertySpec spec, bool ctrl);
	}
}
