/*
 * Estimates the DC level, RMS value and frequency of a sampled periodic signal held in a float
 * array. CalculParameter must run first. It finds the extremes, derives a median and two
 * hysteresis thresholds, and scans for median crossings. It leaves in fields the sample range of
 * whole periods, their count and the interpolated first and last crossing positions. CalculDC,
 * CalculRMS, GetLengthPeriod and CalculFrequency read those fields, so calling them before
 * CalculParameter, or after it ran on other data, mixes results. CalculACDCF runs all steps in
 * that order and returns true only when at least one whole period was found.
 */
using System;
using System.Windows.Forms;

namespace RaltaLia.Instruments
{
    public class InstrumentsCalcul
    {
        /// <summary>
        /// True when the lower threshold is crossed before the upper one; true selects rising
        /// median crossings and false selects falling ones.
        /// </summary>
        bool direction = false;
        double max;
        double min;

        /// <summary>
        /// Sample range from startIndex up to but excluding lastIndex, used by the DC and RMS sums;
        /// both stay -1 until a counted crossing is found.
        /// </summary>
        int startIndex;
        int lastIndex;
        double median;

        /// <summary>
        /// Hysteresis thresholds a quarter of the peak-to-peak span either side of median; a median
        /// crossing only counts after the signal has passed the threshold on the far side.
        /// </summary>
        double seuilInf;
        double seuilSup;
        /// <summary>
        /// Whole periods between xMin and xMax; it starts at -1 so the first counted crossing gives
        /// 0.
        /// </summary>
        int nbPeriods;

        /// <summary>
        /// Fractional sample positions of the first and last counted median crossings.
        /// </summary>
        double xMin;
        double xMax;

        public InstrumentsCalcul() { }

        public void CalculParameter(int nbrPts, float[] points)
        {
            bool flagInf = false;
            int risingIndexSeuilInf = -1;
            int risingIndexSeuilSup = 0;

            // Seeds of ±9999 are replaced by the first sample inside that range.
            min = 9999;
            max = -9999;
            startIndex = -1;
            lastIndex = -1;
            nbPeriods = -1;

            // recherche du max et du min
            for (int n = 0; n < nbrPts; n++)
            {
                if (points[n] > max)
                    max = points[n];
                if (points[n] < min)
                    min = points[n];
            }
            // Example: with min 0 and max 4, median is 2, seuilInf 1 and seuilSup 3.
            median = (max + min) / 2;
            seuilInf = (median - (max - min) / 4);
            seuilSup = (median + (max - min) / 4);

            // Determine direction by checking point which first reach SeuilInf or SeuilSup
            for (int i = 0; i < nbrPts - 1; i++)
            {
                // if next value crosses over seuil
                if((points[i] < seuilInf && points[i+1] >= seuilInf) ||
                    (points[i] > seuilInf && points[i+1] <= seuilInf))
                {
                    // Index of the first crossing of seuilInf in either direction; it stays -1 if
                    // there is none.
                    risingIndexSeuilInf = i;
                    break;
                }
            }
            for (int i = 0; i < nbrPts - 1; i++)
            {
                // if next value crosses over seuil
                if((points[i] < seuilSup && points[i+1] >= seuilSup) ||
                    (points[i] > seuilSup && points[i+1] <= seuilSup))
                {
                    // Stays 0 if seuilSup is never crossed.
                    risingIndexSeuilSup = i;
                    break;
                }
            }
            // A signal that reaches seuilInf first is tracked on rising edges; if neither
            // threshold is crossed, -1 < 0 selects true.
            direction = (risingIndexSeuilInf < risingIndexSeuilSup) ? true : false;

            for (int n = 0; n < nbrPts - 1; n++)
            {
                if (direction)
                {
                    // Crossing seuilInf upward arms the detector; the flag is cleared after each
                    // counted crossing, so wobble around the median cannot count twice.
                    if (points[n] < seuilInf && points[n + 1] >= seuilInf)
                        flagInf = true;

                    if ((points[n] < median && points[n + 1] >= median) && flagInf)
                    {
                        if (startIndex == -1)
                        {
                            startIndex = n;
                            // Linear interpolation between samples n and n+1: with points 1 and 3
                            // and median 2, the crossing lies at n + 0.5.
                            xMin = ((double)n + ((median - points[n]) / (points[n + 1] - points[n])));
                        }
                        lastIndex = n;
                        xMax = ((double)n + ((median - points[n]) / (points[n + 1] - points[n])));
                        // Each crossing after the first closes one more period.
                        nbPeriods++;
                        flagInf = false;
                    }
                }
                else
                {
                    // Mirror case: crossing seuilSup downward arms detection of the falling median
                    // crossing.
                    if (points[n] > seuilSup && points[n + 1] <= seuilSup)
                        flagInf = true;

                    if ((points[n] > median && points[n + 1] <= median) && flagInf)
                    {
                        if (startIndex == -1)
                        {
                            startIndex = n;
                            // Same interpolation for a falling edge: points 3 and 1 with median 2
                            // also give n + 0.5.
                            xMin = ((double)n + ((points[n] - median) / (points[n] - points[n+1])));
                        }
                        lastIndex = n;
                        xMax = ((double)n + ((points[n] - median) / (points[n] - points[n + 1])));
                        nbPeriods++;
                        flagInf = false;
                    }
                }
            }

            // Si 0 period, son DC correspond a la moyenne du signal
            // Son RMS correspond a la valeur RMS du signal.
            if (nbPeriods <= 0)
            {
                // With fewer than two counted crossings the whole buffer is used: indexes 0 and
                // nbrPts-1, so the sums cover points 0 to nbrPts-2.
                nbPeriods = 0;
                startIndex = 0;
                lastIndex = nbrPts-1;
            }
        }

        /// <summary>
        /// Average period length in samples; for example xMin 2.5, xMax 32.5 and 3 periods give 10.
        /// It returns 0 when no period was found.
        /// </summary>
        public double GetLengthPeriod()
        {
            if (nbPeriods == 0)
                return 0;

            return (xMax - xMin) / nbPeriods;
        }

        public bool CalculACDCF(int nbrPts, float[] points, double acqPeriod, out double dc, out double rms, out double freq)
        {
            CalculParameter(nbrPts, points);
             
            dc = CalculDC(nbrPts, points);
            rms = CalculRMS(nbrPts, points);
            freq = CalculFrequency(acqPeriod);

            return (nbPeriods > 0);
        }

        /// <summary>
        /// Mean of points from startIndex up to but excluding lastIndex; the whole-buffer branch
        /// runs only when the two indexes are equal.
        /// </summary>
        public double CalculDC(int nbrPts, float[] points)
        {
            double dc = 0;

            // the average is only calculated
            if (startIndex != lastIndex)
            {
                for (int n = startIndex; n < lastIndex; n++)
                    dc += points[n];

                // average is divided by the number of values
                dc /= (lastIndex - startIndex);
            }
            // else we calculate the average of all values
            else
            {
                for (int n = 0; n < nbrPts; n++)
                    dc += points[n];

                // calcul de la moyenne
                dc /= (double)nbrPts;
            }

            return dc;
        }

        /// <summary>
        /// Root mean square over the same range as CalculDC: the squares are summed, divided by the
        /// count, then square-rooted.
        /// </summary>
        public double CalculRMS(int nbrPts, float[] points)
        {
            double rms = 0;

            if (startIndex != lastIndex)
            {
                for (int n = startIndex; n < lastIndex; n++)
                    rms += points[n] * points[n];

                rms = System.Math.Sqrt(rms / (double)(lastIndex - startIndex));
            }
            else
            {
                for (int n = 0; n < nbrPts; n++)
                    rms += points[n] * points[n];

                rms = System.Math.Sqrt(rms / (double)nbrPts);
            }

            return rms;
        }

        /// <summary>
        /// Frequency is periods / (acqPeriod × span in samples); 3 periods over 30 samples with
        /// acqPeriod 0.001 give 100, in reciprocal units of acqPeriod. With zero periods the
        /// numerator is zero, and a zero span returns 0 instead of dividing.
        /// </summary>
        private double CalculFrequency(double acqPeriod)
        {

            if (nbPeriods < 0)
                nbPeriods = 0;

            double xLength = xMax - xMin;
            double freq;

            if (xLength != 0)
                freq = nbPeriods / (acqPeriod * xLength);
            else
                freq = 0;

            return freq;
        }
    }
}
