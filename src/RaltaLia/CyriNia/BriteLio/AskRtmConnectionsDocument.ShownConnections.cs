using System.Drawing;
using RaltaLia.Drawing;

namespace RaltaLia.CyriNia.BriteLio
{
	public partial class AskRtmConnectionsDocument
	{
		/// <summary>
		/// Shows the connections the ShownConnections setting asks for (the connections of the
		/// modulator and the demodulator for Default and Synchro; the clock synchronization for
		/// Synchro) and greys the selector of the current value.
		/// </summary>
		protected void UpdateConnection()
		{
			ShownConnections shown = (ShownConnections)MelvoTo.GetApp().CurrentModule.Settings[(int)AskSettings.Setting.ShownConnections].Value;

			((LVRectangle)GetObject("RECTANGLE_91")).FillColor = shown == ShownConnections.Hide ? Color.LightGray : Color.White;
			((LVRectangle)GetObject("RECTANGLE_93")).FillColor = shown == ShownConnections.Default ? Color.LightGray : Color.White;
			((LVRectangle)GetObject("RECTANGLE_94")).FillColor = shown == ShownConnections.Synchro ? Color.LightGray : Color.White;

			bool visible = shown == ShownConnections.Default || shown == ShownConnections.Synchro;
			GetObject("SEGMENT_112").IsVisible = visible;
			GetObject("SEGMENT_113").IsVisible = visible;
			GetObject("SEGMENT_120").IsVisible = visible;
			GetObject("SEGMENT_130").IsVisible = visible;

			visible = shown == ShownConnections.Synchro;
			GetObject("SEGMENT_140").IsVisible = visible;

			Refresh();
		}
	}
}
