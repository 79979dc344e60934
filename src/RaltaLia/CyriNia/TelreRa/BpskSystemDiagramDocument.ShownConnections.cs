using System.Drawing;
using RaltaLia.Drawing;

namespace RaltaLia.CyriNia.TelreRa
{
	public partial class BpskSystemDiagramDocument
	{
		/// <summary>
		/// Shows the connections the ShownConnections setting asks for (the connections between the
		/// modulator and the demodulator for Default and Syncro; the clock synchronization for Syncro)
		/// and greys the selector of the current value.
		/// </summary>
		protected void UpdateConnection()
		{
			ShownConnections shown = (ShownConnections)MelvoTo.GetApp().CurrentModule.Settings[(int)BpskSettings.Setting.ShownConnections].Value;

			((LVRectangle)GetObject("RECTANGLE_9")).FillColor = shown == ShownConnections.Hide ? Color.LightGray : Color.White;
			((LVRectangle)GetObject("RECTANGLE_10")).FillColor = shown == ShownConnections.Default ? Color.LightGray : Color.White;
			((LVRectangle)GetObject("RECTANGLE_13")).FillColor = shown == ShownConnections.Syncro ? Color.LightGray : Color.White;

			bool visible = shown == ShownConnections.Default || shown == ShownConnections.Syncro;
			GetObject("SEGMENT_3").IsVisible = visible;
			GetObject("SEGMENT_56").IsVisible = visible;
			GetObject("SEGMENT_57").IsVisible = visible;
			GetObject("SEGMENT_63").IsVisible = visible;
			GetObject("TRIANGLE_3").IsVisible = visible;
			GetObject("TRIANGLE_9").IsVisible = visible;
			GetObject("TRIANGLE_22").IsVisible = visible;
			GetObject("TRIANGLE_24").IsVisible = visible;

			visible = shown == ShownConnections.Syncro;
			GetObject("SEGMENT_64").IsVisible = visible;
			GetObject("CIRCLE_31").IsVisible = visible;
			GetObject("MULTITEXT_51").IsVisible = visible;

			Refresh();
		}
	}
}
