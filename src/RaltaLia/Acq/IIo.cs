namespace RaltaLia.Acq
{
	/// <summary>
	/// Reads and writes a module's parameters in the hardware's memory; a parameter is the int
	/// value of the module's parameter enum, placed by the controller's parameter info provider.
	/// </summary>
	public interface IIo : IController
	{
		/// <summary>
		/// Reads the value of <paramref name="param"/>.
		/// </summary>
		object Read(object param);

		/// <summary>
		/// Writes <paramref name="data"/> to <paramref name="param"/>.
		/// </summary>
		void Write(object param, object data);
	}
}
