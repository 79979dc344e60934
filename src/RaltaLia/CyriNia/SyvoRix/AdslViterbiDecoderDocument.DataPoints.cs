using System.Drawing;

namespace RaltaLia.CyriNia.SyvoRix
{
	public partial class AdslViterbiDecoderDocument
	{
		/// <summary>
		/// Shows the data points of the decoder's stages as usable (white) or greyed, as trellis
		/// coding is on or off; the receiver tables' data points (DATAPOINT_9 and DATAPOINT_18)
		/// stay as they are.
		/// </summary>
		protected void EnableDp(bool enable)
		{
			Color fill = enable ? Color.White : Color.LightGray;
			foreach (string id in new string[] { "DATAPOINT_10", "DATAPOINT_19", "DATAPOINT_20", "DATAPOINT_21",
				"DATAPOINT_22", "DATAPOINT_23", "DATAPOINT_24", "DATAPOINT_25", "DATAPOINT_17" })
			{
				GetObject(id).FillColor = fill;
			}
		}
	}
}
