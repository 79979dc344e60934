using System.Drawing;
using RaltaLia.Drawing;

namespace RaltaLia.CyriNia.BriviLin
{
	public partial class EyeSystemDiagramDocument
	{
		/// <summary>
		/// Shows the connections the ShownConnections setting asks for (the connections of the eye
		/// diagram for Default) and greys the selector of the current value.
		/// </summary>
		protected void UpdateConnection()
		{
			ShownConnections shown = (ShownConnections)MelvoTo.GetApp().CurrentModule.Settings[(int)EyeSettings.Setting.ShownConnections].Value;

			((LVRectangle)GetObject("RECTANGLE_9")).FillColor = shown == ShownConnections.Hide ? Color.LightGray : Color.White;
			((LVRectangle)GetObject("RECTANGLE_10")).FillColor = shown == ShownConnections.Default ? Color.LightGray : Color.White;

			bool visible = shown == ShownConnections.Default;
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
