using System.Drawing;

namespace RaltaLia.CyriNia.SyvoRix
{
	public partial class AdslTrellisCodingDocument
	{
		/// <summary>
		/// Shows the data points of the coder's stages as usable (white) or greyed, as trellis
		/// coding is on or off; the two transmitter tables' data points stay as they are.
		/// </summary>
		protected void EnableDp(bool enable)
		{
			Color fill = enable ? Color.White : Color.LightGray;
			GetObject(IID_BIT_EXTRC).FillColor = fill;
			GetObject(IID_CONV_STATE).FillColor = fill;
			GetObject(IID_CONV_ENCO).FillColor = fill;
			GetObject(IID_MAP_SET).FillColor = fill;
			GetObject(IID_BIT_CONCAT).FillColor = fill;
		}
	}
}
