using System.ComponentModel;

namespace RaltaLia
{
	/// <summary>
	/// Edits a float in a property grid; each mouse wheel notch over its row steps it by a hundredth.
	/// </summary>
	public class IncCentiFloatTypeConverter : LVFloatTypeConverter, IPropertyEventReceiver
	{
		public void MouseWheel(int delta, int x, int y, PropertyDescriptor descriptor, PropertySpec spec, bool ctrl)
		{
			IncStep.Wheel(delta, descriptor, spec, 0.01);
		}
	}
}
