/*
 * Shows a modal, always-on-top countdown while the training module rewrites its flash memory, and
 * lets OK dismiss it only after the countdown ends. StartWaiting resets the warning texts and
 * their translation IDs, sizes the progress bar to the given number of seconds, disables OK,
 * starts the one-second timer and then blocks in ShowDialog. Each timer tick advances the bar.
 * When the bar is full, OnTick stops the timer, enables OK and replaces the warnings with the
 * LKEY_36 message.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using RaltaLia;
using RaltaLia.Windows.Forms;




namespace RaltaLia.Windows.Forms
{
	/// <summary>
	/// Summary description for LVFirmwareUpdateForm.
	/// </summary>
	public class LVFirmwareUpdateForm : LVForm ,  RaltaLia.Localization.ITranslatableContainer
	{

		#region Visual Interface Builder Supported Members

		protected RaltaLia.Windows.Forms.LVLanguagePropertyProvider mLanguageProvider;

		#endregion

		/// <summary>
		/// A Windows Forms timer, so Tick runs on the UI thread inside the dialog's message loop.
		/// </summary>
		protected System.Windows.Forms.Timer mTimer ;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// The bar's Maximum of 80 and the English label texts are only starting values, since
		/// StartWaiting replaces the range and the texts.
		/// </summary>
		void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.mTimer = new System.Windows.Forms.Timer(this.components);
			this.mLanguageProvider = new RaltaLia.Windows.Forms.LVLanguagePropertyProvider(this.components);
			this.mGroupBox = new RaltaLia.Windows.Forms.LVGroupBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.mProgressBar = new System.Windows.Forms.ProgressBar();
			this.mLabel3 = new System.Windows.Forms.Label();
			this.mLabel2 = new System.Windows.Forms.Label();
			this.mTitle = new RaltaLia.Windows.Forms.LVLabel();
			this.mCloseButton = new RaltaLia.Windows.Forms.LVButton();
			this.mLabel1 = new RaltaLia.Windows.Forms.LVLabel();
			this.mGroupBox.SuspendLayout();
			this.SuspendLayout();
			this.mTimer.Interval = 1000;
			this.mTimer.Tick += new System.EventHandler(this.OnTick);

			this.mGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.mGroupBox.Controls.Add(this.label2);
			this.mGroupBox.Controls.Add(this.label1);
			this.mGroupBox.Controls.Add(this.mProgressBar);
			this.mGroupBox.Location = new System.Drawing.Point(16, 296);
			this.mGroupBox.Name = "mGroupBox";
			this.mGroupBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.mGroupBox.Size = new System.Drawing.Size(416, 80);
			this.mGroupBox.TabIndex = 12;
			this.mGroupBox.TabStop = false;
			this.mGroupBox.Text = "Flash Memory Update";
			this.mLanguageProvider.SetTranslationID(this.mGroupBox, "LKEY_43");
			this.label2.Location = new System.Drawing.Point(360, 56);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(40, 16);
			this.label2.TabIndex = 3;
			this.label2.Text = "100%";
			this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.label1.Location = new System.Drawing.Point(16, 56);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(32, 16);
			this.label1.TabIndex = 2;
			this.label1.Text = "0%";
			this.mProgressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.mProgressBar.Location = new System.Drawing.Point(16, 16);
			this.mProgressBar.Maximum = 80;
			this.mProgressBar.Name = "mProgressBar";
			this.mProgressBar.Size = new System.Drawing.Size(384, 23);
			this.mProgressBar.Step = 1;
			this.mProgressBar.TabIndex = 1;

			this.mLabel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.mLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.mLabel3.Location = new System.Drawing.Point(12, 235);
			this.mLabel3.Name = "mLabel3";
			this.mLabel3.Size = new System.Drawing.Size(424, 53);
			this.mLabel3.TabIndex = 11;
			this.mLabel3.Text = "The RTM will restart automatically after completion of the firmware update.";
			this.mLanguageProvider.SetTranslationID(this.mLabel3, "LKEY_40");
			this.mLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.mLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.mLabel2.Location = new System.Drawing.Point(42, 155);
			this.mLabel2.Name = "mLabel2";
			this.mLabel2.Size = new System.Drawing.Size(352, 64);
			this.mLabel2.TabIndex = 10;
			this.mLabel2.Text = "POWER TO THE RTM MUST NOT BE TURNED OFF UNTIL UPDATE IS COMPLETE !";
			this.mLabel2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.mLanguageProvider.SetTranslationID(this.mLabel2, "LKEY_39");
			this.mTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.mTitle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(0)), ((System.Byte)(0)));
			this.mTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.mTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.mTitle.ForeColor = System.Drawing.Color.White;
			this.mTitle.Location = new System.Drawing.Point(18, 19);
			this.mTitle.Name = "mTitle";
			this.mTitle.Size = new System.Drawing.Size(412, 40);
			this.mTitle.TabIndex = 9;
			this.mTitle.Text = "Warning";
			this.mTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.mLanguageProvider.SetTranslationID(this.mTitle, "LKEY_38");
			this.mCloseButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.mCloseButton.Location = new System.Drawing.Point(181, 391);
			this.mCloseButton.Name = "mCloseButton";
			this.mCloseButton.Size = new System.Drawing.Size(87, 23);
			this.mCloseButton.TabIndex = 8;
			this.mCloseButton.Text = "OK";
			this.mLanguageProvider.SetTranslationID(this.mCloseButton, "LKEY_37");
			this.mCloseButton.Click += new System.EventHandler(this.mCloseButton_Click);
			this.mLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.mLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.mLabel1.Location = new System.Drawing.Point(18, 75);
			this.mLabel1.Name = "mLabel1";
			this.mLabel1.Size = new System.Drawing.Size(412, 72);
			this.mLabel1.TabIndex = 7;
			this.mLabel1.Text = "The Reconfigurable Training Module (RTM), model 9431,   is updating its flash mem" +
    "ory. During this process, communication with the RTM is not possible. ";
			this.mLanguageProvider.SetTranslationID(this.mLabel1, "LKEY_35");
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(448, 432);
			this.Controls.Add(this.mGroupBox);
			this.Controls.Add(this.mLabel3);
			this.Controls.Add(this.mLabel2);
			this.Controls.Add(this.mTitle);
			this.Controls.Add(this.mCloseButton);
			this.Controls.Add(this.mLabel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LVFirmwareUpdateForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "RTM Firmware Update Status";
			this.TopMost = true;
			this.mLanguageProvider.SetTranslationID(this, "LKEY_42");
			this.mGroupBox.ResumeLayout(false);
			this.ResumeLayout(false);

		}




		#region Constructor
		public LVFirmwareUpdateForm()
		{
			InitializeComponent();
			// Registers the provider keyed by this form before SetLanguage applies the current UI
			// culture's texts.
			RaltaLia.Localization.LVLanguage.LanguagePropertyProviderHashtable.Add(this, mLanguageProvider);
			SetLanguage( System.Threading.Thread.CurrentThread.CurrentUICulture.Name);
		}
		#endregion


		#region ITranslatableContainer Membres

		public System.Resources.ResourceManager GetRessMgr()
		{
			return RaltaLia.Localization.LVLanguage.GetTranslateResManager( System.Reflection.Assembly.GetExecutingAssembly()) ;
		}

		#endregion

		#region Methods
		/// <summary>
		/// aTime is the number of one-second ticks before completion, so 80 gives an 80-second bar;
		/// it must be at least 1 or the bar never reaches Maximum and OK stays disabled.
		/// </summary>
		public void StartWaiting( int aTime )
		{
			// Labels are reset because OnTick replaces their texts and IDs, which lets one
			// instance be shown again.
			mLanguageProvider.SetTranslationID( this.mLabel1 , "LKEY_35");
			this.mLabel1.Text = RaltaLia.Localization.LVLanguage.GetText("LKEY_35" , System.Reflection.Assembly.GetExecutingAssembly() ) ;
			mLanguageProvider.SetTranslationID( this.mLabel2 , "LKEY_39");
			this.mLabel2.Text = RaltaLia.Localization.LVLanguage.GetText("LKEY_39" , System.Reflection.Assembly.GetExecutingAssembly() ) ;
			mLanguageProvider.SetTranslationID( this.mLabel3 , "LKEY_40");
			this.mLabel3.Text = RaltaLia.Localization.LVLanguage.GetText("LKEY_40" , System.Reflection.Assembly.GetExecutingAssembly() ) ;
			this.mProgressBar.Minimum = 0 ;
			// A negative aTime makes this setter throw ArgumentOutOfRangeException before the
			// timer starts or the dialog appears.
			this.mProgressBar.Maximum = aTime ;
			this.mProgressBar.Value = 0 ;
			// OK stays disabled until the bar fills, so the dialog cannot be dismissed with it
			// mid-update.
			this.mCloseButton.Enabled = false ;
			mTimer.Enabled = true ;
			mTimer.Start();
			// The timer must already be running here, because ShowDialog does not return until the
			// form closes.
			this.ShowDialog() ;
		}
		#endregion

		#region Event Handlers
		/// <summary>
		/// Each tick adds one step; Increment clamps at Maximum so equality is reached exactly
		/// once.
		/// </summary>
		private void OnTick(object sender, System.EventArgs e)
		{
			this.mProgressBar.Increment(1) ;
			// With aTime 3, ticks give Value 1, 2 and 3; only the third tick matches Maximum,
			// about three seconds after StartWaiting.
			if( this.mProgressBar.Value == this.mProgressBar.Maximum )
			{
				mTimer.Stop();
				mTimer.Enabled = false ;
				this.mCloseButton.Enabled = true ;

				// mLabel1 and mLabel3 are blanked while mLabel2 switches to LKEY_36, which
				// re-translation keeps.
				this.mLabel1.Text = "";
				mLanguageProvider.SetTranslationID( this.mLabel2 , "LKEY_36");
				this.mLabel2.Text = RaltaLia.Localization.LVLanguage.GetText("LKEY_36" , System.Reflection.Assembly.GetExecutingAssembly() ) ;
				this.mLabel3.Text = "" ;
				// Forces an immediate repaint so the completion state shows at once.
				this.Refresh();
			}
		}
		private void mCloseButton_Click(object sender, System.EventArgs e)
		{
			// Closing a form shown with ShowDialog ends the modal loop and returns control to the
			// caller of StartWaiting.
			this.Close() ;
		}
		#endregion





		#region Private

		private RaltaLia.Windows.Forms.LVGroupBox mGroupBox;
		private System.Windows.Forms.ProgressBar mProgressBar;
		private System.Windows.Forms.Label mLabel3;
		private System.Windows.Forms.Label mLabel2;
		private RaltaLia.Windows.Forms.LVLabel mTitle;
		private RaltaLia.Windows.Forms.LVButton mCloseButton;
		private RaltaLia.Windows.Forms.LVLabel mLabel1;
		/// <summary>
		/// The 0% and 100% markers under the bar are fixed and never track its range.
		/// </summary>
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;

		#endregion

	}
}
