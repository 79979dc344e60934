using System;
using System.Runtime.InteropServices;

namespace RaltaLia.SignalMaster
{
	/// <summary>
	/// Base of the managers an <see cref="LVSMConnection"/> hands out: each one sends its commands
	/// to the board through the native handle of the connection, which it shares and does not own.
	/// </summary>
	public class LVSMManager : IDisposable
	{
		/// <summary>
		/// The connection's handle block; its first int is the native connection id.
		/// </summary>
		protected unsafe void** mSMHandle;

		protected LVSMManager()
		{
		}

		/// <summary>
		/// Copies a string into a zero-terminated 8-bit native buffer, which the caller frees with
		/// <c>ct</c>; null gives null.
		/// </summary>
		public static unsafe sbyte* GcString2NogcChar(string iString)
		{
			if (iString == null)
			{
				return null;
			}
			sbyte* result = (sbyte*)Module1.cs((uint)iString.Length + 1);
			for (int i = 0; i < iString.Length; i++)
			{
				result[i] = (sbyte)iString[i];
			}
			result[iString.Length] = 0;
			return result;
		}

		/// <summary>
		/// Reads a zero-terminated 8-bit native string.
		/// </summary>
		public static unsafe string NogcChar2GcString(sbyte* iString)
		{
			if (iString == null)
			{
				return null;
			}
			return Marshal.PtrToStringAnsi((IntPtr)iString);
		}

		/// <summary>
		/// The handle belongs to the connection, so a manager has nothing of its own to release.
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
