using System;

using RaltaLia.Acq;

namespace RaltaLia.CyriNia.LVScopeDcts
{
    /// <summary>
    /// Represents a data packet of the Scope.
    /// </summary>
    [Serializable()]
    public class ScopeData : LVAcqData
    {
        /// <summary>
        /// Represents the exact size in bytes of a scope packet.
        /// 3 * 600 points of 4 bytes + 24
        /// </summary>
        private const int NB_BYTES = 600 * 4 * 3 + 24;

        /// <summary>
        /// Represents the maximum number of points in a graph.
        /// </summary>
        private const int NB_MAX = 600;



        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="ScopeData"/> class.
        /// </summary>
        public ScopeData()
            : base(LVAcqDataType.ScopeData, NB_BYTES)
        {
        }
        #endregion



        #region Methods
        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>A new object that is a copy of this instance.</returns>
        /// <remarks>
        /// <para>
        /// <b>Clone</b> is not implemented.
        /// </para>
        /// </remarks>
        public override object Clone()
        {
            // Returns null, so callers cannot rely on Clone for a copy.
            return null;
        }
        #endregion



        #region Properties
        /// <summary>
        /// Gets the curve points for the display of the channel 1.
        /// </summary>
        /// <value>Points of the channel 1 on the display.</value>
        public float[] Channel1
        {
            get
            {
                return GetCurve(0);
            }
        }


        /// <summary>
        /// Gets the curve points for the display of the channel 2.
        /// </summary>
        /// <value>Points of the channel 2 on the display.</value>
        public float[] Channel2
        {
            get
            {
                return GetCurve(1);
            }
        }

        /// <summary>
        /// Gets the curve points for the display of the external trigger.
        /// </summary>
        /// <value>Points of the external trigger on the display.</value>
        public float[] ExtTrig
        {
            get
            {
                return GetCurve(2);
            }
        }

        /// <summary>
        /// Reads the points of a curve from the data packet.
        /// </summary>
        /// <param name="curve">Index of the curve.</param>
        /// <returns>The points of the curve.</returns>
        private float[] GetCurve(int curve)
        {
            // Read the expected measure points
            float value = 0;
            // Bytes 5 and 6 hold the point count, so fewer than 7 bytes yields an empty curve.
            if (mData == null || mData.Length < 7)
            {
                return new float[0];
            }
            byte firstHalf = mData[5];
            byte secondHalf = mData[6];
            // The point count is big-endian, high byte first, e.g. 0x02 0x58 gives 600.
            short ptsToDisplay = (short)((firstHalf << 8) | secondHalf);
            // A count above NB_MAX or past the buffer end gives an empty curve rather than a
            // partial one. The last needed byte is 4*(curve*n + n - 1 + curve + 2) + 3, computed
            // in long to avoid overflow.
            if (ptsToDisplay < 0 || ptsToDisplay > NB_MAX
                || 4L * (curve * ptsToDisplay + ptsToDisplay - 1 + curve + 2) + 3 >= mData.Length)
            {
                return new float[0];
            }
            float[] ret = new float[ptsToDisplay];

            for (int j = 0; j < ptsToDisplay; j++)
            {
                unsafe
                {
                    // Curve c starts at float slot c*n + c + 2: two header slots, n points per
                    // earlier curve, plus one extra slot per earlier curve. With n = 600, curve 1
                    // starts at byte 4*603 = 2412.
                    int idx = (int)(4 * (curve * ptsToDisplay + j + curve + 2));
                    *(byte*)&value = mData[idx];
                    *((byte*)&value + 1) = mData[idx + 1];
                    *((byte*)&value + 2) = mData[idx + 2];
                    *((byte*)&value + 3) = mData[idx + 3];

                    // Bytes are copied in packet order into the float, so the packet must use the
                    // machine's byte order (little-endian on Windows x86/x64).
                    ret.SetValue(value, j);
                }
            }
            return ret;
        }
        #endregion
    }
}
