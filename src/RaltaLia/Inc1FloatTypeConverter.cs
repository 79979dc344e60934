using System.ComponentModel;

namespace RaltaLia
{
	/// <summary>
	/// Edits a float in a property grid; each mouse wheel notch over its row steps it by one.
	/// </summary>
	public class Inc1FloatTypeConverter : LVFloatTypeConverter, IPropertyEventReceiver
	{
		public void MouseWheel(int delta, int x, int y, PropertyDescriptor descriptor, PropertySpec spec, bool ctrl)
		{
			IncStep.Wheel(delta, descriptor, spec, 1);
		}
	}
}
