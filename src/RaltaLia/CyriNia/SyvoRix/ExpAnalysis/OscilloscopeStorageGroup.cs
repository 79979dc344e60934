using RaltaLia.CyriNia.SyvoRix.Resources.Translation;
using System;
using System.Collections.Generic;

namespace RaltaLia.CyriNia.SyvoRix.ExpAnalysis
{
    /// <summary>
    /// Storage group for oscilloscope text captures that begin with the modulation-type label.
    /// AadslFilesStorage.StoreData adds a file here only when that prefix matches.
    /// </summary>
    public class OscilloscopeStorageGroup : DecimationFiles_StorageGroup
    {
        #region _____ Members _____
        /// <summary>
        /// String id for captured modulation type files.
        /// </summary>
        private static string _TextFileAlias = Strings.LKEY2_18;
        #endregion

        #region _____ Initialization _____

        /// <summary>
        /// Creates a new instance of the OscilloscopeStorageGroup class.
        /// </summary>
        public OscilloscopeStorageGroup()
        {
        }

        /// <summary>
        /// Creates a new instance of the OscilloscopeStorageGroup class.
        /// </summary>
        /// <param name="expInformation">The active experiment information.</param>
        public OscilloscopeStorageGroup(ExperienceInformation expInformation) :
            base(expInformation)
        {
        }
        #endregion

        #region _____ Methods _____

        #region _____ Helper Methods _________
        /// <summary>
        /// Retrieves all text files for modulation type.
        /// </summary>
        /// <returns>Modulation type files.</returns>
        public List<StorageFile> GetModulationTypeFileList()
        {
            // The alias is taken from the string table on first use of the class, so it reflects
            // the culture in effect at that moment.
            return GetFileList(typeof(TextataFiles), _TextFileAlias);
        }
        #endregion

        #endregion
    }
}
