using System;
using System.Drawing;
using System.Windows.Forms;

namespace RaltaLia.Windows.Forms
{
	/// <summary>
	/// The about box of a program: its title in the caption, the program's name, its version,
	/// the copyright years and the program's icon.
	/// </summary>
	public class LVAboutForm : LVForm
	{
		private PictureBox mIconBox;
		private Label mSoftNameLabel;
		private Label mVersionLabel;
		private Label mYearLabel;
		private Button mOkButton;
		private string mYear = "";

		public LVAboutForm()
		{
			InitializeComponent();
		}

		#region Properties
		/// <summary>
		/// Gets or sets the caption of the box.
		/// </summary>
		public string Title
		{
			get { return Text; }
			set { Text = value; }
		}

		/// <summary>
		/// Gets or sets the name of the program.
		/// </summary>
		public string SoftName
		{
			get { return mSoftNameLabel.Text; }
			set { mSoftNameLabel.Text = value; }
		}

		/// <summary>
		/// Gets or sets the version, such as "2.1".
		/// </summary>
		public string Version
		{
			get { return mVersionLabel.Text; }
			set { mVersionLabel.Text = value; }
		}

		/// <summary>
		/// Gets or sets the copyright years, such as "2005, 2010"; the box shows them after the copyright sign.
		/// </summary>
		public string Year
		{
			get { return mYear; }
			set
			{
				mYear = value;
				mYearLabel.Text = "\u00A9 " + value;
			}
		}
		#endregion

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			mIconBox.Image = Icon != null ? Icon.ToBitmap() : null;
		}

		private void InitializeComponent()
		{
			mIconBox = new PictureBox();
			mSoftNameLabel = new Label();
			mVersionLabel = new Label();
			mYearLabel = new Label();
			mOkButton = new Button();
			SuspendLayout();
			mIconBox.Location = new Point(12, 12);
			mIconBox.Size = new Size(48, 48);
			mIconBox.SizeMode = PictureBoxSizeMode.CenterImage;
			mSoftNameLabel.Font = new Font(Font.FontFamily, 12F, FontStyle.Bold);
			mSoftNameLabel.Location = new Point(72, 12);
			mSoftNameLabel.Size = new Size(260, 24);
			mVersionLabel.Location = new Point(72, 44);
			mVersionLabel.Size = new Size(260, 20);
			mYearLabel.Location = new Point(72, 68);
			mYearLabel.Size = new Size(260, 20);
			mOkButton.DialogResult = DialogResult.OK;
			mOkButton.Location = new Point(257, 100);
			mOkButton.Size = new Size(75, 25);
			mOkButton.Text = "OK";
			AcceptButton = mOkButton;
			CancelButton = mOkButton;
			ClientSize = new Size(344, 137);
			Controls.Add(mIconBox);
			Controls.Add(mSoftNameLabel);
			Controls.Add(mVersionLabel);
			Controls.Add(mYearLabel);
			Controls.Add(mOkButton);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ResumeLayout(false);
		}
	}
}
