/*
 * Declares an empty class with only a parameterless constructor.
 */
using System.Windows.Forms;
namespace RaltaLia.CyriNia.NorvoRo
{
	public class NAMESPACE
	{
		public NAMESPACE()
		{
		}
	}
}
