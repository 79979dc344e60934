/*
 * Wraps a Signal Master error number in an exception whose Message comes from a static table of 90
 * texts. The static constructor fills that table once, before any instance is built or any static
 * member is used. The numeric constructor looks up the text by number and keeps the number in a
 * public field, so callers can branch on the number rather than parse the text. Dispose follows
 * the virtual Dispose(bool) pattern, and no resources are held.
 */
using System;
using System.Runtime.Serialization;

namespace RaltaLia.SignalMaster.Exceptions
{

    /// <summary>
    /// Exception raised for a Signal Master error number.
    /// </summary>
    [Serializable]
    public class LVSMException : Exception, ISerializable, IDisposable
    {
        /// <summary> Error number of this exception </summary>
        public int mExceptionNumber;

        /// <summary> Error messages, indexed by error number </summary>
        public static string[] ErrorMsg;


        /// <summary> ctor (SerializationInfo info, StreamingContext context)  </summary>
        /// <param name="info">       </param>
        /// <param name="context">    </param>
        public LVSMException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary> ctor (number)</summary>
        /// <param name="iExceptionNum">(int) error number</param>
        public LVSMException(int iExceptionNum)
            : base(ErrorMsg[iExceptionNum])
        {
            // The base constructor has already read ErrorMsg[iExceptionNum] before this line runs.
            // A number outside 0 to 89 throws IndexOutOfRangeException there, so no instance is
            // created. The default and serialization constructors never assign this field, so it
            // stays at zero.
            mExceptionNumber = iExceptionNum;
        }

        /// <summary> Default ctor</summary>
        public LVSMException()
        {
        }

        /// <summary>
        /// Releases managed resources (none are held)
        /// </summary>
        private void ReleaseManaged()
        {
        }
        /// <summary>
        /// Dispose the exception
        /// </summary>
        /// <param name="disposing">Boolean value</param>
        protected virtual void Dispose(bool disposing)
        {
            // Cleanup happens only when disposing is true, which is the explicit Dispose path. A
            // call with false does nothing because the class holds no unmanaged state.
            if (disposing)
            {
                this.ReleaseManaged();
                return;
            }
        }

        /// <summary>
        /// Dispose all
        /// </summary>
        public void Dispose()
        {
            // Passes true so that ReleaseManaged, or any cleanup a subclass adds by overriding
            // Dispose(bool), runs.
            this.Dispose(true);
            // Tells the runtime that no finalizer work remains for this object. This class
            // declares no finalizer, so the call only has an effect in subclasses that add one.
            GC.SuppressFinalize(this);
            // Keeps the instance reachable up to this point, so the collector cannot reclaim it
            // while Dispose is still running.
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Static ctor. Fills static string array with error messages.
        /// </summary>
        static LVSMException()
        {
            // The array length of 90 makes 0 through 89 the only valid error numbers. The numeric
            // constructor indexes this array directly, with no range check.
            ErrorMsg = new string[90];
            // Index 0 holds a single space, so an exception built with number 0 has a Message that
            // looks blank.
            ErrorMsg[0] = " ";
            ErrorMsg[1] = "Invalid Signal Master Type";
            ErrorMsg[2] = "Invalid Transport";
            ErrorMsg[3] = "Signal Master Locked";
            ErrorMsg[4] = "Signal Master Unlocked";
            ErrorMsg[5] = "Communication Failure";
            ErrorMsg[6] = "Signal Master Not Present";
            ErrorMsg[7] = "Signal Master Connected";
            ErrorMsg[8] = "Signal Master Disconnected";
            ErrorMsg[9] = "Invalid GetID";
            ErrorMsg[10] = "Invalid SetID";
            ErrorMsg[11] = "DSP Preset";
            ErrorMsg[12] = "Unsupported Transport";
            ErrorMsg[13] = "Bad ADC Channel";
            ErrorMsg[14] = "Bad DAC Channel";
            ErrorMsg[15] = "Bad Handle";
            ErrorMsg[16] = "Transaction TimeOut";
            ErrorMsg[17] = "Communication Open";
            ErrorMsg[18] = "Communication RCV Full";
            ErrorMsg[19] = "Communication TimeOut";
            ErrorMsg[20] = "Communication Bad Channel";
            ErrorMsg[21] = "Communication Bad Query";
            ErrorMsg[22] = "Communication Not Idle";
            ErrorMsg[23] = "Communication Not Full";
            ErrorMsg[24] = "Communication Bad Transport";
            ErrorMsg[25] = "Communication Bad Lenght";
            ErrorMsg[26] = "Allocation Failure";
            ErrorMsg[27] = "PPP Open";
            ErrorMsg[28] = "PPP RCV Full";
            ErrorMsg[29] = "PPP TimeOut";
            ErrorMsg[30] = "PPP Bad Channel";
            ErrorMsg[31] = "PPP Bad Query";
            ErrorMsg[32] = "PPP TX Not Empty";
            ErrorMsg[33] = "PPP RX not Full";
            ErrorMsg[34] = "PPP Bad CRC";
            ErrorMsg[35] = "UART Open";
            ErrorMsg[36] = "UART Bad Port";
            ErrorMsg[37] = "UART RCV Full";
            ErrorMsg[38] = "UART Time Out";
            ErrorMsg[39] = "UART Bad Channel";
            ErrorMsg[40] = "UART Bad Query";
            ErrorMsg[41] = "CMD Unknown";
            ErrorMsg[42] = "CMD Obsolete";
            ErrorMsg[43] = "CMD Corrupted";
            ErrorMsg[44] = "General Error";
            // These entries repeat the texts of 3 and 4, and likewise 61 repeats 52 and 85 repeats
            // 84. The Message alone therefore cannot tell these numbers apart; use
            // mExceptionNumber instead.
            ErrorMsg[45] = "Signal Master Locked";
            ErrorMsg[46] = "Signal Master Unlocked";
            ErrorMsg[47] = "DSP Firmware Failure";
            ErrorMsg[48] = "DSP Firmware Not Ready";
            ErrorMsg[49] = "DSP Bad Page";
            ErrorMsg[50] = "S-Record Unsupported";
            ErrorMsg[51] = "S-Record Failure";
            ErrorMsg[52] = "S-Record Invalid";
            ErrorMsg[53] = "DSP RAM Error";
            ErrorMsg[54] = "DSP RAM Not Ready";
            ErrorMsg[55] = "Flash Error";
            ErrorMsg[56] = "Mail Box TX TimeOut";
            ErrorMsg[57] = "Mail Box RX TimeOut";
            ErrorMsg[58] = "Unsupported Operation";
            ErrorMsg[59] = "Unsupported Baud Rate";
            ErrorMsg[60] = "File Not Found";
            ErrorMsg[61] = "S-Record Invalid";
            ErrorMsg[62] = "Malloc Error";
            ErrorMsg[63] = "IP OPEN";
            ErrorMsg[64] = "IP Bad Channel";
            ErrorMsg[65] = "IP Bad Query";
            ErrorMsg[66] = "Sock API Socket";
            ErrorMsg[67] = "Sock API Bind";
            ErrorMsg[68] = "Sock API Listen";
            ErrorMsg[69] = "Sock API Accept";
            ErrorMsg[70] = "Sock API Connect";
            ErrorMsg[71] = "Sock API IOCTL Socket";
            ErrorMsg[72] = "IP Connect";
            ErrorMsg[73] = "IP Disconnect";
            ErrorMsg[74] = "IP Max Connections";
            ErrorMsg[75] = "IP TX Not Empty";
            ErrorMsg[76] = "IP RX Not Full";
            ErrorMsg[77] = "Communication TX Under Run";
            ErrorMsg[78] = "Communication RX Over Run";
            ErrorMsg[79] = "FPGA Invalid";
            ErrorMsg[80] = "File Invalid";
            ErrorMsg[81] = "Bank Invalid";
            ErrorMsg[82] = "DSP Application Too Large";
            ErrorMsg[83] = "WinSock Error";
            ErrorMsg[84] = "DSP ID Invalid";
            ErrorMsg[85] = "DSP ID Invalid";
            ErrorMsg[86] = "fOpen error";
            ErrorMsg[87] = "DSP Invalid";
            ErrorMsg[88] = "User Invalid";
            // This is the last slot. Adding an error number above 89 requires enlarging the array
            // where it is allocated, or the assignment throws IndexOutOfRangeException during type
            // initialization.
            ErrorMsg[89] = "Invalid Signal Master Handle";
        }
    }           
}
