using System.Drawing;
using RaltaLia.Drawing;

namespace RaltaLia.CyriNia.BriviLin
{
	public partial class EyeRtmConnectionsDocument
	{
		/// <summary>
		/// Shows the connections the ShownConnections setting asks for (the connections of the eye
		/// diagram for Default) and greys the selector of the current value.
		/// </summary>
		protected void UpdateConnection()
		{
			ShownConnections shown = (ShownConnections)MelvoTo.GetApp().CurrentModule.Settings[(int)EyeSettings.Setting.ShownConnections].Value;

			((LVRectangle)GetObject("RECTANGLE_91")).FillColor = shown == ShownConnections.Hide ? Color.LightGray : Color.White;
			((LVRectangle)GetObject("RECTANGLE_93")).FillColor = shown == ShownConnections.Default ? Color.LightGray : Color.White;

			bool visible = shown == ShownConnections.Default;
			GetObject("SEGMENT_112").IsVisible = visible;
			GetObject("SEGMENT_113").IsVisible = visible;
			GetObject("SEGMENT_120").IsVisible = visible;
			GetObject("SEGMENT_130").IsVisible = visible;

			Refresh();
		}
	}
}
