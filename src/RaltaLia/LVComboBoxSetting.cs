using System;

namespace RaltaLia
{
	/// <summary>
	/// A setting whose value is one of the members of an enumeration; a settings panel edits it
	/// with a list of the members.
	/// </summary>
	[Serializable]
	public class LVComboBoxSetting : LVSetting
	{
		public LVComboBoxSetting(object value, int id, string name, string category, string description, Type type,
			LVSettingCategory[] categories)
			: base(value, id, name, category, description, type, categories, null, new IValidater[0], null)
		{
		}

		public LVComboBoxSetting(object value, int id, string name, string category, string description, Type type,
			LVSettingCategory category1)
			: base(value, id, name, category, description, type, new LVSettingCategory[] { category1 }, null, new IValidater[0], null)
		{
		}

		public LVComboBoxSetting(object value, int id, string name, string category, string description, Type type,
			string[] sections)
			: base(value, id, name, category, description, type, sections)
		{
		}

		public LVComboBoxSetting(object value, int id, string name, string category, string description, Type type,
			LVSettingCategory[] categories, IPersistor[] persistors, params IValidater[] validaters)
			: base(value, id, name, category, description, type, categories, persistors, validaters, null)
		{
		}
	}
}
