using System;
using System.Drawing;
using System.Windows.Forms;
using RaltaLia.Localization;
using RaltaLia.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace RaltaLia.Instruments.LVScope
{
	public partial class LVScopeGraphicPanel : DockContent, ITranslatableContainer
	{
		public enum Curve
		{
			Ch1,
			Ch2,
			Ext,
			XY
		}

		private delegate void SetColorCallback(LVLabel label, Color color);

		private delegate void SetTextCallback(LVLabel label, string text);

		private void OnColorSettingsChanged(object sender, EventArgs e)
		{
			int value = (int)((LVScopeSettings)LVScope.GetApp().Module.Settings)[30].Value;
			int id = ((LVSetting)sender).Id;
			switch (id)
			{
			default:
				return;
			case 13:
				graphicPanel.BackColor = (Color)((LVSetting)sender).Value;
				graphicPanel.NorthPanelcolor = (Color)((LVSetting)sender).Value;
				graphicPanel.SouthPanelcolor = (Color)((LVSetting)sender).Value;
				graphicPanel.WestPanelcolor = (Color)((LVSetting)sender).Value;
				graphicPanel.EastPanelcolor = (Color)((LVSetting)sender).Value;
				graphicPanel.MainPanelcolor = (Color)((LVSetting)sender).Value;
				BackColor = (Color)((LVSetting)sender).Value;
				labelCh1Title.BackColor = (Color)((LVSetting)sender).Value;
				labelCh2Title.BackColor = (Color)((LVSetting)sender).Value;
				labelTimeTitle.BackColor = (Color)((LVSetting)sender).Value;
				labelCurs1Title.BackColor = (Color)((LVSetting)sender).Value;
				labelCh1C1.BackColor = (Color)((LVSetting)sender).Value;
				labelCh2C1.BackColor = (Color)((LVSetting)sender).Value;
				labelTimeC1.BackColor = (Color)((LVSetting)sender).Value;
				labelCurs2Title.BackColor = (Color)((LVSetting)sender).Value;
				labelCh1C2.BackColor = (Color)((LVSetting)sender).Value;
				labelCh2C2.BackColor = (Color)((LVSetting)sender).Value;
				labelTimeC2.BackColor = (Color)((LVSetting)sender).Value;
				labelDiffTitle.BackColor = (Color)((LVSetting)sender).Value;
				labelCh1Diff.BackColor = (Color)((LVSetting)sender).Value;
				labelCh2Diff.BackColor = (Color)((LVSetting)sender).Value;
				labelTimeDiff.BackColor = (Color)((LVSetting)sender).Value;
				labelRMSTitle.BackColor = (Color)((LVSetting)sender).Value;
				labelCh1RMS.BackColor = (Color)((LVSetting)sender).Value;
				labelCh2RMS.BackColor = (Color)((LVSetting)sender).Value;
				labelAVGTitle.BackColor = (Color)((LVSetting)sender).Value;
				labelCh1AVG.BackColor = (Color)((LVSetting)sender).Value;
				labelCh2AVG.BackColor = (Color)((LVSetting)sender).Value;
				labelFreqTitle.BackColor = (Color)((LVSetting)sender).Value;
				labelCh1Freq.BackColor = (Color)((LVSetting)sender).Value;
				labelCh2Freq.BackColor = (Color)((LVSetting)sender).Value;
				labelCh1Desc.BackColor = (Color)((LVSetting)sender).Value;
				labelCh2Desc.BackColor = (Color)((LVSetting)sender).Value;
				labelChEDesc.BackColor = (Color)((LVSetting)sender).Value;
				labelTimeBaseDesc.BackColor = (Color)((LVSetting)sender).Value;
				labelTrigState.BackColor = (Color)((LVSetting)sender).Value;
				labelTrigSource.BackColor = (Color)((LVSetting)sender).Value;
				Refresh();
				return;
			case 11:
				graphicHAxis.ItemColor = (Color)((LVSetting)sender).Value;
				graphicVAxis.ItemColor = (Color)((LVSetting)sender).Value;
				graphicTrigLevel.ItemColor = (Color)((LVSetting)sender).Value;
				trigLevelCursor.ItemColor = (Color)((LVSetting)sender).Value;
				graphicTrigDelay.ItemColor = (Color)((LVSetting)sender).Value;
				trigDelayCursor.ItemColor = (Color)((LVSetting)sender).Value;
				graphicGrid.BorderColor = (Color)((LVSetting)sender).Value;
				Refresh();
				return;
			case 12:
				graphicGrid.ItemColor = (Color)((LVSetting)sender).Value;
				Refresh();
				return;
			case 10:
				DisplayCursors();
				labelCurs1Title.ForeColor = (Color)((LVSetting)sender).Value;
				Refresh();
				return;
			case 9:
				DisplayCursors();
				labelCurs2Title.ForeColor = (Color)((LVSetting)sender).Value;
				Refresh();
				return;
			case 8:
			{
				for (int j = 0; j < 16; j++)
				{
					((LVGraphicDrawable)CurveCh(0)[j]).ItemColor = (Color)((LVSetting)sender).Value;
					CurveCh(0)[j].DotColor = (Color)((LVSetting)sender).Value;
				}
				((LVGraphicDrawable)graphicPosTrace[0]).ItemColor = (Color)((LVSetting)sender).Value;
				((LVGraphicDrawable)posTraceCursor[0]).ItemColor = (Color)((LVSetting)sender).Value;
				((LVGraphicDrawable)graphicXCursor).ItemColor = (Color)((LVSetting)sender).Value;
				((LVGraphicDrawable)xCursor).ItemColor = (Color)((LVSetting)sender).Value;
				if (value == 0)
				{
					labelCh1Title.ForeColor = (Color)((LVSetting)sender).Value;
				}
				Refresh();
				return;
			}
			case 7:
			{
				for (int i = 0; i < 16; i++)
				{
					((LVGraphicDrawable)CurveCh(1)[i]).ItemColor = (Color)((LVSetting)sender).Value;
					CurveCh(1)[i].DotColor = (Color)((LVSetting)sender).Value;
				}
				((LVGraphicDrawable)graphicPosTrace[1]).ItemColor = (Color)((LVSetting)sender).Value;
				((LVGraphicDrawable)posTraceCursor[1]).ItemColor = (Color)((LVSetting)sender).Value;
				if (value == 0)
				{
					labelCh2Title.ForeColor = (Color)((LVSetting)sender).Value;
				}
				Refresh();
				return;
			}
			case 6:
				((LVGraphicDrawable)curveM1Ch[0]).ItemColor = (Color)((LVSetting)sender).Value;
				curveM1Ch[0].DotColor = (Color)((LVSetting)sender).Value;
				((LVGraphicDrawable)graphicPosTraceM1[0]).ItemColor = (Color)((LVSetting)sender).Value;
				((LVGraphicDrawable)posTraceCursorM1[0]).ItemColor = (Color)((LVSetting)sender).Value;
				if (value == 1)
				{
					labelCh1Title.ForeColor = (Color)((LVSetting)sender).Value;
				}
				Refresh();
				return;
			case 5:
				((LVGraphicDrawable)curveM1Ch[1]).ItemColor = (Color)((LVSetting)sender).Value;
				curveM1Ch[1].DotColor = (Color)((LVSetting)sender).Value;
				((LVGraphicDrawable)graphicPosTraceM1[1]).ItemColor = (Color)((LVSetting)sender).Value;
				((LVGraphicDrawable)posTraceCursorM1[1]).ItemColor = (Color)((LVSetting)sender).Value;
				if (value == 1)
				{
					labelCh2Title.ForeColor = (Color)((LVSetting)sender).Value;
				}
				Refresh();
				return;
			case 4:
				((LVGraphicDrawable)curveM2Ch[0]).ItemColor = (Color)((LVSetting)sender).Value;
				curveM2Ch[0].DotColor = (Color)((LVSetting)sender).Value;
				((LVGraphicDrawable)graphicPosTraceM2[0]).ItemColor = (Color)((LVSetting)sender).Value;
				((LVGraphicDrawable)posTraceCursorM2[0]).ItemColor = (Color)((LVSetting)sender).Value;
				if (value == 2)
				{
					labelCh1Title.ForeColor = (Color)((LVSetting)sender).Value;
				}
				Refresh();
				return;
			case 3:
				((LVGraphicDrawable)curveM2Ch[1]).ItemColor = (Color)((LVSetting)sender).Value;
				curveM2Ch[1].DotColor = (Color)((LVSetting)sender).Value;
				((LVGraphicDrawable)graphicPosTraceM2[1]).ItemColor = (Color)((LVSetting)sender).Value;
				((LVGraphicDrawable)posTraceCursorM2[1]).ItemColor = (Color)((LVSetting)sender).Value;
				if (value == 2)
				{
					labelCh2Title.ForeColor = (Color)((LVSetting)sender).Value;
				}
				Refresh();
				return;
			case 2:
				((LVGraphicDrawable)curveMath).ItemColor = (Color)((LVSetting)sender).Value;
				curveMath.DotColor = (Color)((LVSetting)sender).Value;
				((LVGraphicDrawable)graphicPosTraceMath).ItemColor = (Color)((LVSetting)sender).Value;
				((LVGraphicDrawable)posTraceCursorMath).ItemColor = (Color)((LVSetting)sender).Value;
				Refresh();
				return;
			case 1:
				((LVGraphicDrawable)curveExt).ItemColor = (Color)((LVSetting)sender).Value;
				curveExt.DotColor = (Color)((LVSetting)sender).Value;
				((LVGraphicDrawable)graphicPosTraceExt).ItemColor = (Color)((LVSetting)sender).Value;
				((LVGraphicDrawable)posTraceCursorExt).ItemColor = (Color)((LVSetting)sender).Value;
				Refresh();
				return;
			case 0:
				{
					for (int k = 0; k < 16; k++)
					{
						((LVGraphicDrawable)curveXY[k]).ItemColor = (Color)((LVSetting)sender).Value;
						curveXY[k].DotColor = (Color)((LVSetting)sender).Value;
					}
					Refresh();
					break;
				}
			}
		}
	}
}
