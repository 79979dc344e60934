using System;
using System.Collections.Generic;

using RaltaLia.Acq;

namespace RaltaLia.CyriNia.MelvaVanDcts
{
    /// <summary>
    /// Format des données envoyées du Rtm vers CAL pour la mise à jour de la courbe spectrale.
    /// </summary>
    [Serializable]
    public class MelvaVanData : LVAcqData
    {
        /// <summary>
        /// Nombre d'octets à transmettre (sérialisation)
        /// </summary>
        private const int NB_BYTES = 2408;

        /// <summary>
        /// Nombre de bytes maximum transmissibles.
        /// </summary>
        private const int NB_MAX = 600;

        /// <summary>
        /// MelvaVanData : Default Constructor.
        /// </summary>
        public MelvaVanData()
            : base(LVAcqDataType.NarrowBandSpectrumData, MelvaVanData.NB_BYTES)
        {

        }


        /// <summary>
        /// Points : get the spectrum data points in binary form
        /// </summary>
        public unsafe float[] Points
        {
            // Layout: bytes 0-1 hold the big-endian point count, and floats start at byte 4, four
            // bytes each in machine order.
            get
            {
                float point = 0;

                //Get number of points

                byte MSB = mData[0];
                byte LSB = mData[1];

                //A mettre en short sinon si on utilise une acquisition avec en rbw 0.125 le nombre de points depasse les 600 et cela enraine un echec du parsing car on depasse la taille de mData.
                short nbOfPoints = (short)((MSB << 8) | LSB);

                // The count is clamped to the floats the buffer can hold, for example a 2408-byte
                // buffer gives (2408-4)/4 = 601.
                int available = Math.Max(0, (mData.Length - 4) / 4);
                // A negative short, from a count of 0x8000 or more, yields an empty array rather
                // than an exception.
                if (nbOfPoints < 0)
                {
                    nbOfPoints = 0;
                }
                else if (nbOfPoints > available)
                {
                    nbOfPoints = (short)available;
                }

                float[] convertedData = new float[nbOfPoints];

                for (int ptNbr = 0; ptNbr < nbOfPoints; ptNbr++)
                {
                    *((byte*)&point + 0) = mData[(ptNbr * 4) + 4];
                    *((byte*)&point + 1) = mData[(ptNbr * 4) + 5];
                    *((byte*)&point + 2) = mData[(ptNbr * 4) + 6];
                    *((byte*)&point + 3) = mData[(ptNbr * 4) + 7];

                    // Store point
                    convertedData.SetValue(point, ptNbr);
                }

                // Return spectrum data
                return convertedData;
            }
        }

        /// <summary>
        /// PanoramicPoints : get the panoramic data points in binary form
        /// </summary>
        public unsafe float[] PanoramicPoints
        {
            // Bytes 0-1 hold the start offset in points and bytes 2-3 the count; both are
            // big-endian and both are read from the same float area.
            get
            {
                float point = 0;

                //Get number of points

                byte MSB = mData[0];
                byte LSB = mData[1];

                //A mettre en short sinon si on utilise une acquisition avec en rbw 0.125 le nombre de points depasse les 600 et cela enraine un echec du parsing car on depasse la taille de mData.
                short shiftNbr = (short)((MSB << 8) | LSB);

                MSB = mData[2];
                LSB = mData[3];

                //A mettre en short sinon si on utilise une acquisition avec en rbw 0.125 le nombre de points depasse les 600 et cela enraine un echec du parsing car on depasse la taille de mData.
                short nbOfPoints = (short)((MSB << 8) | LSB);

                // The offset is clamped first, so that offset plus count never passes the last
                // float in the buffer.
                int available = Math.Max(0, (mData.Length - 4) / 4);
                if (shiftNbr < 0)
                {
                    shiftNbr = 0;
                }
                else if (shiftNbr > available)
                {
                    shiftNbr = (short)available;
                }

                if (nbOfPoints < 0)
                {
                    nbOfPoints = 0;
                }
                else if (nbOfPoints > available - shiftNbr)
                {
                    nbOfPoints = (short)(available - shiftNbr);
                }

                float[] convertedData = new float[nbOfPoints];

                for (int ptNbr = 0; ptNbr < nbOfPoints; ptNbr++)
                {
                    *((byte*)&point + 0) = mData[((ptNbr + shiftNbr) * 4) + 4];
                    *((byte*)&point + 1) = mData[((ptNbr + shiftNbr) * 4) + 5];
                    *((byte*)&point + 2) = mData[((ptNbr + shiftNbr) * 4) + 6];
                    *((byte*)&point + 3) = mData[((ptNbr + shiftNbr) * 4) + 7];

                    // Store point
                    convertedData.SetValue(point, ptNbr);
                }

                // Return spectrum data
                return convertedData;
            }
        }

        /// <summary>
        /// Copies the bytes into a new buffer so the clone does not share mData with this instance.
        /// </summary>
        public override Object Clone()
        {
            MelvaVanData tmp = new MelvaVanData();

            this.mData.CopyTo(tmp.mData, 0);

            return tmp;
        }
    }
}
