using System.Drawing;
using RaltaLia.Drawing;

namespace RaltaLia.CyriNia.SyvoRix
{
	public partial class AdslGeneralDocument
	{
		/// <summary>
		/// Greys the block (transmitter RECTANGLE_4 or receiver RECTANGLE_8) whose constellation
		/// goes to the BNC outputs (<see cref="AdslSettings.TRANSMITTER_CONSTELLATION_SOURCE"/>).
		/// </summary>
		protected void UpdateConstellationSource()
		{
			bool transmitter = (AdslSettings.BncSource)MelvoTo.GetApp().CurrentModule.Settings[AdslSettings.TRANSMITTER_CONSTELLATION_SOURCE].Value == AdslSettings.BncSource.transmitter;
			((LVRectangle)GetObject("RECTANGLE_4")).FillColor = transmitter ? Color.LightGray : Color.White;
			((LVRectangle)GetObject("RECTANGLE_8")).FillColor = transmitter ? Color.White : Color.LightGray;
			Refresh();
		}
	}
}
