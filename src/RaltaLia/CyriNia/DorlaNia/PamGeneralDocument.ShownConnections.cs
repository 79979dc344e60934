using System.Drawing;
using RaltaLia.Drawing;

namespace RaltaLia.CyriNia.DorlaNia
{
	public partial class PamGeneralDocument
	{
		/// <summary>
		/// Shows the connections chosen by the ShownConnections setting: the selector of the
		/// current choice is grey, the others white. Any value but Hide shows the default
		/// connections; Pulses and PreFiltering each add their own.
		/// </summary>
		protected void UpdateConnection()
		{
			ShownConnections shown = (ShownConnections)MelvoTo.GetApp().CurrentModule.Settings[(int)PamSettings.Setting.ShownConnections].Value;

			((LVRectangle)GetObject("RECTANGLE_9")).FillColor = shown == ShownConnections.Hide ? Color.LightGray : Color.White;
			((LVRectangle)GetObject("RECTANGLE_10")).FillColor = shown == ShownConnections.Default ? Color.LightGray : Color.White;
			((LVRectangle)GetObject("RECTANGLE_13")).FillColor = shown == ShownConnections.Pulses ? Color.LightGray : Color.White;
			((LVRectangle)GetObject("RECTANGLE_14")).FillColor = shown == ShownConnections.PreFiltering ? Color.LightGray : Color.White;

			GetObject("SEGMENT_1").IsVisible = shown != ShownConnections.Hide;
			GetObject("TRIANGLE_1").IsVisible = shown != ShownConnections.Hide;
			GetObject("SEGMENT_2").IsVisible = shown == ShownConnections.Pulses;
			GetObject("TRIANGLE_2").IsVisible = shown == ShownConnections.Pulses;
			GetObject("SEGMENT_3").IsVisible = shown == ShownConnections.PreFiltering;
			GetObject("TRIANGLE_3").IsVisible = shown == ShownConnections.PreFiltering;

			Refresh();
		}
	}
}
