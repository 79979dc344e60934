// Stand-in for the RTM driver libraries: the connection they use to reach the device stand-in.
using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace RaltaLia.Stubs
{
	/// <summary>
	/// A control connection to an RTM: one text line per request, one line per answer, "OK"
	/// followed by the values or "ERR" followed by the device's error number. Devices answer a
	/// "DISCOVER" datagram sent to a broadcast address on the same port with a line of the form
	/// "RTM address model name dspType fpgaModel locked".
	/// </summary>
	internal class RtmDeviceLink
	{
		/// <summary>
		/// The TCP port of the control connection, and the UDP port of detection.
		/// </summary>
		public const int PORT = 9431;

		private TcpClient mClient;
		private StreamReader mReader;
		private StreamWriter mWriter;

		/// <summary>
		/// Connects to the device at <paramref name="address"/>; throws a SocketException when
		/// none answers.
		/// </summary>
		public RtmDeviceLink(IPAddress address)
		{
			mClient = new TcpClient(AddressFamily.InterNetwork);
			mClient.Connect(address, PORT);
			NetworkStream stream = mClient.GetStream();
			mReader = new StreamReader(stream, Encoding.ASCII);
			mWriter = new StreamWriter(stream, Encoding.ASCII);
			mWriter.NewLine = "\n";
			mWriter.AutoFlush = true;
		}

		/// <summary>
		/// Gets the local address of the connection.
		/// </summary>
		public IPAddress LocalAddress
		{
			get { return ((IPEndPoint)mClient.Client.LocalEndPoint).Address; }
		}

		/// <summary>
		/// Sends a request made of <paramref name="words"/> and returns the values of the answer;
		/// throws <see cref="RtmDeviceError"/> for an error answer and IOException when the
		/// connection is lost.
		/// </summary>
		public string[] Call(params object[] words)
		{
			string[] answer;
			lock (this)
			{
				mWriter.WriteLine(string.Join(" ", Array.ConvertAll(words, Convert.ToString)));
				string line = mReader.ReadLine();
				if (line == null)
				{
					throw new IOException("Connection closed by the RTM");
				}
				answer = line.Split(' ');
			}
			if (answer[0] == "ERR")
			{
				throw new RtmDeviceError(int.Parse(answer[1]));
			}
			string[] values = new string[answer.Length - 1];
			Array.Copy(answer, 1, values, 0, values.Length);
			return values;
		}

		public void Close()
		{
			mClient.Close();
		}

		/// <summary>
		/// Sends a detection datagram to <paramref name="broadcast"/> and gathers the answers
		/// received within <paramref name="timeout"/> milliseconds, each split into its words.
		/// </summary>
		public static ArrayList Discover(IPAddress broadcast, int timeout)
		{
			ArrayList answers = new ArrayList();
			using (UdpClient udp = new UdpClient(new IPEndPoint(IPAddress.Any, 0)))
			{
				udp.EnableBroadcast = true;
				byte[] request = Encoding.ASCII.GetBytes("DISCOVER");
				try
				{
					udp.Send(request, request.Length, new IPEndPoint(broadcast, PORT));
				}
				catch (SocketException)
				{
					return answers;
				}
				DateTime end = DateTime.Now.AddMilliseconds(timeout);
				while (DateTime.Now < end)
				{
					udp.Client.ReceiveTimeout = Math.Max(1, (int)(end - DateTime.Now).TotalMilliseconds);
					try
					{
						IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
						string[] answer = Encoding.ASCII.GetString(udp.Receive(ref from)).Split(' ');
						if (answer[0] == "RTM")
						{
							answers.Add(answer);
						}
					}
					catch (SocketException)
					{
						break;
					}
				}
			}
			return answers;
		}

		/// <summary>
		/// Encodes a text as one word of a request.
		/// </summary>
		public static string Word(string text)
		{
			return Convert.ToBase64String(Encoding.UTF8.GetBytes(text));
		}

		/// <summary>
		/// Decodes a word made by <see cref="Word"/>.
		/// </summary>
		public static string Text(string word)
		{
			return Encoding.UTF8.GetString(Convert.FromBase64String(word));
		}
	}
}
