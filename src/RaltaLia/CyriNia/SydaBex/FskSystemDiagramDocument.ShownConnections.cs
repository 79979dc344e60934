using System.Drawing;
using RaltaLia.Drawing;

namespace RaltaLia.CyriNia.SydaBex
{
	public partial class FskSystemDiagramDocument
	{
		/// <summary>
		/// Shows the connections the ShownConnections setting asks for (the main channel connections
		/// for Default and MainChannel; the back channel connections for Default) and greys the
		/// selector of the current value.
		/// </summary>
		protected void UpdateConnection()
		{
			ShownConnections shown = (ShownConnections)MelvoTo.GetApp().CurrentModule.Settings[(int)FskSettings.Setting.ShownConnections].Value;

			((LVRectangle)GetObject("RECTANGLE_9")).FillColor = shown == ShownConnections.Hide ? Color.LightGray : Color.White;
			((LVRectangle)GetObject("RECTANGLE_10")).FillColor = shown == ShownConnections.Default ? Color.LightGray : Color.White;
			((LVRectangle)GetObject("RECTANGLE_18")).FillColor = shown == ShownConnections.MainChannel ? Color.LightGray : Color.White;

			bool visible = shown == ShownConnections.Default || shown == ShownConnections.MainChannel;
			GetObject("SEGMENT_3").IsVisible = visible;
			GetObject("SEGMENT_56").IsVisible = visible;
			GetObject("SEGMENT_57").IsVisible = visible;
			GetObject("SEGMENT_63").IsVisible = visible;
			GetObject("TRIANGLE_3").IsVisible = visible;
			GetObject("TRIANGLE_9").IsVisible = visible;
			GetObject("TRIANGLE_22").IsVisible = visible;
			GetObject("TRIANGLE_24").IsVisible = visible;

			visible = shown == ShownConnections.Default;
			GetObject("SEGMENT_58").IsVisible = visible;
			GetObject("SEGMENT_61").IsVisible = visible;
			GetObject("TRIANGLE_10").IsVisible = visible;
			GetObject("TRIANGLE_25").IsVisible = visible;

			Refresh();
		}
	}
}
