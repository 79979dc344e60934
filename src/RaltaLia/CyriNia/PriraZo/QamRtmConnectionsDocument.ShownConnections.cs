using System.Drawing;
using RaltaLia.Drawing;

namespace RaltaLia.CyriNia.PriraZo
{
	public partial class QamRtmConnectionsDocument
	{
		/// <summary>
		/// Shows the connections between the modulator and the demodulator unless setting 8 (the
		/// shown connections) is Hide, and greys the selector of the current value.
		/// </summary>
		protected void UpdateConnection()
		{
			ShownConnections shown = (ShownConnections)MelvoTo.GetApp().CurrentModule.Settings[8].Value;

			((LVRectangle)GetObject("RECTANGLE_91")).FillColor = shown == ShownConnections.Hide ? Color.LightGray : Color.White;
			((LVRectangle)GetObject("RECTANGLE_93")).FillColor = shown == ShownConnections.Hide ? Color.White : Color.LightGray;

			bool visible = shown != ShownConnections.Hide;
			GetObject("SEGMENT_112").IsVisible = visible;
			GetObject("SEGMENT_113").IsVisible = visible;
			GetObject("SEGMENT_120").IsVisible = visible;
			GetObject("SEGMENT_130").IsVisible = visible;

			Refresh();
		}
	}
}
