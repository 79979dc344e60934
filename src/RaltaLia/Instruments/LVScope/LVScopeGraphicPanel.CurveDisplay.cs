/*
 * Pushes the module's display settings onto the scope panel's curves and axes, then redraws the
 * panel. DisplayCurves reads every setting up front and picks one of two layouts. When persistence
 * is on, only the XY curves are shown, with channel 1's scale on the horizontal axis and channel
 * 2's on the vertical. Otherwise it rebuilds the math curve, sets which curves are drawn and lays
 * out all vertical and horizontal axes. StoreMemory copies the active channel traces into the M1
 * or M2 memory curves and records the trigger offset and channel flags that later DisplayCurves
 * calls read.
 */
using System;
using System.Drawing;
using WeifenLuo.WinFormsUI.Docking;
using RaltaLia.Windows.Forms;
using RaltaLia.Localization;

namespace RaltaLia.Instruments.LVScope
{
	public partial class LVScopeGraphicPanel : DockContent, ITranslatableContainer
  {
		/// <summary>
		/// Reads all settings fresh on each call, so it can be called again after any setting
		/// changes and needs no other state passed in.
		/// </summary>
		public virtual void DisplayCurves()
    {
      #region AUTOMATIC_CTOR
      LVModule module = LVScope.GetApp().Module;
      LVScopeSettings settings = (LVScopeSettings)module.Settings;
      #endregion

      int ampliSelDisplay;
      int m1SelDisplay;
      int m2SelDisplay;
      int traceDisplay;
      int mathSelDisplay;
      int extensionDisplay = (int)(module.Settings[INSTR_SETTINGS.DISPL_EXTENSION].Value);
      int persistenceDisplay = (int)(module.Settings[INSTR_SETTINGS.DISPL_PERSISTENCE].Value);
      float mathPosVDisplay;
      int extensionPosVDisplay;
      int functionModeDisplay;
      float vTriggerPos;
      bool m1Sel, m2Sel;
      float[] hPosDisplay = new float[2];
      int[] ampliDisplay = new int[2];
      int[] invertDisplay = new int[2];
      int[] selDisplay = new int[2];
      float[] vPosDisplay = new float[2];
      float[] m1PosDisplay = new float[2];
      float[] m2PosDisplay = new float[2];

      ampliDisplay[0] = (int)(module.Settings[INSTR_SETTINGS.VERTICAL_SCALE_1].Value);
      invertDisplay[0] = (int)(module.Settings[INSTR_SETTINGS.DISPL_1_INVERT].Value);
      selDisplay[0] = (int)(module.Settings[INSTR_SETTINGS.DISPL_1_SEL].Value);
      hPosDisplay[0] = (float)(module.Settings[INSTR_SETTINGS.HORIZONTAL_POS].Value);//LAB-112
      vPosDisplay[0] = (float)(module.Settings[INSTR_SETTINGS.DISPL_1_VPOS].Value);
      m1PosDisplay[0] = (float)(module.Settings[INSTR_SETTINGS.M1_1_POS].Value);
      m2PosDisplay[0] = (float)(module.Settings[INSTR_SETTINGS.M2_1_POS].Value);
      ampliDisplay[1] = (int)(module.Settings[INSTR_SETTINGS.VERTICAL_SCALE_2].Value);
      invertDisplay[1] = (int)(module.Settings[INSTR_SETTINGS.DISPL_2_INVERT].Value);
      selDisplay[1] = (int)(module.Settings[INSTR_SETTINGS.DISPL_2_SEL].Value);
      vPosDisplay[1] = (float)(module.Settings[INSTR_SETTINGS.DISPL_2_VPOS].Value);
      m1PosDisplay[1] = (float)(module.Settings[INSTR_SETTINGS.M1_2_POS].Value);
      m2PosDisplay[1] = (float)(module.Settings[INSTR_SETTINGS.M2_2_POS].Value);

      mathSelDisplay = (int)(module.Settings[INSTR_SETTINGS.DISPL_MATH_SEL].Value);
      mathPosVDisplay = (float)(module.Settings[INSTR_SETTINGS.OPER_POS].Value);
      extensionPosVDisplay = (int)(module.Settings[INSTR_SETTINGS.DISPL_EXTENSION_POS].Value);
      functionModeDisplay = (int)(module.Settings[INSTR_SETTINGS.FUNCMODE].Value);
      ampliSelDisplay = (int)(module.Settings[INSTR_SETTINGS.DISPL_AMPLI].Value);
      m1SelDisplay = (int)(module.Settings[INSTR_SETTINGS.DISPL_M1].Value);
      m2SelDisplay = (int)(module.Settings[INSTR_SETTINGS.DISPL_M2].Value);
      vTriggerPos = (float)(module.Settings[INSTR_SETTINGS.TRIGGER_VPOS].Value);
      traceDisplay = (int)(module.Settings[INSTR_SETTINGS.DISPL_TRACE].Value);

      // Persistence mode hides every time-based curve and shows only the XY curves, so channel 1
      // drives the horizontal axis and channel 2 the vertical one.
      if (persistenceDisplay == 1)
			{
				curveMath.DoDraw = false;
				for (int i=0; i<nbrTrace; i++)
				{
					CurveCh(0)[i].DoDraw = false;
					CurveCh(1)[i].DoDraw = false;
					curveXY[i].DoDraw = true;
				}
				curveExt.DoDraw = false;
				curveM1Ch[0].DoDraw = false;
				curveM1Ch[1].DoDraw = false;
				curveM2Ch[0].DoDraw = false;
				curveM2Ch[1].DoDraw = false;

				float axisMarginPercent;

				// Turns the amplitude setting into a symmetric span over the graphic range: with a
				// graphic range of 10 the divisor is 100, so an amplitude of 500 gives -2.5..2.5.
				axisMarginPercent = 1000 / (graphicHAxis.Max - graphicHAxis.Min);
				curveHAxis[traceActive].Min = -(float)(ampliDisplay[0])/ 2 / axisMarginPercent;
				curveHAxis[traceActive].Max = (float)(ampliDisplay[0]) / 2 / axisMarginPercent;
				axisMarginPercent =	1000 / (graphicVAxis.Max - graphicVAxis.Min);
				curveVAxis[1].Min = -(float)(ampliDisplay[1]) / 2 / axisMarginPercent;
				curveVAxis[1].Max = (float)(ampliDisplay[1]) / 2 / axisMarginPercent;				

				float axisLength;

				// Shifts the span by the position fraction while keeping its length: a length of 5
				// at position 0.25 gives -1.25..3.75, and at 0.5 it stays centred.
				axisLength = curveHAxis[traceActive].Max - curveHAxis[traceActive].Min;
				curveHAxis[traceActive].Min = -hPosDisplay[0] * axisLength;
				curveHAxis[traceActive].Max = (1 - hPosDisplay[0]) * axisLength;
				axisLength = curveVAxis[1].Max - curveVAxis[1].Min;
				curveVAxis[1].Min = -vPosDisplay[1] * axisLength;
				curveVAxis[1].Max = (1 - vPosDisplay[1]) * axisLength;
				// Inverting negates both ends, so Min ends up larger than Max and the axis runs
				// the other way.
				if (invertDisplay[0] == 1)
				{
					curveHAxis[traceActive].Min = -curveHAxis[traceActive].Min;
					curveHAxis[traceActive].Max = -curveHAxis[traceActive].Max;
				}
				if (invertDisplay[1] == 1)
				{
					curveVAxis[1].Min = -curveVAxis[1].Min;
					curveVAxis[1].Max = -curveVAxis[1].Max;
				}
			}
			else
			{
        // The XY curves are hidden in this mode; which other curves are drawn is set below.
        for (int i = 0; i < nbrTrace; i++)
        {
          curveXY[i].DoDraw = false;
        }

        // Mode M1_M2 selects both memories, so m1Sel and m2Sel can both be true.
        m1Sel = (functionModeDisplay == (int)LVScope.LVSCOPE_ACQU_FUNCMODE.FUNCMODE_DISPL_M1 || functionModeDisplay == (int)LVScope.LVSCOPE_ACQU_FUNCMODE.FUNCMODE_DISPL_M1_M2);
        m2Sel = (functionModeDisplay == (int)LVScope.LVSCOPE_ACQU_FUNCMODE.FUNCMODE_DISPL_M2 || functionModeDisplay == (int)LVScope.LVSCOPE_ACQU_FUNCMODE.FUNCMODE_DISPL_M1_M2);

        curveM1Ch[0].DoDraw = (m1Sel && m1SelDisplay == 1);
        curveM1Ch[1].DoDraw = (m1Sel && m1SelDisplay == 1);
        curveM2Ch[0].DoDraw = (m2Sel && m2SelDisplay == 1);
        curveM2Ch[1].DoDraw = (m2Sel && m2SelDisplay == 1);

        // calcul of Ch1+Ch2
        if (traceDisplay == 1)
        {
          // The math curve is rebuilt from the current traceActive samples, so it is cleared
          // before the points are added.
          curveMath.ClearData();
          for (int i = 0; i < nbrAcqPoints; i++)
          {
            // Stops at the shorter of the two channel traces, so a partly filled channel truncates
            // the math curve rather than indexing past its data.
            if ((i >= CurveCh(0)[traceActive].Data.Count) || (i >= CurveCh(1)[traceActive].Data.Count))
              break;
            int pixCh1;
            int pixCh2;
            int pixOrigin1;
            int pixOrigin2diff;
            int sumPix;
            double calculDisplay;

            pixCh1 = CurveCh(0)[traceActive].VerticalAxis.GetImgDataFromAxisData(((PointF)CurveCh(0)[traceActive].Data[i]).Y);
            pixCh2 = CurveCh(1)[traceActive].VerticalAxis.GetImgDataFromAxisData(((PointF)CurveCh(1)[traceActive].Data[i]).Y);
            pixOrigin1 = CurveCh(0)[traceActive].VerticalAxis.GetImgDataFromAxisData(0);
            // Works in pixels: channel 2's pixel is shifted so its zero line lands on channel 1's
            // zero line, which makes both offsets measured from the same origin.
            pixOrigin2diff = CurveCh(1)[traceActive].VerticalAxis.GetImgDataFromAxisData(0) - pixOrigin1;
            pixCh2 -= pixOrigin2diff;
            // Adds the two offsets from channel 1's origin. With origin 200, ch1 at 180 and
            // shifted ch2 at 170 the result is 150, a combined offset of -50, read back in channel
            // 1's axis units.
            sumPix = pixCh1 + pixCh2 - pixOrigin1;
            calculDisplay = (double)CurveCh(0)[traceActive].VerticalAxis.GetAxisDataFromImgData(sumPix);
            curveMath.AddData(i, (float)calculDisplay);
          }
        }
        // calcul of Ch1-Ch2
        if (traceDisplay == 2)
        {
          curveMath.ClearData();
          for (int i = 0; i < nbrAcqPoints; i++)
          {
            if ((i >= CurveCh(0)[traceActive].Data.Count) || (i >= CurveCh(1)[traceActive].Data.Count))
              break;
            int pixCh1;
            int pixCh2;
            int pixOrigin1;
            int pixOrigin2diff;
            int sumPix;
            double calculDisplay;

            pixCh1 = CurveCh(0)[traceActive].VerticalAxis.GetImgDataFromAxisData(((PointF)CurveCh(0)[traceActive].Data[i]).Y);
            pixCh2 = CurveCh(1)[traceActive].VerticalAxis.GetImgDataFromAxisData(((PointF)CurveCh(1)[traceActive].Data[i]).Y);
            pixOrigin1 = CurveCh(0)[traceActive].VerticalAxis.GetImgDataFromAxisData(0);
            pixOrigin2diff = CurveCh(1)[traceActive].VerticalAxis.GetImgDataFromAxisData(0) - pixOrigin1;
            pixCh2 -= pixOrigin2diff;
            // Subtracts the offsets instead: with the same numbers, 180 - 170 + 200 gives 210, an
            // offset of +10 from the origin.
            sumPix = pixCh1 - pixCh2 + pixOrigin1;
            calculDisplay = (double)CurveCh(0)[traceActive].VerticalAxis.GetAxisDataFromImgData(sumPix);
            curveMath.AddData(i, (float)calculDisplay);
          }
        }
				// Any nonzero trace setting draws the math curve, but only 1 and 2 refill it, so
				// other values draw whatever data it already holds.
				curveMath.DoDraw = (traceDisplay != 0);
				curveExt.DoDraw = (extensionDisplay == 1);
				int trigPos;

				// CalculTrig gives the start sample of the displayed window, used below for the
				// horizontal axis of the active trace.
				trigPos = CalculTrig();//LAB-15

				// Every trace of a channel is shown or hidden together, and only when the channel
				// is selected and the amplitude display is on.
				for (int i=0; i<nbrTrace; i++)
				{
					CurveCh(0)[i].DoDraw = (selDisplay[0] != 0) &&
						(ampliSelDisplay == 1);
				}
        // These assignments replace the memory flags set above, also requiring that the channel
        // was selected when StoreMemory saved that memory.
        curveM1Ch[0].DoDraw = m1ChOn[0] && m1Sel && m1SelDisplay == 1;
        curveM2Ch[0].DoDraw = m2ChOn[0] && m2Sel && m2SelDisplay == 1;						

        for (int i = 0; i < nbrTrace; i++)
        {
          CurveCh(1)[i].DoDraw = (selDisplay[1] != 0) &&
            (ampliSelDisplay == 1);
        }
        curveM1Ch[1].DoDraw = m1ChOn[1] && m1Sel && m1SelDisplay == 1;
        curveM2Ch[1].DoDraw = m2ChOn[1] && m2Sel && m2SelDisplay == 1;
				// Lays out channels 1 and 2 with the same scaling and offset steps as the
				// persistence branch.
				for (int i=0; i<2; i++)
				{
					float axisMarginPercent;

					axisMarginPercent = 1000 / (graphicVAxis.Max - graphicVAxis.Min);
					curveVAxis[i].Min = -(float)(ampliDisplay[i]) / 2 / axisMarginPercent;
					curveVAxis[i].Max = (float)(ampliDisplay[i]) / 2 / axisMarginPercent;
					float axisLength;

					axisLength = curveVAxis[i].Max - curveVAxis[i].Min;
					curveVAxis[i].Min = -vPosDisplay[i] * axisLength;
					curveVAxis[i].Max = (1 - vPosDisplay[i]) * axisLength;
          // Memory axes reuse the channel's span length with their own position fraction and are
          // set before inversion, so they are never inverted.
          curveVM1Axis[i].Min = -m1PosDisplay[i] * axisLength;
          curveVM1Axis[i].Max = (1 - m1PosDisplay[i]) * axisLength;
          curveVM2Axis[i].Min = -m2PosDisplay[i] * axisLength;
          curveVM2Axis[i].Max = (1 - m2PosDisplay[i]) * axisLength;
					if (invertDisplay[i] == 1)
					{
						curveVAxis[i].Min = -curveVAxis[i].Min;
						curveVAxis[i].Max = -curveVAxis[i].Max;
					}
				}
				// Read after inversion, so when channel 1 is inverted this length is negative and
				// the math axis is flipped as well.
				float axisLengthMath;
				axisLengthMath = curveVAxis[0].Max-curveVAxis[0].Min;
				curveVMathAxis.Min = -mathPosVDisplay * axisLengthMath;
				curveVMathAxis.Max = (1 - mathPosVDisplay) * axisLengthMath;

				float axisMarginPercent1;

				// The last vertical axis uses the extension position as its span and the trigger
				// vertical position as its offset, with the same scaling as the channel axes.
				axisMarginPercent1 = 1000 / (graphicVAxis.Max - graphicVAxis.Min);
				curveVAxis[curveVAxis.Length-1].Min = -(float)(extensionPosVDisplay) / 2 / axisMarginPercent1;
				curveVAxis[curveVAxis.Length-1].Max = (float)(extensionPosVDisplay) / 2 / axisMarginPercent1;
				float axisLength1;

				axisLength1 = curveVAxis[curveVAxis.Length-1].Max-curveVAxis[curveVAxis.Length-1].Min;
				curveVAxis[curveVAxis.Length-1].Min = -vTriggerPos*axisLength1;
				curveVAxis[curveVAxis.Length-1].Max = (1-vTriggerPos)*axisLength1;
				
				// Memory axes start at the trigger offset saved when the memory was stored and
				// span nbrDisplayedPoints samples, so stored data stays at the position it had
				// when captured.
				curveHM1Axis.Min = posTrigM1;
				curveHM1Axis.Max = posTrigM1 + nbrDisplayedPoints - 1;
				curveHM2Axis.Min = posTrigM2;
				curveHM2Axis.Max = posTrigM2 + nbrDisplayedPoints - 1;
				// With trigPos 100 and 500 displayed points the active trace's axis covers samples
				// 100..599.
				curveHAxis[traceActive].Min = trigPos;
				curveHAxis[traceActive].Max = (trigPos) + nbrDisplayedPoints - 1;
			}
			// Both branches end with a repaint so the new axis limits and flags take effect.
			graphicPanel.Refresh();
		}
		/// <summary>
		/// Must be followed by DisplayCurves to show the stored memory, since the draw flags for
		/// the memory curves are set there.
		/// </summary>
		public void StoreMemory(int memNo)
		{
			LVGraphicPointCurve cMem1, cMem2;

			// memNo 0 selects the M1 curves and any other value selects the M2 curves.
			cMem1 = (memNo == 0 ? curveM1Ch[0] : curveM2Ch[0]);
			cMem2 = (memNo == 0 ? curveM1Ch[1] : curveM2Ch[1]);

			float yChTemp;
			LVModule module = LVScope.GetApp().Module;
			LVScopeSettings settings = (LVScopeSettings)module.Settings;
			int[] selDisplay = new int[2];
			selDisplay[0] = (int)(module.Settings[INSTR_SETTINGS.DISPL_1_SEL].Value);
			selDisplay[1] = (int)(module.Settings[INSTR_SETTINGS.DISPL_2_SEL].Value);
			cMem1.ClearData();
			// Resamples nbrAcqPoints values at integer X positions from the active trace, so the
			// memory holds a copy independent of later acquisitions.
			for (int i=0; i<nbrAcqPoints; i++)
			{
				yChTemp = CurveCh(0)[traceActive].GetYAtXPosition(i);
				cMem1.AddData(i, yChTemp);
			}
			// Binds the memory curve to its own axes, which DisplayCurves sets from the stored
			// trigger offset and memory position.
			cMem1.HorizontalAxis = (memNo == 0 ? curveHM1Axis : curveHM2Axis);
			cMem1.VerticalAxis = (memNo == 0 ? curveVM1Axis[0] : curveVM2Axis[0]);
			// Registers the curve with the panel on each store, anchored to the left and bottom
			// axes.
			graphicPanel.AddDrawableToPanel(cMem1, Orientation.Left | Orientation.Bottom);
			cMem2.ClearData();
			for (int i=0; i<nbrAcqPoints; i++)
			{
				yChTemp = CurveCh(1)[traceActive].GetYAtXPosition(i);
				cMem2.AddData(i, yChTemp);
			}
			cMem2.HorizontalAxis = (memNo == 0 ? curveHM1Axis : curveHM2Axis);
			cMem2.VerticalAxis = (memNo == 0 ? curveVM1Axis[1] : curveVM2Axis[1]);
			graphicPanel.AddDrawableToPanel(cMem2, Orientation.Left | Orientation.Bottom);
			// Saves the current window start and the channels selected now; DisplayCurves uses
			// them to place and show M1.
			if (memNo == 0)
			{
				posTrigM1 = curveHAxis[traceActive].Min;
				m1ChOn[0] = (selDisplay[0] != 0 ? true : false);
				m1ChOn[1] = (selDisplay[1] != 0 ? true : false);
			}
			// Any memNo other than 0 or 1 fills the M2 curves but updates neither posTrigM2 nor
			// m2ChOn.
			if (memNo == 1)
			{
				posTrigM2 = curveHAxis[traceActive].Min;
				m2ChOn[0] = (selDisplay[0] != 0 ? true : false);
				m2ChOn[1] = (selDisplay[1] != 0 ? true : false);
			}
		}
	}	
}
