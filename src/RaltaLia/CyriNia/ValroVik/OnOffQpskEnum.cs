using System.ComponentModel;

namespace RaltaLia.CyriNia.ValroVik
{
	/// <summary>
	/// On/off values of the QPSK options.
	/// </summary>
	public enum OnOffQpskEnum
	{
		/// <summary>
		/// The descriptions are translation keys; the numeric values are what is sent to the
		/// controller.
		/// </summary>
		[Description( "LKEY2_68" )]
		Off = 0,
		[Description( "LKEY2_67" )]
		On = 1,
	}
}
