using System.Resources;

namespace RaltaLia.Instruments.LVScope.Resources.Translation
{
	/// <summary>
	/// The scope's texts from its translation resources
	/// ("RaltaLia.Instruments.LVScope.Resources.Translation.Strings").
	/// </summary>
	internal class Strings
	{
		private static ResourceManager mResourceManager;

		private Strings()
		{
		}

		internal static ResourceManager ResourceManager
		{
			get
			{
				if (mResourceManager == null)
				{
					mResourceManager = new ResourceManager("RaltaLia.Instruments.LVScope.Resources.Translation.Strings", typeof(Strings).Assembly);
				}
				return mResourceManager;
			}
		}

		/// <summary>
		/// The name of the instrument.
		/// </summary>
		internal static string LKEY_205
		{
			get { return ResourceManager.GetString("LKEY_205"); }
		}
	}
}
