/*
 * Shows a confirmation dialog for a firmware update: two warning labels, a label asking for the
 * password and a masked text box the caller reads through PasswordBoxText. The password label text
 * comes from a localized format string filled with SoftwareName, and it is rebuilt on each
 * translation and on each SoftwareName change. The constructor builds the controls, registers the
 * language provider, then applies the current UI culture.
 */
using System;
using System.ComponentModel;
using RaltaLia.Localization;
using System.Windows.Forms;
namespace RaltaLia.Windows.Forms
{
    /// <summary>
    /// Asks for a password before a firmware update and warns not to cut power while it runs.
    /// </summary>
    public class LVFirmwareConfirmForm : LVForm, ITranslatableContainer
    {
		#region Localization

			/// <summary>
			/// Required designer variable.
			/// </summary>
			private LVLanguagePropertyProvider mLanguageProvider;

			#region ITranslatableContainer Members

				public System.Resources.ResourceManager GetRessMgr()
				{
					return LVLanguage.GetTranslateResManager((System.Reflection.Assembly.GetExecutingAssembly()));
				}

				public override void OnTranslate(object paramSender, EventArgs paramEvent)
				{
					// Traduction du composé
					base.OnTranslate(paramSender, paramEvent);

                    if (mPswdLbl != null)
					{
                        // The label text is a format string; the software name goes in its
                        // placeholder.
                        this.mPswdLbl.Text = string.Format(LVLanguage.GetText("LKEY_58", System.Reflection.Assembly.GetExecutingAssembly()), SoftwareName);
					}

				}

			#endregion

		#endregion
		#region Variables d'instance
		// Variables d'instance
		private string softwareName = "LVRTS";

		#endregion

		#region Controls

		/// <summary>
		/// Le nom du logiciel utilisé pour la mise à jour du firmware
		/// </summary>
		public string SoftwareName
		{
			set
			{
				// The label is updated at once so a name set after construction is shown.
				softwareName = value;

				// Si le libellé est défini
				if(mPswdLbl != null)
				{
                    this.mPswdLbl.Text = string.Format(LVLanguage.GetText("LKEY_58", System.Reflection.Assembly.GetExecutingAssembly()), SoftwareName);
				}
			}

			get
			{
				return softwareName;
			}
		}

		#endregion

		#region Évènements

        /// <summary>
        /// Its text is set in InitializeComponent, then replaced from the key LKEY_58 in
        /// OnTranslate and in the SoftwareName setter.
        /// </summary>
        private LVLabel mPswdLbl;
        /// <summary>
        /// Shows '*' for each character and starts empty.
        /// </summary>
        private LVTextBox mPswdTb;

		#endregion

        private LVLabel lvLabel1;
        private LVLabel lvLabel2;
        private LVGroupBox lvGroupBox1;
        private LVButton buttonOK;
        private LVButton buttonCancel;

		#region Propriétés

        /// <summary>
        /// Returns the typed text as is; nothing here checks it.
        /// </summary>
        public string PasswordBoxText
        {
            get
            {
                return mPswdTb.Text;
            }
        }

		#endregion

		#region Constructeur & Destructeur 

        /// <summary>
        /// InitializeComponent must run first, because it creates mLanguageProvider, which is
        /// registered next and used by SetLanguage at the end.
        /// </summary>
        public LVFirmwareConfirmForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Localiser le formulaire
            LVLanguage.LanguagePropertyProviderHashtable.Add(this, mLanguageProvider);

            // Closing the window without pressing a button still reports Cancel.
            base.DialogResult = DialogResult.Cancel;
            base.SetLanguage(System.Threading.Thread.CurrentThread.CurrentUICulture.Name);
        }

		#endregion

        #region Méthodes événementielles

        /// <summary>
        /// The OK result comes from the button's DialogResult property set in InitializeComponent,
        /// so this handler only closes the form.
        /// </summary>
        private void ButtonOK_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void ButtonCancel_Click(object sender, System.EventArgs e)
        {
            Close();
        }

		#endregion

        #region Generated Code

        /// <summary>
        /// Owns the language provider created in InitializeComponent.
        /// </summary>
        private System.ComponentModel.IContainer components;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.lvLabel1 = new RaltaLia.Windows.Forms.LVLabel();
            this.lvLabel2 = new RaltaLia.Windows.Forms.LVLabel();
            this.lvGroupBox1 = new RaltaLia.Windows.Forms.LVGroupBox();
            this.mPswdLbl = new RaltaLia.Windows.Forms.LVLabel();
            this.mPswdTb = new RaltaLia.Windows.Forms.LVTextBox();
            this.buttonOK = new RaltaLia.Windows.Forms.LVButton();
            this.buttonCancel = new RaltaLia.Windows.Forms.LVButton();
            this.mLanguageProvider = new RaltaLia.Windows.Forms.LVLanguagePropertyProvider(this.components);
            this.lvGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lvLabel1
            // 
            this.lvLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lvLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lvLabel1.Location = new System.Drawing.Point(32, 24);
            this.lvLabel1.Name = "lvLabel1";
            this.lvLabel1.Size = new System.Drawing.Size(400, 48);
            this.lvLabel1.TabIndex = 0;
            this.lvLabel1.Text = "Power to the RTM must not be turn off while the firmware is being updated.";
            this.mLanguageProvider.SetTranslationID(this.lvLabel1, "LKEY_56");
            // 
            // lvLabel2
            // 
            this.lvLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lvLabel2.Location = new System.Drawing.Point(32, 80);
            this.lvLabel2.Name = "lvLabel2";
            this.lvLabel2.Size = new System.Drawing.Size(400, 56);
            this.lvLabel2.TabIndex = 1;
            this.lvLabel2.Text = "When two RTM are powered by the same power supply (model 9408), do not turn off t" +
                "he power on anyone of the two RTM.";
            this.mLanguageProvider.SetTranslationID(this.lvLabel2, "LKEY_57");
            // 
            // lvGroupBox1
            // 
            this.lvGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lvGroupBox1.Controls.Add(this.mPswdLbl);
            this.lvGroupBox1.Controls.Add(this.mPswdTb);
            this.lvGroupBox1.Location = new System.Drawing.Point(48, 153);
            this.lvGroupBox1.Name = "lvGroupBox1";
            this.lvGroupBox1.Size = new System.Drawing.Size(368, 111);
            this.lvGroupBox1.TabIndex = 2;
            this.lvGroupBox1.TabStop = false;
            // 
            // mPswdLbl
            // 
            this.mPswdLbl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mPswdLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mPswdLbl.Location = new System.Drawing.Point(21, 20);
            this.mPswdLbl.Name = "mPswdLbl";
            this.mPswdLbl.Size = new System.Drawing.Size(320, 41);
            this.mPswdLbl.TabIndex = 3;
            this.mPswdLbl.Text = "Enter LVRTS password to proceed to the RTM firmware update...";
            // 
            // mPswdTb
            // 
            this.mPswdTb.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.mPswdTb.Location = new System.Drawing.Point(24, 71);
            this.mPswdTb.Name = "mPswdTb";
            this.mPswdTb.PasswordChar = '*';
            this.mPswdTb.Size = new System.Drawing.Size(320, 20);
            this.mPswdTb.TabIndex = 2;
            this.mPswdTb.Text = "";
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(151, 280);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 3;
            this.buttonOK.Text = "OK";
            this.mLanguageProvider.SetTranslationID(this.buttonOK, "LKEY_24");
            this.buttonOK.Click += new System.EventHandler(this.ButtonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(239, 280);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "Cancel";
            this.mLanguageProvider.SetTranslationID(this.buttonCancel, "LKEY_25");
            this.buttonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // LVFirmwareConfirmForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(464, 318);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.lvGroupBox1);
            this.Controls.Add(this.lvLabel2);
            this.Controls.Add(this.lvLabel1);
            this.mHelpProvider.SetShowHelp(this, true);
            this.Name = "LVFirmwareConfirmForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "RTM Firmware Update Confirmation";
            this.mLanguageProvider.SetTranslationID(this, "LKEY_55");
            this.lvGroupBox1.ResumeLayout(false);
            this.lvGroupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

		#endregion	
    }
}
