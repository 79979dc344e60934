/*
 * Pairs one gain with the register code that yields it. The encoder and decoder gain classes scan
 * arrays of these by Gain and hand the matching Val to SetVal.
 */
namespace RaltaLia.CyriNia.DorroBex
{
    public partial class CdmaSettings
    {
        public class Gains
        {
            #region FIELDS

            protected float gain;
            protected uint val;
            #endregion

            #region PROPERTIES

            public float Gain
            {
                get { return gain; }
                set { gain = value; }
            }

            public uint Val
            {
                get { return val; }
                set { val = value; }
            }

            #endregion

            #region CTORS

            public Gains(float g, uint v)
            {
                gain = g;
                val = v;
            } 

            #endregion
        }
    }
}
