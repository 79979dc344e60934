/*
 * Declares class NAMESPACE, whose sole member is an empty constructor.
 */
namespace RaltaLia.CyriNia.BriteLio
{
	public class NAMESPACE
	{
		public NAMESPACE()
		{
		}
	}
}
