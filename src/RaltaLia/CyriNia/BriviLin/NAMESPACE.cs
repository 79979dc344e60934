/*
 * Declares an empty public class with only a default constructor.
 */
namespace RaltaLia.CyriNia.BriviLin
{
	public class NAMESPACE
	{
		public NAMESPACE()
		{
		}
	}
}
