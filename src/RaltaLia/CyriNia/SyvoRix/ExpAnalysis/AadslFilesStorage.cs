using RaltaLia.CyriNia.SyvoRix.Resources.Translation;
using System;

namespace RaltaLia.CyriNia.SyvoRix.ExpAnalysis
{
	/// <summary>
	/// Manages the file storage for the @DSL advanced experiments.
	/// </summary>
	public class AadslFilesStorage
	{
		#region _____ Members _____
		/// <summary>
		/// Storage group for captured images.
		/// </summary>
		public ImageFiles_StorageGroup ImageCaptureGroup = null;

		/// <summary>
		/// Storage group for LVDiff waveforms.
		/// </summary>
		public LVDiff_StorageGroup LVDiffWaveforms = null;

		/// <summary>
		/// Storage group for oscilloscope waveforms.
		/// </summary>
		public OscilloscopeStorageGroup OscilloscopeStorageGroup = null;
		#endregion

		#region _____ Initialization _____
		/// <summary>
		/// Creates a new instance of the AadslFilesStorage class.
		/// </summary>
		public AadslFilesStorage() :
			this(null)
		{

		}

		/// <summary>
		/// Creates a new instance of the AadslFilesStorage class.
		/// </summary>
		/// <param name="expInformation">The experiment information.</param>
		public AadslFilesStorage(ExperienceInformation expInformation)
		{
			//Image capture
			ImageCaptureGroup = new ImageFiles_StorageGroup(expInformation);

			//LVDiff
			LVDiffWaveforms = new LVDiff_StorageGroup(expInformation);

			//Oscilloscope
			OscilloscopeStorageGroup = new OscilloscopeStorageGroup(expInformation);
		}
		#endregion

		#region _____ Methods _____

		#region _____ Storage Methods ________

		/// <summary>
		/// Stores the indicated matlab data into the corresponding storage.
		/// </summary>
		/// <param name="matlabData">The Matlab data to store.</param>
		public void StoreData(LVData matlabData)
		{
			// Image capture
			if (matlabData is DataImage || matlabData is Matlab_DataImage)
			{
				// Branches are tested in order and the first matching type wins. Data matching
				// none of the types is dropped without error.
				ImageCaptureGroup.AddFile(matlabData);
			}
			// LVDiff
			else if (matlabData is LVDiff_IntDoubleData ||
			matlabData is LVDiff_FloatDoubleData || matlabData is Matlab_LVDiff_IntDoubleData || matlabData is Matlab_LVDiff_FloatDoubleData)
			{
				LVDiffWaveforms.AddFile(matlabData);
			}
			// Oscilloscope
			else if (matlabData is LVData<string> || matlabData is Matlab_LVData<string>
				|| matlabData is LVData<DataString>)
			{
				// Starts empty so input matching no extraction below reaches the prefix test
				// with a non-null string.
				string data = "";
				if (matlabData is LVData<DataString>)
					data = ((LVData<DataString>)matlabData).Data.Data;
				else if (matlabData is Matlab_LVData<string>)
					data = ((Matlab_LVData<string>)matlabData).Data;
				else if (matlabData is LVData<string>)
					data = ((LVData<string>)matlabData).Data;

				// Only text starting with the localized modulation-type label is kept, which is
				// the same key the oscilloscope group uses as its alias. Anything else is
				// discarded.
				if (data.StartsWith(Strings.LKEY2_18))
					OscilloscopeStorageGroup.AddFile(matlabData, "0");
			}
		}
		#endregion

		#endregion
	}
}
