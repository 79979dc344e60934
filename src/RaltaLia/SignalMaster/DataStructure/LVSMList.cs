/*
 * Wraps one natively allocated smList record and exposes its entry count and list pointer through
 * get/set methods, releasing it through Dispose. Each accessor dereferences mSMList directly, so
 * none may be called after Dispose has set it to null.
 */
using System;
using System.Runtime.InteropServices;
using static RaltaLia.SignalMaster.DataStructure.LVSMList;

namespace RaltaLia.SignalMaster.DataStructure
{
	public partial class LVSMList : IDisposable
	{
		/* struct smList */
		private unsafe smList* mSMList;

		public unsafe LVSMList()
		{
			this.mSMList = (smList*)Module1.@new(8);
			System.GC.KeepAlive(this);
		}

		public unsafe ushort GetEntries()
		{
			return (ushort)(this.mSMList->uiEntries);
		}

		public unsafe void SetEntries(ushort iEntries)
		{
			this.mSMList->uiEntries = iEntries;
		}

		public unsafe string GetList()
		{
			return NogcChar2GcString(this.mSMList->pSMlstData);
		}

		public unsafe void SetList(string iList)
		{
			this.mSMList->pSMlstData = (GcString2NogcChar(iList));
		}
		#region IDisposable Support
		/// <summary>
		/// Only the disposing path frees the native record; a call with false leaves it allocated.
		/// </summary>
		protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
		{
            if (A_0)
			{
				Module1.delete(this.mSMList);
				this.mSMList = null;
				System.GC.KeepAlive(this);
			}
        }

		public void Dispose()
		{
            Dispose(true);
            System.GC.SuppressFinalize(this);
			System.GC.KeepAlive(this);
		}
		#endregion
	}
}
