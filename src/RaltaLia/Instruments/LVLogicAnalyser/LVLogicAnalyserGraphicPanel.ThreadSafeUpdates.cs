/*
 * Moves updates of two S2 label visibilities, the scroll bar range and position, and a full
 * repaint onto the panel's UI thread, and lays out the vertical axes of the trace area by how many
 * of two symbol curves are drawn. Each setter checks InvokeRequired on its control; off the UI
 * thread it posts itself with the same argument through BeginInvoke, so the queued call takes the
 * direct branch. BeginInvoke returns without waiting, so the change may not have happened when the
 * call returns. Exceptions are caught and discarded. ChangeSymbolVisibility recomputes trace
 * heights and axis ranges, then calls UpdateLabelPosition.
 */
using System;
using System.Windows.Forms;
using RaltaLia.Instruments.LVLogicAnalyser.Properties;
using RaltaLia.Windows.Forms;
using RaltaLia.Localization;
using WeifenLuo.WinFormsUI.Docking;


namespace RaltaLia.Instruments.LVLogicAnalyser
{
    /// <summary>
    /// Graphic panel containing all graphic elements (axis, curves, units, legends, ...).
    /// </summary>
    public partial class LVLogicAnalyserGraphicPanel : DockContent, ITranslatableContainer
    {
        #region Methodes publiques

        #region Declaration pour pouvoir changer le Label S2 X en Threadsafe
        /// <summary>
        /// Shows or hides the S2 X label from any thread.
        /// </summary>
        public void SetS2XThreadSafe(Boolean val)
        {
            try
            {
                if (this.s2XLabel.InvokeRequired)
                {
                    SetBoolCallback d = new SetBoolCallback(SetS2XThreadSafe);
                    // Posted on the panel rather than the label, so it runs on the thread that
                    // owns the panel's handle.
                    this.BeginInvoke(d, new object[] { val});
                }
                else
                {
                    this.s2XLabel.Visible = val;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Changer le Label S2 Y en Threadsafe
        /// </summary>
        /// <param name="val"></param>
        public void SetS2YThreadSafe(Boolean val)
        {
            try
            {
                if (this.s2YLabel.InvokeRequired)
                {
                    SetBoolCallback d = new SetBoolCallback(SetS2YThreadSafe);
                    this.BeginInvoke(d, new object[] { val});
                }
                else
                {
                    this.s2YLabel.Visible = val;
                }
            }
            catch
            {
            }
        }
        #endregion
       

        #region Declaration pour pouvoir changer le la valeur Maximum du Scroll bar en Threadsafe
        /// <summary>
        /// When shrinking the range, call this before SetScrollThreadSafe: both calls post in order
        /// to the same thread, so the new maximum is in place before the position is set.
        /// </summary>
        public void SetMaxScrollThreadSafe(int val)
        {
            try
            {
                if (this.scrollBar.InvokeRequired)
                {
                    SetIntCallback d = new SetIntCallback(SetMaxScrollThreadSafe);
                    this.BeginInvoke(d, new object[] { val });
                }
                else
                {
                    this.scrollBar.Maximum = val;
                }
            }
            catch
            {
            }
        }
        #endregion


        #region Declaration pour pouvoir changer la valeur de la position du Scroll en Threadsafe
        public void SetScrollThreadSafe(int val)
        {
            try
            {
                if (this.scrollBar.InvokeRequired)
                {
                    SetIntCallback d = new SetIntCallback(SetScrollThreadSafe);
                    this.BeginInvoke(d, new object[] { val });
                }
                else
                {
                    // In WinForms, a Value outside Minimum..Maximum throws
                    // ArgumentOutOfRangeException, which the empty catch swallows, so an
                    // out-of-range position is silently ignored.
                    this.scrollBar.Value = val;
                }
            }
            catch
            {
            }
        }
        #endregion

        #region Declaration pour pouvoir faire le Refresh en Threadsafe
        /// <summary>
        /// Refresh en Threadsafe
        /// </summary>
        public void RefreshThreadSafe()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    RefreshCallback d = new RefreshCallback(RefreshThreadSafe);
                    // RefreshCallback takes no argument, so no argument array is passed.
                    this.BeginInvoke(d);
                }
                else
                {
                    this.Refresh();
                }
            }
            catch { };
        }


        #endregion Declaration pour pouvoir faire le Refresh en Threadsafe


        /// <summary>
        /// Change the visibility of the symboles.
        /// </summary>
        private void ChangeSymbolVisibility()
        {
            int temp;

            // temp ends up as the number of drawn symbol curves (0, 1 or 2); the bits panel shows
            // whenever at least one is drawn.
            if (curveSymbols[0].DoDraw)
            {
                if (curveSymbols[1].DoDraw)
                {
                    bitsSelectedPanel.Visible = true;
                    // The trigger panel sits 5 pixels right of the bits panel when that panel is
                    // shown, otherwise 5 pixels right of the cursors panel.
                    triggerPanel.Left = bitsSelectedPanel.Left + bitsSelectedPanel.Width + 5;

                    availableTraceHeight = AVAILABLE_TRACE_HEIGHT_S1_S2;
                    actualTraceHeight = 1.0f;
                    temp = 2;
                }
                else
                {
                    bitsSelectedPanel.Visible = true;
                    triggerPanel.Left = bitsSelectedPanel.Left + bitsSelectedPanel.Width + 5;

                    availableTraceHeight = AVAILABLE_TRACE_HEIGHT_S;
                    actualTraceHeight = ACTUAL_TRACE_HEIGHT_S;
                    temp = 1;
                }
            }
            else
            {
                if (curveSymbols[1].DoDraw)
                {
                    bitsSelectedPanel.Visible = true;
                    triggerPanel.Left = bitsSelectedPanel.Left + bitsSelectedPanel.Width + 5;
                    availableTraceHeight = AVAILABLE_TRACE_HEIGHT_S;
                    actualTraceHeight = ACTUAL_TRACE_HEIGHT_S;
                    temp = 1;
                }
                else
                {
                    bitsSelectedPanel.Visible = false;
                    triggerPanel.Left = cursorsPanel.Left + cursorsPanel.Width + 5;

                    availableTraceHeight = AVAILABLE_TRACE_HEIGHT;
                    actualTraceHeight = ACTUAL_TRACE_HEIGHT;
                    temp = 0;
                }
            }

            // Each axis spans 10 + temp trace slots; with both symbols drawn, Max = Min + 12 *
            // availableTraceHeight.
            curveVClockAxis.Max = curveVClockAxis.Min + (10 + temp) * availableTraceHeight;

            for (int i = 0; i < 8; i++)
            {
                // Bit i is shifted one slot per index; for example, with a height of 10, bit 0
                // starts at -5 and bit 7 at 65.
                curveVBitsAxis[i].Min = -15.0f + availableTraceHeight * (i + 1);
                curveVBitsAxis[i].Max = curveVBitsAxis[i].Min + (10 + temp) * availableTraceHeight;
            }

            // Symbol axes take slots 9 and 10, above the eight bits. With only symbol 1 drawn,
            // temp is 1 and i is 0, and since symbol 0 is not drawn, j becomes 1. This puts symbol
            // 1's axis in the first symbol slot.
            for (int i = 0; i < temp; i++)
            {
                int j;
                if (curveSymbols[i].DoDraw)
                {
                    j = i;
                }
                else
                {
                    j = 1;
                }

                curveVSymbolsAxis[j].Min = -15.0f + availableTraceHeight * (i + 1 + 8);
                curveVSymbolsAxis[j].Max = curveVSymbolsAxis[j].Min + (10 + temp) * availableTraceHeight;
            }

            // Runs last, after the axis ranges and the trigger panel position have been updated.
            UpdateLabelPosition();
        }
        #endregion Methodes publiques
    }
}
