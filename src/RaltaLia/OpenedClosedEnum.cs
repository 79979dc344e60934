namespace RaltaLia
{
	/// <summary>
	/// A switch on a module's diagram. Its numeric value is the switch's logical state; the
	/// settings invert it before writing, since the device's switches are wired the other way.
	/// </summary>
	public enum OpenedClosedEnum
	{
		Opened = 0,
		Closed = 1
	}
}
