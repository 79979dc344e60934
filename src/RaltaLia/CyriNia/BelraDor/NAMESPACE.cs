/*
 * Empty class with only a default constructor and no state.
 */
namespace RaltaLia.CyriNia.BelraDor
{
	public class NAMESPACE
	{
		public NAMESPACE()
		{
		}
	}
}
