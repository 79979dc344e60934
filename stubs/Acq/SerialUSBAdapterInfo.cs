// Stand-in for the serial-adapter enumeration of the RTM utilities: on Linux it lists the USB
// serial ports the kernel shows in sysfs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace RaltaLia.Acq
{
	/// <summary>
	/// A USB serial adapter of this computer: its port and the name the adapter gives itself.
	/// </summary>
	public class SerialUSBAdapterInfo
	{
		private const string TTY_CLASS = "/sys/class/tty";

		private string mId;
		private string mDescription;

		private SerialUSBAdapterInfo(string id, string description)
		{
			mId = id;
			mDescription = description;
		}

		/// <summary>
		/// Gets the port of the adapter (e.g. /dev/ttyUSB0).
		/// </summary>
		public string Id
		{
			get { return mId; }
		}

		/// <summary>
		/// Gets the adapter's name: its USB product string, with the port.
		/// </summary>
		public string Description
		{
			get { return mDescription; }
		}

		/// <summary>
		/// Lists the USB serial adapters (ttyUSB and ttyACM ports).
		/// </summary>
		public static List<SerialUSBAdapterInfo> GetCOMPortsInfo()
		{
			List<SerialUSBAdapterInfo> ports = new List<SerialUSBAdapterInfo>();
			if (!Directory.Exists(TTY_CLASS))
			{
				return ports;
			}
			foreach (string entry in Directory.GetFileSystemEntries(TTY_CLASS))
			{
				string name = Path.GetFileName(entry);
				if (!name.StartsWith("ttyUSB") && !name.StartsWith("ttyACM"))
				{
					continue;
				}
				string device = ResolveLink(TTY_CLASS, ResolveLink(TTY_CLASS, name) + "/device");
				string product = "";
				for (string dir = device; dir.Length > 1; dir = dir.Substring(0, dir.LastIndexOf('/')))
				{
					if (File.Exists(dir + "/product"))
					{
						product = File.ReadAllText(dir + "/product").Trim();
						break;
					}
				}
				ports.Add(new SerialUSBAdapterInfo("/dev/" + name, product + " (" + name + ")"));
			}
			return ports;
		}

		[DllImport("libc", SetLastError = true)]
		private static extern int readlink(string path, byte[] buffer, int size);

		/// <summary>
		/// Gives the absolute path <paramref name="path"/> (relative to <paramref name="dir"/>)
		/// stands for when it is a symbolic link, else the path itself.
		/// </summary>
		private static string ResolveLink(string dir, string path)
		{
			string full = path.StartsWith("/") ? path : dir + "/" + path;
			byte[] buffer = new byte[4096];
			int length = readlink(full, buffer, buffer.Length);
			if (length <= 0)
			{
				return full;
			}
			string target = Encoding.UTF8.GetString(buffer, 0, length);
			if (!target.StartsWith("/"))
			{
				target = full.Substring(0, full.LastIndexOf('/')) + "/" + target;
			}
			List<string> parts = new List<string>();
			foreach (string part in target.Split('/'))
			{
				if (part == "..")
				{
					parts.RemoveAt(parts.Count - 1);
				}
				else if (part != "." && part != "")
				{
					parts.Add(part);
				}
			}
			return "/" + string.Join("/", parts);
		}
	}
}
