/*
 * Shows a dialog where the user picks the interface language from a combo box and saves the
 * choice. The constructor reads the language stored for "LVCT", writing "en" when none is stored.
 * It then fills the combo box and translates the controls. OK and Apply both go through
 * ApplyLanguage, which writes a changed selection to the application settings. Cancel and closing
 * reset the combo box to the last applied language. Closing is cancelled and the form is hidden
 * instead, so the same instance can be shown again.
 */
using System.Diagnostics;
using RaltaLia.Localization;
using RaltaLia.Windows.Forms;

namespace RaltaLia.CyriNia
{
	/// <summary>
	/// Description résumée de CyriNiaOptionsDlg.
	/// </summary>
	public class CyriNiaOptionsDlg : LVForm, ITranslatableContainer
	{
		private RaltaLia.Windows.Forms.LVGroupBox groupBox1;
		private RaltaLia.Windows.Forms.LVLanguagePropertyProvider mLanguageProvider;
		private RaltaLia.Windows.Forms.LVButton lvButton2;
		private RaltaLia.Windows.Forms.LVButton mApplyButton;
		private RaltaLia.Windows.Forms.LVButton mOkButton;
		private RaltaLia.Windows.Forms.LVLanguageComboBox mComboBox;

		protected string mCurrentLanguage = "en";

		/// <summary>
		///  constructeur.
		/// </summary>
		public CyriNiaOptionsDlg()
		{
			// When nothing is stored for "LVCT", "en" is used and written back, so later reads
			// find a value.
			if (LVApp.getLanguageFromFile("LVCT") != null)
			{
				this.mCurrentLanguage = LVApp.getLanguageFromFile("LVCT");
			}
			else
			{
				this.mCurrentLanguage = "en";
				LVApp.setLanguageToFile("LVCT",this.mCurrentLanguage);
			}

			InitializeComponent();

			// Must follow InitializeComponent, which creates mLanguageProvider.
			LVLanguage.LanguagePropertyProviderHashtable.Add(this,mLanguageProvider);

			string currDir = System.Windows.Forms.Application.StartupPath;
			try
			{
				this.mComboBox.GenerateLanguage(currDir, this.mCurrentLanguage);
			}
			catch
			{
				// A failure while filling the combo box is only traced; the dialog still opens and
				// is translated.
				Trace.WriteLine("PROBLEME !!! : Probleme avec les cultures... Chercher le Tag \"!CULTURE_ID\" dans CyriNiaOptionsDlg");
			}
			this.SetLanguage(this.mCurrentLanguage);
		}


		/// <summary>
		/// Return the resource manager used for the translated resources.
		/// </summary>
		/// <returns></returns>
		public System.Resources.ResourceManager GetRessMgr()
		{
			return LVLanguage.GetTranslateResManager(System.Reflection.Assembly.GetExecutingAssembly());
		}

		/// <summary>
		/// Nettoyage des ressources utilisées.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Code généré par le Concepteur Windows Form
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.groupBox1 = new RaltaLia.Windows.Forms.LVGroupBox();
			this.mComboBox = new RaltaLia.Windows.Forms.LVLanguageComboBox();
			this.mOkButton = new RaltaLia.Windows.Forms.LVButton();
			this.mLanguageProvider = new RaltaLia.Windows.Forms.LVLanguagePropertyProvider(this.components);
			this.lvButton2 = new RaltaLia.Windows.Forms.LVButton();
			this.mApplyButton = new RaltaLia.Windows.Forms.LVButton();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// mHelpProvider
			// 
			this.mHelpProvider.HelpNamespace = CyriNiaOptionsDlg.GetProgramFilesX86Dir()+"\\Zallevia Didactic\\Helps\\LVCT0.chm";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.mComboBox);
			this.groupBox1.Location = new System.Drawing.Point(16, 16);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(272, 56);
			this.groupBox1.TabIndex = 2;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Languages";
			this.mLanguageProvider.SetTranslationID(this.groupBox1, "LKEY_75");
			// 
			// mComboBox
			// 
			this.mComboBox.Location = new System.Drawing.Point(48, 24);
			this.mComboBox.Name = "mComboBox";
			this.mComboBox.Size = new System.Drawing.Size(176, 21);
			this.mComboBox.TabIndex = 0;
			// 
			// mOkButton
			// 
			this.mOkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.mOkButton.Location = new System.Drawing.Point(56, 88);
			this.mOkButton.Name = "mOkButton";
			this.mOkButton.TabIndex = 3;
			this.mOkButton.Text = "OK";
			this.mLanguageProvider.SetTranslationID(this.mOkButton, "LKEY_76");
			this.mOkButton.Click += new System.EventHandler(this.OnOkclick);
			// 
			// lvButton2
			// 
			this.lvButton2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.lvButton2.Location = new System.Drawing.Point(136, 88);
			this.lvButton2.Name = "lvButton2";
			this.lvButton2.TabIndex = 4;
			this.lvButton2.Text = "Cancel";
			this.mLanguageProvider.SetTranslationID(this.lvButton2, "LKEY_77");
			this.lvButton2.Click += new System.EventHandler(this.OnCancelClick);
			// 
			// mApplyButton
			// 
			this.mApplyButton.Location = new System.Drawing.Point(216, 88);
			this.mApplyButton.Name = "mApplyButton";
			this.mApplyButton.TabIndex = 5;
			this.mApplyButton.Text = "Apply";
			this.mLanguageProvider.SetTranslationID(this.mApplyButton, "LKEY_78");
			this.mApplyButton.Click += new System.EventHandler(this.OnApplyclick);
			// 
			// CyriNiaOptionsDlg
			// 
			this.AcceptButton = this.mOkButton;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.lvButton2;
			this.ClientSize = new System.Drawing.Size(304, 118);
			this.Controls.Add(this.mApplyButton);
			this.Controls.Add(this.lvButton2);
			this.Controls.Add(this.mOkButton);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpFileName = "LVCT0.chm";
			this.HelpKeyword = "Html/Tools Menu.htm";
			this.mHelpProvider.SetHelpKeyword(this, "Html/Tools Menu.htm");
			this.HelpNamespace = CyriNiaOptionsDlg.GetProgramFilesX86Dir()+"\\Zallevia Didactic\\Helps\\LVCT0.chm";
			this.HelpNavigator = System.Windows.Forms.HelpNavigator.Topic;
			this.mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CyriNiaOptionsDlg";
			this.mHelpProvider.SetShowHelp(this, true);
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Options";
			this.mLanguageProvider.SetTranslationID(this, "LKEY_74");
			this.Closing += new System.ComponentModel.CancelEventHandler(this.OnClosing);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		protected void ApplyLanguage()
		{
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			System.Globalization.CultureInfo cultInfo = this.mComboBox.SelectedCultureInfo.CultureInfo;
			// Settings are written only when the selection differs from mCurrentLanguage. For
			// example, selecting "fr" while "en" is current stores "fr" and makes it current, and
			// pressing Apply again then changes nothing.
			if ( this.mCurrentLanguage != cultInfo.Name )
			{
                ( ( LVApp )MelvoTo.GetApp()).Settings[1].Value = cultInfo.Name;
                this.mCurrentLanguage = cultInfo.Name;		
			}
		}
		private void OnOkclick(object sender, System.EventArgs e)
		{
			this.ApplyLanguage();
			this.Hide();
		}

		private void OnApplyclick(object sender, System.EventArgs e)
		{
			this.ApplyLanguage();
		}

		private void OnCancelClick(object sender, System.EventArgs e)
		{
			// Drops a selection that was never applied. Close then raises OnClosing, which hides
			// the form instead of disposing it.
			if ( this.mCurrentLanguage != this.mComboBox.SelectedCultureInfo.CultureInfo.Name )
			{
				this.mComboBox.SetLanguage(this.mCurrentLanguage);
			}
			this.Close();
		}

		private void OnClosing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if ( this.mCurrentLanguage != this.mComboBox.SelectedCultureInfo.CultureInfo.Name )
			{
				this.mComboBox.SetLanguage(this.mCurrentLanguage);
			}
			// Cancelling the close keeps the form and its controls alive for the next time it is
			// shown.
			e.Cancel = true;
			this.Hide();
		}

	}
}
