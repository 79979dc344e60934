/*
 * Reads one fixed 1032-byte acquisition record: an 8-byte header holding two 32-bit integers, then
 * 128 points of two 32-bit floats each, since 8 + 128 × 8 = 1032. Each accessor copies bytes into
 * a local value in memory order, so values follow the host's byte order. Every read decodes the
 * buffer anew.
 */
using System;
using System.Drawing;
using RaltaLia.Acq;

namespace RaltaLia.CyriNia.SyvoRix
{
    [Serializable]
    public class ConstellationData : LVAcqData
    {
        /// <summary>
        /// Buffer size passed to the base type. It must equal 8 + 8 × NB_POINTS.
        /// </summary>
        private const int NB_BYTES = 1032;
        private const int NB_POINTS = 128;

        public ConstellationData(LVAcqDataType dataType) : base(dataType, NB_BYTES)
        {
        }

        public override Object Clone()
        {
            return null;
        }

        /// <summary>
        /// Built from bytes 0 to 3, with mData[0] as the lowest-addressed byte. NumberOfBits reads
        /// bytes 4 to 7 the same way.
        /// </summary>
        public int ToneNumber
        {
            get
            {
                unsafe
                {
                    int value;
                    *(((byte*)&value) + 3) = mData[3];
                    *(((byte*)&value) + 2) = mData[2];
                    *(((byte*)&value) + 1) = mData[1];
                    *(((byte*)&value) + 0) = mData[0];
                    return value;
                }
            }
        }

        public int NumberOfBits
        {
            get
            {
                unsafe
                {
                    int value;
                    *(((byte*)&value) + 3) = mData[7];
                    *(((byte*)&value) + 2) = mData[6];
                    *(((byte*)&value) + 1) = mData[5];
                    *(((byte*)&value) + 0) = mData[4];
                    return value;
                }
            }
        }

        /// <summary>
        /// Point i takes x from bytes 8i+8 to 8i+11 and y from bytes 8i+12 to 8i+15. For i = 127, y
        /// ends at byte 1031, the last byte of the buffer.
        /// </summary>
        public PointF[] Points
        {
            get
            {
                unsafe
                {
                    PointF[] points = new PointF[NB_POINTS];
                    for (int i = 0; i < NB_POINTS; i++)
                    {
                        float x;
                        *(((byte*)&x) + 3) = mData[(i * 8) + 11];
                        *(((byte*)&x) + 2) = mData[(i * 8) + 10];
                        *(((byte*)&x) + 1) = mData[(i * 8) + 9];
                        *(((byte*)&x) + 0) = mData[(i * 8) + 8];
                        float y;
                        *(((byte*)&y) + 3) = mData[(i * 8) + 15];
                        *(((byte*)&y) + 2) = mData[(i * 8) + 14];
                        *(((byte*)&y) + 1) = mData[(i * 8) + 13];
                        *(((byte*)&y) + 0) = mData[(i * 8) + 12];
                        points[i] = new PointF(x, y);
                    }
                    return points;
                }
            }
        }
    }
}
