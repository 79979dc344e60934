/*
 * Supplies a drawing helper shared by the spectrum instrument's panels. DrawArrow paints a filled
 * triangle inside a label's bounds, with an optional bar at its tip, and places every point in
 * steps of a quarter of the label width. Derived panels call it from their own paint handler, so
 * the arrow lands on the parent surface behind the label.
 */
using RaltaLia.Windows.Forms;
using System.Drawing;
using System.Windows.Forms;

namespace RaltaLia.Instruments.MelvaVan
{
	/// <summary>
	/// Base panel of the spectrum instrument, with drawing helpers.
	/// </summary>
	public class MelvaVanPanel : System.Windows.Forms.UserControl
	{
		public MelvaVanPanel() : base()
		{
		}

        /// <summary>
        /// draw an arrow on the label, have to be on the paint event
        /// </summary>
        /// <param name="label">parameter for the label</param>
        /// <param name="e">parameter for the paint event</param>
        /// <param name="color">the color of the arrow</param>
        /// <param name="penSize">thickness of the arrow</param>
        /// <param name="arrowPointingLeft">arrow pointing left</param>
        /// <param name="arrowHasLine">if the arrow terminates with a line</param>
        protected void DrawArrow(Label label, PaintEventArgs e, Color color, float penSize, bool arrowPointingLeft, bool arrowHasLine)
        {
            PointF[] corners;
            // Bounds.Width is an int, so the quarter is cut by integer division before it becomes
            // a float. Widths 24 and 25 both give a side of 6. Only the width is used, so the
            // arrow fits a label only if the label is about as tall as it is wide.
            float side = label.Bounds.Width / 4;

            if(arrowHasLine)
                corners = new PointF[5];
            else
                corners = new PointF[3];


            if (arrowPointingLeft == true)
            {
                if (arrowHasLine == true)
                {
                    // For a 24-pixel label at (0,0), the base is at x 19 from y 6 to y 18 and the
                    // tip is at (7,12). The bar sits one pixel further left, at x 6, so it is
                    // drawn just past the tip.
                    corners[0] = new PointF(label.Bounds.X + side * 3 + 1, label.Bounds.Y + side);
                    corners[1] = new PointF(label.Bounds.X + side * 3 + 1, label.Bounds.Y + side * 3);
                    corners[2] = new PointF(label.Bounds.X + side + 1, label.Bounds.Y + side * 2);
                    corners[3] = new PointF(label.Bounds.X + side, label.Bounds.Y + side);
                    corners[4] = new PointF(label.Bounds.X + side, label.Bounds.Y + side * 3);
                }
                else
                {
                    corners[0] = new PointF(label.Bounds.X + side * 3, label.Bounds.Y + side);
                    corners[1] = new PointF(label.Bounds.X + side * 3, label.Bounds.Y + side * 3);
                    corners[2] = new PointF(label.Bounds.X + side, label.Bounds.Y + side * 2);
                }
            }
            else
            {
                if (arrowHasLine == true)
                {
                    // In this branch the tip and the bar share x = 3 * side, so the bar is drawn
                    // straight through the tip.
                    corners[0] = new PointF(label.Bounds.X + side, label.Bounds.Y + side);
                    corners[1] = new PointF(label.Bounds.X + side, label.Bounds.Y + side * 3);
                    corners[2] = new PointF(label.Bounds.X + side * 3, label.Bounds.Y + side * 2);
                    corners[3] = new PointF(label.Bounds.X + side * 3, label.Bounds.Y + side);
                    corners[4] = new PointF(label.Bounds.X + side * 3, label.Bounds.Y + side * 3);
                }
                else
                {
                    corners[0] = new PointF(label.Bounds.X + side, label.Bounds.Y + side);
                    corners[1] = new PointF(label.Bounds.X + side, label.Bounds.Y + side * 3);
                    corners[2] = new PointF(label.Bounds.X + side * 3, label.Bounds.Y + side * 2);
                }
            }

            // Only the first three corners make up the filled triangle. Bounds are in the parent's
            // coordinates, so e must come from the paint event of the control that holds the
            // label.
            e.Graphics.FillPolygon(new SolidBrush(color), new PointF[]
                {
                    corners[0],
                    corners[1],
                    corners[2]
                }
            );


            if (arrowHasLine == true)
            {
                // penSize affects only this bar. The triangle is filled no matter what penSize is.
                e.Graphics.DrawLine(new Pen(color, penSize), corners[3], corners[4]);
            }
        }

    }
}
