/*
 * Prints the oscilloscope view and its measurement table, and gives other code read access to the
 * on-screen readings. PrintScopeGraphicPanel changes the colors of the graphic items and curves
 * that are fields of this panel to black, with white label text. It then has graphicPanel print
 * onto the page, and afterwards sets those colors back from the module's color settings. PrintData
 * draws a ruled grid with the cursor, RMS, average and frequency label texts, followed by three
 * description lines. DoAutoScale writes the scales chosen by SelectOptimalScale into module
 * settings. The properties expose label texts and point counts.
 */
namespace RaltaLia.Instruments.LVScope {
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;
    using RaltaLia.Localization;
    using RaltaLia.Windows.Forms;
    public partial class LVScopeGraphicPanel : DockContent, ITranslatableContainer {
        /// <summary>
        /// Prints the graph area into the page rectangle given by offset and dims. The item and
        /// curve fields recolored here are the same objects the panel draws on screen, so the steps
        /// must run in order: set print colors, print, then set colors again from settings. If the
        /// last step is skipped, the on-screen view keeps the print colors.
        /// </summary>
        public void PrintScopeGraphicPanel(System.Drawing.Printing.PrintPageEventArgs e, Point offset, Size dims) {
            // The settings object is only read after printing, in the second half of the method.
            LVScopeColorSettings settings = LVScope.GetApp().Module.ColorSettings;
            // Grid background, border and lines all become black for the printout.
            graphicGrid.BackgroundColor = Color.Black;
            graphicGrid.BorderColor = Color.Black;
            graphicGrid.ItemColor = Color.Black;
            graphicHAxis.ItemColor = Color.Black;
            graphicVAxis.ItemColor = Color.Black;
            graphicTrigLevel.ItemColor = Color.Black;
            graphicPosTrace[0].ItemColor = Color.Black;
            // Each trace position marker gets a black item color and white text, and the math and
            // external markers below follow the same pattern.
            graphicPosTrace[0].TextColor = Color.White;
            graphicPosTrace[1].ItemColor = Color.Black;
            graphicPosTrace[1].TextColor = Color.White;
            graphicPosTraceM1[0].ItemColor = Color.Black;
            graphicPosTraceM1[0].TextColor = Color.White;
            graphicPosTraceM1[1].ItemColor = Color.Black;
            graphicPosTraceM1[1].TextColor = Color.White;
            graphicPosTraceM2[0].ItemColor = Color.Black;
            graphicPosTraceM2[0].TextColor = Color.White;
            graphicPosTraceM2[1].ItemColor = Color.Black;
            graphicPosTraceM2[1].TextColor = Color.White;
            graphicPosTraceMath.ItemColor = Color.Black;
            graphicPosTraceMath.TextColor = Color.White;
            graphicPosTraceExt.ItemColor = Color.Black;
            graphicPosTraceExt.TextColor = Color.White;
            // Position cursors have only an item color to change; no text color is set for them.
            posTraceCursor[0].ItemColor = Color.Black;
            posTraceCursor[1].ItemColor = Color.Black;
            posTraceCursorM1[0].ItemColor = Color.Black;
            posTraceCursorM1[1].ItemColor = Color.Black;
            posTraceCursorM2[0].ItemColor = Color.Black;
            posTraceCursorM2[1].ItemColor = Color.Black;
            posTraceCursorMath.ItemColor = Color.Black;
            posTraceCursorExt.ItemColor = Color.Black;
            xCursor.ItemColor = Color.Black;
            trigDelayCursor.ItemColor = Color.Black;
            trigLevelCursor.ItemColor = Color.Black;
            graphicXCursor.ItemColor = Color.Black;
            graphicTrigDelay.ItemColor = Color.Black;
            graphicXCursor.TextColor = Color.White;
            graphicTrigDelay.TextColor = Color.White;
            // Persistence slots can be null, so every slot is checked before use. Only channel 0,
            // channel 1 and XY curves are kept per slot; the memory, math and external curves
            // below are single objects.
            for (int i = 0; i < NBR_TRACE_MAX_PERSISTENCE; i++) {
                // Both ItemColor and DotColor are set, so the trace prints black whether it is
                // drawn as lines or dots.
                if (CurveCh(0)[i] != null) CurveCh(0)[i].ItemColor = Color.Black;
                if (CurveCh(0)[i] != null) CurveCh(0)[i].DotColor = Color.Black;
                if (CurveCh(1)[i] != null) CurveCh(1)[i].ItemColor = Color.Black;
                if (CurveCh(1)[i] != null) CurveCh(1)[i].DotColor = Color.Black;
                if (curveXY[i] != null) curveXY[i].ItemColor = Color.Black;
                if (curveXY[i] != null) curveXY[i].DotColor = Color.Black;
            }
            curveExt.ItemColor = Color.Black;
            curveExt.DotColor = Color.Black;
            curveM1Ch[0].ItemColor = Color.Black;
            curveM1Ch[0].DotColor = Color.Black;
            curveM1Ch[1].ItemColor = Color.Black;
            curveM1Ch[1].DotColor = Color.Black;
            curveM2Ch[0].ItemColor = Color.Black;
            curveM2Ch[0].DotColor = Color.Black;
            curveM2Ch[1].ItemColor = Color.Black;
            curveM2Ch[1].DotColor = Color.Black;
            curveMath.ItemColor = Color.Black;
            curveMath.DotColor = Color.Black;
            verticalCursor1.ItemColor = Color.Black;
            verticalCursor2.ItemColor = Color.Black;
            horizontalCursor1.ItemColor = Color.Black;
            horizontalCursor2.ItemColor = Color.Black;
            // Clears any transform left on the page Graphics, so offset and dims are taken in the
            // page's own coordinates and not scaled or moved.
            e.Graphics.ResetTransform();
            // All drawing for the printout happens in this one call, while every item still holds
            // its print color.
            this.graphicPanel.Print(e.Graphics, offset, dims);
            // From here the colors come from the module settings. Each Value is cast to Color, so
            // a setting that holds anything other than a Color throws InvalidCastException. The
            // grid border uses AxisColor, not a color of its own.
            graphicGrid.BackgroundColor = (Color)settings[LVScopeColorSettings.Setting.BackgroundColor].Value;
            graphicGrid.BorderColor = (Color)settings[LVScopeColorSettings.Setting.AxisColor].Value;
            graphicGrid.ItemColor = (Color)settings[LVScopeColorSettings.Setting.GridColor].Value;
            graphicHAxis.ItemColor = (Color)settings[LVScopeColorSettings.Setting.AxisColor].Value;
            graphicVAxis.ItemColor = (Color)settings[LVScopeColorSettings.Setting.AxisColor].Value;
            graphicTrigLevel.ItemColor = (Color)settings[LVScopeColorSettings.Setting.AxisColor].Value;
            // Position markers take the same setting as their curve: LastAcquisition1/2 for
            // channels 0 and 1, then Memory1, Memory2, Math and Ext.
            graphicPosTrace[0].ItemColor = (Color)settings[LVScopeColorSettings.Setting.LastAcquisition1Color].Value;
            graphicPosTrace[1].ItemColor = (Color)settings[LVScopeColorSettings.Setting.LastAcquisition2Color].Value;
            graphicPosTraceM1[0].ItemColor = (Color)settings[LVScopeColorSettings.Setting.Memory1Ch1Color].Value;
            graphicPosTraceM1[1].ItemColor = (Color)settings[LVScopeColorSettings.Setting.Memory1Ch2Color].Value;
            graphicPosTraceM2[0].ItemColor = (Color)settings[LVScopeColorSettings.Setting.Memory2Ch1Color].Value;
            graphicPosTraceM2[1].ItemColor = (Color)settings[LVScopeColorSettings.Setting.Memory2Ch2Color].Value;
            graphicPosTraceMath.ItemColor = (Color)settings[LVScopeColorSettings.Setting.MathColor].Value;
            graphicPosTraceExt.ItemColor = (Color)settings[LVScopeColorSettings.Setting.ExtColor].Value;
            // Text colors are set to the fixed value black, not read from settings. This line also
            // covers graphicTrigLevel, whose text color the print step leaves unchanged.
            graphicTrigLevel.TextColor = Color.Black;
            graphicPosTrace[0].TextColor = Color.Black;
            graphicPosTrace[1].TextColor = Color.Black;
            graphicPosTraceM1[0].TextColor = Color.Black;
            graphicPosTraceM1[1].TextColor = Color.Black;
            graphicPosTraceM2[0].TextColor = Color.Black;
            graphicPosTraceM2[1].TextColor = Color.Black;
            graphicPosTraceMath.TextColor = Color.Black;
            graphicPosTraceExt.TextColor = Color.Black;
            posTraceCursor[0].ItemColor = (Color)settings[LVScopeColorSettings.Setting.LastAcquisition1Color].Value;
            posTraceCursor[1].ItemColor = (Color)settings[LVScopeColorSettings.Setting.LastAcquisition2Color].Value;
            posTraceCursorM1[0].ItemColor = (Color)settings[LVScopeColorSettings.Setting.Memory1Ch1Color].Value;
            posTraceCursorM1[1].ItemColor = (Color)settings[LVScopeColorSettings.Setting.Memory1Ch2Color].Value;
            posTraceCursorM2[0].ItemColor = (Color)settings[LVScopeColorSettings.Setting.Memory2Ch1Color].Value;
            posTraceCursorM2[1].ItemColor = (Color)settings[LVScopeColorSettings.Setting.Memory2Ch2Color].Value;
            posTraceCursorMath.ItemColor = (Color)settings[LVScopeColorSettings.Setting.MathColor].Value;
            posTraceCursorExt.ItemColor = (Color)settings[LVScopeColorSettings.Setting.ExtColor].Value;
            // Both x cursor items use the channel 1 acquisition color. The trigger delay and level
            // items use the axis color.
            xCursor.ItemColor = (Color)settings[LVScopeColorSettings.Setting.LastAcquisition1Color].Value;
            trigDelayCursor.ItemColor = (Color)settings[LVScopeColorSettings.Setting.AxisColor].Value;
            trigLevelCursor.ItemColor = (Color)settings[LVScopeColorSettings.Setting.AxisColor].Value;
            graphicXCursor.ItemColor = (Color)settings[LVScopeColorSettings.Setting.LastAcquisition1Color].Value;
            graphicTrigDelay.ItemColor = (Color)settings[LVScopeColorSettings.Setting.AxisColor].Value;
            graphicXCursor.TextColor = Color.Black;
            graphicTrigDelay.TextColor = Color.Black;
            // Same null-checked slot loop as before printing. Channel 0 slots map to
            // LastAcquisition1Color, channel 1 slots to LastAcquisition2Color, and XY slots to
            // XYColor.
            for (int i = 0; i < NBR_TRACE_MAX_PERSISTENCE; i++) {
                if (CurveCh(0)[i] != null) CurveCh(0)[i].ItemColor = (Color)settings[LVScopeColorSettings.Setting.LastAcquisition1Color].Value;
                if (CurveCh(0)[i] != null) CurveCh(0)[i].DotColor = (Color)settings[LVScopeColorSettings.Setting.LastAcquisition1Color].Value;
                if (CurveCh(1)[i] != null) CurveCh(1)[i].ItemColor = (Color)settings[LVScopeColorSettings.Setting.LastAcquisition2Color].Value;
                if (CurveCh(1)[i] != null) CurveCh(1)[i].DotColor = (Color)settings[LVScopeColorSettings.Setting.LastAcquisition2Color].Value;
                if (curveXY[i] != null) curveXY[i].ItemColor = (Color)settings[LVScopeColorSettings.Setting.XYColor].Value;
                if (curveXY[i] != null) curveXY[i].DotColor = (Color)settings[LVScopeColorSettings.Setting.XYColor].Value;
            }
            curveExt.ItemColor = (Color)settings[LVScopeColorSettings.Setting.ExtColor].Value;
            curveExt.DotColor = (Color)settings[LVScopeColorSettings.Setting.ExtColor].Value;
            curveM1Ch[0].ItemColor = (Color)settings[LVScopeColorSettings.Setting.Memory1Ch1Color].Value;
            curveM1Ch[0].DotColor = (Color)settings[LVScopeColorSettings.Setting.Memory1Ch1Color].Value;
            curveM1Ch[1].ItemColor = (Color)settings[LVScopeColorSettings.Setting.Memory1Ch2Color].Value;
            curveM1Ch[1].DotColor = (Color)settings[LVScopeColorSettings.Setting.Memory1Ch2Color].Value;
            curveM2Ch[0].ItemColor = (Color)settings[LVScopeColorSettings.Setting.Memory2Ch1Color].Value;
            curveM2Ch[0].DotColor = (Color)settings[LVScopeColorSettings.Setting.Memory2Ch1Color].Value;
            curveM2Ch[1].ItemColor = (Color)settings[LVScopeColorSettings.Setting.Memory2Ch2Color].Value;
            curveM2Ch[1].DotColor = (Color)settings[LVScopeColorSettings.Setting.Memory2Ch2Color].Value;
            curveMath.ItemColor = (Color)settings[LVScopeColorSettings.Setting.MathColor].Value;
            curveMath.DotColor = (Color)settings[LVScopeColorSettings.Setting.MathColor].Value;
            curveExt.ItemColor = (Color)settings[LVScopeColorSettings.Setting.ExtColor].Value;
            curveExt.DotColor = (Color)settings[LVScopeColorSettings.Setting.ExtColor].Value;
            // Cursor 1 and cursor 2 each use one setting for both the vertical and horizontal
            // line.
            verticalCursor1.ItemColor = (Color)settings[LVScopeColorSettings.Setting.Cursor1Color].Value;
            verticalCursor2.ItemColor = (Color)settings[LVScopeColorSettings.Setting.Cursor2Color].Value;
            horizontalCursor1.ItemColor = (Color)settings[LVScopeColorSettings.Setting.Cursor1Color].Value;
            horizontalCursor2.ItemColor = (Color)settings[LVScopeColorSettings.Setting.Cursor2Color].Value;
        }
        /// <summary>
        /// Draws the measurement table with its top-left corner at offset, in the units of g. Cells
        /// are 90 wide and 33 high. Text sits 9 units in from each cell's left edge and 8 down from
        /// its top. Column 0 holds row titles, columns 1 to 6 hold Curs1, Curs2, Diff, RMS, AVG and
        /// Freq, and rows 1 to 3 hold Ch1, Ch2 and Time.
        /// </summary>
        public void PrintData(Graphics g, Point offset) {
            int left = offset.X;
            int top = offset.Y;
            int gap = 9;
            // offsetX equals colWidth and gapY equals rowHeight. This keeps each string inside its
            // ruled cell, so change these pairs together.
            int offsetX = 90;
            int offsetY = 8;
            int gapY = 33;
            int colWidth = 90;
            int rowHeight = 33;
            SolidBrush brush = new SolidBrush(Color.Black);
            Pen pen = new Pen(Color.Black);
            // Both fonts are 12-point in GraphicsUnit.Point, so their size on the page follows the
            // page's resolution and does not depend on colWidth. Long label text can run past a
            // 90-unit cell.
            Font textFont1 = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, ((System.Byte)(0)));
            Font textFont2 = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(0)));
            // Four full-width rules at top, +33, +66 and +99 span 7 columns (630 units). Example:
            // with offset (50, 100), the rules run from x=50 to x=680 at y=100, 133, 166 and 199.
            g.DrawLine(pen, left, top, left + 7 * colWidth, top);
            g.DrawLine(pen, left, top + rowHeight, left + 7 * colWidth, top + rowHeight);
            g.DrawLine(pen, left, top + 2 * rowHeight, left + 7 * colWidth, top + 2 * rowHeight);
            g.DrawLine(pen, left, top + 3 * rowHeight, left + 7 * colWidth, top + 3 * rowHeight);
            // The bottom rule at +132 spans only 4 columns (360 units), because the Time row fills
            // just its title, Curs1, Curs2 and Diff cells.
            g.DrawLine(pen, left, top + 4 * rowHeight, left + 4 * colWidth, top + 4 * rowHeight);
            // The five vertical rules at columns 0 to 4 reach down to +132, so they close the Time
            // row. The three at columns 5 to 7 stop at +99, below the Ch2 row.
            g.DrawLine(pen, left, top, left, top + 4 * rowHeight);
            g.DrawLine(pen, left + colWidth, top, left + colWidth, top + 4 * rowHeight);
            g.DrawLine(pen, left + 2 * colWidth, top, left + 2 * colWidth, top + 4 * rowHeight);
            g.DrawLine(pen, left + 3 * colWidth, top, left + 3 * colWidth, top + 4 * rowHeight);
            g.DrawLine(pen, left + 4 * colWidth, top, left + 4 * colWidth, top + 4 * rowHeight);
            g.DrawLine(pen, left + 5 * colWidth, top, left + 5 * colWidth, top + 3 * rowHeight);
            g.DrawLine(pen, left + 6 * colWidth, top, left + 6 * colWidth, top + 3 * rowHeight);
            g.DrawLine(pen, left + 7 * colWidth, top, left + 7 * colWidth, top + 3 * rowHeight);
            // The header row has no text in column 0. Headers start at column 1, at x = left + 9 +
            // k*90; for example, the Freq header at k=6 lands at left+549.
            g.DrawString(labelCurs1Title.Text, textFont2, brush, (left + gap) + offsetX, top + offsetY);
            g.DrawString(labelCurs2Title.Text, textFont2, brush, (left + gap) + 2 * offsetX, top + offsetY);
            g.DrawString(labelDiffTitle.Text, textFont2, brush, (left + gap) + 3 * offsetX, top + offsetY);
            g.DrawString(labelRMSTitle.Text, textFont2, brush, (left + gap) + 4 * offsetX, top + offsetY);
            g.DrawString(labelAVGTitle.Text, textFont2, brush, (left + gap) + 5 * offsetX, top + offsetY);
            g.DrawString(labelFreqTitle.Text, textFont2, brush, (left + gap) + 6 * offsetX, top + offsetY);
            // Row titles are bold and values regular. The y position for row r is top + 8 + r*33,
            // so this Ch1 row is at top+41.
            g.DrawString(labelCh1Title.Text, textFont2, brush, left + gap, (top + offsetY) + gapY);
            g.DrawString(labelCh1C1.Text, textFont1, brush, (left + gap) + offsetX, (top + offsetY) + gapY);
            g.DrawString(labelCh1C2.Text, textFont1, brush, (left + gap) + 2 * offsetX, (top + offsetY) + gapY);
            g.DrawString(labelCh1Diff.Text, textFont1, brush, (left + gap) + 3 * offsetX, (top + offsetY) + gapY);
            g.DrawString(labelCh1RMS.Text, textFont1, brush, (left + gap) + 4 * offsetX, (top + offsetY) + gapY);
            g.DrawString(labelCh1AVG.Text, textFont1, brush, (left + gap) + 5 * offsetX, (top + offsetY) + gapY);
            g.DrawString(labelCh1Freq.Text, textFont1, brush, (left + gap) + 6 * offsetX, (top + offsetY) + gapY);
            g.DrawString(labelCh2Title.Text, textFont2, brush, left + gap, (top + offsetY) + 2 * gapY);
            g.DrawString(labelCh2C1.Text, textFont1, brush, (left + gap) + offsetX, (top + offsetY) + 2 * gapY);
            g.DrawString(labelCh2C2.Text, textFont1, brush, (left + gap) + 2 * offsetX, (top + offsetY) + 2 * gapY);
            g.DrawString(labelCh2Diff.Text, textFont1, brush, (left + gap) + 3 * offsetX, (top + offsetY) + 2 * gapY);
            g.DrawString(labelCh2RMS.Text, textFont1, brush, (left + gap) + 4 * offsetX, (top + offsetY) + 2 * gapY);
            g.DrawString(labelCh2AVG.Text, textFont1, brush, (left + gap) + 5 * offsetX, (top + offsetY) + 2 * gapY);
            g.DrawString(labelCh2Freq.Text, textFont1, brush, (left + gap) + 6 * offsetX, (top + offsetY) + 2 * gapY);
            // The Time row fills only columns 0 to 3; no RMS, AVG or Freq value is drawn for it.
            g.DrawString(labelTimeTitle.Text, textFont2, brush, left + gap, (top + offsetY) + 3 * gapY);
            g.DrawString(labelTimeC1.Text, textFont1, brush, (left + gap) + offsetX, (top + offsetY) + 3 * gapY);
            g.DrawString(labelTimeC2.Text, textFont1, brush, (left + gap) + 2 * offsetX, (top + offsetY) + 3 * gapY);
            g.DrawString(labelTimeDiff.Text, textFont1, brush, (left + gap) + 3 * offsetX, (top + offsetY) + 3 * gapY);
            // The three description lines at r = 4, 5 and 6 (top+140, top+173, top+206) sit below
            // the ruled grid and are not boxed.
            g.DrawString(labelTimeBaseDesc.Text, textFont1, brush, left + gap, (top + offsetY) + 4 * gapY);
            g.DrawString(labelCh1Desc.Text, textFont1, brush, left + gap, (top + offsetY) + 5 * gapY);
            g.DrawString(labelCh2Desc.Text, textFont1, brush, left + gap, (top + offsetY) + 6 * gapY);
            // Pen and brush are created in this method and disposed here after the last draw call.
            pen.Dispose();
            brush.Dispose();
        }
        /// <summary>
        /// Runs SelectOptimalScale for three setting slots and stores each result as an
        /// LVScopeSettings.Scale. Because the method is virtual, a derived panel can replace it.
        /// The values go straight into module.Settings, so they take effect through the settings
        /// object and not through this panel.
        /// </summary>
        public virtual void DoAutoScale() {
            int s;
            LVScopeModule module = LVScope.GetApp().Module;
            // Settings[16].Value is unboxed to int. Zero selects SelectOptimalScale(0) for slot 2;
            // any other value selects SelectOptimalScale(3).
            if ((int)module.Settings[16].Value == 0) {
                s = SelectOptimalScale(0);
            } else {
                s = SelectOptimalScale(3);
            }
            // The int from SelectOptimalScale is cast to the Scale enum without a range check, so
            // any int is stored even if it names no defined member.
            module.Settings[2].Value = (LVScopeSettings.Scale)s;
            // Slots 8 and 12 do not depend on Settings[16]; they always use arguments 1 and 2.
            s = SelectOptimalScale(1);
            module.Settings[8].Value = (LVScopeSettings.Scale)s;
            s = SelectOptimalScale(2);
            module.Settings[12].Value = (LVScopeSettings.Scale)s;
        }
        /// <summary>
        /// Gets the text label ch 1 c1.
        /// </summary>
        /// <value>The text label ch 1 c1.</value>
        public string TextLabelCh1C1 {
            get {
                // Returns the label's current text as shown on screen. PrintData draws the same
                // string in the Ch1 row, Curs1 column.
                return this.labelCh1C1.Text;
            }
        }
        /// <summary>
        /// Gets the text label ch 1 c2.
        /// </summary>
        /// <value>The text label ch 1 c2.</value>
        public string TextLabelCh1C2 {
            get {
                // The text comes straight from the label, so it reflects the last value written to
                // the screen.
                return this.labelCh1C2.Text;
            }
        }
        /// <summary>
        /// Gets the text label ch 1 diff.
        /// </summary>
        /// <value>The text label ch 1 diff.</value>
        public string TextLabelCh1Diff {
            get {
                // Matches the Ch1 row, Diff column of the printed table.
                return this.labelCh1Diff.Text;
            }
        }
        /// <summary>
        /// Gets the text label ch 1 rms.
        /// </summary>
        /// <value>The text label ch 1 rms.</value>
        public string TextLabelCh1RMS {
            get {
                // Matches the Ch1 row, RMS column of the printed table.
                return this.labelCh1RMS.Text;
            }
        }
        /// <summary>
        /// Gets the text label ch 1 AVG.
        /// </summary>
        /// <value>The text label ch 1 AVG.</value>
        public string TextLabelCh1AVG {
            get {
                // Matches the Ch1 row, AVG column of the printed table.
                return this.labelCh1AVG.Text;
            }
        }
        /// <summary>
        /// Gets the text label ch 1 freq.
        /// </summary>
        /// <value>The text label ch 1 freq.</value>
        public string TextLabelCh1Freq {
            get {
                // Matches the Ch1 row, Freq column of the printed table.
                return this.labelCh1Freq.Text;
            }
        }
        /// <summary>
        /// Gets the text label ch 2 c1.
        /// </summary>
        /// <value>The text label ch 2 c1.</value>
        public string TextLabelCh2C1 {
            get {
                // The channel 2 getters read the labels drawn in the second data row of PrintData.
                return this.labelCh2C1.Text;
            }
        }
        /// <summary>
        /// Gets the text label ch 2 c2.
        /// </summary>
        /// <value>The text label ch 2 c2.</value>
        public string TextLabelCh2C2 {
            get {
                // Matches the Ch2 row, Curs2 column.
                return this.labelCh2C2.Text;
            }
        }
        /// <summary>
        /// Gets the text label ch 2 diff.
        /// </summary>
        /// <value>The text label ch 2 diff.</value>
        public string TextLabelCh2Diff {
            get {
                // Matches the Ch2 row, Diff column.
                return this.labelCh2Diff.Text;
            }
        }
        /// <summary>
        /// Gets the text label ch 2 rms.
        /// </summary>
        /// <value>The text label ch 2 rms.</value>
        public string TextLabelCh2RMS {
            get {
                // Matches the Ch2 row, RMS column.
                return this.labelCh2RMS.Text;
            }
        }
        /// <summary>
        /// Gets the text label ch 2 AVG.
        /// </summary>
        /// <value>The text label ch 2 AVG.</value>
        public string TextLabelCh2AVG {
            get {
                // Matches the Ch2 row, AVG column.
                return this.labelCh2AVG.Text;
            }
        }
        /// <summary>
        /// Gets the text label ch 2 freq.
        /// </summary>
        /// <value>The text label ch 2 freq.</value>
        public string TextLabelCh2Freq {
            get {
                // Matches the Ch2 row, Freq column.
                return this.labelCh2Freq.Text;
            }
        }
        /// <summary>
        /// Gets the text label time c1.
        /// </summary>
        /// <value>The text label time c1.</value>
        public string TextLabelTimeC1 {
            get {
                // The time getters read the third data row, which has only the Curs1, Curs2 and
                // Diff values.
                return this.labelTimeC1.Text;
            }
        }
        /// <summary>
        /// Gets the text label time c2.
        /// </summary>
        /// <value>The text label time c2.</value>
        public string TextLabelTimeC2 {
            get {
                // Matches the Time row, Curs2 column.
                return this.labelTimeC2.Text;
            }
        }
        /// <summary>
        /// Gets the text label time diff.
        /// </summary>
        /// <value>The text label time diff.</value>
        public string TextLabelTimeDiff {
            get {
                // Matches the Time row, Diff column.
                return this.labelTimeDiff.Text;
            }
        }
        /// <summary>
        /// Sets the NBR displayed points.
        /// </summary>
        /// <value>The NBR displayed points.</value>
        public int NbrDisplayedPoints {
            set {
                // Write-only property: there is no getter, so the stored count cannot be read back
                // through it. The value is stored as given, with no check for zero or negative
                // numbers.
                this.nbrDisplayedPoints = value;
            }
        }
        /// <summary>
        /// Sets the NBR acq points.
        /// </summary>
        /// <value>The NBR acq points.</value>
        public int NbrAcqPoints {
            set {
                // Also write-only, and stored without a range check.
                this.nbrAcqPoints = value;
            }
        }
        /// <summary>
        /// Gets number of channels.
        /// </summary>
        /// <value>The number of channels.</value>
        public int NbrChannels {
            get {
                // Read-only property; nothing in this code writes the field it returns.
                return this.nbrChannels;
            }
        }
    }
}
