namespace RaltaLia.Acq.Rtm
{
	/// <summary>
	/// Description of ControllerType.
	/// </summary>
	public enum ControllerType
	{
		/// <summary>
		/// The value returned by GetControllerType for each controller implementation.
		/// </summary>
		LV9431_10 = 0,
		LV9431_20 = 1
	}
}
