/*
 * Handles user-interface events for the logic analyser graphic panel. It routes a changed color
 * setting to the controls it styles, moves the visible time window when the scrollbar moves, and
 * rebuilds the symbol traces when a checkbox toggles. OnColorSettingsChanged casts the sender to
 * LVSetting, switches on its Id, casts Value to Color, applies it to one group of controls and
 * then calls Refresh. The scrollbar handler reads the view time from the module settings and sets
 * two axes: one in time units and one in curve sample points. The checkbox handler calls
 * UpdateSymbols and then UpdateCursorsData.
 */
using System.Drawing;
using System.Windows.Forms;
using System;
using RaltaLia;
using RaltaLia.Windows.Forms;
using RaltaLia.Acq;
using RaltaLia.Localization;

using WeifenLuo.WinFormsUI.Docking;

namespace RaltaLia.Instruments.LVLogicAnalyser {
  /// <summary>
	/// Graphic panel host a <code>LVGraphicPanel</code> object. It displays trace of 
  /// acquired data visualization of the unit. <seealso cref="LVGraphicPanel"/>
	/// </summary>
  public partial class LVLogicAnalyserGraphicPanel : DockContent, ITranslatableContainer {

    /// <summary>
    /// Called when color settings are changed.
    /// </summary>
    /// <param name="sender">The <code>LVSetting</code> that was changed.</param>
    /// <param name="e">Standard <code>EventArgs</code>.</param>
    private void OnColorSettingsChanged(object sender, EventArgs e) {
      // The sender must be an LVSetting whose Value holds a Color, or a cast throws
      // InvalidCastException; an Id outside 0 to 8 matches no case, so nothing changes and no
      // repaint happens.
      switch (((LVSetting)sender).Id) {
        // Id 3 is the background color: it goes to the graphic panel and its five sub-panel
        // colors, to the form itself, and to every readout label and side panel.
        case 3: {
            this.graphicPanel.BackColor = (Color)((LVSetting)sender).Value;
            this.graphicPanel.NorthPanelcolor = (Color)((LVSetting)sender).Value;
            this.graphicPanel.SouthPanelcolor = (Color)((LVSetting)sender).Value;
            this.graphicPanel.WestPanelcolor = (Color)((LVSetting)sender).Value;
            this.graphicPanel.EastPanelcolor = (Color)((LVSetting)sender).Value;
            this.graphicPanel.MainPanelcolor = (Color)((LVSetting)sender).Value;

            this.BackColor = (Color)((LVSetting)sender).Value;

            // The name, X and Y readout labels for the clock, the eight bits and the two symbols
            // get the background color, so they show no block of their own color on the panel.
            this.cursorsPanel.BackColor = (Color)((LVSetting)sender).Value;
            this.clockLabel.BackColor = (Color)((LVSetting)sender).Value;
            this.bit0Label.BackColor = (Color)((LVSetting)sender).Value;
            this.bit1Label.BackColor = (Color)((LVSetting)sender).Value;
            this.bit2Label.BackColor = (Color)((LVSetting)sender).Value;
            this.bit3Label.BackColor = (Color)((LVSetting)sender).Value;
            this.bit4Label.BackColor = (Color)((LVSetting)sender).Value;
            this.bit5Label.BackColor = (Color)((LVSetting)sender).Value;
            this.bit6Label.BackColor = (Color)((LVSetting)sender).Value;
            this.bit7Label.BackColor = (Color)((LVSetting)sender).Value;
            this.s1Label.BackColor = (Color)((LVSetting)sender).Value;
            this.s2Label.BackColor = (Color)((LVSetting)sender).Value;
            this.xLabel.BackColor = (Color)((LVSetting)sender).Value;
            this.yLabel.BackColor = (Color)((LVSetting)sender).Value;
            this.clockXLabel.BackColor = (Color)((LVSetting)sender).Value;
            this.bit0XLabel.BackColor = (Color)((LVSetting)sender).Value;
            this.bit1XLabel.BackColor = (Color)((LVSetting)sender).Value;
            this.bit2XLabel.BackColor = (Color)((LVSetting)sender).Value;
            this.bit3XLabel.BackColor = (Color)((LVSetting)sender).Value;
            this.bit4XLabel.BackColor = (Color)((LVSetting)sender).Value;
            this.bit5XLabel.BackColor = (Color)((LVSetting)sender).Value;
            this.bit6XLabel.BackColor = (Color)((LVSetting)sender).Value;
            this.bit7XLabel.BackColor = (Color)((LVSetting)sender).Value;
            this.s1XLabel.BackColor = (Color)((LVSetting)sender).Value;
            this.s2XLabel.BackColor = (Color)((LVSetting)sender).Value;
            this.clockYLabel.BackColor = (Color)((LVSetting)sender).Value;
            this.bit0YLabel.BackColor = (Color)((LVSetting)sender).Value;
            this.bit1YLabel.BackColor = (Color)((LVSetting)sender).Value;
            this.bit2YLabel.BackColor = (Color)((LVSetting)sender).Value;
            this.bit3YLabel.BackColor = (Color)((LVSetting)sender).Value;
            this.bit4YLabel.BackColor = (Color)((LVSetting)sender).Value;
            this.bit5YLabel.BackColor = (Color)((LVSetting)sender).Value;
            this.bit6YLabel.BackColor = (Color)((LVSetting)sender).Value;
            this.bit7YLabel.BackColor = (Color)((LVSetting)sender).Value;
            this.s1YLabel.BackColor = (Color)((LVSetting)sender).Value;
            this.s2YLabel.BackColor = (Color)((LVSetting)sender).Value;

            this.bitsSelectedPanel.BackColor = (Color)((LVSetting)sender).Value;
            this.triggerPanel.BackColor = (Color)((LVSetting)sender).Value;
            // Refresh is called once, after every assignment, so the whole group repaints in a
            // single pass.
            this.Refresh();
        } break;
        // Id 4 gives one color to the axis marks and text, all grid borders, the right-hand grid
        // items and the cursor readout text.
        case 4: {
            this.graphicHAxis.ItemColor = (Color)((LVSetting)sender).Value;
            this.graphicHAxis.TextColor = (Color)((LVSetting)sender).Value;
            this.graphicVAxis.ItemColor = (Color)((LVSetting)sender).Value;
            this.graphicClockGrid.BorderColor = (Color)((LVSetting)sender).Value;
            this.graphicBitsGrid.BorderColor = (Color)((LVSetting)sender).Value;
            this.graphicGridRight.BorderColor = (Color)((LVSetting)sender).Value;
            this.graphicGridRight.ItemColor = (Color)((LVSetting)sender).Value;
            
            this.cursorsPanel.ForeColor = (Color)((LVSetting)sender).Value;
            this.cursorDeltaTLabel.ForeColor = (Color)((LVSetting)sender).Value;
            this.Refresh();
        } break;
        // Id 0 colors the clock trace and its label alike.
        case 0: {
            this.curveClock.ItemColor = (Color)((LVSetting)sender).Value;
            this.clockLabel.ForeColor = (Color)((LVSetting)sender).Value;
            this.Refresh();
        } break;
        // Id 1 gives one color to all eight bit traces, their labels and the trigger and slope
        // labels; curveBits must hold at least eight entries or the indexing throws.
        case 1: {
            for (int i = 0; i < 8; i++) {
              this.curveBits[i].ItemColor = (Color)((LVSetting)sender).Value;
              this.bit0Label.ForeColor = (Color)((LVSetting)sender).Value;
              this.bit1Label.ForeColor = (Color)((LVSetting)sender).Value;
              this.bit2Label.ForeColor = (Color)((LVSetting)sender).Value;
              this.bit3Label.ForeColor = (Color)((LVSetting)sender).Value;
              this.bit4Label.ForeColor = (Color)((LVSetting)sender).Value;
              this.bit5Label.ForeColor = (Color)((LVSetting)sender).Value;
              this.bit6Label.ForeColor = (Color)((LVSetting)sender).Value;
              this.bit7Label.ForeColor = (Color)((LVSetting)sender).Value;
            }
            this.triggerLabel.ForeColor = (Color)((LVSetting)sender).Value;
            this.slopeLabel.ForeColor = (Color)((LVSetting)sender).Value;
            this.Refresh();
          } break;
        case 2: {
            // Id 2 colors both symbol traces, their labels and the selected-bits panel text;
            // curveSymbols must hold at least two entries.
            for (int i = 0; i < 2; i++) {
              this.curveSymbols[i].ItemColor = (Color)((LVSetting)sender).Value;
              this.s1Label.ForeColor = (Color)((LVSetting)sender).Value;
              this.s2Label.ForeColor = (Color)((LVSetting)sender).Value;
            }
            this.bitsSelectedPanel.ForeColor = (Color)((LVSetting)sender).Value;

            // The button shade is the symbol color with each channel integer-divided by 4, so it
            // is darker: a channel of 200 becomes 50 and one of 255 becomes 63. FromArgb with
            // three arguments sets alpha to 255.
            int R = ((Color)((LVSetting)sender).Value).R / 4;
            int G = ((Color)((LVSetting)sender).Value).G / 4;
            int B = ((Color)((LVSetting)sender).Value).B / 4;
            Color color = Color.FromArgb(R, G, B);

            // All sixteen symbol buttons, one for each of the eight bits under symbol 1 and symbol
            // 2, share the darkened shade.
            this.bit0Symbol1Btn.BackColor = color;
            this.bit1Symbol1Btn.BackColor = color;
            this.bit2Symbol1Btn.BackColor = color;
            this.bit3Symbol1Btn.BackColor = color;
            this.bit4Symbol1Btn.BackColor = color;
            this.bit5Symbol1Btn.BackColor = color;
            this.bit6Symbol1Btn.BackColor = color;
            this.bit7Symbol1Btn.BackColor = color;
            this.bit0Symbol2Btn.BackColor = color;
            this.bit1Symbol2Btn.BackColor = color;
            this.bit2Symbol2Btn.BackColor = color;
            this.bit3Symbol2Btn.BackColor = color;
            this.bit4Symbol2Btn.BackColor = color;
            this.bit5Symbol2Btn.BackColor = color;
            this.bit6Symbol2Btn.BackColor = color;
            this.bit7Symbol2Btn.BackColor = color;

            this.Refresh();
          } break;
        // Id 5 colors the X cursor line, its label and every X readout label.
        case 5: {
            this.cursorX.ItemColor = (Color)((LVSetting)sender).Value;
            this.cursorXLabel.ForeColor = (Color)((LVSetting)sender).Value;
            this.xLabel.ForeColor = (Color)((LVSetting)sender).Value;
            this.clockXLabel.ForeColor = (Color)((LVSetting)sender).Value;
            this.bit0XLabel.ForeColor = (Color)((LVSetting)sender).Value;
            this.bit1XLabel.ForeColor = (Color)((LVSetting)sender).Value;
            this.bit2XLabel.ForeColor = (Color)((LVSetting)sender).Value;
            this.bit3XLabel.ForeColor = (Color)((LVSetting)sender).Value;
            this.bit4XLabel.ForeColor = (Color)((LVSetting)sender).Value;
            this.bit5XLabel.ForeColor = (Color)((LVSetting)sender).Value;
            this.bit6XLabel.ForeColor = (Color)((LVSetting)sender).Value;
            this.bit7XLabel.ForeColor = (Color)((LVSetting)sender).Value;
            this.s1XLabel.ForeColor = (Color)((LVSetting)sender).Value;
            this.s2XLabel.ForeColor = (Color)((LVSetting)sender).Value;

            this.Refresh();
          } break;
        // Id 6 does the same as Id 5 for the Y cursor and the Y readout labels.
        case 6: {
            this.cursorY.ItemColor = (Color)((LVSetting)sender).Value;
            this.cursorYLabel.ForeColor = (Color)((LVSetting)sender).Value;
            this.yLabel.ForeColor = (Color)((LVSetting)sender).Value;
            this.clockYLabel.ForeColor = (Color)((LVSetting)sender).Value;
            this.bit0YLabel.ForeColor = (Color)((LVSetting)sender).Value;
            this.bit1YLabel.ForeColor = (Color)((LVSetting)sender).Value;
            this.bit2YLabel.ForeColor = (Color)((LVSetting)sender).Value;
            this.bit3YLabel.ForeColor = (Color)((LVSetting)sender).Value;
            this.bit4YLabel.ForeColor = (Color)((LVSetting)sender).Value;
            this.bit5YLabel.ForeColor = (Color)((LVSetting)sender).Value;
            this.bit6YLabel.ForeColor = (Color)((LVSetting)sender).Value;
            this.bit7YLabel.ForeColor = (Color)((LVSetting)sender).Value;
            this.s1YLabel.ForeColor = (Color)((LVSetting)sender).Value;
            this.s2YLabel.ForeColor = (Color)((LVSetting)sender).Value;

            this.Refresh();        
          } break;
        // Id 7 sets the clock grid line color, while Id 4 sets that grid's border.
        case 7: {
            this.graphicClockGrid.ItemColor = (Color)((LVSetting)sender).Value;
            this.Refresh();
          } break;
        // Id 8 sets the bits grid line color.
        case 8: {
            this.graphicBitsGrid.ItemColor = (Color)((LVSetting)sender).Value;
            this.Refresh();
          } break;
      }
    }

  // Invoked when the scrollbar value changed
    private void OnScrollBarValueChanged(object sender, EventArgs e) {
      LVLogicAnalyserModule aModule = LVLogicAnalyser.GetApp().Module;
      LVLogicAnalyserSettings aSettings = (LVLogicAnalyserSettings)aModule.Settings;
      // Settings[4] must box a float, or the unboxing cast throws; it is the width of the visible
      // window, in the same units as the scrollbar value.
      float viewTime = (float)aModule.Settings[4].Value;
      // The curve axis is in sample points, the time scaled by NBR_PTS_PER_BIT / timePerSample.
      // For example, scrollBar.Value 10, viewTime 5, NBR_PTS_PER_BIT 4 and timePerSample 2 give a
      // curve axis of 20 to 30 and a graphic axis of 10 to 15.
      curveHAxis.Min = scrollBar.Value * NBR_PTS_PER_BIT / timePerSample;
      curveHAxis.Max = (scrollBar.Value + viewTime) * NBR_PTS_PER_BIT / timePerSample;
      graphicHAxis.Min = scrollBar.Value;
      graphicHAxis.Max = scrollBar.Value + viewTime;

      // The panel is repainted only after both axes have their new range.
      this.Refresh();
    }

    
    /* Check button events: called when a checkBox is clicked to update symbol trace */

    private void OnBtnCheckedChanged(object sender, EventArgs e) {
      // The sender is not used, so one handler can serve every symbol checkbox; the symbol traces
      // are rebuilt first, then the cursor readouts are recomputed.
      UpdateSymbols();
      UpdateCursorsData();
    }



    /// <summary>
    /// These are delegate types for a bool setter, an int setter and a refresh with no arguments,
    /// of the form Control.Invoke accepts.
    /// </summary>
    private delegate void SetBoolCallback(bool val);
    private delegate void SetIntCallback(int val);
    private delegate void RefreshCallback();
  }
}
