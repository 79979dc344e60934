using System.Drawing;
using RaltaLia.Drawing;

namespace RaltaLia.CyriNia.TelreRa
{
	public partial class BpskRtmConnectionsDocument
	{
		/// <summary>
		/// Shows the connections the ShownConnections setting asks for (the connections of the
		/// modulator and the demodulator for Default and Syncro; the clock synchronization for Syncro)
		/// and greys the selector of the current value.
		/// </summary>
		protected void UpdateConnection()
		{
			ShownConnections shown = (ShownConnections)MelvoTo.GetApp().CurrentModule.Settings[(int)BpskSettings.Setting.ShownConnections].Value;

			((LVRectangle)GetObject("RECTANGLE_91")).FillColor = shown == ShownConnections.Hide ? Color.LightGray : Color.White;
			((LVRectangle)GetObject("RECTANGLE_93")).FillColor = shown == ShownConnections.Default ? Color.LightGray : Color.White;
			((LVRectangle)GetObject("RECTANGLE_104")).FillColor = shown == ShownConnections.Syncro ? Color.LightGray : Color.White;

			bool visible = shown == ShownConnections.Default || shown == ShownConnections.Syncro;
			GetObject("SEGMENT_112").IsVisible = visible;
			GetObject("SEGMENT_113").IsVisible = visible;
			GetObject("SEGMENT_120").IsVisible = visible;
			GetObject("SEGMENT_130").IsVisible = visible;

			visible = shown == ShownConnections.Syncro;
			GetObject("SEGMENT_140").IsVisible = visible;

			Refresh();
		}
	}
}
