using System.Drawing;
using RaltaLia.Drawing;

namespace RaltaLia.CyriNia.SydaBex
{
	public partial class FskRtmConnectionsDocument
	{
		/// <summary>
		/// Shows the connections the ShownConnections setting asks for (the main channel connections
		/// for Default and MainChannel; the back channel connections for Default) and greys the
		/// selector of the current value.
		/// </summary>
		protected void UpdateConnection()
		{
			ShownConnections shown = (ShownConnections)MelvoTo.GetApp().CurrentModule.Settings[(int)FskSettings.Setting.ShownConnections].Value;

			((LVRectangle)GetObject("RECTANGLE_91")).FillColor = shown == ShownConnections.Hide ? Color.LightGray : Color.White;
			((LVRectangle)GetObject("RECTANGLE_93")).FillColor = shown == ShownConnections.Default ? Color.LightGray : Color.White;
			((LVRectangle)GetObject("RECTANGLE_110")).FillColor = shown == ShownConnections.MainChannel ? Color.LightGray : Color.White;

			bool visible = shown == ShownConnections.Default || shown == ShownConnections.MainChannel;
			GetObject("SEGMENT_112").IsVisible = visible;
			GetObject("SEGMENT_113").IsVisible = visible;
			GetObject("SEGMENT_120").IsVisible = visible;
			GetObject("SEGMENT_130").IsVisible = visible;

			visible = shown == ShownConnections.Default;
			GetObject("SEGMENT_131").IsVisible = visible;
			GetObject("SEGMENT_135").IsVisible = visible;
			GetObject("SEGMENT_136").IsVisible = visible;
			GetObject("SEGMENT_137").IsVisible = visible;

			Refresh();
		}
	}
}
