using System;
using System.Globalization;
using System.Windows.Forms;

namespace RaltaLia.Windows.Forms
{
	/// <summary>
	/// A text box for a number. Typing is limited to the digits of <see cref="BaseMode"/>, a
	/// leading minus sign when <see cref="AllowNegative"/> and one decimal separator (point or
	/// comma) when <see cref="AllowFloat"/> in base 10. <see cref="NumericValue"/> reads the
	/// text as a number and writes a number as text, in the format <see cref="ValueMask"/>
	/// when one is given.
	/// </summary>
	public class LVNumericTextBox : TextBox
	{
		private bool mAllowFloat = true;
		private bool mAllowNegative = true;
		private int mBaseMode = 10;
		private string mValueMask = "";

		#region Properties
		/// <summary>
		/// Gets or sets whether a decimal separator may be typed.
		/// </summary>
		public bool AllowFloat
		{
			get { return mAllowFloat; }
			set { mAllowFloat = value; }
		}

		/// <summary>
		/// Gets or sets whether a minus sign may be typed.
		/// </summary>
		public bool AllowNegative
		{
			get { return mAllowNegative; }
			set { mAllowNegative = value; }
		}

		/// <summary>
		/// Gets or sets the base the number is written in: 2, 8, 10 or 16.
		/// </summary>
		public int BaseMode
		{
			get { return mBaseMode; }
			set { mBaseMode = value; }
		}

		/// <summary>
		/// Gets or sets the format a base 10 number is written with, such as "0.00"; empty for the plain form.
		/// </summary>
		public string ValueMask
		{
			get { return mValueMask; }
			set { mValueMask = value != null ? value : ""; }
		}

		/// <summary>
		/// Gets the number the text holds (0 for an empty text, a lone sign or a text that is not
		/// a number), or writes a number as the text. A number written in a base other than 10
		/// loses its fraction.
		/// </summary>
		public float NumericValue
		{
			get { return Parse(Text); }
			set { Text = Format(value); }
		}
		#endregion

		#region Conversion
		/// <summary>
		/// Reads <paramref name="text"/> as a number in <see cref="BaseMode"/>.
		/// </summary>
		private float Parse(string text)
		{
			text = text.Trim();
			if (text.Length == 0 || text == "-")
			{
				return 0;
			}
			try
			{
				if (mBaseMode == 10)
				{
					return float.Parse(text.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture);
				}
				bool negative = text.StartsWith("-");
				long value = Convert.ToInt64(negative ? text.Substring(1) : text, mBaseMode);
				return negative ? -value : value;
			}
			catch (FormatException)
			{
				return 0;
			}
			catch (OverflowException)
			{
				return 0;
			}
		}

		/// <summary>
		/// Writes <paramref name="value"/> in <see cref="BaseMode"/>.
		/// </summary>
		private string Format(float value)
		{
			if (mBaseMode == 10)
			{
				return mValueMask.Length > 0 ? value.ToString(mValueMask, CultureInfo.InvariantCulture) : value.ToString(CultureInfo.InvariantCulture);
			}
			long whole = (long)value;
			string digits = Convert.ToString(Math.Abs(whole), mBaseMode).ToUpper(CultureInfo.InvariantCulture);
			return whole < 0 ? "-" + digits : digits;
		}
		#endregion

		/// <summary>
		/// Refuses the characters that cannot be part of the number at the caret.
		/// </summary>
		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			if (!char.IsControl(e.KeyChar) && !IsAccepted(e.KeyChar))
			{
				e.Handled = true;
			}
			base.OnKeyPress(e);
		}

		private bool IsAccepted(char c)
		{
			string rest = Text.Remove(SelectionStart, SelectionLength);
			if (c == '-')
			{
				return mAllowNegative && SelectionStart == 0 && !rest.StartsWith("-");
			}
			if (c == '.' || c == ',')
			{
				return mAllowFloat && mBaseMode == 10 && rest.IndexOf('.') < 0 && rest.IndexOf(',') < 0;
			}
			if (SelectionStart == 0 && rest.StartsWith("-"))
			{
				return false;
			}
			int digit = -1;
			if (c >= '0' && c <= '9')
			{
				digit = c - '0';
			}
			else if (c >= 'a' && c <= 'z')
			{
				digit = c - 'a' + 10;
			}
			else if (c >= 'A' && c <= 'Z')
			{
				digit = c - 'A' + 10;
			}
			return digit >= 0 && digit < mBaseMode;
		}
	}
}
