/*
 * Picks one serial USB adapter from the COM port list by the text "9431" in its description, and
 * checks whether an adapter's description marks the 9431-20 variant. With several matches, the one
 * with the greatest Id is returned.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Windows.Forms;
using RaltaLia.Acq;

namespace RTM943120Utilities
{
    public class RTMUSBSerialAdapter
    {
        public static SerialUSBAdapterInfo getRTMUSBSerialAdapter()
        {
            List<SerialUSBAdapterInfo> portsInfo = null;
            SerialUSBAdapterInfo rtmUsbAdapter = null;

            portsInfo = SerialUSBAdapterInfo.GetCOMPortsInfo();
            foreach (SerialUSBAdapterInfo portInfo in portsInfo)
            {
                // Among matches, the later Id under string CompareTo wins, so of Ids "COM3" and
                // "COM7", "COM7" is kept.
                if ((rtmUsbAdapter == null && portInfo.Description.Contains("9431")) || 
                    (rtmUsbAdapter != null && portInfo.Description.Contains("9431") && portInfo.Id.CompareTo(rtmUsbAdapter.Id) > 0))
                {
                    rtmUsbAdapter = portInfo;
                }
            }

            // Stays null when no description contains "9431".
            return rtmUsbAdapter;
        }
        public static bool isUSBSerialAdapterRTM9431_20(SerialUSBAdapterInfo serialUSBAdapter)
        {
            // The variant RTM9431-20 contains "9431-20" in the adapter friendly name.
            if (serialUSBAdapter.Description.Contains("9431-20"))
            {
                return true;
            }
            return false;
        }
    }
}
