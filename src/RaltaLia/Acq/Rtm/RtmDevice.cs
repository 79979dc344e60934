/*
 * Splits a USB device ID into vendor and product parts and maps known product IDs to a device
 * name.
 */
using System;

namespace RaltaLia.Acq.Rtm
{
    [Serializable]
    public class RtmDevice
	{
		public enum DevicesName
		{
			Device9620 = 9620,
			Device9605 = 9605,
			Device9602 = 9602
		};

		private DevicesName deviceName;
		private string vendorId;
		private string productId;
		
		public RtmDevice(string id)
		{
			// Example: "abcd:001c" gives vendor "abcd" and product "001c", which maps to
			// Device9605. An ID shorter than five characters throws.
			vendorId= id.Substring(0,4);
			productId = id.Substring(5);
			// Get device Name from productId
			switch (productId)
			{
				case "001b":
					deviceName = DevicesName.Device9620;
					break;
				case "001c":
					deviceName =  DevicesName.Device9605;
					break;
				case "001d":
					deviceName =  DevicesName.Device9602;
					break;
			}
			
		}
	}
}
