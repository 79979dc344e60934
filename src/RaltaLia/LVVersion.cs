using System;

namespace RaltaLia
{
	/// <summary>
	/// A version number in four parts, as a device reports it.
	/// </summary>
	[Serializable]
	public class LVVersion
	{
		private ushort mMajor;
		private ushort mMinor;
		private ushort mBuild;
		private ushort mRevision;

		public LVVersion(ushort major, ushort minor, ushort build, ushort revision)
		{
			mMajor = major;
			mMinor = minor;
			mBuild = build;
			mRevision = revision;
		}

		public ushort MajorVersion
		{
			get { return mMajor; }
		}

		public ushort MinorVersion
		{
			get { return mMinor; }
		}

		public ushort Build
		{
			get { return mBuild; }
		}
	}
}
