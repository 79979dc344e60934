using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using RaltaLia.Localization;
using RaltaLia.Windows.Forms;

namespace RaltaLia.Windows.GuiComponents
{
	/// <summary>
	/// A dockable panel that shows settings in a property grid. A derived panel builds the bag
	/// the grid shows in <see cref="InitializePropertyGrid"/>, filling it with
	/// <see cref="ActivateSection"/>: each property reads and writes its
	/// <see cref="LVSetting.Value"/>, so a value the setting's rules refuse is not taken, and a
	/// value changed elsewhere is shown at once.
	/// The mouse wheel over a row whose converter is an <see cref="IPropertyEventReceiver"/>
	/// steps its value.
	/// </summary>
	public class LVSettingsPanel : RaltaLia.DockContent
	{
		/// <summary>
		/// The grid that shows the settings.
		/// </summary>
		protected PropertyGrid propertyGrid;

		/// <summary>
		/// The setting behind each property the panel added, by its spec.
		/// </summary>
		private Hashtable mSpecSettings = new Hashtable();

		private WheelFilter mWheelFilter;

		/// <summary>
		/// The bag the grid was last filled from, and the read-only states it had then.
		/// </summary>
		private object mFilledBag;
		private string mFilledStates;

		/// <summary>
		/// The value of the selected row when its edit box was last filled.
		/// </summary>
		private object mShownValue;

		public LVSettingsPanel()
		{
			propertyGrid = new ValueGrid();
			propertyGrid.SelectedGridItemChanged += new SelectedGridItemChangedEventHandler(OnSelectedGridItemChanged);
			propertyGrid.Dock = DockStyle.Fill;
			propertyGrid.Name = "propertyGrid";
			Controls.Add(propertyGrid);
			mWheelFilter = new WheelFilter(this);
			Application.AddMessageFilter(mWheelFilter);
		}

		#region Sections
		/// <summary>
		/// Adds to <paramref name="bag"/> one property for each setting of
		/// <paramref name="settings"/> shown in <paramref name="category"/>: its name, group,
		/// description and converter are the setting's, and the bounds of its
		/// <see cref="LVDomainValidater"/> are the property's Up and Bottom.
		/// </summary>
		public void ActivateSection(LVCommonSettings settings, PropertyBag bag, LVSettingCategory category)
		{
			bag.Resources = GetResources();
			bag.GetValue -= new PropertySpecEventHandler(OnBagGetValue);
			bag.GetValue += new PropertySpecEventHandler(OnBagGetValue);
			bag.SetValue -= new PropertySpecEventHandler(OnBagSetValue);
			bag.SetValue += new PropertySpecEventHandler(OnBagSetValue);
			foreach (LVSetting setting in settings)
			{
				if (!setting.IsInCategory(category))
				{
					continue;
				}
				PropertySpec spec = new PropertySpec(setting.Name, setting.Type, setting.Category, setting.Description, setting.TypeConverter);
				foreach (IValidater validater in setting.Validaters)
				{
					if (validater is LVDomainValidater)
					{
						spec.Bottom = ((LVDomainValidater)validater).Minimum;
						spec.Up = ((LVDomainValidater)validater).Maximum;
					}
				}
				bag.Properties.Add(spec);
				mSpecSettings[spec] = setting;
				setting.SettingChanged -= new EventHandler(OnSettingChanged);
				setting.SettingChanged += new EventHandler(OnSettingChanged);
			}
		}

		/// <summary>
		/// Builds the bag the grid shows when the panel is loaded; the panel shows nothing when it gives null.
		/// </summary>
		protected virtual PropertyBag InitializePropertyGrid()
		{
			return null;
		}

		/// <summary>
		/// Makes the property of the shown bag with this name and group read only or editable;
		/// it replaces the property's attributes. <see cref="RefreshGrid"/> shows the change.
		/// </summary>
		public void SetSettingReadOnly(bool readOnly, string name, string category)
		{
			PropertyBag bag = propertyGrid.SelectedObject as PropertyBag;
			if (bag == null)
			{
				return;
			}
			for (int i = 0; i < bag.Properties.Count; i++)
			{
				if (bag.Properties[i].Name == name && bag.Properties[i].Category == category)
				{
					bag.Properties[i].Attributes = new Attribute[] { new ReadOnlyAttribute(readOnly) };
				}
			}
		}

		/// <summary>
		/// Shows the current values, texts and read-only states of the shown bag, on the grid's
		/// thread. The grid reads the values as it paints, so while the bag and its read-only
		/// states stay as last filled it is only painted again, and a row being edited stays open
		/// unless its own value changed: its edit box then takes the new value.
		/// </summary>
		public void RefreshGrid()
		{
			if (propertyGrid.InvokeRequired)
			{
				propertyGrid.BeginInvoke(new MethodInvoker(RefreshGrid));
				return;
			}
			object selected = propertyGrid.SelectedObject;
			if (selected == null)
			{
				return;
			}
			if (selected == mFilledBag && ReadOnlyStates(selected) == mFilledStates)
			{
				GridItem item = propertyGrid.SelectedGridItem;
				if (item != null && item.GridItemType == GridItemType.Property && !Equals(item.Value, mShownValue))
				{
					mShownValue = item.Value;
					((ValueGrid)propertyGrid).ShowValues();
				}
				// Invalidate(true) reaches only direct children: the rows lie one level further down.
				foreach (Control child in propertyGrid.Controls)
				{
					child.Invalidate(true);
				}
				return;
			}
			FillGrid();
		}

		/// <summary>
		/// Fills the grid again from the shown bag, keeping the selected row.
		/// </summary>
		private void FillGrid()
		{
			object selected = propertyGrid.SelectedObject;
			if (selected == null)
			{
				return;
			}
			mFilledBag = selected;
			mFilledStates = ReadOnlyStates(selected);
			GridItem shown = propertyGrid.SelectedGridItem;
			string label = shown != null ? shown.Label : null;
			string group = shown != null && shown.Parent != null ? shown.Parent.Label : null;
			propertyGrid.SelectedObject = null;
			propertyGrid.SelectedObject = selected;
			if (label != null)
			{
				SelectItem(group, label);
			}
		}

		/// <summary>
		/// One character a property of <paramref name="bag"/>: 1 where it is read only.
		/// </summary>
		private static string ReadOnlyStates(object bag)
		{
			System.Text.StringBuilder states = new System.Text.StringBuilder();
			if (bag is PropertyBag)
			{
				foreach (PropertySpec spec in ((PropertyBag)bag).Properties)
				{
					bool readOnly = false;
					if (spec.Attributes != null)
					{
						foreach (Attribute attribute in spec.Attributes)
						{
							readOnly |= attribute is ReadOnlyAttribute && ((ReadOnlyAttribute)attribute).IsReadOnly;
						}
					}
					states.Append(readOnly ? '1' : '0');
				}
			}
			return states.ToString();
		}

		private void SelectItem(string groupLabel, string label)
		{
			GridItem root = propertyGrid.SelectedGridItem;
			while (root != null && root.Parent != null)
			{
				root = root.Parent;
			}
			if (root == null)
			{
				return;
			}
			foreach (GridItem group in root.GridItems)
			{
				if (group.Label == label)
				{
					group.Select();
					return;
				}
				foreach (GridItem item in group.GridItems)
				{
					if (item.Label == label && group.Label == groupLabel)
					{
						item.Select();
						return;
					}
				}
			}
		}
		#endregion

		#region Binding
		private ResourceManager GetResources()
		{
			if (this is ITranslatableContainer)
			{
				return ((ITranslatableContainer)this).GetRessMgr();
			}
			return LVLanguage.GetTranslateResManager(GetType().Assembly);
		}

		private void OnBagGetValue(object sender, PropertySpecEventArgs e)
		{
			LVSetting setting = (LVSetting)mSpecSettings[e.Property];
			if (setting != null)
			{
				e.Value = setting.Value;
			}
		}

		/// <summary>
		/// Gives the new value to the setting. A value its rules refuse throws
		/// <see cref="ArgumentException"/>, so that the grid keeps the old value; a shown panel
		/// also tells the user, as the grid does not on Mono.
		/// </summary>
		private void OnBagSetValue(object sender, PropertySpecEventArgs e)
		{
			LVSetting setting = (LVSetting)mSpecSettings[e.Property];
			if (setting != null)
			{
				try
				{
					setting.Value = e.Value;
				}
				catch (ArgumentException ex)
				{
					if (Visible)
					{
						MessageBox.Show(this, ex.Message);
					}
					throw;
				}
			}
		}
		#endregion

		#region Events
		private void OnSettingChanged(object sender, EventArgs e)
		{
			RefreshGrid();
		}

		private void OnSelectedGridItemChanged(object sender, SelectedGridItemChangedEventArgs e)
		{
			mShownValue = e.NewSelection != null ? e.NewSelection.Value : null;
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			PropertyBag bag = InitializePropertyGrid();
			if (bag != null)
			{
				propertyGrid.SelectedObject = bag;
				mFilledBag = bag;
				mFilledStates = ReadOnlyStates(bag);
			}
		}

		/// <summary>
		/// Translates the panel, then the grid's texts.
		/// </summary>
		public override void OnTranslate(object sender, EventArgs e)
		{
			base.OnTranslate(sender, e);
			FillGrid();
		}

		/// <summary>
		/// Hands a wheel turn of <paramref name="delta"/> over the selected, editable row to its
		/// converter when that is an <see cref="IPropertyEventReceiver"/>, then shows the new
		/// value. Returns whether the turn was used.
		/// </summary>
		private bool OnGridMouseWheel(int delta, Point position, bool ctrl)
		{
			GridItem item = propertyGrid.SelectedGridItem;
			if (item == null || !(item.PropertyDescriptor is PropertySpecDescriptor) || item.PropertyDescriptor.IsReadOnly)
			{
				return false;
			}
			IPropertyEventReceiver receiver = item.PropertyDescriptor.Converter as IPropertyEventReceiver;
			if (receiver == null)
			{
				return false;
			}
			int notches = delta / SystemInformation.MouseWheelScrollDelta;
			if (notches == 0)
			{
				notches = Math.Sign(delta);
			}
			try
			{
				receiver.MouseWheel(notches, position.X, position.Y, item.PropertyDescriptor, ((PropertySpecDescriptor)item.PropertyDescriptor).Spec, ctrl);
			}
			catch (ArgumentException ex)
			{
				MessageBox.Show(this, ex.Message);
			}
			propertyGrid.Refresh();
			return true;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				Application.RemoveMessageFilter(mWheelFilter);
				foreach (LVSetting setting in mSpecSettings.Values)
				{
					setting.SettingChanged -= new EventHandler(OnSettingChanged);
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// A property grid that fills the selected row's edit box again on demand.
		/// </summary>
		private class ValueGrid : PropertyGrid
		{
			public void ShowValues()
			{
				OnNotifyPropertyValueUIItemsChanged(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Catches each wheel turn over the panel's grid once, whichever of the grid's inner
		/// controls it is sent to.
		/// </summary>
		private class WheelFilter : IMessageFilter
		{
			private const int WM_MOUSEWHEEL = 0x020A;
			private const int MK_CONTROL = 0x0008;
			private LVSettingsPanel mPanel;

			public WheelFilter(LVSettingsPanel panel)
			{
				mPanel = panel;
			}

			public bool PreFilterMessage(ref Message m)
			{
				if (m.Msg != WM_MOUSEWHEEL)
				{
					return false;
				}
				Control target = Control.FromHandle(m.HWnd);
				PropertyGrid grid = mPanel.propertyGrid;
				if (target == null || (target != grid && !grid.Contains(target)))
				{
					return false;
				}
				long wParam = m.WParam.ToInt64();
				return mPanel.OnGridMouseWheel((short)(wParam >> 16), grid.PointToClient(Cursor.Position), (wParam & MK_CONTROL) != 0);
			}
		}
		#endregion
	}
}
