namespace RaltaLia.CyriNia.DorroBex
{
	/// <summary>
	/// The channel the receiver decodes; its value goes to the RTM as written.
	/// </summary>
	public enum ChannelSelect
	{
		_1,
		_2
	}
}
