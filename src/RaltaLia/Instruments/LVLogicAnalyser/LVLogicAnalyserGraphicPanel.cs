/*
 * Displays a captured logic-analyser buffer as a clock trace, eight bit traces and two symbol
 * traces, and shows the values found under two cursors. UpdateData takes one short per sample and
 * turns each of its low eight bits into a step curve. It then calls UpdateSymbols, which packs the
 * bits chosen by two rows of check boxes into one value per sample for each symbol.
 * UpdateCursorsData turns both cursor positions into sample indexes and writes the clock, bit and
 * symbol values into labels. Labels are written through setters that pass the work to the UI
 * thread when needed.
 */
using System;
using System.Reflection;
using System.Resources;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using RaltaLia.Localization;
using RaltaLia.Windows.Forms;

namespace RaltaLia.Instruments.LVLogicAnalyser
{
	// LVLogicAnalyserGraphicPanel	
	public partial class LVLogicAnalyserGraphicPanel : DockContent, ITranslatableContainer
	{
		/// <summary>
		/// Check boxes that choose which of the eight input bits feed symbol 2 and symbol 1;
		/// UpdateSymbols reads their Checked state every time it runs, so changing a box has no
		/// effect until it is called again.
		/// </summary>
		private RaltaLia.Windows.Forms.LVCheckBox bit7Symbol2Btn;
		private RaltaLia.Windows.Forms.LVCheckBox bit6Symbol2Btn;
		private RaltaLia.Windows.Forms.LVCheckBox bit5Symbol2Btn;
		private RaltaLia.Windows.Forms.LVCheckBox bit4Symbol2Btn;
		private RaltaLia.Windows.Forms.LVCheckBox bit3Symbol2Btn;
		private RaltaLia.Windows.Forms.LVCheckBox bit2Symbol2Btn;
		private RaltaLia.Windows.Forms.LVCheckBox bit1Symbol2Btn;
		private RaltaLia.Windows.Forms.LVCheckBox bit0Symbol2Btn;
		private RaltaLia.Windows.Forms.LVCheckBox bit7Symbol1Btn;
		private RaltaLia.Windows.Forms.LVCheckBox bit6Symbol1Btn;
		private RaltaLia.Windows.Forms.LVCheckBox bit5Symbol1Btn;
		private RaltaLia.Windows.Forms.LVCheckBox bit4Symbol1Btn;
		private RaltaLia.Windows.Forms.LVCheckBox bit3Symbol1Btn;
		private RaltaLia.Windows.Forms.LVCheckBox bit2Symbol1Btn;
		private RaltaLia.Windows.Forms.LVCheckBox bit1Symbol1Btn;
		private RaltaLia.Windows.Forms.LVCheckBox bit0Symbol1Btn;
		private System.Windows.Forms.HScrollBar scrollBar;
		private System.Windows.Forms.Panel bitsSelectedPanel;
		private RaltaLia.Windows.Forms.LVLabel symbol1Label;
		private RaltaLia.Windows.Forms.LVLabel symbol2Label;
		/// <summary>
		/// Heading labels for the two cursors and their difference; UpdateCursorsData rewrites them
		/// with a translated heading and, when values are shown, a position in ms.
		/// </summary>
		private RaltaLia.Windows.Forms.LVLabel cursorXLabel;
		private RaltaLia.Windows.Forms.LVLabel cursorYLabel;
		private RaltaLia.Windows.Forms.LVLabel cursorDeltaTLabel;
		private System.Windows.Forms.Panel cursorsPanel;
		private RaltaLia.Windows.Forms.LVLabel clockLabel;
		private RaltaLia.Windows.Forms.LVLabel bit0Label;
		private RaltaLia.Windows.Forms.LVLabel bit1Label;
		private RaltaLia.Windows.Forms.LVLabel bit2Label;
		private RaltaLia.Windows.Forms.LVLabel bit3Label;
		private RaltaLia.Windows.Forms.LVLabel bit4Label;
		private RaltaLia.Windows.Forms.LVLabel bit5Label;
		private RaltaLia.Windows.Forms.LVLabel bit6Label;
		private RaltaLia.Windows.Forms.LVLabel bit7Label;
		private RaltaLia.Windows.Forms.LVLabel s1Label;
		private RaltaLia.Windows.Forms.LVLabel s2Label;
		private RaltaLia.Windows.Forms.LVLabel xLabel;
		private RaltaLia.Windows.Forms.LVLabel yLabel;
		private RaltaLia.Windows.Forms.LVLabel clockXLabel;
		private RaltaLia.Windows.Forms.LVLabel clockYLabel;
		/// <summary>
		/// Value labels in X/Y pairs, one pair per channel, holding "0", "1", a two-digit hex
		/// symbol or an empty string as written by UpdateCursorsData.
		/// </summary>
		private RaltaLia.Windows.Forms.LVLabel bit0XLabel;
		private RaltaLia.Windows.Forms.LVLabel bit0YLabel;
		private RaltaLia.Windows.Forms.LVLabel bit1XLabel;
		private RaltaLia.Windows.Forms.LVLabel bit1YLabel;
		private RaltaLia.Windows.Forms.LVLabel bit2XLabel;
		private RaltaLia.Windows.Forms.LVLabel bit2YLabel;
		private RaltaLia.Windows.Forms.LVLabel bit3XLabel;
		private RaltaLia.Windows.Forms.LVLabel bit3YLabel;
		private RaltaLia.Windows.Forms.LVLabel bit4XLabel;
		private RaltaLia.Windows.Forms.LVLabel bit4YLabel;
		private RaltaLia.Windows.Forms.LVLabel bit5XLabel;
		private RaltaLia.Windows.Forms.LVLabel bit5YLabel;
		private RaltaLia.Windows.Forms.LVLabel bit6XLabel;
		private RaltaLia.Windows.Forms.LVLabel bit6YLabel;
		private RaltaLia.Windows.Forms.LVLabel bit7XLabel;
		private RaltaLia.Windows.Forms.LVLabel bit7YLabel;
		private RaltaLia.Windows.Forms.LVLabel s1XLabel;
		private RaltaLia.Windows.Forms.LVLabel s1YLabel;
		private RaltaLia.Windows.Forms.LVLabel s2XLabel;
		private RaltaLia.Windows.Forms.LVLabel s2YLabel;
		private RaltaLia.Windows.Forms.LVLabel triggerLabel;
		private RaltaLia.Windows.Forms.LVLabel slopeLabel;
		private System.Windows.Forms.Panel triggerPanel;
		private System.ComponentModel.IContainer components;
		private RaltaLia.Windows.Forms.LVLanguagePropertyProvider languageProvider;
		private LVGraphicPanel graphicPanel;
		private LVGraphicCenterLinAxis graphicHAxis = new LVGraphicCenterLinAxis();
		private LVGraphicCenterLinAxis graphicVAxis = new LVGraphicCenterLinAxis();	
		private LVGraphicClockGrid graphicClockGrid = new LVGraphicClockGrid();
		private LVGraphicBitsGrid graphicBitsGrid = new LVGraphicBitsGrid();
		private LVGraphicGrid graphicGridRight = new LVGraphicGrid();

		private LVGraphicCurve curveClock = new LVGraphicCurve();
		/// <summary>
		/// Only the array slots are allocated here; the constructor creates every element, so the
		/// slots are null until it has run.
		/// </summary>
		private LVGraphicCurve[] curveBits = new LVGraphicCurve[8];
		private LVGraphicSymbol[] curveSymbols = new LVGraphicSymbol[2];
		private LVGraphicCenterLinAxis curveHAxis = new LVGraphicCenterLinAxis();
		private LVGraphicCenterLinAxis curveVClockAxis = new LVGraphicCenterLinAxis();
		private LVGraphicCenterLinAxis[] curveVBitsAxis = new LVGraphicCenterLinAxis[8];
		private LVGraphicCenterLinAxis[] curveVSymbolsAxis = new LVGraphicCenterLinAxis[2];
		private LVGraphicCursor cursorX = new LVGraphicCursor();
		private LVGraphicCursor cursorY = new LVGraphicCursor();
		private LVGraphicDrawable selectedCursor;
		/// <summary>
		/// Sample buffer from the last UpdateData call, one short per sample with bit j for input
		/// j. It starts empty, so UpdateCursorsData shows blank values before the first capture.
		/// </summary>
		private short[] bitsString = new short[0];
		/// <summary>
		/// Packed symbol values, one per sample, rebuilt by UpdateSymbols; they stay null until it
		/// first runs, and cursor lookups index them with the same index as bitsString.
		/// </summary>
		private short[] symbol1String;
		private short[] symbol2String;
		private const int NBR_BITS = 8;
		private const int NBR_SYMBOLS = 2;
		/// <summary>
		/// Each sample spans 16 x units on the bit curves; UpdateData writes points at offsets 0 to
		/// 14 of each span.
		/// </summary>
		private const int NBR_PTS_PER_BIT = 16;
		/// <summary>
		/// Three pairs of trace heights; in each pair the available height is about 1.43 times the
		/// actual one (1.43/1, 1.573/1.1, 1.748/1.222).
		/// </summary>
		private const float AVAILABLE_TRACE_HEIGHT_S1_S2 = 1.43f;
		private const float AVAILABLE_TRACE_HEIGHT_S = 1.573f;
		private const float AVAILABLE_TRACE_HEIGHT = 1.748f;
		private const float ACTUAL_TRACE_HEIGHT_S1_S2 = 1f;
		private const float ACTUAL_TRACE_HEIGHT_S = 1.1f;
		private const float ACTUAL_TRACE_HEIGHT = 1.222f;
		private float availableTraceHeight = LVLogicAnalyserGraphicPanel.AVAILABLE_TRACE_HEIGHT_S1_S2;
		/// <summary>
		/// Height drawn for a 1 level on the bit curves, a 0 level being drawn at 0; both current
		/// heights start from the first pair of constants.
		/// </summary>
		private float actualTraceHeight = LVLogicAnalyserGraphicPanel.ACTUAL_TRACE_HEIGHT_S1_S2;
		/// <summary>
		/// Sample period in the units of the cursor positions, which are shown as ms: 1/3.2 =
		/// 0.3125, so a cursor at 1.0 lies in sample index 3.
		/// </summary>
		private float timePerSample = 1.0f/3.2f;
		private int nbrSample = 256;
		private bool formLoaded = false;
		
		/// <summary>
		/// Constructor
		/// </summary>
		public LVLogicAnalyserGraphicPanel()
		{
			// This call is required by the Windows.Forms Designer.
			this.InitializeComponent();
			
			// Registers this panel's language provider under the panel itself so LVLanguage can
			// find it; Hashtable.Add throws if the same panel is added twice.
			LVLanguage.LanguagePropertyProviderHashtable.Add(this,languageProvider);

			// The arrays were only sized by their initializers, so each curve and axis is created
			// here, before any method touches curveBits or curveSymbols.
			for(int i=0;i<NBR_BITS;i++)
			{
				this.curveBits[i] = new LVGraphicCurve();
				this.curveVBitsAxis[i] = new LVGraphicCenterLinAxis();
			}

			for(int i=0;i<NBR_SYMBOLS;i++)
			{
				this.curveSymbols[i] = new LVGraphicSymbol();
				this.curveVSymbolsAxis[i] = new LVGraphicCenterLinAxis();
			}

			// Fits the scroll bar between the west and east margins of the graphic panel, 17
			// pixels high, resting on the south margin. For example a 600-wide panel with 50 and
			// 40 wide side margins gives a bar 510 wide.
			this.scrollBar.Size = new Size(this.graphicPanel.Width-this.graphicPanel.WestPanelWidth-this.graphicPanel.EastPanelWidth,17);
			this.scrollBar.Location = new Point(this.graphicPanel.Left+this.graphicPanel.WestPanelWidth,this.graphicPanel.Bottom-this.graphicPanel.SouthPanelWidth-this.scrollBar.Height);
			this.scrollBar.SmallChange = 1;
			// Applies the texts for the current UI culture, passed by its name such as "fr-FR",
			// once all controls exist.
			this.SetLanguage(System.Threading.Thread.CurrentThread.CurrentUICulture.Name);
		}

		/// <summary>
		/// Scrollbar associated to the viewport
		/// </summary>
		public HScrollBar ScrollBar
		{
			get{return this.scrollBar;}
			set{this.scrollBar=value;}
		}
		/// <summary>
		/// Gets the resource manager for translation
		/// </summary>
		/// <returns>Resource Manager for this assembly</returns>
		public ResourceManager GetRessMgr()
		{
			// Looks up the translation resources of the assembly that contains this panel.
			return LVLanguage.GetTranslateResManager(Assembly.GetExecutingAssembly());
		}
		
		/// <summary>
		/// Updates the trace data from a pulse data buffer
		/// </summary>
		/// <param name="bits">Pulses values saved in a buffer, start from left side</param>
		/// <param name="probeConnected">True if the probe is connected, false otherwise</param>
		public void UpdateData(short[] bits, bool[] probeConnected)
		{
			// probeConnected needs at least nine entries: index 0 controls the clock curve and
			// indexes 1 to 8 control bits 0 to 7.
			LVLogicAnalyserModule module = LVLogicAnalyser.GetApp().Module;
			LVLogicAnalyserSettings settings = (LVLogicAnalyserSettings)module.Settings;
			float symbolMask = (float)module.Settings[(int)PARAM_ID.SYMBOLS_RANGE].Value;
			this.bitsString = new short[bits.Length];
			// The panel keeps a reference to the caller's array, not a copy, so later writes to
			// that array by the caller appear in symbol and cursor values.
			this.bitsString = bits;

			// Clear the curves
			this.curveClock.DoDraw = probeConnected[0];
			for(int i=0;i<NBR_BITS;i++)
				this.curveBits[i].DoDraw = probeConnected[i+1];
						
			for(int i=0;i<NBR_BITS;i++)
			{
				// Old points are cleared so a shorter capture does not leave the tail of the
				// previous one on screen.
				this.curveBits[i].ClearData();
			}
			
			float data;
			for(int i=0;i<bits.Length;i++)
			{
				for(int j=0;j<NBR_BITS;j++)
				{
					// Each bit j of sample i becomes a flat run of 15 points at x = i*16 to
					// i*16+14, at 0 or actualTraceHeight. For example sample 2 with value 0x08
					// puts bit 3 at height 1.0 for x 32 to 46 and every other bit at 0.
					data = (((bits[i]&(1<<j)) == 0)? 0:actualTraceHeight);
					for(int k=0;k<NBR_PTS_PER_BIT-1;k++)
						this.curveBits[j].AddData(i*NBR_PTS_PER_BIT+k,data);
				}
			}
			// Symbols are rebuilt from the new buffer before redrawing, which keeps symbol1String
			// and symbol2String as long as bitsString.
			this.UpdateSymbols();
			this.RefreshThreadSafe();		
		}

		/// <summary>
		/// Update the trace data of the symbols
		/// </summary>
		public void UpdateSymbols()
		{			
			LVLogicAnalyserModule module = LVLogicAnalyser.GetApp().Module;
			LVLogicAnalyserSettings settings = (LVLogicAnalyserSettings)module.Settings;
			float symbolMask = (float)module.Settings[(int)PARAM_ID.SYMBOLS_RANGE].Value;
			// A symbol curve is drawn only when its display setting is exactly 1.
			int sym1Enable = (int)module.Settings[(int)PARAM_ID.SYMBOL_1_DISPLAY].Value;
			int sym2Enable = (int)module.Settings[(int)PARAM_ID.SYMBOL_2_DISPLAY].Value;

			short tmpValue;
			// Entry j tells whether input bit j takes part in the symbol; the arrays are filled
			// from the check boxes below.
			bool[] sym1BitsEnabled = new bool[NBR_BITS];
			bool[] sym2BitsEnabled = new bool[NBR_BITS];
			// Fresh arrays each run, sized to the current buffer, so cursor lookups never see
			// values from an earlier capture.
			this.symbol1String = new short[bitsString.Length];
			this.symbol2String = new short[bitsString.Length];
			this.curveSymbols[0].ClearData();
			this.curveSymbols[1].ClearData();
			
			sym1BitsEnabled[7] = this.bit7Symbol1Btn.Checked;
			sym1BitsEnabled[6] = this.bit6Symbol1Btn.Checked;
			sym1BitsEnabled[5] = this.bit5Symbol1Btn.Checked;
			sym1BitsEnabled[4] = this.bit4Symbol1Btn.Checked;
			sym1BitsEnabled[3] = this.bit3Symbol1Btn.Checked;
			sym1BitsEnabled[2] = this.bit2Symbol1Btn.Checked;
			sym1BitsEnabled[1] = this.bit1Symbol1Btn.Checked;
			sym1BitsEnabled[0] = this.bit0Symbol1Btn.Checked;
			
			sym2BitsEnabled[7] = this.bit7Symbol2Btn.Checked;
			sym2BitsEnabled[6] = this.bit6Symbol2Btn.Checked;
			sym2BitsEnabled[5] = this.bit5Symbol2Btn.Checked;
			sym2BitsEnabled[4] = this.bit4Symbol2Btn.Checked;
			sym2BitsEnabled[3] = this.bit3Symbol2Btn.Checked;
			sym2BitsEnabled[2] = this.bit2Symbol2Btn.Checked;	
			sym2BitsEnabled[1] = this.bit1Symbol2Btn.Checked;
			sym2BitsEnabled[0] = this.bit0Symbol2Btn.Checked;

			this.curveSymbols[0].DoDraw = (sym1Enable==1);
			this.curveSymbols[1].DoDraw = (sym2Enable==1);
			int sym1DisplayRange;
			// Update symol data
			for(int i=0;i<bitsString.Length;i++)
			{
				sym1DisplayRange = 0;
				tmpValue = 0;
				// Bits are scanned from 7 down to 0 and each checked bit takes the next free
				// position starting at 0, so the highest checked bit becomes the least significant
				// bit of the symbol. With bits 7, 5 and 2 checked, sample 0xA4 gives 1+2+4 = 7 and
				// sample 0x80 gives 1; with no bit checked the symbol is always 0.
				for(int j=NBR_BITS-1;j>=0;j--)
				{
					if(sym1BitsEnabled[j])
					{
						if((bitsString[i]&(1<<j)) != 0)
							tmpValue += (short)(1<<sym1DisplayRange);
						sym1DisplayRange++;
					}
				}
				this.symbol1String[i] = tmpValue;
				// Values range from 0 to 255, so they fit in a short; the same value is stored for
				// cursor readout and added to the curve.
				this.curveSymbols[0].AddData(tmpValue);

				// Symbol 2 is packed the same way from its own check boxes, reusing the position
				// counter after resetting it to 0.
				sym1DisplayRange = 0;
				tmpValue = 0;
				for(int j=NBR_BITS-1;j>=0;j--)
				{
					if(sym2BitsEnabled[j])
					{
						if((bitsString[i]&(1<<j)) != 0)
							tmpValue += (short)(1<<sym1DisplayRange);
						sym1DisplayRange++;
					}
				}
				this.symbol2String[i] = tmpValue;
				this.curveSymbols[1].AddData(tmpValue);
			}
			this.RefreshThreadSafe();
		}

		/// <summary>
		/// Update the cursors measures
		/// </summary>
		public void UpdateCursorsData()
		{			
			LVLogicAnalyserModule module = LVLogicAnalyser.GetApp().Module;
			LVLogicAnalyserSettings settings = (LVLogicAnalyserSettings)module.Settings;
			// Values are written only when the cursor-count setting is 1 and a buffer exists;
			// otherwise the headings lose their numbers and all value labels are emptied.
			if((int)module.Settings[(int)PARAM_ID.NBR_CURSORS].Value == 1 && bitsString.Length != 0)
			{
				// Each heading is a translated string looked up by key, followed by the position
				// with three decimals and "ms", such as " 1.250 ms"; the delta is Y minus X and is
				// negative when Y lies left of X.
				this.SetCursorXThreadSafe(LVLanguage.GetText("LKEY_98",Assembly.GetExecutingAssembly())+String.Format(" {0:F3} ms",this.cursorX.Position));
				this.SetCursorYThreadSafe(LVLanguage.GetText("LKEY_99",Assembly.GetExecutingAssembly())+String.Format(" {0:F3} ms",this.cursorY.Position));
				this.SetCursorDeltaThreadSafe(LVLanguage.GetText("LKEY_100",Assembly.GetExecutingAssembly())+String.Format(" {0:F3} ms",this.cursorY.Position-this.cursorX.Position));
				// The clock value comes from the fraction of position/timePerSample: the first
				// half of each sample period reads 0 and the second half 1. At 1.0 the ratio is
				// 3.2, fraction 0.2, giving 0; at 1.2 it is 3.84, giving 1.
				this.SetClockXThreadSafe((this.cursorX.Position/this.timePerSample-(int)(this.cursorX.Position/this.timePerSample)) < 0.5? "0" : "1");
				// The cursor's sample index is position/timePerSample truncated; each bit label
				// shows whether mask 0x01 (bit 0) up to 0x80 (bit 7) is set in that sample. The
				// index has to lie within bitsString and both symbol arrays.
				this.SetBit0XThreadSafe((this.bitsString[(int)(this.cursorX.Position/this.timePerSample)]&0x01) == 0? "0" : "1");
				this.SetBit1XThreadSafe((this.bitsString[(int)(this.cursorX.Position/this.timePerSample)]&0x02) == 0? "0" : "1");
				this.SetBit2XThreadSafe((this.bitsString[(int)(this.cursorX.Position/this.timePerSample)]&0x04) == 0? "0" : "1");
				this.SetBit3XThreadSafe((this.bitsString[(int)(this.cursorX.Position/this.timePerSample)]&0x08) == 0? "0" : "1");
				this.SetBit4XThreadSafe((this.bitsString[(int)(this.cursorX.Position/this.timePerSample)]&0x10) == 0? "0" : "1");
				this.SetBit5XThreadSafe((this.bitsString[(int)(this.cursorX.Position/this.timePerSample)]&0x20) == 0? "0" : "1");
				this.SetBit6XThreadSafe((this.bitsString[(int)(this.cursorX.Position/this.timePerSample)]&0x40) == 0? "0" : "1");
				this.SetBit7XThreadSafe((this.bitsString[(int)(this.cursorX.Position/this.timePerSample)]&0x80) == 0? "0" : "1");
				// Symbols are shown as two upper-case hex digits, so 7 appears as 07 and 255 as
				// FF.
				this.Sets1XThreadSafe(String.Format("{0:X2}", this.symbol1String[(int)(this.cursorX.Position/this.timePerSample)]));
				this.Sets2XThreadSafe(String.Format("{0:X2}", this.symbol2String[(int)(this.cursorX.Position/this.timePerSample)]));
				// The Y cursor goes through the same conversions as the X cursor, with its own
				// labels.
				this.SetClockYThreadSafe((this.cursorY.Position/this.timePerSample-(int)(this.cursorY.Position/this.timePerSample)) < 0.5? "0" : "1");
				this.SetBit0YThreadSafe((this.bitsString[(int)(this.cursorY.Position/this.timePerSample)]&0x01) == 0? "0" : "1");
				this.SetBit1YThreadSafe((this.bitsString[(int)(this.cursorY.Position/this.timePerSample)]&0x02) == 0? "0" : "1");
				this.SetBit2YThreadSafe((this.bitsString[(int)(this.cursorY.Position/this.timePerSample)]&0x04) == 0? "0" : "1");
				this.SetBit3YThreadSafe((this.bitsString[(int)(this.cursorY.Position/this.timePerSample)]&0x08) == 0? "0" : "1");
				this.SetBit4YThreadSafe((this.bitsString[(int)(this.cursorY.Position/this.timePerSample)]&0x10) == 0? "0" : "1");
				this.SetBit5YThreadSafe((this.bitsString[(int)(this.cursorY.Position/this.timePerSample)]&0x20) == 0? "0" : "1");
				this.SetBit6YThreadSafe((this.bitsString[(int)(this.cursorY.Position/this.timePerSample)]&0x40) == 0? "0" : "1");
				this.SetBit7YThreadSafe((this.bitsString[(int)(this.cursorY.Position/this.timePerSample)]&0x80) == 0? "0" : "1");
				this.Sets1YThreadSafe(String.Format("{0:X2}", this.symbol1String[(int)(this.cursorY.Position/this.timePerSample)]));
				this.Sets2YThreadSafe(String.Format("{0:X2}", this.symbol2String[(int)(this.cursorY.Position/this.timePerSample)]));
			}
			else
			{
				// Headings are shown without a position so the cursor area still reads sensibly
				// when no values are available.
				this.SetCursorXThreadSafe(LVLanguage.GetText("LKEY_98",Assembly.GetExecutingAssembly()));
				this.SetCursorYThreadSafe(LVLanguage.GetText("LKEY_99",Assembly.GetExecutingAssembly()));
				this.SetCursorDeltaThreadSafe(LVLanguage.GetText("LKEY_100",Assembly.GetExecutingAssembly()));
				this.SetClockXThreadSafe("");
				this.SetBit0XThreadSafe("");
				this.SetBit1XThreadSafe("");
				this.SetBit2XThreadSafe("");
				this.SetBit3XThreadSafe("");
				this.SetBit4XThreadSafe("");
				this.SetBit5XThreadSafe("");
				this.SetBit6XThreadSafe("");
				this.SetBit7XThreadSafe("");
				this.Sets1XThreadSafe("");
				this.Sets2XThreadSafe("");
				this.SetClockYThreadSafe("");
				this.SetBit0YThreadSafe("");
				this.SetBit1YThreadSafe("");
				this.SetBit2YThreadSafe("");
				this.SetBit3YThreadSafe("");
				this.SetBit4YThreadSafe("");
				this.SetBit5YThreadSafe("");
				this.SetBit6YThreadSafe("");
				this.SetBit7YThreadSafe("");
				this.Sets1YThreadSafe("");
				this.Sets2YThreadSafe("");
			}
			// Repaints the panel through Refresh, whereas the data updates above go through
			// RefreshThreadSafe.
			this.Refresh();
		}
		#region Set value functions

		/// <summary>
		/// Signature shared by every setter below, so each one can hand itself to BeginInvoke with
		/// the text as its only argument.
		/// </summary>
		delegate void SetTextCallback(string text);

		/// <summary>
		/// Sets the cursor X text
		/// </summary>
		/// <param name="text">Text to set</param>
		public void SetCursorXThreadSafe(string text)
		{
			try
			{
				// Off the UI thread the call is queued to the label's thread with the same text
				// and returns at once, so the label may change after the caller has moved on; on
				// the UI thread the text is set directly. Any exception is swallowed and the label
				// keeps its previous text.
				if (this.cursorXLabel.InvokeRequired)
				{
					SetTextCallback d = new SetTextCallback(this.SetCursorXThreadSafe);
					this.cursorXLabel.BeginInvoke(d, new object[]{text});	
				}
				else
				{
					this.cursorXLabel.Text = text;
				}
			}
			catch{}
		}
		
		/// <summary>
		/// Sets the cursor Y text
		/// </summary>
		/// <param name="text">Text to set</param>
		public void SetCursorYThreadSafe(string text)
		{
			try
			{
				// Same queue-or-set pattern, for the Y cursor heading.
				if (this.cursorYLabel.InvokeRequired)
				{
					SetTextCallback d = new SetTextCallback(this.SetCursorYThreadSafe);
					this.cursorYLabel.BeginInvoke(d, new object[]{text});	
				}
				else
				{
					this.cursorYLabel.Text = text;
				}
			}
			catch{}
		}

		/// <summary>
		/// Sets the cursor delta text
		/// </summary>
		/// <param name="text">Text to set</param>
		public void SetCursorDeltaThreadSafe(string text)
		{
			try
			{
				// Same pattern for the heading that shows Y minus X.
				if (this.cursorDeltaTLabel.InvokeRequired)
				{
					SetTextCallback d = new SetTextCallback(this.SetCursorDeltaThreadSafe);
					this.cursorDeltaTLabel.BeginInvoke(d, new object[]{text});	
				}
				else
				{
					this.cursorDeltaTLabel.Text = text;
				}
			}
			catch{}
		}

		/// <summary>
		/// Sets the cursor clock text for X cursor
		/// </summary>
		/// <param name="text">Text to set</param>
		public void SetClockXThreadSafe(string text)
		{
			try
			{
				// Writes "0", "1" or an empty string for the clock under the X cursor.
				if (this.clockXLabel.InvokeRequired)
				{
					SetTextCallback d = new SetTextCallback(this.SetClockXThreadSafe);
					this.clockXLabel.BeginInvoke(d, new object[]{text});	
				}
				else
				{
					this.clockXLabel.Text = text;
				}
			}
			catch{}
		}
		/// <summary>
		/// Sets the cursor bit 0 text for X cursor
		/// </summary>
		/// <param name="text">Text to set</param>
		public void SetBit0XThreadSafe(string text)
		{
			try
			{
				// Bit setters for the X cursor follow; each writes "0", "1" or an empty string
				// into its own label using the same queue-or-set pattern.
				if (this.bit0XLabel.InvokeRequired)
				{
					SetTextCallback d = new SetTextCallback(this.SetBit0XThreadSafe);
					this.bit0XLabel.BeginInvoke(d, new object[]{text});	
				}
				else
				{
					this.bit0XLabel.Text = text;
				}
			}
			catch{}
		}
		/// <summary>
		/// Sets the cursor bit 1 text for X cursor
		/// </summary>
		/// <param name="text">Text to set</param>
		public void SetBit1XThreadSafe(string text)
		{
			try
			{
				if (this.bit1XLabel.InvokeRequired)
				{
					SetTextCallback d = new SetTextCallback(this.SetBit1XThreadSafe);
					this.bit1XLabel.BeginInvoke(d, new object[]{text});	
				}
				else
				{
					this.bit1XLabel.Text = text;
				}
			}
			catch{}
		}
		/// <summary>
		/// Sets the cursor bit 2 text for X cursor
		/// </summary>
		/// <param name="text">Text to set</param>
		public void SetBit2XThreadSafe(string text)
		{
			try
			{
				if (this.bit2XLabel.InvokeRequired)
				{
					SetTextCallback d = new SetTextCallback(this.SetBit2XThreadSafe);
					this.bit2XLabel.BeginInvoke(d, new object[]{text});	
				}
				else
				{
					this.bit2XLabel.Text = text;
				}
			}
			catch{}
		}
		/// <summary>
		/// Sets the cursor bit 3 text for X cursor
		/// </summary>
		/// <param name="text">Text to set</param>
		public void SetBit3XThreadSafe(string text)
		{
			try
			{
				if (this.bit3XLabel.InvokeRequired)
				{
					SetTextCallback d = new SetTextCallback(this.SetBit3XThreadSafe);
					this.bit3XLabel.BeginInvoke(d, new object[]{text});	
				}
				else
				{
					this.bit3XLabel.Text = text;
				}
			}
			catch{}
		}
		/// <summary>
		/// Sets the cursor bit 4 text for X cursor
		/// </summary>
		/// <param name="text">Text to set</param>
		public void SetBit4XThreadSafe(string text)
		{
			try
			{
				if (this.bit4XLabel.InvokeRequired)
				{
					SetTextCallback d = new SetTextCallback(this.SetBit4XThreadSafe);
					this.bit4XLabel.BeginInvoke(d, new object[]{text});	
				}
				else
				{
					this.bit4XLabel.Text = text;
				}
			}
			catch{}
		}
		/// <summary>
		/// Sets the cursor bit 5 text for X cursor
		/// </summary>
		/// <param name="text">Text to set</param>
		public void SetBit5XThreadSafe(string text)
		{
			try
			{
				if (this.bit5XLabel.InvokeRequired)
				{
					SetTextCallback d = new SetTextCallback(this.SetBit5XThreadSafe);
					this.bit5XLabel.BeginInvoke(d, new object[]{text});	
				}
				else
				{
					this.bit5XLabel.Text = text;
				}
			}
			catch{}
		}
		/// <summary>
		/// Sets the cursor bit 6 text for X cursor
		/// </summary>
		/// <param name="text">Text to set</param>
		public void SetBit6XThreadSafe(string text)
		{
			try
			{
				if (this.bit6XLabel.InvokeRequired)
				{
					SetTextCallback d = new SetTextCallback(this.SetBit6XThreadSafe);
					this.bit6XLabel.BeginInvoke(d, new object[]{text});	
				}
				else
				{
					this.bit6XLabel.Text = text;
				}
			}
			catch{}
		}
		/// <summary>
		/// Sets the cursor bit 7 text for X cursor
		/// </summary>
		/// <param name="text">Text to set</param>
		public void SetBit7XThreadSafe(string text)
		{
			try
			{
				if (this.bit7XLabel.InvokeRequired)
				{
					SetTextCallback d = new SetTextCallback(this.SetBit7XThreadSafe);
					this.bit7XLabel.BeginInvoke(d, new object[]{text});	
				}
				else
				{
					this.bit7XLabel.Text = text;
				}
			}
			catch{}
		}
		/// <summary>
		/// Sets the cursor s1 text for X cursor
		/// </summary>
		/// <param name="text">Text to set</param>
		public void Sets1XThreadSafe(string text)
		{
			try
			{
				// Writes symbol 1 under the X cursor as two hex digits, or an empty string.
				if (this.s1XLabel.InvokeRequired)
				{
					SetTextCallback d = new SetTextCallback(this.Sets1XThreadSafe);
					this.s1XLabel.BeginInvoke(d, new object[]{text});	
				}
				else
				{
					this.s1XLabel.Text = text;
				}
			}
			catch{}
		}
		/// <summary>
		/// Sets the cursor s2 text for X cursor
		/// </summary>
		/// <param name="text">Text to set</param>
		public void Sets2XThreadSafe(string text)
		{
			try
			{
				// Writes symbol 2 under the X cursor as two hex digits, or an empty string.
				if (this.s2XLabel.InvokeRequired)
				{
					SetTextCallback d = new SetTextCallback(this.Sets2XThreadSafe);
					this.s2XLabel.BeginInvoke(d, new object[]{text});	
				}
				else
				{
					this.s2XLabel.Text = text;
				}
			}
			catch{}
		}		
		
		/// <summary>
		/// Sets the cursor clock text for Y cursor
		/// </summary>
		/// <param name="text">Text to set</param>
		public void SetClockYThreadSafe(string text)
		{
			try
			{
				// Writes "0", "1" or an empty string for the clock under the Y cursor.
				if (this.clockYLabel.InvokeRequired)
				{
					SetTextCallback d = new SetTextCallback(this.SetClockYThreadSafe);
					this.clockYLabel.BeginInvoke(d, new object[]{text});	
				}
				else
				{
					this.clockYLabel.Text = text;
				}
			}
			catch{}
		}
		/// <summary>
		/// Writes the bit 0 value under the Y cursor, "0", "1" or empty, queuing the call to the UI
		/// thread when needed.
		/// </summary>
		public void SetBit0YThreadSafe(string text)
		{
			try
			{
				if (this.bit0YLabel.InvokeRequired)
				{
					SetTextCallback d = new SetTextCallback(this.SetBit0YThreadSafe);
					this.bit0YLabel.BeginInvoke(d, new object[]{text});	
				}
				else
				{
					this.bit0YLabel.Text = text;
				}
			}
			catch{}
		}
		/// <summary>
		/// Writes the bit 1 value under the Y cursor in the same way.
		/// </summary>
		public void SetBit1YThreadSafe(string text)
		{
			try
			{
				if (this.bit1YLabel.InvokeRequired)
				{
					SetTextCallback d = new SetTextCallback(this.SetBit1YThreadSafe);
					this.bit1YLabel.BeginInvoke(d, new object[]{text});	
				}
				else
				{
					this.bit1YLabel.Text = text;
				}
			}
			catch{}
		}
		/// <summary>
		/// Writes the bit 2 value under the Y cursor in the same way.
		/// </summary>
		public void SetBit2YThreadSafe(string text)
		{
			try
			{
				if (this.bit2YLabel.InvokeRequired)
				{
					SetTextCallback d = new SetTextCallback(this.SetBit2YThreadSafe);
					this.bit2YLabel.BeginInvoke(d, new object[]{text});	
				}
				else
				{
					this.bit2YLabel.Text = text;
				}
			}
			catch{}
		}
		/// <summary>
		/// Writes the bit 3 value under the Y cursor in the same way.
		/// </summary>
		public void SetBit3YThreadSafe(string text)
		{
			try
			{
				if (this.bit3YLabel.InvokeRequired)
				{
					SetTextCallback d = new SetTextCallback(this.SetBit3YThreadSafe);
					this.bit3YLabel.BeginInvoke(d, new object[]{text});	
				}
				else
				{
					this.bit3YLabel.Text = text;
				}
			}
			catch{}
		}
		/// <summary>
		/// Writes the bit 4 value under the Y cursor in the same way.
		/// </summary>
		public void SetBit4YThreadSafe(string text)
		{
			try
			{
				if (this.bit4YLabel.InvokeRequired)
				{
					SetTextCallback d = new SetTextCallback(this.SetBit4YThreadSafe);
					this.bit4YLabel.BeginInvoke(d, new object[]{text});	
				}
				else
				{
					this.bit4YLabel.Text = text;
				}
			}
			catch{}
		}
		/// <summary>
		/// Writes the bit 5 value under the Y cursor in the same way.
		/// </summary>
		public void SetBit5YThreadSafe(string text)
		{
			try
			{
				if (this.bit5YLabel.InvokeRequired)
				{
					SetTextCallback d = new SetTextCallback(this.SetBit5YThreadSafe);
					this.bit5YLabel.BeginInvoke(d, new object[]{text});	
				}
				else
				{
					this.bit5YLabel.Text = text;
				}
			}
			catch{}
		}
		/// <summary>
		/// Writes the bit 6 value under the Y cursor; as with every setter, a failure leaves the
		/// label unchanged without reporting it.
		/// </summary>
		public void SetBit6YThreadSafe(string text)
		{
			try
			{
				if (this.bit6YLabel.InvokeRequired)
				{
					SetTextCallback d = new SetTextCallback(this.SetBit6YThreadSafe);
					this.bit6YLabel.BeginInvoke(d, new object[]{text});	
				}
				else
				{
					this.bit6YLabel.Text = text;
				}
			}
			catch{}
		}
		#endregion
	}
}
