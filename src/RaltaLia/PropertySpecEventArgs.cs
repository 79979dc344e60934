using System;

namespace RaltaLia
{
	/// <summary>
	/// Carries the property a <see cref="PropertyBag"/> reads or writes, and its value.
	/// </summary>
	public class PropertySpecEventArgs : EventArgs
	{
		private PropertySpec mProperty;
		private object mValue;

		public PropertySpecEventArgs(PropertySpec property, object value)
		{
			mProperty = property;
			mValue = value;
		}

		public PropertySpec Property
		{
			get { return mProperty; }
		}

		/// <summary>
		/// Gets or sets the value: a reader of the bag sets the value read, a writer gets the value to write.
		/// </summary>
		public object Value
		{
			get { return mValue; }
			set { mValue = value; }
		}
	}
}
