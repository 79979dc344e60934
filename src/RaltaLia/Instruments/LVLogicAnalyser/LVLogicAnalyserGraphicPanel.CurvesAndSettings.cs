/*
 * Keeps the logic-analyser panel's curves, grids, axes and labels in step with the module's
 * numbered settings, and prints a summary table of the symbol bit selections. OnSettingsChanged
 * dispatches on each setting's Id to update axis ranges, the scroll range, grid visibility and
 * label visibility, and hands label changes to the UI thread through the ThreadSafe setters.
 * GenerateCurves fills curveClock with a square wave, and GenerateClockGrid then reads those
 * points to place vertical lines at the edges, so it must run after the curve is built.
 * GenerateBitsGrid sizes the vertical axis from how many symbol rows are enabled, and OnTranslate
 * rewrites the captions and then repaints. Settings write shared state such as nbrSample,
 * timePerSample and the curve objects, and the generators read it.
 */
#region

using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Windows.Forms;
using RaltaLia.Localization;
using RaltaLia.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

#endregion

namespace RaltaLia.Instruments.LVLogicAnalyser
{
    public partial class LVLogicAnalyserGraphicPanel : DockContent, ITranslatableContainer
    {
        /// <summary>
        /// Draws a printable table at offset. It is a 9-column by 3-row grid: the header row holds
        /// the bit captions, rows 1 and 2 are headed by s1Label and s2Label, and each checked bit
        /// button marks its cell with an X. A separate three-cell strip below holds the cursor
        /// captions. Every position is the offset plus a multiple of the 60 by 40 pixel cell.
        /// </summary>
        public void PrintData(System.Drawing.Graphics g, System.Drawing.Point offset)
        {
            int ox = offset.X;
            int oy = offset.Y;

            int x = 0;
            int y = 0;

            // Cell size in pixels, so the grid spans 9 * 60 = 540 pixels across and 3 * 40 = 120
            // down.
            int cellWidth = 60;
            int cellHeight = 40;

            // As the loops below use them, rows gives the number of columns across and cols the
            // number of bands down.
            int rows = 9;
            int cols = 3;

            SolidBrush blackBrush = new SolidBrush(Color.Black);
            Pen black = new Pen(Color.Black);
            Font labelFont = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));

            // Four horizontal lines at y = 0, 40, 80 and 120, each spanning the full 540-pixel
            // width.
            for (int i = 0; i < cols + 1; i++)
            {
                g.DrawLine(black, ox + 0, oy + i * cellHeight, ox + rows * cellWidth, oy + i * cellHeight);
            }

            // Ten vertical lines at x = 0, 60, ..., 540, each 120 pixels tall, splitting the width
            // into the label column and eight bit columns.
            for (int j = 0; j < rows + 1; j++)
            {
                g.DrawLine(black, ox + j * cellWidth, oy + 0, ox + j * cellWidth, oy + cols * cellHeight);
            }

            // Adds a separate strip from 4 * 40 = 160 to 200 pixels, leaving a one-cell gap below
            // the grid. Its verticals at columns 0, 3, 6 and 9 make three cells, each three
            // columns wide, for the cursor captions.
            g.DrawLine(black, ox + 0, oy + 4 * cellHeight, ox + 9 * cellWidth, oy + 4 * cellHeight);
            g.DrawLine(black, ox + 0, oy + 5 * cellHeight, ox + 9 * cellWidth, oy + 5 * cellHeight);
            g.DrawLine(black, ox + 0, oy + 4 * cellHeight, ox + 0, oy + 5 * cellHeight);
            g.DrawLine(black, ox + 3 * cellWidth, oy + 4 * cellHeight, ox + 3 * cellWidth, oy + 5 * cellHeight);
            g.DrawLine(black, ox + 6 * cellWidth, oy + 4 * cellHeight, ox + 6 * cellWidth, oy + 5 * cellHeight);
            g.DrawLine(black, ox + 9 * cellWidth, oy + 4 * cellHeight, ox + 9 * cellWidth, oy + 5 * cellHeight);

            // Each caption is centred on a cell centre by subtracting half its measured size. For
            // example, a 20 by 18 text in column 0, row 1 lands at x = ox + 30 - 10 = ox + 20 and
            // y = oy + 60 - 9 = oy + 51.
            SizeF m = g.MeasureString(s1Label.Text, labelFont);
            x = ox + (int)(0.5f * cellWidth) - (int)(m.Width / 2);
            y = oy + (int)(1.5f * cellHeight) - (int)(m.Height / 2);
            g.DrawString(s1Label.Text, labelFont, blackBrush, x, y);

            m = g.MeasureString(s2Label.Text, labelFont);
            x = ox + (int)(0.5f * cellWidth) - (int)(m.Width / 2);
            y = oy + (int)(2.5f * cellHeight) - (int)(m.Height / 2);
            g.DrawString(s2Label.Text, labelFont, blackBrush, x, y);

            // The header row uses the Symbol1 button texts for columns 1 to 8. OnTranslate gives
            // the Symbol2 button for each bit the same text key, so one header serves both rows.
            m = g.MeasureString(bit0Symbol1Btn.Text, labelFont);
            x = ox + (int)(1.5f * cellWidth) - (int)(m.Width / 2);
            y = oy + (int)(0.5f * cellHeight) - (int)(m.Height / 2);
            g.DrawString(bit0Symbol1Btn.Text, labelFont, blackBrush, x, y);

            m = g.MeasureString(bit1Symbol1Btn.Text, labelFont);
            x = ox + (int)(2.5f * cellWidth) - (int)(m.Width / 2);
            y = oy + (int)(0.5f * cellHeight) - (int)(m.Height / 2);
            g.DrawString(bit1Symbol1Btn.Text, labelFont, blackBrush, x, y);

            m = g.MeasureString(bit2Symbol1Btn.Text, labelFont);
            x = ox + (int)(3.5f * cellWidth) - (int)(m.Width / 2);
            y = oy + (int)(0.5f * cellHeight) - (int)(m.Height / 2);
            g.DrawString(bit2Symbol1Btn.Text, labelFont, blackBrush, x, y);

            m = g.MeasureString(bit3Symbol1Btn.Text, labelFont);
            x = ox + (int)(4.5f * cellWidth) - (int)(m.Width / 2);
            y = oy + (int)(0.5f * cellHeight) - (int)(m.Height / 2);
            g.DrawString(bit3Symbol1Btn.Text, labelFont, blackBrush, x, y);

            m = g.MeasureString(bit4Symbol1Btn.Text, labelFont);
            x = ox + (int)(5.5f * cellWidth) - (int)(m.Width / 2);
            y = oy + (int)(0.5f * cellHeight) - (int)(m.Height / 2);
            g.DrawString(bit4Symbol1Btn.Text, labelFont, blackBrush, x, y);

            m = g.MeasureString(bit5Symbol1Btn.Text, labelFont);
            x = ox + (int)(6.5f * cellWidth) - (int)(m.Width / 2);
            y = oy + (int)(0.5f * cellHeight) - (int)(m.Height / 2);
            g.DrawString(bit5Symbol1Btn.Text, labelFont, blackBrush, x, y);

            m = g.MeasureString(bit6Symbol1Btn.Text, labelFont);
            x = ox + (int)(7.5f * cellWidth) - (int)(m.Width / 2);
            y = oy + (int)(0.5f * cellHeight) - (int)(m.Height / 2);
            g.DrawString(bit6Symbol1Btn.Text, labelFont, blackBrush, x, y);

            m = g.MeasureString(bit7Symbol1Btn.Text, labelFont);
            x = ox + (int)(8.5f * cellWidth) - (int)(m.Width / 2);
            y = oy + (int)(0.5f * cellHeight) - (int)(m.Height / 2);
            g.DrawString(bit7Symbol1Btn.Text, labelFont, blackBrush, x, y);

            // Cursor captions are centred at columns 1.5, 4.5 and 7.5, the middle of each
            // three-column strip cell.
            m = g.MeasureString(cursorXLabel.Text, labelFont);
            x = ox + (int)(1.5f * cellWidth) - (int)(m.Width / 2);
            y = oy + (int)(4.5f * cellHeight) - (int)(m.Height / 2);
            g.DrawString(cursorXLabel.Text, labelFont, blackBrush, x, y);

            m = g.MeasureString(cursorYLabel.Text, labelFont);
            x = ox + (int)(4.5f * cellWidth) - (int)(m.Width / 2);
            y = oy + (int)(4.5f * cellHeight) - (int)(m.Height / 2);
            g.DrawString(cursorYLabel.Text, labelFont, blackBrush, x, y);

            m = g.MeasureString(cursorDeltaTLabel.Text, labelFont);
            x = ox + (int)(7.5f * cellWidth) - (int)(m.Width / 2);
            y = oy + (int)(4.5f * cellHeight) - (int)(m.Height / 2);
            g.DrawString(cursorDeltaTLabel.Text, labelFont, blackBrush, x, y);

            // A checked Symbol1 button for bit n crosses the cell in row 1, column n+1 with two
            // diagonals. The Symbol2 buttons below do the same in row 2.
            if (bit0Symbol1Btn.Checked)
            {
                g.DrawLine(black, ox + 1 * cellWidth, oy + 1 * cellHeight, ox + 2 * cellWidth, oy + 2 * cellHeight);
                g.DrawLine(black, ox + 2 * cellWidth, oy + 1 * cellHeight, ox + 1 * cellWidth, oy + 2 * cellHeight);
            }

            if (bit1Symbol1Btn.Checked)
            {
                g.DrawLine(black, ox + 2 * cellWidth, oy + 1 * cellHeight, ox + 3 * cellWidth, oy + 2 * cellHeight);
                g.DrawLine(black, ox + 3 * cellWidth, oy + 1 * cellHeight, ox + 2 * cellWidth, oy + 2 * cellHeight);
            }

            if (bit2Symbol1Btn.Checked)
            {
                g.DrawLine(black, ox + 3 * cellWidth, oy + 1 * cellHeight, ox + 4 * cellWidth, oy + 2 * cellHeight);
                g.DrawLine(black, ox + 4 * cellWidth, oy + 1 * cellHeight, ox + 3 * cellWidth, oy + 2 * cellHeight);
            }

            if (bit3Symbol1Btn.Checked)
            {
                g.DrawLine(black, ox + 4 * cellWidth, oy + 1 * cellHeight, ox + 5 * cellWidth, oy + 2 * cellHeight);
                g.DrawLine(black, ox + 5 * cellWidth, oy + 1 * cellHeight, ox + 4 * cellWidth, oy + 2 * cellHeight);
            }

            if (bit4Symbol1Btn.Checked)
            {
                g.DrawLine(black, ox + 5 * cellWidth, oy + 1 * cellHeight, ox + 6 * cellWidth, oy + 2 * cellHeight);
                g.DrawLine(black, ox + 6 * cellWidth, oy + 1 * cellHeight, ox + 5 * cellWidth, oy + 2 * cellHeight);
            }

            if (bit5Symbol1Btn.Checked)
            {
                g.DrawLine(black, ox + 6 * cellWidth, oy + 1 * cellHeight, ox + 7 * cellWidth, oy + 2 * cellHeight);
                g.DrawLine(black, ox + 7 * cellWidth, oy + 1 * cellHeight, ox + 6 * cellWidth, oy + 2 * cellHeight);
            }

            if (bit6Symbol1Btn.Checked)
            {
                g.DrawLine(black, ox + 7 * cellWidth, oy + 1 * cellHeight, ox + 8 * cellWidth, oy + 2 * cellHeight);
                g.DrawLine(black, ox + 8 * cellWidth, oy + 1 * cellHeight, ox + 7 * cellWidth, oy + 2 * cellHeight);
            }

            if (bit7Symbol1Btn.Checked)
            {
                g.DrawLine(black, ox + 8 * cellWidth, oy + 1 * cellHeight, ox + 9 * cellWidth, oy + 2 * cellHeight);
                g.DrawLine(black, ox + 9 * cellWidth, oy + 1 * cellHeight, ox + 8 * cellWidth, oy + 2 * cellHeight);
            }

            if (bit0Symbol2Btn.Checked)
            {
                g.DrawLine(black, ox + 1 * cellWidth, oy + 2 * cellHeight, ox + 2 * cellWidth, oy + 3 * cellHeight);
                g.DrawLine(black, ox + 2 * cellWidth, oy + 2 * cellHeight, ox + 1 * cellWidth, oy + 3 * cellHeight);
            }

            if (bit1Symbol2Btn.Checked)
            {
                g.DrawLine(black, ox + 2 * cellWidth, oy + 2 * cellHeight, ox + 3 * cellWidth, oy + 3 * cellHeight);
                g.DrawLine(black, ox + 3 * cellWidth, oy + 2 * cellHeight, ox + 2 * cellWidth, oy + 3 * cellHeight);
            }

            if (bit2Symbol2Btn.Checked)
            {
                g.DrawLine(black, ox + 3 * cellWidth, oy + 2 * cellHeight, ox + 4 * cellWidth, oy + 3 * cellHeight);
                g.DrawLine(black, ox + 4 * cellWidth, oy + 2 * cellHeight, ox + 3 * cellWidth, oy + 3 * cellHeight);
            }

            if (bit3Symbol2Btn.Checked)
            {
                g.DrawLine(black, ox + 4 * cellWidth, oy + 2 * cellHeight, ox + 5 * cellWidth, oy + 3 * cellHeight);
                g.DrawLine(black, ox + 5 * cellWidth, oy + 2 * cellHeight, ox + 4 * cellWidth, oy + 3 * cellHeight);
            }

            if (bit4Symbol2Btn.Checked)
            {
                g.DrawLine(black, ox + 5 * cellWidth, oy + 2 * cellHeight, ox + 6 * cellWidth, oy + 3 * cellHeight);
                g.DrawLine(black, ox + 6 * cellWidth, oy + 2 * cellHeight, ox + 5 * cellWidth, oy + 3 * cellHeight);
            }

            if (bit5Symbol2Btn.Checked)
            {
                g.DrawLine(black, ox + 6 * cellWidth, oy + 2 * cellHeight, ox + 7 * cellWidth, oy + 3 * cellHeight);
                g.DrawLine(black, ox + 7 * cellWidth, oy + 2 * cellHeight, ox + 6 * cellWidth, oy + 3 * cellHeight);
            }

            if (bit6Symbol2Btn.Checked)
            {
                g.DrawLine(black, ox + 7 * cellWidth, oy + 2 * cellHeight, ox + 8 * cellWidth, oy + 3 * cellHeight);
                g.DrawLine(black, ox + 8 * cellWidth, oy + 2 * cellHeight, ox + 7 * cellWidth, oy + 3 * cellHeight);
            }

            if (bit7Symbol2Btn.Checked)
            {
                g.DrawLine(black, ox + 8 * cellWidth, oy + 2 * cellHeight, ox + 9 * cellWidth, oy + 3 * cellHeight);
                g.DrawLine(black, ox + 9 * cellWidth, oy + 2 * cellHeight, ox + 8 * cellWidth, oy + 3 * cellHeight);
            }

            black.Dispose();
            blackBrush.Dispose();
        }

        /// <summary>
        /// Rebuilds curveClock as a square wave of nbrSample * NBR_PTS_PER_BIT points that switches
        /// level every 8 points. Setting 9 chooses which level comes first.
        /// </summary>
        public void GenerateCurves()
        {
            LVLogicAnalyserModule module = LVLogicAnalyser.GetApp().Module;
            LVLogicAnalyserSettings mSettings = (LVLogicAnalyserSettings) module.Settings;

            float hAxisMax = (float) module.Settings[4].Value;
            // Setting 9 picks the phase: a value of 1 starts low, and any other value starts high.
            int triggerTransition = (int) module.Settings[9].Value;

            curveClock.ClearData();

            for (int i = 0; i < nbrSample * NBR_PTS_PER_BIT; i++)
            {
                // i * 2 / 16 truncated is i / 8 rounded down, so time counts 8-point blocks; for
                // example, i = 10 gives 1.
                float time = (int) (i * 2.0f / 16.0f);
                float yVal;
                if (triggerTransition == 1)
                {
                    // A block is odd when time / 2 has a fraction. With transition 1, points 0-7
                    // are 0 and points 8-15 are actualTraceHeight, repeating every 16 points.
                    yVal = ((time / 2.0f) != ((int) (time / 2.0f))) ? actualTraceHeight : 0.0f;
                }
                else
                {
                    yVal = ((time / 2.0f) != ((int) (time / 2.0f))) ? 0.0f : actualTraceHeight;
                }


                // The x value is the point index, not a time value.
                curveClock.AddData(i, yVal);
            }
        }

        /// <summary>
        /// Hides the clock curve, all eight bit curves and both symbol curves without clearing
        /// their data, then repaints synchronously. curveBits must hold at least 8 entries and
        /// curveSymbols at least 2.
        /// </summary>
        public void ResetCurves()
        {
            curveClock.DoDraw = false;
            for (int i = 0; i < 8; i++)
            {
                curveBits[i].DoDraw = false;
            }

            for (int i = 0; i < 2; i++)
            {
                curveSymbols[i].DoDraw = false;
            }

            Refresh();
        }

        /// <summary>
        /// Places a vertical grid line at each clock edge of curveClock: rising edges when setting
        /// 6 is 1, falling edges when it is 2, and none for other values. It reads the curve data,
        /// so GenerateCurves must run first for the lines to match the current wave.
        /// </summary>
        public void GenerateClockGrid()
        {
            LVLogicAnalyserModule module = LVLogicAnalyser.GetApp().Module;
            int clockType = (int) module.Settings[6].Value;

            graphicClockGrid.ClearLines();
            // Starts at 1 because each point is compared with the one before it.
            for (int i = 1; i < (nbrSample * NBR_PTS_PER_BIT); i++)
            {
                // Stops early when the curve holds fewer points than nbrSample * NBR_PTS_PER_BIT,
                // for example when it has not been built yet.
                if (i >= curveClock.Data.Count) break;
                if ((curveClock.Data[i].Y > curveClock.Data[i - 1].Y) && (clockType == 1))
                {
                    graphicClockGrid.AddVerticalLine(i);
                }
                else if ((curveClock.Data[i].Y < curveClock.Data[i - 1].Y) && (clockType == 2))
                {
                    graphicClockGrid.AddVerticalLine(i);
                }
            }
        }

        /// <summary>
        /// Sets the bits grid's vertical range and eight horizontal lines, one per bit trace. The
        /// lines shift up by one trace height for each symbol row enabled by settings 7 and 8.
        /// </summary>
        public void GenerateBitsGrid()
        {
            LVLogicAnalyserModule module = LVLogicAnalyser.GetApp().Module;
            LVLogicAnalyserSettings mSettings = (LVLogicAnalyserSettings) module.Settings;

            int s2Checked = (int) module.Settings[8].Value;
            int s1Checked = (int) module.Settings[7].Value;

            // yMaxVal counts the enabled symbol rows, from 0 to 2; any setting value other than 1
            // counts as off.
            int yMaxVal = 0;

            graphicBitsGrid.ClearLines();

            if (s2Checked == 1)
            {
                yMaxVal = yMaxVal + 1;
            }

            if (s1Checked == 1)
            {
                yMaxVal = yMaxVal + 1;
            }

            // For example, with availableTraceHeight 20 and both symbols on, Min = 5 and Max = 5 +
            // 12 * 20 = 245.
            graphicBitsGrid.VerticalAxis.Min = -15 + availableTraceHeight * 1;
            graphicBitsGrid.VerticalAxis.Max = graphicBitsGrid.VerticalAxis.Min + (10 + yMaxVal) * availableTraceHeight;

            for (int i = 0; i < 8; i++)
            {
                // Each line sits 0.49 of a trace height into its slot. With the numbers above, the
                // bit lines run from 5 + 20 * 2.49 = 54.8 to 5 + 20 * 9.49 = 194.8 in steps of 20.
                graphicBitsGrid.AddHorizontalLine(graphicBitsGrid.VerticalAxis.Min + availableTraceHeight * (i + yMaxVal + 0.49f));
            }
        }

        /// <summary>
        /// Rewrites the captions from the language table after the base class has translated. Until
        /// formLoaded is set, it does nothing beyond the base call.
        /// </summary>
        public override void OnTranslate(object paramSender, EventArgs paramEvent)
        {
            base.OnTranslate(paramSender, paramEvent);

            if (formLoaded)
            {
                LVLogicAnalyserModule module = LVLogicAnalyser.GetApp().Module;
                LVLogicAnalyserSettings mSettings = (LVLogicAnalyserSettings) module.Settings;

                // Cursor positions are appended only when setting 3 (cursors) is 1 and bitsString
                // holds data. For example, X at 1.25 and Y at 3.5 give a delta caption ending in "
                // 2.250 ms".
                if ((int) module.Settings[3].Value == 1 && bitsString.Length > 0)
                {
                    cursorXLabel.Text = LVLanguage.GetText("LKEY_98", Assembly.GetExecutingAssembly()) + String.Format(" {0:F3} ms", cursorX.Position);
                    cursorYLabel.Text = LVLanguage.GetText("LKEY_99", Assembly.GetExecutingAssembly()) + String.Format(" {0:F3} ms", cursorY.Position);
                    // Delta is Y minus X, so it goes negative when cursor Y's position is smaller
                    // than cursor X's.
                    cursorDeltaTLabel.Text = LVLanguage.GetText("LKEY_100", Assembly.GetExecutingAssembly()) + String.Format(" {0:F3} ms", cursorY.Position - cursorX.Position);
                }
                else
                {
                    cursorXLabel.Text = LVLanguage.GetText("LKEY_98", Assembly.GetExecutingAssembly());
                    cursorYLabel.Text = LVLanguage.GetText("LKEY_99", Assembly.GetExecutingAssembly());
                    cursorDeltaTLabel.Text = LVLanguage.GetText("LKEY_100", Assembly.GetExecutingAssembly());
                }

                // Settings 11 and 10 hold the trigger channel and slope as enum values. Their
                // translated descriptions follow the fixed prefixes.
                string trig = LVDescGetter.GetTranslateDesc((LVLogicAnalyserSettings.TrigChannel) module.Settings[11].Value);
                string slope = LVDescGetter.GetTranslateDesc((LVLogicAnalyserSettings.TrigSlope) module.Settings[10].Value);
                string triggerString = LVLanguage.GetText("LKEY_18", Assembly.GetExecutingAssembly());
                string slopeString = LVLanguage.GetText("LKEY_20", Assembly.GetExecutingAssembly());

                this.triggerLabel.Text = triggerString + ": " + trig;
                this.slopeLabel.Text = slopeString + ": " + slope;

                clockLabel.Text = LVLanguage.GetText("LKEY_79", Assembly.GetExecutingAssembly());
                bit0Label.Text = LVLanguage.GetText("LKEY_80", Assembly.GetExecutingAssembly());
                bit1Label.Text = LVLanguage.GetText("LKEY_81", Assembly.GetExecutingAssembly());
                bit2Label.Text = LVLanguage.GetText("LKEY_82", Assembly.GetExecutingAssembly());
                bit3Label.Text = LVLanguage.GetText("LKEY_83", Assembly.GetExecutingAssembly());
                bit4Label.Text = LVLanguage.GetText("LKEY_84", Assembly.GetExecutingAssembly());
                bit5Label.Text = LVLanguage.GetText("LKEY_85", Assembly.GetExecutingAssembly());
                bit6Label.Text = LVLanguage.GetText("LKEY_86", Assembly.GetExecutingAssembly());
                bit7Label.Text = LVLanguage.GetText("LKEY_87", Assembly.GetExecutingAssembly());

                s1Label.Text = LVLanguage.GetText("LKEY_88", Assembly.GetExecutingAssembly());
                s2Label.Text = LVLanguage.GetText("LKEY_89", Assembly.GetExecutingAssembly());

                bit7Symbol2Btn.Text = LVLanguage.GetText("LKEY_97", Assembly.GetExecutingAssembly());
                bit6Symbol2Btn.Text = LVLanguage.GetText("LKEY_96", Assembly.GetExecutingAssembly());
                bit5Symbol2Btn.Text = LVLanguage.GetText("LKEY_95", Assembly.GetExecutingAssembly());
                bit4Symbol2Btn.Text = LVLanguage.GetText("LKEY_94", Assembly.GetExecutingAssembly());
                bit3Symbol2Btn.Text = LVLanguage.GetText("LKEY_93", Assembly.GetExecutingAssembly());
                bit2Symbol2Btn.Text = LVLanguage.GetText("LKEY_92", Assembly.GetExecutingAssembly());
                bit1Symbol2Btn.Text = LVLanguage.GetText("LKEY_91", Assembly.GetExecutingAssembly());
                bit0Symbol2Btn.Text = LVLanguage.GetText("LKEY_90", Assembly.GetExecutingAssembly());

                bit7Symbol1Btn.Text = LVLanguage.GetText("LKEY_97", Assembly.GetExecutingAssembly());
                bit6Symbol1Btn.Text = LVLanguage.GetText("LKEY_96", Assembly.GetExecutingAssembly());
                bit5Symbol1Btn.Text = LVLanguage.GetText("LKEY_95", Assembly.GetExecutingAssembly());
                bit4Symbol1Btn.Text = LVLanguage.GetText("LKEY_94", Assembly.GetExecutingAssembly());
                bit3Symbol1Btn.Text = LVLanguage.GetText("LKEY_93", Assembly.GetExecutingAssembly());
                bit2Symbol1Btn.Text = LVLanguage.GetText("LKEY_92", Assembly.GetExecutingAssembly());
                bit1Symbol1Btn.Text = LVLanguage.GetText("LKEY_91", Assembly.GetExecutingAssembly());
                bit0Symbol1Btn.Text = LVLanguage.GetText("LKEY_90", Assembly.GetExecutingAssembly());

                symbol2Label.Text = LVLanguage.GetText("LKEY_102", Assembly.GetExecutingAssembly());
                symbol1Label.Text = LVLanguage.GetText("LKEY_101", Assembly.GetExecutingAssembly());

                xLabel.Text = LVLanguage.GetText("LKEY_103", Assembly.GetExecutingAssembly());
                yLabel.Text = LVLanguage.GetText("LKEY_104", Assembly.GetExecutingAssembly());

                // Repaints so the new captions show at once.
                Refresh();
            }
        }

        /// <summary>
        /// When called with disposing true, releases the designer components and then lets the base
        /// class release its own resources. When disposing is false, only the base runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Event to manage the change of a setting.
        /// </summary>
        /// <param name="sender">Object that raise the event.</param>
        /// <param name="e">Arguments about the event.</param>
        protected void OnSettingsChanged(object sender, EventArgs e)
        {
            // The sender is cast to LVSetting and dispatched on its Id; ids outside 1 to 11 are
            // ignored.
            LVLogicAnalyserSettings mSettings = (LVLogicAnalyserSettings) LVLogicAnalyser.GetApp().Module.Settings;
            switch (((LVSetting) sender).Id)
            {
                case 1:
                    // Case 1 stores the time per sample, and curve points per unit of axis time
                    // are 16 / timePerSample. For example, an axis max of 10 with timePerSample 2
                    // gives curveHAxis.Max = 80.
                    timePerSample = (float) (((LVSetting) sender).Value);
                    float hMax = (float) (mSettings[4].Value);

                    curveHAxis.Min = 0;
                    curveHAxis.Max = hMax * 16 / timePerSample;
                    graphicHAxis.Max = hMax; 
                    graphicHAxis.Min = 0;

                    // The scroll range covers the whole capture, nbrSample * timePerSample, less
                    // one; for example, 100 samples at 2 gives 199. The position then resets to 0.
                    SetMaxScrollThreadSafe((int) (nbrSample * timePerSample - 1));
                    SetScrollThreadSafe(0);
                    RefreshThreadSafe();
                    break;
                case 2:
                    // The value is only stored here. The axes and scroll range pick it up on the
                    // next case 1 or case 4 change.
                    nbrSample = (int) (((LVSetting) sender).Value);
                    break;
                case 3: //Cursors
                    // Both cursors follow one flag: a value of 1 shows them, and anything else
                    // hides them.
                    cursorX.DoDraw = ((int) (((LVSetting) sender).Value) == 1);
                    cursorY.DoDraw = ((int) (((LVSetting) sender).Value) == 1);

                    RefreshThreadSafe();
                    break;
                case 4: //Horizontal Axis
                    // Uses the same points conversion as case 1 with the timePerSample already
                    // stored, so a later case 1 change recomputes it.
                    curveHAxis.Max = ((float) (((LVSetting) sender).Value) * 16) / timePerSample;
                    curveHAxis.Min = 0;

                    graphicHAxis.Max = (float) (((LVSetting) sender).Value);
                    graphicHAxis.Min = 0;

                    // Picks the tick spacing by span, and each band's DivInOtherAxis is 24 times
                    // its spacing. For example, a span of 25 falls in the <= 40 band and gets
                    // spacing 4 and 96.
                    if ((float) (((LVSetting) sender).Value) <= 1.0f)
                    {
                        graphicHAxis.Spacing = 0.5f;
                        graphicHAxis.DivInOtherAxis = 12;
                    }
                    else if ((float) (((LVSetting) sender).Value) <= 10.0f)
                    {
                        graphicHAxis.Spacing = 1;
                        graphicHAxis.DivInOtherAxis = 24;
                    }
                    else if ((float) (((LVSetting) sender).Value) <= 20.0f)
                    {
                        graphicHAxis.Spacing = 2;
                        graphicHAxis.DivInOtherAxis = 48;
                    }
                    else if ((float) (((LVSetting) sender).Value) <= 40.0f)
                    {
                        graphicHAxis.Spacing = 4;
                        graphicHAxis.DivInOtherAxis = 96;
                    }
                    else if ((float) (((LVSetting) sender).Value) <= 50.0f)
                    {
                        graphicHAxis.Spacing = 5;
                        graphicHAxis.DivInOtherAxis = 120;
                    }
                    else if ((float) (((LVSetting) sender).Value) <= 150.0f)
                    {
                        graphicHAxis.Spacing = 10;
                        graphicHAxis.DivInOtherAxis = 240;
                    }
                    else
                    {
                        graphicHAxis.Spacing = 20;
                        graphicHAxis.DivInOtherAxis = 480;
                    } scrollBar.LargeChange = (int) ((float) (((LVSetting) sender).Value));
                    // The scrollbar's large step has just been set to the span truncated to an
                    // int, which is 0 for spans under 1. The scroll range and position then reset
                    // as in case 1.
                    SetMaxScrollThreadSafe((int) (nbrSample * timePerSample - 1));
                    SetScrollThreadSafe(0);
                    RefreshThreadSafe();
                    break;
                case 5: //Vertical Axis
                    // The grid lines are regenerated before the grid is shown, so they match the
                    // current symbol settings and trace height.
                    if ((int) (((LVSetting) sender).Value) == 1)
                    {
                        GenerateBitsGrid();
                        graphicBitsGrid.DoDrawGrid = true;
                    }
                    else
                    {
                        graphicBitsGrid.DoDrawGrid = false;
                    }

                    RefreshThreadSafe();
                    break;
                case 6:
                    // Any non-zero value shows the clock grid, but GenerateClockGrid adds lines
                    // only for 1 and 2.
                    if ((int) (((LVSetting) sender).Value) != 0)
                    {
                        graphicClockGrid.DoDrawGrid = true;
                        GenerateClockGrid();
                    }
                    else
                    {
                        graphicClockGrid.DoDrawGrid = false;
                    }

                    RefreshThreadSafe();
                    break;
                case 7: //Symbol 1
                    // Setting 7 toggles curveSymbols[1] and the s2 labels, while setting 8 toggles
                    // curveSymbols[0] and the s1 labels. GenerateBitsGrid then re-reads both
                    // settings to shift the bit lines.
                    curveSymbols[1].DoDraw = ((int) (((LVSetting) sender).Value) == 1);
                    SetS2ThreadSafe(((int) (((LVSetting) sender).Value) == 1));
                    SetS2XThreadSafe(((int) (((LVSetting) sender).Value) == 1));
                    SetS2YThreadSafe(((int) (((LVSetting) sender).Value) == 1));
                    ChangeSymbolVisibility();
                    GenerateBitsGrid();
                    RefreshThreadSafe();
                    break;
                case 8: // Symbol 2
                    curveSymbols[0].DoDraw = ((int) (((LVSetting) sender).Value) == 1);
                    SetS1ThreadSafe(((int) (((LVSetting) sender).Value) == 1));
                    SetS1XThreadSafe(((int) (((LVSetting) sender).Value) == 1));
                    SetS1YThreadSafe(((int) (((LVSetting) sender).Value) == 1));
                    ChangeSymbolVisibility();
                    GenerateBitsGrid();
                    RefreshThreadSafe();
                    break;
                case 9: //Trigger transition
                    // Setting 9 needs no immediate action here; GenerateCurves reads it when the
                    // clock curve is rebuilt.
                    break;
                case 10://Trigger Slope
                    // Slope and channel changes both recompute trigger data through UpdateTrigData
                    // before repainting.
                    UpdateTrigData();
                    RefreshThreadSafe();
                    break;
                case 11://Trigger Channel
                    UpdateTrigData();
                    RefreshThreadSafe();
                    break;
            }
        }

        /// <summary>
        /// Sets s1Label's visibility from any thread. Off the UI thread, it queues a call to itself
        /// with BeginInvoke and returns at once, and the queued call takes the else branch on the
        /// UI thread. Any exception is caught and dropped, so the caller sees no error.
        /// </summary>
        public void SetS1ThreadSafe(bool val)
        {
            try
            {
                if (s1Label.InvokeRequired)
                {
                    SetBoolCallback d = new SetBoolCallback(SetS1ThreadSafe);
                    this.BeginInvoke(d, new object[] {val});
                }
                else
                {
                    s1Label.Visible = val;
                }
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// Follows the same queue-or-set pattern as SetS1ThreadSafe, for s1XLabel.
        /// </summary>
        public void SetS1XThreadSafe(bool val)
        {
            try
            {
                if (s1XLabel.InvokeRequired)
                {
                    SetBoolCallback d = new SetBoolCallback(SetS1XThreadSafe);
                    this.BeginInvoke(d, new object[] {val});
                }
                else
                {
                    s1XLabel.Visible = val;
                }
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// Follows the same queue-or-set pattern as SetS1ThreadSafe, for s1YLabel.
        /// </summary>
        public void SetS1YThreadSafe(bool val)
        {
            try
            {
                if (s1YLabel.InvokeRequired)
                {
                    SetBoolCallback d = new SetBoolCallback(SetS1YThreadSafe);
                    this.BeginInvoke(d, new object[] {val});
                }
                else
                {
                    s1YLabel.Visible = val;
                }
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// Follows the same queue-or-set pattern as SetS1ThreadSafe, for s2Label.
        /// </summary>
        public void SetS2ThreadSafe(bool val)
        {
            try
            {
                if (s2Label.InvokeRequired)
                {
                    SetBoolCallback d = new SetBoolCallback(SetS2ThreadSafe);
                    this.BeginInvoke(d, new object[] {val});
                }
                else
                {
                    s2Label.Visible = val;
                }
            }
            catch (Exception e)
            {
            }
        }
    }
}
