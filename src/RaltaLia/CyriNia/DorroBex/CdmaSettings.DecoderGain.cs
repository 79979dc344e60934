/*
 * Maps a decoder gain, from -14 to 22 in steps of 2, to the register code that carries it, stored
 * as five flags for bits 0 to 3 and 7. Setting Gain snaps the request to the nearest entry of the
 * gains table and unpacks that entry's code into the flags through SetVal. Gain then reads the
 * snapped number back from the flags, and Value packs the same flags into the code.
 * CdmaSettings.Write uses a fresh instance to round the user's value and, on the next call, to get
 * the code it sends.
 */
#region Using directives


using RaltaLia.Acq;
using RaltaLia.Acq.Rtm;

#endregion

namespace RaltaLia.CyriNia.DorroBex
{
	public partial class CdmaSettings
	{
		#region CONSTRUTION

		public class DecoderGain
		{
			#region INTERNALS

            /// <summary>
            /// Gains must stay ascending and unique, because the setter's scan stops at the first
            /// entry not below the request. Codes 0 to 15 give gain 2*code - 14. The last three
            /// codes are 128 plus 13, 14 and 15.
            /// </summary>
            protected Gains[] gains = new Gains[]{ new Gains(-14, 0),
                                         new Gains(-12, 1),
                                         new Gains(-10, 2),
                                         new Gains(-8, 3),
                                         new Gains(-6, 4),
                                         new Gains(-4, 5),
                                         new Gains(-2, 6),
                                         new Gains(0, 7),
                                         new Gains(2, 8),
                                         new Gains(4, 9),
                                         new Gains(6, 10),
                                         new Gains(8, 11),
                                         new Gains(10, 12),
                                         new Gains(12, 13),
                                         new Gains(14, 14),
                                         new Gains(16, 15),
                                         new Gains(18, 141),
                                         new Gains(20, 142),
                                         new Gains(22, 143)};

            /// <summary>
            /// All false at construction, which is code 0 and reads as gain -14.
            /// </summary>
            protected bool b0, b1, b2, b3, b7;
       
			#endregion

			public DecoderGain()
			{ }

			#endregion

			#region PROPERTIES

            /// <summary>
            /// Bit 0.
            /// </summary>
            public bool B0
            {
                get { return b0; }
                set { b0 = value; }
            }

            /// <summary>
            /// Bit 1.
            /// </summary>
            public bool B1
            {
                get { return b1; }
                set { b1 = value; }
            }

            /// <summary>
            /// Bit 2.
            /// </summary>
            public bool B2
            {
                get { return b2; }
                set { b2 = value; }
            }

            /// <summary>
            /// Bit 3.
            /// </summary>
            public bool B3
            {
                get { return b3; }
                set { b3 = value; }
            }

            /// <summary>
            /// Bit 7.
            /// </summary>
            public bool B7
            {
                get { return b7; }
                set { b7 = value; }
            }

			/// <summary>
			/// The value described by the other properties.
			/// </summary>
            public float Gain
            {
                get
                {
                    // Weights are 16, 8, 4 and 2 for bits 3 to 0 and 6 for bit 7, minus 14, so
                    // each table code reads back its own gain. For example, code 7 gives 8+4+2-14
                    // = 0 and code 141 gives 6+16+8+2-14 = 18.
                    return (float)(((b7 ? 6 : 0))
                                    + ((b3 ? 16 : 0))
                                    + ((b2 ? 8 : 0))
                                    + ((b1 ? 4 : 0))
                                    + ((b0 ? 2 : 0))) - 14;
                }
                set
                {
                    float currentVal = value;

                    // If the request is below the first entry, left and right both stay 0. If it
                    // is above every entry, the loop runs out with left at the last index and
                    // right still 0.
                    int left = 0;
                    int isExact = -1;
                    int right = 0;
                    float rightDist = 0.0f;
                    for (int i = 0; i < gains.Length; i++)
                    {
                        if (currentVal == gains[i].Gain)
                        {
                            isExact = i;
                            break;
                        }
                        else if (currentVal < gains[i].Gain)
                        {
                            right = i;
                            break;
                        }
                        left = i;
                    }

                    if (isExact > -1)
                    {
                        SetVal(gains[isExact].Val);
                        return;
                    }
                    else if (left == 0 && right == 0)
                    {
                        SetVal(gains[0].Val);
                        return;
                    }
                    else if (left >= gains.Length - 1)
                    {
                        SetVal(gains[(gains.Length - 1)].Val);
                        return;
                    }
                    else
                    {
                        // Here gains[left] < request < gains[right], and left is right - 1.
                        float leftDist = currentVal - gains[left].Gain;
                        rightDist = gains[right].Gain - currentVal;
                        // The strict test sends a midway request upward. For 1, between 0 and 2,
                        // both distances are 1, so code 8 and gain 2 win. A request of 0.5 gives
                        // code 7 and gain 0.
                        if (leftDist < rightDist)
                        {
                            SetVal(gains[left].Val);
                            return;
                        }
                        else
                        {
                            SetVal(gains[right].Val);
                            return;
                        }

                    }
                }
            }

			#endregion

			#region INTERNALS

			public uint Value
			{
				// Packs the flags at their bit positions, so 143 is the largest code possible.
				get { return (uint)(((b7 ? 128 : 0))
                                    + ((b3 ? 8 : 0))
                                    + ((b2 ? 4 : 0))
                                    + ((b1 ? 2 : 0))
                                    + (b0 ? 1 : 0)); }
			}

            /// <summary>
            /// Overwrites all five flags from v and ignores bits 4 to 6 and above bit 7.
            /// </summary>
            protected void SetVal(uint v)
            {
                B0 = ((v & 1) == 1);
                B1 = (((v & 2) >> 1) == 1);
                B2 = (((v & 4) >> 2) == 1);
                B3 = (((v & 8) >> 3) == 1);
                B7 = (((v & 128) >> 7) == 1);
            }

            #endregion
		}
	}
}
