using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using RaltaLia.Localization;
using RaltaLia.Windows.Forms;

namespace RaltaLia.CyriNia.SyvoRix
{
	/// <summary>
	/// Window of a table of bytes or words, in hexadecimal, eight to a row. Unless the data is
	/// read-only, the user may edit it and write it to the device, or load it from a file.
	/// </summary>
	public class ByteTableForm : LVForm
	{
		/// <summary>
		/// How the values are shown: two hexadecimal digits, or four.
		/// </summary>
		public enum ByteMode
		{
			BYTE,
			WORD
		}

		private const int VALUES_PER_ROW = 8;

		private TableGrid mTable;
		private Label mVariableLabel;
		private FlowLayoutPanel mButtons;
		private Button mWriteButton;
		private Button mOpenButton;
		private ByteMode mDisplayByte = ByteMode.BYTE;
		private bool mDataReadOnly = true;
		private byte[] mOpenedData = new byte[0];

		/// <summary>
		/// Raised when the user asks to write the table to the device.
		/// </summary>
		public event EventHandler WriteData;

		/// <summary>
		/// Raised when the user opened a file; <see cref="OpenedData"/> holds its bytes.
		/// </summary>
		public event EventHandler OpenFile;

		public ByteTableForm()
		{
			mTable = new TableGrid();
			mTable.NumberBase = 16;
			mVariableLabel = new Label();
			mVariableLabel.Dock = DockStyle.Top;
			mVariableLabel.Height = 20;
			mWriteButton = new Button();
			mWriteButton.Text = LVLanguage.GetText("LKEY2_39", Assembly.GetExecutingAssembly());
			mWriteButton.AutoSize = true;
			mWriteButton.Click += new EventHandler(OnWriteClick);
			mOpenButton = new Button();
			mOpenButton.Text = "Open...";
			mOpenButton.AutoSize = true;
			mOpenButton.Click += new EventHandler(OnOpenClick);
			mButtons = new FlowLayoutPanel();
			mButtons.Dock = DockStyle.Bottom;
			mButtons.Height = 32;
			mButtons.Controls.Add(mWriteButton);
			mButtons.Controls.Add(mOpenButton);
			Controls.Add(mTable);
			Controls.Add(mVariableLabel);
			Controls.Add(mButtons);
			FormBorderStyle = FormBorderStyle.SizableToolWindow;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			ClientSize = new Size(360, 300);
			DataReadOnly = true;
		}

		/// <summary>
		/// Gets the grid of the table.
		/// </summary>
		public TableGrid Table
		{
			get { return mTable; }
		}

		/// <summary>
		/// Whether the values may only be looked at.
		/// </summary>
		public bool DataReadOnly
		{
			get { return mDataReadOnly; }
			set
			{
				mDataReadOnly = value;
				mTable.ReadOnly = value;
				mTable.Columns[0].ReadOnly = true;
				mButtons.Visible = !value;
			}
		}

		/// <summary>
		/// How the values are shown.
		/// </summary>
		public ByteMode DisplayByte
		{
			get { return mDisplayByte; }
			set { mDisplayByte = value; }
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
		/// Gets the bytes of the file the user opened last.
		/// </summary>
		public byte[] OpenedData
		{
			get { return mOpenedData; }
		}

		/// <summary>
		/// Shows <paramref name="data"/>, the values of the table.
		/// </summary>
		public void StoreData(int[] data)
		{
			mTable.StoreValues(data, VALUES_PER_ROW);
			string format = mDisplayByte == ByteMode.WORD ? "X4" : "X2";
			foreach (DataGridViewRow row in mTable.Rows)
			{
				for (int i = 1; i < row.Cells.Count; i++)
				{
					if (row.Cells[i].Value != null)
					{
						int value = int.Parse(row.Cells[i].Value.ToString(), System.Globalization.NumberStyles.HexNumber);
						row.Cells[i].Value = value.ToString(format);
					}
				}
			}
		}

		/// <summary>
		/// Shows the window in front of the others.
		/// </summary>
		public void ShowTable()
		{
			Show();
			BringToFront();
		}

		private void OnWriteClick(object sender, EventArgs e)
		{
			mTable.EndEdit();
			if (WriteData != null)
			{
				WriteData(this, EventArgs.Empty);
			}
		}

		private void OnOpenClick(object sender, EventArgs e)
		{
			OpenFileDialog dialog = new OpenFileDialog();
			if (dialog.ShowDialog(this) == DialogResult.OK)
			{
				mOpenedData = File.ReadAllBytes(dialog.FileName);
				if (OpenFile != null)
				{
					OpenFile(this, EventArgs.Empty);
				}
			}
		}
	}
}
