using System;

namespace RaltaLia.Windows.GuiComponents
{
	/// <summary>
	/// What lies under the mouse when the context menu of a diagram opens.
	/// </summary>
	public class LVContextMenuPopEventArgs : EventArgs
	{
		private string[] mObjectId;
		private int mProbeId;

		public LVContextMenuPopEventArgs(string[] objectId, int probeId)
		{
			mObjectId = objectId;
			mProbeId = probeId;
		}

		/// <summary>
		/// Gets the names of every visible object under the mouse, topmost first.
		/// </summary>
		public string[] ObjectId
		{
			get { return mObjectId; }
		}

		/// <summary>
		/// Gets the id of the probe under the mouse, or -1 when there is none.
		/// </summary>
		public int ProbeId
		{
			get { return mProbeId; }
		}
	}
}
