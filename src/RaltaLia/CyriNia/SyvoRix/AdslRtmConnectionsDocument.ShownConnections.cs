using System.Drawing;
using RaltaLia.Drawing;

namespace RaltaLia.CyriNia.SyvoRix
{
	public partial class AdslRtmConnectionsDocument
	{
		/// <summary>
		/// Shows the connections for <see cref="ShownConnections.Default"/> and hides them for
		/// <see cref="ShownConnections.Hide"/> (setting 22); the grey button of RECTANGLE_89 (hide)
		/// and RECTANGLE_90 (show) marks the active choice.
		/// </summary>
		protected void UpdateConnection()
		{
			bool shown = (ShownConnections)MelvoTo.GetApp().CurrentModule.Settings[22].Value != ShownConnections.Hide;
			((LVRectangle)GetObject("RECTANGLE_89")).FillColor = shown ? Color.White : Color.LightGray;
			((LVRectangle)GetObject("RECTANGLE_90")).FillColor = shown ? Color.LightGray : Color.White;
			GetObject("SEGMENT_1").IsVisible = shown;
			GetObject("SEGMENT_2").IsVisible = shown;
			Refresh();
		}
	}
}
