using RaltaLia.Windows.Forms;

namespace RaltaLia.CyriNia
{
	/// <summary>
	/// The window a document opens to set a gain with a knob or by typing it.
	/// </summary>
	public class GainForm : LVKnobForm
	{
	}
}
