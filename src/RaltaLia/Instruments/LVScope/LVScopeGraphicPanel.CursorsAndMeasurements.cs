/*
 * Fills the scope panel's cursor and measurement labels from the displayed curves and module
 * settings, and builds the per-channel curve, axis and cursor arrays those routines read.
 * CreateTraces allocates the arrays with nbrChannels slots and InitGraphicChannels then fills
 * them, so CreateTraces has to run first, and both must precede the update methods that index
 * curveM1Ch, curveM2Ch, curveVAxis and the persistence traces. The vertical-cursor and
 * channel-data updates pick each channel's source curve by the pairing mode in setting 30: the M1
 * curve, the M2 curve, or the active persistence trace. Most label writes go through
 * SetLabelTextThreadSafe, but UpdateHorizontalCursorsData assigns Text directly and so relies on
 * running on the thread that owns the labels.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using RaltaLia;
using RaltaLia.Windows.Forms;
using System.Diagnostics;
using System.Reflection;
using RaltaLia.Localization;
using WeifenLuo.WinFormsUI.Docking;

namespace RaltaLia.Instruments.LVScope
{
    public partial class LVScopeGraphicPanel : DockContent, ITranslatableContainer
    {
        #region Layout

        /// <summary>
        /// Channel layout changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void OnResize(object sender, EventArgs e)
        {
            // decalleft is half the gap between panel width and grid window width, e.g. Width 800
            // and grid width 700 give 50 pixels; that pixel offset is turned into a horizontal
            // axis value and pinned as the locked position of every trace-position cursor.
            int decalleft = (this.Width - graphicGrid.WindowSize.Width) / 2;
            // Only two entries are updated, so the cursor arrays sized by nbrChannels in
            // CreateTraces must hold at least two elements or this loop throws.
            for (int i = 0; i < 2; i++)
            {
                graphicPosTrace[i].LockedPos = graphicHAxis.GetAxisDataFromImgData(decalleft);
                graphicPosTraceM1[i].LockedPos = graphicHAxis.GetAxisDataFromImgData(decalleft);
                graphicPosTraceM2[i].LockedPos = graphicHAxis.GetAxisDataFromImgData(decalleft);
            }

            // The math and external position cursors are single objects rather than per-channel
            // arrays, and they get the same locked value.
            graphicPosTraceMath.LockedPos = graphicHAxis.GetAxisDataFromImgData(decalleft);
            graphicPosTraceExt.LockedPos = graphicHAxis.GetAxisDataFromImgData(decalleft);
        }

        /// <summary>
        /// Update vertical cursors values:
        /// channel values at the cursors positions and time values
        /// </summary>
        protected virtual void UpdateVerticalCursorsData()
        {
            float x1, x2;
            float y1Ch1, y1Ch2;
            float y2Ch1, y2Ch2;

            LVScopeModule module = LVScope.GetApp().Module;
            LVScopeSettings appSettings = (LVScopeSettings)module.Settings;

            // The settings index is the persistence constant itself; a value of zero selects the
            // normal display branch, anything else the persistence branch.
            int persistNbr = (int)module.Settings[NBR_TRACE_MAX_PERSISTENCE].Value;
            // pairingMode decides for each channel whether cursor values come from an M1 curve, an
            // M2 curve or the active trace.
            int pairingMode = (int)module.Settings[30].Value;
            // sensNull scales the cursor times below and picks their unit text.
            float sensNull = (float)module.Settings[40].Value;

            // also for persistence case
            // determine x values of cursors on visible trace
            int ImgC1 = graphicHAxis.GetImgDataFromAxisData(verticalCursor1.Position);
            // Each cursor position goes to a pixel on the grid's horizontal axis and back through
            // the active trace's own axis, so x1 and x2 are in that trace's coordinates, which are
            // the ones GetYAtXPosition expects.
            x1 = curveHAxis[traceActive].GetAxisDataFromImgData(ImgC1);
            int ImgC2 = graphicHAxis.GetImgDataFromAxisData(verticalCursor2.Position);
            x2 = curveHAxis[traceActive].GetAxisDataFromImgData(ImgC2);

            // If no persistence
            // To easily access the trace data, the ArrayList element must be the trace
            // to display
            if (persistNbr == 0)
            {
                // For channel 0, ONLY_A reads curveM1Ch[0], A_B reads curveM2Ch[0], and any other
                // pairing value reads the active persistence trace of channel 0.
                switch (pairingMode)
                {
                    case (int)LVScopeSettingsStruct.MathPairingEnum.ONLY_A: // math Channel
                        y1Ch1 = curveM1Ch[0].GetYAtXPosition(x1);
                        y2Ch1 = curveM1Ch[0].GetYAtXPosition(x2);
                        break;

                    case (int)LVScopeSettingsStruct.MathPairingEnum.A_B:
                        y1Ch1 = curveM2Ch[0].GetYAtXPosition(x1);
                        y2Ch1 = curveM2Ch[0].GetYAtXPosition(x2);
                        break;

                    default: //Ch1
                        y1Ch1 = CurveCh(0)[traceActive].GetYAtXPosition(x1);
                        y2Ch1 = CurveCh(0)[traceActive].GetYAtXPosition(x2);
                        break;
                }

                // Range checking, formatting and writing of the channel 1 row are left to
                // DisplayVerticalCursorsValues.
                DisplayVerticalCursorsValues(0, y1Ch1, y2Ch1);

                // Channel 1 uses the same three-way choice, with index 1 of each source.
                switch (pairingMode)
                {
                    case (int)LVScopeSettingsStruct.MathPairingEnum.ONLY_A: // math Channel
                        y1Ch2 = curveM1Ch[1].GetYAtXPosition(x1);
                        y2Ch2 = curveM1Ch[1].GetYAtXPosition(x2);
                        break;

                    case (int)LVScopeSettingsStruct.MathPairingEnum.A_B:
                        y1Ch2 = curveM2Ch[1].GetYAtXPosition(x1);
                        y2Ch2 = curveM2Ch[1].GetYAtXPosition(x2);
                        break;

                    default:
                        y1Ch2 = CurveCh(1)[traceActive].GetYAtXPosition(x1);
                        y2Ch2 = CurveCh(1)[traceActive].GetYAtXPosition(x2);
                        break;
                }

                DisplayVerticalCursorsValues(1, y1Ch2, y2Ch2);


                // seulement pour X1, X2 et delta temps car valeurs en X identiques
                float t1 = (verticalCursor1.Position / (graphicHAxis.Max
                    - graphicHAxis.Min)) * (sensNull * graphicGrid.VerticalDivisionNb);
                // Each time is the cursor position divided by the axis span (Max - Min),
                // multiplied by sensNull times VerticalDivisionNb; for example Position 5 on a 0
                // to 10 axis with sensNull 0.001 and 10 divisions gives 0.5 * 0.01 = 0.005.
                float t2 = (verticalCursor2.Position / (graphicHAxis.Max
                    - graphicHAxis.Min)) * (sensNull * graphicGrid.VerticalDivisionNb);
                string keyText = LVLanguage.GetText("LKEY_130",
                    Assembly.GetExecutingAssembly());
                // Unit scaling: sensNull below 0.0001 multiplies the times by 1000000 and appends
                // LKEY_199, below 0.1 multiplies by 1000 and appends LKEY_200, otherwise the times
                // stay unscaled with LKEY_201; the 0.005 example with sensNull 0.001 becomes 5.00.
                if (sensNull < 0.0001f)
                {
                    t1 *= 1000000;
                    t2 *= 1000000;
                    keyText += LVLanguage.GetText("LKEY_199",
                        Assembly.GetExecutingAssembly());
                }
                else
                {
                    if (sensNull < 0.1f)
                    {
                        t1 *= 1000;
                        t2 *= 1000;
                        keyText += LVLanguage.GetText("LKEY_200",
                            Assembly.GetExecutingAssembly());
                    }
                    else
                    {
                        keyText += LVLanguage.GetText("LKEY_201",
                            Assembly.GetExecutingAssembly());
                    }
                }
                // The title text is built fresh each call from LKEY_130 plus the unit suffix, so
                // it follows a change of sensNull.
                SetLabelTextThreadSafe(labelTimeTitle, keyText);
                SetLabelTextThreadSafe(labelTimeC1, t1.ToString("0.00"));
                SetLabelTextThreadSafe(labelTimeC2, t2.ToString("0.00"));
                // The difference is taken after scaling, so it is in the same unit as the two
                // cursor times.
                SetLabelTextThreadSafe(labelTimeDiff, (t2 - t1).ToString("0.00"));
            }
            else //persistence
            {
                //rien n est affiche pour les cursors temps
                //remise a blanc
                SetLabelTextThreadSafe(labelCh1C1, x1.ToString("0.00"));
                // In persistence mode the channel 1 row shows the cursor x values x1 (line above),
                // x2 and x2 - x1 instead of voltages, while the channel 2 and time rows are
                // cleared; labelTimeTitle keeps whatever text it last had.
                SetLabelTextThreadSafe(labelCh1C2, x2.ToString("0.00"));
                SetLabelTextThreadSafe(labelCh1Diff, (x2 - x1).ToString("0.00"));
                SetLabelTextThreadSafe(labelCh2C1, "");
                SetLabelTextThreadSafe(labelCh2C2, "");
                SetLabelTextThreadSafe(labelCh2Diff, "");

                SetLabelTextThreadSafe(labelTimeC1, "");
                SetLabelTextThreadSafe(labelTimeC2, "");
                SetLabelTextThreadSafe(labelTimeDiff, "");
            }
        }

        /// <summary>
        /// Update the displayed voltage values of cursors
        /// </summary>
        protected void DisplayVerticalCursorsValues(int ch, float y1, float y2)
        {
            // Each cursor voltage is shown with two decimals only when strictly between
            // MIN_VOLTAGE and MAX_VOLTAGE; a value equal to either bound already shows "?".
            string voltageC1;
            string voltageC2;
            string voltageDiff;
            if (y1 >= MAX_VOLTAGE)
            {
                voltageC1 = "?";
            }
            else
            {
                if (y1 <= MIN_VOLTAGE)
                {
                    voltageC1 = "?";
                }
                else
                {
                    voltageC1 = y1.ToString("0.00");
                }
            }

            if (y2 >= MAX_VOLTAGE)
            {
                voltageC2 = "?";
            }
            else
            {
                if (y2 <= MIN_VOLTAGE)
                {
                    voltageC2 = "?";
                }
                else
                {
                    voltageC2 = y2.ToString("0.00");
                }
            }

            // The difference is computed only when both readings are in range, otherwise it is "?"
            // as well.
            if (voltageC1 == "?" || voltageC2 == "?")
            {
                voltageDiff = "?";
            }
            else
            {
                voltageDiff = (y2 - y1).ToString("0.00");
            }

            // Channel 0 writes the Ch1 labels, channel 1 the Ch2 labels; any other channel number
            // writes nothing.
            switch (ch)
            {
                case 0:
                    SetLabelTextThreadSafe(labelCh1C1, voltageC1);
                    SetLabelTextThreadSafe(labelCh1C2, voltageC2);
                    SetLabelTextThreadSafe(labelCh1Diff, voltageDiff);
                    break;
                case 1:
                    SetLabelTextThreadSafe(labelCh2C1, voltageC1);
                    SetLabelTextThreadSafe(labelCh2C2, voltageC2);
                    SetLabelTextThreadSafe(labelCh2Diff, voltageDiff);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Horizontal cursors are converted to a pixel on the grid's vertical axis and then read
        /// through curveVAxis[0] and curveVAxis[1], so one cursor gives a different value for each
        /// channel's vertical scale; the channel 2 row is always filled, the channel 1 row only
        /// without persistence, and the time row is always cleared.
        /// </summary>
        protected virtual void UpdateHorizontalCursorsData()
        {
            LVScopeModule module = LVScope.GetApp().Module;
            LVScopeSettings appSettings = (LVScopeSettings)module.Settings;
            int persistNbr = (int)module.Settings[NBR_TRACE_MAX_PERSISTENCE].Value;
            float x1C1, x2C1;
            float x1C2, x2C2;
            int ImgC1 = graphicVAxis.GetImgDataFromAxisData(horizontalCursor1.Position);
            // The same pixel ImgC1 is mapped through both channel axes, e.g. a cursor pixel that
            // is 1.00 on channel 1's scale can read 0.50 on a channel 2 axis with twice the volts
            // per pixel.
            x1C1 = curveVAxis[0].GetAxisDataFromImgData(ImgC1);
            x1C2 = curveVAxis[1].GetAxisDataFromImgData(ImgC1);
            int ImgC2 = graphicVAxis.GetImgDataFromAxisData(horizontalCursor2.Position);
            x2C1 = curveVAxis[0].GetAxisDataFromImgData(ImgC2);
            x2C2 = curveVAxis[1].GetAxisDataFromImgData(ImgC2);

            labelCh2C1.Text = x1C2.ToString("0.00");
            labelCh2C2.Text = x2C2.ToString("0.00");
            labelCh2Diff.Text = (x2C2 - x1C2).ToString("0.00");

            if (persistNbr == 0)
            {
                labelCh1C1.Text = x1C1.ToString("0.00");
                labelCh1C2.Text = x2C1.ToString("0.00");
                labelCh1Diff.Text = (x2C1 - x1C1).ToString("0.00");
            }
            else //remise a? for persistence
            {
                labelCh1C1.Text = "";
                labelCh1C2.Text = "";
                labelCh1Diff.Text = "";
            }
            // Horizontal cursors carry no time value, so the time row left over from vertical
            // cursors is blanked here.
            labelTimeC1.Text = "";
            labelTimeC2.Text = "";
            labelTimeDiff.Text = "";
        }
        #endregion Layout
        #region Graphic init and generate

        /// <summary>
        /// Inits and defines different Graphical Elements
        /// </summary>
        protected void InitGraphicChannels()
        {
            // init traces
            curveCh.Clear();
            // all channels array
            for (int i = 0; i < nbrChannels; i++)
            {
                // Each curveCh entry is itself an array of NBR_TRACE_MAX_PERSISTENCE curves, one
                // per persistence trace; CurveCh casts it back. curveCh is cleared first, so a
                // repeated call replaces all channel curves instead of appending.
                curveCh.Add(new LVGraphicPointCurve[NBR_TRACE_MAX_PERSISTENCE]);

                //curve array for persistence traces
                for (int j = 0; j < NBR_TRACE_MAX_PERSISTENCE; j++)
                {
                    ((LVGraphicPointCurve[])curveCh[i])[j] = new LVGraphicPointCurve();
                }
            }

            //not used for LVScope specific context.
            for (int j = 0; j < NBR_TRACE_MAX_PERSISTENCE; j++)
            {
                // curveXY and curveHAxis are indexed by persistence trace j, not by channel;
                // UpdateVerticalCursorsData reads curveHAxis[traceActive].
                curveXY[j] = new LVGraphicPointCurve();
                curveHAxis[j] = new LVGraphicLinAxis();
            }

            //channels and Math channel Y axis
            for (int i = 0; i < nbrChannels + 1; i++)
            {
                // curveVAxis must have nbrChannels + 1 slots, which CreateTraces provides; one
                // fewer would throw on the last iteration.
                curveVAxis[i] = new LVGraphicLinAxis();
            }

            //measurements traces init
            for (int i = 0; i < nbrChannels; i++)
            {
                // These arrays are allocated by CreateTraces; calling this method before it leaves
                // them null and throws here.
                curveM1Ch[i] = new LVGraphicPointCurve();
                curveM2Ch[i] = new LVGraphicPointCurve();
                curveVM1Axis[i] = new LVGraphicLinAxis();
                curveVM2Axis[i] = new LVGraphicLinAxis();

                //graph cursor init
                graphicPosTrace[i] = new LVGraphicLinTriangleCursor(15f,
                    7f);
                // All three position cursor kinds are built with the same two size arguments.
                graphicPosTraceM1[i] = new LVGraphicLinTriangleCursor(15f,
                    7f);
                graphicPosTraceM2[i] = new LVGraphicLinTriangleCursor(15f,
                    7f);

                //init component
                posTraceCursor[i] = new LVGraphicCursor();
                posTraceCursorM1[i] = new LVGraphicCursor();
                posTraceCursorM2[i] = new LVGraphicCursor();

                // not displayed on start
                posTraceCursorSelected[i] = false;
                posTraceCursorM1Selected[i] = false;
                posTraceCursorM2Selected[i] = false;

                // The M1 and M2 channel flags start false on every initialisation.
                m1ChOn[i] = false;
                m2ChOn[i] = false;
            }
        }

        /// <summary>
        /// Create trace graphic and axis that are dependent of the device
        /// </summary>
        protected void CreateTraces()
        {
            // Measure traces and axis graphics of the device
            curveM1Ch = new LVGraphicPointCurve[nbrChannels];
            // Each array gets nbrChannels empty slots; the objects themselves are created by
            // InitGraphicChannels, and calling this method again discards any existing elements.
            curveM2Ch = new LVGraphicPointCurve[nbrChannels];

            graphicPosTrace = new LVGraphicLinTriangleCursor[nbrChannels];
            graphicPosTraceM1 = new LVGraphicLinTriangleCursor[nbrChannels];
            graphicPosTraceM2 = new LVGraphicLinTriangleCursor[nbrChannels];

            //Displayed channel trace position cursors on graph
            posTraceCursor = new LVGraphicCursor[nbrChannels];
            posTraceCursorM1 = new LVGraphicCursor[nbrChannels];
            posTraceCursorM2 = new LVGraphicCursor[nbrChannels];

            // channel cursors not displayed on start
            posTraceCursorSelected = new bool[nbrChannels];
            posTraceCursorM1Selected = new bool[nbrChannels];
            posTraceCursorM2Selected = new bool[nbrChannels];

            // Axis
            //indice n pour la trace MATH
            curveVAxis = new LVGraphicLinAxis[nbrChannels + 1];
            // Only the vertical axis array gets the extra slot; the M1 and M2 axis arrays match
            // the channel count.
            curveVM1Axis = new LVGraphicLinAxis[nbrChannels];
            curveVM2Axis = new LVGraphicLinAxis[nbrChannels];

            // not displayed on start
            m1ChOn = new bool[nbrChannels];
            m2ChOn = new bool[nbrChannels];
        }

        /// <summary>
        /// Return the persistence traces of a channel
        /// </summary>
        /// <param name="channel"></param>
        /// <returns></returns>
        protected LVGraphicPointCurve[] CurveCh(int channel)
        {
            // Out-of-range channels return null rather than throwing; the callers in this file
            // index the result straight away, so their CurveCh(1) calls need nbrChannels of at
            // least 2.
            if ((channel > (nbrChannels - 1)) || (channel < 0))
            {
                return null;
            }
            else
            {
                return ((LVGraphicPointCurve[])curveCh[channel]);
            }
        }

        /// <summary>
        /// Create grphic elments as grids, axis and cursors
        /// </summary>
        protected virtual void GenerateCurves()
        {
        }
        #endregion
        #region Curve update

        /// <summary>
        /// Update Ch Freq title according to the frequency scale (factor)
        /// </summary>
        /// <param name="freqFactor"></param>
        protected void UpdateFreqTitle(double freqFactor)
        {
            string str1 = LVLanguage.GetText("LKEY_136",
                Assembly.GetExecutingAssembly());
            str1 += " ";
            // The factor is compared exactly: 1000000 appends LKEY_202, 1000 appends LKEY_203,
            // anything else, including 1, appends LKEY_204. UpdateChannelData only ever passes 1,
            // 1000 or 1000000.
            if (freqFactor == 1000000)
            {
                str1 += LVLanguage.GetText("LKEY_202",
                    Assembly.GetExecutingAssembly());
            }
            else
            {
                if (freqFactor == 1000)
                {
                    str1 += LVLanguage.GetText("LKEY_203",
                        Assembly.GetExecutingAssembly());
                }
                else
                {
                    str1 += LVLanguage.GetText("LKEY_204",
                        Assembly.GetExecutingAssembly());
                }
            }
            SetLabelTextThreadSafe(labelFreqTitle, str1);
        }

        /// <summary>
        /// update window's text according to current settings
        /// used after window translation
        /// </summary>
        /// <param name="channel"></param>
        protected virtual void UpdateSettingCh(int channel)
        {
            // These defaults stay in effect when the channel number is not 0 to 2 or a settings
            // read throws; with an unknown channel, label stays null and is still passed to
            // SetLabelTextThreadSafe.
            int isOn = 0;
            int acDcState = 0;
            float sensitivity = 0;

            string str1 = "";
            LVLabel label = null;
            LVScope app = LVScope.GetApp();
            // Without an application object the method returns before any label is touched.
            if (app == null)
            {
                return;
            }
            LVModule module = LVScope.GetApp().Module;

            try
            {
                // Each channel reads its own on/off, AC/DC and sensitivity settings; channel 2
                // stores sensitivity as an integer divided by 1000f, e.g. 50 becomes 0.05.
                switch (channel)
                {
                    case 0:
                        str1 = LVLanguage.GetText("LKEY_165", Assembly.GetExecutingAssembly()) + " ";
                        isOn = (int)module.Settings[0].Value;
                        acDcState = (int)module.Settings[3].Value;
                        sensitivity = (float)module.Settings[42].Value;
                        label = labelCh1Desc;
                        break;
                    case 1:
                        str1 = LVLanguage.GetText("LKEY_166", Assembly.GetExecutingAssembly()) + " ";
                        isOn = (int)module.Settings[6].Value;
                        acDcState = (int)module.Settings[9].Value;
                        sensitivity = (float)module.Settings[43].Value;
                        label = labelCh2Desc;
                        break;
                    case 2:
                        str1 = LVLanguage.GetText("LKEY_190", Assembly.GetExecutingAssembly()) + " ";
                        isOn = (int)module.Settings[11].Value;
                        acDcState = (int)module.Settings[13].Value;
                        sensitivity = (int)module.Settings[12].Value / 1000f;
                        label = labelChEDesc;
                        break;
                    default:
                        break;
                }
            }
            catch (Exception exc)
            {
                // A failed read or cast is only traced; formatting continues with whatever values
                // were gathered before the exception and the defaults for the rest.
                Trace.WriteLine(exc.Message);
            }
            // When off, the text ends with the enum member name; coupling and sensitivity are
            // added only when the channel is not off.
            if (isOn == (int)OnOffEnum.Off)
            {
                str1 += OnOffEnum.Off.ToString();
            }
            else
            {
                if (acDcState == ((int)AcDcEnum.DC))
                {
                    str1 = str1 + AcDcEnum.DC.ToString() + " ";
                }
                else
                {
                    str1 = str1 + AcDcEnum.AC.ToString() + " ";
                }
                // Sensitivities below 0.1 are scaled by 1000 and paired with LKEY_191, e.g. 0.05
                // prints "50.0"; larger ones print as they are with LKEY_192, e.g. 2 prints "2.0".
                if (sensitivity < 0.1f)
                {
                    sensitivity *= 1000;
                    str1 = str1 + sensitivity.ToString("0.0") + " "
                        + LVLanguage.GetText("LKEY_191", Assembly.GetExecutingAssembly());
                }
                else
                {
                    str1 = str1 + sensitivity.ToString("0.0") + " "
                        + LVLanguage.GetText("LKEY_192", Assembly.GetExecutingAssembly());
                }
            }
            SetLabelTextThreadSafe(label, str1);
        }
        #endregion

        #region Channel measurements display

        /// <summary>
        /// Samples the source curve of each channel at every acquisition index, passes them to
        /// CalculACDCF for average, RMS and a third output, then writes frequency and RMS only
        /// where the calculation returns true and the average always.
        /// </summary>
        protected virtual void UpdateChannelData()
        {
            bool isNegative1, isNegative2;
            int nbrPt;
            double channel1Avg, channel1Rms, channel1PosNormalized, channel1Freq;
            double channel2Avg, channel2Rms, channel2Position, channel2Freq;
            double freqMultiplier = 1;
            double hnSpacing;

            // One buffer of nbrAcqPoints values serves both channels; each fill loop overwrites
            // every element, so nothing from channel 1 reaches channel 2.
            float[] samples = new float[nbrAcqPoints];

            LVScopeModule module = LVScope.GetApp().Module;
            InstrumentsCalcul calculFT = new InstrumentsCalcul();

            int pairingMode = (int)module.Settings[30].Value;
            float sensNull = (float)module.Settings[40].Value;

            // Actual horizontal spacing between points
            // Division_nbr * sens / nbr_of_points
            hnSpacing = sensNull * graphicGrid.VerticalDivisionNb / (nbrDisplayedPoints - 1);

            // Samples are read at integer x from 0 to nbrAcqPoints - 1, while nbrPt is the source
            // curve's own Data.Count, so the two counts can differ.
            switch (pairingMode)
            {
                case (int)LVScopeSettingsStruct.MathPairingEnum.ONLY_A: // math Channel A
                    nbrPt = ((LVGraphicPointCurve)curveM1Ch[0]).Data.Count;
                    for (int i = 0; i < nbrAcqPoints; i++)
                    {
                        samples[i] = curveM1Ch[0].GetYAtXPosition(i);
                    }
                    break;

                case (int)LVScopeSettingsStruct.MathPairingEnum.A_B: // math Channel
                    nbrPt = ((LVGraphicPointCurve)curveM2Ch[0]).Data.Count;
                    for (int i = 0; i < nbrAcqPoints; i++)
                    {
                        samples[i] = curveM2Ch[0].GetYAtXPosition(i);
                    }
                    break;

                default: //Ch1
                    nbrPt = CurveCh(0)[traceActive].Data.Count;
                    for (int i = 0; i < nbrAcqPoints; i++)
                    {
                        samples[i] = CurveCh(0)[traceActive].GetYAtXPosition(i);
                    }
                    break;
            }
            // The bool result decides whether frequency and RMS are shown; the third output is
            // used as the frequency value below.
            isNegative1 = calculFT.CalculACDCF(nbrPt, samples, hnSpacing, out channel1Avg,
                out channel1Rms, out channel1PosNormalized);//joue avec samples

            switch (pairingMode) // ajout traitement math
            {
                case (int)LVScopeSettingsStruct.MathPairingEnum.ONLY_A: // math Channel
                    nbrPt = ((LVGraphicPointCurve)curveM1Ch[1]).Data.Count;
                    for (int i = 0; i < nbrAcqPoints; i++)
                    {
                        samples[i] = curveM1Ch[1].GetYAtXPosition(i);
                    }
                    break;

                case (int)LVScopeSettingsStruct.MathPairingEnum.A_B: // math Channel
                    nbrPt = ((LVGraphicPointCurve)curveM2Ch[1]).Data.Count;
                    for (int i = 0; i < nbrAcqPoints; i++)
                    {
                        samples[i] = curveM2Ch[1].GetYAtXPosition(i);
                    }
                    break;

                default: //Ch2
                    nbrPt = CurveCh(1)[traceActive].Data.Count;
                    for (int i = 0; i < nbrAcqPoints; i++)
                    {
                        samples[i] = CurveCh(1)[traceActive].GetYAtXPosition(i);
                    }
                    break;
            }
            // Channel 2 goes through the same calculation with the same spacing, from the refilled
            // buffer.
            isNegative2 = calculFT.CalculACDCF(nbrPt, samples, hnSpacing, out channel2Avg,
                out channel2Rms, out channel2Position);


            // Frequency display adaptation
            if (isNegative1)
            {
                // The multiplier comes from channel 1 when its calculation returned true,
                // otherwise from channel 2; e.g. 2500 gives 1000 and shows 2.50. Exactly 1000 or
                // 1000000 stay in the lower band because the tests are strict.
                if (channel1PosNormalized > 1000000)
                {
                    freqMultiplier = 1000000;
                }
                else
                {
                    if (channel1PosNormalized > 1000)
                    {
                        freqMultiplier = 1000;
                    }
                }
            }
            else
            {
                if (isNegative2)
                {
                    if (channel2Position > 1000000)
                    {
                        freqMultiplier = 1000000;
                    }
                    else
                    {
                        if (channel2Position > 1000)
                        {
                            freqMultiplier = 1000;
                        }
                    }
                }
            }

            // If Ch1 contains sine then display its info
            if (isNegative1 == true)
            {
                // Both channels divide by the same multiplier, so one frequency title fits both
                // rows; a false result shows "?" for frequency and RMS while the average is still
                // written.
                channel1Freq = channel1PosNormalized / freqMultiplier;
                SetLabelTextThreadSafe(labelCh1Freq, CustomFormatFloat(channel1Freq));
                SetLabelTextThreadSafe(labelCh1RMS, CustomFormatFloat(channel1Rms));
            }
            else
            {
                SetLabelTextThreadSafe(labelCh1Freq, "?");
                SetLabelTextThreadSafe(labelCh1RMS, "?");
            }
            SetLabelTextThreadSafe(labelCh1AVG, CustomFormatFloat(channel1Avg));

            // If Ch2 contains sine then display its info
            if (isNegative2 == true)
            {
                channel2Freq = channel2Position / freqMultiplier;
                SetLabelTextThreadSafe(labelCh2Freq, CustomFormatFloat(channel2Freq));
                SetLabelTextThreadSafe(labelCh2RMS, CustomFormatFloat(channel2Rms));
            }
            else
            {
                SetLabelTextThreadSafe(labelCh2Freq, "?");
                SetLabelTextThreadSafe(labelCh2RMS, "?");
            }

            SetLabelTextThreadSafe(labelCh2AVG, CustomFormatFloat(channel2Avg));

            // The title receives the multiplier chosen above, so its unit text agrees with the
            // divided values.
            UpdateFreqTitle(freqMultiplier);
        }
        #endregion

        #region Misc.

        protected string GetStringFromKey(string key)
        {
            // Looks the key up in this assembly's language resources, the same call used inline
            // elsewhere in this file.
            return LVLanguage.GetText(key, Assembly.GetExecutingAssembly());
        }

        /// <summary>
        /// Record an active trace position into app settings (used to restore position)
        /// </summary>
        /// <param name="cursorSel"></param>
        /// <param name="posTrace"></param>
        protected virtual void StoreTracePosition(LVGraphicLinTriangleCursor cursorSel, float posTrace)
        {
            LVModule module = LVScope.GetApp().Module;

            // Cursors are matched by reference against each stored cursor in turn, and each match
            // writes the position into its own settings slot; a cursor matching none of them
            // writes nothing.
            if (cursorSel == graphicPosTrace[(int)LVScopeModuleStruct.ChNoEnum.CH1])
            {
                module.Settings[4].Value = posTrace;
            }
            else
            {
                if (cursorSel == graphicPosTrace[(int)LVScopeModuleStruct.ChNoEnum.CH2])
                {
                    module.Settings[10].Value = posTrace;
                }
                else
                {
                    if (cursorSel == graphicPosTraceM1[(int)LVScopeModuleStruct.ChNoEnum.CH1])
                    {
                        module.Settings[25].Value = posTrace;
                    }
                    else
                    {
                        if (cursorSel == graphicPosTraceM1[(int)LVScopeModuleStruct.ChNoEnum.CH2])
                        {
                            module.Settings[26].Value = posTrace;
                        }
                        else
                        {
                            if (cursorSel == graphicPosTraceM2[(int)LVScopeModuleStruct.ChNoEnum.CH1])
                            {
                                module.Settings[27].Value = posTrace;
                            }
                            else
                            {
                                if (cursorSel == graphicPosTraceM2[(int)LVScopeModuleStruct.ChNoEnum.CH2])
                                {
                                    module.Settings[28].Value = posTrace;
                                }
                                else
                                {
                                    if (cursorSel == graphicPosTraceMath)
                                    {
                                        module.Settings[15].Value = posTrace;
                                    }
                                    else
                                    {
                                        if (cursorSel == graphicPosTraceExt)
                                        {
                                            module.Settings[38].Value = posTrace;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Describes how to format float values
        /// Overriden for external devices with specific formatting 
        /// Called for RMS, AVG and Freq
        /// </summary>
        /// <param name="aDouble"></param>
        /// <returns></returns>
        protected virtual string CustomFormatFloat(double aDouble)
        {
            // Two fixed decimals, e.g. 3.14159 gives "3.14" and 0.005 gives "0.01"; subclasses can
            // override this to change RMS, average and frequency text.
            return aDouble.ToString("0.00");
        }

        #endregion Misc
    }
}
