/*
 * Shows and prints the readings of two graph cursors: a header with a reference frequency and a
 * span, a small table of frequency and amplitude per cursor plus their difference, and arrow
 * buttons that move each cursor. The owner passes the cursors in with UpdateCursors and the curve
 * with UpdateCurve, which recomputes the table through UpdateCursorsData. The arrow buttons then
 * step or peak-seek the shared cursor objects, recompute the table and raise CursorChanged. The
 * cursor mode read from the module settings decides which buttons are enabled, the colours OnPaint
 * uses for their outlines, and which table cells are computed or reset to "-". OnLoad subscribes
 * to setting changes and fills the translated captions, and Dispose detaches setting handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using RaltaLia;
using RaltaLia.Localization;

namespace RaltaLia.Instruments.MelvaVan 
{
	/// <summary>
	/// Implements ITranslatableContainer through GetRessMgr, and in its constructor registers its
	/// own language property provider with LVLanguage, keyed by this panel.
	/// </summary>
	public class MelvaVanDataPanel : MelvaVanPanel, ITranslatableContainer
	{
        /// <summary>
        /// Cursors shared with the graph; this panel reads and moves their Position. They stay null
        /// until Cursor1, Cursor2 or UpdateCursors assigns them. The click handlers check for null,
        /// while UpdateCursorsData expects both to be set whenever a cursor mode is active.
        /// </summary>
        private RaltaLia.Windows.Forms.LVGraphicCursor mCursor1;
        private RaltaLia.Windows.Forms.LVGraphicCursor mCursor2;
        /// <summary>
        /// Curve that UpdateCursorsData and DetectPeak use for axis ranges and sampled y values;
        /// set through UpdateCurve.
        /// </summary>
        private RaltaLia.Windows.Forms.LVGraphicCurve mCurve;
        private RaltaLia.Windows.Forms.LVLabel mLabelCF;
        private RaltaLia.Windows.Forms.LVLabel mLabelCFValue;
        private RaltaLia.Windows.Forms.LVLabel mLabelSpan;
        private RaltaLia.Windows.Forms.LVLabel mLabelC1Scroll;
        /// <summary>
        /// Sixteen-pixel labels used as arrow buttons: the outer pair of each row seeks a peak, the
        /// inner pair steps by 0.1. They have no text of their own; OnPaint draws their outlines
        /// and arrows.
        /// </summary>
        private System.Windows.Forms.Label mScrollC1PeakLeft;
        private System.Windows.Forms.Label mScrollC1Left;
        private System.Windows.Forms.Label mScrollC1Right;
        private System.Windows.Forms.Label mScrollC1PeakRight;
        private System.Windows.Forms.Label mScrollC2PeakRight;
        private System.Windows.Forms.Label mScrollC2Right;
        private System.Windows.Forms.Label mScrollC2Left;
        private System.Windows.Forms.Label mScrollC2PeakLeft;
        private RaltaLia.Windows.Forms.LVLabel mLabelSpanValue;
        private RaltaLia.Windows.Forms.LVLabel mLabelC2Scroll;
        private RaltaLia.Windows.Forms.LVLabel mLabelC1Data;
        private RaltaLia.Windows.Forms.LVLabel mLabelC2Data;
        private RaltaLia.Windows.Forms.LVLabel mLabelDiff;
        /// <summary>
        /// Holds the translation IDs assigned in InitializeComponent; it is created inside
        /// components, so disposing components also disposes it.
        /// </summary>
        private RaltaLia.Windows.Forms.LVLanguagePropertyProvider mLVLanguagePropertyProvider;
        private RaltaLia.Windows.Forms.LVLabel mLabelf;
        private RaltaLia.Windows.Forms.LVLabel mLabelA;
        private RaltaLia.Windows.Forms.LVLabel mLabelC1f;
        private RaltaLia.Windows.Forms.LVLabel mLabelC1A;
        private RaltaLia.Windows.Forms.LVLabel mLabelC2A;
        private RaltaLia.Windows.Forms.LVLabel mLabelC2f;
        private RaltaLia.Windows.Forms.LVLabel mLabelDifff;
        private RaltaLia.Windows.Forms.LVLabel mLabelDiffA;
        /// <summary>
        /// Strip across the top of the panel, fed only through UpdatePanoramicData.
        /// </summary>
        private MelvaVanPanoramicPanel panoramicPanel;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Becomes true only at the end of a successful OnLoad. Until then LVLanguage_Translate
        /// does nothing, because the Translate subscription is made in the constructor, before the
        /// settings are known to exist.
        /// </summary>
        private bool formLoaded;

        /// <summary>
        /// Outline and arrow colour for scroll buttons whose cursor mode is off.
        /// </summary>
        private static Color DISABLED_COLOR = Color.Gray;

        /// <summary>
        /// Last colour given to TextColor; UpdateCursors copies it into the scroll colours of the
        /// buttons it enables.
        /// </summary>
        private Color mMainColor = Color.White;
        /// <summary>
        /// Pens used by OnPaint for the peak buttons and the step buttons. Both start disabled and
        /// change only through UpdateCursors or TextColor.
        /// </summary>
        private Color mScrollPeakColor = DISABLED_COLOR;
        private Color mScrollColor = DISABLED_COLOR;
        private Color mCursor1Color = Color.Red;
        private Color mCursor2Color = Color.Blue;

        /// <summary>
        /// Raised after a button has moved a cursor and the table has been recomputed; the button's
        /// click EventArgs are passed on unchanged.
        /// </summary>
        public event EventHandler CursorChanged;
        
		public MelvaVanDataPanel()
        {
            // Double buffering with all painting done in WM_PAINT stops the hand-drawn button
            // outlines from flickering, and ResizeRedraw invalidates the whole panel on every
            // resize.
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            InitializeComponent();

            // The provider table is keyed by this panel. Translate is subscribed before OnLoad
            // runs, which is why LVLanguage_Translate checks formLoaded.
            LVLanguage.LanguagePropertyProviderHashtable.Add(this, this.mLVLanguagePropertyProvider);
            LVLanguage.Translate += new EventHandler(LVLanguage_Translate);
            
		}

		/// <summary>
		/// Part of ITranslatableContainer: returns LVLanguage's translation resource manager for
		/// the assembly that contains this panel.
		/// </summary>
		public System.Resources.ResourceManager GetRessMgr()
		{	 
			return LVLanguage.GetTranslateResManager(System.Reflection.Assembly.GetExecutingAssembly());
		}

        /// <summary>
        /// Hands the array to the panoramic panel's PanoramicData property; no processing happens
        /// here.
        /// </summary>
        public void UpdatePanoramicData(float[] points)
        {
            this.panoramicPanel.PanoramicData = points;
        }
        
        /// <summary>
        /// Write-only. Unlike UpdateCursors, it changes no button state or colour and does not
        /// recompute the table.
        /// </summary>
        public RaltaLia.Windows.Forms.LVGraphicCursor Cursor1
        {
            set
            {
                mCursor1 = value;
            }
        }

        public RaltaLia.Windows.Forms.LVGraphicCursor Cursor2
        {
            set
            {
                mCursor2 = value;
            }
        }

        /// <summary>
        /// Only the C1 caption labels, the scroll row caption and the table header, take this
        /// colour. The C1 value cells keep the text colour.
        /// </summary>
        public Color Cursor1Color
        {
            set
            {
                this.mLabelC1Scroll.ForeColor = value;
                this.mLabelC1Data.ForeColor = value;
            }
        }

        public Color Cursor2Color
        {
            set
            {
                this.mLabelC2Scroll.ForeColor = value;
                this.mLabelC2Data.ForeColor = value;
            }
        }

        /// <summary>
        /// Recolours every caption and value label that starts white. The scroll outlines are
        /// recoloured by cursor mode: the step buttons in both amplitude-only modes, and the step
        /// and peak buttons in both peak modes. In any other mode the scroll colours keep their
        /// previous values. No repaint is requested, so the outlines change on the next paint.
        /// </summary>
        public Color TextColor
        {
            set
            {
                // Read from the module settings on each set, so the app, its module and its
                // settings must exist whenever this setter runs.
                int cursorsUsed = (int)((MelvaVanSettings)MelvaVan.GetApp().Module.Settings)[MelvaVanSettings.Setting.Cursors].Value;
                
                this.mMainColor = value;

                mLabelCF.ForeColor = value;
                mLabelCFValue.ForeColor = value;
                mLabelSpan.ForeColor = value;
                mLabelSpanValue.ForeColor = value;
                mLabelA.ForeColor = value;
                mLabelC1A.ForeColor = value;
                mLabelC1f.ForeColor = value;
                mLabelC2A.ForeColor = value;
                mLabelC2f.ForeColor = value;
                mLabelDiff.ForeColor = value;
                mLabelDifff.ForeColor = value;
                mLabelDiffA.ForeColor = value;
                mLabelf.ForeColor = value;

                // Cursors
                if (cursorsUsed == (int)MelvaVanSettings.CursorsUsed.AmplitudeCursors || cursorsUsed == (int)MelvaVanSettings.CursorsUsed.MultipleAmplitudeCursors)
                {
                    mScrollColor = value;
                }
                // Peak and Cursors
                else if (cursorsUsed == (int)MelvaVanSettings.CursorsUsed.PeakAmplitudeCursors || cursorsUsed == (int)MelvaVanSettings.CursorsUsed.MultiplePeakAmplitudeCursors)
                {
                    mScrollPeakColor = value;
                    mScrollColor = value;
                }                
            }
        }

        /// <summary>
        /// Receives the cursors as object and casts them directly, so anything that is neither
        /// LVGraphicCursor nor null throws InvalidCastException. It then enables buttons and sets
        /// scroll colours per mode, and dashes the cells that the mode will not compute. The values
        /// themselves are not recomputed; UpdateCurve or a button click does that.
        /// </summary>
        public void UpdateCursors(object cursor1, object cursor2)
        {
            MelvaVanSettings settings = ((MelvaVanSettings)MelvaVan.GetApp().Module.Settings);

            int cursorsUsed = (int)settings[MelvaVanSettings.Setting.Cursors].Value;

            this.mCursor1 = (RaltaLia.Windows.Forms.LVGraphicCursor)cursor1;
            this.mCursor2 = (RaltaLia.Windows.Forms.LVGraphicCursor)cursor2;
            
            // Cursors
            // Peak scroll keys disabled
            if (cursorsUsed == (int)MelvaVanSettings.CursorsUsed.AmplitudeCursors || cursorsUsed == (int)MelvaVanSettings.CursorsUsed.MultipleAmplitudeCursors)
            {
                // Amplitude-only modes: only the step buttons work. The frequency cells show "-"
                // because UpdateCursorsData fills only the amplitude cells in these modes.
                this.mScrollC1PeakLeft.Enabled = false;
                this.mScrollC1Left.Enabled = true;
                this.mScrollC1Right.Enabled = true;
                this.mScrollC1PeakRight.Enabled = false;

                this.mScrollC2PeakLeft.Enabled = false;
                this.mScrollC2Left.Enabled = true;
                this.mScrollC2Right.Enabled = true;
                this.mScrollC2PeakRight.Enabled = false;

                this.mScrollColor = this.mMainColor;
                this.mScrollPeakColor = DISABLED_COLOR;

                this.mLabelC1f.Text = "-";
                this.mLabelC2f.Text = "-";
                this.mLabelDifff.Text = "-";
            }
            // Peak and Cursors
            else if (cursorsUsed == (int)MelvaVanSettings.CursorsUsed.PeakAmplitudeCursors || cursorsUsed == (int)MelvaVanSettings.CursorsUsed.MultiplePeakAmplitudeCursors)
            {
                // Peak modes: all eight buttons work. No cell is dashed, since UpdateCursorsData
                // fills both the frequency and the amplitude cells here.
                this.mScrollC1PeakLeft.Enabled = true;
                this.mScrollC1Left.Enabled = true;
                this.mScrollC1Right.Enabled = true;
                this.mScrollC1PeakRight.Enabled = true;

                this.mScrollC2PeakLeft.Enabled = true;
                this.mScrollC2Left.Enabled = true;
                this.mScrollC2Right.Enabled = true;
                this.mScrollC2PeakRight.Enabled = true;

                this.mScrollColor = this.mMainColor;
                this.mScrollPeakColor = this.mMainColor;
            }
            // No Cursors used
            else
            {
                // Any other cursor value: every button is disabled and all six value cells are
                // dashed. UpdateCursorsData computes nothing in this case, so the dashes remain.
                this.mScrollC1PeakLeft.Enabled = false;
                this.mScrollC1Left.Enabled = false;
                this.mScrollC1Right.Enabled = false;
                this.mScrollC1PeakRight.Enabled = false;

                this.mScrollC2PeakLeft.Enabled = false;
                this.mScrollC2Left.Enabled = false;
                this.mScrollC2Right.Enabled = false;
                this.mScrollC2PeakRight.Enabled = false;

                this.mScrollColor = DISABLED_COLOR;
                this.mScrollPeakColor = DISABLED_COLOR;


                this.mLabelC1f.Text = "-";
                this.mLabelC2f.Text = "-";
                this.mLabelDifff.Text = "-";
                this.mLabelC1A.Text = "-";
                this.mLabelC2A.Text = "-";
                this.mLabelDiffA.Text = "-";
            }
        }

        /// <summary>
        /// Read-only views of the captions and value cells, one label each, for callers outside the
        /// panel.
        /// </summary>
        public string TxtCursorsFreq
        {
            get
            {
                return this.mLabelf.Text;
            }
        }

        public string TxtCursorsAmpl
        {
            get
            {
                return this.mLabelA.Text;
            }
        }

        public string TxtCursor1
        {
            get
            {
                return this.mLabelC1Data.Text;
            }
        }

        public string TxtCursor2
        {
            get
            {
                return this.mLabelC2Data.Text;
            }
        }

        public string TxtCursorsDiff
        {
            get
            {
                return this.mLabelDiff.Text;
            }
        }

        public string TxtC1F
        {
            get
            {
                return this.mLabelC1f.Text;
            }        
        }

        public string TxtC2F
        {
            get
            {
                return this.mLabelC2f.Text;
            }
        }

        public string TxtC1A
        {
            get
            {
                return this.mLabelC1A.Text;
            }
        }

        public string TxtC2A
        {
            get
            {
                return this.mLabelC2A.Text;
            }
        }

        public string TxtDiffF
        {
            get
            {
                return this.mLabelDifff.Text;
            }
        }

        public string TxtDiffA
        {
            get
            {
                return this.mLabelDiffA.Text;
            }        
        }

        /// <summary>
        /// Joins caption and value with a single space: caption "X" and value "Y" give "X Y".
        /// </summary>
        public string TxtRefFreq
        {
            get
            {
                return this.mLabelCF.Text + " " + this.mLabelCFValue.Text;
            }
        }

        public string TxtFreqSpan
        {
            get
            {
                return this.mLabelSpan.Text + " " + this.mLabelSpanValue.Text;
            }
        }

        /// <summary>
        /// Replaces the curve reference and immediately recomputes the table from it.
        /// </summary>
        public void UpdateCurve(RaltaLia.Windows.Forms.LVGraphicCurve curve)
        {
            this.mCurve = curve;
            UpdateCursorsData();
        }

        /// <summary>
        /// Recomputes the table from the cursor positions, the curve and the current settings,
        /// posts each cell update to the UI thread, and then refreshes the panel. Amplitude-only
        /// modes derive three amplitude cells directly from the positions. Peak modes derive
        /// frequencies from the positions and amplitudes by sampling the curve. In any other mode
        /// only the refresh happens. mCurve must be set for linear scale and for peak modes.
        /// </summary>
        public void UpdateCursorsData()
        {
            RaltaLia.Instruments.MelvaVan.MelvaVanSettings settings = (RaltaLia.Instruments.MelvaVan.MelvaVanSettings)RaltaLia.Instruments.MelvaVan.MelvaVan.GetApp().Module.Settings;
            int dBPerDivision = (int)settings[MelvaVanSettings.Setting.dBByDivision].Value;
            float startFrequency = (float)settings[MelvaVanSettings.Setting.StartFrequency].Value;
            // The span is read as an int and then widened to float, so any fraction is gone before
            // it scales a cursor position.
            float frequencySpan = (int)settings[MelvaVanSettings.Setting.FrequencySpan].Value;
            int cursorsUsed = (int)settings[MelvaVanSettings.Setting.Cursors].Value;
            int scale = (int)settings[MelvaVanSettings.Setting.Scale].Value;
            

            // The linear maximum is stored in tenths: a setting of 50 gives 5.0.
            float maxInputLinearScale = (int)settings[MelvaVanSettings.Setting.MaximumInputLin].Value / 10f;
            float maxInputLogScale = (int)settings[MelvaVanSettings.Setting.MaximumInputLog].Value;            

            float yValuesk;
            float maxYValue, noiseLevel, valueCursor1, valueCursor2, frequency1, frequency2;
            // yValuesk converts one vertical axis unit into display units. In log scale it is the
            // dB-by-division setting and the top is MaximumInputLog. In linear scale it is the
            // maximum divided by the axis height: a maximum of 5.0 on an axis from -10 to 0 gives
            // 0.5 per unit.
            if (scale == (int)MelvaVanSettings.Scale.Logarithmic) // Logarithmic
            {
                yValuesk = dBPerDivision;
                maxYValue = maxInputLogScale;
            }
            else                                                    // Linear
            {
                yValuesk = maxInputLinearScale / (this.mCurve.VerticalAxis.Max - this.mCurve.VerticalAxis.Min);
                maxYValue = maxInputLinearScale;
            }

            // Six units below the top. In log scale with top 0 and 10 per division this gives -60;
            // in the linear example above it gives 5.0 - 3.0 = 2.0.
            noiseLevel = maxYValue - 6 * yValuesk;

            // Cursors
            if (cursorsUsed == (int)MelvaVanSettings.CursorsUsed.AmplitudeCursors || cursorsUsed == (int)MelvaVanSettings.CursorsUsed.MultipleAmplitudeCursors)
            {
                // Amplitude = position × yValuesk + top, so with 10 per division and top 0,
                // position -2.5 gives -25. The difference subtracts absolute positions: -2.5 and
                // -4 give 1.5 units, which is 15 after scaling.
                SetTextC1AThreadSafe(Convert.ToString(Math.Round(mCursor1.Position * yValuesk + maxYValue, 2)));
                SetTextC2AThreadSafe(Convert.ToString(Math.Round(mCursor2.Position * yValuesk + maxYValue, 2)));
                SetTextDiffAThreadSafe(Convert.ToString(Math.Round(Math.Abs(Math.Abs(mCursor2.Position) - Math.Abs(mCursor1.Position)) * yValuesk, 2)));
            }
            // Peak and Cursors
            else if (cursorsUsed == (int)MelvaVanSettings.CursorsUsed.PeakAmplitudeCursors || cursorsUsed == (int)MelvaVanSettings.CursorsUsed.MultiplePeakAmplitudeCursors)
            {
                // Frequency = (start + position × span) / 1000, rounded to two places: start
                // 100000, span 10000 and position 2.5 give 125. The difference uses only the
                // scaled positions, so start cancels out: positions 2.5 and 4 give 15.
                SetTextC1fThreadSafe(Convert.ToString(Math.Round((startFrequency + mCursor1.Position * frequencySpan) / 1000f, 2)));
                SetTextC2fThreadSafe(Convert.ToString(Math.Round((startFrequency + mCursor2.Position * frequencySpan) / 1000f, 2)));
                SetTextDifffThreadSafe(Convert.ToString(Math.Round(Math.Abs(Math.Abs(mCursor1.Position * frequencySpan) - Math.Abs(mCursor2.Position * frequencySpan)) / 1000f, 2)));

                // When the curve reports a MaxDataNumber of zero or less, there is nothing to
                // sample, and the else branch dashes the three amplitude cells.
                if (this.mCurve.MaxDataNumber > 0)
                {
                    // Highest x that will be sampled: 300/301 of the axis maximum, truncated. A
                    // maximum of 301 gives 300.
                    int lastDataPoint = (int)(this.mCurve.HorizontalAxis.Max * 300f / 301f);

                    // The cursor position is read as tenths of the axis width, counted from zero:
                    // position 5 on an axis from 0 to 301 gives x 150.5. The result is then
                    // clamped to lastDataPoint.
                    frequency1 = mCursor1.Position / 10f * (this.mCurve.HorizontalAxis.Max - this.mCurve.HorizontalAxis.Min);
                    if (frequency1 > lastDataPoint)
                    {
                        frequency1 = lastDataPoint;
                    }

                    // In peak modes the sampled y is only scaled, without the maxYValue offset
                    // used in amplitude modes. It is then compared with noiseLevel, and a value
                    // below it shows "-".
                    valueCursor1 = this.mCurve.GetYAtXPosition(frequency1) * yValuesk;

                    if (valueCursor1 < noiseLevel)
                    {
                        SetTextC1AThreadSafe("-");
                    }
                    else
                    {
                        SetTextC1AThreadSafe(Convert.ToString(Math.Round(valueCursor1, 2)));
                    }

                    // Same sampling and clamping for C2 as for C1 above.
                    frequency2 = mCursor2.Position / 10f * (this.mCurve.HorizontalAxis.Max - this.mCurve.HorizontalAxis.Min);
                    if (frequency2 > lastDataPoint)
                    {
                        frequency2 = lastDataPoint;
                    }

                    valueCursor2 = this.mCurve.GetYAtXPosition(frequency2) * yValuesk;

                    if (valueCursor2 < noiseLevel)
                    {
                        SetTextC2AThreadSafe("-");
                    }
                    else
                    {
                        SetTextC2AThreadSafe(Convert.ToString(Math.Round(valueCursor2, 2)));
                    }

                    // The difference is shown only when both samples are at or above noiseLevel;
                    // otherwise it shows "-".
                    if (valueCursor1 < noiseLevel || valueCursor2 < noiseLevel)
                    {
                        SetTextDiffAThreadSafe("-");
                    }
                    else
                    {
                        SetTextDiffAThreadSafe(Convert.ToString(Math.Round(Math.Abs(valueCursor2 - valueCursor1), 2)));
                    }
                }
                else
                {
                    SetTextC1AThreadSafe("-");
                    SetTextC2AThreadSafe("-");
                    SetTextDiffAThreadSafe("-");
                }
            }
    
            // When this runs off the UI thread, the cell updates were posted before this refresh,
            // so the UI thread applies them first.
            RefreshThreadSafe();
        }

        /// <summary>
        /// Signature shared by the six text setters, so each can post itself back to the UI thread.
        /// </summary>
        delegate void SetTextCallback(string text);
        /// <summary>
        /// On a thread other than the label's, this method posts itself with BeginInvoke and
        /// returns without waiting. On the label's own thread it sets Text directly. Any exception
        /// is swallowed, for example BeginInvoke before the label has a window handle, so that
        /// update is lost.
        /// </summary>
        public void SetTextC1AThreadSafe(string text)
        {
            try
            {
                // InvokeRequired required compares the thread ID of the
                // calling thread to the thread ID of the creating thread.
                // If these threads are different, it returns true.
                if (this.mLabelC1A.InvokeRequired)
                {
                    SetTextCallback d = new SetTextCallback(SetTextC1AThreadSafe);
                    this.mLabelC1A.BeginInvoke(d, new object[] { text });
                }
                else
                {
                    this.mLabelC1A.Text = text;
                }
            }
            catch { }
        }

        /// <summary>
        /// Same post-or-set pattern for each of the other cells. Every label is created in
        /// InitializeComponent, so all of them share the panel's UI thread.
        /// </summary>
        public void SetTextC2AThreadSafe(string text)
        {
            try
            {
                // InvokeRequired required compares the thread ID of the
                // calling thread to the thread ID of the creating thread.
                // If these threads are different, it returns true.
                if (this.mLabelC2A.InvokeRequired)
                {
                    SetTextCallback d = new SetTextCallback(SetTextC2AThreadSafe);
                    this.mLabelC2A.BeginInvoke(d, new object[] { text });
                }
                else
                {
                    this.mLabelC2A.Text = text;
                }
            }
            catch { }
        }

        public void SetTextDiffAThreadSafe(string text)
        {
            try
            {
                // InvokeRequired required compares the thread ID of the
                // calling thread to the thread ID of the creating thread.
                // If these threads are different, it returns true.
                if (this.mLabelDiffA.InvokeRequired)
                {
                    SetTextCallback d = new SetTextCallback(SetTextDiffAThreadSafe);
                    this.mLabelDiffA.BeginInvoke(d, new object[] { text });
                }
                else
                {
                    this.mLabelDiffA.Text = text;
                }
            }
            catch { }
        }

        public void SetTextC1fThreadSafe(string text)
        {
            try
            {
                // InvokeRequired required compares the thread ID of the
                // calling thread to the thread ID of the creating thread.
                // If these threads are different, it returns true.
                if (this.mLabelC1f.InvokeRequired)
                {
                    SetTextCallback d = new SetTextCallback(SetTextC1fThreadSafe);
                    this.mLabelC1f.BeginInvoke(d, new object[] { text });
                }
                else
                {
                    this.mLabelC1f.Text = text;
                }
            }
            catch { }
        }

        public void SetTextC2fThreadSafe(string text)
        {
            try
            {
                // InvokeRequired required compares the thread ID of the
                // calling thread to the thread ID of the creating thread.
                // If these threads are different, it returns true.
                if (this.mLabelC2f.InvokeRequired)
                {
                    SetTextCallback d = new SetTextCallback(SetTextC2fThreadSafe);
                    this.mLabelC2f.BeginInvoke(d, new object[] { text });
                }
                else
                {
                    this.mLabelC2f.Text = text;
                }
            }
            catch { }
        }

        public void SetTextDifffThreadSafe(string text)
        {
            try
            {
                // InvokeRequired required compares the thread ID of the
                // calling thread to the thread ID of the creating thread.
                // If these threads are different, it returns true.
                if (this.mLabelDifff.InvokeRequired)
                {
                    SetTextCallback d = new SetTextCallback(SetTextDifffThreadSafe);
                    this.mLabelDifff.BeginInvoke(d, new object[] { text });
                }
                else
                {
                    this.mLabelDifff.Text = text;
                }
            }
            catch { }
        }

        /// <summary>
        /// Same pattern for the panel itself. Refresh invalidates and paints synchronously, so
        /// OnPaint redraws the button outlines with the current colours.
        /// </summary>
        private delegate void RefreshCallback();
        public void RefreshThreadSafe()
        {
            try
            {
                // InvokeRequired required compares the thread ID of the
                // calling thread to the thread ID of the creating thread.
                // If these threads are different, it returns true.
                if (this.InvokeRequired)
                {
                    RefreshCallback d = new RefreshCallback(RefreshThreadSafe);
                    this.BeginInvoke(d);
                }
                else
                {
                    this.Refresh();
                }
            }
            catch { }
        }

        /// <summary>
        /// Draws the table onto the caller's Graphics at fixed coordinates, whatever the panel's
        /// size. The grid runs from x 107 to 467, in four 90-pixel columns, and from y 800 to 932,
        /// in four 33-pixel rows. Text sits 9 pixels right of and 8 pixels below each cell corner.
        /// The header row is at y 808, amplitude at 841 and frequency at 874, so the printed rows
        /// are the reverse of the on-screen order, where f is above A.
        /// </summary>
        public void PrintData(Graphics g)
        {
            int firstColumnX = 116;
            int firstColumnColumnSpacing = 90;
            int firstColumnY = 808;
            int firstColumnRowSpacing = 33;
            
            int secondColumnX = 107;
            int secondColumnColumnSpacing = 90;
            int secondColumnY = 800;
            int secondColumnRowSpacing = 33;

            SolidBrush boldFontBrush = new SolidBrush(Color.Black);
            Pen tablePen = new Pen(Color.Black);
            Font regularFont = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
            Font boldFont = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));

            // Horizontal rules: the four at 800, 833, 866 and 899 cross all four columns, and the
            // last one, at 932, covers only the first two.
            g.DrawLine(tablePen, secondColumnX, secondColumnY, secondColumnX + 4 * secondColumnColumnSpacing, secondColumnY);
            g.DrawLine(tablePen, secondColumnX, secondColumnY + secondColumnRowSpacing, secondColumnX + 4 * secondColumnColumnSpacing, secondColumnY + secondColumnRowSpacing);
            g.DrawLine(tablePen, secondColumnX, secondColumnY + 2 * secondColumnRowSpacing, secondColumnX + 4 * secondColumnColumnSpacing, secondColumnY + 2 * secondColumnRowSpacing);
            g.DrawLine(tablePen, secondColumnX, secondColumnY + 3 * secondColumnRowSpacing, secondColumnX + 4 * secondColumnColumnSpacing, secondColumnY + 3 * secondColumnRowSpacing);
            g.DrawLine(tablePen, secondColumnX, secondColumnY + 4 * secondColumnRowSpacing, secondColumnX + 2 * secondColumnColumnSpacing, secondColumnY + 4 * secondColumnRowSpacing);

            // The vertical rules at 107, 197 and 287 run through all four rows; those at 377 and
            // 467 stop at 899, after three rows.
            g.DrawLine(tablePen, secondColumnX, secondColumnY, secondColumnX, secondColumnY + 4 * secondColumnRowSpacing);
            g.DrawLine(tablePen, secondColumnX + secondColumnColumnSpacing, secondColumnY, secondColumnX + secondColumnColumnSpacing, secondColumnY + 4 * secondColumnRowSpacing);
            g.DrawLine(tablePen, secondColumnX + 2 * secondColumnColumnSpacing, secondColumnY, secondColumnX + 2 * secondColumnColumnSpacing, secondColumnY + 4 * secondColumnRowSpacing);
            g.DrawLine(tablePen, secondColumnX + 3 * secondColumnColumnSpacing, secondColumnY, secondColumnX + 3 * secondColumnColumnSpacing, secondColumnY + 3 * secondColumnRowSpacing);
            g.DrawLine(tablePen, secondColumnX + 4 * secondColumnColumnSpacing, secondColumnY, secondColumnX + 4 * secondColumnColumnSpacing, secondColumnY + 3 * secondColumnRowSpacing);

            // The header row leaves the first column empty; the cursor names go in columns two and
            // three and the difference heading in column four.
            g.DrawString(this.mLabelC1Data.Text, boldFont, boldFontBrush, firstColumnX + firstColumnColumnSpacing, firstColumnY);
            g.DrawString(this.mLabelC2Data.Text, boldFont, boldFontBrush, firstColumnX + 2 * firstColumnColumnSpacing, firstColumnY);
            g.DrawString(this.mLabelDiff.Text, boldFont, boldFontBrush, firstColumnX + 3 * firstColumnColumnSpacing, firstColumnY);
            
            // Row captions use the bold font and values the regular font; all text is drawn with
            // the same black brush.
            g.DrawString(this.mLabelA.Text, boldFont, boldFontBrush, firstColumnX, firstColumnY + firstColumnRowSpacing);
            g.DrawString(this.mLabelC1A.Text, regularFont, boldFontBrush, firstColumnX + firstColumnColumnSpacing, firstColumnY + firstColumnRowSpacing);
            g.DrawString(this.mLabelC2A.Text, regularFont, boldFontBrush, firstColumnX + 2 * firstColumnColumnSpacing, firstColumnY + firstColumnRowSpacing);
            g.DrawString(this.mLabelDiffA.Text, regularFont, boldFontBrush, firstColumnX + 3 * firstColumnColumnSpacing, firstColumnY + firstColumnRowSpacing);
            g.DrawString(this.mLabelf.Text, boldFont, boldFontBrush, firstColumnX, firstColumnY + 2 * firstColumnRowSpacing);
            g.DrawString(this.mLabelC1f.Text, regularFont, boldFontBrush, firstColumnX + firstColumnColumnSpacing, firstColumnY + 2 * firstColumnRowSpacing);
            g.DrawString(this.mLabelC2f.Text, regularFont, boldFontBrush, firstColumnX + 2 * firstColumnColumnSpacing, firstColumnY + 2 * firstColumnRowSpacing);
            g.DrawString(this.mLabelDifff.Text, regularFont, boldFontBrush, firstColumnX + 3 * firstColumnColumnSpacing, firstColumnY + 2 * firstColumnRowSpacing);
        }

        /// <summary>
        /// After the base paint, outlines the step buttons in mScrollColor and the peak buttons in
        /// mScrollPeakColor, then draws an arrow on each button. The rectangles for the right step
        /// buttons are drawn one pixel left of their labels' bounds.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            e.Graphics.DrawRectangles(new Pen(this.mScrollColor, 1), new RectangleF[] { 
                this.mScrollC2Left.Bounds,
                new RectangleF(new PointF(this.mScrollC2Right.Bounds.X-1, this.mScrollC2Right.Bounds.Y), this.mScrollC2Right.Bounds.Size),
                this.mScrollC1Left.Bounds,
                new RectangleF(new PointF(this.mScrollC1Right.Bounds.X-1, this.mScrollC1Right.Bounds.Y), this.mScrollC1Right.Bounds.Size),                 
            });

            e.Graphics.DrawRectangles(new Pen(this.mScrollPeakColor, 1), new RectangleF[] { 
                this.mScrollC1PeakLeft.Bounds,
                this.mScrollC1PeakRight.Bounds,
                this.mScrollC2PeakLeft.Bounds,
                this.mScrollC2PeakRight.Bounds,                
            });

            // DrawArrow's two flags follow the layout: the first is true for the left-hand buttons
            // and the second for the outer peak buttons. Each arrow uses the same colour as its
            // outline.
            DrawArrow(this.mScrollC1PeakLeft, e, this.mScrollPeakColor, 1, true, true);
            DrawArrow(this.mScrollC1Left, e, this.mScrollColor, 1, true, false);
            DrawArrow(this.mScrollC1Right, e, this.mScrollColor, 1, false, false);
            DrawArrow(this.mScrollC1PeakRight, e, this.mScrollPeakColor, 1, false, true);

            DrawArrow(this.mScrollC2PeakLeft, e, this.mScrollPeakColor, 1, true, true);
            DrawArrow(this.mScrollC2Left, e, this.mScrollColor, 1, true, false);
            DrawArrow(this.mScrollC2Right, e, this.mScrollColor, 1, false, false);
            DrawArrow(this.mScrollC2PeakRight, e, this.mScrollPeakColor, 1, false, true);
        }

        /// <summary>
        /// Refresh repaints the outlines at once after a size change, whereas ResizeRedraw only
        /// invalidates the panel.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            this.Refresh();
        }
        
		#region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Outside the designer, and only while an app with a module exists, this detaches
            // OnSettingsChanged from the Frequency, FrequencySpan, StartFrequency and
            // FrequencyCursorPos settings.
            if (!DesignMode && MelvaVan.GetApp() != null)
            {
                LVModule module = MelvaVan.GetApp().Module;

                if (module != null)
                {
                    MelvaVanSettings settings = (MelvaVanSettings)module.Settings;
                    if (module != null)
                    {
                        settings[MelvaVanSettings.Setting.Frequency].SettingChanged -= new EventHandler(OnSettingsChanged);
                        settings[MelvaVanSettings.Setting.FrequencySpan].SettingChanged -= new EventHandler(OnSettingsChanged);
                        settings[MelvaVanSettings.Setting.StartFrequency].SettingChanged -= new EventHandler(OnSettingsChanged);
                        settings[MelvaVanSettings.Setting.FrequencyCursorPos].SettingChanged -= new EventHandler(OnSettingsChanged);
                    }
                }
            }

            if (disposing)
            {
                // components owns the language property provider, because InitializeComponent
                // created it with this container.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Outer-left C1 button: moves the cursor to the next peak on the left, recomputes the
        /// table and notifies listeners. DetectPeak also ends with its own UpdateCursorsData call.
        /// </summary>
        private void OnScrollC1PeakLeftClick(object sender, EventArgs e)
        {
            if (this.mCursor1 != null)
            {
                DetectPeak(this.mCursor1, RaltaLia.Windows.Forms.Orientation.Left);
                UpdateCursorsData();
                if (this.CursorChanged != null)
                {
                    CursorChanged(this, e);
                }
            }
        }

        /// <summary>
        /// Steps C1 by 0.1 position units, clamped into the cursor's axis range. At 0.05 with Min
        /// 0, 0.05 - 0.1 = -0.05 is at or below Min, so the cursor lands on 0. Without a cursor
        /// nothing happens and CursorChanged does not fire.
        /// </summary>
        private void OnScrollC1LeftClick(object sender, EventArgs e)
        {
            if (this.mCursor1 != null)
            {
                float tmpPosition = this.mCursor1.Position - 0.1f;

                if (tmpPosition <= this.mCursor1.Axis.Min)
                    this.mCursor1.Position = this.mCursor1.Axis.Min;
                else if (tmpPosition >= this.mCursor1.Axis.Max)
                    this.mCursor1.Position = this.mCursor1.Axis.Max;
                else
                    this.mCursor1.Position = tmpPosition;

                UpdateCursorsData();

                if (this.CursorChanged != null)
                {
                    CursorChanged(this, e);
                }
            }
        }

        /// <summary>
        /// Mirror of the left step: adds 0.1 and applies the same clamp.
        /// </summary>
        private void OnScrollC1RightClick(object sender, EventArgs e)
        {
            if (this.mCursor1 != null)
            {
                float tmpPosition = this.mCursor1.Position + 0.1f;

                if (tmpPosition <= this.mCursor1.Axis.Min)
                    this.mCursor1.Position = this.mCursor1.Axis.Min;
                else if (tmpPosition >= this.mCursor1.Axis.Max)
                    this.mCursor1.Position = this.mCursor1.Axis.Max;
                else
                    this.mCursor1.Position = tmpPosition;

                UpdateCursorsData();
                if (this.CursorChanged != null)
                {
                    this.CursorChanged(this, e);
                }
            }
        }

        /// <summary>
        /// Like the left peak button, but scans to the right. The table is refreshed by
        /// DetectPeak's final UpdateCursorsData.
        /// </summary>
        private void OnScrollC1PeakRightClick(object sender, EventArgs e)
        {
            if (this.mCursor1 != null)
            {
                DetectPeak(this.mCursor1, RaltaLia.Windows.Forms.Orientation.Right);
                if (this.CursorChanged != null)
                {
                    this.CursorChanged(this, e);
                }
            }
        }

        /// <summary>
        /// The C2 handlers repeat the C1 ones, acting on mCursor2.
        /// </summary>
        private void OnScrollC2PeakLeftClick(object sender, EventArgs e)
        {
            if (this.mCursor2 != null)
            {
                DetectPeak(this.mCursor2, RaltaLia.Windows.Forms.Orientation.Left);
                UpdateCursorsData();
                if (this.CursorChanged != null)
                {
                    this.CursorChanged(this, e);
                }
            }
        }        

        private void OnScrollC2LeftClick(object sender, EventArgs e)
        {
            if (this.mCursor2 != null)
            {
                float tmpPosition = this.mCursor2.Position - 0.1f;

                if (tmpPosition <= this.mCursor2.Axis.Min)
                    this.mCursor2.Position = this.mCursor2.Axis.Min;
                else if (tmpPosition >= this.mCursor2.Axis.Max)
                    this.mCursor2.Position = this.mCursor2.Axis.Max;
                else
                    this.mCursor2.Position = tmpPosition;

                UpdateCursorsData();
                if (this.CursorChanged != null)
                {
                    this.CursorChanged(this, e);
                }
            }
        }

        private void OnScrollC2RightClick(object sender, EventArgs e)
        {
            if (this.mCursor2 != null)
            {
                float tmpPosition = this.mCursor2.Position + 0.1f;

                if (tmpPosition <= this.mCursor2.Axis.Min)
                    this.mCursor2.Position = this.mCursor2.Axis.Min;
                else if (tmpPosition >= this.mCursor2.Axis.Max)
                    this.mCursor2.Position = this.mCursor2.Axis.Max;
                else
                    this.mCursor2.Position = tmpPosition;

                UpdateCursorsData();
                if (this.CursorChanged != null)
                {
                    this.CursorChanged(this, e);
                }
            }
        }

        private void OnScrollC2PeakRightClick(object sender, EventArgs e)
        {
            if (this.mCursor2 != null)
            {
                DetectPeak(this.mCursor2, RaltaLia.Windows.Forms.Orientation.Right);
                UpdateCursorsData();
                if (this.CursorChanged != null)
                {
                    this.CursorChanged(this, e);
                }
            }
        }

        /// <summary>
        /// Moves the cursor to the highest sample of the next peak in the given direction. A peak
        /// here is a run of samples above noiseLevel that has a below-noise sample on each side
        /// along the scan. The scan starts at the cursor's sample and steps one x unit at a time
        /// toward the axis limit. Samples before the first below-noise sample are ignored, so a
        /// peak the cursor already sits on is skipped. If no closing valley is reached before the
        /// limit, the cursor stays where it was.
        /// </summary>
        private void DetectPeak(RaltaLia.Windows.Forms.LVGraphicCursor cursor, RaltaLia.Windows.Forms.Orientation direction)
        {
            RaltaLia.Instruments.MelvaVan.MelvaVanSettings settings = (RaltaLia.Instruments.MelvaVan.MelvaVanSettings)RaltaLia.Instruments.MelvaVan.MelvaVan.GetApp().Module.Settings;

            float noiseLevel;
            
            // The threshold is the AmplitudeCursorPos setting plus an offset: in log scale, the
            // MaximumInputLog setting in tenths; in linear scale, a fixed 6. A cursor setting of
            // -5 with a maximum of 20 gives -5 + 2 = -3.
            if ((MelvaVanSettings.Scale)settings[MelvaVanSettings.Setting.Scale].Value == MelvaVanSettings.Scale.Logarithmic)
            {
                noiseLevel = (float)settings[MelvaVanSettings.Setting.AmplitudeCursorPos].Value + (int)(MelvaVanSettings.MaximumInputLog)settings[MelvaVanSettings.Setting.MaximumInputLog].Value / 10f;
            }
            else
            {
                noiseLevel = (float)settings[MelvaVanSettings.Setting.AmplitudeCursorPos].Value + 6f;
            }

            // Starting sample: tenths of the axis width from zero, truncated. Position 2 on a
            // width of 300 gives x 60.
            int x = (int)(cursor.Position / 10 * (this.mCurve.HorizontalAxis.Max - this.mCurve.HorizontalAxis.Min));

            // valleyFound marks a below-noise sample seen before any peak, peakOn marks that a
            // peak has started after it, and nextValleyFound ends the loop.
            bool valleyFound = false;
            bool peakOn = false;
            bool nextValleyFound = false;

            float peakValue = this.mCurve.GetYAtXPosition((float)x);
            int tmpX = x;

            while (((direction == RaltaLia.Windows.Forms.Orientation.Right && x < mCurve.HorizontalAxis.Max) || (direction == RaltaLia.Windows.Forms.Orientation.Left && x > mCurve.HorizontalAxis.Min)) && !nextValleyFound)
            {
                float tmpY = this.mCurve.GetYAtXPosition((float)x);

                // Strictly below noise. Before a peak, this records a valley and resets peakValue
                // to it, so the first above-noise sample becomes the new maximum. After a peak, it
                // ends the scan and converts tmpX back to a position: x 75 on a width of 300 gives
                // 75 × 10 / 300 = 2.5.
                if (tmpY < noiseLevel)
                {
                    if (peakOn) 
                    {
                        nextValleyFound = true;
                        cursor.Position = ((float)tmpX  * 10 / (this.mCurve.HorizontalAxis.Max - this.mCurve.HorizontalAxis.Min)); 
                    }
                    else
                    {
                        valleyFound = true;
                        peakValue = tmpY;
                    }
                }
                else if (tmpY > noiseLevel && valleyFound)
                {
                    // A sample exactly equal to noiseLevel changes nothing. Only strictly higher
                    // samples move tmpX, so on a flat top the first sample reached in the scan
                    // direction is kept.
                    peakOn = true;
      
                    if (tmpY > peakValue)
                    {
                        tmpX = x;
                        peakValue = tmpY;                    
                    }
                }

                if (direction == RaltaLia.Windows.Forms.Orientation.Right)
                    x++;
                else
                    x--; 
            }

            // The table is recomputed whether or not the cursor moved.
            UpdateCursorsData();
            
        }
        
        /// <summary>
        /// Returns early in the designer, or when the app, module or settings are missing. In that
        /// case formLoaded stays false and the captions keep their designer text. Otherwise it
        /// subscribes OnSettingsChanged to five settings and fills every caption, plus the CF and
        /// span values, from settings and translated texts.
        /// </summary>
        private void OnLoad(object sender, EventArgs e)
        {
            if(this.DesignMode)
            {
                return;
            }
            if(MelvaVan.GetApp() == null)
            {
                return;
            }
            LVModule module = MelvaVan.GetApp().Module;
            if(module == null)
            {
                return;
            }

            MelvaVanSettings settings = (MelvaVanSettings)module.Settings;
            if(settings == null)
            {
                return;
            }

            settings[MelvaVanSettings.Setting.Frequency].SettingChanged += new EventHandler(this.OnSettingsChanged);
            settings[MelvaVanSettings.Setting.FrequencySpan].SettingChanged += new EventHandler(this.OnSettingsChanged);
            settings[MelvaVanSettings.Setting.StartFrequency].SettingChanged += new EventHandler(this.OnSettingsChanged);
            settings[MelvaVanSettings.Setting.FrequencyCursorPos].SettingChanged += new EventHandler(this.OnSettingsChanged);
            settings[MelvaVanSettings.Setting.Scale].SettingChanged += new EventHandler(this.OnSettingsChanged);

            this.mLabelSpanValue.Text = LVDescGetter.GetTranslateDesc((MelvaVanSettings.FrequencySpan)settings[MelvaVanSettings.Setting.FrequencySpan].Value);
            // The CF value is the Frequency setting divided by 1000 and rounded to two places,
            // followed by the unit text: 1234567 gives 1234.57.
            this.mLabelCFValue.Text = Math.Round((float)settings[MelvaVanSettings.Setting.Frequency].Value / 1000f, 2) + " " + LVLanguage.GetText("LKEY_11", System.Reflection.Assembly.GetExecutingAssembly());

            this.mLabelCF.Text = LVLanguage.GetText("LKEY_98", System.Reflection.Assembly.GetExecutingAssembly());
            this.mLabelf.Text = LVLanguage.GetText("LKEY_12", System.Reflection.Assembly.GetExecutingAssembly()) + " (" + LVLanguage.GetText("LKEY_11", System.Reflection.Assembly.GetExecutingAssembly()) + ")";

            // The amplitude caption carries the scale name in parentheses, chosen by whether Scale
            // is Linear.
            string scale = "";
            if ((int)settings[MelvaVanSettings.Setting.Scale].Value == (int)MelvaVanSettings.Scale.Linear)
            {
                scale = LVLanguage.GetText("LKEY_106", System.Reflection.Assembly.GetExecutingAssembly());
            }
            else
            {
                scale = LVLanguage.GetText("LKEY_21", System.Reflection.Assembly.GetExecutingAssembly());
            }

            this.mLabelA.Text = LVLanguage.GetText("LKEY_13", System.Reflection.Assembly.GetExecutingAssembly()) + " (" + scale + ")";
            this.mLabelSpan.Text = LVLanguage.GetText("LKEY_99", System.Reflection.Assembly.GetExecutingAssembly());
            this.mLabelDiff.Text = LVLanguage.GetText("LKEY_28", System.Reflection.Assembly.GetExecutingAssembly());

            this.mLabelC1Scroll.Text = LVLanguage.GetText("LKEY_96", System.Reflection.Assembly.GetExecutingAssembly());
            this.mLabelC1Data.Text = LVLanguage.GetText("LKEY_96", System.Reflection.Assembly.GetExecutingAssembly());
            this.mLabelC2Scroll.Text = LVLanguage.GetText("LKEY_97", System.Reflection.Assembly.GetExecutingAssembly());
            this.mLabelC2Data.Text = LVLanguage.GetText("LKEY_97", System.Reflection.Assembly.GetExecutingAssembly());

            // Set last, so LVLanguage_Translate runs only after the settings have been found.
            this.formLoaded = true;
        }

        /// <summary>
        /// Re-applies the same translated captions as OnLoad when the language changes. The span
        /// value is not rebuilt here and keeps the text OnLoad or OnSettingsChanged last gave it.
        /// </summary>
        private void LVLanguage_Translate(object sender, EventArgs e)
        {
            if (this.formLoaded)
            {
                RaltaLia.Instruments.MelvaVan.MelvaVanSettings settings = (RaltaLia.Instruments.MelvaVan.MelvaVanSettings)RaltaLia.Instruments.MelvaVan.MelvaVan.GetApp().Module.Settings;
                string scale = "";

                this.mLabelCFValue.Text = Math.Round((float)settings[MelvaVanSettings.Setting.Frequency].Value / 1000f, 2) + " " + LVLanguage.GetText("LKEY_11", System.Reflection.Assembly.GetExecutingAssembly());

                this.mLabelCF.Text = LVLanguage.GetText("LKEY_98", System.Reflection.Assembly.GetExecutingAssembly());
                this.mLabelf.Text = LVLanguage.GetText("LKEY_12", System.Reflection.Assembly.GetExecutingAssembly()) + " (" + LVLanguage.GetText("LKEY_11", System.Reflection.Assembly.GetExecutingAssembly()) + ")";

                if ((int)settings[MelvaVanSettings.Setting.Scale].Value == (int)MelvaVanSettings.Scale.Linear)
                {
                    scale = LVLanguage.GetText("LKEY_106", System.Reflection.Assembly.GetExecutingAssembly());
                }
                else
                {
                    scale = LVLanguage.GetText("LKEY_21", System.Reflection.Assembly.GetExecutingAssembly());
                }

                this.mLabelA.Text = LVLanguage.GetText("LKEY_13", System.Reflection.Assembly.GetExecutingAssembly()) + " (" + scale + ")";
                this.mLabelSpan.Text = LVLanguage.GetText("LKEY_99", System.Reflection.Assembly.GetExecutingAssembly());
                this.mLabelDiff.Text = LVLanguage.GetText("LKEY_28", System.Reflection.Assembly.GetExecutingAssembly());

                this.mLabelC1Scroll.Text = LVLanguage.GetText("LKEY_96", System.Reflection.Assembly.GetExecutingAssembly());
                this.mLabelC1Data.Text = LVLanguage.GetText("LKEY_96", System.Reflection.Assembly.GetExecutingAssembly());
                this.mLabelC2Scroll.Text = LVLanguage.GetText("LKEY_97", System.Reflection.Assembly.GetExecutingAssembly());
                this.mLabelC2Data.Text = LVLanguage.GetText("LKEY_97", System.Reflection.Assembly.GetExecutingAssembly());
            }
        }

        /// <summary>
        /// Empty handler wired to Resize; repainting after a resize comes from OnSizeChanged.
        /// </summary>
        private void MelvaVanDataPanel_Resize(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Treats sender as the LVSetting that changed and dispatches on its Id. Frequency updates
        /// the CF value and, in peak modes, the two cursor frequency cells; FrequencyCursorPos
        /// updates only those cells; FrequencySpan rewrites the span text; Scale rewrites the
        /// amplitude caption. A StartFrequency change matches no case, so nothing is updated for it
        /// here.
        /// </summary>
        private void OnSettingsChanged(object sender, EventArgs e)
        {
            MelvaVanSettings settings = (MelvaVanSettings)MelvaVan.GetApp().Module.Settings;
            float startFrequency = (float)settings[MelvaVanSettings.Setting.StartFrequency].Value;
            float frequencySpan = (int)settings[MelvaVanSettings.Setting.FrequencySpan].Value;
            int cursorsUsed = (int)settings[MelvaVanSettings.Setting.Cursors].Value;

            switch (((LVSetting)sender).Id)
            {
                case (int)MelvaVanSettings.Setting.Frequency:
                    // The new value is read from sender rather than from settings, in the same
                    // format OnLoad uses.
                    this.mLabelCFValue.Text = Math.Round((float)((LVSetting)sender).Value / 1000f, 2) + " " + LVLanguage.GetText("LKEY_11", System.Reflection.Assembly.GetExecutingAssembly());
                    // Needs to update only when Peak and Cursors are in use. In case of Amplitude Cursors, this values are not shown
                    if (cursorsUsed == (int)MelvaVanSettings.CursorsUsed.PeakAmplitudeCursors || cursorsUsed == (int)MelvaVanSettings.CursorsUsed.MultiplePeakAmplitudeCursors)
                    {
                        // Same formula as UpdateCursorsData, but Text is set directly rather than
                        // through the thread-safe setters, so this must run on the UI thread.
                        // mCursor1 and mCursor2 must be set, and the difference cell is not
                        // recomputed here.
                        this.mLabelC1f.Text = Convert.ToString(Math.Round((startFrequency + mCursor1.Position * frequencySpan) / 1000f, 2));
                        this.mLabelC2f.Text = Convert.ToString(Math.Round((startFrequency + mCursor2.Position * frequencySpan) / 1000f, 2));
                    }
                    break;

                case (int)MelvaVanSettings.Setting.FrequencyCursorPos:
                    // Needs to update only when Peak and Cursors are in use. In case of Amplitude Cursors, this values are not shown
                    if (cursorsUsed == (int)MelvaVanSettings.CursorsUsed.PeakAmplitudeCursors || cursorsUsed == (int)MelvaVanSettings.CursorsUsed.MultiplePeakAmplitudeCursors)
                    {
                        this.mLabelC1f.Text = Convert.ToString(Math.Round((startFrequency + mCursor1.Position * frequencySpan) / 1000f, 2));
                        this.mLabelC2f.Text = Convert.ToString(Math.Round((startFrequency + mCursor2.Position * frequencySpan) / 1000f, 2));
                    }
                    break;

                case (int)MelvaVanSettings.Setting.FrequencySpan:
                    // The span text comes from the setting's enum description, not from the
                    // numeric value the frequency formulas use.
                    this.mLabelSpanValue.Text = LVDescGetter.GetTranslateDesc((MelvaVanSettings.FrequencySpan)((LVSetting)sender).Value);
                    break;

                case (int)MelvaVanSettings.Setting.Scale:

                    string scale = "";

                    // Same caption rule as OnLoad, but it tests the new value carried by sender.
                    if ((int)((LVSetting)sender).Value == (int)MelvaVanSettings.Scale.Linear)
                    {
                        scale = LVLanguage.GetText("LKEY_106", System.Reflection.Assembly.GetExecutingAssembly());
                    }
                    else
                    {
                        scale = LVLanguage.GetText("LKEY_21", System.Reflection.Assembly.GetExecutingAssembly());
                    }

                    this.mLabelA.Text = LVLanguage.GetText("LKEY_13", System.Reflection.Assembly.GetExecutingAssembly()) + " (" + scale + ")";

                    break;
            }
        }
	    
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.mLabelCF = new RaltaLia.Windows.Forms.LVLabel();
            this.mLabelCFValue = new RaltaLia.Windows.Forms.LVLabel();
            this.mLabelSpan = new RaltaLia.Windows.Forms.LVLabel();
            this.mLabelSpanValue = new RaltaLia.Windows.Forms.LVLabel();
            this.mLabelC1Scroll = new RaltaLia.Windows.Forms.LVLabel();
            this.mLabelC2Scroll = new RaltaLia.Windows.Forms.LVLabel();
            this.mScrollC1PeakLeft = new System.Windows.Forms.Label();
            this.mScrollC1Left = new System.Windows.Forms.Label();
            this.mScrollC1Right = new System.Windows.Forms.Label();
            this.mScrollC1PeakRight = new System.Windows.Forms.Label();
            this.mScrollC2PeakRight = new System.Windows.Forms.Label();
            this.mScrollC2Right = new System.Windows.Forms.Label();
            this.mScrollC2Left = new System.Windows.Forms.Label();
            this.mScrollC2PeakLeft = new System.Windows.Forms.Label();
            this.mLabelC1Data = new RaltaLia.Windows.Forms.LVLabel();
            this.mLabelC2Data = new RaltaLia.Windows.Forms.LVLabel();
            this.mLabelDiff = new RaltaLia.Windows.Forms.LVLabel();
            this.mLVLanguagePropertyProvider = new RaltaLia.Windows.Forms.LVLanguagePropertyProvider(this.components);
            this.mLabelf = new RaltaLia.Windows.Forms.LVLabel();
            this.mLabelA = new RaltaLia.Windows.Forms.LVLabel();
            this.mLabelC1f = new RaltaLia.Windows.Forms.LVLabel();
            this.mLabelC1A = new RaltaLia.Windows.Forms.LVLabel();
            this.mLabelC2A = new RaltaLia.Windows.Forms.LVLabel();
            this.mLabelC2f = new RaltaLia.Windows.Forms.LVLabel();
            this.mLabelDifff = new RaltaLia.Windows.Forms.LVLabel();
            this.mLabelDiffA = new RaltaLia.Windows.Forms.LVLabel();
            this.panoramicPanel = new MelvaVanPanoramicPanel();
            this.SuspendLayout();
            // 
            // mLabelCF
            // 
            this.mLabelCF.BackColor = System.Drawing.Color.Transparent;
            this.mLabelCF.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mLabelCF.ForeColor = System.Drawing.Color.White;
            this.mLabelCF.Location = new System.Drawing.Point(0, 64);
            this.mLabelCF.Name = "mLabelCF";
            this.mLabelCF.Size = new System.Drawing.Size(88, 24);
            this.mLabelCF.TabIndex = 4;
            this.mLabelCF.Text = "CF :";
            this.mLabelCF.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.mLVLanguagePropertyProvider.SetTranslationID(this.mLabelCF, "LKEY_122");
            // 
            // mLabelCFValue
            // 
            this.mLabelCFValue.BackColor = System.Drawing.Color.Transparent;
            this.mLabelCFValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mLabelCFValue.ForeColor = System.Drawing.Color.White;
            this.mLabelCFValue.Location = new System.Drawing.Point(96, 64);
            this.mLabelCFValue.Name = "mLabelCFValue";
            this.mLabelCFValue.Size = new System.Drawing.Size(112, 24);
            this.mLabelCFValue.TabIndex = 5;
            // 
            // mLabelSpan
            // 
            this.mLabelSpan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mLabelSpan.BackColor = System.Drawing.Color.Transparent;
            this.mLabelSpan.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mLabelSpan.ForeColor = System.Drawing.Color.White;
            this.mLabelSpan.Location = new System.Drawing.Point(312, 64);
            this.mLabelSpan.Name = "mLabelSpan";
            this.mLabelSpan.Size = new System.Drawing.Size(152, 24);
            this.mLabelSpan.TabIndex = 6;
            this.mLabelSpan.Text = "Span :";
            this.mLabelSpan.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.mLVLanguagePropertyProvider.SetTranslationID(this.mLabelSpan, "LKEY_123");
            // 
            // mLabelSpanValue
            // 
            this.mLabelSpanValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mLabelSpanValue.BackColor = System.Drawing.Color.Transparent;
            this.mLabelSpanValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mLabelSpanValue.ForeColor = System.Drawing.Color.White;
            this.mLabelSpanValue.Location = new System.Drawing.Point(472, 64);
            this.mLabelSpanValue.Name = "mLabelSpanValue";
            this.mLabelSpanValue.Size = new System.Drawing.Size(80, 23);
            this.mLabelSpanValue.TabIndex = 21;
            // 
            // mLabelC1Scroll
            // 
            this.mLabelC1Scroll.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.mLabelC1Scroll.BackColor = System.Drawing.Color.Transparent;
            this.mLabelC1Scroll.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mLabelC1Scroll.ForeColor = System.Drawing.Color.Red;
            this.mLabelC1Scroll.Location = new System.Drawing.Point(80, 120);
            this.mLabelC1Scroll.Name = "mLabelC1Scroll";
            this.mLabelC1Scroll.Size = new System.Drawing.Size(48, 24);
            this.mLabelC1Scroll.TabIndex = 8;
            this.mLabelC1Scroll.Text = "C1";
            this.mLabelC1Scroll.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.mLVLanguagePropertyProvider.SetTranslationID(this.mLabelC1Scroll, "LKEY_96");
            // 
            // mLabelC2Scroll
            // 
            this.mLabelC2Scroll.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.mLabelC2Scroll.BackColor = System.Drawing.Color.Transparent;
            this.mLabelC2Scroll.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mLabelC2Scroll.ForeColor = System.Drawing.Color.DeepSkyBlue;
            this.mLabelC2Scroll.Location = new System.Drawing.Point(80, 136);
            this.mLabelC2Scroll.Name = "mLabelC2Scroll";
            this.mLabelC2Scroll.Size = new System.Drawing.Size(48, 23);
            this.mLabelC2Scroll.TabIndex = 20;
            this.mLabelC2Scroll.Text = "C2";
            this.mLabelC2Scroll.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.mLVLanguagePropertyProvider.SetTranslationID(this.mLabelC2Scroll, "LKEY_97");
            // 
            // mScrollC1PeakLeft
            // 
            this.mScrollC1PeakLeft.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.mScrollC1PeakLeft.BackColor = System.Drawing.Color.Transparent;
            this.mScrollC1PeakLeft.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mScrollC1PeakLeft.ForeColor = System.Drawing.Color.Transparent;
            this.mScrollC1PeakLeft.Location = new System.Drawing.Point(136, 128);
            this.mScrollC1PeakLeft.Name = "mScrollC1PeakLeft";
            this.mScrollC1PeakLeft.Size = new System.Drawing.Size(16, 16);
            this.mScrollC1PeakLeft.TabIndex = 10;
            this.mScrollC1PeakLeft.Click += new System.EventHandler(this.OnScrollC1PeakLeftClick);
            // 
            // mScrollC1Left
            // 
            this.mScrollC1Left.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.mScrollC1Left.BackColor = System.Drawing.Color.Transparent;
            this.mScrollC1Left.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mScrollC1Left.ForeColor = System.Drawing.Color.Transparent;
            this.mScrollC1Left.Location = new System.Drawing.Point(152, 128);
            this.mScrollC1Left.Name = "mScrollC1Left";
            this.mScrollC1Left.Size = new System.Drawing.Size(16, 16);
            this.mScrollC1Left.TabIndex = 11;
            this.mScrollC1Left.Click += new System.EventHandler(this.OnScrollC1LeftClick);
            // 
            // mScrollC1Right
            // 
            this.mScrollC1Right.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.mScrollC1Right.BackColor = System.Drawing.Color.Transparent;
            this.mScrollC1Right.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mScrollC1Right.ForeColor = System.Drawing.Color.Transparent;
            this.mScrollC1Right.Location = new System.Drawing.Point(168, 128);
            this.mScrollC1Right.Name = "mScrollC1Right";
            this.mScrollC1Right.Size = new System.Drawing.Size(16, 16);
            this.mScrollC1Right.TabIndex = 12;
            this.mScrollC1Right.Click += new System.EventHandler(this.OnScrollC1RightClick);
            // 
            // mScrollC1PeakRight
            // 
            this.mScrollC1PeakRight.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.mScrollC1PeakRight.BackColor = System.Drawing.Color.Transparent;
            this.mScrollC1PeakRight.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mScrollC1PeakRight.ForeColor = System.Drawing.Color.Transparent;
            this.mScrollC1PeakRight.Location = new System.Drawing.Point(184, 128);
            this.mScrollC1PeakRight.Name = "mScrollC1PeakRight";
            this.mScrollC1PeakRight.Size = new System.Drawing.Size(16, 16);
            this.mScrollC1PeakRight.TabIndex = 13;
            this.mScrollC1PeakRight.Click += new System.EventHandler(this.OnScrollC1PeakRightClick);
            // 
            // mScrollC2PeakRight
            // 
            this.mScrollC2PeakRight.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.mScrollC2PeakRight.BackColor = System.Drawing.Color.Transparent;
            this.mScrollC2PeakRight.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mScrollC2PeakRight.ForeColor = System.Drawing.Color.Transparent;
            this.mScrollC2PeakRight.Location = new System.Drawing.Point(184, 144);
            this.mScrollC2PeakRight.Name = "mScrollC2PeakRight";
            this.mScrollC2PeakRight.Size = new System.Drawing.Size(16, 16);
            this.mScrollC2PeakRight.TabIndex = 17;
            this.mScrollC2PeakRight.Click += new System.EventHandler(this.OnScrollC2PeakRightClick);
            // 
            // mScrollC2Right
            // 
            this.mScrollC2Right.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.mScrollC2Right.BackColor = System.Drawing.Color.Transparent;
            this.mScrollC2Right.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mScrollC2Right.ForeColor = System.Drawing.Color.Transparent;
            this.mScrollC2Right.Location = new System.Drawing.Point(168, 144);
            this.mScrollC2Right.Name = "mScrollC2Right";
            this.mScrollC2Right.Size = new System.Drawing.Size(16, 16);
            this.mScrollC2Right.TabIndex = 16;
            this.mScrollC2Right.Click += new System.EventHandler(this.OnScrollC2RightClick);
            // 
            // mScrollC2Left
            // 
            this.mScrollC2Left.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.mScrollC2Left.BackColor = System.Drawing.Color.Transparent;
            this.mScrollC2Left.Location = new System.Drawing.Point(152, 144);
            this.mScrollC2Left.Name = "mScrollC2Left";
            this.mScrollC2Left.Size = new System.Drawing.Size(16, 16);
            this.mScrollC2Left.TabIndex = 18;
            this.mScrollC2Left.Click += new System.EventHandler(this.OnScrollC2LeftClick);
            // 
            // mScrollC2PeakLeft
            // 
            this.mScrollC2PeakLeft.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.mScrollC2PeakLeft.BackColor = System.Drawing.Color.Transparent;
            this.mScrollC2PeakLeft.Location = new System.Drawing.Point(136, 144);
            this.mScrollC2PeakLeft.Name = "mScrollC2PeakLeft";
            this.mScrollC2PeakLeft.Size = new System.Drawing.Size(16, 16);
            this.mScrollC2PeakLeft.TabIndex = 19;
            this.mScrollC2PeakLeft.Click += new System.EventHandler(this.OnScrollC2PeakLeftClick);
            // 
            // mLabelC1Data
            // 
            this.mLabelC1Data.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.mLabelC1Data.BackColor = System.Drawing.Color.Transparent;
            this.mLabelC1Data.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mLabelC1Data.ForeColor = System.Drawing.Color.Red;
            this.mLabelC1Data.Location = new System.Drawing.Point(288, 104);
            this.mLabelC1Data.Name = "mLabelC1Data";
            this.mLabelC1Data.Size = new System.Drawing.Size(64, 24);
            this.mLabelC1Data.TabIndex = 22;
            this.mLabelC1Data.Text = "C1";
            this.mLabelC1Data.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.mLVLanguagePropertyProvider.SetTranslationID(this.mLabelC1Data, "LKEY_96");
            // 
            // mLabelC2Data
            // 
            this.mLabelC2Data.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.mLabelC2Data.BackColor = System.Drawing.Color.Transparent;
            this.mLabelC2Data.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mLabelC2Data.ForeColor = System.Drawing.Color.DeepSkyBlue;
            this.mLabelC2Data.Location = new System.Drawing.Point(352, 104);
            this.mLabelC2Data.Name = "mLabelC2Data";
            this.mLabelC2Data.Size = new System.Drawing.Size(64, 24);
            this.mLabelC2Data.TabIndex = 23;
            this.mLabelC2Data.Text = "C2";
            this.mLabelC2Data.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.mLVLanguagePropertyProvider.SetTranslationID(this.mLabelC2Data, "LKEY_97");
            // 
            // mLabelDiff
            // 
            this.mLabelDiff.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.mLabelDiff.BackColor = System.Drawing.Color.Transparent;
            this.mLabelDiff.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mLabelDiff.ForeColor = System.Drawing.Color.White;
            this.mLabelDiff.Location = new System.Drawing.Point(416, 104);
            this.mLabelDiff.Name = "mLabelDiff";
            this.mLabelDiff.Size = new System.Drawing.Size(64, 24);
            this.mLabelDiff.TabIndex = 24;
            this.mLabelDiff.Text = "Diff";
            this.mLabelDiff.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.mLVLanguagePropertyProvider.SetTranslationID(this.mLabelDiff, "LKEY_28");
            // 
            // mLabelf
            // 
            this.mLabelf.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.mLabelf.BackColor = System.Drawing.Color.Transparent;
            this.mLabelf.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mLabelf.ForeColor = System.Drawing.Color.White;
            this.mLabelf.Location = new System.Drawing.Point(208, 128);
            this.mLabelf.Name = "mLabelf";
            this.mLabelf.Size = new System.Drawing.Size(72, 16);
            this.mLabelf.TabIndex = 25;
            this.mLabelf.Text = "f (MHz)";
            this.mLabelf.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // mLabelA
            // 
            this.mLabelA.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.mLabelA.BackColor = System.Drawing.Color.Transparent;
            this.mLabelA.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mLabelA.ForeColor = System.Drawing.Color.White;
            this.mLabelA.Location = new System.Drawing.Point(208, 144);
            this.mLabelA.Name = "mLabelA";
            this.mLabelA.Size = new System.Drawing.Size(72, 16);
            this.mLabelA.TabIndex = 26;
            this.mLabelA.Text = "A (dBm)";
            this.mLabelA.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // mLabelC1f
            // 
            this.mLabelC1f.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.mLabelC1f.BackColor = System.Drawing.Color.Transparent;
            this.mLabelC1f.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mLabelC1f.ForeColor = System.Drawing.Color.White;
            this.mLabelC1f.Location = new System.Drawing.Point(288, 128);
            this.mLabelC1f.Name = "mLabelC1f";
            this.mLabelC1f.Size = new System.Drawing.Size(64, 16);
            this.mLabelC1f.TabIndex = 28;
            this.mLabelC1f.Text = "-";
            this.mLabelC1f.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // mLabelC1A
            // 
            this.mLabelC1A.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.mLabelC1A.BackColor = System.Drawing.Color.Transparent;
            this.mLabelC1A.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mLabelC1A.ForeColor = System.Drawing.Color.White;
            this.mLabelC1A.Location = new System.Drawing.Point(288, 144);
            this.mLabelC1A.Name = "mLabelC1A";
            this.mLabelC1A.Size = new System.Drawing.Size(64, 16);
            this.mLabelC1A.TabIndex = 29;
            this.mLabelC1A.Text = "-";
            this.mLabelC1A.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // mLabelC2A
            // 
            this.mLabelC2A.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.mLabelC2A.BackColor = System.Drawing.Color.Transparent;
            this.mLabelC2A.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mLabelC2A.ForeColor = System.Drawing.Color.White;
            this.mLabelC2A.Location = new System.Drawing.Point(352, 144);
            this.mLabelC2A.Name = "mLabelC2A";
            this.mLabelC2A.Size = new System.Drawing.Size(64, 16);
            this.mLabelC2A.TabIndex = 32;
            this.mLabelC2A.Text = "-";
            this.mLabelC2A.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // mLabelC2f
            // 
            this.mLabelC2f.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.mLabelC2f.BackColor = System.Drawing.Color.Transparent;
            this.mLabelC2f.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mLabelC2f.ForeColor = System.Drawing.Color.White;
            this.mLabelC2f.Location = new System.Drawing.Point(352, 128);
            this.mLabelC2f.Name = "mLabelC2f";
            this.mLabelC2f.Size = new System.Drawing.Size(64, 16);
            this.mLabelC2f.TabIndex = 31;
            this.mLabelC2f.Text = "-";
            this.mLabelC2f.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // mLabelDifff
            // 
            this.mLabelDifff.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.mLabelDifff.BackColor = System.Drawing.Color.Transparent;
            this.mLabelDifff.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mLabelDifff.ForeColor = System.Drawing.Color.White;
            this.mLabelDifff.Location = new System.Drawing.Point(416, 128);
            this.mLabelDifff.Name = "mLabelDifff";
            this.mLabelDifff.Size = new System.Drawing.Size(64, 16);
            this.mLabelDifff.TabIndex = 0;
            this.mLabelDifff.Text = "-";
            this.mLabelDifff.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // mLabelDiffA
            // 
            this.mLabelDiffA.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.mLabelDiffA.BackColor = System.Drawing.Color.Transparent;
            this.mLabelDiffA.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mLabelDiffA.ForeColor = System.Drawing.Color.White;
            this.mLabelDiffA.Location = new System.Drawing.Point(416, 144);
            this.mLabelDiffA.Name = "mLabelDiffA";
            this.mLabelDiffA.Size = new System.Drawing.Size(64, 16);
            this.mLabelDiffA.TabIndex = 1;
            this.mLabelDiffA.Text = "-";
            this.mLabelDiffA.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panoramicPanel
            // 
            this.panoramicPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.panoramicPanel.BackColor = System.Drawing.Color.Black;
            this.panoramicPanel.Location = new System.Drawing.Point(0, 0);
            this.panoramicPanel.Name = "panoramicPanel";
            this.panoramicPanel.Size = new System.Drawing.Size(557, 50);
            this.panoramicPanel.TabIndex = 33;
            // 
            // MelvaVanDataPanel
            // 
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.panoramicPanel);
            this.Controls.Add(this.mLabelDifff);
            this.Controls.Add(this.mLabelDiffA);
            this.Controls.Add(this.mLabelC2A);
            this.Controls.Add(this.mLabelC2f);
            this.Controls.Add(this.mLabelC1A);
            this.Controls.Add(this.mLabelC1f);
            this.Controls.Add(this.mLabelA);
            this.Controls.Add(this.mLabelf);
            this.Controls.Add(this.mLabelDiff);
            this.Controls.Add(this.mLabelC2Data);
            this.Controls.Add(this.mLabelC1Data);
            this.Controls.Add(this.mScrollC2PeakRight);
            this.Controls.Add(this.mScrollC2Right);
            this.Controls.Add(this.mScrollC2Left);
            this.Controls.Add(this.mScrollC2PeakLeft);
            this.Controls.Add(this.mScrollC1PeakRight);
            this.Controls.Add(this.mScrollC1Right);
            this.Controls.Add(this.mScrollC1Left);
            this.Controls.Add(this.mScrollC1PeakLeft);
            this.Controls.Add(this.mLabelC2Scroll);
            this.Controls.Add(this.mLabelC1Scroll);
            this.Controls.Add(this.mLabelSpanValue);
            this.Controls.Add(this.mLabelSpan);
            this.Controls.Add(this.mLabelCFValue);
            this.Controls.Add(this.mLabelCF);
            this.ForeColor = System.Drawing.Color.Transparent;
            this.Name = "MelvaVanDataPanel";
            this.Size = new System.Drawing.Size(557, 192);
            this.Load += new System.EventHandler(this.OnLoad);
            this.Resize += new System.EventHandler(this.MelvaVanDataPanel_Resize);
            this.ResumeLayout(false);

        }
		#endregion
    }
}
