/*
 * Declares an empty class with only a parameterless constructor.
 */
namespace RaltaLia.CyriNia.TelreRa
{
	public class NAMESPACE
	{
		public NAMESPACE()
		{
		}
	}
}
