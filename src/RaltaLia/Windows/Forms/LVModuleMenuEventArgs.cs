using System.Windows.Forms;

namespace RaltaLia.Windows.Forms
{
	/// <summary>
	/// Tells which menu item was clicked or opened: its id, from the menu's id provider, and the item.
	/// </summary>
	public class LVModuleMenuEventArgs : System.EventArgs
	{
		private string mId;
		private MenuItem mItem;

		/// <param name="id">The id of the menu item, given by the menu's id provider.</param>
		public LVModuleMenuEventArgs(string id)
		{
			mId = id;
		}

		/// <param name="id">The id of the menu item, given by the menu's id provider.</param>
		/// <param name="item">The menu item.</param>
		public LVModuleMenuEventArgs(string id, MenuItem item)
		{
			mId = id;
			mItem = item;
		}

		/// <summary>
		/// Gets the id of the menu item.
		/// </summary>
		public string Id
		{
			get { return mId; }
		}

		/// <summary>
		/// Gets the menu item, or null.
		/// </summary>
		public MenuItem Item
		{
			get { return mItem; }
		}
	}
}
