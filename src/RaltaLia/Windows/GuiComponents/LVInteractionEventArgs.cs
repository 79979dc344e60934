using System;

namespace RaltaLia.Windows.GuiComponents
{
	/// <summary>
	/// A mouse action on an interactive object of a diagram.
	/// </summary>
	public class LVInteractionEventArgs : EventArgs
	{
		private string mId;
		private MouseButton mButton;
		private MouseEvent mEvent;

		public LVInteractionEventArgs(string id, MouseButton button, MouseEvent mouseEvent)
		{
			mId = id;
			mButton = button;
			mEvent = mouseEvent;
		}

		/// <summary>
		/// Gets the name of the object, as listed in the panel's interactive objects.
		/// </summary>
		public string ID
		{
			get { return mId; }
		}

		public MouseButton Button
		{
			get { return mButton; }
		}

		public MouseEvent Event
		{
			get { return mEvent; }
		}
	}
}
