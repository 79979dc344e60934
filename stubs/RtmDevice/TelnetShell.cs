// Stand-in for the RTM training device: its telnet shell.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace RtmDevice
{
	/// <summary>
	/// The device's telnet shell on port 23: a login ("root" with the password the admin tool
	/// sends), then the command lines the device carries out (<see cref="Device.Shell"/>). It
	/// echoes each character typed (a '*' for the password), ends a line at '\r' ('\n' is
	/// skipped), and answers a line with "\r\n", the output, then the prompt "\r\n$ ".
	/// </summary>
	public class TelnetShell
	{
		public const int PORT = 23;
		public const string USER = "root";
		public const string PASSWORD = "<rtm-root-password>";

		private Device mDevice;
		private TcpListener mListener;
		private volatile bool mRunning;

		public TelnetShell(Device device)
		{
			mDevice = device;
		}

		/// <summary>
		/// Starts answering on the telnet port of <paramref name="address"/>.
		/// </summary>
		public void Start(IPAddress address)
		{
			mListener = new TcpListener(address, PORT);
			mListener.Start();
			mRunning = true;
			Thread thread = new Thread(Accept);
			thread.IsBackground = true;
			thread.Start();
		}

		public void Stop()
		{
			mRunning = false;
			mListener.Stop();
		}

		private void Accept()
		{
			try
			{
				while (mRunning)
				{
					TcpClient client = mListener.AcceptTcpClient();
					Thread thread = new Thread(delegate () { Serve(client); });
					thread.IsBackground = true;
					thread.Start();
				}
			}
			catch (Exception)
			{
			}
		}

		private void Serve(TcpClient client)
		{
			NetworkStream stream = client.GetStream();
			StringBuilder line = new StringBuilder();
			string user = null;
			bool logged = false;
			try
			{
				int read;
				while ((read = stream.ReadByte()) >= 0)
				{
					char typed = (char)read;
					if (typed == '\n')
					{
						continue;
					}
					if (typed != '\r')
					{
						line.Append(typed);
						Send(stream, user != null && !logged ? "*" : typed.ToString());
						continue;
					}
					string text = line.ToString();
					line.Length = 0;
					if (logged)
					{
						Send(stream, "\r\n" + (text.Trim().Length > 0 ? mDevice.Shell(text.Trim()) + "\r\n" : "") + "$ ");
					}
					else if (user == null)
					{
						user = text;
						Send(stream, "\r\nPassword: ");
					}
					else
					{
						logged = user == USER && text == PASSWORD;
						user = null;
						Send(stream, logged ? "\r\n$ " : "\r\nLogin incorrect\r\nlogin: ");
					}
				}
			}
			catch (IOException)
			{
			}
			client.Close();
		}

		private static void Send(NetworkStream stream, string text)
		{
			byte[] data = Encoding.ASCII.GetBytes(text);
			stream.Write(data, 0, data.Length);
		}
	}
}
