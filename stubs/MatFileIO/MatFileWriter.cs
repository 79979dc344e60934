// Stand-in for the MatFileIO library, which no registry serves: it writes real MAT files (level 5).
using System;
using System.IO;
using System.Text;

namespace MatFileIO
{
	/// <summary>
	/// Creates a MAT file (level 5) whose header holds a descriptive text, and writes real double
	/// matrices to it, each as a named variable.
	/// </summary>
	public class MatFileWriter
	{
		private const int HEADER_TEXT_SIZE = 116;
		private const int mxDOUBLE_CLASS = 6;
		private const int miINT8 = 1;
		private const int miINT32 = 5;
		private const int miUINT32 = 6;
		private const int miDOUBLE = 9;
		private const int miMATRIX = 14;

		protected string mFileName;

		/// <summary>
		/// Creates (or replaces) <paramref name="fileName"/> with a header holding
		/// <paramref name="headerText"/>.
		/// </summary>
		public MatFileWriter(string fileName, string headerText)
		{
			mFileName = fileName;
			using (BinaryWriter writer = new BinaryWriter(File.Create(fileName)))
			{
				byte[] text = Encoding.ASCII.GetBytes(headerText.PadRight(HEADER_TEXT_SIZE));
				writer.Write(text, 0, HEADER_TEXT_SIZE);
				writer.Write(new byte[8]);
				writer.Write((short)0x0100);
				writer.Write(Encoding.ASCII.GetBytes("IM"));
			}
		}

		/// <summary>
		/// Opens an existing MAT file to add variables to it.
		/// </summary>
		protected MatFileWriter(string fileName)
		{
			mFileName = fileName;
		}

		/// <summary>
		/// Writes <paramref name="data"/>, a <paramref name="rows"/> by <paramref name="columns"/>
		/// matrix stored column after column, as the variable <paramref name="name"/> at the end
		/// of the file.
		/// </summary>
		public void WriteVar(string name, double[] data, int rows, int columns)
		{
			byte[] nameBytes = Encoding.ASCII.GetBytes(name);
			int namePadded = (nameBytes.Length + 7) / 8 * 8;
			int size = 16 + 16 + 8 + namePadded + 8 + 8 * data.Length;
			using (BinaryWriter writer = new BinaryWriter(new FileStream(mFileName, FileMode.Append)))
			{
				writer.Write(miMATRIX);
				writer.Write(size);
				// Array flags: the class of the array, no flag set.
				writer.Write(miUINT32);
				writer.Write(8);
				writer.Write(mxDOUBLE_CLASS);
				writer.Write(0);
				// Dimensions.
				writer.Write(miINT32);
				writer.Write(8);
				writer.Write(rows);
				writer.Write(columns);
				// Name, padded to 8 bytes.
				writer.Write(miINT8);
				writer.Write(nameBytes.Length);
				writer.Write(nameBytes);
				writer.Write(new byte[namePadded - nameBytes.Length]);
				// Real part.
				writer.Write(miDOUBLE);
				writer.Write(8 * data.Length);
				foreach (double value in data)
				{
					writer.Write(value);
				}
			}
		}
	}
}
