using System;
using RaltaLia.AcqInterfaces;

namespace RaltaLia
{
	/// <summary>
	/// An instrument program: it takes its data from the acquisition factory of the module that
	/// started it, and keeps that module's window as its parent.
	/// </summary>
	public class LVInstrument : LVApp
	{
		/// <summary>
		/// The acquisition factory of the module, reached through remoting.
		/// </summary>
		protected IFactory mAcqFactory;
		protected IntPtr mWndParent;

		/// <param name="acqFactory">The acquisition factory the instrument takes its data from.</param>
		/// <param name="mainWnd">The handle of the parent window as a decimal number, or "" for none.</param>
		public LVInstrument(IFactory acqFactory, string mainWnd)
		{
			mAcqFactory = acqFactory;
			long handle;
			mWndParent = long.TryParse(mainWnd, out handle) ? new IntPtr(handle) : IntPtr.Zero;
		}

		/// <summary>
		/// Gets the handle of the parent window, or zero when the instrument runs alone.
		/// </summary>
		public override IntPtr GetWndParent()
		{
			return mWndParent;
		}
	}
}
