using RaltaLia.CyriNia.SyvoRix.Resources.Translation;
using System;
using System.Collections.Generic;

namespace RaltaLia.CyriNia.SyvoRix.ExpAnalysis
{
    /// <summary>
    /// Storage group representing all files for a LVDiff module.
    /// </summary>
    public class LVDiff_StorageGroup : DecimationFiles_StorageGroup
    {
        #region _____ Members _____
        /// <summary>
        /// Id for storing captured images.
        /// </summary>
        public static string _ImageId = "IMG";

        /// <summary>
        /// String id for captured LVDiff waveforms.
        /// </summary>
        private static string _TextFileAlias = Strings.LKEY2_17;
        #endregion

        #region _____ Initialization _____

        /// <summary>
        /// Creates a new instance of the LVDiff_StorageGroup class.
        /// </summary>
        public LVDiff_StorageGroup()
        {
        }

        /// <summary>
        /// Creates a new instance of the LVDiff_StorageGroup class.
        /// </summary>
        /// <param name="expInformation">The active experiment information.</param>
        public LVDiff_StorageGroup(ExperienceInformation expInformation) :
            base(expInformation)
        {
        }
        #endregion

        #region _____ Methods _____

        #region _____ Helper Methods _________
        /// <summary>
        /// Retrieves all text files for waveforms.
        /// </summary>
        /// <returns>Waveform files.</returns>
        public List<StorageFile> GetWaveformFileList()
        {
            // The alias is read from the string table once, when the class is first used, so it
            // follows the culture active then. Setting Strings.Culture afterwards does not change
            // which files this returns.
            return GetFileList(typeof(TextataFiles), _TextFileAlias);
        }

        /// <summary>
        /// Retrieves the file (if any) using the unique id.
        /// </summary>
        /// <param name="uiniqueId">The unique id to match.</param>
        /// <param name="isImage">Flag confirming whether the file stores an image.</param>
        /// <returns>The matching file, null if none.</returns>
        public StorageFile GetFileUsingId(string uiniqueId, bool isImage)
        {
            // Images go through the alias lookup and text waveforms through the id lookup, so the
            // same uniqueId is matched against different keys depending on isImage.
            if (isImage)
                return GetFileByAlias(typeof(ImageFiles), uiniqueId);
            return GetFileById(typeof(TextataFiles), uiniqueId);
        }

        #endregion

        #endregion
    }
}
