using System;

namespace RaltaLia.CyriNia.SyvoRix.ExpAnalysis
{
	/// <summary>
	/// A file of a storage group: its kind (<see cref="TextataFiles"/> or <see cref="ImageFiles"/>),
	/// the alias it was stored under (null for none), its unique id and its data.
	/// </summary>
	public class StorageFile
	{
		private Type mFileType;
		private string mAlias;
		private string mId;
		private LVData mData;

		public StorageFile(Type fileType, string alias, string id, LVData data)
		{
			mFileType = fileType;
			mAlias = alias;
			mId = id;
			mData = data;
		}

		public Type FileType
		{
			get { return mFileType; }
		}

		public string Alias
		{
			get { return mAlias; }
		}

		public string Id
		{
			get { return mId; }
		}

		public LVData Data
		{
			get { return mData; }
		}
	}
}
