using System;

namespace RaltaLia.CyriNia.SyvoRix
{
	/// <summary>
	/// Class to handle the opening file event args.
	/// </summary>
	public class OpeningFileEventArgs : EventArgs
	{
		/// <summary>
		/// The byte count.
		/// </summary>
		protected int byteCount;
		
		/// <summary>
		/// The constructor.
		/// </summary>
		/// <param name="byteCount">the byte count.</param>
		public OpeningFileEventArgs( int byteCount)
		{
			// This holds the number of bytes in the opened file before they are packed and written
			// to memory.
			this.byteCount = byteCount;
		}
		
		/// <summary>
		/// Get/Set the ByteCount property.
		/// </summary>
		public int ByteCount
		{
			get { return this.byteCount; }
			// Handlers may overwrite the count, but OnOpenFile keeps its own copy of the data and
			// never reads it back.
			set { this.byteCount = value; }
		}
	}
}
