using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using RaltaLia.Util;
using RaltaLia.Windows.Forms;

namespace RaltaLia.Windows.GuiComponents
{
	/// <summary>
	/// Asks for the password that guards a protected window. OK closes the dialog with
	/// <see cref="DialogResult.OK"/> only when the typed password, encrypted with
	/// <see cref="LVXmlFileSettings.EncryptValue"/>, equals the stored one; a wrong password
	/// leaves the dialog open with a warning. Reset closes it with
	/// <see cref="DialogResult.Abort"/>, Cancel with <see cref="DialogResult.Cancel"/>.
	/// </summary>
	public class LVPswdDlg : LVForm
	{
		private string mStoredPassword;
		private bool mPasswordValid;
		private TextBox mPasswordBox;
		private Label mWarningLabel;
		private Button mOkButton;
		private Button mCancelButton;
		private Button mResetButton;

		/// <param name="cdKey">The key of the application CD that the protected window belongs to (see <see cref="CheckAppCD"/>).</param>
		/// <param name="storedPassword">The password, as <see cref="LVXmlFileSettings.EncryptValue"/> encrypts it.</param>
		public LVPswdDlg(string cdKey, string storedPassword)
		{
			mStoredPassword = storedPassword;
			InitializeComponent();
		}

		/// <summary>
		/// Gets whether the password last checked, by OK or Reset, is the stored one.
		/// </summary>
		public bool PasswordValid
		{
			get { return mPasswordValid; }
		}

		/// <summary>
		/// Asks for the password; when it is right, opens <paramref name="form"/> as a dialog of
		/// <paramref name="owner"/>. Returns the result of the password dialog.
		/// </summary>
		public DialogResult ShowDialog(Form form, IWin32Window owner)
		{
			DialogResult result = ShowDialog(owner);
			if (result == DialogResult.OK)
			{
				form.ShowDialog(owner);
			}
			return result;
		}

		/// <summary>
		/// Tells whether the application CD of <paramref name="cdKey"/> is in a CD-ROM drive:
		/// a drive that holds, at its root, a file named by the key.
		/// </summary>
		public static bool CheckAppCD(string cdKey)
		{
			foreach (DriveInfo drive in DriveInfo.GetDrives())
			{
				if (drive.DriveType != DriveType.CDRom || !drive.IsReady)
				{
					continue;
				}
				foreach (string file in Directory.GetFiles(drive.RootDirectory.FullName))
				{
					if (string.Compare(Path.GetFileNameWithoutExtension(file), cdKey, true) == 0)
					{
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// The password is right when, encrypted, it is the stored one; a missing stored password matches none.
		/// </summary>
		private bool CheckPassword()
		{
			mPasswordValid = LVXmlFileSettings.EncryptValue(mPasswordBox.Text) == mStoredPassword;
			return mPasswordValid;
		}

		private void OnOkClick(object sender, EventArgs e)
		{
			if (CheckPassword())
			{
				DialogResult = DialogResult.OK;
			}
			else
			{
				mWarningLabel.Visible = true;
				mPasswordBox.Clear();
				mPasswordBox.Focus();
			}
		}

		private void OnResetClick(object sender, EventArgs e)
		{
			CheckPassword();
			DialogResult = DialogResult.Abort;
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			mPasswordBox.Focus();
		}

		private void InitializeComponent()
		{
			mPasswordBox = new TextBox();
			mWarningLabel = new Label();
			mOkButton = new Button();
			mCancelButton = new Button();
			mResetButton = new Button();
			SuspendLayout();
			mPasswordBox.Location = new Point(12, 14);
			mPasswordBox.Name = "mPasswordBox";
			mPasswordBox.PasswordChar = '*';
			mPasswordBox.Size = new Size(258, 20);
			mPasswordBox.TabIndex = 0;
			mWarningLabel.ForeColor = Color.Red;
			mWarningLabel.Location = new Point(12, 40);
			mWarningLabel.Name = "mWarningLabel";
			mWarningLabel.Size = new Size(258, 18);
			mWarningLabel.Text = "Wrong password";
			mWarningLabel.Visible = false;
			mOkButton.Location = new Point(12, 64);
			mOkButton.Name = "mOkButton";
			mOkButton.Size = new Size(80, 25);
			mOkButton.TabIndex = 1;
			mOkButton.Text = "OK";
			mOkButton.Click += new EventHandler(OnOkClick);
			mCancelButton.DialogResult = DialogResult.Cancel;
			mCancelButton.Location = new Point(101, 64);
			mCancelButton.Name = "mCancelButton";
			mCancelButton.Size = new Size(80, 25);
			mCancelButton.TabIndex = 2;
			mCancelButton.Text = "Cancel";
			mResetButton.Location = new Point(190, 64);
			mResetButton.Name = "mResetButton";
			mResetButton.Size = new Size(80, 25);
			mResetButton.TabIndex = 3;
			mResetButton.Text = "Reset";
			mResetButton.Click += new EventHandler(OnResetClick);
			AcceptButton = mOkButton;
			CancelButton = mCancelButton;
			ClientSize = new Size(282, 101);
			Controls.Add(mPasswordBox);
			Controls.Add(mWarningLabel);
			Controls.Add(mOkButton);
			Controls.Add(mCancelButton);
			Controls.Add(mResetButton);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Password";
			ResumeLayout(false);
		}
	}
}
