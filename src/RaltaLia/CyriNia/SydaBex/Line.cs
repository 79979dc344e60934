using RaltaLia;
using System.ComponentModel;

namespace RaltaLia.CyriNia.SydaBex
{
	/// <summary>
	/// Summary description for Line.
	/// </summary>
	public enum Line
	{
		/// <summary>
		/// The descriptions are translation keys, resolved through the strings resource.
		/// </summary>
		[Description("LKEY2_57")]
		FourWire,
		[Description("LKEY2_56")]
		TwoWire
	}
}
