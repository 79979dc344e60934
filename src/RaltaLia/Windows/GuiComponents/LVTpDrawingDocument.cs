using System;

namespace RaltaLia.Windows.GuiComponents
{
	/// <summary>
	/// A diagram document with test points where probes are placed.
	/// </summary>
	public class LVTpDrawingDocument : LVDrawingDocument
	{
		/// <summary>
		/// Sets up the test points of the diagram; derived documents give each one its number
		/// and the instruments it serves first.
		/// </summary>
		protected virtual void PrepareTps()
		{
		}

		protected virtual void OnDockedProbe(object sender, EventArgs e)
		{
		}

		protected virtual void OnUnDockedProbe(object sender, EventArgs e)
		{
		}
	}
}
