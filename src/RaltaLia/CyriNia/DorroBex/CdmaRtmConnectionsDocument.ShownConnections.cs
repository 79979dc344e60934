using System.Drawing;
using RaltaLia.Drawing;

namespace RaltaLia.CyriNia.DorroBex
{
	public partial class CdmaRtmConnectionsDocument
	{
		/// <summary>
		/// Shows the connections between the transmitter and the receiver unless the shown
		/// connections are Hide, and greys the selector of the current value.
		/// </summary>
		protected void UpdateConnection()
		{
			ShownConnections shown = (ShownConnections)MelvoTo.GetApp().CurrentModule.Settings[(int)CdmaSettings.Setting.ShownConnections].Value;

			((LVRectangle)GetObject("RECTANGLE_89")).FillColor = shown == ShownConnections.Hide ? Color.LightGray : Color.White;
			((LVRectangle)GetObject("RECTANGLE_90")).FillColor = shown == ShownConnections.Hide ? Color.White : Color.LightGray;

			bool visible = shown != ShownConnections.Hide;
			GetObject("SEGMENT_112").IsVisible = visible;
			GetObject("SEGMENT_113").IsVisible = visible;
			GetObject("SEGMENT_120").IsVisible = visible;
			GetObject("SEGMENT_130").IsVisible = visible;

			Refresh();
		}
	}
}
