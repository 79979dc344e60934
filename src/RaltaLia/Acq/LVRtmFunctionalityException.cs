/*
 * Exception that reports problem card numbers: the error kind decides whether the given array
 * becomes the missing-card list or the interfering-card list, and the other list stays an empty
 * array so its Length can be tested.
 */
using System;
using RaltaLia.Localization;

namespace RaltaLia.Acq
{
    public class LVRtmFunctionalityException : Exception
    {
        public enum Error
        {
            MissingMandatoryCards,
            InterferenceBetweenCards
        }

        int[] mMissingCards;
        int[] mInterferingCards;

        public LVRtmFunctionalityException(Error error, object ProblematicCards)
        {
            mInterferingCards = new int[0];
            mMissingCards = new int[0];

            // The argument is cast to int[], so any other type throws InvalidCastException, and
            // null leaves the chosen list null.
            if(error == Error.MissingMandatoryCards)
            {
                mMissingCards = (int[])ProblematicCards;
            }
            else if(error == Error.InterferenceBetweenCards)
            {
                mInterferingCards = (int[])ProblematicCards;
            }
            else
            {
                throw new ArgumentException("Exception non gérée");
            }

        }

        public int[] MissingCards
        {
            get { return mMissingCards; }
        }

        public int[] InterferingCards
        {
            get { return mInterferingCards; }
        }
    }
}
