namespace RaltaLia
{
	/// <summary>
	/// Accepts a text made only of the digits 0 and 1; an empty text is accepted only when asked.
	/// </summary>
	public class BinaryNumberValidator : IValidater
	{
		private bool mRefuseEmpty;

		public BinaryNumberValidator()
			: this(false)
		{
		}

		/// <param name="refuseEmpty">true to refuse a text with no digit.</param>
		public BinaryNumberValidator(bool refuseEmpty)
		{
			mRefuseEmpty = refuseEmpty;
		}

		public bool Validate(object value)
		{
			string text = value as string;
			if (text == null)
			{
				return false;
			}
			if (text.Length == 0)
			{
				return !mRefuseEmpty;
			}
			foreach (char c in text)
			{
				if (c != '0' && c != '1')
				{
					return false;
				}
			}
			return true;
		}
	}
}
