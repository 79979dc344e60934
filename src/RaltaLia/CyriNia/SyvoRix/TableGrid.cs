using System;
using System.Collections;
using System.Globalization;
using System.Windows.Forms;

namespace RaltaLia.CyriNia.SyvoRix
{
	/// <summary>
	/// The grid of a table window. Column 0 holds the row titles and the data starts in column 1;
	/// rows and columns are added as titles and data need them. Values are shown in
	/// <see cref="NumberBase"/> (10 or 16).
	/// </summary>
	public class TableGrid : DataGridView
	{
		private int mNumberBase = 10;
		private int mValueCount = 0;

		public TableGrid()
		{
			AllowUserToAddRows = false;
			AllowUserToDeleteRows = false;
			AllowUserToResizeRows = false;
			RowHeadersVisible = false;
			SelectionMode = DataGridViewSelectionMode.CellSelect;
			Dock = DockStyle.Fill;
			EnsureColumns(1);
			Columns[0].ReadOnly = true;
			Columns[0].DefaultCellStyle.BackColor = System.Drawing.SystemColors.Control;
		}

		/// <summary>
		/// The base the values are shown and typed in: 10, or 16 for the byte tables.
		/// </summary>
		public int NumberBase
		{
			get { return mNumberBase; }
			set { mNumberBase = value; }
		}

		/// <summary>
		/// Sets the title of column <paramref name="column"/>; column 0 is above the row titles.
		/// </summary>
		public void HeaderTitleText(int column, string text)
		{
			EnsureColumns(column + 1);
			Columns[column].HeaderText = text;
		}

		/// <summary>
		/// Sets the title of row <paramref name="row"/>.
		/// </summary>
		public void RowTitleText(int row, string text)
		{
			EnsureRows(row + 1);
			Rows[row].Cells[0].Value = text;
		}

		/// <summary>
		/// Titles <paramref name="count"/> rows with <paramref name="prefix"/> followed by their number.
		/// </summary>
		public void RowTitleTextAuto(string prefix, int count)
		{
			EnsureRows(count);
			for (int i = 0; i < count; i++)
			{
				Rows[i].Cells[0].Value = prefix + i.ToString();
			}
		}

		/// <summary>
		/// Shows the values of <paramref name="rows"/>, one list of values per row.
		/// </summary>
		public void StoreRows(ArrayList rows)
		{
			int columns = 0;
			foreach (ArrayList row in rows)
			{
				columns = Math.Max(columns, row.Count);
			}
			EnsureRows(rows.Count);
			EnsureColumns(columns + 1);
			for (int i = 0; i < rows.Count; i++)
			{
				ArrayList row = (ArrayList)rows[i];
				for (int j = 0; j < row.Count; j++)
				{
					Rows[i].Cells[j + 1].Value = Format(row[j]);
				}
			}
			mValueCount = rows.Count * columns;
		}

		/// <summary>
		/// Shows <paramref name="values"/> row by row, <paramref name="perRow"/> to a row, the rows
		/// titled with the index of their first value.
		/// </summary>
		public void StoreValues(int[] values, int perRow)
		{
			int rows = (values.Length + perRow - 1) / perRow;
			Rows.Clear();
			EnsureColumns(perRow + 1);
			EnsureRows(rows);
			for (int i = 0; i < values.Length; i++)
			{
				Rows[i / perRow].Cells[i % perRow + 1].Value = Format(values[i]);
			}
			for (int r = 0; r < rows; r++)
			{
				Rows[r].Cells[0].Value = (r * perRow).ToString();
			}
			mValueCount = values.Length;
		}

		/// <summary>
		/// Gets the values of the data cells as the user left them, row by row; an empty or
		/// unreadable cell counts as 0.
		/// </summary>
		public int[] UserEntryData
		{
			get
			{
				int perRow = ColumnCount - 1;
				int[] values = new int[mValueCount];
				for (int i = 0; i < values.Length && perRow > 0; i++)
				{
					object cell = Rows[i / perRow].Cells[i % perRow + 1].Value;
					values[i] = Parse(cell == null ? "" : cell.ToString());
				}
				return values;
			}
		}

		private string Format(object value)
		{
			if (mNumberBase == 16 && value is int)
			{
				return ((int)value).ToString("X");
			}
			return Convert.ToString(value, CultureInfo.CurrentCulture);
		}

		private int Parse(string text)
		{
			int value;
			if (mNumberBase == 16)
			{
				int.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out value);
			}
			else
			{
				int.TryParse(text, out value);
			}
			return value;
		}

		private void EnsureColumns(int count)
		{
			while (ColumnCount < count)
			{
				Columns.Add("C" + ColumnCount, "");
				Columns[ColumnCount - 1].SortMode = DataGridViewColumnSortMode.NotSortable;
			}
		}

		private void EnsureRows(int count)
		{
			if (RowCount < count)
			{
				Rows.Add(count - RowCount);
			}
		}
	}
}
