/*
 * Two-state Off/On choice; each Description attribute holds a translation resource key.
 */
using System.ComponentModel;

namespace RaltaLia.CyriNia.PriraZo
{
	public enum OnOffQamEnum
	{
		[Description("LKEY2_63")]
        Off = 0,
		[Description("LKEY2_62")]
        On = 1
	}
}
