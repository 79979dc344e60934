namespace RaltaLia.Acq
{
	/// <summary>
	/// Tells where a module's parameters lie in the hardware's memory.
	/// </summary>
	public interface IHardwareParameterInfoProvider
	{
		/// <summary>
		/// Gets the size in bytes of the parameter <paramref name="param"/>.
		/// </summary>
		int GetParamSize(int param);
	}
}
