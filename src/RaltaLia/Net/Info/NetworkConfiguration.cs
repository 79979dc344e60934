using System.Collections;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace RaltaLia.Net.Info
{
	/// <summary>
	/// The TCP/IP settings of the network adapters of this computer.
	/// </summary>
	public class NetworkConfiguration
	{
		/// <summary>
		/// The IPv4 addresses of one adapter, each with its subnet mask at the same index.
		/// </summary>
		public class AdapterTCPIPSettings
		{
			private string mDescription;
			private IPAddress[] mIps;
			private IPAddress[] mSubnetMasks;

			public AdapterTCPIPSettings(string description, IPAddress[] ips, IPAddress[] subnetMasks)
			{
				mDescription = description;
				mIps = ips;
				mSubnetMasks = subnetMasks;
			}

			public string Description
			{
				get { return mDescription; }
			}

			public IPAddress[] Ips
			{
				get { return mIps; }
			}

			public IPAddress[] SubnetMasks
			{
				get { return mSubnetMasks; }
			}
		}

		/// <summary>
		/// Gets the <see cref="AdapterTCPIPSettings"/> of every working adapter that has an IPv4
		/// address.
		/// </summary>
		public static ArrayList GetTCPIPSettings()
		{
			ArrayList settings = new ArrayList();
			foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
			{
				if (adapter.OperationalStatus == OperationalStatus.Down)
				{
					continue;
				}
				ArrayList ips = new ArrayList();
				ArrayList masks = new ArrayList();
				foreach (UnicastIPAddressInformation address in adapter.GetIPProperties().UnicastAddresses)
				{
					if (address.Address.AddressFamily == AddressFamily.InterNetwork)
					{
						ips.Add(address.Address);
						masks.Add(address.IPv4Mask);
					}
				}
				if (ips.Count > 0)
				{
					settings.Add(new AdapterTCPIPSettings(adapter.Description,
						(IPAddress[])ips.ToArray(typeof(IPAddress)), (IPAddress[])masks.ToArray(typeof(IPAddress))));
				}
			}
			return settings;
		}
	}
}
