using System.Drawing;
using RaltaLia.Drawing;

namespace RaltaLia.CyriNia.BelraDor
{
	public partial class DeltaCvsdRtmConnectionsDocument
	{
		/// <summary>
		/// Shows the connections chosen by the ShownConnections setting: the selector of the
		/// current choice is grey, the other white; any value but Hide shows the connections.
		/// </summary>
		protected void UpdateConnection()
		{
			ShownConnections shown = (ShownConnections)MelvoTo.GetApp().CurrentModule.Settings[(int)DeltaCvsdSettings.Setting.ShownConnections].Value;

			((LVRectangle)GetObject("RECTANGLE_89")).FillColor = shown == ShownConnections.Hide ? Color.LightGray : Color.White;
			((LVRectangle)GetObject("RECTANGLE_90")).FillColor = shown == ShownConnections.Default ? Color.LightGray : Color.White;

			GetObject("SEGMENT_1").IsVisible = shown != ShownConnections.Hide;
			GetObject("TRIANGLE_1").IsVisible = shown != ShownConnections.Hide;

			Refresh();
		}
	}
}
