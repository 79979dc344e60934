using System.Drawing;
using RaltaLia.Drawing;
using RaltaLia.Localization;

namespace RaltaLia.CyriNia.TelreRa
{
	public partial class BpskReceiverDocument
	{
		/// <summary>
		/// Shows the receiver's state: the inverter's text (MultiText_60) tells whether the
		/// demodulated data is inverted, and the VCO lock LED (CIRCLE_13) is lit while the RTM
		/// reports the VCO locked.
		/// </summary>
		public void SynchronizeDrawing()
		{
			LVCommonSettings settings = MelvoTo.GetApp().CurrentModule.Settings;

			((LVMultiText)GetObject("MultiText_60")).Text = LVDescGetter.GetTranslateDesc((OnOffEnum)settings[(int)BpskSettings.Setting.RxInverted].Value);
			((LVEllipse)GetObject("CIRCLE_13")).FillColor = (int)settings[(int)BpskSettings.Setting.RxVcoLed].Value != 0 ? Color.Lime : Color.DarkGreen;
			Refresh();
		}
	}
}
