using System;
using System.Windows.Forms;

namespace RaltaLia.Windows.Forms
{
	/// <summary>
	/// The main menu of a module window. Once <see cref="EnableItemEvents"/> is called, a click
	/// on any item raises <see cref="ItemClick"/> and the opening of an item's submenu raises
	/// <see cref="ItemPopup"/>, both with <see cref="LVModuleMenuEventArgs"/> that carry the
	/// item and its id from <see cref="IdProvider"/>.
	/// </summary>
	public class LVModuleMenu : MainMenu
	{
		private LVIdPropertyProvider mIdProvider;

		/// <summary>
		/// Raised when an item is clicked.
		/// </summary>
		public event EventHandler ItemClick;

		/// <summary>
		/// Raised when an item's submenu is about to open.
		/// </summary>
		public event EventHandler ItemPopup;

		/// <summary>
		/// Gets or sets the provider of the items' ids.
		/// </summary>
		public LVIdPropertyProvider IdProvider
		{
			get { return mIdProvider; }
			set { mIdProvider = value; }
		}

		/// <summary>
		/// Makes every item now in the menu, at any depth, raise <see cref="ItemClick"/> and
		/// <see cref="ItemPopup"/>; calling it again after adding items also hooks the new
		/// ones, and hooks each item once.
		/// </summary>
		public void EnableItemEvents()
		{
			HookItems(MenuItems);
		}

		private void HookItems(Menu.MenuItemCollection items)
		{
			foreach (MenuItem item in items)
			{
				item.Click -= new EventHandler(OnItemClick);
				item.Click += new EventHandler(OnItemClick);
				item.Popup -= new EventHandler(OnItemPopup);
				item.Popup += new EventHandler(OnItemPopup);
				HookItems(item.MenuItems);
			}
		}

		private LVModuleMenuEventArgs GetArgs(object item)
		{
			return new LVModuleMenuEventArgs(mIdProvider.GetId(item), item as MenuItem);
		}

		private void OnItemClick(object sender, EventArgs e)
		{
			if (ItemClick != null)
			{
				ItemClick(sender, GetArgs(sender));
			}
		}

		private void OnItemPopup(object sender, EventArgs e)
		{
			if (ItemPopup != null)
			{
				ItemPopup(sender, GetArgs(sender));
			}
		}
	}
}
