namespace RaltaLia.Acq.Rtm
{
    /// <summary>
    /// Interface representing an IO info provider used with the LV9431-10.
    /// </summary>
    public interface IRtmParameterInfoProvider : IHardwareParameterInfoProvider
    {		
		/// <summary>
		/// Gets the address of the parameter.
		/// </summary>
		/// <param name="param">The parameter to get the address for.</param>
		/// <returns>An address for the given parameter.</returns>
		uint GetParamAddress(int param);
	}
}
