/*
 * Declares an empty public class NAMESPACE with only an empty constructor.
 */
namespace RaltaLia.Instruments.LVLogicAnalyser
{
	public class NAMESPACE
	{
		public NAMESPACE()
		{
		}
	}
}
