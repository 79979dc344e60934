/*
 * An empty public class with only a parameterless constructor.
 */
namespace RaltaLia.CyriNia.DorlaNia
{
	public class NAMESPACE
	{
		public NAMESPACE()
		{
		}
	}
}
