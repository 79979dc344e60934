/*
 * Declares an empty public class with only a default constructor here.
 */
namespace RaltaLia.Instruments.LVScope
{
	public class NAMESPACE
	{
		public NAMESPACE()
		{
		}
	}
}
