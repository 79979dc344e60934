using System.ComponentModel;

namespace RaltaLia
{
	/// <summary>
	/// Edits an int in a property grid; each mouse wheel notch over its row steps it by ten.
	/// </summary>
	public class IncTenIntTypeConverter : Int32Converter, IPropertyEventReceiver
	{
		public void MouseWheel(int delta, int x, int y, PropertyDescriptor descriptor, PropertySpec spec, bool ctrl)
		{
			IncStep.Wheel(delta, descriptor, spec, 10);
		}
	}
}
