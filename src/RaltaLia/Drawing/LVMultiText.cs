using System.Drawing;
using System.Drawing.Drawing2D;

namespace RaltaLia.Drawing
{
	/// <summary>
	/// A text of one or more lines in a rectangle of a diagram, written in its fill colour
	/// (black at first). Unless told otherwise, its text is translated with the diagram.
	/// </summary>
	public class LVMultiText : LVVectorObject
	{
		private string mText;
		private bool mDoTranslation = true;

		public LVMultiText(RectangleF rect, string text)
			: base(new PointF[] { rect.Location, new PointF(rect.Right, rect.Bottom) })
		{
			mText = text;
			FillColor = Color.Black;
		}

		/// <summary>
		/// Gets or sets the text; a line break starts a new line.
		/// </summary>
		public string Text
		{
			get { return mText; }
			set
			{
				mText = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets whether a language change translates the text.
		/// </summary>
		public bool DoTranslation
		{
			get { return mDoTranslation; }
			set { mDoTranslation = value; }
		}

		protected override void DrawShape(Graphics g, Matrix toScreen)
		{
			if (mText != null)
			{
				DrawText(g, toScreen, Bounds, mText, FillColor);
			}
		}
	}
}
