/*
 * Declares an empty public class whose only member is a parameterless constructor.
 */
using System.Windows.Forms;
using RaltaLia.Windows.GuiComponents;

namespace RaltaLia.CyriNia.BelraVio
{
	public class NAMESPACE
	{
		public NAMESPACE()
		{
		}
	}
}
