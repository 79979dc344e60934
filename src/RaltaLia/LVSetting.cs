using System;

namespace RaltaLia
{
	/// <summary>
	/// One value of a module or an instrument, with its id, its type, the rules that a new value
	/// must pass and the texts that a settings panel shows for it. Every accepted value raises
	/// <see cref="SettingChanged"/>.
	/// </summary>
	[Serializable]
	public class LVSetting
	{
		protected object mValue;
		protected int mId;
		protected Type mType;
		protected string mName;
		protected string mCategory;
		protected string mDescription;
		protected LVSettingCategory[] mCategories;
		protected IPersistor[] mPersistors;
		protected IValidater[] mValidaters;
		protected string mTypeConverter;
		protected object mTag;
		protected float mUp;

		/// <summary>
		/// Raised after a new value is accepted; the sender is the setting.
		/// </summary>
		[field: NonSerialized]
		public event EventHandler SettingChanged;

		public LVSetting(object value, int id, Type type)
			: this(value, id, null, null, null, type, (LVSettingCategory[])null, null, null)
		{
		}

		public LVSetting(object value, int id, Type type, params IValidater[] validaters)
			: this(value, id, null, null, null, type, (LVSettingCategory[])null, null, validaters)
		{
		}

		public LVSetting(object value, int id, string name, string category, string description, Type type,
			LVSettingCategory[] categories, IPersistor[] persistors, params IValidater[] validaters)
			: this(value, id, name, category, description, type, categories, persistors, validaters, null)
		{
		}

		/// <param name="category1">The one settings-panel category that shows the setting.</param>
		public LVSetting(object value, int id, string name, string category, string description, Type type,
			LVSettingCategory category1, IPersistor[] persistors, params IValidater[] validaters)
			: this(value, id, name, category, description, type, new LVSettingCategory[] { category1 }, persistors, validaters, null)
		{
		}

		public LVSetting(object value, int id, string name, string category, string description, Type type,
			LVSettingCategory category1, IPersistor[] persistors, IValidater[] validaters, string typeConverter)
			: this(value, id, name, category, description, type, new LVSettingCategory[] { category1 }, persistors, validaters, typeConverter)
		{
		}

		/// <param name="sections">Names of the sections of a settings panel that show the setting.</param>
		public LVSetting(object value, int id, string name, string category, string description, Type type, string[] sections)
			: this(value, id, name, category, description, type, ToCategories(sections), null, new IValidater[0], null)
		{
		}

		/// <param name="sections">Names of the sections of a settings panel that show the setting.</param>
		/// <param name="typeValidater">The rule on the type of a new value.</param>
		/// <param name="domainValidater">The rule on the range of a new value.</param>
		public LVSetting(object value, int id, string name, string category, string description, Type type, string[] sections,
			IValidater typeValidater, IValidater domainValidater)
			: this(value, id, name, category, description, type, ToCategories(sections), null, new IValidater[] { typeValidater, domainValidater }, null)
		{
		}

		/// <param name="typeConverter">Assembly-qualified name of the type converter a settings panel edits the value with.</param>
		public LVSetting(object value, int id, string name, string category, string description, Type type,
			LVSettingCategory[] categories, IPersistor[] persistors, IValidater[] validaters, string typeConverter)
		{
			mId = id;
			mName = name;
			mCategory = category;
			mDescription = description;
			mType = type;
			mCategories = categories != null ? categories : new LVSettingCategory[0];
			mPersistors = persistors != null ? persistors : new IPersistor[0];
			mValidaters = validaters != null ? validaters : new IValidater[0];
			mTypeConverter = typeConverter;
			mValue = Convert(value, type);
		}

		#region Properties
		/// <summary>
		/// Gets or sets the value. A value that a rule refuses throws <see cref="ArgumentException"/>
		/// and leaves the setting as it was.
		/// </summary>
		public object Value
		{
			get { return mValue; }
			set
			{
				foreach (IValidater validater in mValidaters)
				{
					if (validater != null && !validater.Validate(value))
					{
						throw new ArgumentException("Invalid value " + value + " for setting " + (mName != null ? mName : mId.ToString()));
					}
				}
				mValue = Convert(value, mType);
				foreach (IPersistor persistor in mPersistors)
				{
					if (persistor != null)
					{
						persistor.Persist(this);
					}
				}
				if (SettingChanged != null)
				{
					SettingChanged(this, EventArgs.Empty);
				}
			}
		}

		public int Id
		{
			get { return mId; }
		}

		public Type Type
		{
			get { return mType; }
		}

		/// <summary>
		/// Gets the translation key of the name shown for the setting.
		/// </summary>
		public string Name
		{
			get { return mName; }
		}

		/// <summary>
		/// Gets the translation key of the group the setting is shown in.
		/// </summary>
		public string Category
		{
			get { return mCategory; }
		}

		public string Description
		{
			get { return mDescription; }
		}

		/// <summary>
		/// Gets the sections of a settings panel that show the setting.
		/// </summary>
		public LVSettingCategory[] Categories
		{
			get { return mCategories; }
		}

		public IValidater[] Validaters
		{
			get { return mValidaters; }
		}

		public string TypeConverter
		{
			get { return mTypeConverter; }
		}

		public object Tag
		{
			get { return mTag; }
			set { mTag = value; }
		}

		/// <summary>
		/// Gets or sets the upper bound the device allows for the value.
		/// </summary>
		public float Up
		{
			get { return mUp; }
			set { mUp = value; }
		}
		#endregion

		/// <summary>
		/// Tells whether the setting is shown in the section <paramref name="category"/>.
		/// </summary>
		public bool IsInCategory(LVSettingCategory category)
		{
			foreach (LVSettingCategory c in mCategories)
			{
				if (c != null && category != null && c.Name == category.Name)
				{
					return true;
				}
			}
			return false;
		}

		public override string ToString()
		{
			return mValue != null ? mValue.ToString() : "";
		}

		private static LVSettingCategory[] ToCategories(string[] sections)
		{
			if (sections == null)
			{
				return null;
			}
			LVSettingCategory[] categories = new LVSettingCategory[sections.Length];
			for (int i = 0; i < sections.Length; i++)
			{
				categories[i] = new LVSettingCategory(sections[i]);
			}
			return categories;
		}

		/// <summary>
		/// Converts <paramref name="value"/> to <paramref name="type"/>: numbers between numeric
		/// types, numbers and names to enums, and texts to numbers.
		/// </summary>
		public static object Convert(object value, Type type)
		{
			if (value == null || type == null || type.IsInstanceOfType(value))
			{
				return value;
			}
			if (type.IsEnum)
			{
				if (value is string)
				{
					return Enum.Parse(type, (string)value);
				}
				return Enum.ToObject(type, System.Convert.ToInt64(value));
			}
			if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(type))
			{
				return System.Convert.ChangeType(value, type, System.Globalization.CultureInfo.InvariantCulture);
			}
			throw new InvalidCastException("Cannot convert " + value.GetType().Name + " to " + type.Name);
		}
	}
}
