using System;

namespace RaltaLia
{
	/// <summary>
	/// Accepts a value of the given type, or one that converts to it.
	/// </summary>
	public class LVTypeValidater : IValidater
	{
		protected Type mType;

		public LVTypeValidater(Type type)
		{
			mType = type;
		}

		public bool Validate(object value)
		{
			if (value == null)
			{
				return !mType.IsValueType;
			}
			if (mType.IsInstanceOfType(value))
			{
				return true;
			}
			try
			{
				LVSetting.Convert(value, mType);
				return true;
			}
			catch
			{
				return false;
			}
		}
	}
}
