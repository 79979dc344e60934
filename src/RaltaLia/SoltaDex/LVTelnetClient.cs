/*
 * Runs a line-oriented telnet-style session over one TcpClient. Connect opens the stream,
 * SendCommandLogin authenticates, and SendCommand then types commands one character at a time.
 * Each character sent is followed by a Read that consumes the device's echo. Replies whose
 * second-to-last character is the "$" prompt are trimmed of that prompt and the line break before
 * it. The connected and logged flags gate sending, so Connect must precede login, and login must
 * succeed before SendCommand sends anything.
 */
using System;
using System.Text;
using System.Net.Sockets;
using System.Threading;

namespace RaltaLia.SoltaDex
{
	public class LVTelnetClient
	{
		private TcpClient mTcpClient;
		private NetworkStream mStream;
		private string mHostIp;
		private int mPort;
		private Boolean mConnected;
		private Boolean mLogged;

		public LVTelnetClient()
		{
			mTcpClient			= new TcpClient();
			mConnected			= false;
			mLogged				= false;
		}

		public void Connect(string asIP, int aiPort)
		{
			// A second Connect while connected is ignored, keeping the current host and stream.
			if (!mConnected)
			{
				mHostIp				= asIP;
				mPort				= aiPort;
				mTcpClient.Connect(asIP, aiPort);
				mConnected			= true;
				mStream				= mTcpClient.GetStream();
			}
		}
		public void Disconnect()
		{
			if (mConnected)
			{
				mTcpClient.Close();
				mConnected			= false;
				mLogged				= false;
			}
		}

		public Boolean SendCommandLogin(string asLogin, string asPassword)
		{
			Boolean lbResult		= false;
			
			if (mConnected && !mLogged)
			{
				// The flag is raised only so SendCommand passes its guard for the login name,
				// which is sent with '\r' and its reply read, then lowered again.
				mLogged									= true; // to say we can effectivly send letter to rtm
				this.SendCommand(asLogin);
				mLogged									= false;

				// Password characters go through SendLetter, so each waits for its echo, and the
				// password ends with "\n\r\n" rather than '\r'.
				for (int i = 0; i < asPassword.Length ; i++ )
				{
					SendLetter(asPassword.Substring(i, 1));
				}
				SendEndLineNRN();

				// Any "$" in the reply to the password counts as reaching the shell prompt.
				if (this.Read().IndexOf("$") >= 0)
				{
					lbResult							= true;
					mLogged								= true;
				}
			}
			// A failed login clears mConnected, so later SendCommand calls return "". If the
			// client was already logged in, the method returns false but keeps both flags true.
			mConnected									= mLogged;
			return lbResult;
		}
		public string SendCommand(string asCommand)
		{
			if (mConnected && mLogged)
			{
				for (int i = 0; i < asCommand.Length ; i++ )
				{
					SendLetter(asCommand.Substring(i, 1));
				}
				SendEndLineR();
				return Read();
			}
			return "";
		}

		public bool isConnected()
		{
			return mConnected;
		}
		public bool isLogged()
		{
			return mLogged;
		}

        /// <summary>
        /// Sends '\r'.
        /// </summary>
		private void SendEndLineR()
		{
			byte[] lbaByteToSend									= new byte[255];
			lbaByteToSend[0]										= Encoding.ASCII.GetBytes("\r")[0];
			Write(lbaByteToSend, 1);
		}

		private void SendEndLineNRN()
		{
			byte[] lbaByteToSend									= new byte[255];
			lbaByteToSend[0]										= Encoding.ASCII.GetBytes("\n")[0];
			lbaByteToSend[1]										= Encoding.ASCII.GetBytes("\r")[0];
			lbaByteToSend[2]										= Encoding.ASCII.GetBytes("\n")[0];
			Write(lbaByteToSend, 3);
		}

		private void SendLetter(string asLetter)
		{
			byte[] lbaByteToSend									= new byte[255];
			lbaByteToSend[0]										= Encoding.ASCII.GetBytes(asLetter)[0];
			Write(lbaByteToSend, 1);
			// Reads back this character's echo so it does not mix into the command's answer.
			this.Read();
		}

		private void Write(byte[] buffer, int nbLen)
		{
			mStream.Write(buffer, 0, nbLen);
		}

		/// <summary>
        /// Reads information sent from the RTM when a command is sent from the host using telnet.
        /// </summary>
        /// <returns>Message returned by the RTM.</returns>
		private string Read()
		{
			string lsResult											= "";
			string lsBuffer											= "";
			int liPosit;
			string lsLastLetter;
			byte[] lbaByteToRead									= new byte[255];
            // A device that answers nothing within ten seconds fails the command.
            DateTime ldtLimit = DateTime.Now.AddSeconds(10);
            // Polls every millisecond and throws TimeoutException naming the host if nothing
            // arrives within ten seconds.
            while (!mStream.DataAvailable)
            {
                if (DateTime.Now > ldtLimit)
                {
                    throw new TimeoutException("No answer from " + mHostIp);
                }
                Thread.Sleep(1); // freeze while waiting for data
            }
			StringBuilder lsbReceived								= new StringBuilder();
			int liRead;
			do
			{
				liRead												= mStream.Read(lbaByteToRead, 0, lbaByteToRead.Length);
				lsbReceived.Append(Encoding.ASCII.GetString(lbaByteToRead, 0, liRead));
			} while (liRead > 0 && mStream.DataAvailable);
			lsBuffer												= lsbReceived.ToString() + "\0";
			// The appended "\0" marks the end, so liPosit points at the second-to-last character
			// received. For "ok\r\n$ ", liPosit is 4, the "$", and the result is "ok".
			liPosit													= lsBuffer.IndexOf("\0") - 2;
			
			if(liPosit >= 0)
			{
				lsLastLetter										= lsBuffer.Substring(liPosit, 1);
			}
			else
			{
				lsLastLetter										= "";
			}

			if(lsLastLetter == "$" && liPosit > 2)
			{
				// eliminate the character 0xD and 0XA
				lsResult											= lsBuffer.Substring(0, liPosit - 2);
			}
			else
			{
				// Other replies are returned whole, including the appended "\0".
				lsResult											= lsBuffer;
			}
			return lsResult;
		}
	}
}
