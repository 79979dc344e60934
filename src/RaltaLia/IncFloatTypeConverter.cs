using System.ComponentModel;

namespace RaltaLia
{
	/// <summary>
	/// Edits a float in a property grid; each mouse wheel notch over its row steps it by a tenth.
	/// </summary>
	public class IncFloatTypeConverter : LVFloatTypeConverter, IPropertyEventReceiver
	{
		public void MouseWheel(int delta, int x, int y, PropertyDescriptor descriptor, PropertySpec spec, bool ctrl)
		{
			IncStep.Wheel(delta, descriptor, spec, 0.1);
		}
	}
}
