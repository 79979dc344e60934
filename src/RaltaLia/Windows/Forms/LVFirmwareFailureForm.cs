/*
 * Shows a modal choice after the training module refuses a connection because of a firmware
 * mismatch, and returns Retry, StandAlone or Exit to the caller. The constructor builds the
 * controls, registers the language provider and presets Retry. The radio-button handlers then
 * overwrite the shared mResult field as the selection changes, and the Exit button forces Exit.
 * ShowForm blocks in ShowDialog and reads mResult only after the dialog closes, so it returns
 * whatever the last handler wrote.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection ;
using RaltaLia;
using RaltaLia.Localization;

using RaltaLia.Windows.Forms;

namespace RaltaLia.Windows.Forms
{
	public class LVFirmwareFailureForm : LVForm ,  RaltaLia.Localization.ITranslatableContainer
	{

		#region Visual Interface Builder Supported Members

		/// <summary>
		/// Maps controls to translation IDs; the constructor also registers it against this form in
		/// LanguagePropertyProviderHashtable.
		/// </summary>
		protected RaltaLia.Windows.Forms.LVLanguagePropertyProvider mLanguageProvider;



		#endregion


		/// <summary>
		/// Has no translation ID; its text is rebuilt from LKEY_49 by the SoftwareName setter and
		/// by OnTranslate.
		/// </summary>
		private LVLabel lvLabel1;
		private LVLabel lvLabel2;
		private LVRadioButton lvRadioButton1;
		private LVRadioButton lvRadioButton2;
		private LVButton lvButton1;
		private LVButton lvButton2;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.mLanguageProvider = new RaltaLia.Windows.Forms.LVLanguagePropertyProvider(components);
			this.lvLabel1 = new LVLabel();
			this.lvLabel2 = new LVLabel();
			this.lvRadioButton1 = new LVRadioButton();
			this.lvRadioButton2 = new LVRadioButton();
			this.lvButton1 = new LVButton();
			this.lvButton2 = new LVButton();
			this.SuspendLayout();

			this.lvLabel1.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right;
			this.lvLabel1.Location = new System.Drawing.Point(16, 16);
			this.lvLabel1.Name = "lvLabel1";
			this.lvLabel1.Size = new System.Drawing.Size(264, 64);
			this.lvLabel1.TabIndex = 0;
			this.lvLabel1.Text = "Unable to connect to the Reconfigurable Training Module (RTM), Model 9431, because the current firmware version is not compatible with the current version of LVRTS.";


			this.lvLabel2.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right;
			this.lvLabel2.Location = new System.Drawing.Point(16, 96);
			this.lvLabel2.Name = "lvLabel2";
			this.lvLabel2.Size = new System.Drawing.Size(264, 23);
			this.lvLabel2.TabIndex = 1;
			this.lvLabel2.Text = "What do you want to do ?";
			this.mLanguageProvider.SetTranslationID(this.lvLabel2, "LKEY_50");

			this.lvRadioButton1.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right;
			this.lvRadioButton1.Checked = true;
			this.lvRadioButton1.Location = new System.Drawing.Point(32, 128);
			this.lvRadioButton1.Name = "lvRadioButton1";
			this.lvRadioButton1.Size = new System.Drawing.Size(248, 24);
			this.lvRadioButton1.TabIndex = 2;
			this.lvRadioButton1.TabStop = true;
			this.lvRadioButton1.Text = "Update RTM firmware";
			this.mLanguageProvider.SetTranslationID(this.lvRadioButton1, "LKEY_51");
			this.lvRadioButton1.CheckedChanged += new System.EventHandler(this.lvRadioButton1_CheckedChanged);
			this.lvRadioButton2.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right;
			this.lvRadioButton2.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
			this.lvRadioButton2.Location = new System.Drawing.Point(32, 158);
			this.lvRadioButton2.Name = "lvRadioButton2";
			this.lvRadioButton2.Size = new System.Drawing.Size(248, 36);
			this.lvRadioButton2.TabIndex = 3;
			this.lvRadioButton2.Text = "Work in stand alone mode (not connected)";
			this.lvRadioButton2.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.mLanguageProvider.SetTranslationID(this.lvRadioButton2, "LKEY_52");
			this.lvRadioButton2.CheckedChanged += new System.EventHandler(this.lvRadioButton2_CheckedChanged);

			this.lvButton1.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.lvButton1.Location = new System.Drawing.Point(65, 200);
			this.lvButton1.Name = "lvButton1";
			this.lvButton1.Size = new System.Drawing.Size(75, 23);
			this.lvButton1.TabIndex = 4;
			this.lvButton1.Text = "OK";
			this.mLanguageProvider.SetTranslationID(this.lvButton1, "LKEY_53");
			this.lvButton1.Click += new System.EventHandler(this.lvButton1_Click);
			this.lvButton2.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.lvButton2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.lvButton2.Location = new System.Drawing.Point(153, 200);
			this.lvButton2.Name = "lvButton2";
			this.lvButton2.Size = new System.Drawing.Size(75, 23);
			this.lvButton2.TabIndex = 5;
			this.lvButton2.Text = "Exit";
			this.mLanguageProvider.SetTranslationID(this.lvButton2, "LKEY_54");
			this.lvButton2.Click += new System.EventHandler(this.lvButton2_Click);
			this.AcceptButton = this.lvButton1;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.lvButton2;
			this.ClientSize = new System.Drawing.Size(292, 240);
			this.Controls.Add(this.lvButton2);
			this.Controls.Add(this.lvButton1);
			this.Controls.Add(this.lvRadioButton2);
			this.Controls.Add(this.lvRadioButton1);
			this.Controls.Add(this.lvLabel2);
			this.Controls.Add(this.lvLabel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LVFirmwareFailureForm";
			mHelpProvider.SetShowHelp(this, true);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Connexion Failure";
			this.mLanguageProvider.SetTranslationID(this, "LKEY_48");
			this.ResumeLayout(false);

		}


		#region Properties
		/// <summary>
		/// Serves as the {0} argument of LKEY_49 even when the setter is never called.
		/// </summary>
		private string softwareName = "LVRTS" ;

		public string SoftwareName
		{
			get { return softwareName; }
			// The null check lets this run before InitializeComponent; the text uses LKEY_49 with
			// the name as format argument {0}.
			set 
			{ 
				softwareName = value ;
				if( null != this.lvLabel1 )
				{
					this.lvLabel1.Text = string.Format( LVLanguage.GetText("LKEY_49", Assembly.GetExecutingAssembly()) , SoftwareName ) ;
				}
			}
		}
		#endregion

		public LVFirmwareFailureForm()
		{
			InitializeComponent();
			RaltaLia.Localization.LVLanguage.LanguagePropertyProviderHashtable.Add(this, mLanguageProvider);
			// Retry is the preset result because the first radio button starts checked, and
			// setting Checked in InitializeComponent runs before this line.
			mResult = FirmwareFailureResult.Retry ;
			// Runs last, once the controls exist and the provider is registered, with the current
			// thread's UI culture name such as fr-FR.
			SetLanguage( System.Threading.Thread.CurrentThread.CurrentUICulture.Name) ;
		}



		#region ITranslatableContainer Membres

		/// <summary>
		/// Resources come from the executing assembly, the same assembly passed to every GetText
		/// call in this class.
		/// </summary>
		public System.Resources.ResourceManager GetRessMgr()
		{
			return LVLanguage.GetTranslateResManager( System.Reflection.Assembly.GetExecutingAssembly()) ;
		}

		/// <summary>
		/// Base translation rewrites controls by ID; lvLabel1 has no ID so its formatted text is
		/// rebuilt here.
		/// </summary>
		public override void OnTranslate(object paramSender, System.EventArgs paramEvent)
		{
			base.OnTranslate(paramSender, paramEvent); //call base class event implementation
			if( null != this.lvLabel1 )
			{
				this.lvLabel1.Text = string.Format( LVLanguage.GetText("LKEY_49", Assembly.GetExecutingAssembly()) , SoftwareName ) ;
			}
		}

		#endregion

		/// <summary>
		/// Written by the radio and Exit handlers and read once by ShowForm after the dialog
		/// closes.
		/// </summary>
		private FirmwareFailureResult mResult ;

		/// <summary>
		/// Blocks until the dialog closes and returns the choice, defaulting to Retry.
		/// </summary>
		public FirmwareFailureResult ShowForm()
		{
			this.ShowDialog();

			
			return mResult; 
		}

		/// <summary>
		/// OK leaves mResult as the selected radio button set it, so OK returns Retry or
		/// StandAlone.
		/// </summary>
		private void lvButton1_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Exit overrides the radio selection; closing by Escape or the title bar skips this
		/// handler and returns the selected choice.
		/// </summary>
		private void lvButton2_Click(object sender, System.EventArgs e)
		{
			mResult = FirmwareFailureResult.Exit ;
			this.Close();
		}

		/// <summary>
		/// Sets Retry without reading Checked, so it runs on both check and uncheck of this button.
		/// </summary>
		private void lvRadioButton1_CheckedChanged(object sender, System.EventArgs e)
		{
					mResult = FirmwareFailureResult.Retry ;
		}

		/// <summary>
		/// Sets StandAlone without reading Checked, so it also runs when this button is unchecked.
		/// </summary>
		private void lvRadioButton2_CheckedChanged(object sender, System.EventArgs e)
		{
			mResult = FirmwareFailureResult.StandAlone ;
		}

	}
}
