namespace RaltaLia
{
	/// <summary>
	/// Names a group of settings; a settings panel shows the settings of one category.
	/// </summary>
	public class LVSettingCategory
	{
		protected string mName;

		public LVSettingCategory(string name)
		{
			mName = name;
		}

		/// <summary>
		/// Gets the name of the category.
		/// </summary>
		public string Name
		{
			get { return mName; }
		}

		public override string ToString()
		{
			return mName;
		}
	}
}
