/*
 * Constellation data whose base is given the ADSL_RxConstellation acquisition type.
 */
using System;
using RaltaLia.Acq;
namespace RaltaLia.CyriNia.SyvoRix
{
	[Serializable()]
    public class RxConstellationData:RaltaLia.CyriNia.SyvoRix.ConstellationData
    {
        public RxConstellationData():base(LVAcqDataType.ADSL_RxConstellation)
        {
            
        }
    }
}
