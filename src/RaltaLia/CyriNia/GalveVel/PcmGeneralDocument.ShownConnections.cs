using System.Drawing;
using RaltaLia.Drawing;

namespace RaltaLia.CyriNia.GalveVel
{
	public partial class PcmGeneralDocument
	{
		/// <summary>
		/// Shows the connections chosen by the ShownConnections setting: the selector of the
		/// current choice is grey, the others white. Any value but Hide shows the default
		/// connections; Filtering and DualInput each add their own.
		/// </summary>
		protected void UpdateConnection()
		{
			ShownConnections shown = (ShownConnections)MelvoTo.GetApp().CurrentModule.Settings[(int)PcmSettings.Setting.ShownConnections].Value;

			((LVRectangle)GetObject("RECTANGLE_9")).FillColor = shown == ShownConnections.Hide ? Color.LightGray : Color.White;
			((LVRectangle)GetObject("RECTANGLE_10")).FillColor = shown == ShownConnections.Default ? Color.LightGray : Color.White;
			((LVRectangle)GetObject("RECTANGLE_17")).FillColor = shown == ShownConnections.Filtering ? Color.LightGray : Color.White;
			((LVRectangle)GetObject("RECTANGLE_18")).FillColor = shown == ShownConnections.DualInput ? Color.LightGray : Color.White;

			GetObject("SEGMENT_1").IsVisible = shown != ShownConnections.Hide;
			GetObject("TRIANGLE_1").IsVisible = shown != ShownConnections.Hide;
			GetObject("SEGMENT_2").IsVisible = shown == ShownConnections.Filtering;
			GetObject("TRIANGLE_2").IsVisible = shown == ShownConnections.Filtering;
			GetObject("SEGMENT_3").IsVisible = shown == ShownConnections.DualInput;
			GetObject("TRIANGLE_3").IsVisible = shown == ShownConnections.DualInput;

			Refresh();
		}
	}
}
