using System;
using System.Collections;

namespace RaltaLia
{
	/// <summary>
	/// The settings of a module or an application, found by id. Every setting added to
	/// <see cref="mSettings"/> reports its changes to <see cref="OnSettingsChanged"/>, where a
	/// module writes the new value to the device.
	/// </summary>
	public abstract class LVCommonSettings : IEnumerable
	{
		/// <summary>
		/// The settings; adding one subscribes <see cref="OnSettingsChanged"/> to it.
		/// </summary>
		protected SettingList mSettings;

		protected LVCommonSettings()
		{
			mSettings = new SettingList(this);
		}

		/// <summary>
		/// Gets the setting whose id is <paramref name="id"/>, or null.
		/// </summary>
		public LVSetting this[int id]
		{
			get
			{
				foreach (LVSetting setting in mSettings)
				{
					if (setting.Id == id)
					{
						return setting;
					}
				}
				return null;
			}
		}

		/// <summary>
		/// Gets the setting whose id is the value of <paramref name="id"/>, or null.
		/// </summary>
		public LVSetting this[Enum id]
		{
			get { return this[Convert.ToInt32(id)]; }
		}

		public int Count
		{
			get { return mSettings.Count; }
		}

		public IEnumerator GetEnumerator()
		{
			return mSettings.GetEnumerator();
		}

		/// <summary>
		/// Called after a setting's value changed; the sender is the setting.
		/// </summary>
		protected virtual void OnSettingsChanged(object sender, EventArgs args)
		{
		}

		/// <summary>
		/// Writes every setting to where the settings live (the device for a module).
		/// </summary>
		public virtual void Write()
		{
		}

		/// <summary>
		/// Writes one setting to where the settings live.
		/// </summary>
		public virtual void Write(LVSetting setting)
		{
		}

		/// <summary>
		/// Reads the settings back from where they live.
		/// </summary>
		public virtual void Read()
		{
		}

		/// <summary>
		/// The settings of an <see cref="LVCommonSettings"/>, subscribing it to each one added.
		/// </summary>
		[Serializable]
		protected class SettingList : CollectionBase
		{
			private LVCommonSettings mOwner;

			public SettingList(LVCommonSettings owner)
			{
				mOwner = owner;
			}

			/// <summary>
			/// Gets the setting whose id is <paramref name="id"/>, or null: the settings call their
			/// own by id (<c>mSettings[(int)Setting.Switch1]</c>), and most add them out of id order.
			/// </summary>
			public LVSetting this[int id]
			{
				get { return mOwner[id]; }
			}

			public int Add(LVSetting setting)
			{
				return List.Add(setting);
			}

			protected override void OnInsertComplete(int index, object value)
			{
				((LVSetting)value).SettingChanged += new EventHandler(mOwner.OnSettingsChanged);
			}

			protected override void OnRemoveComplete(int index, object value)
			{
				((LVSetting)value).SettingChanged -= new EventHandler(mOwner.OnSettingsChanged);
			}
		}
	}
}
