// Stand-in for the MatFileIO library, which no registry serves: it writes real MAT files (level 5).
namespace MatFileIO
{
	/// <summary>
	/// Adds variables to an existing MAT file, after those it holds.
	/// </summary>
	public class MatFileAppender : MatFileWriter
	{
		public MatFileAppender(string fileName)
			: base(fileName)
		{
		}

		/// <summary>
		/// Adds the matrix <paramref name="data"/> as the variable <paramref name="name"/>, as
		/// <see cref="MatFileWriter.WriteVar"/> does.
		/// </summary>
		public void AppendVar(string name, double[] data, int rows, int columns)
		{
			WriteVar(name, data, rows, columns);
		}
	}
}
