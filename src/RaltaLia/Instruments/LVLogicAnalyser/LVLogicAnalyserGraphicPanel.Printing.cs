using System;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;

using RaltaLia;
using RaltaLia.Acq;
using RaltaLia.Windows.Forms;
using RaltaLia.Localization;
using System.Collections.Generic;
using WeifenLuo.WinFormsUI.Docking;

namespace RaltaLia.Instruments.LVLogicAnalyser
{
	public partial class LVLogicAnalyserGraphicPanel : DockContent, ITranslatableContainer
	{
		/// <summary>
		/// SetBit7YThreadSafe - public method to call when setting the Bit7Y Text field to allow for foriegn threads to call this function
		/// </summary>
		/// <param name="text">string - new Y axis text</param>
		public void SetBit7YThreadSafe(string text)
		{
			// Any exception is swallowed, including the one BeginInvoke raises before the label
			// has a window handle or after it has been disposed, so that text is silently dropped.
			try
			{
				// Check for the InvokeRequired Flag
				if (bit7YLabel.InvokeRequired)
				{
					// Call the Delegate to update the controls asynchronously
					SetTextCallback call = new SetTextCallback(this.SetBit7YThreadSafe);
					// BeginInvoke queues the update and returns at once, so the label may still
					// show the old text when this method returns; the callback then runs on the UI
					// thread, where InvokeRequired is false.
					bit7YLabel.BeginInvoke(call, new object[] { text });
				}
				else
					bit7YLabel.Text = text;
			}
			catch
			{
			}
		}
		/// <summary>
		/// Sets1YThreadSafe - public method to call when setting the S1Y Text field to allow for foriegn threads to call this function
		/// </summary>
		/// <param name="text">string - new Y axis text</param>
		public void Sets1YThreadSafe(string text)
		{
			// Same pattern as SetBit7YThreadSafe, applied to s1YLabel.
			try
			{
				// Check for the InvokeRequired Flag
				if (s1YLabel.InvokeRequired)
				{
					// Call the Delegate to update the controls asynchronously
					SetTextCallback call = new SetTextCallback(this.Sets1YThreadSafe);
					s1YLabel.BeginInvoke(call, new object[] { text });
				}
				else
					s1YLabel.Text = text;
			}
			catch
			{
			}
		}
		/// <summary>
		/// Sets2YThreadSafe - public method to call when setting the S2Y Text field to allow for foriegn threads to call this function
		/// </summary>
		/// <param name="text">string - new Y axis text</param>
		public void Sets2YThreadSafe(string text)
		{
			// Same pattern as SetBit7YThreadSafe, applied to s2YLabel.
			try
			{
				// Check for the InvokeRequired Flag
				if (s2YLabel.InvokeRequired)
				{
					// Call the Delegate to update the controls asynchronously
					SetTextCallback call = new SetTextCallback(this.Sets2YThreadSafe);
					s2YLabel.BeginInvoke(call, new object[] { text });
				}
				else
					s2YLabel.Text = text;
			}
			catch
			{
			}
		}

		/// <summary>
		/// UpdateTrigData - public method to update the trigger and slope texts
		/// </summary>
		public void UpdateTrigData()
		{

			LVLogicAnalyserModule Module = (LVLogicAnalyserModule) LVLogicAnalyser.GetApp().Module;
			LVLogicAnalyserSettings Settings = (LVLogicAnalyserSettings)Module.Settings;

			// Setting 11 holds the trigger channel and setting 10 holds the slope, and each is
			// cast to its enum before being translated.
			String channel = LVDescGetter.GetTranslateDesc((LVLogicAnalyserSettings.TrigChannel)Module.Settings[11].Value);
			String slope = LVDescGetter.GetTranslateDesc((LVLogicAnalyserSettings.TrigSlope)Module.Settings[10].Value);

			string trigger = LVLanguage.GetText( "LKEY_18", Assembly.GetExecutingAssembly() );
			string sslope = LVLanguage.GetText( "LKEY_20", Assembly.GetExecutingAssembly() );

			// These label writes have no InvokeRequired check, so this method has to be called on
			// the UI thread.
			triggerLabel.Text = trigger + ": " + channel;
			slopeLabel.Text = sslope + ": " + slope;

			this.Refresh();
		}
		/// <summary>
		/// ResetCursors - public method to reset the X and Y Graphic cursers
		/// </summary>
		public void ResetCursors()
		{
			// The X cursor is placed 30% in from the axis minimum and the Y cursor 30% down from
			// the axis maximum, e.g. for an axis from 0 to 10 that gives X=3 and Y=7.
			cursorX.Position = cursorX.Axis.Min +
				0.3f * ( cursorX.Axis.Max - cursorX.Axis.Min );
			cursorY.Position = cursorY.Axis.Max -
				0.3f * ( cursorY.Axis.Max - cursorY.Axis.Min );

			// The cursor readout labels are refreshed before the repaint, so the new cursor
			// positions and their values appear together.
			this.UpdateCursorsData();
			this.Refresh();
		}

		/// <summary>
		/// PrintLogicAnalyserGraphicPanel - public method to copy a bitmap of the Logic Analyser graphic panel to the begining of the print function
		/// </summary>
		/// <param name="e">PrintPageEventArgs - A reference to the arguments passed with the print page event</param>
		/// <param name="offset">Point - A point marking the top left of the resulting graphic within the Print Graphics</param>
		/// <param name="dims">Size - The dimensions of the resultant graphic</param>
		public void PrintLogicAnalyserGraphicPanel(System.Drawing.Printing.PrintPageEventArgs e, Point offset, Size dims)
		{


			LVLogicAnalyserColorSettings clrSettings = (LVLogicAnalyserColorSettings)LVLogicAnalyser.GetApp().Module.ColorSettings;


			LVLogicAnalyserModule appMod = (LVLogicAnalyserModule)LVLogicAnalyser.GetApp().Module;
			LVLogicAnalyserSettings appSettings = (LVLogicAnalyserSettings)appMod.Settings;
			// Symbol traces are printed only when their setting equals 1; any other value leaves
			// their name and value labels off the page.
			bool s1Flag = ((int)(appSettings[8].Value) == 1);
			bool s2Flag = ((int)(appSettings[7].Value) == 1);

			System.Drawing.SolidBrush textBrush = new SolidBrush(Color.Black);
			System.Drawing.Font labelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));


			// Note: The Display size and printer print area can be (probably are) two different sizes..
			// Use this so that the location of all items are scaled to the print graphics bounds
			float xRatio = (float)dims.Width / graphicPanel.Width;
			// The ratios map on-screen label positions into the print area, e.g. a 400 px wide
			// panel printed 800 units wide gives xRatio 2, so a label at X=50 lands at 100 past
			// xOffset.
			float yRatio = (float)dims.Height / graphicPanel.Height;

			int xOffset = offset.X + graphicPanel.Location.X;
			int yOffset = offset.Y + graphicPanel.Location.Y;

			//
			// Print All the individual labels...
			//
			List<LVLabel> nameLabels = new List<LVLabel> { clockLabel, bit0Label, bit1Label, bit2Label, bit3Label,
				bit4Label, bit5Label, bit6Label, bit7Label };
			if (s1Flag)
				nameLabels.Add(s1Label);
			if (s2Flag)
				nameLabels.Add(s2Label);

			foreach (LVLabel label in nameLabels)
				e.Graphics.DrawString(label.Text, labelFont, textBrush,
					xOffset + (int)(label.Location.X * xRatio), yOffset + (int)(label.Location.Y * yRatio));

			// From here on, every value label is shifted right by half the width of xLabel, and
			// this also applies to the name labels' shared offset if they are drawn after this
			// point.
			xOffset += xLabel.Width / 2;

			List<LVLabel> valueLabels = new List<LVLabel> { xLabel, yLabel, clockXLabel, clockYLabel,
				bit0XLabel, bit0YLabel, bit1XLabel, bit1YLabel, bit2XLabel, bit2YLabel, bit3XLabel, bit3YLabel,
				bit4XLabel, bit4YLabel, bit5XLabel, bit5YLabel, bit6XLabel, bit6YLabel, bit7XLabel, bit7YLabel };
			if (s1Flag)
			{
				valueLabels.Add(s1XLabel);
				valueLabels.Add(s1YLabel);
			}
			if (s2Flag)
			{
				valueLabels.Add(s2XLabel);
				valueLabels.Add(s2YLabel);
			}

			foreach (LVLabel label in valueLabels)
				e.Graphics.DrawString(label.Text, labelFont, textBrush,
					xOffset + (int)(label.Location.X * xRatio), yOffset + (int)(label.Location.Y * yRatio));

			// Grids are printed in the inverted gray level of their display color
			Color clockGridColor = graphicClockGrid.ItemColor;
			// Inverting the average of R, G and B turns a dark screen grid into a light print
			// grid, e.g. a grid of (40,40,40) prints as gray 215 and one of (200,200,200) prints
			// as gray 55.
			int clockGridGray = 255 - (int)((clockGridColor.R + clockGridColor.G + clockGridColor.B) / 3f);
			Color bitsGridColor = graphicBitsGrid.ItemColor;
			int bitsGridGray = 255 - (int)((bitsGridColor.R + bitsGridColor.G + bitsGridColor.B) / 3f);

			// First set Display Curve colors to black and gray
			graphicHAxis.ItemColor = Color.Black;
			graphicHAxis.TextColor = Color.Black;
			graphicClockGrid.BorderColor = Color.Black;
			graphicClockGrid.ItemColor = Color.FromArgb(clockGridGray, clockGridGray, clockGridGray);
			graphicBitsGrid.BorderColor = Color.Black;
			graphicBitsGrid.ItemColor = Color.FromArgb(bitsGridGray, bitsGridGray, bitsGridGray);
			graphicGridRight.BorderColor = Color.Black;
			graphicGridRight.ItemColor = Color.Black;
			cursorX.ItemColor = Color.Black;
			cursorY.ItemColor = Color.Black;
			curveClock.ItemColor = Color.Black;
			for (int i = 0; i < 8; i++)
				curveBits[i].ItemColor = Color.Black;

			for (int i = 0; i < 2; i++)
				curveSymbols[i].ItemColor = Color.Black;

			// Clearing the transform makes the panel print with the same offset and dims that were
			// passed in, so no transform set earlier in the print handler is applied to it.
			e.Graphics.ResetTransform();

			// Every curve, cursor and grid colour must already be black or gray here, because the
			// panel paints with whatever colours are set at this moment.
			graphicPanel.Print(e.Graphics, offset, dims);

			// Then restore the Display colors
			graphicHAxis.ItemColor = (Color)clrSettings[LVLogicAnalyserColorSettings.Setting.FrameColor].Value;
			graphicHAxis.TextColor = (Color)clrSettings[LVLogicAnalyserColorSettings.Setting.FrameColor].Value;

			graphicClockGrid.BorderColor = (Color)clrSettings[LVLogicAnalyserColorSettings.Setting.FrameColor].Value;
			graphicClockGrid.ItemColor = (Color)clrSettings[LVLogicAnalyserColorSettings.Setting.ClockGridColor].Value;

			graphicBitsGrid.BorderColor = (Color)clrSettings[LVLogicAnalyserColorSettings.Setting.FrameColor].Value;
			graphicBitsGrid.ItemColor = (Color)clrSettings[LVLogicAnalyserColorSettings.Setting.BitsGridColor].Value;

			graphicGridRight.BorderColor = (Color)clrSettings[LVLogicAnalyserColorSettings.Setting.FrameColor].Value;
			graphicGridRight.ItemColor = (Color)clrSettings[LVLogicAnalyserColorSettings.Setting.FrameColor].Value;

			cursorX.ItemColor = (Color)clrSettings[LVLogicAnalyserColorSettings.Setting.CursorXColor].Value;
			cursorY.ItemColor = (Color)clrSettings[LVLogicAnalyserColorSettings.Setting.CursorYColor].Value;

			curveClock.ItemColor = (Color)clrSettings[LVLogicAnalyserColorSettings.Setting.ClockColor].Value;
			for (int i = 0; i < 8; i++)
				curveBits[i].ItemColor = (Color)clrSettings[LVLogicAnalyserColorSettings.Setting.BitsColor].Value;

			for (int i = 0; i < 2; i++)
				curveSymbols[i].ItemColor = (Color)clrSettings[LVLogicAnalyserColorSettings.Setting.SymbolsColor].Value;
		}
	}
}
