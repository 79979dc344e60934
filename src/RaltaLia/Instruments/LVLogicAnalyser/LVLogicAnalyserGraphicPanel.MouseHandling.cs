using System;
using System.Windows.Forms;
using System.Runtime.Remoting;
using RaltaLia;
using RaltaLia.Acq;
using RaltaLia.Windows.Forms;
using RaltaLia.Localization;
using WeifenLuo.WinFormsUI.Docking;

namespace RaltaLia.Instruments.LVLogicAnalyser
{
    public partial class LVLogicAnalyserGraphicPanel : DockContent, ITranslatableContainer
    {
        /// <summary>
        /// Called when the form has resized
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnResize(object sender, EventArgs e)
        {
            // Resize can fire before the form has finished loading, while the grids and axes are
            // not yet set up, so nothing is repositioned until formLoaded is set.
            if (formLoaded)
            {
                // Refresh the position of the right vertical grid axis so it stays at the right part of the center panel when the page resizes
                graphicGridRight.FirstDivisionHeight = ((LVGraphicDrawable)graphicGridRight).WindowSize.Height
                    * (graphicHAxis.DivInOtherAxis - graphicHAxis.NoOtherDiv) / graphicHAxis.DivInOtherAxis + 1;
                // Labels are placed after the grid is updated, because their positions are read
                // from the grid window size.
                UpdateLabelPosition();
            }
        }

        private void UpdateLabelPosition()
        {
            // Each trace label is centred on its trace by mapping half the trace height through
            // that trace's own vertical axis. The axis gives a position inside the grid image, so
            // the panel's Top is added to turn it into a form coordinate.
            clockLabel.Top = graphicPanel.Top + curveVClockAxis.GetImgDataFromAxisData(actualTraceHeight / 2);
            bit0Label.Top = graphicPanel.Top + curveVBitsAxis[0].GetImgDataFromAxisData(actualTraceHeight / 2);
            bit1Label.Top = graphicPanel.Top + curveVBitsAxis[1].GetImgDataFromAxisData(actualTraceHeight / 2);
            bit2Label.Top = graphicPanel.Top + curveVBitsAxis[2].GetImgDataFromAxisData(actualTraceHeight / 2);
            bit3Label.Top = graphicPanel.Top + curveVBitsAxis[3].GetImgDataFromAxisData(actualTraceHeight / 2);
            bit4Label.Top = graphicPanel.Top + curveVBitsAxis[4].GetImgDataFromAxisData(actualTraceHeight / 2);
            bit5Label.Top = graphicPanel.Top + curveVBitsAxis[5].GetImgDataFromAxisData(actualTraceHeight / 2);
            bit6Label.Top = graphicPanel.Top + curveVBitsAxis[6].GetImgDataFromAxisData(actualTraceHeight / 2);
            bit7Label.Top = graphicPanel.Top + curveVBitsAxis[7].GetImgDataFromAxisData(actualTraceHeight / 2);
            // Symbol traces use their own axis array: s1 is index 0 and s2 is index 1.
            s1Label.Top = graphicPanel.Top + curveVSymbolsAxis[0].GetImgDataFromAxisData(actualTraceHeight / 2);
            s2Label.Top = graphicPanel.Top + curveVSymbolsAxis[1].GetImgDataFromAxisData(actualTraceHeight / 2);

            // The two readout columns are measured back from the panel's right edge as fractions
            // of the right grid width. With a width of 200, the X column sits at Right - 180 and
            // the Y column at Right - 80.
            int xLeftPrototype = graphicPanel.Right - (int)(0.9 * ((LVGraphicDrawable)graphicGridRight).WindowSize.Width);
            int yLeftPrototype = graphicPanel.Right - (int)(0.4 * ((LVGraphicDrawable)graphicGridRight).WindowSize.Width);
            // Every X readout shares one left edge and every Y readout shares another, so the
            // columns stay aligned when resized.
            xLabel.Left = xLeftPrototype;
            yLabel.Left = yLeftPrototype;
            clockXLabel.Left = xLeftPrototype;
            clockYLabel.Left = yLeftPrototype;
            bit0XLabel.Left = xLeftPrototype;
            bit0YLabel.Left = yLeftPrototype;
            bit1XLabel.Left = xLeftPrototype;
            bit1YLabel.Left = yLeftPrototype;
            bit2XLabel.Left = xLeftPrototype;
            bit2YLabel.Left = yLeftPrototype;
            bit3XLabel.Left = xLeftPrototype;
            bit3YLabel.Left = yLeftPrototype;
            bit4XLabel.Left = xLeftPrototype;
            bit4YLabel.Left = yLeftPrototype;
            bit5XLabel.Left = xLeftPrototype;
            bit5YLabel.Left = yLeftPrototype;
            bit6XLabel.Left = xLeftPrototype;
            bit6YLabel.Left = yLeftPrototype;
            bit7XLabel.Left = xLeftPrototype;
            bit7YLabel.Left = yLeftPrototype;
            s1XLabel.Left = xLeftPrototype;
            s1YLabel.Left = yLeftPrototype;
            s2XLabel.Left = xLeftPrototype;
            s2YLabel.Left = yLeftPrototype;

            // The column headers sit a fixed fraction of the grid height below the panel top,
            // raised by 5 pixels.
            xLabel.Top = (int)(graphicPanel.Top + ((LVGraphicDrawable)graphicGridRight).WindowSize.Height * 0.041666668f - 5);
            yLabel.Top = (int)(graphicPanel.Top + ((LVGraphicDrawable)graphicGridRight).WindowSize.Height * 0.041666668f - 5);
            // Each readout pair uses the same vertical mapping as its trace label, so a trace's
            // label and values stay on one row.
            clockXLabel.Top = graphicPanel.Top + curveVClockAxis.GetImgDataFromAxisData(actualTraceHeight / 2);
            clockYLabel.Top = graphicPanel.Top + curveVClockAxis.GetImgDataFromAxisData(actualTraceHeight / 2);
            bit0XLabel.Top = graphicPanel.Top + curveVBitsAxis[0].GetImgDataFromAxisData(actualTraceHeight / 2);
            bit0YLabel.Top = graphicPanel.Top + curveVBitsAxis[0].GetImgDataFromAxisData(actualTraceHeight / 2);
            bit1XLabel.Top = graphicPanel.Top + curveVBitsAxis[1].GetImgDataFromAxisData(actualTraceHeight / 2);
            bit1YLabel.Top = graphicPanel.Top + curveVBitsAxis[1].GetImgDataFromAxisData(actualTraceHeight / 2);
            bit2XLabel.Top = graphicPanel.Top + curveVBitsAxis[2].GetImgDataFromAxisData(actualTraceHeight / 2);
            bit2YLabel.Top = graphicPanel.Top + curveVBitsAxis[2].GetImgDataFromAxisData(actualTraceHeight / 2);
            bit3XLabel.Top = graphicPanel.Top + curveVBitsAxis[3].GetImgDataFromAxisData(actualTraceHeight / 2);
            bit3YLabel.Top = graphicPanel.Top + curveVBitsAxis[3].GetImgDataFromAxisData(actualTraceHeight / 2);
            bit4XLabel.Top = graphicPanel.Top + curveVBitsAxis[4].GetImgDataFromAxisData(actualTraceHeight / 2);
            bit4YLabel.Top = graphicPanel.Top + curveVBitsAxis[4].GetImgDataFromAxisData(actualTraceHeight / 2);
            bit5XLabel.Top = graphicPanel.Top + curveVBitsAxis[5].GetImgDataFromAxisData(actualTraceHeight / 2);
            bit5YLabel.Top = graphicPanel.Top + curveVBitsAxis[5].GetImgDataFromAxisData(actualTraceHeight / 2);
            bit6XLabel.Top = graphicPanel.Top + curveVBitsAxis[6].GetImgDataFromAxisData(actualTraceHeight / 2);
            bit6YLabel.Top = graphicPanel.Top + curveVBitsAxis[6].GetImgDataFromAxisData(actualTraceHeight / 2);
            bit7XLabel.Top = graphicPanel.Top + curveVBitsAxis[7].GetImgDataFromAxisData(actualTraceHeight / 2);
            bit7YLabel.Top = graphicPanel.Top + curveVBitsAxis[7].GetImgDataFromAxisData(actualTraceHeight / 2);
            s1XLabel.Top = graphicPanel.Top + curveVSymbolsAxis[0].GetImgDataFromAxisData(actualTraceHeight / 2);
            s1YLabel.Top = graphicPanel.Top + curveVSymbolsAxis[0].GetImgDataFromAxisData(actualTraceHeight / 2);
            s2XLabel.Top = graphicPanel.Top + curveVSymbolsAxis[1].GetImgDataFromAxisData(actualTraceHeight / 2);
            s2YLabel.Top = graphicPanel.Top + curveVSymbolsAxis[1].GetImgDataFromAxisData(actualTraceHeight / 2);
        }

        /// <summary>
        /// Called when a mouse down event is cast on the center panel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="x">Horizontal position in pixel relatively to the image</param>
        /// <param name="y">Vertical position in pixel relatively to the image</param>
        /// <param name="obj">Objects on the mouse position</param>
        private void OnCenterPanelObjMouseDown(object sender, int x, int y, LVGraphicDrawable[] obj)
        {
            // The mode is read from the settings on every event, so a mode change applies on the
            // next click without rewiring handlers.
            LVLogicAnalyserModule module = LVLogicAnalyser.GetApp().Module;
            LVLogicAnalyserSettings settings = (LVLogicAnalyserSettings)module.Settings;
            int mode = (int)module.Settings[3].Value;

            // Clicks only move cursors in cursor mode. In any other mode, mouse-down leaves
            // selectedCursor unset, so later moves do nothing.
            if (mode == 1) // Cursor mode
            {
                for (int i = 0; i < obj.Length; i++)
                {
                    // Only a hit on the grid places a cursor. The other objects under the pointer
                    // are ignored.
                    if (obj.GetValue(i) is LVGraphicGrid)
                    {
                        // Determine if the clicked position is closer to cursorX or cursorY
                        float posX = graphicHAxis.GetAxisDataFromImgData(x);
                        // The cursor nearer in axis units is moved. On a tie, cursorX wins because
                        // of the <= comparison.
                        if (Math.Abs(posX - cursorX.Position) <= Math.Abs(posX - cursorY.Position))
                        {
                            cursorX.Position = posX;
                            // Remembering the moved cursor lets the following mouse-move events
                            // drag it.
                            selectedCursor = cursorX;
                        }
                        else
                        {
                            cursorY.Position = posX;
                            selectedCursor = cursorY;
                        }
                        // Only the first grid hit is handled, so one click moves at most one
                        // cursor.
                        break;
                    }
                }
                // The readouts are refreshed and the panel redrawn even when no grid was hit.
                UpdateCursorsData();
                Refresh();

            }
        }

        /// <summary>
        /// Called when a mouse move event is cast on the center panel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="x">Horizontal position in pixel relatively to the image</param>
        /// <param name="y">Vertical position in pixel relatively to the image</param>
        private void OnCenterPanelObjMove(object sender, int x, int y)
        {
            LVLogicAnalyserModule module = LVLogicAnalyser.GetApp().Module;
            LVLogicAnalyserSettings settings = (LVLogicAnalyserSettings)module.Settings;
            int mode = (int)module.Settings[3].Value;

            // Dragging happens only between a mouse-down that selected a cursor and the mouse-up
            // that clears it.
            if (selectedCursor != null)
            {
                if (mode == 1) // Cursor mode
                {
                    float posX = graphicHAxis.GetAxisDataFromImgData(x);

                    // The position is clamped to the axis range, so a drag past either edge parks
                    // the cursor on Min or Max instead of leaving the time axis.
                    if (posX > graphicHAxis.Max) posX = graphicHAxis.Max;
                    else if (posX < graphicHAxis.Min) posX = graphicHAxis.Min;
                    ((LVGraphicCursor)selectedCursor).Position = posX;
                }
                // This runs for any selected cursor, regardless of mode, so the readouts follow
                // the latest cursor positions.
                UpdateCursorsData();
                Refresh();
            }
        }

        /// <summary>
        /// Called when a mouse up event is cast on the center panel
        /// </summary>
        private void OnCenterPanelObjMouseUp()
        {
            // Clearing the selection ends the drag, so later moves no longer shift a cursor until
            // the next mouse-down on the grid.
            selectedCursor = null;
        }

        /// <summary>
        /// Called when a mouse down event is cast on the bottom panel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="x">Horizontal position in pixel relatively to the image</param>
        /// <param name="y">Vertical position in pixel relatively to the image</param>
        /// <param name="obj">Objects on the mouse position</param>
        private void OnBottomPanelObjMouseDown(object sender, int x, int y, LVGraphicDrawable[] obj)
        {
        }

        /// <summary>
        /// Called when a mouse move event is cast on the bottom panel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="x">Horizontal position in pixel relatively to the image</param>
        /// <param name="y">Vertical position in pixel relatively to the image</param>
        private void OnBottomPanelObjMove(object sender, int x, int y)
        {
        }

        /// <summary>
        /// Called when a mouse up event is cast on the bottom panel
        /// </summary>
        private void OnBottomPanelObjMouseUp()
        {
        }

        /// <summary>
        /// Called when a mouse down event is cast on the right panel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="x">Horizontal position in pixel relatively to the image</param>
        /// <param name="y">Vertical position in pixel relatively to the image</param>
        /// <param name="obj">Objects on the mouse position</param>
        private void OnRightPanelObjMouseDown(object sender, int x, int y, LVGraphicDrawable[] obj)
        {
        }
        /// <summary>
        /// Called when a mouse move event is cast on the right panel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="x">Horizontal position in pixel relatively to the image</param>
        /// <param name="y">Vertical position in pixel relatively to the image</param>
        private void OnRightPanelObjMove(object sender, int x, int y)
        {
        }

        /// <summary>
        /// Called when a mouse up event is cast on the right panel
        /// </summary>
        private void OnRightPanelObjMouseUp()
        {
        }

        /// <summary>
        /// Called when a mouse down event is cast on the left panel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="x">Horizontal position in pixel relatively to the image</param>
        /// <param name="y">Vertical position in pixel relatively to the image</param>
        /// <param name="obj">Objects on the mouse position</param>
        private void OnLeftPanelObjMouseDown(object sender, int x, int y, LVGraphicDrawable[] obj)
        {
        }
        /// <summary>
        /// Called when a mouse move event is cast on the left panel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="x">Horizontal position in pixel relatively to the image</param>
        /// <param name="y">Vertical position in pixel relatively to the image</param>
        private void OnLeftPanelObjMove(object sender, int x, int y)
        {
        }

        /// <summary>
        /// Called when a mouse up event is cast on the left panel
        /// </summary>
        private void OnLeftPanelObjMouseUp()
        {
        }
    }
}
