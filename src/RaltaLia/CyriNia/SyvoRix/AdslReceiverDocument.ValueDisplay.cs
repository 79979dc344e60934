using RaltaLia.Drawing;

namespace RaltaLia.CyriNia.SyvoRix
{
	public partial class AdslReceiverDocument
	{
		/// <summary>
		/// Shows the link from the receiver to the BNC outputs while the receiver is the BNC
		/// source (<see cref="AdslSettings.BncSrc"/>), and hides it otherwise.
		/// </summary>
		public void ShowConstellationOutput(bool show)
		{
			GetObject("SEGMENT_BNC").IsVisible = show;
			RefreshThreadSafe();
		}

		/// <summary>
		/// Shows the CRC bytes, the frame counter, the CRC of frame 0 and the CRC error count of a
		/// new acquisition, or "--" while the displays are disabled (in live mode, until a frame
		/// is stepped). The CRCs are shown as the transmitter shows its own: lowercase hex of at
		/// least two digits followed by "h".
		/// </summary>
		public void UpdateValues(AdslData data)
		{
			if (displaysDisabled)
			{
				((LVMultiText)GetObject("MultiText_66")).Text = "--";
				((LVMultiText)GetObject("MultiText_71")).Text = "--";
				((LVMultiText)GetObject("MultiText_72")).Text = "--";
				((LVMultiText)GetObject("MultiText_111")).Text = "--";
				((LVMultiText)GetObject("MultiText_113")).Text = "--";
			}
			else
			{
				((LVMultiText)GetObject("MultiText_66")).Text = HexByte(data.RxCrcBuffer);
				((LVMultiText)GetObject("MultiText_71")).Text = HexByte(data.RxCalcCrc);
				((LVMultiText)GetObject("MultiText_72")).Text = System.Convert.ToString((uint)data.RxFrameCounter, 10);
				((LVMultiText)GetObject("MultiText_111")).Text = HexByte(data.CrcFromFrame0);
				((LVMultiText)GetObject("MultiText_113")).Text = System.Convert.ToString((uint)data.CrcErrorCounter, 10);
			}

			if (!IsDisposed && !Disposing)
			{
				RefreshThreadSafe();
			}
		}

		private static string HexByte(int value)
		{
			string text = System.Convert.ToString(value, 16).ToLower();
			if (text.Length < 2)
			{
				text = "0" + text;
			}
			return text + "h";
		}
	}
}
