using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using RaltaLia.Localization;
using RaltaLia.Windows.Forms;

namespace RaltaLia.Windows.IO
{
	/// <summary>
	/// Asks the name of the variable a matrix is saved under in a MAT file and, when the file
	/// exists (<see cref="ShowSaveFileOptions"/>), whether it is replaced or the variable added to it.
	/// </summary>
	public class SaveMatrixForm : LVForm
	{
		private Label mVarNameLabel;
		private TextBox mVarNameBox;
		private RadioButton mOverwriteButton;
		private RadioButton mAppendButton;
		private Button mOkButton;
		private Button mCancelButton;
		private bool mShowSaveFileOptions = true;

		public SaveMatrixForm()
		{
			mVarNameLabel = new Label();
			mVarNameLabel.Text = "Variable:";
			mVarNameLabel.Location = new Point(12, 15);
			mVarNameLabel.AutoSize = true;
			mVarNameBox = new TextBox();
			mVarNameBox.Location = new Point(90, 12);
			mVarNameBox.Width = 170;
			mOverwriteButton = new RadioButton();
			mOverwriteButton.Text = "Overwrite";
			mOverwriteButton.Location = new Point(12, 45);
			mOverwriteButton.Checked = true;
			mAppendButton = new RadioButton();
			mAppendButton.Text = "Append";
			mAppendButton.Location = new Point(140, 45);
			mOkButton = new Button();
			mOkButton.Text = LVLanguage.GetText("LKEY2_37", Assembly.GetExecutingAssembly());
			mOkButton.DialogResult = DialogResult.OK;
			mOkButton.Location = new Point(100, 80);
			mCancelButton = new Button();
			mCancelButton.Text = LVLanguage.GetText("LKEY2_38", Assembly.GetExecutingAssembly());
			mCancelButton.DialogResult = DialogResult.Cancel;
			mCancelButton.Location = new Point(185, 80);
			Controls.AddRange(new Control[] { mVarNameLabel, mVarNameBox, mOverwriteButton, mAppendButton, mOkButton, mCancelButton });
			AcceptButton = mOkButton;
			CancelButton = mCancelButton;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(275, 115);
		}

		/// <summary>
		/// Whether the choice between replacing the file and adding to it is offered.
		/// </summary>
		public bool ShowSaveFileOptions
		{
			get { return mShowSaveFileOptions; }
			set
			{
				mShowSaveFileOptions = value;
				mOverwriteButton.Visible = value;
				mAppendButton.Visible = value;
			}
		}

		/// <summary>
		/// The name of the variable.
		/// </summary>
		public string VarName
		{
			get { return mVarNameBox.Text; }
			set { mVarNameBox.Text = value; }
		}

		/// <summary>
		/// Whether the file is replaced rather than added to.
		/// </summary>
		public bool Overwrite
		{
			get { return mOverwriteButton.Checked; }
		}
	}
}
