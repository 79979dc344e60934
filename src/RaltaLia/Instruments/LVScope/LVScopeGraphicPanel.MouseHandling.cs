using RaltaLia;
using RaltaLia.Instruments.LVScope;
using RaltaLia.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using RaltaLia.Localization;
using System.Windows.Forms;
using System.Drawing;
using System;

namespace RaltaLia.Instruments.LVScope
{
    public partial class LVScopeGraphicPanel : DockContent, ITranslatableContainer
    {
        /// <summary>
        /// Calculte the trigger.
        /// </summary>
        //****************************************************************************
        protected int CalculTrig()
        {
            LVScopeModule module = LVScope.GetApp().Module;
            // isTriggered is cleared before any early return, so an unknown source always leaves
            // it false.
            isTriggered = false;

            int nSource = (int)module.Settings[LVScopeSettings.Setting.TriggerSource].Value;
            LVGraphicPointCurve curve;

            // Sources 0 and 1 take the active trace of that channel and source 2 takes the
            // external input. Any other source returns 0 without scanning.
            switch (nSource)
            {
                case 0:
                    curve = CurveCh(0)[traceActive];
                    break;
                case 1:
                    curve = CurveCh(1)[traceActive];
                    break;
                case 2:
                    curve = curveExt;
                    break;
                default:
                    return 0;
            }

            return GetTrigOffset(curve); 
        }
        private int GetTrigOffset(LVGraphicPointCurve curve)
        {
            LVScopeModule module = LVScope.GetApp().Module;
            float dTrigLevel;
            int nTrigCondition, nTrigFullDelay;
            
            int nTrigDelay = (int)0;
            dTrigLevel = (float)module.Settings[LVScopeSettings.Setting.TriggerLevel].Value;
            nTrigCondition = (int)module.Settings[LVScopeSettings.Setting.TriggerCondition].Value;
            nTrigFullDelay = (int)module.Settings[LVScopeSettings.Setting.TriggerPosPoint].Value; 

            // Find the crossing of the trigger level with the selected slope
            for (int i = nTrigFullDelay; i < nbrAcqPoints - (nbrDisplayedPoints - nTrigFullDelay); i++)
            {
                // A negative trigger position would index before the first sample, so the scan is
                // pulled back to sample 0.
                if (i < 0)
                    i = 0;

                // Condition 0 is a rising edge: sample i is at or below the level and sample i + 1
                // is above it. Any condition other than 0 or 1 never matches, so the result stays
                // 0 and isTriggered stays false.
                if (nTrigCondition == 0 &&
                    curve.GetYAtXPosition(i) <= dTrigLevel &&
                    curve.GetYAtXPosition(i + 1) > dTrigLevel)
                {
                    isTriggered = true;
                    // The delay counts from the sample just after the crossing back to the trigger
                    // position. Example: a crossing between samples 349 and 350 with a trigger
                    // position of 100 gives 350 - 100 = 250.
                    nTrigDelay = i + 1 - nTrigFullDelay;
                    break;
                }
                else if (nTrigCondition == 1 &&
                    curve.GetYAtXPosition(i) >= dTrigLevel &&
                    curve.GetYAtXPosition(i + 1) < dTrigLevel)
                {
                    isTriggered = true;
                    nTrigDelay = i + 1 - nTrigFullDelay;
                    break;
                }
            }            
            // If no crossing is found this is 0 and isTriggered stays false, so callers must check
            // isTriggered to tell "no trigger" from "triggered at zero delay".
            return nTrigDelay;
        }

        /// <summary>
        /// Returns a sorted array of all Scales.
        /// </summary>
        /// <returns>An array of all Scales.</returns>
        protected virtual Array GetAllScalesWithoutCustom()
        {
            // Enum.GetValues orders the values by their underlying numbers, so the list runs from
            // the smallest scale to the largest. The scale search relies on that order.
            return Enum.GetValues(typeof(LVScopeSettings.Scale));
        }

        /// <summary>
        /// Selects the optimal channel 0 or 1 Scale.
        /// </summary>
        /// <param name="channel">Which channel to work with.</param>
        /// <returns>A Scale value.</returns>
        protected virtual int SelectOptimalScale(int channel)
        {
            LVModule module = LVScope.GetApp().Module;
            // The starting extremes are ±32000. Samples beyond that range still replace them,
            // because any larger value wins the comparison.
            float maxY = -32000f;
            float minY = 32000f;
            float upperBound = 0f;
            float lowerBound = 0f;
            LVGraphicPointCurve curve;
            float offset;
            Array scales = GetAllScalesWithoutCustom();

            if (channel == 0)
            {
                curve = CurveCh(0)[traceActive];
                offset = (float)module.Settings[LVScopeSettings.Setting.Ch1TracePosition].Value;
                // The axis span is split at the trace position: the part above it holds positive
                // values and the part below holds negative ones. Example: a span of 10 with offset
                // 0.25 gives 7.5 above and 2.5 below.
                upperBound = (graphicVAxis.Max - graphicVAxis.Min) * (1f - offset); 
                lowerBound = (graphicVAxis.Max - graphicVAxis.Min) * offset;
            }
            else if (channel == 1)
            {
                curve = CurveCh(1)[traceActive];
                offset = (float)module.Settings[LVScopeSettings.Setting.Ch2TracePosition].Value;
                upperBound = (graphicVAxis.Max - graphicVAxis.Min) * (1f - offset);
                lowerBound = (graphicVAxis.Max - graphicVAxis.Min) * offset;
            }
            else if (channel == 2)
            {
                curve = curveExt;
                offset = (float)module.Settings[LVScopeSettings.Setting.ExtTracePosition].Value;
                upperBound = (graphicVAxis.Max - graphicVAxis.Min) * (1f - offset); 
                lowerBound = (graphicVAxis.Max - graphicVAxis.Min) * offset;
            }
            else if (channel == 3)
            {
                curve = CurveCh(0)[traceActive];
                offset = (float)module.Settings[LVScopeSettings.Setting.TimeHorizontalPosition].Value;
                upperBound = (graphicHAxis.Max - graphicHAxis.Min) * (1f - offset);
                lowerBound = (graphicHAxis.Max - graphicHAxis.Min) * offset;
            }
            else
            {
                // An unknown channel gets the smallest scale without looking at any data.
                return (int)scales.GetValue(0);
            }
            
            // for each Y point, fetch max and min Y
            for (int i = 0; i < curve.Data.Count; i++)
            {
                // is the the greatest Y
                if (curve.GetYAtXPosition(i) > maxY)
                    maxY = curve.GetYAtXPosition(i);

                // is this the lowest Y?
                if (curve.GetYAtXPosition(i) < minY)
                    minY = curve.GetYAtXPosition(i);
            }
            
            // select a scale according to the data size and the available height
            for (int i = 0; i < scales.Length; i++)
            {
                // The first scale that fits wins, and the fit test uses a strict "<". A curve
                // whose peak lands exactly on the bound moves up to the next scale.
                if (maxY < ((int)scales.GetValue(i) / 1000f * upperBound) &&
                    -minY < ((int)scales.GetValue(i) / 1000f * lowerBound))
                {
                    // found a scale allowing the selection of the curve
                    return (int)scales.GetValue(i);
                }
            }

            // didn't find a scale allowing the selection of the curve, give the maximum scale.
            return (int)scales.GetValue(scales.Length - 1);
        }

        #region CenterPanel Graphic Objects methods
        ////////////////////////////////////////////////////////////////////////////
        // Graphic Objects
        /// <summary>
        /// CenterPanel Graphic Objects MouseDown event handler. This method is called
        /// by the graphic panel when a mouse button is clicked in a area where
        /// a graphic objects is living.
        /// </summary>
        /// <param name="sender">The object that received the event.
        /// This method will not be called.</param>
        /// <param name="x">The x coordinate of the mouse event in pixel.</param>
        /// <param name="y">The y coordinate of the mouse event in pixel.</param>
        /// <param name="obj">A array containing the graphic objects clicked.</param>
        void OnCenterPanelObjMouseDown(object sender, int x, int y, LVGraphicDrawable[] obj)
        {
            LVScopeModule module = LVScope.GetApp().Module;
            LVScopeSettings settings = (LVScopeSettings)module.Settings;

            int nCursorMode = (int)module.Settings[LVScopeSettings.Setting.CursorMode].Value;

            // Are you in data cursor mode?  (vertical and/or horizontal)
            if (nCursorMode == (int)LVScopeSettings.CursorMode.BY1 ||
                nCursorMode == (int)LVScopeSettings.CursorMode.BY2)
            {

                // Only a hit on the grid moves a cursor, and only the first grid found in the hit
                // list is used.
                for (int i = 0; i < obj.Length; i++)
                {
                    if (obj.GetValue(i) is LVGraphicGrid)
                    {
                        // The click position is not clamped here; only the partner cursor is held
                        // inside the axis.
                        float position = graphicVAxis.GetAxisDataFromImgData(y);

                        // The cursor nearest the click is picked. On a tie the first cursor wins.
                        if (Math.Abs(position - horizontalCursor1.Position) <=
                            Math.Abs(position - horizontalCursor2.Position))
                        {
                            selectedCursor = horizontalCursor1;
                        }
                        else
                        {
                            selectedCursor = horizontalCursor2;
                        }

                        // With Control held, the other cursor moves by the same distance as the
                        // picked one, so their spacing is kept until one of them is clamped at an
                        // axis end. The partner must move before the picked cursor's Position is
                        // overwritten, because the distance is measured from the picked cursor's
                        // old position.
                        if (Control.ModifierKeys == Keys.Control)
                        {
                            if (selectedCursor == horizontalCursor2)
                            {
                                horizontalCursor1.Position += position - horizontalCursor2.Position;
                                if (horizontalCursor1.Position > horizontalCursor1.Axis.Max)
                                {
                                    horizontalCursor1.Position = horizontalCursor1.Axis.Max;
                                }
                                if (horizontalCursor1.Position < horizontalCursor1.Axis.Min)
                                {
                                    horizontalCursor1.Position = horizontalCursor1.Axis.Min;
                                }
                            }
                            else if (selectedCursor == horizontalCursor1)
                            {
                                horizontalCursor2.Position += position - horizontalCursor1.Position;
                                if (horizontalCursor2.Position > horizontalCursor2.Axis.Max)
                                {
                                    horizontalCursor2.Position = horizontalCursor2.Axis.Max;
                                }
                                if (horizontalCursor2.Position < horizontalCursor2.Axis.Min)
                                {
                                    horizontalCursor2.Position = horizontalCursor2.Axis.Min;
                                }
                            }
                        }
                        ((LVGraphicCursor)selectedCursor).Position = position;
                        break;
                    }
                }
                // Cursor readouts are refreshed even when the click missed the grid.
                UpdateCursorsData();
                Refresh();
            }
            else if (nCursorMode == (int)LVScopeSettings.CursorMode.BX1 ||
                nCursorMode == (int)LVScopeSettings.CursorMode.BX2)
            {

                for (int i = 0; i < obj.Length; i++)
                {
                    if (obj.GetValue(i) is LVGraphicGrid)
                    {
                        // This is the same selection as the Y cursors above, applied to the
                        // vertical cursors along the time axis.
                        float position = graphicHAxis.GetAxisDataFromImgData(x);

                        if (Math.Abs(position - verticalCursor1.Position) <=
                            Math.Abs(position - verticalCursor2.Position))
                        {
                            selectedCursor = verticalCursor1;
                        }
                        else
                        {
                            selectedCursor = verticalCursor2;
                        }

                        if (Control.ModifierKeys == Keys.Control)
                        {
                            if (selectedCursor == verticalCursor2)
                            {
                                verticalCursor1.Position += position - verticalCursor2.Position;
                                if (verticalCursor1.Position > verticalCursor1.Axis.Max)
                                {
                                    verticalCursor1.Position = verticalCursor1.Axis.Max;
                                }
                                if (verticalCursor1.Position < verticalCursor1.Axis.Min)
                                {
                                    verticalCursor1.Position = verticalCursor1.Axis.Min;
                                }
                            }
                            else if (selectedCursor == verticalCursor1)
                            {
                                verticalCursor2.Position += position - verticalCursor1.Position;
                                if (verticalCursor2.Position > verticalCursor2.Axis.Max)
                                {
                                    verticalCursor2.Position = verticalCursor2.Axis.Max;
                                }
                                if (verticalCursor2.Position < verticalCursor2.Axis.Min)
                                {
                                    verticalCursor2.Position = verticalCursor2.Axis.Min;
                                }
                            }                       
                        }

                        ((LVGraphicCursor)selectedCursor).Position = position;
                        break;
                    }
                }
                UpdateCursorsData();
                Refresh();
            }
        }

        /// <summary>
        /// CenterPanel Graphic Objects MouseMove event handler. This method is called
        /// by the graphic panel when a mouse button is clicked in a area where
        /// a graphic objects is living.
        /// </summary>
        /// <param name="sender">The object that received the event.
        /// This method will not be called.</param>
        /// <param name="x">The x coordinate of the mouse event in pixel.</param>
        /// <param name="y">The y coordinate of the mouse event in pixel.</param>
        void OnCenterPanelObjMove(object sender, int x, int y)
        {
            LVScopeModule module = LVScope.GetApp().Module;
            LVScopeSettings settings = (LVScopeSettings)module.Settings;

            int nCursorMode = (int)module.Settings[LVScopeSettings.Setting.CursorMode].Value;

            // A drag only acts while mouse-down has picked a cursor; mouse-up clears it again.
            if (selectedCursor != null)
            {
                // Are you in data cursor mode?  (horizontal cursors only)
                if (nCursorMode == (int)LVScopeSettings.CursorMode.BY1 ||
                    nCursorMode == (int)LVScopeSettings.CursorMode.BY2)
                {
                    float position = graphicVAxis.GetAxisDataFromImgData(y);
                    // The drag position is clamped to the axis, so a cursor dragged outside the
                    // plot stops at the edge.
                    if (position > graphicVAxis.Max)
                    {
                        position = graphicVAxis.Max;
                    }
                    else if (position < graphicVAxis.Min)
                    {
                        position = graphicVAxis.Min;
                    }

                    // This is the same Control-linked move as on mouse-down: the partner moves
                    // first, using the picked cursor's old position.
                    if (Control.ModifierKeys == Keys.Control)
                    {
                        if (selectedCursor == horizontalCursor2)
                        {
                            horizontalCursor1.Position += position - horizontalCursor2.Position;
                            if (horizontalCursor1.Position > horizontalCursor1.Axis.Max)
                            {
                                horizontalCursor1.Position = horizontalCursor1.Axis.Max;
                            }
                            if (horizontalCursor1.Position < horizontalCursor1.Axis.Min)
                            {
                                horizontalCursor1.Position = horizontalCursor1.Axis.Min;
                            }
                        }
                        else if (selectedCursor == horizontalCursor1)
                        {
                            horizontalCursor2.Position += position - horizontalCursor1.Position;
                            if (horizontalCursor2.Position > horizontalCursor2.Axis.Max)
                            {
                                horizontalCursor2.Position = horizontalCursor2.Axis.Max;
                            }
                            if (horizontalCursor2.Position < horizontalCursor2.Axis.Min)
                            {
                                horizontalCursor2.Position = horizontalCursor2.Axis.Min;
                            }
                        }

                    }

                    ((LVGraphicCursor)selectedCursor).Position = position;
                }
                // Are you in data cursor mode?  (vertical cursors only)
                else if (nCursorMode == (int)LVScopeSettings.CursorMode.BX1 ||
                    nCursorMode == (int)LVScopeSettings.CursorMode.BX2)
                {
                    float position = graphicHAxis.GetAxisDataFromImgData(x);
                    if (position > graphicHAxis.Max)
                    {
                        position = graphicHAxis.Max;
                    }
                    else if (position < graphicHAxis.Min)
                    {
                        position = graphicHAxis.Min;
                    }

                    if (Control.ModifierKeys == Keys.Control)
                    {
                        if (selectedCursor == verticalCursor2)
                        {
                            verticalCursor1.Position += position - verticalCursor2.Position;
                            if (verticalCursor1.Position > verticalCursor1.Axis.Max)
                            {
                                verticalCursor1.Position = verticalCursor1.Axis.Max;
                            }
                            if (verticalCursor1.Position < verticalCursor1.Axis.Min)
                            {
                                verticalCursor1.Position = verticalCursor1.Axis.Min;
                            }
                        }
                        else if (selectedCursor == verticalCursor1)
                        {
                            verticalCursor2.Position += position - verticalCursor1.Position;
                            if (verticalCursor2.Position > verticalCursor2.Axis.Max)
                            {
                                verticalCursor2.Position = verticalCursor2.Axis.Max;
                            }
                            if (verticalCursor2.Position < verticalCursor2.Axis.Min)
                            {
                                verticalCursor2.Position = verticalCursor2.Axis.Min;
                            }
                        }
                    }

                    ((LVGraphicCursor)selectedCursor).Position = position;
                }
                UpdateCursorsData();
                Refresh();
            }
        }

        /// <summary>
        /// CenterPanel Graphic Objects MouseUp event handler. This method is called
        /// by the graphic panel when a mouse button is clicked in a area where
        /// a graphic objects is living.
        /// </summary>
        void OnCenterPanelObjMouseUp()
        {
            // end of cursor move
            selectedCursor = null;
        }
        #endregion

        #region BottomPanel Graphic Objects methods
        ////////////////////////////////////////////////////////////////////////////
        // Graphic Objects
        /// <summary>
        /// BottomPanel Graphic Objects MouseDown event handler. This method is called
        /// by the graphic panel when a mouse button is clicked in a area where
        /// a graphic objects is living.
        /// </summary>
        /// <param name="sender">The object that received the event.
        /// This method will not be called.</param>
        /// <param name="x">The x coordinate of the mouse event in pixel.</param>
        /// <param name="y">The y coordinate of the mouse event in pixel.</param>
        /// <param name="obj">A array containing the graphic objects clicked.</param>
        void OnBottomPanelObjMouseDown(object sender, int x, int y, LVGraphicDrawable[] obj)
        {
            // The trigger delay marker is tested before the X cursor and returns at once, so when
            // the two overlap only the delay marker is grabbed.
            if (graphicTrigDelay.IsTargeted(x, y) &&
                graphicTrigDelay.DoDraw)
            {
                trigDelayCursorSelected = true;
                trigDelayCursor.DoDraw = true;
                Refresh();
                return;
            }
            if (graphicXCursor.IsTargeted(x, y) &&
                graphicXCursor.DoDraw)
            {
                xCursorSelected = true;
                xCursor.DoDraw = true;
                Refresh();
            }
        }

        /// <summary>
        /// BottomPanel Graphic Objects MouseMove event handler. This method is called
        /// by the graphic panel when a mouse button is clicked in a area where
        /// a graphic objects is living.
        /// </summary>
        /// <param name="sender">The object that received the event.
        /// This method will not be called.</param>
        /// <param name="x">The x coordinate of the mouse event in pixel.</param>
        /// <param name="y">The y coordinate of the mouse event in pixel.</param>
        void OnBottomPanelObjMove(object sender, int x, int y)
        {
            LVModule module = LVScope.GetApp().Module;
            if (trigDelayCursorSelected)
            {
                float value = graphicTrigDelay.MoveabledAxis.GetAxisDataFromImgData(x);
                if (value > graphicTrigDelay.MoveabledAxis.Max)
                {
                    value = graphicTrigDelay.MoveabledAxis.Max;
                }
                else if (value < graphicTrigDelay.MoveabledAxis.Min)
                {
                    value = graphicTrigDelay.MoveabledAxis.Min;
                }
                graphicTrigDelay.MoveabledPos = value;
                trigDelayCursor.Position = graphicTrigDelay.MoveabledPos;

                // The marker position, as a fraction of the marker axis span, is scaled to the
                // span of the active trace's horizontal axis and cut to a whole number of points.
                // Example: position 2 on a span of 10 with a 1000-point curve axis gives 200.
                int position =
                    ((int)(graphicTrigDelay.MoveabledPos /
                    (graphicTrigDelay.MoveabledAxis.Max -
                    graphicTrigDelay.MoveabledAxis.Min) *
                    (curveHAxis[traceActive].Max -
                    curveHAxis[traceActive].Min)));

                // This becomes the trigger position that the crossing search starts from.
                module.Settings[LVScopeSettings.Setting.TriggerPosPoint].Value = position;
                DisplayCurves();
                UpdateCursorsData();
            }
            else if (xCursorSelected)
            {
                float value = graphicXCursor.MoveabledAxis.GetAxisDataFromImgData(x);
                if (value > graphicXCursor.MoveabledAxis.Max)
                {
                    value = graphicXCursor.MoveabledAxis.Max;
                }
                else if (value < graphicXCursor.MoveabledAxis.Min)
                {
                    value = graphicXCursor.MoveabledAxis.Min;
                }
                graphicXCursor.MoveabledPos = value;
                xCursor.Position = graphicXCursor.MoveabledPos;

                // The result is the marker position as a fraction of its axis span, shifted by the
                // axis minimum. Example: position 3 on a 0 to 10 axis gives 0.3.
                float position =
                    (float)graphicXCursor.MoveabledPos / 
                    (graphicXCursor.MoveabledAxis.Max - 
                    graphicXCursor.MoveabledAxis.Min) + 
                    graphicXCursor.MoveabledAxis.Min; 
                module.Settings[LVScopeSettings.Setting.TimeHorizontalPosition].Value = position;
                DisplayCurves();
                UpdateCursorsData();
            }
        }

        /// <summary>
        /// BottomPanel Graphic Objects MouseUp event handler. This method is called
        /// by the graphic panel when a mouse button is clicked in a area where
        /// a graphic objects is living.
        /// </summary>
        void OnBottomPanelObjMouseUp()
        {
            // Both selections are cleared together because either drag may be active.
            trigDelayCursorSelected = false;
            xCursorSelected = false;
            trigDelayCursor.DoDraw = false;
            xCursor.DoDraw = false;
            Refresh();
        }
        #endregion

        #region RightPanel Graphic Objects methods
        ////////////////////////////////////////////////////////////////////////////
        // Graphic Objects
        /// <summary>
        /// RightPanel Graphic Objects MouseDown event handler. This method is called
        /// by the graphic panel when a mouse button is clicked in a area where
        /// a graphic objects is living.
        /// </summary>
        /// <param name="sender">The object that received the event.
        /// This method will not be called.</param>
        /// <param name="x">The x coordinate of the mouse event in pixel.</param>
        /// <param name="y">The y coordinate of the mouse event in pixel.</param>
        /// <param name="obj">A array containing the graphic objects clicked.</param>
        void OnRightPanelObjMouseDown(object sender, int x, int y, LVGraphicDrawable[] obj)
        {
            if (graphicTrigLevel.IsTargeted(x, y) &&
                graphicTrigLevel.DoDraw)
            {
                trigLevelCursorSelected = true;
                trigLevelCursor.DoDraw = true;
                Refresh();
            }
        }

        /// <summary>
        /// RightPanel Graphic Objects MouseMove event handler. This method is called
        /// by the graphic panel when a mouse button is clicked in a area where
        /// a graphic objects is living.
        /// </summary>
        /// <param name="sender">The object that received the event.
        /// This method will not be called.</param>
        /// <param name="x">The x coordinate of the mouse event in pixel.</param>
        /// <param name="y">The y coordinate of the mouse event in pixel.</param>
        void OnRightPanelObjMove(object sender, int x, int y)
        {
            LVModule module = LVScope.GetApp().Module;
            LVScopeColorSettings settings = LVScope.GetApp().Module.ColorSettings;
 
            if (trigLevelCursorSelected)
            {
                float value =
                    graphicTrigLevel.MoveabledAxis.GetAxisDataFromImgData(y);
                if (value > graphicTrigLevel.MoveabledAxis.Max)
                {
                    value = graphicTrigLevel.MoveabledAxis.Max;
                }
                else if (value < graphicTrigLevel.MoveabledAxis.Min)
                {
                    value = graphicTrigLevel.MoveabledAxis.Min;
                }
                graphicTrigLevel.MoveabledPos = value;
                trigLevelCursor.Position = graphicTrigLevel.MoveabledPos;
                graphicTrigLevel.ItemColor = (Color)settings[LVScopeColorSettings.Setting.AxisColor].Value;

                int source = (int)module.Settings[LVScopeSettings.Setting.TriggerSource].Value;
                // Source values above 2 are brought back into the 0 to 2 range by subtracting 3,
                // so that they index curveVAxis.
                if (source > 2)
                {
                    source -= 3;
                }
 
                // The marker fraction is mapped onto the source curve's vertical range. Example:
                // position 4 on a marker span of 8, with a curve axis of -5 to 5, gives 0.5 * 10 -
                // 5 = 0.
                float position = (float)(graphicTrigLevel.MoveabledPos / 
                    (graphicTrigLevel.MoveabledAxis.Max -
                    graphicTrigLevel.MoveabledAxis.Min) *
                    (curveVAxis[source].Max -
                    curveVAxis[source].Min) +
                    curveVAxis[source].Min);

                // The new level is stored before redrawing, so the curves and readouts use it.
                module.Settings[LVScopeSettings.Setting.TriggerLevel].Value = position;
                DisplayCurves();
                UpdateCursorsData();
            }
        }

        /// <summary>
        /// RightPanel Graphic Objects MouseUp event handler. This method is called
        /// by the graphic panel when a mouse button is clicked in a area where
        /// a graphic objects is living.
        /// </summary>
        void OnRightPanelObjMouseUp()
        {
            trigLevelCursorSelected = false;
            trigLevelCursor.DoDraw = false;
            Refresh();
        }
        #endregion

        #region LeftPanel Graphic Objects methods
        ////////////////////////////////////////////////////////////////////////////
        // Graphic Objects
        /// <summary>
        /// LeftPanel Graphic Objects MouseDown event handler. This method is called
        /// by the graphic panel when a mouse button is clicked in a area where
        /// a graphic objects is living.
        /// </summary>
        /// <param name="sender">The object that received the event.
        /// This method will not be called.</param>
        /// <param name="x">The x coordinate of the mouse event in pixel.</param>
        /// <param name="y">The y coordinate of the mouse event in pixel.</param>
        /// <param name="obj">A array containing the graphic objects clicked.</param>
        void OnLeftPanelObjMouseDown(object sender, int x, int y, LVGraphicDrawable[] obj)
        { 
            // Within the channels, only the first marker hit is selected: main trace, then M1,
            // then M2, stopping at the first channel that matches.
            for (int i = 0; i < nbrChannels; i++)
            {
                if (graphicPosTrace[i].IsTargeted(x, y) &&
                    graphicPosTrace[i].DoDraw)
                {
                    posTraceCursorSelected[i] = true;
                    posTraceCursor[i].DoDraw = true;     
                    break;
                }
                else if (graphicPosTraceM1[i].IsTargeted(x, y) &&
                    graphicPosTraceM1[i].DoDraw)
                {
                    posTraceCursorM1Selected[i] = true;
                    posTraceCursorM1[i].DoDraw = true;
                    break;
                }
                else if (graphicPosTraceM2[i].IsTargeted(x, y) &&
                    graphicPosTraceM2[i].DoDraw)
                {
                    posTraceCursorM2Selected[i] = true;
                    posTraceCursorM2[i].DoDraw = true;
                    break;
                }
            }

            // The Math and Ext markers are tested even after a channel marker was hit, so one
            // click can select both.
            if (graphicPosTraceMath.IsTargeted(x, y) &&
                graphicPosTraceMath.DoDraw)
            {
                posTraceCursorMathSelected = true;
                posTraceCursorMath.DoDraw = true;
            }
            else if (graphicPosTraceExt.IsTargeted(x, y) &&
                graphicPosTraceExt.DoDraw)
            {
                posTraceCursorExtSelected = true;
                posTraceCursorExt.DoDraw = true;
            }

            Refresh();
        }

        /// <summary>
        /// LeftPanel Graphic Objects MouseMove event handler. This method is called
        /// by the graphic panel when a mouse button is clicked in a area where
        /// a graphic objects is living.
        /// </summary>
        /// <param name="sender">The object that received the event.
        /// This method will not be called.</param>
        /// <param name="x">The x coordinate of the mouse event in pixel.</param>
        /// <param name="y">The y coordinate of the mouse event in pixel.</param>
        void OnLeftPanelObjMove(object sender, int x, int y)
        {
            LVModule module = LVScope.GetApp().Module;

            float value;
            LVGraphicLinTriangleCursor graphicScopePosTrace = null;
            LVGraphicCursor scopePosTraceCursor = null;

            for (int i = 0; i < nbrChannels; i++)
            {
                if (posTraceCursorSelected[i])
                {
                    graphicScopePosTrace = graphicPosTrace[i];
                    scopePosTraceCursor = posTraceCursor[i];
                    break;
                }
                else if (posTraceCursorM1Selected[i])
                {
                    graphicScopePosTrace = graphicPosTraceM1[i];
                    scopePosTraceCursor = posTraceCursorM1[i];
                    break;
                }
                else if (posTraceCursorM2Selected[i])
                {
                    graphicScopePosTrace = graphicPosTraceM2[i];
                    scopePosTraceCursor = posTraceCursorM2[i];
                    break;
                }
            }

            // A Math or Ext selection overrides any channel selection found above, so when both
            // are set the Math or Ext marker is the one dragged.
            if (posTraceCursorMathSelected)
            {
                graphicScopePosTrace = graphicPosTraceMath;
                scopePosTraceCursor = posTraceCursorMath;
            }
            else if (posTraceCursorExtSelected)
            {
                graphicScopePosTrace = graphicPosTraceExt;
                scopePosTraceCursor = posTraceCursorExt;
            }
 
            // With nothing selected, a move does nothing and nothing is redrawn.
            if (graphicScopePosTrace != null)
            {
                value = graphicScopePosTrace.MoveabledAxis.GetAxisDataFromImgData(y);
                if (value > graphicScopePosTrace.MoveabledAxis.Max)
                {
                    value = graphicScopePosTrace.MoveabledAxis.Max;
                }
                else if (value < graphicScopePosTrace.MoveabledAxis.Min)
                {
                    value = graphicScopePosTrace.MoveabledAxis.Min;
                }
                graphicScopePosTrace.MoveabledPos = value;
                scopePosTraceCursor.Position = graphicScopePosTrace.MoveabledPos;

                // The stored trace position is the marker position as a fraction of its axis span,
                // shifted by the axis minimum.
                float position = (float)
                    graphicScopePosTrace.MoveabledPos / 
                    (graphicScopePosTrace.MoveabledAxis.Max -
                    graphicScopePosTrace.MoveabledAxis.Min) +
                    graphicScopePosTrace.MoveabledAxis.Min;
 
                StoreTracePosition(graphicScopePosTrace, position);
                DisplayCurves();
                UpdateCursorsData();
            }
        }

        /// <summary>
        /// LeftPanel Graphic Objects MouseUp event handler. This method is called
        /// by the graphic panel when a mouse button is clicked in a area where
        /// a graphic objects is living.
        /// </summary>
        void OnLeftPanelObjMouseUp()
        {
            // Every selection flag and highlight is cleared, whichever marker was dragged, so no
            // drag can carry over to the next press.
            for (int i = 0; i < nbrChannels; i++)
            {
                posTraceCursorSelected[i] = false;
                posTraceCursorM1Selected[i] = false;
                posTraceCursorM2Selected[i] = false;
                posTraceCursor[i].DoDraw = false;
                posTraceCursorM1[i].DoDraw = false;
                posTraceCursorM2[i].DoDraw = false;
            }
            posTraceCursorMathSelected = false;
            posTraceCursorExtSelected = false;
            posTraceCursorMath.DoDraw = false;
            posTraceCursorExt.DoDraw = false;
            Refresh();
        }
        #endregion
    }
}
