/*
 * Draws the grid of a constellation diagram onto a Graphics surface for 0 to 8 bits, chosen by
 * NbBits and DisplayMode. Position is given in axis units: its corner (X, Y) and far corner (X +
 * Width, Y + Height) bound the outermost lattice points. Each helper passes every axis value
 * through GetImgDataFromAxisData of the matching LVGraphicAxis to get integer drawing coordinates,
 * then draws with mPen. Position mode draws lines through the lattice points, while Limit mode
 * draws the cell boundaries around them, half a cell beyond Position on every side. For NbBits 1
 * to 8 the count of points or closed cells is 2 to the power of NbBits: even counts from 4 use a
 * full square lattice, and the other counts use shapes built by hand with cells left out.
 */
using RaltaLia.Windows.Forms;
using System.Drawing;

namespace RaltaLia.Instruments.JalriTix
{
    /// <summary>
    /// Keeps no drawing state beyond the four settings below; every Draw recomputes all coordinates
    /// from them, so a change to Position or an axis shows on the next Draw.
    /// </summary>
    public class LVGraphicConstellationGrid : LVGraphicDrawable
    {
        /// <summary>
        /// Limit is the enum's default value, so a new grid starts in Limit mode.
        /// </summary>
        public enum ConstellationDisplayMode { Limit, Position };

        /// <summary>
        /// Stays 0 on a new instance, which makes Draw draw nothing; the setter keeps it within
        /// 0..8, the range that Draw's switches handle.
        /// </summary>
        protected int nbBits;
        /// <summary>
        /// Out-of-range values are clamped rather than rejected: setting -3 stores 0 and setting 12
        /// stores 8.
        /// </summary>
        public int NbBits
        {
            get { return nbBits; }
            set
            {
                if (value < 0) { nbBits = 0; return; }
                if (value > 8) { nbBits = 8; return; }
                nbBits = value;
            }
        }

        protected ConstellationDisplayMode displayMode;
        public ConstellationDisplayMode DisplayMode
        {
            get { return displayMode; }
            set { displayMode = value; }
        }

        /// <summary>
        /// In axis units, not drawing units: (X, Y) is the first lattice point and (X + Width, Y +
        /// Height) the last, and every helper divides Width and Height into the steps of its grid.
        /// </summary>
        protected RectangleF position;
        public RectangleF Position
        {
            get { return position; }
            set { position = value; }
        }

        /// <summary>
        /// Must be set before Draw whenever NbBits is above 0, because every helper except the
        /// 0-bit ones calls it for each X value.
        /// </summary>
        protected LVGraphicAxis horizontalAxis;
        public LVGraphicAxis HorizontalAxis
        {
            get { return horizontalAxis; }
            set { horizontalAxis = value; }
        }

        /// <summary>
        /// Must be set under the same condition as the horizontal axis, because the helpers call it
        /// for each Y value.
        /// </summary>
        protected LVGraphicAxis verticalAxis;
        public LVGraphicAxis VerticalAxis
        {
            get { return verticalAxis; }
            set { verticalAxis = value; }
        }

        /// <summary>
        /// Leaves every setting at its default: 0 bits, Limit mode, an empty Position and no axes.
        /// </summary>
        public LVGraphicConstellationGrid() : base()
        {
        }

        /// <summary>
        /// Chooses a helper first by mode, then by bit count; 4, 6 and 8 bits share the
        /// square-lattice helpers with 4, 8 and 16 lines per side, since 4x4, 8x8 and 16x16 give
        /// 16, 64 and 256 points.
        /// </summary>
        public override void Draw(System.Drawing.Graphics g)
        {
            // Any mode other than Limit takes the Position branch.
            if (displayMode == ConstellationDisplayMode.Limit)
            {
                switch (nbBits)
                {
                    case 0: DrawLimit0(g); break;
                    case 1: DrawLimit1(g); break;
                    case 2: DrawLimit2(g); break;
                    case 3: DrawLimit3(g); break;
                    case 4: DrawLimitGrid(g, 4); break;
                    case 5: DrawLimit5(g); break;
                    case 6: DrawLimitGrid(g, 8); break;
                    case 7: DrawLimit7(g); break;
                    case 8: DrawLimitGrid(g, 16); break;
                    // Reached only if a subclass writes nbBits directly with a value outside 0..8;
                    // nothing is drawn then.
                    default: break;
                }
            }
            else
            {
                switch (nbBits)
                {
                    case 0: DrawPosition0(g); break;
                    case 1: DrawPosition1(g); break;
                    case 2: DrawPosition2(g); break;
                    case 3: DrawPosition3(g); break;
                    case 4: DrawPositionGrid(g, 4); break;
                    case 5: DrawPosition5(g); break;
                    case 6: DrawPositionGrid(g, 8); break;
                    case 7: DrawPosition7(g); break;
                    case 8: DrawPositionGrid(g, 16); break;
                    default: break;
                }
            }
        }

        /// <summary>
        /// Zero bits draws nothing and never touches the axes, so this setting can be drawn even
        /// while the axes are unset.
        /// </summary>
        protected void DrawLimit0(System.Drawing.Graphics g)
        {
        }

        protected void DrawPosition0(Graphics g)
        {
        }

        /// <summary>
        /// Draws two closed cells of size Width by Height, centred on (X, Y) and (X + Width, Y +
        /// Height), plus the full centre cross; the outer edges of the other two quadrants are left
        /// out. With X = 0 and Width = 2, iXmin = -1, iXmid = 1 and iXmax = 3, so the cells span
        /// -1..1 and 1..3 around points 0 and 2.
        /// </summary>
        protected void DrawLimit1(Graphics g)
        {
            Point p1, p2;
            // Each boundary sits half a step (Width / 2 or Height / 2) from a lattice point; the
            // values are converted once here and the lines below reuse these six coordinates.
            int iXmin = horizontalAxis.GetImgDataFromAxisData(position.X - (float)(position.Width / 2));
            int iYmin = verticalAxis.GetImgDataFromAxisData(position.Y - (float)(position.Height / 2));
            int iXmid = horizontalAxis.GetImgDataFromAxisData(position.X + (float)(position.Width / 2));
            int iYmid = verticalAxis.GetImgDataFromAxisData(position.Y + (float)(position.Height / 2));
            int iXmax = horizontalAxis.GetImgDataFromAxisData(position.X + position.Width + (float)(position.Width / 2));
            int iYmax = verticalAxis.GetImgDataFromAxisData(position.Y + position.Height + (float)(position.Height / 2));

            //Draw left side
            p1 = new Point(iXmin, iYmin);
            // This side covers only the first cell, from iYmin to iYmid; the second cell is closed
            // by the edge at iXmax further down.
            p2 = new Point(iXmin, iYmid);
            // Each DrawLine runs under a lock on mPen, so other code locking the same object
            // cannot hold it during one line; the lock is not held across the whole grid.
            lock (mPen) { g.DrawLine(mPen, p1, p2); }

            //Draw top
            p2 = new Point(iXmid, iYmin);
            // p1 is still (iXmin, iYmin), so this edge starts from the same corner and stops at
            // iXmid.
            lock (mPen) { g.DrawLine(mPen, p1, p2); }

            //Draw right side
            p1 = new Point(iXmax, iYmax);
            // These two edges start from the opposite corner (iXmax, iYmax) and stop at the
            // middle, closing the second cell.
            p2 = new Point(iXmax, iYmid);
            lock (mPen) { g.DrawLine(mPen, p1, p2); }

            //Draw bottom
            p2 = new Point(iXmid, iYmax);
            lock (mPen) { g.DrawLine(mPen, p1, p2); }

            //Draw the center lines
            p1 = new Point(iXmid, iYmin);
            // The centre lines span the whole outer extent and give both cells their inner edges.
            p2 = new Point(iXmid, iYmax);
            lock (mPen) { g.DrawLine(mPen, p1, p2); }

            p1 = new Point(iXmin, iYmid);
            p2 = new Point(iXmax, iYmid);
            lock (mPen) { g.DrawLine(mPen, p1, p2); }
        }

        /// <summary>
        /// One line from the first lattice point (X, Y) to the last, (X + Width, Y + Height); these
        /// are the two points that DrawLimit1's closed cells surround.
        /// </summary>
        protected void DrawPosition1(Graphics g)
        {
            Point p1 = new Point(horizontalAxis.GetImgDataFromAxisData(position.X), verticalAxis.GetImgDataFromAxisData(position.Y));
            Point p2 = new Point(horizontalAxis.GetImgDataFromAxisData(position.X + position.Width), verticalAxis.GetImgDataFromAxisData(position.Y+ position.Height));
            lock (mPen) { g.DrawLine(mPen, p1, p2); }
        }

        /// <summary>
        /// Uses the same six coordinates as DrawLimit1, but the outer edges run their full length,
        /// giving a closed 2 by 2 grid of cells centred on the four corners of Position.
        /// </summary>
        protected void DrawLimit2(Graphics g)
        {
            Point p1, p2;
            int iXmin = horizontalAxis.GetImgDataFromAxisData(position.X - (float)(position.Width / 2));
            int iYmin = verticalAxis.GetImgDataFromAxisData(position.Y - (float)(position.Height / 2));
            int iXmid = horizontalAxis.GetImgDataFromAxisData(position.X + (float)(position.Width / 2));
            int iYmid = verticalAxis.GetImgDataFromAxisData(position.Y + (float)(position.Height / 2));
            int iXmax = horizontalAxis.GetImgDataFromAxisData(position.X + position.Width + (float)(position.Width / 2));
            int iYmax = verticalAxis.GetImgDataFromAxisData(position.Y + position.Height + (float)(position.Height / 2));

            //Draw left side
            p1 = new Point(iXmin, iYmin);
            p2 = new Point(iXmin, iYmax);
            lock (mPen) { g.DrawLine(mPen, p1, p2); }

            //Draw top
            p2 = new Point(iXmax, iYmin);
            lock (mPen) { g.DrawLine(mPen, p1, p2); }

            //Draw right side
            p1 = new Point(iXmax, iYmax);
            p2 = new Point(iXmax, iYmin);
            lock (mPen) { g.DrawLine(mPen, p1, p2); }

            //Draw bottom
            p2 = new Point(iXmin, iYmax);
            lock (mPen) { g.DrawLine(mPen, p1, p2); }

            //Draw the center lines
            p1 = new Point(iXmid, iYmin);
            p2 = new Point(iXmid, iYmax);
            lock (mPen) { g.DrawLine(mPen, p1, p2); }

            p1 = new Point(iXmin, iYmid);
            p2 = new Point(iXmax, iYmid);
            lock (mPen) { g.DrawLine(mPen, p1, p2); }
        }

        /// <summary>
        /// Draws the outline of Position itself, whose four corners are the four lattice points;
        /// two edges start at (X, Y) and two at (X + Width, Y + Height), each converted directly
        /// from Position.
        /// </summary>
        protected void DrawPosition2(Graphics g)
        {
            //Left side
            Point p1 = new Point(horizontalAxis.GetImgDataFromAxisData(position.X), verticalAxis.GetImgDataFromAxisData(position.Y));
            Point p2 = new Point(horizontalAxis.GetImgDataFromAxisData(position.X), verticalAxis.GetImgDataFromAxisData(position.Y + position.Height));
            lock (mPen) { g.DrawLine(mPen, p1, p2); }

            //Top
            p2 = new Point(horizontalAxis.GetImgDataFromAxisData(position.X + position.Width), verticalAxis.GetImgDataFromAxisData(position.Y));
            lock (mPen) { g.DrawLine(mPen, p1, p2); }

            //Right side
            p1 = new Point(horizontalAxis.GetImgDataFromAxisData(position.X + position.Width), verticalAxis.GetImgDataFromAxisData(position.Y + position.Height));
            p2 = new Point(horizontalAxis.GetImgDataFromAxisData(position.X), verticalAxis.GetImgDataFromAxisData(position.Y + position.Height));
            lock (mPen) { g.DrawLine(mPen, p1, p2); }

            //Bottom
            p2 = new Point(horizontalAxis.GetImgDataFromAxisData(position.X + position.Width), verticalAxis.GetImgDataFromAxisData(position.Y));
            lock (mPen) { g.DrawLine(mPen, p1, p2); }
        }

        /// <summary>
        /// Uses a 4 by 4 lattice of points spaced Width / 3, of which only 8 cells are closed: one
        /// in the first row, three each in the second and third rows, and one in the last. All
        /// boundaries sit on odd sixths: iXmin, iXmid, iXcenter, iXmidLimit and iXmax are X plus
        /// -1, 1, 3, 5 and 7 sixths of Width.
        /// </summary>
        protected void DrawLimit3(Graphics g)
        {
            Point p1, p2;
            int iXmin = horizontalAxis.GetImgDataFromAxisData(position.X - (float)(position.Width / 6));
            int iYmin = verticalAxis.GetImgDataFromAxisData(position.Y - (float)(position.Height / 6));
            int iXmid = horizontalAxis.GetImgDataFromAxisData(position.X + (float)(position.Width / 6));
            int iYmid = verticalAxis.GetImgDataFromAxisData(position.Y + (float)(position.Height / 6));
            int iXcenter = horizontalAxis.GetImgDataFromAxisData(position.X + (float)(3 * (position.Width / 6)));
            int iYcenter = verticalAxis.GetImgDataFromAxisData(position.Y + (float)(3 * (position.Height / 6)));
            int iXmidLimit = horizontalAxis.GetImgDataFromAxisData(position.X + (float)(5 * (position.Width / 6)));
            int iYmidLimit = verticalAxis.GetImgDataFromAxisData(position.Y + (float)(5 * (position.Height / 6)));
            int iXmax = horizontalAxis.GetImgDataFromAxisData(position.X + position.Width + (float)(position.Width / 6));
            int iYmax = verticalAxis.GetImgDataFromAxisData(position.Y + position.Height + (float)(position.Height / 6));

            //Draw top
            p1 = new Point(iXmid, iYmin);
            // Each horizontal line spans only the columns whose cells are closed on one side of
            // it; at iYmin only the segment from 1 to 3 sixths is drawn, the edge of the single
            // cell in the first row.
            p2 = new Point(iXcenter, iYmin);
            lock (mPen) { g.DrawLine(mPen, p1, p2); }

            p1 = new Point(iXmid, iYmid);
            p2 = new Point(iXmax, iYmid);
            lock (mPen) { g.DrawLine(mPen, p1, p2); }

            p1 = new Point(iXmin, iYcenter);
            p2 = new Point(iXmax, iYcenter);
            lock (mPen) { g.DrawLine(mPen, p1, p2); }

            p1 = new Point(iXmin, iYmidLimit);
            p2 = new Point(iXmidLimit, iYmidLimit);
            lock (mPen) { g.DrawLine(mPen, p1, p2); }

            //Draw bottom
            p1 = new Point(iXcenter, iYmax);
            p2 = new Point(iXmidLimit, iYmax);
            lock (mPen) { g.DrawLine(mPen, p1, p2); }

            //Draw vertical lines
            p1 = new Point(iXmin, iYcenter);
            // Vertical lines follow the same rule by column; the line at iXcenter is the only one
            // that spans the whole height, from -1 to 7 sixths.
            p2 = new Point(iXmin, iYmidLimit);
            lock (mPen) { g.DrawLine(mPen, p1, p2); }

            p1 = new Point(iXmid, iYmin);
            p2 = new Point(iXmid, iYmidLimit);
            lock (mPen) { g.DrawLine(mPen, p1, p2); }

            p1 = new Point(iXcenter, iYmin);
            p2 = new Point(iXcenter, iYmax);
            lock (mPen) { g.DrawLine(mPen, p1, p2); }

            p1 = new Point(iXmidLimit, iYmid);
            p2 = new Point(iXmidLimit, iYmax);
            lock (mPen) { g.DrawLine(mPen, p1, p2); }

            p1 = new Point(iXmax, iYmid);
            p2 = new Point(iXmax, iYcenter);
            lock (mPen) { g.DrawLine(mPen, p1, p2); }
        }

        /// <summary>
        /// Draws four 3-point lines through the 8 points that DrawLimit3 encloses, on the lattice X
        /// + k * Width / 3 for k from 0 to 3. Taking k as column and row, row 1 runs columns 1..3,
        /// row 2 runs columns 0..2, column 1 runs rows 0..2 and column 2 runs rows 1..3.
        /// </summary>
        protected void DrawPosition3(Graphics g)
        {
            Point p1, p2;
            int iXmin = horizontalAxis.GetImgDataFromAxisData(position.X);
            int iYmin = verticalAxis.GetImgDataFromAxisData(position.Y);
            int iXmid = horizontalAxis.GetImgDataFromAxisData(position.X + (float)(position.Width / 3));
            int iYmid = verticalAxis.GetImgDataFromAxisData(position.Y + (float)(position.Height / 3));
            int iXcenter = horizontalAxis.GetImgDataFromAxisData(position.X + (float)(2 * (position.Width / 3)));
            int iYcenter = verticalAxis.GetImgDataFromAxisData(position.Y + (float)(2 * (position.Height / 3)));
            int iXmax = horizontalAxis.GetImgDataFromAxisData(position.X + position.Width);
            int iYmax = verticalAxis.GetImgDataFromAxisData(position.Y + position.Height);

            p1 = new Point(iXmid, iYmid);
            p2 = new Point(iXmax, iYmid);
            lock (mPen) { g.DrawLine(mPen, p1, p2); }

            p1 = new Point(iXmin, iYcenter);
            p2 = new Point(iXcenter, iYcenter);
            lock (mPen) { g.DrawLine(mPen, p1, p2); }

            //Draw vertical lines
            p1 = new Point(iXmid, iYmin);
            p2 = new Point(iXmid, iYcenter);
            lock (mPen) { g.DrawLine(mPen, p1, p2); }

            p1 = new Point(iXcenter, iYmid);
            p2 = new Point(iXcenter, iYmax);
            lock (mPen) { g.DrawLine(mPen, p1, p2); }
        }

        /// <summary>
        /// Builds a 6 by 6 grid of cells of size Width / 5, centred on the points X + k * Width /
        /// 5, with boundaries at odd tenths from -1 to 11. The four outer edges stop one cell short
        /// of each end, so the corner cells stay open and 36 - 4 = 32 cells are closed.
        /// </summary>
        protected void DrawLimit5(Graphics g)
        {
            Point p1, p2;
            int iXmin = horizontalAxis.GetImgDataFromAxisData(position.X - (float)(position.Width / 10));
            int iYmin = verticalAxis.GetImgDataFromAxisData(position.Y - (float)(position.Height / 10));
            int iXmid = horizontalAxis.GetImgDataFromAxisData(position.X + (float)(position.Width / 10));
            int iYmid = verticalAxis.GetImgDataFromAxisData(position.Y + (float)(position.Height / 10));
            // iXcenter holds the boundary at 9 tenths, where the outer edges stop, one cell before
            // iXmax.
            int iXcenter = horizontalAxis.GetImgDataFromAxisData(position.X + (float)(9 * (position.Width / 10)));
            int iYcenter = verticalAxis.GetImgDataFromAxisData(position.Y + (float)(9 * (position.Height / 10)));
            int iXmax = horizontalAxis.GetImgDataFromAxisData(position.X + position.Width + (float)(position.Width / 10));
            int iYmax = verticalAxis.GetImgDataFromAxisData(position.Y + position.Height + (float)(position.Height / 10));

            //Draw left side
            p1 = new Point(iXmin, iYmid);
            p2 = new Point(iXmin, iYcenter);
            lock (mPen) { g.DrawLine(mPen, p1, p2); }

            //Draw right side
            p1 = new Point(iXmax, iYmid);
            p2 = new Point(iXmax, iYcenter);
            lock (mPen) { g.DrawLine(mPen, p1, p2); }

            //Draw top
            p1 = new Point(iXmid, iYmin);
            p2 = new Point(iXcenter, iYmin);
            lock (mPen) { g.DrawLine(mPen, p1, p2); }

            //Draw bottom
            p1 = new Point(iXmid, iYmax);
            p2 = new Point(iXcenter, iYmax);
            lock (mPen) { g.DrawLine(mPen, p1, p2); }

            // The five interior boundaries each way sit at (2i + 1) tenths, that is 1, 3, 5, 7 and
            // 9, and cross the full extent from -1 to 11 tenths; the corner cells stay open only
            // because their outer edges are missing.
            for (int i = 0; i < 5; i++)
            {
                //Draw lines '-'
                p1 = new Point(horizontalAxis.GetImgDataFromAxisData(position.X - (float)(position.Width / 10)), verticalAxis.GetImgDataFromAxisData(position.Y + i * (position.Height / 5) + (float)(position.Height / 10)));
                p2 = new Point(horizontalAxis.GetImgDataFromAxisData(position.X + position.Width + (float)(position.Width / 10)), verticalAxis.GetImgDataFromAxisData(position.Y + i * (position.Height / 5) + (float)(position.Height / 10)));
                lock (mPen) { g.DrawLine(mPen, p1, p2); }

                //Draw lines '|'
                p1 = new Point(horizontalAxis.GetImgDataFromAxisData(position.X + i * (position.Width / 5) + (float)(position.Width / 10)), verticalAxis.GetImgDataFromAxisData(position.Y - (float)(position.Height / 10)));
                p2 = new Point(horizontalAxis.GetImgDataFromAxisData(position.X + i * (position.Width / 5) + (float)(position.Width / 10)), verticalAxis.GetImgDataFromAxisData(position.Y + position.Height + (float)(position.Height / 10)));
                lock (mPen) { g.DrawLine(mPen, p1, p2); }
            }
        }

        /// <summary>
        /// Draws lines through the 32 points of a 6 by 6 lattice at fifths of Position, leaving out
        /// its corners: the border lines run only from 1 to 4 fifths, so no line touches a corner
        /// point.
        /// </summary>
        protected void DrawPosition5(Graphics g)
        {
            Point p1, p2;
            int iXmin = horizontalAxis.GetImgDataFromAxisData(position.X);
            int iYmin = verticalAxis.GetImgDataFromAxisData(position.Y);
            int iXmid = horizontalAxis.GetImgDataFromAxisData(position.X + (float)(position.Width / 5));
            int iYmid = verticalAxis.GetImgDataFromAxisData(position.Y + (float)(position.Height / 5));
            int iXcenter = horizontalAxis.GetImgDataFromAxisData(position.X + (float)(4 * (position.Width / 5)));
            int iYcenter = verticalAxis.GetImgDataFromAxisData(position.Y + (float)(4 * (position.Height / 5)));
            int iXmax = horizontalAxis.GetImgDataFromAxisData(position.X + position.Width);
            int iYmax = verticalAxis.GetImgDataFromAxisData(position.Y + position.Height);

            //Draw left side
            p1 = new Point(iXmin, iYmid);
            p2 = new Point(iXmin, iYcenter);
            lock (mPen) { g.DrawLine(mPen, p1, p2); }

            //Draw right side
            p1 = new Point(iXmax, iYmid);
            p2 = new Point(iXmax, iYcenter);
            lock (mPen) { g.DrawLine(mPen, p1, p2); }

            //Draw top
            p1 = new Point(iXmid, iYmin);
            p2 = new Point(iXcenter, iYmin);
            lock (mPen) { g.DrawLine(mPen, p1, p2); }

            //Draw bottom
            p1 = new Point(iXmid, iYmax);
            p2 = new Point(iXcenter, iYmax);
            lock (mPen) { g.DrawLine(mPen, p1, p2); }

            // Starts at 1 because the borders at 0 and 5 fifths are drawn above with the corners
            // cut; i from 1 to 4 gives the full-length interior lines.
            for (int i = 1; i < 5; i++)
            {
                //Draw lines '-'
                p1 = new Point(horizontalAxis.GetImgDataFromAxisData(position.X), verticalAxis.GetImgDataFromAxisData(position.Y + i * (position.Height / 5)));
                p2 = new Point(horizontalAxis.GetImgDataFromAxisData(position.X + position.Width), verticalAxis.GetImgDataFromAxisData(position.Y + i * (position.Height / 5)));
                lock (mPen) { g.DrawLine(mPen, p1, p2); }

                //Draw lines '|'
                p1 = new Point(horizontalAxis.GetImgDataFromAxisData(position.X + i * (position.Width / 5)), verticalAxis.GetImgDataFromAxisData(position.Y));
                p2 = new Point(horizontalAxis.GetImgDataFromAxisData(position.X + i * (position.Width / 5)), verticalAxis.GetImgDataFromAxisData(position.Y + position.Height));
                lock (mPen) { g.DrawLine(mPen, p1, p2); }
            }
        }

        /// <summary>
        /// Applies the DrawLimit5 scheme to a 12 by 12 grid of cells of size Width / 11, with
        /// boundaries at odd 22nds from -1 to 23. The two outermost boundaries on each side run
        /// only from 3 to 19 22nds, so a 2 by 2 block stays open in each corner and 144 - 16 = 128
        /// cells are closed.
        /// </summary>
        protected void DrawLimit7(Graphics g)
        {
            Point p1, p2;
            int iXmin = horizontalAxis.GetImgDataFromAxisData(position.X - (float)(position.Width / 22));
            int iYmin = verticalAxis.GetImgDataFromAxisData(position.Y - (float)(position.Height / 22));
            int iXmid = horizontalAxis.GetImgDataFromAxisData(position.X + (float)(position.Width / 22));
            int iYmid = verticalAxis.GetImgDataFromAxisData(position.Y + (float)(position.Height / 22));
            int iXcenter = horizontalAxis.GetImgDataFromAxisData(position.X + (float)(3 * (position.Width / 22)));
            int iYcenter = verticalAxis.GetImgDataFromAxisData(position.Y + (float)(3 * (position.Height / 22)));
            int iXmidLimit = horizontalAxis.GetImgDataFromAxisData(position.X + (float)(19 * (position.Width / 22)));
            int iYmidLimit = verticalAxis.GetImgDataFromAxisData(position.Y + (float)(19 * (position.Height / 22)));
            int iXmaxCenter = horizontalAxis.GetImgDataFromAxisData(position.X + (float)(21 * (position.Width / 22)));
            int iYmaxCenter = verticalAxis.GetImgDataFromAxisData(position.Y + (float)(21 * (position.Height / 22)));
            int iXmax = horizontalAxis.GetImgDataFromAxisData(position.X + position.Width + (float)(position.Width / 22));
            int iYmax = verticalAxis.GetImgDataFromAxisData(position.Y + position.Height + (float)(position.Height / 22));

            //Draw left side
            p1 = new Point(iXmin, iYcenter);
            p2 = new Point(iXmin, iYmidLimit);
            lock (mPen) { g.DrawLine(mPen, p1, p2); }

            //Draw right side
            p1 = new Point(iXmax, iYcenter);
            p2 = new Point(iXmax, iYmidLimit);
            lock (mPen) { g.DrawLine(mPen, p1, p2); }

            //Draw top
            p1 = new Point(iXcenter, iYmin);
            p2 = new Point(iXmidLimit, iYmin);
            lock (mPen) { g.DrawLine(mPen, p1, p2); }

            //Draw bottom
            p1 = new Point(iXcenter, iYmax);
            p2 = new Point(iXmidLimit, iYmax);
            lock (mPen) { g.DrawLine(mPen, p1, p2); }

            //Draw left side
            p1 = new Point(iXmid, iYcenter);
            p2 = new Point(iXmid, iYmidLimit);
            lock (mPen) { g.DrawLine(mPen, p1, p2); }

            //Draw right side
            p1 = new Point(iXmaxCenter, iYcenter);
            p2 = new Point(iXmaxCenter, iYmidLimit);
            lock (mPen) { g.DrawLine(mPen, p1, p2); }

            //Draw top
            p1 = new Point(iXcenter, iYmid);
            p2 = new Point(iXmidLimit, iYmid);
            lock (mPen) { g.DrawLine(mPen, p1, p2); }

            //Draw bottom
            p1 = new Point(iXcenter, iYmaxCenter);
            p2 = new Point(iXmidLimit, iYmaxCenter);
            lock (mPen) { g.DrawLine(mPen, p1, p2); }

            // n is the number of cell steps across Position; i from 2 to 10 gives interior
            // boundaries at (2i - 1) 22nds, 3 through 19, each crossing the full extent from -1 to
            // 23 22nds.
            int n = 11;
            for (int i = 2; i < n; i++)
            {
                //Draw lines '-'
                p1 = new Point(horizontalAxis.GetImgDataFromAxisData(position.X - (float)position.Width / 22), verticalAxis.GetImgDataFromAxisData(position.Y + i * (float)(position.Height / n) - (float)position.Height / 22));
                p2 = new Point(horizontalAxis.GetImgDataFromAxisData(position.X + position.Width + (float)position.Width / 22), verticalAxis.GetImgDataFromAxisData(position.Y + i * (float)(position.Height / n) - (float)position.Height / 22));
                lock (mPen) { g.DrawLine(mPen, p1, p2); }

                //Draw lines '|'
                p1 = new Point(horizontalAxis.GetImgDataFromAxisData(position.X + (i * (float)(position.Width / n) - (float)position.Width / 22)), verticalAxis.GetImgDataFromAxisData(position.Y - (float)position.Height / 22));
                p2 = new Point(horizontalAxis.GetImgDataFromAxisData(position.X + (i * (float)(position.Width / n) - (float)position.Width / 22)), verticalAxis.GetImgDataFromAxisData(position.Y + position.Height + (float)position.Height / 22));
                lock (mPen) { g.DrawLine(mPen, p1, p2); }
            }
        }

        /// <summary>
        /// Draws lines through the 128 points of a 12 by 12 lattice at elevenths of Position,
        /// leaving out a 2 by 2 block at each corner: the outer two lines on each side run only
        /// from 2 to 9 elevenths.
        /// </summary>
        protected void DrawPosition7(Graphics g)
        {
            Point p1, p2;
            int iXmin = horizontalAxis.GetImgDataFromAxisData(position.X);
            int iYmin = verticalAxis.GetImgDataFromAxisData(position.Y);
            int iXmid = horizontalAxis.GetImgDataFromAxisData(position.X + (float)(position.Width / 11));
            int iYmid = verticalAxis.GetImgDataFromAxisData(position.Y + (float)(position.Height / 11));
            int iXcenter = horizontalAxis.GetImgDataFromAxisData(position.X + (float)(2 * (position.Width / 11)));
            int iYcenter = verticalAxis.GetImgDataFromAxisData(position.Y + (float)(2 * (position.Height / 11)));
            int iXmidLimit = horizontalAxis.GetImgDataFromAxisData(position.X + (float)(9 * (position.Width / 11)));
            int iYmidLimit = verticalAxis.GetImgDataFromAxisData(position.Y + (float)(9 * (position.Height / 11)));
            int iXmaxCenter = horizontalAxis.GetImgDataFromAxisData(position.X + (float)(10 * (position.Width / 11)));
            int iYmaxCenter = verticalAxis.GetImgDataFromAxisData(position.Y + (float)(10 * (position.Height / 11)));
            int iXmax = horizontalAxis.GetImgDataFromAxisData(position.X + position.Width);
            int iYmax = verticalAxis.GetImgDataFromAxisData(position.Y + position.Height);

            //Draw left side
            p1 = new Point(iXmin, iYcenter);
            p2 = new Point(iXmin, iYmidLimit);
            lock (mPen) { g.DrawLine(mPen, p1, p2); }

            //Draw right side
            p1 = new Point(iXmax, iYcenter);
            p2 = new Point(iXmax, iYmidLimit);
            lock (mPen) { g.DrawLine(mPen, p1, p2); }

            //Draw top
            p1 = new Point(iXcenter, iYmin);
            p2 = new Point(iXmidLimit, iYmin);
            lock (mPen) { g.DrawLine(mPen, p1, p2); }

            //Draw bottom
            p1 = new Point(iXcenter, iYmax);
            p2 = new Point(iXmidLimit, iYmax);
            lock (mPen) { g.DrawLine(mPen, p1, p2); }

            //Draw left side
            p1 = new Point(iXmid, iYcenter);
            p2 = new Point(iXmid, iYmidLimit);
            lock (mPen) { g.DrawLine(mPen, p1, p2); }

            //Draw right side
            p1 = new Point(iXmaxCenter, iYcenter);
            p2 = new Point(iXmaxCenter, iYmidLimit);
            lock (mPen) { g.DrawLine(mPen, p1, p2); }

            //Draw top
            p1 = new Point(iXcenter, iYmid);
            p2 = new Point(iXmidLimit, iYmid);
            lock (mPen) { g.DrawLine(mPen, p1, p2); }

            //Draw bottom
            p1 = new Point(iXcenter, iYmaxCenter);
            p2 = new Point(iXmidLimit, iYmaxCenter);
            lock (mPen) { g.DrawLine(mPen, p1, p2); }

            int n = 11;
            // Stops at n - 1, so i runs from 2 to 9 and draws the full-length interior lines; the
            // lines at 0, 1, 10 and 11 elevenths are the shortened ones above.
            for (int i = 2; i < n - 1; i++)
            {
                //Draw lines '-'
                p1 = new Point(horizontalAxis.GetImgDataFromAxisData(position.X), verticalAxis.GetImgDataFromAxisData(position.Y + i * (float)(position.Height / n)));
                p2 = new Point(horizontalAxis.GetImgDataFromAxisData(position.X + position.Width), verticalAxis.GetImgDataFromAxisData(position.Y + i * (float)(position.Height / n)));
                lock (mPen) { g.DrawLine(mPen, p1, p2); }

                //Draw lines '|'
                p1 = new Point(horizontalAxis.GetImgDataFromAxisData(position.X + i * (float)(position.Width / n)), verticalAxis.GetImgDataFromAxisData(position.Y));
                p2 = new Point(horizontalAxis.GetImgDataFromAxisData(position.X + i * (float)(position.Width / n)), verticalAxis.GetImgDataFromAxisData(position.Y + position.Height));
                lock (mPen) { g.DrawLine(mPen, p1, p2); }
            }
        }

        /// <summary>
        /// Draws nSides evenly spaced lines each way, both edges of Position included, with a step
        /// of Width / (nSides - 1), giving nSides * nSides crossings. For nSides = 4 and Width = 3
        /// the vertical lines fall at X + 0, 1, 2 and 3. Draw passes only 4, 8 or 16; the step
        /// needs nSides of at least 2.
        /// </summary>
        protected void DrawPositionGrid(Graphics g, int nSides)
        {
            Point p1;
            Point p2;
            for (int i = 0; i < nSides; i++)
            {
                //Draw lines '-'
                p1 = new Point(horizontalAxis.GetImgDataFromAxisData(position.X), verticalAxis.GetImgDataFromAxisData(position.Y + i * (float)(position.Height / (nSides - 1))));
                p2 = new Point(horizontalAxis.GetImgDataFromAxisData(position.X + position.Width), verticalAxis.GetImgDataFromAxisData(position.Y + i * (float)(position.Height / (nSides - 1))));
                lock (mPen) { g.DrawLine(mPen, p1, p2); }

                //Draw lines '|'
                p1 = new Point(horizontalAxis.GetImgDataFromAxisData(position.X + i * (float)(position.Width / (nSides - 1))), verticalAxis.GetImgDataFromAxisData(position.Y));
                p2 = new Point(horizontalAxis.GetImgDataFromAxisData(position.X + i * (float)(position.Width / (nSides - 1))), verticalAxis.GetImgDataFromAxisData(position.Y + position.Height));
                lock (mPen) { g.DrawLine(mPen, p1, p2); }
            }
        }

        /// <summary>
        /// Draws nSides + 1 boundaries each way: one half a step before each DrawPositionGrid line,
        /// plus one half a step after the last, giving nSides by nSides closed cells. For nSides =
        /// 4 and Width = 3 the step is 1 and the vertical boundaries fall at X - 0.5, 0.5, 1.5, 2.5
        /// and 3.5, each running half a vertical step beyond Y and Y + Height.
        /// </summary>
        protected void DrawLimitGrid(Graphics g, int nSides)
        {
            Point p1;
            Point p2;
            // Runs one past nSides - 1 so that the final boundary closes the last row and column
            // of cells.
            for (int i = 0; i < nSides + 1; i++)
            {
                //Draw lines '-'
                p1 = new Point(horizontalAxis.GetImgDataFromAxisData(position.X - (float)position.Width / (2 * (nSides - 1)))
                    , verticalAxis.GetImgDataFromAxisData(position.Y + i * (float)(position.Height / (nSides - 1)) - (float)position.Height / (2 * (nSides - 1))));
                p2 = new Point(horizontalAxis.GetImgDataFromAxisData(position.X + position.Width + (float)position.Width / (2 * (nSides - 1)))
                    , verticalAxis.GetImgDataFromAxisData(position.Y + i * (float)(position.Height / (nSides - 1)) - (float)position.Height / (2 * (nSides - 1))));
                lock (mPen) { g.DrawLine(mPen, p1, p2); }

                //Draw lines '|'
                p1 = new Point(horizontalAxis.GetImgDataFromAxisData(position.X + i * (float)(position.Width / (nSides - 1)) - (float)position.Width / (2 * (nSides - 1)))
                    , verticalAxis.GetImgDataFromAxisData(position.Y - (float)position.Height / (2 * (nSides - 1))));
                p2 = new Point(horizontalAxis.GetImgDataFromAxisData(position.X + i * (float)(position.Width / (nSides - 1)) - (float)position.Width / (2 * (nSides - 1)))
                    , verticalAxis.GetImgDataFromAxisData(position.Y + position.Height + (float)position.Height / (2 * (nSides - 1))));
                lock (mPen) { g.DrawLine(mPen, p1, p2); }
            }
        }
    }
}
