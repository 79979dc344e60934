/*
 * Displays oscilloscope acquisitions in a dockable, translatable panel and keeps the measurement
 * labels beside the plot up to date. Each UpdateData overload first shifts the stored traces one
 * slot back into history, refills the active slot with the new samples, then calls DisplayCurves,
 * DisplayCursors, UpdateCursorsData and UpdateOtherData in that order, so drawing and label text
 * always match the same acquisition. The module's settings and colour settings, reached through
 * LVScope.GetApp(), drive the averaging, cursor mode, time base and trigger text. Label writes go
 * through the thread-safe helpers so that acquisition code running off the UI thread can call in.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;
using System.Threading;

using WeifenLuo.WinFormsUI.Docking;

using RaltaLia;
using RaltaLia.Windows.Forms;
using RaltaLia.Localization;

namespace RaltaLia.Instruments.LVScope
{
	public partial class LVScopeGraphicPanel : DockContent, ITranslatableContainer
	{
		#region Member variables
		/// <summary>
		/// Fixed capacity of the persistence history; curveXY and curveHAxis are allocated at this
		/// size, so nbrTrace must never exceed it or the history shift indexes past the arrays.
		/// </summary>
		protected const int NBR_TRACE_MAX_PERSISTENCE = 16;
		
		#region Layout elements
		/// <summary>
		/// Per-channel trace storage, read through CurveCh(j)[slot]; each channel holds one curve
		/// per history slot.
		/// </summary>
		protected ArrayList curveCh = new ArrayList();
		// XY curve
		protected LVGraphicPointCurve[] curveXY = new LVGraphicPointCurve[NBR_TRACE_MAX_PERSISTENCE]; // Curve for XY
		// External Trigger curve
		protected LVGraphicPointCurve curveExt = new LVGraphicPointCurve(); // Curve for ext trigger
		// M1 curves
		protected LVGraphicPointCurve[] curveM1Ch; // L'axe H est le même que la voie 1
		// M2 curves
		protected LVGraphicPointCurve[] curveM2Ch; // L'axe H est le même que la voie 1
		// Math curve
		protected LVGraphicPointCurve curveMath = new LVGraphicPointCurve(); // Curve for math
		/// <summary>
		/// Output buffers filled by AverageData; UpdateData reads them over pointsCh1.Length
		/// entries, so they must be at least that long once averaging is on.
		/// </summary>
		protected float[] averageDataCh1;
		protected float[] averageDataCh2;
		protected float[] averageDataExt;
		protected LVGraphicLinAxis[] curveVAxis; // Axis representing the voltage, one for each channel
		protected LVGraphicLinAxis[] curveVM1Axis; // Axis representing the voltage, one for each M1 channel
		protected LVGraphicLinAxis[] curveVM2Axis; // Axis representing the voltage, one for each M2 channel
		protected LVGraphicLinAxis curveVMathAxis = new LVGraphicLinAxis(); // Axis representing the voltage for math
		/// <summary>
		/// One time axis per history slot; the shift in UpdateData copies Min and Max down one slot
		/// with the curves so that old traces keep the scale they were taken with.
		/// </summary>
		protected LVGraphicLinAxis[] curveHAxis = new LVGraphicLinAxis[NBR_TRACE_MAX_PERSISTENCE]; // Axis representing the time of the acquisition for XY and Ext. Trigger
		protected LVGraphicLinAxis curveHM1Axis = new LVGraphicLinAxis(); // Axis representing the horizontal position M1
		protected LVGraphicLinAxis curveHM2Axis = new LVGraphicLinAxis(); // Axis representing the horizontal position M2
		
		// X cursor
		protected LVGraphicLinTriangleCursor graphicXCursor = new LVGraphicLinTriangleCursor(15, 7);
		// Trigger delay cursor
		
		protected LVGraphicLinTriangleCursor graphicTrigDelay = new LVGraphicLinTriangleCursor(15, 7);
		// Trigger level cursor
		protected LVGraphicLinTriangleCursor graphicTrigLevel = new LVGraphicLinTriangleCursor(15, 7);

		/// <summary>
		/// Position markers and their cursors, one entry per channel, M1 channel or M2 channel; the
		/// matching flags in posTraceCursor*Selected share the same indexing.
		/// </summary>
		protected LVGraphicLinTriangleCursor[] graphicPosTrace;
		protected LVGraphicLinTriangleCursor[] graphicPosTraceM1;
		protected LVGraphicLinTriangleCursor[] graphicPosTraceM2;
		protected LVGraphicLinTriangleCursor graphicPosTraceMath = new LVGraphicLinTriangleCursor(15, 7);
		protected LVGraphicLinTriangleCursor graphicPosTraceExt = new LVGraphicLinTriangleCursor(15, 7);
		protected LVGraphicCursor[] posTraceCursor;
		protected LVGraphicCursor[] posTraceCursorM1;
		protected LVGraphicCursor[] posTraceCursorM2;
		protected LVGraphicCursor posTraceCursorMath = new LVGraphicCursor();
		protected LVGraphicCursor posTraceCursorExt = new LVGraphicCursor();
		protected LVGraphicCursor trigDelayCursor = new LVGraphicCursor();
		protected LVGraphicCursor xCursor = new LVGraphicCursor();
		protected LVGraphicCursor trigLevelCursor = new LVGraphicCursor();
		// Instrument Panel
		protected LVGraphicPanel graphicPanel;
		// User can select one cursor at a time, these variables are used to
		// store the state of selection of each cursor
		protected bool xCursorSelected;
		protected bool trigDelayCursorSelected;
		protected bool trigLevelCursorSelected;
		protected bool[] posTraceCursorSelected;
		protected bool[] posTraceCursorM1Selected;
		protected bool[] posTraceCursorM2Selected;
		protected bool posTraceCursorMathSelected;
		protected bool posTraceCursorExtSelected;
		/// <summary>
		/// The one cursor currently grabbed by the user, matching whichever selection flag is set.
		/// </summary>
		protected LVGraphicDrawable selectedCursor;
		// Axe of the displayed data
		protected LVGraphicCenterLinAxis graphicHAxis = new LVGraphicCenterLinAxis();
		protected LVGraphicCenterLinAxis graphicVAxis = new LVGraphicCenterLinAxis();
		// Grid
		protected LVGraphicGrid graphicGrid = new LVGraphicGrid();
		// Cursors to compute trigger, voltage, time difference
		protected LVGraphicCursor verticalCursor1 = new LVGraphicCursor();
		protected LVGraphicCursor verticalCursor2 = new LVGraphicCursor();
		protected LVGraphicCursor horizontalCursor1 = new LVGraphicCursor();
		protected LVGraphicCursor horizontalCursor2 = new LVGraphicCursor();
		// Language property provider
		protected LVLanguagePropertyProvider languageProvider;
		#endregion
		
		#region Local variables
		/// <summary>
		/// History depth in use; with the default of 1 the shift loops in UpdateData do not run and
		/// only slot 0 is ever written.
		/// </summary>
		protected int nbrTrace = 1; // Number of trace to store
		/// <summary>
		/// Slot that receives the newest acquisition; the shift copies slot i-1 into slot i, so
		/// only slot 0 is consistent with it as the newest.
		/// </summary>
		protected int traceActive = 0;
		protected int nbrAcqPoints = 600;
		protected int nbrDisplayedPoints = 301;
		// Cursors table position
		protected Point cursorTablePos = new Point(24, 50);
		protected int informationPanelHeight = 130;
		// Trigger
		protected bool isTriggered;
		// Horizontal position of the trigger in display points (0 at the left side)
		protected float posTrigM1;
		/// <summary>
		/// Same unit as posTrigM1, for the M2 view.
		/// </summary>
		protected float posTrigM2;
		#endregion
		
		#region Labels of the instrument panel
		protected LVLabel labelCh1Desc;
		protected LVLabel labelCh2Desc;
		protected LVLabel labelChEDesc;
		protected LVLabel labelTimeBaseDesc;
		protected LVLabel labelTrigState;
		protected LVLabel labelTrigSource;
		protected LVLabel labelCh1Title;
		protected LVLabel labelCh2Title;
		protected LVLabel labelTimeTitle;
		protected LVLabel labelCurs1Title;
		protected LVLabel labelCh1C1;
		protected LVLabel labelCh2C1;
		protected LVLabel labelTimeC1;
		protected LVLabel labelCurs2Title;
		protected LVLabel labelCh1C2;
		protected LVLabel labelCh2C2;
		protected LVLabel labelTimeC2;
		protected LVLabel labelDiffTitle;
		protected LVLabel labelCh1Diff;
		protected LVLabel labelCh2Diff;
		protected LVLabel labelTimeDiff;
		protected LVLabel labelRMSTitle;
		protected LVLabel labelCh1RMS;
		protected LVLabel labelCh2RMS;
		protected LVLabel labelAVGTitle;
		protected LVLabel labelCh1AVG;
		protected LVLabel labelCh2AVG;
		protected LVLabel labelFreqTitle;
		protected LVLabel labelCh1Freq;
		protected LVLabel labelCh2Freq;		
		#endregion
		
		#region Constants
		// Position of the trace
		protected const float POS_TRACE_INIT = 0.5F;
		// Maximum dispplayed voltage
		protected const float MAX_VOLTAGE = 40.0F;
		protected const float MIN_VOLTAGE = -40.0F;
		#endregion
		
		#region Boolean variables
		/// <summary>
		/// On/off flags for the M1 and M2 channels, one per channel.
		/// </summary>
		protected bool[] m1ChOn;
		protected bool[] m2ChOn;
		/// <summary>
		/// Channel count used by the ArrayList overload of UpdateData; the first constructor keeps
		/// this default of 2.
		/// </summary>
		protected int nbrChannels = 2;
		#endregion

		private IContainer components;
		#endregion

		public LVScopeGraphicPanel()
		{
			// InitializeComponent runs before languageProvider is registered, so the table
			// receives whatever value the field holds after it; Hashtable.Add throws if this panel
			// is already a key.
			InitializeComponent();
			RaltaLia.Localization.LVLanguage.LanguagePropertyProviderHashtable.Add(this, languageProvider);
			
			// Traces and channel graphics are built before SetLanguage, whose translation pass
			// ends in UpdateOtherData and its label updates.
			CreateTraces();
			InitGraphicChannels();
			posTraceCursorMathSelected = false;
			posTraceCursorExtSelected = false;
			base.SetLanguage(Thread.CurrentThread.CurrentUICulture.Name);
		}

		public LVScopeGraphicPanel(int channels)
		{
			// Set before InitializeComponent and CreateTraces, so every later step of construction
			// sees the requested channel count instead of the default.
			nbrChannels = channels;
			InitializeComponent();
			RaltaLia.Localization.LVLanguage.LanguagePropertyProviderHashtable.Add(this, languageProvider);
			
			CreateTraces();
			InitGraphicChannels();
			posTraceCursorMathSelected = false;
			posTraceCursorExtSelected = false;
			base.SetLanguage(Thread.CurrentThread.CurrentUICulture.Name);
		}

		public ResourceManager GetRessMgr()
		{
			return LVLanguage.GetTranslateResManager(Assembly.GetExecutingAssembly());
		}

		/// <summary>
		/// Shifts history, stores the three sample arrays in the active slot and redraws; pointsCh2
		/// and pointsExt must be at least as long as pointsCh1, which sets the sample count.
		/// </summary>
		public void UpdateData(float[] pointsCh1, float[] pointsCh2, float[] pointsExt)
		{
			LVScopeModule module = LVScope.GetApp().Module;
			LVScopeSettings settings = (LVScopeSettings) module.Settings;
			LVScopeSettings.Averaging averaging = (LVScopeSettings.Averaging) settings[LVScopeSettings.Setting.Averaging].Value;
			LVScopeColorSettings scopeColors = module.ColorSettings;
			
			Color ch1Color = (Color) scopeColors[LVScopeColorSettings.Setting.LastAcquisition1Color].Value;
			Color ch2Color = (Color) scopeColors[LVScopeColorSettings.Setting.LastAcquisition2Color].Value;
			Color xyColor = (Color) scopeColors[LVScopeColorSettings.Setting.XYColor].Value;
			Color backgroundColor = (Color) scopeColors[LVScopeColorSettings.Setting.BackgroundColor].Value;
			
			// Décalage des signaux en mémoire
			for(int i=nbrTrace-1 ; i>0 ; i--)
			{
				// The loop runs from the oldest slot down to slot 1, so each copy reads a slot
				// before it is overwritten; with nbrTrace = 3, slot 2 takes slot 1, then slot 1
				// takes slot 0, and the old slot 2 data is dropped.
				CurveCh(0)[i].CopyDataFrom(CurveCh(0)[i-1]);
				CurveCh(1)[i].CopyDataFrom(CurveCh(1)[i-1]);
				curveXY[i].CopyDataFrom(curveXY[i-1]);
				curveHAxis[i].Max = curveHAxis[i-1].Max;
				curveHAxis[i].Min = curveHAxis[i-1].Min;
			}
			
			// On met à jour la première avec les données les plus récentes
			CurveCh(0)[traceActive].ClearData();
			CurveCh(1)[traceActive].ClearData();
			curveExt.ClearData();
			curveXY[traceActive].ClearData();
			for(int i=0 ; i<pointsCh1.Length ; i++)
			{
				CurveCh(0)[traceActive].AddData(i, pointsCh1[i]);
				CurveCh(1)[traceActive].AddData(i, pointsCh2[i]);
				curveExt.AddData(i, pointsExt[i]);
				// The XY point pairs the channel 1 and channel 2 values read back from the curves
				// at sample i, with channel 1 as X and channel 2 as Y.
				float ch1 = CurveCh(0)[traceActive].GetYAtXPosition(i);
				float ch2 = CurveCh(1)[traceActive].GetYAtXPosition(i);
				curveXY[traceActive].AddData(ch1, ch2);
			}
			
			// With averaging on, the channel and external curves are rebuilt from the averaged
			// buffers; the XY curve is not rebuilt and keeps the raw values filled above.
			if(averaging != LVScopeSettings.Averaging.Off)
			{
				AverageData(pointsCh1, Curve.Ch1);
				AverageData(pointsCh2, Curve.Ch2);
				AverageData(pointsExt, Curve.Ext);
				
				CurveCh(0)[traceActive].ClearData();
				CurveCh(1)[traceActive].ClearData();
				curveExt.ClearData();
				
				for(int i=0 ; i<pointsCh1.Length ; i++)
				{
					CurveCh(0)[traceActive].AddData(i, averageDataCh1[i]);
					CurveCh(1)[traceActive].AddData(i, averageDataCh2[i]);
					curveExt.AddData(i, averageDataExt[i]);
				}
			}

			DisplayCurves();
			DisplayCursors();
			UpdateCursorsData();
			UpdateOtherData();
		}

		/// <summary>
		/// Multichannel variant: the first nbrChannels arrays in curveData are the channels and the
		/// last entry is always used as the external trace, so with exactly nbrChannels entries the
		/// external curve repeats the last channel. No averaging is applied here.
		/// </summary>
		public void UpdateData(ArrayList curveData)
		{
			LVScopeModule module = LVScope.GetApp().Module;
			
			// Décalage des signaux en mémoire
			for(int i=nbrTrace-1 ; i>0 ; i--)
			{
				for (int j = 0; j < nbrChannels; j++) 
				{
					CurveCh(j)[i].CopyDataFrom(CurveCh(j)[i-1]);
				}
				// The XY history is shifted here as well, but this overload neither clears nor
				// refills the XY curve in the active slot.
				curveXY[i].CopyDataFrom(curveXY[i-1]);
				curveHAxis[i].Max = curveHAxis[i-1].Max;
				curveHAxis[i].Min = curveHAxis[i-1].Min;
			}
			
			// On met à jour la première avec les données les plus récentes
			for (int i = 0; i < nbrChannels; i++) 
			{				
				CurveCh(i)[traceActive].ClearData();
			}
			curveExt.ClearData();

			// Every array in curveData must hold at least as many samples as the first one, which
			// sets the loop length.
			int size = ((float[]) curveData[0]).Length;
			for(int i=0 ; i<size ; i++)
			{
				for (int j = 0; j < nbrChannels; j++) 
				{
					CurveCh(j)[traceActive].AddData(i, ((float[]) curveData[j])[i]);	
				}
				curveExt.AddData(i, ((float[]) curveData[curveData.Count - 1])[i]);
			}


			DisplayCurves();
			DisplayCursors();
			UpdateCursorsData();
			UpdateOtherData();
		}

		/// <summary>
		/// Chooses which cursor readout to compute from the cursor mode; the horizontal modes call
		/// UpdateVerticalCursorsData and the vertical modes call UpdateHorizontalCursorsData.
		/// </summary>
		public virtual void UpdateCursorsData()
		{
			LVScopeModule module = LVScope.GetApp().Module;
			LVScopeSettings settings = (LVScopeSettings) module.Settings;
			
			// Calcul des valeurs des curseurs
			int cursorsState = (int) module.Settings[LVScopeSettings.Setting.CursorsState].Value;
			if(cursorsState == (int) LVScopeSettings.CursorsState.HorizontalCombined || cursorsState == (int) LVScopeSettings.CursorsState.HorizontalIndependant)
				UpdateVerticalCursorsData();
			else if(cursorsState == (int) LVScopeSettings.CursorsState.VerticalCombined || cursorsState == (int) LVScopeSettings.CursorsState.VerticalIndependant)
				UpdateHorizontalCursorsData();
			else
			{
				// Any other mode, including Off, blanks all nine readout cells so no stale values
				// remain.
				labelCh1C1.Text = "";
				labelCh1C2.Text = "";
				labelCh1Diff.Text = "";
				labelCh2C1.Text = "";
				labelCh2C2.Text = "";
				labelCh2Diff.Text = "";
				labelTimeC1.Text = "";
				labelTimeC2.Text = "";
				labelTimeDiff.Text = "";
			}

		}

		/// <summary>
		/// The base translation runs first, then the table titles are set, then UpdateOtherData
		/// rebuilds the composed time base and trigger strings in the new language.
		/// </summary>
		public override void OnTranslate(Object paramSender, EventArgs paramEvent)
		{
			base.OnTranslate(paramSender, paramEvent);
			
			string s = "";
			s = LVLanguage.GetText("LKEY_128", Assembly.GetExecutingAssembly());
			SetLabelTextThreadSafe(labelCh1Title, s);
			
			s = LVLanguage.GetText("LKEY_129", Assembly.GetExecutingAssembly());
			SetLabelTextThreadSafe(labelCh2Title, s);
			
			s = LVLanguage.GetText("LKEY_130", Assembly.GetExecutingAssembly());
			SetLabelTextThreadSafe(labelTimeTitle, s);
			
			s = LVLanguage.GetText("LKEY_131", Assembly.GetExecutingAssembly());
			SetLabelTextThreadSafe(labelCurs1Title, s);
			
			s = LVLanguage.GetText("LKEY_132", Assembly.GetExecutingAssembly());
			SetLabelTextThreadSafe(labelCurs2Title, s);
			
			s = LVLanguage.GetText("LKEY_133", Assembly.GetExecutingAssembly());
			SetLabelTextThreadSafe(labelDiffTitle, s);
			
			s = LVLanguage.GetText("LKEY_134", Assembly.GetExecutingAssembly());
			SetLabelTextThreadSafe(labelRMSTitle, s);
			
			s = LVLanguage.GetText("LKEY_135", Assembly.GetExecutingAssembly());
			SetLabelTextThreadSafe(labelAVGTitle, s);
			
			s = LVLanguage.GetText("LKEY_136", Assembly.GetExecutingAssembly());
			SetLabelTextThreadSafe(labelFreqTitle, s);
			
			UpdateOtherData();
		}
		
		/// <summary>
		/// Returns without changes while no application or module is available, then refreshes the
		/// channel data and settings text for indices 0 to 2 before the time base and trigger
		/// labels.
		/// </summary>
		public virtual void UpdateOtherData()
		{
			if(LVScope.GetApp() == null){
				return;
			}
			LVModule module = LVScope.GetApp().Module;
			if(module == null){
				return;
			}
			
			UpdateChannelData();
			
			UpdateSettingCh(0);
			UpdateSettingCh(1);
			UpdateSettingCh(2);

			float timeBaseValue = (float) module.Settings[LVScopeSettings.Setting.SecPerDiv].Value;
			float timeBase;
			// FFT setting 0 shows the seconds-per-division value; any other value shows twenty
			// times that value under a different caption.
			if((int) module.Settings[LVScopeSettings.Setting.FFT].Value == 0)
			{
				string timeBaseText = LVLanguage.GetText("LKEY_137", Assembly.GetExecutingAssembly()) + " ";
				timeBase = timeBaseValue;
				// The value is scaled into one of three unit bands: 0.00005 becomes 50.00 with the
				// first unit, 0.002 becomes 2.00 with the second, and 0.5 stays 0.50 with the
				// third.
				if(timeBase < 0.0001f)
				{
					timeBase *= 1000000.0F;
					timeBaseText = timeBaseText + timeBase.ToString("0.00") + " " + LVLanguage.GetText("LKEY_193", Assembly.GetExecutingAssembly());
				}
				else if(timeBase < 0.1f)
				{
					timeBase *= 1000.0F;
					timeBaseText = timeBaseText + timeBase.ToString("0.00") + " " + LVLanguage.GetText("LKEY_194", Assembly.GetExecutingAssembly());
				}
				else
				{
					timeBaseText = timeBaseText + timeBase.ToString("0.00") + " " + LVLanguage.GetText("LKEY_195", Assembly.GetExecutingAssembly());
				}
				SetLabelTextThreadSafe(labelTimeBaseDesc, timeBaseText);
			}
			else
			{
				string timeBaseText = LVLanguage.GetText("LKEY_170", Assembly.GetExecutingAssembly()) + ": ";
				// In FFT mode, for example, 0.001 times 20 gives 0.02, which falls in the middle
				// band and shows as 20.00.
				timeBase = timeBaseValue * 20;
				if(timeBase < 0.0001f)
				{
					timeBase *= 1000000.0F;
					timeBaseText = timeBaseText + timeBase.ToString("0.00") + " " + LVLanguage.GetText("LKEY_196", Assembly.GetExecutingAssembly());
				}
				else if(timeBase < 0.1f)
				{
					timeBase *= 1000.0F;
					timeBaseText = timeBaseText + timeBase.ToString("0.00") + " " + LVLanguage.GetText("LKEY_197", Assembly.GetExecutingAssembly());
				}
				else
				{
					timeBaseText = timeBaseText + timeBase.ToString("0.00") + " " + LVLanguage.GetText("LKEY_198", Assembly.GetExecutingAssembly());
				}
				SetLabelTextThreadSafe(labelTimeBaseDesc, timeBaseText);
			}			
			// The triggered state is shown in white and the untriggered state in red, so the
			// colour changes together with the text.
			if(isTriggered)
			{
				SetLabelTextThreadSafe(labelTrigState, LVLanguage.GetText("LKEY_138", Assembly.GetExecutingAssembly()));
				SetLabelTextColorThreadSafe(labelTrigState, Color.White);
			}
			else
			{
				SetLabelTextThreadSafe(labelTrigState, LVLanguage.GetText("LKEY_139", Assembly.GetExecutingAssembly()));
				SetLabelTextColorThreadSafe(labelTrigState, Color.Red);
			}	
			
			int trigSource = (int) module.Settings[LVScopeSettings.Setting.TrigSource].Value;
			string trigSrcText = LVLanguage.GetText("LKEY_167", Assembly.GetExecutingAssembly()) + " ";
			if(trigSource == (int) LVScopeSettings.TrigSource.Ch1)
			{
				trigSrcText += LVLanguage.GetText("LKEY_75", Assembly.GetExecutingAssembly());
			}
			else if(trigSource == (int) LVScopeSettings.TrigSource.Ch2)
			{
				trigSrcText += LVLanguage.GetText("LKEY_76", Assembly.GetExecutingAssembly());
			}
			else if(trigSource == (int) LVScopeSettings.TrigSource.Ext)
			{
				trigSrcText += LVLanguage.GetText("LKEY_77", Assembly.GetExecutingAssembly());
				// ExtTrigRange 0 is labelled AC and every other value DC, taken from the enum
				// names rather than translated text.
				if((int) module.Settings[LVScopeSettings.Setting.ExtTrigRange].Value == 0)
				{
					trigSrcText += " " + AcDcEnum.AC.ToString();
				}
				else
				{
					trigSrcText += " " + AcDcEnum.DC.ToString();
				}
			}
			else
			{
				// An unrecognised trigger source leaves the label empty instead of showing the
				// caption alone.
				trigSrcText = "";
			}
			SetLabelTextThreadSafe(labelTrigSource, trigSrcText);
		}

		// Thread safe method to update label text (call from other threads)
		public void SetLabelTextThreadSafe(LVLabel label, string text)
		{
			// Any exception is swallowed, so a label that cannot be updated simply keeps its old
			// text.
			try
			{
				if(label.InvokeRequired)
				{
					SetTextCallback stc = new SetTextCallback(SetLabelTextThreadSafe);
					// BeginInvoke is asynchronous: the call returns before the text changes, and
					// the queued re-entry runs on the UI thread where it takes the direct branch.
					this.BeginInvoke(stc, new object[] {label, text});
				}
				else
				{
					label.Text = text;
				}
			}
			catch
			{
				// On ignore les exceptions
			}
		}
		
		// Thread safe method to update label text color (call from other threads)
		public void SetLabelTextColorThreadSafe(LVLabel label, Color color)
		{
			try
			{
				if(label.InvokeRequired)
				{
					SetColorCallback scc = new SetColorCallback(SetLabelTextColorThreadSafe);
					// Unlike the text helper, this marshals through the label itself rather than
					// the panel; the effect on the UI thread is the same.
					label.BeginInvoke(scc, new object[] {label, color});
				}
				else
				{
					label.ForeColor = color;
				}
			}
			catch
			{
				// On ignore les exceptions
			}
		}

		/// <summary>
		/// Colours and shows the measurement cursors according to the cursor mode, then repaints
		/// the plot at once so the change is visible without waiting for another update.
		/// </summary>
		public void DisplayCursors()
		{
			LVScopeModule module = LVScope.GetApp().Module;
			LVScopeColorSettings scopeColors = LVScope.GetApp().Module.ColorSettings;
			
			Color c1Color = (Color) scopeColors[LVScopeColorSettings.Setting.Cursor1Color].Value;
			Color c2Color = (Color) scopeColors[LVScopeColorSettings.Setting.Cursor2Color].Value;
			
			Color c1VariantColor;
			Color c2VariantColor;
			
			int cursorsState = (int) module.Settings[LVScopeSettings.Setting.CursorsState].Value;
			
			// The variant colour halves each component, so (200, 100, 50) becomes (100, 50, 25);
			// this three-argument FromArgb always gives full opacity, whatever the source alpha.
			c1VariantColor = Color.FromArgb(c1Color.R/2, c1Color.G/2, c1Color.B/2);
			c2VariantColor = Color.FromArgb(c2Color.R/2, c2Color.G/2, c2Color.B/2);
			// In a combined mode the pair being measured keeps full colour and the other pair is
			// dimmed; in the independent modes and Off, every cursor keeps its full colour.
			if(cursorsState == (int) LVScopeSettings.CursorsState.VerticalCombined)
			{
				horizontalCursor1.ItemColor = c1Color;
				horizontalCursor2.ItemColor = c2Color;
				verticalCursor1.ItemColor = c1VariantColor;
				verticalCursor2.ItemColor = c2VariantColor;
			}
			else if(cursorsState == (int) LVScopeSettings.CursorsState.HorizontalCombined)
			{
				horizontalCursor1.ItemColor = c1VariantColor;
				horizontalCursor2.ItemColor = c2VariantColor;
				verticalCursor1.ItemColor = c1Color;
				verticalCursor2.ItemColor = c2Color;
			}
			else
			{
				horizontalCursor1.ItemColor = c1Color;
				horizontalCursor2.ItemColor = c2Color;
				verticalCursor1.ItemColor = c1Color;
				verticalCursor2.ItemColor = c2Color;
			}
			
			// Horizontal cursors are hidden when cursors are Off or in HorizontalIndependant mode
			// and vertical cursors when Off or in VerticalIndependant mode, so each independent
			// mode draws only the other pair.
			horizontalCursor1.DoDraw = !(cursorsState == (int) LVScopeSettings.CursorsState.Off || cursorsState == (int) LVScopeSettings.CursorsState.HorizontalIndependant);
			horizontalCursor2.DoDraw = !(cursorsState == (int) LVScopeSettings.CursorsState.Off || cursorsState == (int) LVScopeSettings.CursorsState.HorizontalIndependant);
			verticalCursor1.DoDraw = !(cursorsState == (int) LVScopeSettings.CursorsState.Off || cursorsState == (int) LVScopeSettings.CursorsState.VerticalIndependant);
			verticalCursor2.DoDraw = !(cursorsState == (int) LVScopeSettings.CursorsState.Off || cursorsState == (int) LVScopeSettings.CursorsState.VerticalIndependant);
			
			// Refresh invalidates and repaints right away, so the new colours and visibility show
			// on screen before this method returns.
			graphicPanel.Refresh();
			
		}
	}
}
