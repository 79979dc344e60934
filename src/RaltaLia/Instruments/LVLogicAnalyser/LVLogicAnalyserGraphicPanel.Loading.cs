/*
 * Builds the whole logic-analyser display of a docked panel in one handler, OnLoad, taking every
 * color and option from the module's two settings collections. It subscribes this panel to changes
 * of ten option settings and nine color settings, then creates or configures grids, axes, curves
 * and cursors and adds each to graphicPanel. The curves for one clock, eight bits and two symbols
 * share one hidden sample-based horizontal axis. Each curve has its own hidden vertical axis, and
 * the offsets between those axes stack the traces. It then colors the labels, places the side
 * panels left to right and sizes the scroll bar from the fields nbrSample and timePerSample. It
 * calls UpdateSymbols, UpdateCursorsData and UpdateTrigData, and only then sets formLoaded.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using RaltaLia.Windows;
using RaltaLia.Windows.Forms;
using RaltaLia.Localization;
using WeifenLuo.WinFormsUI.Docking;

using Orientation = RaltaLia.Windows.Forms.Orientation;

namespace RaltaLia.Instruments.LVLogicAnalyser
{
	public partial class LVLogicAnalyserGraphicPanel : DockContent, ITranslatableContainer
	{
		/// <summary>
		/// Reads both settings collections once and uses local references for the rest of the
		/// method, so the module is queried again only where Settings[4] is read.
		/// </summary>
		private void OnLoad(object sender, EventArgs e)
		{

			// The explicit cast throws InvalidCastException if the module's Settings object is not
			// an LVLogicAnalyserSettings.
			LVLogicAnalyserSettings oSettings = (LVLogicAnalyserSettings)LVLogicAnalyser.GetApp().Module.Settings;
			LVLogicAnalyserColorSettings cSettings = LVLogicAnalyser.GetApp().Module.ColorSettings;

			// Read by position rather than by enum member; unboxing with (float) needs the stored
			// object to be a boxed float exactly, otherwise it throws. The value feeds the
			// sample-axis width computed further down.
			float timeBase = (float) LVLogicAnalyser.GetApp().Module.Settings[4].Value;

			// All ten option settings share one handler, so OnSettingsChanged gets only the sender
			// and an empty EventArgs to tell them apart.
			oSettings[LVLogicAnalyserSettings.Setting.CursorsVertical].SettingChanged += new EventHandler(this.OnSettingsChanged);
			oSettings[LVLogicAnalyserSettings.Setting.ScreenWidth].SettingChanged += new EventHandler(this.OnSettingsChanged);
			oSettings[LVLogicAnalyserSettings.Setting.Symbol1].SettingChanged += new EventHandler(this.OnSettingsChanged);
			oSettings[LVLogicAnalyserSettings.Setting.Symbol2].SettingChanged += new EventHandler(this.OnSettingsChanged);
			oSettings[LVLogicAnalyserSettings.Setting.TrigChannel].SettingChanged += new EventHandler(this.OnSettingsChanged);
			oSettings[LVLogicAnalyserSettings.Setting.TrigSlope].SettingChanged += new EventHandler(this.OnSettingsChanged);
			oSettings[LVLogicAnalyserSettings.Setting.TimePerSample].SettingChanged += new EventHandler(this.OnSettingsChanged);
			oSettings[LVLogicAnalyserSettings.Setting.NbrSample].SettingChanged += new EventHandler(this.OnSettingsChanged);
			oSettings[LVLogicAnalyserSettings.Setting.ClockGrid].SettingChanged += new EventHandler(this.OnSettingsChanged);
			oSettings[LVLogicAnalyserSettings.Setting.BitsGridShow].SettingChanged += new EventHandler(this.OnSettingsChanged);

			// The nine color settings likewise share OnColorSettingsChanged.
			cSettings[LVLogicAnalyserColorSettings.Setting.ClockColor].SettingChanged += new EventHandler(this.OnColorSettingsChanged);
			cSettings[LVLogicAnalyserColorSettings.Setting.BitsColor].SettingChanged += new EventHandler(this.OnColorSettingsChanged);
			cSettings[LVLogicAnalyserColorSettings.Setting.SymbolsColor].SettingChanged += new EventHandler(this.OnColorSettingsChanged);
			cSettings[LVLogicAnalyserColorSettings.Setting.BackgroundColor].SettingChanged += new EventHandler(this.OnColorSettingsChanged);
			cSettings[LVLogicAnalyserColorSettings.Setting.FrameColor].SettingChanged += new EventHandler(this.OnColorSettingsChanged);
			cSettings[LVLogicAnalyserColorSettings.Setting.CursorXColor].SettingChanged += new EventHandler(this.OnColorSettingsChanged);
			cSettings[LVLogicAnalyserColorSettings.Setting.CursorYColor].SettingChanged += new EventHandler(this.OnColorSettingsChanged);
			cSettings[LVLogicAnalyserColorSettings.Setting.ClockGridColor].SettingChanged += new EventHandler(this.OnColorSettingsChanged);
			cSettings[LVLogicAnalyserColorSettings.Setting.BitsGridColor].SettingChanged += new EventHandler(this.OnColorSettingsChanged);

			this.BackColor = (Color) cSettings[LVLogicAnalyserColorSettings.Setting.BackgroundColor].Value;

			// The clock grid is bound to curveHAxis, the hidden sample axis, so its lines follow
			// sample positions rather than the visible millisecond scale.
			this.graphicClockGrid = new LVGraphicClockGrid();
			this.graphicClockGrid.VerticalDivisionNb = 1;
			this.graphicClockGrid.HorizontalDivisionNb = 1;
			this.graphicClockGrid.HorizontalAxis = this.curveHAxis;
			this.graphicClockGrid.BackgroundColor = (Color) cSettings[LVLogicAnalyserColorSettings.Setting.FrameColor].Value;
			this.graphicClockGrid.BorderColor = (Color) cSettings[LVLogicAnalyserColorSettings.Setting.FrameColor].Value;
			this.graphicClockGrid.ItemColor = (Color) cSettings[LVLogicAnalyserColorSettings.Setting.ClockGridColor].Value;
			// Any nonzero ClockGrid value turns this grid on, while BitsGridShow below must equal
			// exactly 1; a stored value of 2 would show the clock grid but not the bits grid.
			this.graphicClockGrid.DoDrawGrid = (int) oSettings[LVLogicAnalyserSettings.Setting.ClockGrid].Value != 0;
			graphicPanel.AddDrawableToPanel(this.graphicClockGrid, Orientation.Center);

			// The bits grid is bound to graphicVAxis, which is configured further down with a 0 to
			// 11 range and is never drawn itself.
			this.graphicBitsGrid = new LVGraphicBitsGrid();
			this.graphicBitsGrid.VerticalDivisionNb = 1;
			this.graphicBitsGrid.HorizontalDivisionNb = 1;
			this.graphicBitsGrid.VerticalAxis = this.graphicVAxis;
			this.graphicBitsGrid.BackgroundColor = (Color) cSettings[LVLogicAnalyserColorSettings.Setting.FrameColor].Value;
			this.graphicBitsGrid.BorderColor = (Color) cSettings[LVLogicAnalyserColorSettings.Setting.FrameColor].Value;
			this.graphicBitsGrid.ItemColor = (Color) cSettings[LVLogicAnalyserColorSettings.Setting.BitsGridColor].Value;
			this.graphicBitsGrid.DoDrawGrid = (int) oSettings[LVLogicAnalyserSettings.Setting.BitsGridShow].Value == 1;
			graphicPanel.AddDrawableToPanel(this.graphicBitsGrid, Orientation.Center);

			// Right-hand strip placed in the East region; background, border and items all use
			// FrameColor, so only its geometry sets it apart from the panel frame.
			this.graphicGridRight = new LVGraphicGrid();
			this.graphicGridRight.Style = LVGraphicGrid.StyleEnum.GridOnLeft;
			this.graphicGridRight.FirstDivisionHeight = 10;
			this.graphicGridRight.VerticalDivisionNb = 2;
			this.graphicGridRight.HorizontalDivisionNb = 1;
			this.graphicGridRight.BackgroundColor = (Color) cSettings[LVLogicAnalyserColorSettings.Setting.FrameColor].Value;
			this.graphicGridRight.BorderColor = (Color) cSettings[LVLogicAnalyserColorSettings.Setting.FrameColor].Value;
			this.graphicGridRight.ItemColor = (Color) cSettings[LVLogicAnalyserColorSettings.Setting.FrameColor].Value;
			graphicPanel.AddDrawableToPanel(this.graphicGridRight, Orientation.East);

			// Drawing axes
			this.graphicHAxis.Min = 0;
			// Visible time scale spans 0 to 10 with spacing 1, and cursors X and Y are positioned
			// in these units rather than in samples.
			this.graphicHAxis.Max = 10;
			this.graphicHAxis.Spacing = 1;
			this.graphicHAxis.Orientation = Orientation.North;
			this.graphicHAxis.ShowNumbers = true;
			this.graphicHAxis.ShowUnits = true;
			this.graphicHAxis.Units = "ms";
			this.graphicHAxis.DivInOtherAxis = 24;
			this.graphicHAxis.NoOtherDiv = 23;
			this.graphicHAxis.NbrSubDivision = 10;
			this.graphicHAxis.TicksPosition = LVGraphicCenterLinAxis.TicksPositionEnum.Northwest;
			this.graphicHAxis.ItemColor = (Color) cSettings[LVLogicAnalyserColorSettings.Setting.FrameColor].Value;
			this.graphicHAxis.TextColor = (Color) cSettings[LVLogicAnalyserColorSettings.Setting.FrameColor].Value;
			graphicPanel.AddDrawableToPanel(this.graphicHAxis, Orientation.Center);

			// The axis is added even though DoDraw is false, so it still exists as the reference
			// range for the bits grid.
			this.graphicVAxis.Min = 0;
			this.graphicVAxis.Max = 11;
			this.graphicVAxis.Spacing = 1;
			this.graphicVAxis.Orientation = Orientation.East;
			this.graphicVAxis.DoDraw = false;
			this.graphicVAxis.ItemColor = (Color)cSettings[LVLogicAnalyserColorSettings.Setting.FrameColor].Value;
			graphicPanel.AddDrawableToPanel(this.graphicVAxis, Orientation.Center);

			this.curveHAxis.Min = 0;
			// Maximum is the number of samples in sixteen time-base units. For example, timeBase 1
			// and timePerSample 0.5 give 1 * 16 / 0.5 = 32. Because the dividend is float, a zero
			// timePerSample yields Infinity rather than throwing.
			this.curveHAxis.Max = timeBase * 16 / this.timePerSample;
			this.curveHAxis.Spacing = 1;
			this.curveHAxis.DoDraw = false;
			this.curveHAxis.Orientation = Orientation.North;
			graphicPanel.AddDrawableToPanel(this.curveHAxis, Orientation.Center);

			// The clock's vertical window is 12 trace heights tall starting at -15. With
			// availableTraceHeight 10 it covers -15 to 105.
			this.curveVClockAxis.Min = -15;
			this.curveVClockAxis.Max = this.curveVClockAxis.Min + 12 * availableTraceHeight;
			this.curveVClockAxis.Spacing = 1;
			this.curveVClockAxis.Orientation = Orientation.East;
			this.curveVClockAxis.DoDraw = false;
			graphicPanel.AddDrawableToPanel(this.curveVClockAxis, Orientation.Center);

			// Bit axis i starts one trace height above the previous one, so equal signal values
			// land one twelfth of the window lower or higher per trace. With height 10, bit 0
			// covers -5 to 115 and bit 7 covers 65 to 185.
			for (int i = 0; i < 8; i++)
			{
				this.curveVBitsAxis[i].Min = (-15) + availableTraceHeight * (i + 1);
				this.curveVBitsAxis[i].Max = this.curveVBitsAxis[i].Min + 12 * availableTraceHeight;
				this.curveVBitsAxis[i].Spacing = 1;
				this.curveVBitsAxis[i].Orientation = Orientation.East;
				this.curveVBitsAxis[i].DoDraw = false;
				graphicPanel.AddDrawableToPanel(this.curveVBitsAxis[i], Orientation.Center);
			}

			// Symbol axes continue the stacking after the eight bits (slots 9 and 10). With height
			// 10, symbol 0 covers 75 to 195 and symbol 1 covers 85 to 205.
			for (int i = 0; i < 2; i++)
			{
				this.curveVSymbolsAxis[i].Min = (-15) + availableTraceHeight * (i + 1 + 8);
				this.curveVSymbolsAxis[i].Max = this.curveVSymbolsAxis[i].Min + 12 * availableTraceHeight;
				this.curveVSymbolsAxis[i].Spacing = 1;
				this.curveVSymbolsAxis[i].Orientation = Orientation.East;
				this.curveVSymbolsAxis[i].DoDraw = false;
				graphicPanel.AddDrawableToPanel(this.curveVSymbolsAxis[i], Orientation.Center);
			}

			// Drawing curve clock
			this.curveClock.DoDraw = true;
			// Shares curveHAxis with every bit and symbol curve, so all traces scroll and scale
			// together horizontally.
			this.curveClock.HorizontalAxis = this.curveHAxis;
			this.curveClock.VerticalAxis = this.curveVClockAxis;
			this.curveClock.Squared = true;
			this.curveClock.ItemColor = (Color) cSettings[LVLogicAnalyserColorSettings.Setting.ClockColor].Value;
			this.graphicPanel.AddDrawableToPanel(this.curveClock, Orientation.Center);

			// Drawing curve bits
			for (int i = 0; i < 8; i++)
			{
				// Every bit curve uses the same BitsColor; only its own vertical axis from the
				// loop above separates it on screen.
				this.curveBits[i].DoDraw = true;
				this.curveBits[i].HorizontalAxis = this.curveHAxis;
				this.curveBits[i].VerticalAxis = this.curveVBitsAxis[i];
				this.curveBits[i].Squared = true;
				this.curveBits[i].ItemColor = (Color) cSettings[LVLogicAnalyserColorSettings.Setting.BitsColor].Value;
				this.graphicPanel.AddDrawableToPanel(this.curveBits[i], Orientation.Center);
			}

			for (int i = 0; i < 2; i++)
			{
				// Symbol curves start hidden; nothing in this method turns them on.
				this.curveSymbols[i].DoDraw = false;
				this.curveSymbols[i].HorizontalAxis = this.curveHAxis;
				this.curveSymbols[i].VerticalAxis = this.curveVSymbolsAxis[i];
				this.curveSymbols[i].BitWidth = NBR_PTS_PER_BIT;
				this.curveSymbols[i].ItemColor = (Color) cSettings[LVLogicAnalyserColorSettings.Setting.SymbolsColor].Value;
				this.graphicPanel.AddDrawableToPanel(this.curveSymbols[i], Orientation.Center);
			}

			// Drawing the cursors
			this.cursorX.DoDraw = (int) oSettings[LVLogicAnalyserSettings.Setting.CursorsVertical].Value == 1;
			// Cursor visibility comes from CursorsVertical == 1, and both cursors use the visible
			// time axis rather than the sample axis.
			this.cursorX.Axis = this.graphicHAxis;
			this.cursorX.DrawTriangles = false;
			this.cursorX.Orientation = LVGraphicCursor.CursorOrientation.Vertical;
			this.cursorX.ItemColor = (Color) cSettings[LVLogicAnalyserColorSettings.Setting.CursorXColor].Value;
			// Starting positions 3 and 7 on the 0 to 10 scale put the two cursors 4 units apart.
			this.cursorX.Position = 3;
			this.graphicPanel.AddDrawableToPanel(this.cursorX, Orientation.Center);

			this.cursorY.DoDraw = (int)oSettings[LVLogicAnalyserSettings.Setting.CursorsVertical].Value == 1;
			this.cursorY.Axis = this.graphicHAxis;
			this.cursorY.DrawTriangles = false;
			this.cursorY.Orientation = LVGraphicCursor.CursorOrientation.Vertical;
			this.cursorY.ItemColor = (Color) cSettings[LVLogicAnalyserColorSettings.Setting.CursorYColor].Value;
			this.cursorY.Position = 7;
			this.graphicPanel.AddDrawableToPanel(this.cursorY, Orientation.Center);

			// Every row label uses the panel background with its trace's color, so label and curve
			// colors match.
			this.clockLabel.BackColor = (Color) cSettings[LVLogicAnalyserColorSettings.Setting.BackgroundColor].Value;
			this.clockLabel.ForeColor = (Color) cSettings[LVLogicAnalyserColorSettings.Setting.ClockColor].Value;

			this.bit0Label.BackColor = (Color) cSettings[LVLogicAnalyserColorSettings.Setting.BackgroundColor].Value;
			this.bit0Label.ForeColor = (Color) cSettings[LVLogicAnalyserColorSettings.Setting.BitsColor].Value;
			this.bit1Label.BackColor = (Color) cSettings[LVLogicAnalyserColorSettings.Setting.BackgroundColor].Value;
			this.bit1Label.ForeColor = (Color) cSettings[LVLogicAnalyserColorSettings.Setting.BitsColor].Value;
			this.bit2Label.BackColor = (Color) cSettings[LVLogicAnalyserColorSettings.Setting.BackgroundColor].Value;
			this.bit2Label.ForeColor = (Color) cSettings[LVLogicAnalyserColorSettings.Setting.BitsColor].Value;
			this.bit3Label.BackColor = (Color) cSettings[LVLogicAnalyserColorSettings.Setting.BackgroundColor].Value;
			this.bit3Label.ForeColor = (Color) cSettings[LVLogicAnalyserColorSettings.Setting.BitsColor].Value;
			this.bit4Label.BackColor = (Color) cSettings[LVLogicAnalyserColorSettings.Setting.BackgroundColor].Value;
			this.bit4Label.ForeColor = (Color) cSettings[LVLogicAnalyserColorSettings.Setting.BitsColor].Value;
			this.bit5Label.BackColor = (Color) cSettings[LVLogicAnalyserColorSettings.Setting.BackgroundColor].Value;
			this.bit5Label.ForeColor = (Color) cSettings[LVLogicAnalyserColorSettings.Setting.BitsColor].Value;
			this.bit6Label.BackColor = (Color) cSettings[LVLogicAnalyserColorSettings.Setting.BackgroundColor].Value;
			this.bit6Label.ForeColor = (Color) cSettings[LVLogicAnalyserColorSettings.Setting.BitsColor].Value;
			this.bit7Label.BackColor = (Color) cSettings[LVLogicAnalyserColorSettings.Setting.BackgroundColor].Value;
			this.bit7Label.ForeColor = (Color) cSettings[LVLogicAnalyserColorSettings.Setting.BitsColor].Value;

			this.s1Label.BackColor = (Color) cSettings[LVLogicAnalyserColorSettings.Setting.BackgroundColor].Value;
			this.s1Label.ForeColor = (Color) cSettings[LVLogicAnalyserColorSettings.Setting.SymbolsColor].Value;
			this.s2Label.BackColor = (Color) cSettings[LVLogicAnalyserColorSettings.Setting.BackgroundColor].Value;
			this.s2Label.ForeColor = (Color) cSettings[LVLogicAnalyserColorSettings.Setting.SymbolsColor].Value;

			// The cursor panel starts where the plot area begins, just past graphicPanel's west
			// region.
			cursorsPanel.Left = this.graphicPanel.Left + this.graphicPanel.WestPanelWidth;
			cursorsPanel.BackColor = (Color) cSettings[LVLogicAnalyserColorSettings.Setting.BackgroundColor].Value;
			cursorsPanel.ForeColor = (Color) cSettings[LVLogicAnalyserColorSettings.Setting.FrameColor].Value;

			// These copy the cursor colors, so they must run after the cursors' ItemColor
			// assignments above.
			this.cursorXLabel.ForeColor = this.cursorX.ItemColor;
			this.cursorYLabel.ForeColor = this.cursorY.ItemColor;
			this.cursorDeltaTLabel.ForeColor = (Color) cSettings[LVLogicAnalyserColorSettings.Setting.FrameColor].Value;

			this.xLabel.BackColor = (Color)cSettings[LVLogicAnalyserColorSettings.Setting.BackgroundColor].Value;
			this.xLabel.ForeColor = this.cursorX.ItemColor;
			this.yLabel.BackColor = (Color)cSettings[LVLogicAnalyserColorSettings.Setting.BackgroundColor].Value;
			this.yLabel.ForeColor = (Color)cSettings[LVLogicAnalyserColorSettings.Setting.FrameColor].Value;

			this.clockXLabel.BackColor = (Color)cSettings[LVLogicAnalyserColorSettings.Setting.BackgroundColor].Value;
			this.clockXLabel.ForeColor = this.cursorX.ItemColor;

			this.bit0XLabel.BackColor = (Color)cSettings[LVLogicAnalyserColorSettings.Setting.BackgroundColor].Value;
			this.bit0XLabel.ForeColor = this.cursorX.ItemColor;
			this.bit1XLabel.BackColor = (Color) cSettings[LVLogicAnalyserColorSettings.Setting.BackgroundColor].Value;
			this.bit1XLabel.ForeColor = this.cursorX.ItemColor;
			this.bit2XLabel.BackColor = (Color) cSettings[LVLogicAnalyserColorSettings.Setting.BackgroundColor].Value;
			this.bit2XLabel.ForeColor = this.cursorX.ItemColor;
			this.bit3XLabel.BackColor = (Color) cSettings[LVLogicAnalyserColorSettings.Setting.BackgroundColor].Value;
			this.bit3XLabel.ForeColor = this.cursorX.ItemColor;
			this.bit4XLabel.BackColor = (Color) cSettings[LVLogicAnalyserColorSettings.Setting.BackgroundColor].Value;
			this.bit4XLabel.ForeColor = this.cursorX.ItemColor;
			this.bit5XLabel.BackColor = (Color) cSettings[LVLogicAnalyserColorSettings.Setting.BackgroundColor].Value;
			this.bit5XLabel.ForeColor = this.cursorX.ItemColor;
			this.bit6XLabel.BackColor = (Color) cSettings[LVLogicAnalyserColorSettings.Setting.BackgroundColor].Value;
			this.bit6XLabel.ForeColor = this.cursorX.ItemColor;
			this.bit7XLabel.BackColor = (Color) cSettings[LVLogicAnalyserColorSettings.Setting.BackgroundColor].Value;
			this.bit7XLabel.ForeColor = this.cursorX.ItemColor;

			this.s1XLabel.BackColor = (Color)cSettings[LVLogicAnalyserColorSettings.Setting.BackgroundColor].Value;
			this.s1XLabel.ForeColor = this.cursorX.ItemColor;
			this.s2XLabel.BackColor = (Color)cSettings[LVLogicAnalyserColorSettings.Setting.BackgroundColor].Value;
			this.s2XLabel.ForeColor = this.cursorX.ItemColor;

			this.clockYLabel.BackColor = (Color)cSettings[LVLogicAnalyserColorSettings.Setting.BackgroundColor].Value;
			this.clockYLabel.ForeColor = this.cursorY.ItemColor;

			this.bit0YLabel.BackColor = (Color)cSettings[LVLogicAnalyserColorSettings.Setting.BackgroundColor].Value;
			this.bit0YLabel.ForeColor = this.cursorY.ItemColor;
			this.bit1YLabel.BackColor = (Color) cSettings[LVLogicAnalyserColorSettings.Setting.BackgroundColor].Value;
			this.bit1YLabel.ForeColor = this.cursorY.ItemColor;
			this.bit2YLabel.BackColor = (Color) cSettings[LVLogicAnalyserColorSettings.Setting.BackgroundColor].Value;
			this.bit2YLabel.ForeColor = this.cursorY.ItemColor;
			this.bit3YLabel.BackColor = (Color) cSettings[LVLogicAnalyserColorSettings.Setting.BackgroundColor].Value;
			this.bit3YLabel.ForeColor = this.cursorY.ItemColor;
			this.bit4YLabel.BackColor = (Color) cSettings[LVLogicAnalyserColorSettings.Setting.BackgroundColor].Value;
			this.bit4YLabel.ForeColor = this.cursorY.ItemColor;
			this.bit5YLabel.BackColor = (Color) cSettings[LVLogicAnalyserColorSettings.Setting.BackgroundColor].Value;
			this.bit5YLabel.ForeColor = this.cursorY.ItemColor;
			this.bit6YLabel.BackColor = (Color) cSettings[LVLogicAnalyserColorSettings.Setting.BackgroundColor].Value;
			this.bit6YLabel.ForeColor = this.cursorY.ItemColor;
			this.bit7YLabel.BackColor = (Color) cSettings[LVLogicAnalyserColorSettings.Setting.BackgroundColor].Value;
			this.bit7YLabel.ForeColor = this.cursorY.ItemColor;

			this.s1YLabel.BackColor = (Color)cSettings[LVLogicAnalyserColorSettings.Setting.BackgroundColor].Value;
			this.s1YLabel.ForeColor = this.cursorY.ItemColor;
			this.s2YLabel.BackColor = (Color)cSettings[LVLogicAnalyserColorSettings.Setting.BackgroundColor].Value;
			this.s2YLabel.ForeColor = this.cursorY.ItemColor;

			// Each side panel is placed from the previous panel's Left and Width plus a 5-pixel
			// gap, so this order matters. For example, Left 40 and width 200 for the cursor panel
			// put this panel at 245.
			this.bitsSelectedPanel.Left = this.cursorsPanel.Left + this.cursorsPanel.Width + 5;
			this.bitsSelectedPanel.BackColor = (Color) cSettings[LVLogicAnalyserColorSettings.Setting.BackgroundColor].Value;
			this.bitsSelectedPanel.ForeColor = (Color) cSettings[LVLogicAnalyserColorSettings.Setting.SymbolsColor].Value;

			// Integer division darkens each channel to a quarter. Symbols color (200, 100, 40)
			// becomes (50, 25, 10). Color.FromArgb with three arguments gives full alpha, so any
			// alpha in the setting is dropped.
			int red = ((Color) cSettings[LVLogicAnalyserColorSettings.Setting.SymbolsColor].Value).R / 4;
			int green = ((Color) cSettings[LVLogicAnalyserColorSettings.Setting.SymbolsColor].Value).G / 4;
			int blue = ((Color) cSettings[LVLogicAnalyserColorSettings.Setting.SymbolsColor].Value).B / 4;

			Color offBitColor = Color.FromArgb(red, green, blue);
			
			// All sixteen bit buttons for both symbols start in the dimmed color.
			this.bit0Symbol1Btn.BackColor = offBitColor;
			this.bit1Symbol1Btn.BackColor = offBitColor;
			this.bit2Symbol1Btn.BackColor = offBitColor;
			this.bit3Symbol1Btn.BackColor = offBitColor;
			this.bit4Symbol1Btn.BackColor = offBitColor;
			this.bit5Symbol1Btn.BackColor = offBitColor;
			this.bit6Symbol1Btn.BackColor = offBitColor;
			this.bit7Symbol1Btn.BackColor = offBitColor;

			this.bit0Symbol2Btn.BackColor = offBitColor;
			this.bit1Symbol2Btn.BackColor = offBitColor;
			this.bit2Symbol2Btn.BackColor = offBitColor;
			this.bit3Symbol2Btn.BackColor = offBitColor;
			this.bit4Symbol2Btn.BackColor = offBitColor;
			this.bit5Symbol2Btn.BackColor = offBitColor;
			this.bit6Symbol2Btn.BackColor = offBitColor;
			this.bit7Symbol2Btn.BackColor = offBitColor;

			// Uses the already-moved bitsSelectedPanel, so it has to follow the assignment that
			// places that panel.
			this.triggerPanel.Left = this.bitsSelectedPanel.Left + this.bitsSelectedPanel.Width + 5;
			this.triggerPanel.BackColor = (Color) cSettings[LVLogicAnalyserColorSettings.Setting.BackgroundColor].Value;
			this.triggerPanel.ForeColor = (Color) cSettings[LVLogicAnalyserColorSettings.Setting.BitsColor].Value;

			this.triggerLabel.BackColor = (Color) cSettings[LVLogicAnalyserColorSettings.Setting.BackgroundColor].Value;
			this.triggerLabel.ForeColor = (Color) cSettings[LVLogicAnalyserColorSettings.Setting.BitsColor].Value;
			this.slopeLabel.BackColor = (Color)cSettings[LVLogicAnalyserColorSettings.Setting.BackgroundColor].Value;
			this.slopeLabel.ForeColor = (Color) cSettings[LVLogicAnalyserColorSettings.Setting.BitsColor].Value;

			// The double cast unboxes a float and then truncates it toward zero, so a screen width
			// of 10.9 gives a LargeChange of 10.
			this.scrollBar.LargeChange = (int) (float)oSettings[LVLogicAnalyserSettings.Setting.ScreenWidth].Value;

			// Truncates after subtracting 1. For example, nbrSample 1000 and timePerSample 2 give
			// 1999. A WinForms scroll bar can be moved by the user only up to Maximum -
			// LargeChange + 1.
			this.scrollBar.Maximum = (int) (this.nbrSample * this.timePerSample - 1);

			// Called only after every drawable, label and panel above has been configured.
			UpdateSymbols();
			UpdateCursorsData();
			UpdateTrigData();

			// Set last, so it stays false while the three update calls run.
			this.formLoaded = true;
		}
		
	}
}
