/*
 * Builds the oscilloscope display when the panel loads, then brings it in line with the module's
 * settings. It stops early if there is no app or module. Otherwise it subscribes to setting and
 * colour changes, configures a 10 by 8 grid, two screen axes, hidden data axes, draggable position
 * markers, line cursors and curves, and registers each with graphicPanel. Order matters: axes are
 * configured before the markers that read their Min and Max, and each marker before the cursor
 * that copies its position. GenerateCurves runs before any curve is configured. The refresh
 * methods and the settings writes come last.
 */
using System;
using System.Drawing;
using RaltaLia.Windows.Forms;
using System.Windows.Forms;
using RaltaLia.Localization;
using System.Reflection;
using Orientation = RaltaLia.Windows.Forms.Orientation;

namespace RaltaLia.Instruments.LVScope
{
	public partial class LVScopeGraphicPanel : DockContent, ITranslatableContainer
	{
		/// <summary>
		/// Called when the form is loaded - do the initialization
		/// </summary>
		protected virtual void OnLoad(object sender, EventArgs e)
		{
			LVModule module;
			LVScopeColorSettings colorSettings;
			// trigXCursorPos is a fraction of the horizontal axis range (0.5 is its middle).
			// trigLevel is the value later written into the TrigLevel setting.
			float trigXCursorPos = 0.5f;
			float trigLevel = 0f;

			// With no app or no module, the method returns before any handler is attached or any
			// drawable is added, so the panel stays empty. GetApp() is called again for each check
			// rather than cached.
			if (LVScope.GetApp() == null)
				return;
			if (LVScope.GetApp().Module == null)
				return;
			module = LVScope.GetApp().Module;
			// The explicit cast throws if module.Settings is not an LVScopeSettings.
			LVScopeSettings settings = (LVScopeSettings)module.Settings;
			colorSettings = LVScope.GetApp().Module.ColorSettings;

			// Attach the settings changed
			settings[(int)LVScopeSettings.Setting.VerticalPosition].SettingChanged += OnSettingsChanged;
			// These subscriptions come before the Value assignments further down. Any
			// SettingChanged raised by writing TrigLevel, VerticalPosition, VerticalPosition2 or
			// ExtVPos therefore reaches OnSettingsChanged while loading is still under way.
			// Mem1/Mem2/Math positions and TrigXCursorPos are written below but get no handler
			// here. Running this method twice would add each handler twice.
			settings[(int)LVScopeSettings.Setting.VerticalPosition2].SettingChanged += OnSettingsChanged;
			settings[(int)LVScopeSettings.Setting.TrigDelay].SettingChanged += OnSettingsChanged;
			settings[(int)LVScopeSettings.Setting.NbrDisplayedPoints].SettingChanged += OnSettingsChanged;
			settings[(int)LVScopeSettings.Setting.ChannelMode].SettingChanged += OnSettingsChanged;
			settings[(int)LVScopeSettings.Setting.Persistence].SettingChanged += OnSettingsChanged;
			settings[(int)LVScopeSettings.Setting.ShowCh1].SettingChanged += OnSettingsChanged;
			settings[(int)LVScopeSettings.Setting.ShowCh2].SettingChanged += OnSettingsChanged;
			settings[(int)LVScopeSettings.Setting.ShowMath].SettingChanged += OnSettingsChanged;
			settings[(int)LVScopeSettings.Setting.TriggerSource].SettingChanged += OnSettingsChanged;
			settings[(int)LVScopeSettings.Setting.HorizontalUnit].SettingChanged += OnSettingsChanged;
			settings[(int)LVScopeSettings.Setting.ExtVPos].SettingChanged += OnSettingsChanged;
			settings[(int)LVScopeSettings.Setting.TrigLevel].SettingChanged += OnSettingsChanged;
			settings[(int)LVScopeSettings.Setting.Cursor1Val].SettingChanged += OnSettingsChanged;
			settings[(int)LVScopeSettings.Setting.Cursor2Val].SettingChanged += OnSettingsChanged;


			// Fourteen colour entries are routed to OnColorSettingsChanged. The initial colours
			// below are read directly from these same entries.
			colorSettings[LVScopeColorSettings.Setting.BackgroundColor].SettingChanged += OnColorSettingsChanged;
			colorSettings[LVScopeColorSettings.Setting.AxisColor].SettingChanged += OnColorSettingsChanged;
			colorSettings[LVScopeColorSettings.Setting.GridColor].SettingChanged += OnColorSettingsChanged;
			colorSettings[LVScopeColorSettings.Setting.Cursor1Color].SettingChanged += OnColorSettingsChanged;
			colorSettings[LVScopeColorSettings.Setting.Cursor2Color].SettingChanged += OnColorSettingsChanged;
			colorSettings[LVScopeColorSettings.Setting.LastAcquisition1Color].SettingChanged += OnColorSettingsChanged;
			colorSettings[LVScopeColorSettings.Setting.LastAcquisition2Color].SettingChanged += OnColorSettingsChanged;
			colorSettings[LVScopeColorSettings.Setting.Memory1Ch1Color].SettingChanged += OnColorSettingsChanged;
			colorSettings[LVScopeColorSettings.Setting.Memory1Ch2Color].SettingChanged += OnColorSettingsChanged;
			colorSettings[LVScopeColorSettings.Setting.Memory2Ch1Color].SettingChanged += OnColorSettingsChanged;
			colorSettings[LVScopeColorSettings.Setting.Memory2Ch2Color].SettingChanged += OnColorSettingsChanged;
			colorSettings[LVScopeColorSettings.Setting.MathColor].SettingChanged += OnColorSettingsChanged;
			colorSettings[LVScopeColorSettings.Setting.ExtColor].SettingChanged += OnColorSettingsChanged;
			colorSettings[LVScopeColorSettings.Setting.XYColor].SettingChanged += OnColorSettingsChanged;

			// The form background and the grid background both take BackgroundColor, so they start
			// identical.
			BackColor = (Color)colorSettings[LVScopeColorSettings.Setting.BackgroundColor].Value;

			// GRAPHIC GRID
			graphicGrid = new LVGraphicGrid();
			// Ten vertical and eight horizontal divisions match the horizontal axis range 0..10
			// and the vertical axis range 0..8 with spacing 1, so one grid division equals one
			// axis unit.
			graphicGrid.VerticalDivisionNb = 10;
			graphicGrid.HorizontalDivisionNb = 8;
			graphicGrid.BackgroundColor = (Color)colorSettings[LVScopeColorSettings.Setting.BackgroundColor].Value;
			graphicGrid.BorderColor = (Color)colorSettings[LVScopeColorSettings.Setting.AxisColor].Value;
			graphicGrid.ItemColor = (Color)colorSettings[LVScopeColorSettings.Setting.GridColor].Value;
			graphicPanel.AddDrawableToPanel(graphicGrid, Orientation.NoOrientation);

			// HORIZONTAL AXIS
			graphicHAxis.Min = 0f;
			// The horizontal screen axis spans 0..10 units with hidden numbers. DivInOtherAxis 8
			// equals the vertical axis range below.
			graphicHAxis.Max = 10f;
			graphicHAxis.Spacing = 1f;
			graphicHAxis.Orientation = Orientation.Horizontal;
			graphicHAxis.ShowNumbers = false; ;
			graphicHAxis.ShowFirstNumber = false;
			graphicHAxis.ShowLastNumber = false;
			graphicHAxis.DivInOtherAxis = 8;
			graphicHAxis.NoOtherDiv = 4;
			graphicHAxis.NbrSubDivision = 5;
			graphicHAxis.ItemColor = (Color)colorSettings[LVScopeColorSettings.Setting.AxisColor].Value;
			graphicPanel.AddDrawableToPanel(graphicHAxis, Orientation.NoOrientation);

			// VERTICAL AXIS
			graphicVAxis.Min = 0f;
			// The vertical screen axis spans 0..8 units. DivInOtherAxis 10 mirrors the horizontal
			// axis range above.
			graphicVAxis.Max = 8f;
			graphicVAxis.Spacing = 1f;
			graphicVAxis.Orientation = Orientation.Vertical;
			graphicVAxis.ShowNumbers = false;
			graphicVAxis.ShowFirstNumber = false;
			graphicVAxis.ShowLastNumber = false;
			graphicVAxis.DivInOtherAxis = 10;
			graphicVAxis.NoOtherDiv = 5;
			graphicVAxis.NbrSubDivision = 5;
			graphicVAxis.ItemColor = (Color)colorSettings[LVScopeColorSettings.Setting.AxisColor].Value;
			graphicPanel.AddDrawableToPanel(graphicVAxis, Orientation.NoOrientation);

			// CURVES DATA AXIS
			for (int i = 0; i < curveVAxis.Length; i++)
			{
				// Each per-curve vertical data axis spans -0.5..0.5 and is never drawn; it only
				// maps curve values onto the panel. Elements 0 and 1 serve the two channels, and
				// the last element serves curveExt.
				curveVAxis[i].Min = -0.5f;
				curveVAxis[i].Max = 0.5f;
				curveVAxis[i].Spacing = 1f;
				curveVAxis[i].Orientation = Orientation.Vertical;
				curveVAxis[i].DoDraw = false;
				graphicPanel.AddDrawableToPanel(curveVAxis[i], Orientation.NoOrientation);
			}

			// The loop is bounded by NBR_TRACE_MAX_PERSISTENCE, not curveHAxis.Length, so
			// curveHAxis must hold at least that many axes. One hidden horizontal axis exists per
			// persistence slot.
			for (int i = 0; i < NBR_TRACE_MAX_PERSISTENCE; i++)
			{
				curveHAxis[i].Min = 0f;
				// Max is the last sample index, so samples 0..N-1 span the full width. For
				// example, 1000 displayed points give Max 999. The value is taken from
				// nbrDisplayedPoints as it stands at load.
				curveHAxis[i].Max = nbrDisplayedPoints - 1;
				curveHAxis[i].Spacing = 1f;
				curveHAxis[i].Orientation = Orientation.Horizontal;
				curveHAxis[i].DoDraw = false;
				graphicPanel.AddDrawableToPanel(curveHAxis[i], Orientation.NoOrientation);
			}


			for (int i = 0; i < curveVM1Axis.Length; i++)
			{
				// Memory 1 vertical axes use the same hidden -0.5..0.5 range as the live channel
				// axes, one per element.
				curveVM1Axis[i].Min = -0.5f;
				curveVM1Axis[i].Max = 0.5f;
				curveVM1Axis[i].Spacing = 1f;
				curveVM1Axis[i].Orientation = Orientation.Vertical;
				curveVM1Axis[i].DoDraw = false;
				graphicPanel.AddDrawableToPanel(curveVM1Axis[i], Orientation.NoOrientation);
			}

			for (int i = 0; i < curveVM2Axis.Length; i++)
			{
				// Memory 2 vertical axes repeat the Memory 1 setup.
				curveVM2Axis[i].Min = -0.5f;
				curveVM2Axis[i].Max = 0.5f;
				curveVM2Axis[i].Spacing = 1f;
				curveVM2Axis[i].Orientation = Orientation.Vertical;
				curveVM2Axis[i].DoDraw = false;
				graphicPanel.AddDrawableToPanel(curveVM2Axis[i], Orientation.NoOrientation);
			}

			curveHM1Axis.Min = 0f;
			// Each memory has a single hidden horizontal axis sized from nbrDisplayedPoints,
			// shared by both of its channel curves.
			curveHM1Axis.Max = nbrDisplayedPoints - 1;
			curveHM1Axis.Spacing = 1f;
			curveHM1Axis.Orientation = Orientation.Horizontal;
			curveHM1Axis.DoDraw = false;
			graphicPanel.AddDrawableToPanel(curveHM1Axis, Orientation.NoOrientation);

			curveHM2Axis.Min = 0f;
			curveHM2Axis.Max = nbrDisplayedPoints - 1;
			curveHM2Axis.Spacing = 1f;
			curveHM2Axis.Orientation = Orientation.Horizontal;
			curveHM2Axis.DoDraw = false;
			graphicPanel.AddDrawableToPanel(curveHM2Axis, Orientation.NoOrientation);

			curveVMathAxis.Min = -0.5f;
			// The math curve gets its own hidden vertical axis with the same -0.5..0.5 range.
			curveVMathAxis.Max = 0.5f;
			curveVMathAxis.Spacing = 1f;
			curveVMathAxis.Orientation = Orientation.Vertical;
			curveVMathAxis.DoDraw = false;
			graphicPanel.AddDrawableToPanel(curveVMathAxis, Orientation.NoOrientation);

			// TRIG LEVEL
			graphicTrigLevel.MoveabledAxis = graphicVAxis;
			graphicTrigLevel.MoveabledPos = 0f;
			graphicTrigLevel.LockedAxis = graphicHAxis;
			// LockedPos is read through LockedAxis, so the LockedAxis assignment on the previous
			// line must stay first. This puts the marker at horizontal value 0.
			graphicTrigLevel.LockedPos = graphicTrigLevel.LockedAxis.Min;
			graphicTrigLevel.ItemColor = (Color)colorSettings[LVScopeColorSettings.Setting.AxisColor].Value;
			graphicTrigLevel.LineWidth = 1f;
			graphicTrigLevel.DoDraw = true;
			graphicTrigLevel.CanBeSelected = true;
			graphicTrigLevel.Inverted = false;
			graphicTrigLevel.AxisRef = false;
			graphicPanel.AddDrawableToPanel(graphicTrigLevel, Orientation.Vertical);

			// Writes trigLevel (0) into the TrigLevel setting. The marker itself starts at
			// vertical value 0, the axis Min.
			module.Settings[(int)LVScopeSettings.Setting.TrigLevel].Value = trigLevel;

			// TRACE POSITION
			for (int i = nbrChannels - 1; i >= 0; i--)
			{
				graphicPosTrace[i].MoveabledAxis = graphicVAxis;
				// The midpoint of the vertical axis is 0.5 * (8 - 0) + 0 = 4. MoveabledAxis must
				// already be set because the formula reads it.
				graphicPosTrace[i].MoveabledPos = 0.5f * (graphicPosTrace[i].MoveabledAxis.Max - graphicPosTrace[i].MoveabledAxis.Min) + graphicPosTrace[i].MoveabledAxis.Min;
				graphicPosTrace[i].LockedAxis = graphicHAxis;
				// LockedPos comes from the marker's own Length. Text labels the markers "1", "2"
				// and so on.
				graphicPosTrace[i].LockedPos = graphicPosTrace[i].Length;
				graphicPosTrace[i].LineWidth = 1f;
				graphicPosTrace[i].DoDraw = true;
				graphicPosTrace[i].CanBeSelected = true;
				graphicPosTrace[i].Inverted = true;
				graphicPosTrace[i].Text = (i + 1).ToString();
				graphicPosTrace[i].AxisRef = false;
				graphicPanel.AddDrawableToPanel(graphicPosTrace[i], Orientation.Right);
			}
			// Colours are assigned only to indices 0 and 1, after the loop, so these arrays need
			// at least two elements.
			graphicPosTrace[0].ItemColor = (Color)colorSettings[LVScopeColorSettings.Setting.LastAcquisition1Color].Value;
			graphicPosTrace[1].ItemColor = (Color)colorSettings[LVScopeColorSettings.Setting.LastAcquisition2Color].Value;
			// 0.5 in the VerticalPosition settings corresponds to the middle position 4 computed
			// above: 0.5 of the 0..8 range.
			module.Settings[(int)LVScopeSettings.Setting.VerticalPosition].Value = 0.5f;
			module.Settings[(int)LVScopeSettings.Setting.VerticalPosition2].Value = 0.5f;

			// MEMORIES POSITIONS
			for (int i = nbrChannels - 1; i >= 0; i--)
			{
				// Memory 1 markers start hidden. Their midpoint is computed from
				// graphicPosTrace[i]'s axis, which is the same graphicVAxis, so it also gives 4.
				graphicPosTraceM1[i].MoveabledAxis = graphicVAxis;
				graphicPosTraceM1[i].MoveabledPos = 0.5f * (graphicPosTrace[i].MoveabledAxis.Max -
					graphicPosTrace[i].MoveabledAxis.Min) + graphicPosTrace[i].MoveabledAxis.Min;
				graphicPosTraceM1[i].LockedAxis = graphicHAxis;
				graphicPosTraceM1[i].LockedPos = graphicPosTraceM1[i].Length;
				graphicPosTraceM1[i].LineWidth = 1f;
				graphicPosTraceM1[i].DoDraw = false;
				graphicPosTraceM1[i].CanBeSelected = true;
				graphicPosTraceM1[i].Inverted = true;
				graphicPosTraceM1[i].Text = (i + 1).ToString();
				graphicPosTraceM1[i].AxisRef = false;
				graphicPanel.AddDrawableToPanel(graphicPosTraceM1[i], Orientation.Right);
			}
			graphicPosTraceM1[0].ItemColor = (Color)colorSettings[LVScopeColorSettings.Setting.Memory1Ch1Color].Value;
			graphicPosTraceM1[1].ItemColor = (Color)colorSettings[LVScopeColorSettings.Setting.Memory1Ch2Color].Value;
			// The memory position settings are set to the same 0.5 fraction. No change handler was
			// attached for them above.
			module.Settings[(int)LVScopeSettings.Setting.Mem1Ch1VPos].Value = 0.5f;
			module.Settings[(int)LVScopeSettings.Setting.Mem1Ch2VPos].Value = 0.5f;

			for (int i = nbrChannels - 1; i >= 0; i--)
			{
				// Memory 2 markers follow the same pattern as Memory 1: hidden, middle of the
				// vertical axis.
				graphicPosTraceM2[i].MoveabledAxis = graphicVAxis;
				graphicPosTraceM2[i].MoveabledPos = 0.5f * (graphicPosTrace[i].MoveabledAxis.Max -
					graphicPosTrace[i].MoveabledAxis.Min) + graphicPosTrace[i].MoveabledAxis.Min;
				graphicPosTraceM2[i].LockedAxis = graphicHAxis;
				graphicPosTraceM2[i].LockedPos = graphicPosTraceM2[i].Length;
				graphicPosTraceM2[i].LineWidth = 1f;
				graphicPosTraceM2[i].DoDraw = false;
				graphicPosTraceM2[i].CanBeSelected = true;
				graphicPosTraceM2[i].Inverted = true;
				graphicPosTraceM2[i].Text = (i + 1).ToString();
				graphicPosTraceM2[i].AxisRef = false;
				graphicPanel.AddDrawableToPanel(graphicPosTraceM2[i], Orientation.Right);
			}
			graphicPosTraceM2[0].ItemColor = (Color)colorSettings[LVScopeColorSettings.Setting.Memory2Ch1Color].Value;
			graphicPosTraceM2[1].ItemColor = (Color)colorSettings[LVScopeColorSettings.Setting.Memory2Ch2Color].Value;
			module.Settings[(int)LVScopeSettings.Setting.Mem2Ch1VPos].Value = 0.5f;
			module.Settings[(int)LVScopeSettings.Setting.Mem2Ch2VPos].Value = 0.5f;

			// The math marker is labelled "M" and starts hidden at the vertical midpoint, 4. Its
			// colour is set after it is added to the panel.
			graphicPosTraceMath.MoveabledAxis = graphicVAxis;
			graphicPosTraceMath.MoveabledPos = 0.5f * (graphicPosTraceMath.MoveabledAxis.Max -
					graphicPosTraceMath.MoveabledAxis.Min) + graphicPosTraceMath.MoveabledAxis.Min;
			graphicPosTraceMath.LockedAxis = graphicHAxis;
			graphicPosTraceMath.LockedPos = graphicPosTraceMath.Length;
			graphicPosTraceMath.LineWidth = 1f;
			graphicPosTraceMath.DoDraw = false;
			graphicPosTraceMath.CanBeSelected = true;
			graphicPosTraceMath.Inverted = true;
			graphicPosTraceMath.Text = "M";
			graphicPosTraceMath.AxisRef = false;
			graphicPanel.AddDrawableToPanel(graphicPosTraceMath, Orientation.Right);
			graphicPosTraceMath.ItemColor = (Color)colorSettings[LVScopeColorSettings.Setting.MathColor].Value;
			module.Settings[(int)LVScopeSettings.Setting.MathVPos].Value = 0.5f;

			// The external marker is labelled "E", starts hidden at the vertical midpoint, and
			// pairs with ExtVPos, which does have a change handler.
			graphicPosTraceExt.MoveabledAxis = graphicVAxis;
			graphicPosTraceExt.MoveabledPos = 0.5f * (graphicPosTraceExt.MoveabledAxis.Max -
					graphicPosTraceExt.MoveabledAxis.Min) + graphicPosTraceExt.MoveabledAxis.Min;
			graphicPosTraceExt.LockedAxis = graphicHAxis;
			graphicPosTraceExt.LockedPos = graphicPosTraceExt.Length;
			graphicPosTraceExt.LineWidth = 1f;
			graphicPosTraceExt.DoDraw = false;
			graphicPosTraceExt.CanBeSelected = true;
			graphicPosTraceExt.Inverted = true;
			graphicPosTraceExt.Text = "E";
			graphicPosTraceExt.AxisRef = false;
			graphicPanel.AddDrawableToPanel(graphicPosTraceExt, Orientation.Right);
			graphicPosTraceExt.ItemColor = (Color)colorSettings[LVScopeColorSettings.Setting.ExtColor].Value;
			module.Settings[(int)LVScopeSettings.Setting.ExtVPos].Value = 0.5f;

			// POSITION TRACES CURSOR
			for (int i = nbrChannels - 1; i >= 0; i--)
			{
				// Each hidden horizontal line cursor on the vertical axis copies its marker's
				// MoveabledPos (4). The marker loop above must therefore run first.
				posTraceCursor[i].Axis = graphicVAxis;
				posTraceCursor[i].DrawTriangles = false;
				posTraceCursor[i].DoDraw = false;
				posTraceCursor[i].Orientation = LVGraphicCursor.CursorOrientation.Horizontal;
				posTraceCursor[i].Position = graphicPosTrace[i].MoveabledPos;
				graphicPanel.AddDrawableToPanel(posTraceCursor[i], Orientation.NoOrientation);
			}
			posTraceCursor[0].ItemColor = (Color)colorSettings[LVScopeColorSettings.Setting.LastAcquisition1Color].Value;
			posTraceCursor[1].ItemColor = (Color)colorSettings[LVScopeColorSettings.Setting.LastAcquisition2Color].Value;

			for (int i = nbrChannels - 1; i >= 0; i--)
			{
				// Memory 1 line cursors copy the Memory 1 marker positions, so those markers must
				// be configured before this loop.
				posTraceCursorM1[i].Axis = graphicVAxis;
				posTraceCursorM1[i].DrawTriangles = false;
				posTraceCursorM1[i].DoDraw = false;
				posTraceCursorM1[i].Orientation = LVGraphicCursor.CursorOrientation.Horizontal;
				posTraceCursorM1[i].Position = graphicPosTraceM1[i].MoveabledPos;
				graphicPanel.AddDrawableToPanel(posTraceCursorM1[i], Orientation.NoOrientation);
			}
			posTraceCursorM1[0].ItemColor = (Color)colorSettings[LVScopeColorSettings.Setting.Memory1Ch1Color].Value;
			posTraceCursorM1[1].ItemColor = (Color)colorSettings[LVScopeColorSettings.Setting.Memory1Ch2Color].Value;

			for (int i = nbrChannels - 1; i >= 0; i--)
			{
				// Memory 2 line cursors copy the Memory 2 marker positions in the same way.
				posTraceCursorM2[i].Axis = graphicVAxis;
				posTraceCursorM2[i].DrawTriangles = false;
				posTraceCursorM2[i].DoDraw = false;
				posTraceCursorM2[i].Orientation = LVGraphicCursor.CursorOrientation.Horizontal;
				posTraceCursorM2[i].Position = graphicPosTraceM2[i].MoveabledPos;
				graphicPanel.AddDrawableToPanel(posTraceCursorM2[i], Orientation.NoOrientation);
			}
			posTraceCursorM2[0].ItemColor = (Color)colorSettings[LVScopeColorSettings.Setting.Memory2Ch1Color].Value;
			posTraceCursorM2[1].ItemColor = (Color)colorSettings[LVScopeColorSettings.Setting.Memory2Ch2Color].Value;

			// The math line cursor starts at the math marker's position and is hidden.
			posTraceCursorMath.Axis = graphicVAxis;
			posTraceCursorMath.DrawTriangles = false;
			posTraceCursorMath.DoDraw = false;
			posTraceCursorMath.Orientation = LVGraphicCursor.CursorOrientation.Horizontal;
			posTraceCursorMath.Position = graphicPosTraceMath.MoveabledPos;
			graphicPanel.AddDrawableToPanel(posTraceCursorMath, Orientation.NoOrientation);
			posTraceCursorMath.ItemColor = (Color)colorSettings[LVScopeColorSettings.Setting.MathColor].Value;

			// The external line cursor starts at the external marker's position and is hidden.
			posTraceCursorExt.Axis = graphicVAxis;
			posTraceCursorExt.DrawTriangles = false;
			posTraceCursorExt.DoDraw = false;
			posTraceCursorExt.Orientation = LVGraphicCursor.CursorOrientation.Horizontal;
			posTraceCursorExt.Position = graphicPosTraceExt.MoveabledPos;
			graphicPanel.AddDrawableToPanel(posTraceCursorExt, Orientation.NoOrientation);
			posTraceCursorExt.ItemColor = (Color)colorSettings[LVScopeColorSettings.Setting.ExtColor].Value;

			// TRIGGER DELAY CURSOR
			// X cursor
			xCursor.Axis = graphicHAxis;
			xCursor.DrawTriangles = false;
			xCursor.DoDraw = false;
			xCursor.Orientation = LVGraphicCursor.CursorOrientation.Vertical;
			xCursor.ItemColor = (Color)colorSettings[LVScopeColorSettings.Setting.LastAcquisition1Color].Value;
			graphicPanel.AddDrawableToPanel(xCursor, Orientation.NoOrientation);

			// Trigger cursor
			trigDelayCursor.Axis = graphicHAxis;
			trigDelayCursor.DrawTriangles = false;
			trigDelayCursor.DoDraw = false;
			trigDelayCursor.Orientation = LVGraphicCursor.CursorOrientation.Vertical;
			trigDelayCursor.ItemColor = (Color)colorSettings[LVScopeColorSettings.Setting.AxisColor].Value;
			graphicPanel.AddDrawableToPanel(trigDelayCursor, Orientation.NoOrientation);

			// Trigger Level cursor
			trigLevelCursor.Axis = graphicVAxis;
			trigLevelCursor.DrawTriangles = false;
			trigLevelCursor.DoDraw = false;
			trigLevelCursor.Orientation = LVGraphicCursor.CursorOrientation.Horizontal;
			trigLevelCursor.ItemColor = (Color)colorSettings[LVScopeColorSettings.Setting.AxisColor].Value;
			graphicPanel.AddDrawableToPanel(trigLevelCursor, Orientation.NoOrientation);

			// X CURSOR
			graphicXCursor.MoveabledAxis = graphicHAxis;
			// 0.5 * (10 - 0) + 0 = 5, the middle of the horizontal axis. LockedPos reads
			// graphicVAxis directly, so unlike the trigger level marker its order relative to
			// LockedAxis does not matter. It is pinned at vertical value 8, the axis Max.
			graphicXCursor.MoveabledPos = trigXCursorPos * (graphicXCursor.MoveabledAxis.Max - graphicXCursor.MoveabledAxis.Min) + graphicXCursor.MoveabledAxis.Min;
			graphicXCursor.LockedPos = graphicVAxis.Max;
			graphicXCursor.LockedAxis = graphicVAxis;
			graphicXCursor.ItemColor = (Color)colorSettings[LVScopeColorSettings.Setting.LastAcquisition1Color].Value;
			graphicXCursor.LineWidth = 1f;
			graphicXCursor.DoDraw = false;
			graphicXCursor.CanBeSelected = true;
			graphicXCursor.Inverted = true;
			graphicXCursor.Text = "X";
			graphicXCursor.AxisRef = false;
			graphicPanel.AddDrawableToPanel(graphicXCursor, Orientation.Up);
			// Stores the same 0.5 fraction used to place the X marker in the TrigXCursorPos
			// setting.
			module.Settings[(int)LVScopeSettings.Setting.TrigXCursorPos].Value = trigXCursorPos;

			//TRIG DELAY
			graphicTrigDelay.MoveabledPos = 0;
			graphicTrigDelay.LockedPos = graphicVAxis.Max;
			graphicTrigDelay.MoveabledAxis = graphicHAxis;
			graphicTrigDelay.LockedAxis = graphicVAxis;
			graphicTrigDelay.ItemColor = (Color)colorSettings[LVScopeColorSettings.Setting.AxisColor].Value;
			graphicTrigDelay.LineWidth = 1f;
			graphicTrigDelay.DoDraw = true;
			graphicTrigDelay.CanBeSelected = true;
			graphicTrigDelay.Inverted = true;
			graphicTrigDelay.Text = "T";
			graphicTrigDelay.AxisRef = false;
			graphicPanel.AddDrawableToPanel(graphicTrigDelay, Orientation.Up);

			// GenerateCurves is called before any curve property is set below; keep it ahead of
			// that code.
			GenerateCurves();

			// CURVES CHANNEL
			for (int i = NBR_TRACE_MAX_PERSISTENCE - 1; i >= 0; i--)
			{
				CurveCh(0)[i].DotRadius = 1f;
				CurveCh(0)[i].ShowCurves = true;
				CurveCh(0)[i].ShowPoints = false;
				CurveCh(0)[i].HorizontalAxis = curveHAxis[i];
				CurveCh(0)[i].VerticalAxis = curveVAxis[0];
				CurveCh(0)[i].ItemColor = (Color)colorSettings[LVScopeColorSettings.Setting.LastAcquisition1Color].Value;
				CurveCh(0)[i].DotColor = (Color)colorSettings[LVScopeColorSettings.Setting.LastAcquisition1Color].Value;
				graphicPanel.AddDrawableToPanel(CurveCh(0)[i], Orientation.NoOrientation);
			}

			for (int i = NBR_TRACE_MAX_PERSISTENCE - 1; i >= 0; i--)
			{
				// Channel 1 mirrors channel 0 but uses curveVAxis[1] and the LastAcquisition2
				// colour.
				CurveCh(1)[i].DotRadius = 1f;
				CurveCh(1)[i].ShowCurves = true;
				CurveCh(1)[i].ShowPoints = false;
				CurveCh(1)[i].HorizontalAxis = curveHAxis[i];
				CurveCh(1)[i].VerticalAxis = curveVAxis[1];
				CurveCh(1)[i].ItemColor = (Color)colorSettings[LVScopeColorSettings.Setting.LastAcquisition2Color].Value;
				CurveCh(1)[i].DotColor = (Color)colorSettings[LVScopeColorSettings.Setting.LastAcquisition2Color].Value;
				graphicPanel.AddDrawableToPanel(CurveCh(1)[i], Orientation.NoOrientation);
			}

			curveExt.DotRadius = 1f;
			curveExt.ShowCurves = true;
			curveExt.ShowPoints = false;
			// The external curve takes the horizontal axis of the slot given by traceActive at
			// load time. This method does not reassign it if traceActive changes later. It also
			// uses the last element of curveVAxis and starts hidden.
			curveExt.HorizontalAxis = curveHAxis[traceActive];
			curveExt.VerticalAxis = curveVAxis[curveVAxis.Length - 1];
			curveExt.DoDraw = false;
			curveExt.ItemColor = (Color)colorSettings[LVScopeColorSettings.Setting.ExtColor].Value;
			curveExt.DotColor = (Color)colorSettings[LVScopeColorSettings.Setting.ExtColor].Value;
			graphicPanel.AddDrawableToPanel(curveExt, Orientation.NoOrientation);

			// CURVES XY
			for (int i = NBR_TRACE_MAX_PERSISTENCE - 1; i >= 0; i--)
			{
				// XY curves reuse the per-slot horizontal axes and curveVAxis[1], coloured
				// XYColor. DoDraw is not set here, so it keeps whatever value it already has.
				curveXY[i].DotRadius = 1f;
				curveXY[i].ShowCurves = true;
				curveXY[i].ShowPoints = false;
				curveXY[i].HorizontalAxis = curveHAxis[i];
				curveXY[i].VerticalAxis = curveVAxis[1];
				curveXY[i].ItemColor = (Color)colorSettings[LVScopeColorSettings.Setting.XYColor].Value;
				curveXY[i].DotColor = (Color)colorSettings[LVScopeColorSettings.Setting.XYColor].Value;
				graphicPanel.AddDrawableToPanel(curveXY[i], Orientation.NoOrientation);
			}

			// MEMORIES
			curveM1Ch[0].DotRadius = 1f;
			curveM1Ch[0].ShowCurves = true;
			curveM1Ch[0].ShowPoints = false;
			curveM1Ch[0].DoDraw = false;
			curveM1Ch[0].HorizontalAxis = curveHM1Axis;
			curveM1Ch[0].VerticalAxis = curveVM1Axis[0];
			curveM1Ch[0].ItemColor = (Color)colorSettings[LVScopeColorSettings.Setting.Memory1Ch1Color].Value;
			curveM1Ch[0].DotColor = (Color)colorSettings[LVScopeColorSettings.Setting.Memory1Ch1Color].Value;
			graphicPanel.AddDrawableToPanel(curveM1Ch[0], Orientation.NoOrientation);

			// Memory 1 channel 2 uses curveVM1Axis[1] and its own colour.
			curveM1Ch[1].DotRadius = 1f;
			curveM1Ch[1].ShowCurves = true;
			curveM1Ch[1].ShowPoints = false;
			curveM1Ch[1].DoDraw = false;
			curveM1Ch[1].HorizontalAxis = curveHM1Axis;
			curveM1Ch[1].VerticalAxis = curveVM1Axis[1];
			curveM1Ch[1].ItemColor = (Color)colorSettings[LVScopeColorSettings.Setting.Memory1Ch2Color].Value;
			curveM1Ch[1].DotColor = (Color)colorSettings[LVScopeColorSettings.Setting.Memory1Ch2Color].Value;
			graphicPanel.AddDrawableToPanel(curveM1Ch[1], Orientation.NoOrientation);

			// Memory 2 channel 1 uses the shared curveHM2Axis and curveVM2Axis[0].
			curveM2Ch[0].DotRadius = 1f;
			curveM2Ch[0].ShowCurves = true;
			curveM2Ch[0].ShowPoints = false;
			curveM2Ch[0].DoDraw = false;
			curveM2Ch[0].HorizontalAxis = curveHM2Axis;
			curveM2Ch[0].VerticalAxis = curveVM2Axis[0];
			curveM2Ch[0].ItemColor = (Color)colorSettings[LVScopeColorSettings.Setting.Memory2Ch1Color].Value;
			curveM2Ch[0].DotColor = (Color)colorSettings[LVScopeColorSettings.Setting.Memory2Ch1Color].Value;
			graphicPanel.AddDrawableToPanel(curveM2Ch[0], Orientation.NoOrientation);

			// Memory 2 channel 2 uses curveVM2Axis[1].
			curveM2Ch[1].DotRadius = 1f;
			curveM2Ch[1].ShowCurves = true;
			curveM2Ch[1].ShowPoints = false;
			curveM2Ch[1].DoDraw = false;
			curveM2Ch[1].HorizontalAxis = curveHM2Axis;
			curveM2Ch[1].VerticalAxis = curveVM2Axis[1];
			curveM2Ch[1].ItemColor = (Color)colorSettings[LVScopeColorSettings.Setting.Memory2Ch2Color].Value;
			curveM2Ch[1].DotColor = (Color)colorSettings[LVScopeColorSettings.Setting.Memory2Ch2Color].Value;
			graphicPanel.AddDrawableToPanel(curveM2Ch[1], Orientation.NoOrientation);

			// MATH CURVE
			curveMath.DotRadius = 1f;
			curveMath.ShowCurves = true;
			curveMath.ShowPoints = false;
			curveMath.DoDraw = false;
			curveMath.HorizontalAxis = curveHAxis[traceActive];
			curveMath.VerticalAxis = curveVMathAxis;
			curveMath.ItemColor = (Color)colorSettings[LVScopeColorSettings.Setting.MathColor].Value;
			curveMath.DotColor = (Color)colorSettings[LVScopeColorSettings.Setting.MathColor].Value;
			graphicPanel.AddDrawableToPanel(curveMath, Orientation.NoOrientation);

			// CURSORS
			verticalCursor1.Axis = graphicHAxis;
			verticalCursor1.DrawTriangles = false;
			verticalCursor1.Orientation = LVGraphicCursor.CursorOrientation.Vertical;
			verticalCursor1.ItemColor = (Color)colorSettings[LVScopeColorSettings.Setting.Cursor1Color].Value;
			verticalCursor1.Position = 3f;
			graphicPanel.AddDrawableToPanel(verticalCursor1, Orientation.NoOrientation);

			verticalCursor2.Axis = graphicHAxis;
			verticalCursor2.DrawTriangles = false;
			verticalCursor2.Orientation = LVGraphicCursor.CursorOrientation.Vertical;
			verticalCursor2.ItemColor = (Color)colorSettings[LVScopeColorSettings.Setting.Cursor2Color].Value;
			verticalCursor2.Position = 7f;
			graphicPanel.AddDrawableToPanel(verticalCursor2, Orientation.NoOrientation);

			horizontalCursor1.Axis = graphicVAxis;
			horizontalCursor1.DrawTriangles = false;
			horizontalCursor1.Orientation = LVGraphicCursor.CursorOrientation.Horizontal;
			horizontalCursor1.ItemColor = (Color)colorSettings[LVScopeColorSettings.Setting.Cursor1Color].Value;
			horizontalCursor1.Position = 3f;
			graphicPanel.AddDrawableToPanel(horizontalCursor1, Orientation.NoOrientation);

			horizontalCursor2.Axis = graphicVAxis;
			horizontalCursor2.DrawTriangles = false;
			horizontalCursor2.Orientation = LVGraphicCursor.CursorOrientation.Horizontal;
			horizontalCursor2.ItemColor = (Color)colorSettings[LVScopeColorSettings.Setting.Cursor2Color].Value;
			horizontalCursor2.Position = 7f;
			graphicPanel.AddDrawableToPanel(horizontalCursor2, Orientation.NoOrientation);

			// MEASURE TEXTS
			labelCh1Title.ForeColor = (Color)colorSettings[LVScopeColorSettings.Setting.LastAcquisition1Color].Value;
			labelCh2Title.ForeColor = (Color)colorSettings[LVScopeColorSettings.Setting.LastAcquisition2Color].Value;

			// CURSOR TEXTS
			labelCurs1Title.ForeColor = (Color)colorSettings[LVScopeColorSettings.Setting.Cursor1Color].Value;
			// Cursor title colours come from Cursor1Color and Cursor2Color, matching the vertical
			// and horizontal measurement cursors.
			labelCurs2Title.ForeColor = (Color)colorSettings[LVScopeColorSettings.Setting.Cursor2Color].Value;

			// PRELOAD
			DisplayCurves();
			DisplayCursors();
			UpdateCursorsData();
			UpdateTrigLevelPosition();
			UpdateOtherData();

			// PUSH DOWN SETTINGS
			module.Settings.Write(module.Settings[(int)LVScopeSettings.Setting.Cursor1Val]);
			module.Settings.Write(module.Settings[(int)LVScopeSettings.Setting.CursorType]);
			module.Settings.Write(module.Settings[(int)LVScopeSettings.Setting.Ch1Enabled]);
			module.Settings.Write(module.Settings[(int)LVScopeSettings.Setting.Ch2Enabled]);
			module.Settings.Write(module.Settings[(int)LVScopeSettings.Setting.MathEnabled]);
		}
	}
}
