using System;
using System.Collections;
using System.Windows.Forms;

namespace RaltaLia.Windows.Forms
{
	/// <summary>
	/// The context menu of a diagram. Each item has a code (from <see cref="CodeProvider"/>)
	/// and an id (from <see cref="IdProvider"/>); <see cref="SetCode"/> shows the items whose
	/// code is among the given codes and hides the others, and a click on an item raises
	/// <see cref="ItemClick"/> with its id.
	/// </summary>
	public class LVDrawingContextMenu : ContextMenu
	{
		private string[] mCodes = new string[0];
		private string mCode = "";
		private LVCodePropertyProvider mCodeProvider;
		private LVIdPropertyProvider mIdProvider;
		private Form mParentForm;

		/// <summary>
		/// Raised with <see cref="LVModuleMenuEventArgs"/> when an item is clicked, once
		/// <see cref="EnableItemEvents"/> is called.
		/// </summary>
		public event EventHandler ItemClick;

		#region Properties
		/// <summary>
		/// Gets or sets the codes the menu knows; <see cref="SetCode"/> takes only these.
		/// </summary>
		public string[] Codes
		{
			get { return mCodes; }
			set { mCodes = value; }
		}

		/// <summary>
		/// Gets the codes last set, as given to <see cref="SetCode"/>.
		/// </summary>
		public string Code
		{
			get { return mCode; }
		}

		public LVCodePropertyProvider CodeProvider
		{
			get { return mCodeProvider; }
			set { mCodeProvider = value; }
		}

		public LVIdPropertyProvider IdProvider
		{
			get { return mIdProvider; }
			set { mIdProvider = value; }
		}

		/// <summary>
		/// Gets or sets the form the menu belongs to.
		/// </summary>
		public Form ParentForm
		{
			get { return mParentForm; }
			set { mParentForm = value; }
		}
		#endregion

		/// <summary>
		/// Shows the items whose code is among <paramref name="code"/>, a list of codes joined
		/// by commas such as "Always, Default", and hides the items of other codes. Items with
		/// no code are left as they are.
		/// </summary>
		/// <exception cref="ArgumentException">A code is not among <see cref="Codes"/>.</exception>
		public void SetCode(string code)
		{
			ArrayList selected = new ArrayList();
			foreach (string part in code.Split(','))
			{
				string name = part.Trim();
				if (Array.IndexOf(mCodes, name) < 0)
				{
					throw new ArgumentException("Unknown menu code: " + name, "code");
				}
				selected.Add(name);
			}
			mCode = code;
			foreach (MenuItem item in MenuItems)
			{
				string itemCode = mCodeProvider.GetCode(item);
				if (itemCode != null)
				{
					item.Visible = selected.Contains(itemCode);
				}
			}
		}

		/// <summary>
		/// Makes a click on each item now in the menu raise <see cref="ItemClick"/>.
		/// </summary>
		public void EnableItemEvents()
		{
			HookItems(MenuItems);
		}

		private void HookItems(Menu.MenuItemCollection items)
		{
			foreach (MenuItem item in items)
			{
				item.Click += new EventHandler(OnItemClick);
				HookItems(item.MenuItems);
			}
		}

		private void OnItemClick(object sender, EventArgs e)
		{
			if (ItemClick != null)
			{
				ItemClick(sender, new LVModuleMenuEventArgs(mIdProvider.GetId(sender)));
			}
		}
	}
}
