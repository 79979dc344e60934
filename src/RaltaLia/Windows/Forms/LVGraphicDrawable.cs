using System.Drawing;

namespace RaltaLia.Windows.Forms
{
	/// <summary>
	/// Something drawn on a graphic panel.
	/// </summary>
	public class LVGraphicDrawable
	{
		public virtual void Draw(Graphics g)
		{
		}
	}
}
