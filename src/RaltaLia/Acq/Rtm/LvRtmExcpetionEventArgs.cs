/*
 * Event data raised through ExceptionOccured instead of throwing LVRtmException when event-driven
 * exceptions are enabled. It carries the ErrorCode.
 */
using System;

namespace RaltaLia.Acq.Rtm
{
    public class LVRtmExcpetionEventArgs : EventArgs
    {
        protected ErrorCode         mCode;

        public LVRtmExcpetionEventArgs(ErrorCode aCode)
            : base()
        {
            mCode = aCode;
        }

        public ErrorCode Code
        {
            get
            {
                return mCode;
            }
            set
            {
                mCode = value;
            }
        }
    }
}
