/*
 * Maps an encoder gain from 0 to 42.5 dB in steps of 1.5 to the register code that produces it,
 * stored as flags for bits 0 to 3 and 7. Assigning Gain looks up the nearest table entry and
 * unpacks its code into the flags with SetVal. Reading Gain rebuilds the number from the flags,
 * and Value packs them into the code. The settings class first assigns and reads Gain back to
 * round a user value, then on the next write assigns it again and sends Value to the device.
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

		public class EncoderGain
		{
			#region FIELDS

			/// <summary>
			/// All false at construction, which is code 0 and gain 0.
			/// </summary>
			protected bool b0,b1,b2,b3,b7;

			#endregion

			/// <summary>
			/// Two series interleave here. Codes 0 to 15 step by 1.5 from 0, and codes 128 to 143
			/// step by 1.5 from 20, so above 19.5 the order runs 20 (128), 21 (14), 21.5 (129),
			/// 22.5 (15). Entries must stay ascending for the setter's scan.
			/// </summary>
			protected Gains[] gains = new Gains[]{ new Gains(0.0f, 0),
                                         new Gains(1.5f, 1),
                                         new Gains(3.0f, 2),
                                         new Gains(4.5f, 3),
                                         new Gains(6.0f, 4),
                                         new Gains(7.5f, 5),
                                         new Gains(9.0f, 6),
                                         new Gains(10.5f, 7),
                                         new Gains(12.0f, 8),
                                         new Gains(13.5f, 9),
                                         new Gains(15.0f, 10),
                                         new Gains(16.5f, 11),
                                         new Gains(18.0f, 12),
                                         new Gains(19.5f, 13),
                                         new Gains(20.0f, 128),
                                         new Gains(21.0f, 14),
                                         new Gains(21.5f, 129),
                                         new Gains(22.5f, 15),
                                         new Gains(23.0f, 130),
                                         new Gains(24.5f, 131),
                                         new Gains(26.0f, 132),
                                         new Gains(27.5f, 133),
                                         new Gains(29.0f, 134),
                                         new Gains(30.5f, 135),
                                         new Gains(32.0f, 136),
                                         new Gains(33.5f, 137),
                                         new Gains(35.0f, 138),
                                         new Gains(36.5f, 139),
                                         new Gains(38.0f, 140),
                                         new Gains(39.5f, 141),
                                         new Gains(41.0f, 142),
                                         new Gains(42.5f, 143)};

			public EncoderGain()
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
				// Bit 7 weighs 20 and bits 3 to 0 weigh 12, 6, 3 and 1.5. So code 15 reads 22.5
				// and code 130 reads 20 + 3 = 23, both matching the table. The 1.5 literal makes
				// the sum a double before the cast.
				get { return (float)(((b7 ? 20 : 0)) 
                                    + ((b3 ? 12 : 0))  
                                    + ((b2 ? 6 : 0))
                                    + ((b1 ? 3 : 0))
                                    + ((b0 ? 1.5 : 0))); }
				set
				{
					float currentVal = value;

                    int left = 0;
                    int isExact = -1;
                    int right = 0;
                    float rightDist = 0.0f;
                    // The scan ends at the first entry equal to the request (isExact) or above it
                    // (right). Every passed entry moves left forward, so left ends just below
                    // right.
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

                    // An exact hit writes the listed code, e.g. 21 gives code 14.
                    if (isExact > -1)
                    {
                        SetVal(gains[isExact].Val);
                        return;
                    }
                    else if (left == 0 && right == 0)
                    {
                        // Only a request below 0 reaches this branch, and it gets code 0.
                        SetVal(gains[0].Val);
                        return;
                    }
                    else if (left >= gains.Length - 1)
                    {
                        // A request above 42.5 lands here with code 143. So does NaN, because
                        // every comparison with it is false and the loop runs out.
                        SetVal(gains[(gains.Length - 1)].Val);
                        return;
                    }
                    else
                    {
                        float leftDist = currentVal - gains[left].Gain;
                        rightDist = gains[right].Gain - currentVal;
                        // For 20.6, the neighbours are 20 (code 128) and 21 (code 14). The
                        // distances are 0.6 and 0.4, so code 14 and gain 21 are chosen. An exact
                        // tie goes to the upper entry.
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
				// Codes lie in 0 to 15 or 128 to 143, matching the table.
				get { return (uint)(((b7 ? 128 : 0))
                                    + ((b3 ? 8 : 0))
                                    + ((b2 ? 4 : 0))
                                    + ((b1 ? 2 : 0))
                                    + (b0 ? 1 : 0)); }
			}

		
            /// <summary>
            /// Every flag is rewritten, so no earlier state leaks into a new Gain. Bits of v
            /// outside 0 to 3 and 7 are dropped.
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
