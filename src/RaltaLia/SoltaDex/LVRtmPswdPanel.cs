/*
 * Lets the user change the admin password that XmlAdminSettings keeps, which is reached through
 * the running SoltaDex application. Whether LVPswdDlg.CheckAppCD(cdKey) is true decides two
 * things: the current-password box becomes read-only, and Apply accepts the change without a valid
 * current password. That result is applied again in the constructor, on every LVLanguage.Translate
 * event and on every visibility change of the group box. Translate reloads each caption from the
 * translation ID stored on its control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RaltaLia.Localization;
using RaltaLia.Windows.GuiComponents;
using RaltaLia.Windows.Forms;

namespace RaltaLia.SoltaDex
{
	/// <summary>
	/// Summary description for LVRtmPswdPanel.
	/// </summary>
	public class LVRtmPswdPanel : UserControl
	{
        #region Variables
        #endregion

        #region Objects
            private LVGroupBox mPswdBox;

            private LVLabel mDescLabel;
            private LVLabel mOldPswdLbl;
            private LVLabel mNewPswdLbl;
            private LVLabel mConfirmLbl;

            private LVTextBox mOldPswdTb;
            private LVTextBox mNewPswdTb;
            private LVTextBox mConfirmTb;

            private LVButton mApplyBtn;
        #endregion

        #region Methods

        private System.ComponentModel.IContainer components;

        public LVRtmPswdPanel()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // This overrides the LKEY_59 set in InitializeComponent, so Translate looks up LKEY_87
            // for this label.
            mLanguageProvider.SetTranslationID(mDescLabel, "LKEY_87");
            
            if (LVPswdDlg.CheckAppCD(cdKey)) {
                mOldPswdTb.ReadOnly = true;
            }
            else {
                mOldPswdTb.ReadOnly = false;
            }
            // The event keeps a reference to this panel for as long as the subscription lasts.
            LVLanguage.Translate+= new EventHandler(OnTranslate);
        }
        public void OnTranslate(object paramSender, EventArgs paramEvent)
        {
            Translate();
        }
        /// <summary>
        /// Skips reloading the captions when the provider is null, but still reapplies the
        /// read-only state in every case.
        /// </summary>
        protected void Translate()
        {
            if (mLanguageProvider != null)
            {
                mPswdBox.Text = LVLanguage.GetText(mLanguageProvider.GetTranslationID(mPswdBox), System.Reflection.Assembly.GetExecutingAssembly());

                mApplyBtn.Text = LVLanguage.GetText(mLanguageProvider.GetTranslationID(mApplyBtn), System.Reflection.Assembly.GetExecutingAssembly());

                mConfirmLbl.Text = LVLanguage.GetText(mLanguageProvider.GetTranslationID(mConfirmLbl), System.Reflection.Assembly.GetExecutingAssembly());

                mNewPswdLbl.Text = LVLanguage.GetText(mLanguageProvider.GetTranslationID(mNewPswdLbl), System.Reflection.Assembly.GetExecutingAssembly());

                mOldPswdLbl.Text = LVLanguage.GetText(mLanguageProvider.GetTranslationID(mOldPswdLbl), System.Reflection.Assembly.GetExecutingAssembly());

                mDescLabel.Text = LVLanguage.GetText(mLanguageProvider.GetTranslationID(mDescLabel), System.Reflection.Assembly.GetExecutingAssembly());
            }
            if (LVPswdDlg.CheckAppCD(cdKey))
            {
                mOldPswdTb.ReadOnly = true;
            }
            else
            {
                mOldPswdTb.ReadOnly = false;
            }
        }
        private LVLanguagePropertyProvider mLanguageProvider;
        /// <summary>
        /// Passed as is to every CheckAppCD call in this panel.
        /// </summary>
        protected string cdKey = "85021";
        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			this.mPswdBox = new RaltaLia.Windows.Forms.LVGroupBox();
			this.mApplyBtn = new RaltaLia.Windows.Forms.LVButton();
			this.mConfirmTb = new RaltaLia.Windows.Forms.LVTextBox();
			this.mNewPswdTb = new RaltaLia.Windows.Forms.LVTextBox();
			this.mOldPswdTb = new RaltaLia.Windows.Forms.LVTextBox();
			this.mConfirmLbl = new RaltaLia.Windows.Forms.LVLabel();
			this.mNewPswdLbl = new RaltaLia.Windows.Forms.LVLabel();
			this.mOldPswdLbl = new RaltaLia.Windows.Forms.LVLabel();
			this.mDescLabel = new RaltaLia.Windows.Forms.LVLabel();
			this.mLanguageProvider = new RaltaLia.Windows.Forms.LVLanguagePropertyProvider(this.components);
			this.mPswdBox.SuspendLayout();
			this.SuspendLayout();
			//
			// mPswdBox
			//
			this.mPswdBox.Controls.Add(this.mApplyBtn);
			this.mPswdBox.Controls.Add(this.mConfirmTb);
			this.mPswdBox.Controls.Add(this.mNewPswdTb);
			this.mPswdBox.Controls.Add(this.mOldPswdTb);
			this.mPswdBox.Controls.Add(this.mConfirmLbl);
			this.mPswdBox.Controls.Add(this.mNewPswdLbl);
			this.mPswdBox.Controls.Add(this.mOldPswdLbl);
			this.mPswdBox.Controls.Add(this.mDescLabel);
			this.mPswdBox.Font = new System.Drawing.Font("Arial", 9.0F, System.Drawing.FontStyle.Bold);
			this.mPswdBox.Location = new System.Drawing.Point(8, 7);
			this.mPswdBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.mPswdBox.Name = "mPswdBox";
			this.mPswdBox.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.mPswdBox.Size = new System.Drawing.Size(501, 315);
			this.mPswdBox.TabIndex = 0;
			this.mPswdBox.TabStop = false;
			this.mPswdBox.Text = "Change Password";
			this.mLanguageProvider.SetTranslationID(this.mPswdBox, "LKEY_58");
			this.mPswdBox.VisibleChanged += new System.EventHandler(this.LVRtmPswdPanel_VisibleChanged);
			//
			// mApplyBtn
			//
			this.mApplyBtn.Font = new System.Drawing.Font("Arial", 8F);
			this.mApplyBtn.Location = new System.Drawing.Point(387, 272);
			this.mApplyBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.mApplyBtn.Name = "mApplyBtn";
			this.mApplyBtn.Size = new System.Drawing.Size(81, 30);
			this.mApplyBtn.TabIndex = 7;
			this.mApplyBtn.Text = "Apply";
			this.mLanguageProvider.SetTranslationID(this.mApplyBtn, "applyButtonText");
			this.mApplyBtn.Click += new System.EventHandler(this.mAcceptBtn_Click);
			//
			// mConfirmTb
			//
			this.mConfirmTb.Font = new System.Drawing.Font("Arial", 10F);
			this.mConfirmTb.Location = new System.Drawing.Point(144, 224);
			this.mConfirmTb.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.mConfirmTb.Name = "mConfirmTb";
			this.mConfirmTb.PasswordChar = '*';
			this.mConfirmTb.Size = new System.Drawing.Size(100, 27);
			this.mConfirmTb.TabIndex = 6;
			//
			// mNewPswdTb
			//
			this.mNewPswdTb.Font = new System.Drawing.Font("Arial", 10F);
			this.mNewPswdTb.Location = new System.Drawing.Point(144, 169);
			this.mNewPswdTb.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.mNewPswdTb.Name = "mNewPswdTb";
			this.mNewPswdTb.PasswordChar = '*';
			this.mNewPswdTb.Size = new System.Drawing.Size(100, 27);
			this.mNewPswdTb.TabIndex = 4;
			//
			// mOldPswdTb
			//
			this.mOldPswdTb.Font = new System.Drawing.Font("Arial", 10F);
			this.mOldPswdTb.Location = new System.Drawing.Point(144, 119);
			this.mOldPswdTb.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.mOldPswdTb.Name = "mOldPswdTb";
			this.mOldPswdTb.PasswordChar = '*';
			this.mOldPswdTb.Size = new System.Drawing.Size(100, 27);
			this.mOldPswdTb.TabIndex = 2;
			//
			// mConfirmLbl
			//
			this.mConfirmLbl.Font = new System.Drawing.Font("Arial", 10F);
			this.mConfirmLbl.Location = new System.Drawing.Point(28, 212);
			this.mConfirmLbl.Name = "mConfirmLbl";
			this.mConfirmLbl.Size = new System.Drawing.Size(103, 39);
			this.mConfirmLbl.TabIndex = 5;
			this.mConfirmLbl.Text = "Confirm Password :";
			this.mConfirmLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.mLanguageProvider.SetTranslationID(this.mConfirmLbl, "LKEY_62");
			//
			// mNewPswdLbl
			//
			this.mNewPswdLbl.Font = new System.Drawing.Font("Arial", 10F);
			this.mNewPswdLbl.Location = new System.Drawing.Point(28, 153);
			this.mNewPswdLbl.Name = "mNewPswdLbl";
			this.mNewPswdLbl.Size = new System.Drawing.Size(107, 43);
			this.mNewPswdLbl.TabIndex = 3;
			this.mNewPswdLbl.Text = "New Password :";
			this.mNewPswdLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.mLanguageProvider.SetTranslationID(this.mNewPswdLbl, "LKEY_61");
			//
			// mOldPswdLbl
			//
			this.mOldPswdLbl.Font = new System.Drawing.Font("Arial", 10F);
			this.mOldPswdLbl.Location = new System.Drawing.Point(28, 105);
			this.mOldPswdLbl.Name = "mOldPswdLbl";
			this.mOldPswdLbl.Size = new System.Drawing.Size(111, 41);
			this.mOldPswdLbl.TabIndex = 1;
			this.mOldPswdLbl.Text = "Current Password :";
			this.mOldPswdLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.mLanguageProvider.SetTranslationID(this.mOldPswdLbl, "LKEY_60");
			this.mOldPswdLbl.Click += new System.EventHandler(this.mOldPswdLbl_Click);
			//
			// mDescLabel
			//
			this.mDescLabel.Font = new System.Drawing.Font("Arial", 10F);
			this.mDescLabel.Location = new System.Drawing.Point(28, 39);
			this.mDescLabel.Name = "mDescLabel";
			this.mDescLabel.Size = new System.Drawing.Size(439, 71);
			this.mDescLabel.TabIndex = 0;
			this.mDescLabel.Text = "Use this option to modify the pasword needed to access and modify LVRts settings." + "";
			this.mLanguageProvider.SetTranslationID(this.mDescLabel, "LKEY_59");
			//
			// LVRtmPswdPanel
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.Controls.Add(this.mPswdBox);
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.Name = "LVRtmPswdPanel";
			this.Size = new System.Drawing.Size(512, 326);
			this.mPswdBox.ResumeLayout(false);
			this.mPswdBox.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion

		/// <summary>
		/// The checks run in this order: current password or CheckAppCD, then New equals Confirm,
		/// then New is non-empty. For example, "abc" against "abd" shows LKEY_30, while two empty
		/// boxes pass the match and are then rejected with LKEY_26.
		/// </summary>
		private void mAcceptBtn_Click(object sender, System.EventArgs e)
		{
			string msg, caption;
            if ( GetXmlAdminSettings().ValidatePassword(mOldPswdTb.Text) || LVPswdDlg.CheckAppCD(cdKey) ) {
				if(mNewPswdTb.Text == mConfirmTb.Text) {
					if( mNewPswdTb.Text == "" ) {
						msg = LVLanguage.GetText ("LKEY_26", System.Reflection.Assembly.GetExecutingAssembly());
                        caption = LVLanguage.GetText("LKEY_27", System.Reflection.Assembly.GetExecutingAssembly());
                        MessageBox.Show (this, msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
					} 
					else {
                        // The password is written only after both the match and non-empty checks
                        // pass, and the boxes are cleared only after success.
                        GetXmlAdminSettings().ChangePassword(mNewPswdTb.Text);
                        msg = LVLanguage.GetText ("LKEY_28", System.Reflection.Assembly.GetExecutingAssembly());
                        caption = LVLanguage.GetText("LKEY_29", System.Reflection.Assembly.GetExecutingAssembly());
                        MessageBox.Show (this, msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						//Clear the fields
						mOldPswdTb.Text = "";
						mNewPswdTb.Text = "";
						mConfirmTb.Text = "";
					}
				} 
				else {
                    msg = LVLanguage.GetText("LKEY_30", System.Reflection.Assembly.GetExecutingAssembly());
                    caption = LVLanguage.GetText("LKEY_31", System.Reflection.Assembly.GetExecutingAssembly());
                    MessageBox.Show(this, msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			else {
				msg = LVLanguage.GetText("LKEY_32", System.Reflection.Assembly.GetExecutingAssembly());
				caption = LVLanguage.GetText("LKEY_33", System.Reflection.Assembly.GetExecutingAssembly());
                MessageBox.Show(this, msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// InitializeComponent attaches this handler to mPswdBox rather than the panel, and it
		/// tests this.Visible, meaning the panel's own visibility.
		/// </summary>
		private void LVRtmPswdPanel_VisibleChanged(object sender, System.EventArgs e)
		{
			if( this.Visible ) {
				mOldPswdTb.Text = "";
				mNewPswdTb.Text = "";
				mConfirmTb.Text = "";
			}

			if (LVPswdDlg.CheckAppCD(cdKey))
			{
				mOldPswdTb.ReadOnly = true;
			}
			else
			{
				mOldPswdTb.ReadOnly = false;
			}

		}

        private XmlAdminSettings GetXmlAdminSettings()
        {
            // Looks up the application instance on each call instead of caching it.
            return (XmlAdminSettings)((LVApp.GetApp(typeof(SoltaDex))).GetXMLAdminSettings());
        }

		private void mOldPswdLbl_Click(object sender, System.EventArgs e)
		{
		
		}
        #endregion
	}
}
