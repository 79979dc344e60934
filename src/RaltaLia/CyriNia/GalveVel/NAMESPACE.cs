/*
 * Declares an empty class with a constructor that does nothing.
 */
namespace RaltaLia.CyriNia.GalveVel
{
	public class NAMESPACE
	{
		public NAMESPACE()
		{
		}
	}
}
