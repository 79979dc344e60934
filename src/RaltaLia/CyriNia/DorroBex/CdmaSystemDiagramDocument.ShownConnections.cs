using System.Drawing;
using RaltaLia.Drawing;

namespace RaltaLia.CyriNia.DorroBex
{
	public partial class CdmaSystemDiagramDocument
	{
		/// <summary>
		/// Shows the connections between the transmitter and the receiver unless setting 23 (the
		/// shown connections) is Hide, and greys the selector of the current value.
		/// </summary>
		protected void UpdateConnection()
		{
			ShownConnections shown = (ShownConnections)MelvoTo.GetApp().CurrentModule.Settings[23].Value;

			((LVRectangle)GetObject("RECTANGLE_9")).FillColor = shown == ShownConnections.Hide ? Color.LightGray : Color.White;
			((LVRectangle)GetObject("RECTANGLE_10")).FillColor = shown == ShownConnections.Hide ? Color.White : Color.LightGray;

			bool visible = shown != ShownConnections.Hide;
			GetObject("SEGMENT_3").IsVisible = visible;
			GetObject("SEGMENT_56").IsVisible = visible;
			GetObject("SEGMENT_57").IsVisible = visible;
			GetObject("SEGMENT_63").IsVisible = visible;
			GetObject("TRIANGLE_3").IsVisible = visible;
			GetObject("TRIANGLE_9").IsVisible = visible;
			GetObject("TRIANGLE_22").IsVisible = visible;
			GetObject("TRIANGLE_24").IsVisible = visible;

			Refresh();
		}
	}
}
