/*
 * Groups RTM20 failures into exception types and holds one detection result. All six derived
 * exceptions inherit RTM20Exception directly and differ only by type, so callers tell failures
 * apart by which class they catch. RtmDetectInfo pairs an address stored as a uint with a network
 * interface index.
 */
namespace RaltaLia.RTM20
{
    /// <summary>
    /// Catching this type also catches every derived exception below.
    /// </summary>
    public class RTM20Exception : System.Exception
    {
        public RTM20Exception(string message) : base(message)
        {
        }

        public RTM20Exception()
        {
        }
    }

    public class RTM20InvalidIOAdress : RTM20Exception
    {
        public RTM20InvalidIOAdress(string message) : base(message)
        {
        }

        public RTM20InvalidIOAdress()
        {
        }
    }

    public class RTM20NotPresentException : RTM20Exception
    {
        public RTM20NotPresentException(string message) : base(message)
        {
        }

        public RTM20NotPresentException()
        {
        }
    }

    public class RTM20ConnectionFailureException : RTM20Exception
    {
        public RTM20ConnectionFailureException(string message) : base(message)
        {
        }

        public RTM20ConnectionFailureException()
        {
        }
    }

    public class RTM20NullPointerException : RTM20Exception
    {
        public RTM20NullPointerException(string message) : base(message)
        {
        }

        public RTM20NullPointerException()
        {
        }
    }

    public class RTM20FileUnavailableException : RTM20Exception
    {
        public RTM20FileUnavailableException(string message) : base(message)
        {
        }

        public RTM20FileUnavailableException()
        {
        }
    }

    public class RTM20UnknownException : RTM20Exception
    {
        public RTM20UnknownException(string message) : base(message)
        {
        }

        public RTM20UnknownException()
        {
        }
    }

    public class RtmDetectInfo
    {
        /// <summary>
        /// This class sets no byte order for the raw uint, so the code that writes it and the code
        /// that reads it must agree on one.
        /// </summary>
        public uint rtmIpAddress;
        public int rtmNetworkInterfaceIndex;

        /// <summary>
        /// Both fields stay zero until a caller assigns them.
        /// </summary>
        public RtmDetectInfo()
        {
        }
    }
}
