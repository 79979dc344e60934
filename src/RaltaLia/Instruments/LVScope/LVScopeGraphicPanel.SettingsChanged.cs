/*
 * Keeps the scope panel's draggable trace-position markers, trigger markers and curve styles in
 * step with the module's settings, and smooths incoming waveforms. SynchronizeCursorsWithSettings
 * copies stored positions onto both the graphic marker and its cursor, then draws the curves and
 * cursor readouts. OnSettingsChanged switches on the changed setting's Id to toggle marker
 * visibility and dot or line drawing, to clear persistence traces, or to reset averaging. Several
 * of its cases call UpdateTrigLevelPosition. AverageData and its helpers share three per-curve
 * buffers (Ch1, Ch2, Ext); setting a buffer to null makes the next frame restart averaging for
 * that curve.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using WeifenLuo.WinFormsUI.Docking;
using RaltaLia;
using RaltaLia.Windows.Forms;

namespace RaltaLia.Instruments.LVScope
{
    /// <summary>
    /// Summary description for LVScopeGraphicPanel.
    /// </summary>
	public partial class LVScopeGraphicPanel : DockContent, RaltaLia.Localization.ITranslatableContainer
	{
		/// <summary>
		/// Each stored position is converted with its own marker's axis and written to both the
		/// marker and its cursor, so the two agree before DisplayCurves and UpdateCursorsData run
		/// at the end.
		/// </summary>
		public void SynchronizeCursorsWithSettings()
		{
			LVScopeModule scopeModule = LVScope.GetApp().Module;

			// Synchronize posTraceCursor[0] with settings
			float pos = (float) scopeModule.Settings[(int)LVScopeSettings.Setting.PosCh1].Value;
			// The setting is offset by the axis minimum and scaled by the axis span; with an axis
			// from 0 to 10, a stored value of 0.4 gives (0.4 - 0) * 10 = 4.
			pos = (pos - graphicPosTrace[0].MoveabledAxis.Min)*(graphicPosTrace[0].MoveabledAxis.Max - graphicPosTrace[0].MoveabledAxis.Min);
			graphicPosTrace[0].MoveabledPos = pos;
			posTraceCursor[0].Position = pos;

			// Synchronize posTraceCursor[1] with settings
			pos = (float) scopeModule.Settings[(int)LVScopeSettings.Setting.Ch2TracePosition].Value;
			pos = (pos - graphicPosTrace[1].MoveabledAxis.Min)*(graphicPosTrace[1].MoveabledAxis.Max - graphicPosTrace[1].MoveabledAxis.Min);
			graphicPosTrace[1].MoveabledPos = pos;
			posTraceCursor[1].Position = pos;

			// Synchronize posTraceCursorM1[] with settings
			pos = (float) scopeModule.Settings[(int)LVScopeSettings.Setting.PosMem1Ch1].Value;
			pos = (pos - graphicPosTraceM1[0].MoveabledAxis.Min)*(graphicPosTraceM1[0].MoveabledAxis.Max - graphicPosTraceM1[0].MoveabledAxis.Min);
			graphicPosTraceM1[0].MoveabledPos = pos;
			posTraceCursorM1[0].Position = pos;
			pos = (float) scopeModule.Settings[(int)LVScopeSettings.Setting.PosMem1Ch2].Value;
			pos = (pos - graphicPosTraceM1[1].MoveabledAxis.Min)*(graphicPosTraceM1[1].MoveabledAxis.Max - graphicPosTraceM1[1].MoveabledAxis.Min);
			graphicPosTraceM1[1].MoveabledPos = pos;
			posTraceCursorM1[1].Position = pos;

			// Synchronize posTraceCursorM2[] with settings
			pos = (float) scopeModule.Settings[(int)LVScopeSettings.Setting.PosMem2Ch1].Value;
			pos = (pos - graphicPosTraceM2[0].MoveabledAxis.Min)*(graphicPosTraceM2[0].MoveabledAxis.Max - graphicPosTraceM2[0].MoveabledAxis.Min);
			graphicPosTraceM2[0].MoveabledPos = pos;
			posTraceCursorM2[0].Position = pos;
			pos = (float) scopeModule.Settings[(int)LVScopeSettings.Setting.PosMem2Ch2].Value;
			pos = (pos - graphicPosTraceM2[1].MoveabledAxis.Min)*(graphicPosTraceM2[1].MoveabledAxis.Max - graphicPosTraceM2[1].MoveabledAxis.Min);
			graphicPosTraceM2[1].MoveabledPos = pos;
			posTraceCursorM2[1].Position = pos;

			// Synchronize path trace Math with settings
			pos = (float) scopeModule.Settings[(int)LVScopeSettings.Setting.MathPos].Value;
			pos = (pos - graphicPosTraceMath.MoveabledAxis.Min)*(graphicPosTraceMath.MoveabledAxis.Max - graphicPosTraceMath.MoveabledAxis.Min);
			graphicPosTraceMath.MoveabledPos = pos;
			posTraceCursorMath.Position = pos;

			// Synchronize path trace Ext with settings
			pos = (float) scopeModule.Settings[(int)LVScopeSettings.Setting.ExtPos].Value;
			pos = (pos - graphicPosTraceExt.MoveabledAxis.Min)*(graphicPosTraceExt.MoveabledAxis.Max - graphicPosTraceExt.MoveabledAxis.Min);
			graphicPosTraceExt.MoveabledPos = pos;
			posTraceCursorExt.Position = pos;

			// The two vertical and two horizontal measurement cursors are not read from settings;
			// every call puts them back at 3 and 7.
			verticalCursor1.Position = 3f;
			verticalCursor2.Position = 7f;

			horizontalCursor1.Position = 3f;
			horizontalCursor2.Position = 7f;


			// Synchronize trigDelayCursor with settings
			graphicTrigDelay.MoveabledPos = 0;
			trigDelayCursor.Position = 0;

			// Draw curves for the start
			DisplayCurves();

			// Update cursor values for the start
			UpdateCursorsData();
		}

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Owned components are released only on an explicit Dispose, not when called from a
            // finalizer; the base class is disposed in both cases.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

		/// <summary>
		/// Function replicating moving average on the previous data, to stabilize the waveform.
		/// </summary>
		/// <returns>None.</returns>
		protected void AverageData(float[] curveData, Curve curveId)
		{
			LVScopeModule scopeModule = LVScope.GetApp().Module;
			LVSetting settingData = scopeModule.Settings[(int)LVScopeSettings.Setting.Smoothing];
			// The new-sample weight is 1 / (Smoothing + 1): Smoothing 0 gives 1, so only the
			// newest frame is kept, and Smoothing 3 gives 0.25, so each frame moves the average a
			// quarter of the way.
			float ratio = 1.0f / ((int)settingData.Value+1);

			// A null buffer means averaging has not started or was reset; the new buffer is
			// zero-filled, so a weight of 1 makes the first result equal the frame instead of
			// pulling it toward zero.
			if(IsAveragingDataIsNullFromCurve(curveId))
			{
				InitAveragingDataFromCurveAndLength(curveId,curveData.Length);
				ratio = 1; // First time averaging data, i.e. start averaging data.
			}
			CalculAveragingDataFromCurveDataAndFactor(curveId,curveData,ratio);
		}

		/// <summary>
		/// Any curve other than Ch1, Ch2 or Ext reports true, and the init and calculation methods
		/// then leave it untouched, so AverageData has no effect for it.
		/// </summary>
		protected bool IsAveragingDataIsNullFromCurve(Curve curveId)
		{
			bool isNull = true;

			if(curveId == Curve.Ch1)
				isNull = averageDataCh1 == null;
			else if(curveId == Curve.Ch2)
				isNull = averageDataCh2 == null;
			else if(curveId == Curve.Ext)
				isNull = averageDataExt == null;

			return isNull;
		}

		/// <summary>
		/// Allocates a zero-filled buffer for the curve, replacing any existing one; for curve ids
		/// other than Ch1, Ch2 and Ext it does nothing.
		/// </summary>
		protected void InitAveragingDataFromCurveAndLength(Curve curveId,int length)
		{
			if (curveId == Curve.Ch1)
				averageDataCh1 = new float[length];
			else if (curveId == Curve.Ch2)
				averageDataCh2 = new float[length];
			else if (curveId == Curve.Ext)
				averageDataExt = new float[length];
		}

		protected void CalculAveragingDataFromCurveDataAndFactor(Curve curveId,float[] curveData,float factor)
		{
			// The CalculTrig offset rotates the input so that output index i reads input (i +
			// nbrData) mod length; with 100 samples and an offset of 30, index 0 takes sample 30
			// and index 70 takes sample 0.
			int nbrData = CalculTrig();

			// Each output is factor * new + (1 - factor) * old. The buffer must be at least as
			// long as the frame, and it keeps the length of the first frame until it is reset to
			// null.
			for(int i = 0; i < curveData.Length; i++)
			{
				if (curveId == Curve.Ch1)
		 			averageDataCh1[i] = curveData[(i + nbrData) % curveData.Length] * factor + averageDataCh1[i] * (1 - factor);
				else if (curveId == Curve.Ch2)
		 			averageDataCh2[i] = curveData[(i + nbrData) % curveData.Length] * factor + averageDataCh2[i] * (1 - factor);
				else if (curveId == Curve.Ext)
		 			averageDataExt[i] = curveData[(i + nbrData) % curveData.Length] * factor + averageDataExt[i] * (1 - factor);
			}
		}

		/// <summary>
		/// Clearing all three buffers makes the next AverageData call for each curve start again
		/// with a weight of 1.
		/// </summary>
		protected void ResetAllAveragingData()
		{
			averageDataCh1 = null;
			averageDataCh2 = null;
			averageDataExt = null;
		}


		/// <summary>
		/// The sender must be the LVSetting that changed, because it is cast and its Id and Value
		/// are read. The path mode and the colors are read up front but only some cases use them.
		/// </summary>
		protected virtual void OnSettingsChanged(Object sender, EventArgs e)
		{
			LVScopeSettings settings = (LVScopeSettings)LVScope.GetApp().Module.Settings;
			int pathTraceMath = (int) settings[(int)LVScopeSettings.Setting.DisplayPath].Value;

			LVScopeColorSettings colorSettings = LVScope.GetApp().Module.ColorSettings;
			Color currentColorCh1 = (Color)(colorSettings[LVScopeColorSettings.Setting.LastAcquisition1Color].Value);
			Color currentColorCh2 = (Color)(colorSettings[LVScopeColorSettings.Setting.LastAcquisition2Color].Value);
			Color memoryColor1Ch1 = (Color)(colorSettings[LVScopeColorSettings.Setting.Memory1Ch1Color].Value);
			Color memoryColor1Ch2 = (Color)(colorSettings[LVScopeColorSettings.Setting.Memory1Ch2Color].Value);
			Color memoryColor2Ch1 = (Color)(colorSettings[LVScopeColorSettings.Setting.Memory2Ch1Color].Value);
			Color memoryColor2Ch2 = (Color)(colorSettings[LVScopeColorSettings.Setting.Memory2Ch2Color].Value);

			switch(((LVSetting)sender).Id)
			{
				case (int) LVScopeSettings.Setting.DisplayMode:
				{
					// Dots mode shows points only and any other mode shows lines only; each slot
					// is null-checked because persistence or memory curves may not exist.
					bool mode = (LVScopeSettings.DisplayMode) ((LVSetting)sender).Value == LVScopeSettings.DisplayMode.Dots;
					for(int i = 0; i < NBR_TRACE_MAX_PERSISTENCE; i++)
					{
						for(int channel = 0; channel < nbrChannels; channel++)
						{
							if(CurveCh(channel)[ i]!=null) 		CurveCh(channel)[ i].ShowCurves = !mode;
							if(CurveCh(channel)[ i]!=null) 		CurveCh(channel)[ i].ShowPoints = mode;
						}

						if(curveXY[i]!=null) curveXY[i].ShowCurves = !mode;
						if(curveXY[i]!=null) curveXY[i].ShowPoints = mode;
					}

					if(curveExt != null) curveExt.ShowCurves = !mode;
					if(curveExt != null) curveExt.ShowPoints = mode;

					for(int channel = 0; channel < nbrChannels; channel++)
					{
						if(curveM1Ch[channel]!=null) curveM1Ch[channel].ShowCurves = !mode;
						if(curveM1Ch[channel]!=null) curveM1Ch[channel].ShowPoints = mode;

						if(curveM2Ch[channel]!=null) curveM2Ch[channel].ShowCurves = !mode;
						if(curveM2Ch[channel]!=null) curveM2Ch[channel].ShowPoints = mode;
					}

					if(curveMath != null) curveMath.ShowCurves = !mode;
					if(curveMath != null) curveMath.ShowPoints = mode;

					this.Refresh();
					break;
				}
				// Changing the trigger position, the Ch1 or Ext position, or the trigger level
				// only needs the trigger marker recomputed.
				case (int) LVScopeSettings.Setting.PosTrigger:
				{
					UpdateTrigLevelPosition();
					break;
				}
				case (int) LVScopeSettings.Setting.PosCh1:
				{
					UpdateTrigLevelPosition();
					break;
				}
				case (int) LVScopeSettings.Setting.ExtPos:
				{
					UpdateTrigLevelPosition();
					break;
				}
				case (int) LVScopeSettings.Setting.TriggerLevel:
				{
					UpdateTrigLevelPosition();
					break;
				}
				case (int) LVScopeSettings.Setting.TriggerSource:
				{
					// The non-YT branch of Synchronization turns the trigger marker off, so a new
					// trigger source turns it back on before repositioning it.
					graphicTrigLevel.DoDraw = true;
					UpdateTrigLevelPosition();
					break;
				}
				case (int) LVScopeSettings.Setting.DisplayPath:
				{
					// Off hides both memory marker sets, Mem1 and Mem2 show only their own, and
					// All shows both; any other value changes nothing but still refreshes.
					if((int) ((LVSetting)sender).Value == (int)LVScopeSettings.PathTraceMath.Off)
					{
						for(int i = 0; i < nbrChannels; i++)
						{
							graphicPosTraceM1[i].DoDraw = false;
							graphicPosTraceM2[i].DoDraw = false;
						}
					}
					else if((int) ((LVSetting)sender).Value == (int)LVScopeSettings.PathTraceMath.Mem1)
					{
						for(int i = 0; i < nbrChannels; i++)
						{
							graphicPosTraceM1[i].DoDraw = true;
							graphicPosTraceM2[i].DoDraw = false;
						}
					}
					else if((int) ((LVSetting)sender).Value == (int)LVScopeSettings.PathTraceMath.Mem2)
					{
						for(int i = 0; i < nbrChannels; i++)
						{
							graphicPosTraceM1[i].DoDraw = false;
							graphicPosTraceM2[i].DoDraw = true;
						}
					}
					else if((int) ((LVSetting)sender).Value == (int)LVScopeSettings.PathTraceMath.All)
					{
						for(int i = 0; i < nbrChannels; i++)
						{
							graphicPosTraceM1[i].DoDraw = true;
							graphicPosTraceM2[i].DoDraw = true;
						}
					}

					this.Refresh();
					break;
				}
				case (int) LVScopeSettings.Setting.Math:
				{
					//if actived or not
					if((int) ((LVSetting)sender).Value == (int)LVScopeSettings.ShowAdd.Off)
					{
						graphicPosTraceMath.DoDraw = false;
					}
					else
					{
						graphicPosTraceMath.DoDraw = true;
					}
					this.Refresh();
					break;
				}
				case (int) LVScopeSettings.Setting.Ch3Status:
				{
					//if actived or not
					if((int) ((LVSetting)sender).Value == (int)LVScopeSettings.ShowEXT.Off)
					{
						graphicPosTraceExt.DoDraw = false;
					}
					else
					{
						graphicPosTraceExt.DoDraw = true;
					}
					this.Refresh();
					break;
				}
				case (int) LVScopeSettings.Setting.Synchronization:
				{
					// Changing the synchronization mode discards averaged history so old frames do
					// not blend into the new display.
					averageDataCh1 = null;
					averageDataCh2 = null;
					averageDataExt = null;

					// In YT mode the trigger markers are shown and the X cursor hidden. Memory,
					// math and Ext markers are only turned on here, and only where the current
					// path, Math and Ch3Status settings allow; none of them is turned off in this
					// branch.
					if((int) ((LVSetting)sender).Value == (int)LVScopeSettings.Sync.YT)
					{
						graphicTrigLevel.DoDraw = true;
						graphicTrigDelay.DoDraw = true;
						graphicXCursor.DoDraw = false;
						graphicPosTrace[1].Text = "2"; 
						for(int i = 0; i < nbrChannels; i++)
						{
							graphicPosTrace[i].DoDraw = true;
						}

						// Only draw M1 path if M1 or all paths are displayed
						if(pathTraceMath == (int)LVScopeSettings.PathTraceMath.Mem1 || pathTraceMath == (int)LVScopeSettings.PathTraceMath.All)
						{
							for(int i = 0; i < nbrChannels; i++)
							{
								graphicPosTraceM1[i].DoDraw = true;
							}
						}

						// Only draw M2 path if M2 or all paths are displayed
						if(pathTraceMath == (int)LVScopeSettings.PathTraceMath.Mem2 || pathTraceMath == (int)LVScopeSettings.PathTraceMath.All)
						{
							for(int i = 0; i < nbrChannels; i++)
							{
								graphicPosTraceM2[i].DoDraw = true;
							}
						}

						if((int)(settings[(int)LVScopeSettings.Setting.Math].Value) != (int)LVScopeSettings.ShowAdd.Off)
						{
							graphicPosTraceMath.DoDraw = true;
						}
						
						if((int)(settings[(int)LVScopeSettings.Setting.Ch3Status].Value) == (int)LVScopeSettings.ShowEXT.On)
						{
							graphicPosTraceExt.DoDraw = true;
						}

					}

					else
					{
						// In any other mode only marker index 1 stays visible, labelled "Y", and
						// every trigger, memory, math and Ext marker is hidden.
						graphicTrigLevel.DoDraw = false;
						graphicTrigDelay.DoDraw = false;
						graphicXCursor.DoDraw = true;
						graphicPosTrace[1].Text = "Y"; 
						graphicPosTrace[0].DoDraw = false;
						graphicPosTrace[1].DoDraw = true;
						for(int i = 2; i < nbrChannels; i++)
						{
							graphicPosTrace[i].DoDraw = false;
						}

						for(int i = 0; i < nbrChannels; i++)
						{
							graphicPosTraceM1[i].DoDraw = false;
							graphicPosTraceM2[i].DoDraw = false;
						}

						graphicPosTraceMath.DoDraw = false;
						graphicPosTraceExt.DoDraw = false;
					}

					this.Refresh();
					break;
				}
				case (int) LVScopeSettings.Setting.NbrTrace:
				{
					// The setting is zero-based, so a value of 0 gives 1 trace and a value of 3
					// gives 4. traceActive goes back to the first slot, and every persistence slot
					// is cleared.
					nbrTrace = (int) ((LVSetting)sender).Value + 1;

					traceActive = 0;

					for(int i = 0; i < NBR_TRACE_MAX_PERSISTENCE; i++)
					{
						for(int channel = 0; channel < nbrChannels; channel++)
						{
							((LVGraphicCurve) (CurveCh(channel)[i])).ClearData();
						}
						((LVGraphicCurve) (curveXY[i])).ClearData();
					}

					// Hide curves beyond the active traces in persistence mode
					for(int i = nbrTrace; i < NBR_TRACE_MAX_PERSISTENCE; i++)
					{
						for(int channel = 0; channel < nbrChannels; channel++)
						{
							CurveCh(channel)[i].DoDraw = false;
						}
						curveXY[i].DoDraw = false;
					}
					break;
				}
				case (int) LVScopeSettings.Setting.GenerateSignalWithFunction:
				{
					// On colors the channel titles with the live acquisition colors and Mem1 or
					// Mem2 with that memory's colors; other values leave the titles as they are.
					if((int) ((LVSetting)sender).Value == (int) LVScopeSettings.GenSignal.On)
					{
						labelCh1Title.ForeColor = currentColorCh1;
						labelCh2Title.ForeColor = currentColorCh2;
					}
					else if((int) ((LVSetting)sender).Value == (int) LVScopeSettings.GenSignal.Mem1)
					{
						labelCh1Title.ForeColor = memoryColor1Ch1;
						labelCh2Title.ForeColor = memoryColor1Ch2;
					}
					else if((int) ((LVSetting)sender).Value == (int) LVScopeSettings.GenSignal.Mem2)
					{
						labelCh1Title.ForeColor = memoryColor2Ch1;
						labelCh2Title.ForeColor = memoryColor2Ch2;
					}


					// Change current trace with color
					UpdateCursorsData();

					break;
				}

				// A new smoothing factor or vertical scale would mix with averages built under the
				// old one, so all buffers restart.
				case (int)LVScopeSettings.Setting.Smoothing:
				case (int)LVScopeSettings.Setting.VerticalSensitivityCh1:
				case (int)LVScopeSettings.Setting.VerticalSensitivityCh2:
				{
					averageDataCh1 = null;
					averageDataCh2 = null;
					averageDataExt = null;
					break;
				}
			}
		}

		/// <summary>
		/// The trigger level is normalized to 0..1 on the source channel's vertical axis and then
		/// mapped onto the marker's own axis. With a Ch1 axis from -5 to 5, a level of 2.5 gives
		/// 0.75, which becomes 7.5 on a marker axis from 0 to 10. Ch3 uses the last vertical axis,
		/// and any other source returns without moving anything or refreshing.
		/// </summary>
		protected virtual void UpdateTrigLevelPosition()
		{
			LVScopeSettings settings = (LVScopeSettings)LVScope.GetApp().Module.Settings;
			LVScopeColorSettings colorSettings = LVScope.GetApp().Module.ColorSettings;

			int pos = (int) settings[(int)LVScopeSettings.Setting.TriggerSource].Value;
			float level = (float) settings[(int)LVScopeSettings.Setting.TriggerLevel].Value;
			int ch3 = (int) settings[(int)LVScopeSettings.Setting.Ch3Status].Value;
			float modValue;

			if(pos == (int)LVScopeSettings.TriggerSource.Ch1 || pos == (int)LVScopeSettings.TriggerSource.AltCh1Ch2)
				modValue = (level - curveVAxis[0].Min)/(curveVAxis[0].Max - curveVAxis[0].Min);
			else if(pos == (int)LVScopeSettings.TriggerSource.Ch2 || pos == (int)LVScopeSettings.TriggerSource.AltCh2Ch1)
				modValue = (level - curveVAxis[1].Min)/(curveVAxis[1].Max - curveVAxis[1].Min);
			else if(pos == (int)LVScopeSettings.TriggerSource.Ch3)
				modValue = (level - curveVAxis[curveVAxis.Length - 1].Min)/(curveVAxis[curveVAxis.Length - 1].Max - curveVAxis[curveVAxis.Length - 1].Min);
			else
				return;

			// An out-of-range level is clamped to the nearer edge and the marker turns red; a
			// level of 8 on the -5..5 axis gives 1.3, which is drawn at 1. An in-range level
			// restores the axis color.
			if(modValue > 1)
			{
				modValue = 1;
				graphicTrigLevel.ItemColor = Color.Red;
			}

			else if(modValue < 0)
			{
				modValue = 0;
				graphicTrigLevel.ItemColor = Color.Red;
			}
			else
			{
				graphicTrigLevel.ItemColor = (Color)(colorSettings[LVScopeColorSettings.Setting.AxisColor].Value);
			}

			graphicTrigLevel.MoveabledPos = modValue * (graphicTrigLevel.MoveabledAxis.Max - graphicTrigLevel.MoveabledAxis.Min)+ graphicTrigLevel.MoveabledAxis.Min;

			// Only graphicPanel is redrawn, not the whole form.
			graphicPanel.Refresh();
		}
	}
}
