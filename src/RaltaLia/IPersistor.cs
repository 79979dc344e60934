namespace RaltaLia
{
	/// <summary>
	/// Keeps a setting's value outside the program: it is told each accepted value.
	/// </summary>
	public interface IPersistor
	{
		/// <summary>
		/// Stores the accepted value of <paramref name="setting"/>.
		/// </summary>
		void Persist(LVSetting setting);
	}
}
