namespace RaltaLia.CyriNia.FendeTor
{
	/// <summary>
	/// An empty class that is just used to set a default namespace.
	/// </summary>
	public class NAMESPACE
	{
		/// <summary>
		/// Has no members. The type only fixes the default namespace.
		/// </summary>
		public NAMESPACE()
		{
		}
	}
}
