// Stand-in for the native SignalMaster API of the 9431-10 RTM: it talks to the device stand-in.
using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using RaltaLia.Stubs;

namespace RaltaLia.SignalMaster
{
	/// <summary>
	/// The native SignalMaster library: memory blocks for the records, detection of the boards,
	/// and the connections whose <c>sm_get</c>/<c>sm_set</c> commands go to the board. Functions
	/// return 0 or a SignalMaster error number. A file path argument of a load command is a file of
	/// this computer: its content is what goes to the board.
	/// </summary>
	public unsafe class Module1
	{
		public const int CMD_LOCK = 2;
		public const int CMD_VERSION = 65539;
		public const int CMD_USER = 66050;
		public const int CMD_DSP_WRITE = 131089;
		public const int CMD_DSP_READ = 131090;
		public const int CMD_DSP_LOAD = 131105;
		public const int CMD_FLASH_UPGRADE = 196609;
		public const int CMD_FLASH_DSP_APP = 196610;
		public const int CMD_FLASH_FPGA = 196611;
		public const int CMD_FPGA_LOAD = 458753;
		public const int CMD_MCU_PUT_FILE = 69644;
		public const int CMD_MCU_DLL_LOAD = 69649;
		public const int CMD_ETHERNET_IP = 459009;
		public const int CMD_ETHERNET_OPTION = 459010;

		private const int ERR_NOT_PRESENT = 6;
		private const int ERR_BAD_HANDLE = 15;
		private const int ERR_FILE_NOT_FOUND = 60;
		private const int ERR_IP_DISCONNECT = 73;

		private static Hashtable mLinks = new Hashtable();
		private static int mNextHandle = 1;

		protected Module1()
		{
		}

		#region Memory
		/// <summary>
		/// Allocates a zeroed block, rounded up to 16 bytes as the native allocator does.
		/// </summary>
		public static void* @new(uint size)
		{
			int length = (int)((size + 15) & ~15u);
			IntPtr block = Marshal.AllocHGlobal(length);
			for (int i = 0; i < length; i++)
			{
				((byte*)block)[i] = 0;
			}
			return (void*)block;
		}

		public static void* cs(uint size)
		{
			return @new(size);
		}

		public static void* new_array(uint size)
		{
			return @new(size);
		}

		public static void delete(void* block)
		{
			Marshal.FreeHGlobal((IntPtr)block);
		}

		public static void ct(void* block)
		{
			delete(block);
		}

		public static void delete_array(void* block)
		{
			delete(block);
		}
		#endregion

		#region Library
		public static int sm_init()
		{
			return 0;
		}

		public static int sm_quit()
		{
			lock (mLinks)
			{
				foreach (RtmDeviceLink link in mLinks.Values)
				{
					link.Close();
				}
				mLinks.Clear();
			}
			return 0;
		}

		/// <summary>
		/// Detects the boards that answer at the template's remote address (a broadcast address)
		/// within its connection timeout, and writes up to <paramref name="max"/> transports to
		/// reach them; returns how many answered.
		/// </summary>
		public static int sm_detect(smTransport* template, smTransport* list, int max)
		{
			ArrayList boards = DetectBoards(template);
			for (int i = 0; i < boards.Count && i < max; i++)
			{
				string[] board = (string[])boards[i];
				smTransport* entry = list + i;
				*entry = *template;
				entry->m_uiType = 2;
				entry->uiIPPort = RtmDeviceLink.PORT;
				byte[] address = IPAddress.Parse(board[1]).GetAddressBytes();
				for (int b = 0; b < 4; b++)
				{
					entry->strHisIPAdd[b] = address[b];
				}
				for (int c = 0; c < board[3].Length && c < 33; c++)
				{
					entry->strDevName[c] = (sbyte)board[3][c];
				}
			}
			return boards.Count;
		}

		/// <summary>
		/// Like <see cref="sm_detect"/>, but writes what each board tells of itself.
		/// </summary>
		public static int sm_detect_info(smTransport* template, _smDetectInfo* list, int max)
		{
			ArrayList boards = DetectBoards(template);
			for (int i = 0; i < boards.Count && i < max; i++)
			{
				string[] board = (string[])boards[i];
				_smDetectInfo* entry = list + i;
				for (int c = 0; c < board[3].Length && c < 31; c++)
				{
					entry->strName[c] = (sbyte)board[3][c];
				}
				byte[] address = IPAddress.Parse(board[1]).GetAddressBytes();
				for (int b = 0; b < 4; b++)
				{
					entry->strIPAdd[b] = address[b];
				}
				entry->iType = 2;
				entry->iTransportType = 2;
				entry->iDspType = int.Parse(board[4]);
				entry->iFpgaModel = int.Parse(board[5]);
				entry->iLock = int.Parse(board[6]);
			}
			return boards.Count;
		}

		/// <summary>
		/// The SignalMaster boards (the 9431-10 model) that answer a detection.
		/// </summary>
		private static ArrayList DetectBoards(smTransport* template)
		{
			byte[] broadcast = new byte[4];
			for (int b = 0; b < 4; b++)
			{
				broadcast[b] = template->strHisIPAdd[b];
			}
			ArrayList boards = new ArrayList();
			foreach (string[] answer in RtmDeviceLink.Discover(new IPAddress(broadcast), template->m_uiConnectionTimeout))
			{
				if (answer[2] == "9431-10")
				{
					boards.Add(answer);
				}
			}
			return boards;
		}

		/// <summary>
		/// Opens a connection to the board of <paramref name="transport"/>; writes its handle and
		/// the board's type.
		/// </summary>
		public static int sm_open(smTransport* transport, int* handle, int* type)
		{
			byte[] address = new byte[4];
			for (int b = 0; b < 4; b++)
			{
				address[b] = transport->strHisIPAdd[b];
			}
			RtmDeviceLink link;
			string[] hello;
			try
			{
				link = new RtmDeviceLink(new IPAddress(address));
				hello = link.Call("HELLO");
			}
			catch (Exception)
			{
				return ERR_NOT_PRESENT;
			}
			lock (mLinks)
			{
				*handle = mNextHandle++;
				mLinks[*handle] = link;
			}
			*type = int.Parse(hello[4]);
			return 0;
		}

		public static int sm_close(int handle)
		{
			RtmDeviceLink link = (RtmDeviceLink)mLinks[handle];
			if (link == null)
			{
				return ERR_BAD_HANDLE;
			}
			link.Close();
			lock (mLinks)
			{
				mLinks.Remove(handle);
			}
			return 0;
		}
		#endregion

		#region Commands
		public static int sm_set(int handle, int command, int end)
		{
			string[] answer;
			return Execute(handle, out answer, "SMSET", command);
		}

		public static int sm_set(int handle, int command, long value, int end)
		{
			string[] answer;
			return Execute(handle, out answer, "SMSET", command, value);
		}

		public static int sm_set(int handle, int command, sbyte* text, int end)
		{
			string[] answer;
			return Execute(handle, out answer, "SMSET", command, TextArgument(command, text));
		}

		public static int sm_set(int handle, int command, long value, sbyte* text, int end)
		{
			string argument = TextArgument(command, text);
			string[] answer;
			return argument == null ? ERR_FILE_NOT_FOUND : Execute(handle, out answer, "SMSET", command, value, argument);
		}

		/// <summary>
		/// A load of a program file (a DSP load): the content, then the file's name.
		/// </summary>
		public static int sm_set(int handle, int command, int value1, int value2, sbyte* text, int end)
		{
			string argument = TextArgument(command, text);
			string[] answer;
			return argument == null ? ERR_FILE_NOT_FOUND : Execute(handle, out answer, "SMSET", command, value1, value2, argument, RtmDeviceLink.Word(Path.GetFileName(NativeString(text).Replace('\\', Path.DirectorySeparatorChar))));
		}

		public static int sm_set(int handle, int command, sbyte* text1, sbyte* text2, int end)
		{
			string argument = TextArgument(command, text1);
			string[] answer;
			return argument == null ? ERR_FILE_NOT_FOUND : Execute(handle, out answer, "SMSET", command, argument, RtmDeviceLink.Word(NativeString(text2)));
		}

		public static int sm_set(int handle, int command, long value1, long value2, int end)
		{
			string[] answer;
			return Execute(handle, out answer, "SMSET", command, value1, value2);
		}

		/// <summary>
		/// Writes <paramref name="size"/> words of <paramref name="data"/> to the DSP memory at
		/// <paramref name="address"/>.
		/// </summary>
		public static int sm_set(int handle, int command, int page, int count, uint size, uint address, uint increment, uint* data, int end)
		{
			object[] words = new object[3 + size];
			words[0] = "SMSET";
			words[1] = command;
			words[2] = address;
			for (int i = 0; i < size; i++)
			{
				words[3 + i] = data[i].ToString("X");
			}
			string[] answer;
			return Execute(handle, out answer, words);
		}

		public static int sm_set(int handle, int command, int dsp, int page, int size, int count, uint address, uint increment, uint* data, int end)
		{
			string[] answer;
			return Execute(handle, out answer, "SMSET", command, dsp, page, size, count, address, increment);
		}

		public static int sm_set(int handle, int command, uint address, int size, byte* data, int end)
		{
			string[] answer;
			return Execute(handle, out answer, "SMSET", command, address, size);
		}

		/// <summary>
		/// Reads a version (into an smVersion record), or a network address or option (into an int).
		/// </summary>
		public static int sm_get(int handle, int command, long value, void* result, int end)
		{
			string[] answer;
			int status = Execute(handle, out answer, "SMGET", command, value);
			if (status == 0 && command == CMD_VERSION)
			{
				smVersion* version = (smVersion*)result;
				version->uiMajor = ushort.Parse(answer[0]);
				version->uiMinor = ushort.Parse(answer[1]);
				version->uiBuild = ushort.Parse(answer[2]);
				string descriptor = RtmDeviceLink.Text(answer[3]);
				for (int c = 0; c < descriptor.Length && c < 127; c++)
				{
					version->strDescriptor[c] = (sbyte)descriptor[c];
				}
			}
			if (status == 0 && (command == CMD_ETHERNET_IP || command == CMD_ETHERNET_OPTION))
			{
				*(uint*)result = uint.Parse(answer[0]);
			}
			return status;
		}

		/// <summary>
		/// Reads one value (the lock status, into an int).
		/// </summary>
		public static int sm_get(int handle, int command, void* result, int end)
		{
			string[] answer;
			int status = Execute(handle, out answer, "SMGET", command);
			if (status == 0)
			{
				*(int*)result = int.Parse(answer[0]);
			}
			return status;
		}

		/// <summary>
		/// Reads <paramref name="size"/> words of the DSP memory at <paramref name="address"/>.
		/// </summary>
		public static int sm_get(int handle, int command, int page, int count, int size, uint address, uint increment, uint* data, int end)
		{
			string[] answer;
			int status = Execute(handle, out answer, "SMGET", command, address, size);
			if (status == 0)
			{
				for (int i = 0; i < size; i++)
				{
					data[i] = Convert.ToUInt32(answer[i], 16);
				}
			}
			return status;
		}

		public static int sm_get(int handle, int command, int dsp, int page, int size, int count, uint address, uint increment, uint* data, int end)
		{
			string[] answer;
			return Execute(handle, out answer, "SMGET", command, dsp, page, size, count, address, increment);
		}

		public static int sm_get(int handle, int command, uint address, int size, byte* data, int end)
		{
			string[] answer;
			return Execute(handle, out answer, "SMGET", command, address, size);
		}

		/// <summary>
		/// A request about a named file; a DLL load writes the id the board gives the DLL.
		/// </summary>
		public static int sm_get(int handle, int command, sbyte* text, void* result, int end)
		{
			string[] answer;
			int status = Execute(handle, out answer, "SMGET", command, RtmDeviceLink.Word(NativeString(text)));
			if (status == 0 && command == CMD_MCU_DLL_LOAD)
			{
				*(uint*)result = uint.Parse(answer[0]);
			}
			return status;
		}
		#endregion

		/// <summary>
		/// Sends a command over the connection of <paramref name="handle"/>.
		/// </summary>
		private static int Execute(int handle, out string[] answer, params object[] words)
		{
			answer = null;
			RtmDeviceLink link = (RtmDeviceLink)mLinks[handle];
			if (link == null)
			{
				return ERR_BAD_HANDLE;
			}
			try
			{
				answer = link.Call(words);
				return 0;
			}
			catch (RtmDeviceError e)
			{
				return e.Code;
			}
			catch (IOException)
			{
				return ERR_IP_DISCONNECT;
			}
		}

		/// <summary>
		/// The word that carries a text argument: for a load command the content of the file the
		/// text names (null when there is no such file), else the text.
		/// </summary>
		private static string TextArgument(int command, sbyte* text)
		{
			string value = NativeString(text);
			switch (command)
			{
				case CMD_DSP_LOAD:
				case CMD_FPGA_LOAD:
				case CMD_FLASH_UPGRADE:
				case CMD_FLASH_DSP_APP:
				case CMD_FLASH_FPGA:
				case CMD_MCU_PUT_FILE:
					string path = value.Replace('\\', Path.DirectorySeparatorChar);
					if (!File.Exists(path))
					{
						return null;
					}
					return Convert.ToBase64String(File.ReadAllBytes(path));
				default:
					return RtmDeviceLink.Word(value);
			}
		}

		private static string NativeString(sbyte* text)
		{
			return Marshal.PtrToStringAnsi((IntPtr)text);
		}
	}
}
