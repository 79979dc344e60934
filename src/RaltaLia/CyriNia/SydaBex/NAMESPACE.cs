using RaltaLia;

namespace RaltaLia.CyriNia.SydaBex
{
	/// <summary>
	/// Summary description for NAMESPACE.
	/// </summary>
	public class NAMESPACE
	{
		/// <summary>
		/// Holds no members; the constructor does nothing.
		/// </summary>
		public NAMESPACE()
		{
		}
	}
}
