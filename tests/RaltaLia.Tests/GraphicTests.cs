using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using RaltaLia.Windows.Forms;
using Xunit;
using Orientation = RaltaLia.Windows.Forms.Orientation;

namespace RaltaLia.Tests
{
	public class GraphicTests
	{
		/// <summary>
		/// A 121 x 101 panel with 10 pixel strips: its plot is 101 x 81 pixels from (10, 10), so
		/// a 0..10 horizontal axis has a pixel every tenth and a 0..8 vertical axis every eighth.
		/// </summary>
		private class Panel : LVGraphicPanel
		{
			public List<string> Events = new List<string>();

			public Panel()
			{
				Size = new Size(121, 101);
				WestPanelWidth = 10;
				EastPanelWidth = 10;
				NorthPanelWidth = 10;
				SouthPanelWidth = 10;
				LeftPanelObjMouseDown += (s, x, y, obj) => Events.Add("down " + x + "," + y + " " + obj.Length);
				LeftPanelObjMove += (s, x, y) => Events.Add("move " + x + "," + y);
				LeftPanelObjMouseUp += () => Events.Add("up");
				CenterPanelObjMouseDown += (s, x, y, obj) => Events.Add("centre " + obj.Length);
			}

			public void Mouse(string what, int x, int y)
			{
				MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, x, y, 0);
				if (what == "down") OnMouseDown(e);
				if (what == "move") OnMouseMove(e);
				if (what == "up") OnMouseUp(e);
			}

			public Bitmap Render()
			{
				Bitmap bitmap = new Bitmap(121, 101);
				using (Graphics g = Graphics.FromImage(bitmap))
				{
					Print(g, Point.Empty, new Size(121, 101));
				}
				return bitmap;
			}
		}

		private static LVGraphicLinAxis Axis(Panel panel, float min, float max, Orientation orientation)
		{
			LVGraphicLinAxis axis = new LVGraphicLinAxis();
			axis.Min = min;
			axis.Max = max;
			axis.Orientation = orientation;
			axis.DoDraw = false;
			panel.AddDrawableToPanel(axis, Orientation.Center);
			return axis;
		}

		private static bool Is(Bitmap bitmap, int x, int y, Color color)
		{
			return bitmap.GetPixel(x, y).ToArgb() == color.ToArgb();
		}

		[Fact]
		public void AxesMapValuesOntoThePlotBothWays()
		{
			Panel panel = new Panel();
			LVGraphicLinAxis h = Axis(panel, 0, 10, Orientation.Horizontal);
			LVGraphicLinAxis v = Axis(panel, 0, 8, Orientation.East);
			Assert.Equal(10, h.GetImgDataFromAxisData(0));
			Assert.Equal(110, h.GetImgDataFromAxisData(10));
			Assert.Equal(45, h.GetImgDataFromAxisData(3.5f));
			Assert.Equal(3.5f, h.GetAxisDataFromImgData(45), 3);
			// Vertical axes grow upwards; a pixel outside the plot reads beyond the scale.
			Assert.Equal(90, v.GetImgDataFromAxisData(0));
			Assert.Equal(10, v.GetImgDataFromAxisData(8));
			Assert.Equal(9.0f, v.GetAxisDataFromImgData(0), 3);
			// An inverted scale (Min above Max) mirrors the mapping.
			h.Min = 5;
			h.Max = -5;
			Assert.Equal(10, h.GetImgDataFromAxisData(5));
			Assert.Equal(85, h.GetImgDataFromAxisData(-2.5f));
			// A window resize moves the mapping with the plot.
			panel.WestPanelWidth = 20;
			Assert.Equal(20, h.GetImgDataFromAxisData(5));

			// A centred axis lies on division NoOtherDiv of DivInOtherAxis, counted from the
			// bottom: 2 of 8 is 20 pixels up from the bottom row 90.
			LVGraphicCenterLinAxis centred = new LVGraphicCenterLinAxis();
			centred.Min = 0;
			centred.Max = 10;
			centred.DivInOtherAxis = 8;
			centred.NoOtherDiv = 2;
			centred.ShowNumbers = false;
			centred.ShowFirstNumber = false;
			centred.ShowLastNumber = false;
			centred.ItemColor = Color.Red;
			panel.WestPanelWidth = 10;
			panel.AddDrawableToPanel(centred, Orientation.Center);
			Bitmap bitmap = panel.Render();
			Assert.True(Is(bitmap, 60, 70, Color.Red));
			Assert.False(Is(bitmap, 60, 50, Color.Red));
			// By default it crosses the middle of the plot.
			centred.DivInOtherAxis = 2;
			centred.NoOtherDiv = 1;
			Assert.True(Is(panel.Render(), 60, 50, Color.Red));
		}

		[Fact]
		public void CursorsDrawAtTheirPositionAndMarkersAreDraggedFromTheirStrip()
		{
			Panel panel = new Panel();
			LVGraphicLinAxis h = Axis(panel, 0, 10, Orientation.North);
			LVGraphicLinAxis v = Axis(panel, 0, 8, Orientation.West);
			LVGraphicCursor cursor = new LVGraphicCursor();
			cursor.Axis = h;
			cursor.Orientation = LVGraphicCursor.CursorOrientation.Vertical;
			cursor.DrawTriangles = false;
			cursor.ItemColor = Color.Yellow;
			cursor.Position = 3;
			panel.AddDrawableToPanel(cursor, Orientation.Center);
			Bitmap bitmap = panel.Render();
			Assert.True(Is(bitmap, 40, 20, Color.Yellow));
			Assert.True(Is(bitmap, 40, 80, Color.Yellow));
			Assert.False(Is(bitmap, 41, 50, Color.Yellow));
			// A press on the cursor line reads back its position.
			Assert.Equal(3.0f, h.GetAxisDataFromImgData(40), 3);

			// A marker added to the west strip (Right: pointing right) stands with its tip on
			// the plot edge at its moveable position, and a press there targets it.
			LVGraphicLinTriangleCursor marker = new LVGraphicLinTriangleCursor(9, 4);
			marker.MoveabledAxis = v;
			marker.MoveabledPos = 4;
			marker.LockedAxis = h;
			marker.Inverted = true;
			marker.ItemColor = Color.Lime;
			panel.AddDrawableToPanel(marker, Orientation.Right);
			Assert.True(Is(panel.Render(), 6, 50, Color.Lime));
			Assert.True(marker.IsTargeted(5, 50));
			Assert.False(marker.IsTargeted(5, 60));
			marker.CanBeSelected = false;
			Assert.False(marker.IsTargeted(5, 50));
			marker.CanBeSelected = true;

			// The drag goes to the west strip's events while the button is held, even past the
			// plot, where the axis reads beyond Max for the caller to clamp.
			panel.Mouse("down", 5, 50);
			panel.Mouse("move", 5, 2);
			panel.Mouse("up", 5, 2);
			panel.Mouse("move", 5, 30);
			Assert.Equal(new[] { "down 5,50 1", "move 5,2", "up" }, panel.Events.ToArray());
			Assert.True(v.GetAxisDataFromImgData(2) > v.Max);
			// A press in the plot reports the centre with nothing under a bare spot.
			panel.Mouse("down", 80, 50);
			panel.Mouse("up", 80, 50);
			Assert.Equal("centre 0", panel.Events[3]);
		}

		[Fact]
		public void CurvesPlaceTheirPointsByTheirAxesAndStayInThePlot()
		{
			Panel panel = new Panel();
			LVGraphicPointCurve curve = new LVGraphicPointCurve();
			curve.HorizontalAxis = Axis(panel, 0, 10, Orientation.North);
			curve.VerticalAxis = Axis(panel, -4, 4, Orientation.East);
			curve.ItemColor = Color.Cyan;
			curve.AddData(0, 0);
			curve.AddData(5, 2);
			curve.AddData(10, 12);
			panel.AddDrawableToPanel(curve, Orientation.Center);
			Bitmap bitmap = panel.Render();
			Assert.True(Is(bitmap, 10, 50, Color.Cyan));
			Assert.True(Is(bitmap, 60, 30, Color.Cyan));
			// The last point is far above the plot: the line stops at the plot edge.
			Assert.True(Is(bitmap, 70, 10, Color.Cyan));
			Assert.False(Is(bitmap, 72, 5, Color.Cyan));

			// Readings between points are interpolated, outside them held at the ends.
			Assert.Equal(1.0f, curve.GetYAtXPosition(2.5f), 3);
			Assert.Equal(0.0f, curve.GetYAtXPosition(-1));
			Assert.Equal(12.0f, curve.GetYAtXPosition(11));
			Assert.Equal(0.0f, new LVGraphicCurve().GetYAtXPosition(3));

			// A capacity keeps the newest points; a copy takes them over.
			curve.MaxDataNumber = 3;
			curve.AddData(11, 1);
			Assert.Equal(new PointF(5, 2), curve.Data[0]);
			LVGraphicPointCurve copy = new LVGraphicPointCurve();
			copy.CopyDataFrom(curve);
			Assert.Equal(curve.Data, copy.Data);

			// Squared curves hold each level until the next point; dots go to the points.
			curve.ClearData();
			curve.AddData(0, 0);
			curve.AddData(5, 2);
			curve.Squared = true;
			curve.ShowPoints = true;
			curve.DotColor = Color.Red;
			curve.DotRadius = 2;
			bitmap = panel.Render();
			Assert.True(Is(bitmap, 40, 50, Color.Cyan));
			Assert.True(Is(bitmap, 60, 40, Color.Cyan));
			Assert.False(Is(bitmap, 35, 40, Color.Cyan));
			Assert.True(Is(bitmap, 60, 30, Color.Red));
		}

		[Fact]
		public void GridsDivideTheirWindowAndDrawTheirAddedLines()
		{
			Panel panel = new Panel();
			LVGraphicGrid grid = new LVGraphicGrid();
			grid.VerticalDivisionNb = 10;
			grid.HorizontalDivisionNb = 8;
			grid.ItemColor = Color.Green;
			grid.BackgroundColor = Color.Green;
			grid.BorderColor = Color.White;
			panel.AddDrawableToPanel(grid, Orientation.Center);
			Assert.Equal(new Size(101, 81), grid.WindowSize);
			Bitmap bitmap = panel.Render();
			Assert.True(Is(bitmap, 10, 33, Color.White));
			Assert.True(Is(bitmap, 20, 33, Color.Green));
			Assert.True(Is(bitmap, 100, 33, Color.Green));
			Assert.False(Is(bitmap, 25, 33, Color.Green));
			Assert.True(Is(bitmap, 33, 80, Color.Green));
			// A first row of 15 pixels, then the rest split in two.
			grid.HorizontalDivisionNb = 2;
			grid.FirstDivisionHeight = 15;
			bitmap = panel.Render();
			Assert.True(Is(bitmap, 33, 25, Color.Green));
			Assert.True(Is(bitmap, 33, 58, Color.Green));
			Assert.False(Is(bitmap, 33, 50, Color.Green));

			Panel logic = new Panel();
			LVGraphicClockGrid clock = new LVGraphicClockGrid();
			clock.HorizontalAxis = Axis(logic, 0, 100, Orientation.North);
			clock.VerticalDivisionNb = 1;
			clock.HorizontalDivisionNb = 1;
			clock.ItemColor = Color.Gray;
			clock.BackgroundColor = Color.Gray;
			clock.AddVerticalLine(25);
			clock.AddVerticalLine(250);
			logic.AddDrawableToPanel(clock, Orientation.Center);
			LVGraphicBitsGrid bits = new LVGraphicBitsGrid();
			bits.VerticalAxis = Axis(logic, 0, 8, Orientation.East);
			bits.VerticalDivisionNb = 1;
			bits.HorizontalDivisionNb = 1;
			bits.ItemColor = Color.Blue;
			bits.BackgroundColor = Color.Blue;
			bits.AddHorizontalLine(2);
			logic.AddDrawableToPanel(bits, Orientation.Center);
			bitmap = logic.Render();
			Assert.True(Is(bitmap, 35, 30, Color.Gray));
			Assert.True(Is(bitmap, 80, 70, Color.Blue));
			clock.DoDrawGrid = false;
			bits.ClearLines();
			bitmap = logic.Render();
			Assert.False(Is(bitmap, 35, 30, Color.Gray));
			Assert.False(Is(bitmap, 80, 70, Color.Blue));
		}
	}
}
