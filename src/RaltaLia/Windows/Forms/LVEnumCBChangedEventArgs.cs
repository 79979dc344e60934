using System;

namespace RaltaLia.Windows.Forms
{
	/// <summary>
	/// Tells which box of an <see cref="LVEnumComboBoxes"/> changed and which of its items is now selected.
	/// </summary>
	public class LVEnumCBChangedEventArgs : EventArgs
	{
		private int mComboBoxIndex;
		private int mSelectedItemIndex;

		public LVEnumCBChangedEventArgs(int comboBoxIndex, int selectedItemIndex)
		{
			mComboBoxIndex = comboBoxIndex;
			mSelectedItemIndex = selectedItemIndex;
		}

		/// <summary>
		/// Gets the index of the box, counted from the top.
		/// </summary>
		public int ComboBoxIndex
		{
			get { return mComboBoxIndex; }
		}

		/// <summary>
		/// Gets the index of the selected item in the box's list, or -1 for none.
		/// </summary>
		public int SelectedItemIndex
		{
			get { return mSelectedItemIndex; }
		}
	}
}
