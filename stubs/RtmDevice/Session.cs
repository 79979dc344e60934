// Stand-in for the RTM training device: one client's control connection.
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace RtmDevice
{
	/// <summary>
	/// A client's control connection, with the SignalMaster user it acts as.
	/// </summary>
	public class Session
	{
		public Session(TcpClient client)
		{
			Client = client;
			Reader = new StreamReader(client.GetStream(), Encoding.ASCII);
			Writer = new StreamWriter(client.GetStream(), Encoding.ASCII);
			Writer.NewLine = "\n";
			Writer.AutoFlush = true;
			Address = ((IPEndPoint)client.Client.RemoteEndPoint).Address.ToString();
			User = "SMC6XX-1";
		}

		public TcpClient Client { get; private set; }

		public StreamReader Reader { get; private set; }

		public StreamWriter Writer { get; private set; }

		/// <summary>
		/// Gets the client's address.
		/// </summary>
		public string Address { get; private set; }

		/// <summary>
		/// Gets or sets the SignalMaster user the client acts as.
		/// </summary>
		public string User { get; set; }
	}
}
