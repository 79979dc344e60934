using System;

namespace RaltaLia.Instruments.LVTrms
{
	/// <summary>
	/// Appsettings for the LVTrms instrument.
	/// </summary>
	public class LVTrmsAppSettings : LVCommonSettings
	{
		#region MEMBRES PUBLIQUES

		/// <summary>
		/// Quelques éléments de configuration pour le LVTrms
		/// </summary>
		public enum Setting
		{
			/// <summary>
			/// Each member's int value is the id passed to its LVSetting and used by the indexer.
			/// </summary>
			Language,
			Version,
			FromYear,
			ToYear
		}

		#endregion

        #region INDEXER PROPERTY

		/// <summary>
		/// Settings of the RaltaLia TRMS instrument.
		/// </summary>
		public LVSetting this[LVTrmsAppSettings.Setting s]
		{
			// The enum is cast to int to reach the base indexer.
			get { return base[(int)s]; }
		} 

        #endregion

        #region CONSTRUCTORS

        public LVTrmsAppSettings()
		{
			// Language defaults to "en".
			mSettings.Add(new LVSetting("en",							(int)Setting.Language, typeof(string), null));	// par défaut c'est l'anglais

			// Version
			mSettings.Add(new LVSetting( 1.5F,							(int)Setting.Version,  typeof(float)));			
																				
			// Plage des années affichées
			mSettings.Add(new LVSetting( 2007,							(int)Setting.FromYear, typeof(int)));
			// The displayed years default to the range 2007 to 2011.
			mSettings.Add(new LVSetting( 2011,							(int)Setting.ToYear, typeof(int)));

		}

        #endregion

        #region SETTINGS CALLBACKS

		/// <summary>
		/// This event handler is called when a setting value has changed
		/// <param name="sender">The event sender</param>
		/// <param name="args">The event arguments</param>
		/// </summary>
		protected override void OnSettingsChanged(object sender, EventArgs args)
		{
			
		} 

		#endregion
	}
}
