using System;
using System.Collections.Generic;

namespace RaltaLia.CyriNia.SyvoRix.ExpAnalysis
{
	/// <summary>
	/// The files kept for an experiment. Images are stored as <see cref="ImageFiles"/>, any other
	/// data as <see cref="TextataFiles"/>; each file gets the next number as its unique id.
	/// </summary>
	public class DecimationFiles_StorageGroup
	{
		protected ExperienceInformation mExpInformation;
		protected List<StorageFile> mFiles = new List<StorageFile>();

		public DecimationFiles_StorageGroup()
		{
		}

		public DecimationFiles_StorageGroup(ExperienceInformation expInformation)
		{
			mExpInformation = expInformation;
		}

		/// <summary>
		/// Stores <paramref name="data"/> with no alias.
		/// </summary>
		public void AddFile(LVData data)
		{
			AddFile(data, null);
		}

		/// <summary>
		/// Stores <paramref name="data"/> under <paramref name="alias"/>.
		/// </summary>
		public void AddFile(LVData data, string alias)
		{
			Type fileType = (data is DataImage || data is Matlab_DataImage) ? typeof(ImageFiles) : typeof(TextataFiles);
			mFiles.Add(new StorageFile(fileType, alias, mFiles.Count.ToString(), data));
		}

		/// <summary>
		/// Gets the files of kind <paramref name="fileType"/> stored under <paramref name="alias"/>
		/// or with no alias.
		/// </summary>
		protected List<StorageFile> GetFileList(Type fileType, string alias)
		{
			return mFiles.FindAll(delegate(StorageFile file)
			{
				return file.FileType == fileType && (file.Alias == null || file.Alias == alias);
			});
		}

		/// <summary>
		/// Gets the first file of kind <paramref name="fileType"/> stored under
		/// <paramref name="alias"/>, or null.
		/// </summary>
		protected StorageFile GetFileByAlias(Type fileType, string alias)
		{
			return mFiles.Find(delegate(StorageFile file) { return file.FileType == fileType && file.Alias == alias; });
		}

		/// <summary>
		/// Gets the file of kind <paramref name="fileType"/> whose id is <paramref name="id"/>, or null.
		/// </summary>
		protected StorageFile GetFileById(Type fileType, string id)
		{
			return mFiles.Find(delegate(StorageFile file) { return file.FileType == fileType && file.Id == id; });
		}
	}
}
