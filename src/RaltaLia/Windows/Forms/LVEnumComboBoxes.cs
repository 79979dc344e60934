using System;
using System.Collections;
using System.Windows.Forms;
using RaltaLia.Localization;

namespace RaltaLia.Windows.Forms
{
	/// <summary>
	/// A column of <see cref="ComboBoxNumber"/> drop-down lists that each select a member of
	/// <see cref="EnumType"/>, listed by the texts of <see cref="LVDescGetter"/>. Every change
	/// of a selection raises <see cref="ComboBoxChanged"/> with
	/// <see cref="LVEnumCBChangedEventArgs"/>. With <see cref="AutoExcludeSelection"/>, a
	/// member selected in one list is taken out of the selection of the others.
	/// </summary>
	public class LVEnumComboBoxes : UserControl
	{
		private ArrayList mComboBoxes = new ArrayList();
		private Type mEnumType;
		private bool mAutoExcludeSelection;
		private bool mSort;

		/// <summary>
		/// Raised with <see cref="LVEnumCBChangedEventArgs"/> when the selection of a list changes.
		/// </summary>
		public event EventHandler ComboBoxChanged;

		#region Properties
		/// <summary>
		/// Gets or sets the number of lists.
		/// </summary>
		public int ComboBoxNumber
		{
			get { return mComboBoxes.Count; }
			set
			{
				while (mComboBoxes.Count > value)
				{
					ComboBox last = (ComboBox)mComboBoxes[mComboBoxes.Count - 1];
					mComboBoxes.RemoveAt(mComboBoxes.Count - 1);
					Controls.Remove(last);
					last.Dispose();
				}
				while (mComboBoxes.Count < value)
				{
					ComboBox box = new ComboBox();
					box.DropDownStyle = ComboBoxStyle.DropDownList;
					box.Sorted = mSort;
					box.SelectedIndexChanged += new EventHandler(OnBoxChanged);
					mComboBoxes.Add(box);
					Controls.Add(box);
					FillBox(box);
				}
				LayoutBoxes();
			}
		}

		/// <summary>
		/// Gets or sets the enum the lists select from; null empties them.
		/// </summary>
		public Type EnumType
		{
			get { return mEnumType; }
			set
			{
				mEnumType = value;
				foreach (ComboBox box in mComboBoxes)
				{
					FillBox(box);
				}
			}
		}

		/// <summary>
		/// Gets or sets whether a member selected in one list is unselected in the others.
		/// </summary>
		public bool AutoExcludeSelection
		{
			get { return mAutoExcludeSelection; }
			set { mAutoExcludeSelection = value; }
		}

		/// <summary>
		/// Gets or sets whether the lists are sorted by text.
		/// </summary>
		public bool Sort
		{
			get { return mSort; }
			set
			{
				mSort = value;
				foreach (ComboBox box in mComboBoxes)
				{
					box.Sorted = value;
				}
			}
		}
		#endregion

		#region Selection
		/// <summary>
		/// Gets the member selected in list <paramref name="index"/>, or null.
		/// </summary>
		public object GetSelectedObject(int index)
		{
			ComboBox box = (ComboBox)mComboBoxes[index];
			return box.SelectedItem != null ? ((Item)box.SelectedItem).Value : null;
		}

		/// <summary>
		/// Selects in list <paramref name="index"/> the member <paramref name="value"/>, given as
		/// a member or as its number; a value that is no member clears the selection.
		/// </summary>
		public void SetSelectedObject(int index, object value)
		{
			ComboBox box = (ComboBox)mComboBoxes[index];
			for (int i = 0; i < box.Items.Count; i++)
			{
				if (Convert.ToInt64(((Item)box.Items[i]).Value) == Convert.ToInt64(value))
				{
					box.SelectedIndex = i;
					return;
				}
			}
			box.SelectedIndex = -1;
		}
		#endregion

		private void FillBox(ComboBox box)
		{
			box.Items.Clear();
			if (mEnumType == null)
			{
				return;
			}
			foreach (Enum member in Enum.GetValues(mEnumType))
			{
				box.Items.Add(new Item(member));
			}
		}

		private void LayoutBoxes()
		{
			if (mComboBoxes.Count == 0)
			{
				return;
			}
			int height = ClientSize.Height / mComboBoxes.Count;
			for (int i = 0; i < mComboBoxes.Count; i++)
			{
				ComboBox box = (ComboBox)mComboBoxes[i];
				box.SetBounds(0, i * height, ClientSize.Width, height);
			}
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			LayoutBoxes();
		}

		private void OnBoxChanged(object sender, EventArgs e)
		{
			ComboBox box = (ComboBox)sender;
			int index = mComboBoxes.IndexOf(box);
			if (mAutoExcludeSelection && box.SelectedItem != null)
			{
				object value = ((Item)box.SelectedItem).Value;
				foreach (ComboBox other in mComboBoxes)
				{
					if (other != box && other.SelectedItem != null && ((Item)other.SelectedItem).Value.Equals(value))
					{
						other.SelectedIndex = -1;
					}
				}
			}
			if (ComboBoxChanged != null)
			{
				ComboBoxChanged(this, new LVEnumCBChangedEventArgs(index, box.SelectedIndex));
			}
		}

		/// <summary>
		/// A member of the enum in a list, shown by its text.
		/// </summary>
		private class Item
		{
			public readonly Enum Value;

			public Item(Enum value)
			{
				Value = value;
			}

			public override string ToString()
			{
				return LVDescGetter.GetTranslateDesc(Value);
			}
		}
	}
}
