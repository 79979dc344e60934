namespace RaltaLia
{
	/// <summary>
	/// A module that builds its forms and starts its acquisition in a step after construction.
	/// </summary>
	public interface IInitializable
	{
		/// <summary>
		/// Builds the module; 0 tells success.
		/// </summary>
		int Initialize();
	}
}
