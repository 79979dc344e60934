using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using RaltaLia.Windows.Forms;

namespace RaltaLia.CyriNia.SyvoRix
{
	/// <summary>
	/// Window of a data point table: the name of the variable above a grid of values.
	/// </summary>
	public class TableForm : LVForm
	{
		private TableGrid mTable;
		private Label mVariableLabel;
		private bool mAutoResizeOnShow = true;
		private int mColumnWidth = 0;

		public TableForm()
		{
			mTable = new TableGrid();
			mTable.ReadOnly = true;
			mTable.ColumnAdded += new DataGridViewColumnEventHandler(OnColumnAdded);
			mVariableLabel = new Label();
			mVariableLabel.Dock = DockStyle.Top;
			mVariableLabel.Height = 20;
			Controls.Add(mTable);
			Controls.Add(mVariableLabel);
			FormBorderStyle = FormBorderStyle.SizableToolWindow;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			ClientSize = new Size(280, 375);
		}

		/// <summary>
		/// Gets the grid of the table.
		/// </summary>
		public TableGrid Table
		{
			get { return mTable; }
		}

		/// <summary>
		/// Whether showing the window sizes it to the columns of the grid.
		/// </summary>
		public bool AutoResizeOnShow
		{
			get { return mAutoResizeOnShow; }
			set { mAutoResizeOnShow = value; }
		}

		/// <summary>
		/// Width of the columns of the grid.
		/// </summary>
		public int ColumnWidth
		{
			get { return mColumnWidth; }
			set
			{
				mColumnWidth = value;
				foreach (DataGridViewColumn column in mTable.Columns)
				{
					column.Width = value;
				}
			}
		}

		/// <summary>
		/// The name of the variable the table shows.
		/// </summary>
		public string VariableName
		{
			get { return mVariableLabel.Text; }
			set { mVariableLabel.Text = value; }
		}

		/// <summary>
		/// Shows the values of <paramref name="rows"/>, one list of values per row.
		/// </summary>
		public void StoreData(ArrayList rows)
		{
			mTable.StoreRows(rows);
		}

		private void OnColumnAdded(object sender, DataGridViewColumnEventArgs e)
		{
			if (mColumnWidth > 0)
			{
				e.Column.Width = mColumnWidth;
			}
		}

		/// <summary>
		/// Shows the window in front of the others, sized to the grid when
		/// <see cref="AutoResizeOnShow"/> is set.
		/// </summary>
		public void ShowTable()
		{
			if (mAutoResizeOnShow)
			{
				int width = 0;
				foreach (DataGridViewColumn column in mTable.Columns)
				{
					width += column.Width;
				}
				ClientSize = new Size(width + SystemInformation.VerticalScrollBarWidth + 4, ClientSize.Height);
			}
			Show();
			BringToFront();
		}
	}
}
