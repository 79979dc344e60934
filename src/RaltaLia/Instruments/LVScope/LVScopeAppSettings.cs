/*
 * Declares the scope application's general settings: language, a version string and a year range.
 * Each is registered with a default under an id from Setting, and an indexer accepts the enum
 * directly.
 */
using System;

namespace RaltaLia.Instruments.LVScope
{
    public class LVScopeAppSettings : LVCommonSettings
    {
        /// <summary>
        /// Values are the ids passed to LVSetting; LVScopeFormProxy writes the UI language to the
        /// Language entry.
        /// </summary>
        public enum Setting
        {
            Language = 0,
            Version,
            FromYear,
            ToYear
        }

        public LVScopeAppSettings()
        {
            // The null is cast to IValidater[] so the call binds to the overload that takes
            // validaters.
            mSettings.Add(
                new LVSetting("en", // default value
                    (int)LVScopeAppSettings.Setting.Language, // id
                    typeof(String), // type
                    (IValidater[])null));
            mSettings.Add(
                new LVSetting("2.00", // default value
                    (int)LVScopeAppSettings.Setting.Version, // id
                    typeof(String)));
            mSettings.Add(
                new LVSetting(2007, // default value
                    (int)LVScopeAppSettings.Setting.FromYear, // id
                    typeof(Int32)));
            mSettings.Add(
                new LVSetting(2016, // default value
                    (int)LVScopeAppSettings.Setting.ToYear, // id
                    typeof(Int32)));

        }

        public LVSetting this[LVScopeAppSettings.Setting s]
        {
            get
            {
                return this[(int)s];
            }
        }

        protected override void OnSettingsChanged(object sender, EventArgs args)
        {
        }
    }
}
