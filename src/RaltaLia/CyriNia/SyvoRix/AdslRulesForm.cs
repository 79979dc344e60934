using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using RaltaLia.Localization;
using System.Reflection;
using System.Threading;
using System.Resources;

namespace RaltaLia.CyriNia.SyvoRix
{
	public class AdslRulesForm : RaltaLia.Windows.Forms.LVForm, ITranslatableContainer
	{
		#region Design -> winform designer event attributions

		#region Component Designer generated code

		private RaltaLia.Windows.Forms.LVGroupBox groupBoxNoTrellis;
		private RaltaLia.Windows.Forms.LVGroupBox groupBoxWithTrellis;
		private RaltaLia.Windows.Forms.LVLabel labelRule1;
		private RaltaLia.Windows.Forms.LVLabel labelRule2;
		private RaltaLia.Windows.Forms.LVLabel lvLabel1;
		private RaltaLia.Windows.Forms.LVLabel lvLabel2;
		private RaltaLia.Windows.Forms.LVLabel lvLabel3;
		private RaltaLia.Windows.Forms.LVLabel lvLabel4;
        private RaltaLia.Windows.Forms.LVLanguagePropertyProvider languageProvider;
        private RaltaLia.Windows.Forms.LVLabel lvLabel5;
        private RaltaLia.Windows.Forms.LVLabel lvLabel6;
        private RaltaLia.Windows.Forms.LVLabel lvLabel7;
        private RaltaLia.Windows.Forms.LVLabel lvLabel8;
        private RaltaLia.Windows.Forms.LVLabel lvLabel9;
        private RaltaLia.Windows.Forms.LVLabel lvLabel10;
        private RaltaLia.Windows.Forms.LVLabel lvLabel11;
        private RaltaLia.Windows.Forms.LVLabel lvLabel12;
        private RaltaLia.Windows.Forms.LVLabel lvLabel13;
        private RaltaLia.Windows.Forms.LVLabel lvLabel14;
        private RaltaLia.Windows.Forms.LVLabel lvLabel15;
        private RaltaLia.Windows.Forms.LVLabel lvLabel16;
        private RaltaLia.Windows.Forms.LVLabel lvLabel17;
        private RaltaLia.Windows.Forms.LVLabel lvLabel18;
        private RaltaLia.Windows.Forms.LVLabel lvLabel19;
        /// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;		

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// When disposing is true, the components container is disposed, and it holds
			// languageProvider.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}

            base.Dispose(disposing);

        }

		/// <summary>
		/// In the trellis group, lvLabel6 (numerator), lvLabel7 (an underscore bar) and lvLabel8
		/// (denominator) are stacked to draw the fraction the rule text refers to.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.languageProvider = new RaltaLia.Windows.Forms.LVLanguagePropertyProvider(this.components);
            this.groupBoxNoTrellis = new RaltaLia.Windows.Forms.LVGroupBox();
            this.lvLabel13 = new RaltaLia.Windows.Forms.LVLabel();
            this.lvLabel12 = new RaltaLia.Windows.Forms.LVLabel();
            this.lvLabel11 = new RaltaLia.Windows.Forms.LVLabel();
            this.lvLabel4 = new RaltaLia.Windows.Forms.LVLabel();
            this.labelRule2 = new RaltaLia.Windows.Forms.LVLabel();
            this.labelRule1 = new RaltaLia.Windows.Forms.LVLabel();
            this.groupBoxWithTrellis = new RaltaLia.Windows.Forms.LVGroupBox();
            this.lvLabel8 = new RaltaLia.Windows.Forms.LVLabel();
            this.lvLabel6 = new RaltaLia.Windows.Forms.LVLabel();
            this.lvLabel7 = new RaltaLia.Windows.Forms.LVLabel();
            this.lvLabel19 = new RaltaLia.Windows.Forms.LVLabel();
            this.lvLabel17 = new RaltaLia.Windows.Forms.LVLabel();
            this.lvLabel16 = new RaltaLia.Windows.Forms.LVLabel();
            this.lvLabel15 = new RaltaLia.Windows.Forms.LVLabel();
            this.lvLabel14 = new RaltaLia.Windows.Forms.LVLabel();
            this.lvLabel10 = new RaltaLia.Windows.Forms.LVLabel();
            this.lvLabel9 = new RaltaLia.Windows.Forms.LVLabel();
            this.lvLabel5 = new RaltaLia.Windows.Forms.LVLabel();
            this.lvLabel3 = new RaltaLia.Windows.Forms.LVLabel();
            this.lvLabel2 = new RaltaLia.Windows.Forms.LVLabel();
            this.lvLabel1 = new RaltaLia.Windows.Forms.LVLabel();
            this.lvLabel18 = new RaltaLia.Windows.Forms.LVLabel();
            this.groupBoxNoTrellis.SuspendLayout();
            this.groupBoxWithTrellis.SuspendLayout();
            this.SuspendLayout();
            // 
            // mHelpProvider
            // 
            this.mHelpProvider.HelpNamespace = RaltaLia.Windows.Forms.LVForm.GetProgramFilesX86Dir() + "\\Zallevia Didactic\\Helps\\LVCT0.chm";
            // 
            // groupBoxNoTrellis
            // 
            this.groupBoxNoTrellis.Controls.Add(this.lvLabel13);
            this.groupBoxNoTrellis.Controls.Add(this.lvLabel12);
            this.groupBoxNoTrellis.Controls.Add(this.lvLabel11);
            this.groupBoxNoTrellis.Controls.Add(this.lvLabel4);
            this.groupBoxNoTrellis.Controls.Add(this.labelRule2);
            this.groupBoxNoTrellis.Controls.Add(this.labelRule1);
            this.groupBoxNoTrellis.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxNoTrellis.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxNoTrellis.Location = new System.Drawing.Point(16, 16);
            this.groupBoxNoTrellis.Name = "groupBoxNoTrellis";
            this.groupBoxNoTrellis.Size = new System.Drawing.Size(528, 136);
            this.groupBoxNoTrellis.TabIndex = 0;
            this.groupBoxNoTrellis.TabStop = false;
            this.groupBoxNoTrellis.Text = "Constellation Encoder Without trellis Coding";
            this.languageProvider.SetTranslationID(this.groupBoxNoTrellis, "LKEY2_57");
            // 
            // lvLabel13
            // 
            this.lvLabel13.Location = new System.Drawing.Point(24, 88);
            this.lvLabel13.Name = "lvLabel13";
            this.lvLabel13.Size = new System.Drawing.Size(16, 23);
            this.lvLabel13.TabIndex = 5;
            this.lvLabel13.Text = "3.";
            // 
            // lvLabel12
            // 
            this.lvLabel12.Location = new System.Drawing.Point(24, 56);
            this.lvLabel12.Name = "lvLabel12";
            this.lvLabel12.Size = new System.Drawing.Size(16, 23);
            this.lvLabel12.TabIndex = 4;
            this.lvLabel12.Text = "2.";
            // 
            // lvLabel11
            // 
            this.lvLabel11.Location = new System.Drawing.Point(24, 24);
            this.lvLabel11.Name = "lvLabel11";
            this.lvLabel11.Size = new System.Drawing.Size(16, 23);
            this.lvLabel11.TabIndex = 3;
            this.lvLabel11.Text = "1.";
            // 
            // lvLabel4
            // 
            this.lvLabel4.Location = new System.Drawing.Point(40, 88);
            this.lvLabel4.Name = "lvLabel4";
            this.lvLabel4.Size = new System.Drawing.Size(480, 32);
            this.lvLabel4.TabIndex = 2;
            this.lvLabel4.Text = "If the Reed-Solomon Encoder is enabled, the number of bytes extracted form the dat" +
    "a frame buffer must be greater than 3 bytes (24 bits).";
            this.languageProvider.SetTranslationID(this.lvLabel4, "LKEY2_61");
            // 
            // labelRule2
            // 
            this.labelRule2.Location = new System.Drawing.Point(40, 56);
            this.labelRule2.Name = "labelRule2";
            this.labelRule2.Size = new System.Drawing.Size(480, 32);
            this.labelRule2.TabIndex = 1;
            this.labelRule2.Text = "The number of bytes extracted form the data frame buffer must be an integer .";
            this.languageProvider.SetTranslationID(this.labelRule2, "LKEY2_60");
            // 
            // labelRule1
            // 
            this.labelRule1.Location = new System.Drawing.Point(40, 24);
            this.labelRule1.Name = "labelRule1";
            this.labelRule1.Size = new System.Drawing.Size(480, 32);
            this.labelRule1.TabIndex = 0;
            this.labelRule1.Text = "There must be between 0 and 8 bits encoded on each tone.";
            this.languageProvider.SetTranslationID(this.labelRule1, "LKEY2_59");
            // 
            // groupBoxWithTrellis
            // 
            this.groupBoxWithTrellis.Controls.Add(this.lvLabel8);
            this.groupBoxWithTrellis.Controls.Add(this.lvLabel6);
            this.groupBoxWithTrellis.Controls.Add(this.lvLabel7);
            this.groupBoxWithTrellis.Controls.Add(this.lvLabel19);
            this.groupBoxWithTrellis.Controls.Add(this.lvLabel17);
            this.groupBoxWithTrellis.Controls.Add(this.lvLabel16);
            this.groupBoxWithTrellis.Controls.Add(this.lvLabel15);
            this.groupBoxWithTrellis.Controls.Add(this.lvLabel14);
            this.groupBoxWithTrellis.Controls.Add(this.lvLabel10);
            this.groupBoxWithTrellis.Controls.Add(this.lvLabel9);
            this.groupBoxWithTrellis.Controls.Add(this.lvLabel5);
            this.groupBoxWithTrellis.Controls.Add(this.lvLabel3);
            this.groupBoxWithTrellis.Controls.Add(this.lvLabel2);
            this.groupBoxWithTrellis.Controls.Add(this.lvLabel1);
            this.groupBoxWithTrellis.Controls.Add(this.lvLabel18);
            this.groupBoxWithTrellis.Location = new System.Drawing.Point(16, 168);
            this.groupBoxWithTrellis.Name = "groupBoxWithTrellis";
            this.groupBoxWithTrellis.Size = new System.Drawing.Size(528, 320);
            this.groupBoxWithTrellis.TabIndex = 1;
            this.groupBoxWithTrellis.TabStop = false;
            this.groupBoxWithTrellis.Text = "Constellation Encoder With Trellis Coding";
            this.languageProvider.SetTranslationID(this.groupBoxWithTrellis, "LKEY2_58");
            // 
            // lvLabel8
            // 
            this.lvLabel8.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lvLabel8.Location = new System.Drawing.Point(184, 160);
            this.lvLabel8.Name = "lvLabel8";
            this.lvLabel8.Size = new System.Drawing.Size(152, 23);
            this.lvLabel8.TabIndex = 8;
            this.lvLabel8.Text = "8";
            this.lvLabel8.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.languageProvider.SetTranslationID(this.lvLabel8, "LKEY2_139");
            // 
            // lvLabel6
            // 
            this.lvLabel6.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lvLabel6.Location = new System.Drawing.Point(184, 128);
            this.lvLabel6.Name = "lvLabel6";
            this.lvLabel6.Size = new System.Drawing.Size(152, 23);
            this.lvLabel6.TabIndex = 6;
            this.lvLabel6.Text = "NB - (NP - 2) - 6";
            this.lvLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.languageProvider.SetTranslationID(this.lvLabel6, "LKEY2_138");
            // 
            // lvLabel7
            // 
            this.lvLabel7.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lvLabel7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lvLabel7.Location = new System.Drawing.Point(184, 144);
            this.lvLabel7.Name = "lvLabel7";
            this.lvLabel7.Size = new System.Drawing.Size(152, 23);
            this.lvLabel7.TabIndex = 7;
            this.lvLabel7.Text = "______________________";
            this.lvLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lvLabel19
            // 
            this.lvLabel19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lvLabel19.Location = new System.Drawing.Point(48, 208);
            this.lvLabel19.Name = "lvLabel19";
            this.lvLabel19.Size = new System.Drawing.Size(24, 23);
            this.lvLabel19.TabIndex = 15;
            this.lvLabel19.Text = "NP:";
            this.languageProvider.SetTranslationID(this.lvLabel19, "LKEY2_142");
            // 
            // lvLabel17
            // 
            this.lvLabel17.Location = new System.Drawing.Point(24, 256);
            this.lvLabel17.Name = "lvLabel17";
            this.lvLabel17.Size = new System.Drawing.Size(16, 23);
            this.lvLabel17.TabIndex = 14;
            this.lvLabel17.Text = "4.";
            // 
            // lvLabel16
            // 
            this.lvLabel16.Location = new System.Drawing.Point(24, 88);
            this.lvLabel16.Name = "lvLabel16";
            this.lvLabel16.Size = new System.Drawing.Size(16, 23);
            this.lvLabel16.TabIndex = 13;
            this.lvLabel16.Text = "3.";
            // 
            // lvLabel15
            // 
            this.lvLabel15.Location = new System.Drawing.Point(24, 56);
            this.lvLabel15.Name = "lvLabel15";
            this.lvLabel15.Size = new System.Drawing.Size(16, 23);
            this.lvLabel15.TabIndex = 12;
            this.lvLabel15.Text = "2.";
            // 
            // lvLabel14
            // 
            this.lvLabel14.Location = new System.Drawing.Point(24, 24);
            this.lvLabel14.Name = "lvLabel14";
            this.lvLabel14.Size = new System.Drawing.Size(16, 23);
            this.lvLabel14.TabIndex = 11;
            this.lvLabel14.Text = "1.";
            // 
            // lvLabel10
            // 
            this.lvLabel10.Location = new System.Drawing.Point(72, 208);
            this.lvLabel10.Name = "lvLabel10";
            this.lvLabel10.Size = new System.Drawing.Size(416, 40);
            this.lvLabel10.TabIndex = 10;
            this.lvLabel10.Text = "The number of pairs of tones. Round to the greater value if the number of tones u" +
    "sed is odd.";
            this.languageProvider.SetTranslationID(this.lvLabel10, "LKEY2_143");
            // 
            // lvLabel9
            // 
            this.lvLabel9.Location = new System.Drawing.Point(72, 192);
            this.lvLabel9.Name = "lvLabel9";
            this.lvLabel9.Size = new System.Drawing.Size(416, 16);
            this.lvLabel9.TabIndex = 9;
            this.lvLabel9.Text = "Total number of bits allocated to tones.";
            this.languageProvider.SetTranslationID(this.lvLabel9, "LKEY2_141");
            // 
            // lvLabel5
            // 
            this.lvLabel5.Location = new System.Drawing.Point(40, 56);
            this.lvLabel5.Name = "lvLabel5";
            this.lvLabel5.Size = new System.Drawing.Size(480, 32);
            this.lvLabel5.TabIndex = 5;
            this.lvLabel5.Text = "There must be at least 5 tones used to transmit data. (A used tone is a tone thro" +
    "ugh which 2 bits or more are sent.)";
            this.languageProvider.SetTranslationID(this.lvLabel5, "LKEY2_63");
            // 
            // lvLabel3
            // 
            this.lvLabel3.Location = new System.Drawing.Point(40, 256);
            this.lvLabel3.Name = "lvLabel3";
            this.lvLabel3.Size = new System.Drawing.Size(472, 48);
            this.lvLabel3.TabIndex = 4;
            this.lvLabel3.Text = "If the Reed-Solomon Encoder is enabled, the number of bytes extracted form the da" +
    "ta frame buffer must be greater than 3 bytes (24 bits). To get the number of ex" +
    "tracted bits, use the formula above.";
            this.languageProvider.SetTranslationID(this.lvLabel3, "LKEY2_144");
            // 
            // lvLabel2
            // 
            this.lvLabel2.Location = new System.Drawing.Point(40, 88);
            this.lvLabel2.Name = "lvLabel2";
            this.lvLabel2.Size = new System.Drawing.Size(480, 32);
            this.lvLabel2.TabIndex = 3;
            this.lvLabel2.Text = "The number of bytes extracted form the data frame buffer must be a multiple of 8." +
    " This number can be obtain with the following formula:";
            this.languageProvider.SetTranslationID(this.lvLabel2, "LKEY2_137");
            // 
            // lvLabel1
            // 
            this.lvLabel1.Location = new System.Drawing.Point(40, 24);
            this.lvLabel1.Name = "lvLabel1";
            this.lvLabel1.Size = new System.Drawing.Size(480, 32);
            this.lvLabel1.TabIndex = 2;
            this.lvLabel1.Text = "There must be 0 or between 2 and 8 bits encoded on each tone.";
            this.languageProvider.SetTranslationID(this.lvLabel1, "LKEY2_62");
            // 
            // lvLabel18
            // 
            this.lvLabel18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lvLabel18.Location = new System.Drawing.Point(48, 192);
            this.lvLabel18.Name = "lvLabel18";
            this.lvLabel18.Size = new System.Drawing.Size(24, 23);
            this.lvLabel18.TabIndex = 6;
            this.lvLabel18.Text = "NB:";
            this.languageProvider.SetTranslationID(this.lvLabel18, "LKEY2_140");
            // 
            // AdslRulesForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CausesValidation = false;
            this.ClientSize = new System.Drawing.Size(560, 504);
            this.Controls.Add(this.groupBoxNoTrellis);
            this.Controls.Add(this.groupBoxWithTrellis);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpFileName = "LVCT0.chm";
            this.HelpKeyword = "Html/Diagrams.htm";
            this.mHelpProvider.SetHelpKeyword(this, "Html/Diagrams.htm");
            this.HelpNamespace = RaltaLia.Windows.Forms.LVForm.GetProgramFilesX86Dir() + "\\Zallevia Didactic\\Helps\\LVCT0.chm";
            this.HelpNavigator = System.Windows.Forms.HelpNavigator.Topic;
            this.mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AdslRulesForm";
            this.mHelpProvider.SetShowHelp(this, true);
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Rules";
            this.TopMost = true;
            this.languageProvider.SetTranslationID(this, "LKEY2_56");
            this.groupBoxNoTrellis.ResumeLayout(false);
            this.groupBoxWithTrellis.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
		#endregion

		/// <summary>
		/// Both flags start false, and each is written only through its write-only property below.
		/// </summary>
		protected bool trellisCoding;
        protected bool reedSolomon;

        public AdslRulesForm()
        {
            InitializeComponent();

            // The provider must be registered before SetLanguage so that the translation IDs set
            // in InitializeComponent are applied.
            LVLanguage.LanguagePropertyProviderHashtable.Add(this, languageProvider);

            SetLanguage(Thread.CurrentThread.CurrentUICulture.Name);

        }

		/// <summary>
		/// For example, TrellisCoding = true while reedSolomon is true turns the no-trellis group
		/// grey and the trellis group black, then greys all four Reed-Solomon labels. The
		/// ReedSolomon call then turns lvLabel17 and lvLabel3 black again.
		/// </summary>
		public bool TrellisCoding
		{
			set
			{
                // The flag is stored first because the ReedSolomon setter called at the end reads
                // it.
                trellisCoding = value;
				if(value == true)
				{
					groupBoxNoTrellis.ForeColor = System.Drawing.Color.Gray;
					groupBoxWithTrellis.ForeColor = System.Drawing.Color.Black;
					// lvLabel7 has its own ForeColor set in InitializeComponent, so it does not
					// follow the group colour and must be coloured explicitly.
					lvLabel7.ForeColor = System.Drawing.Color.Black;
				}
				else
				{
					groupBoxNoTrellis.ForeColor = System.Drawing.Color.Black;
					groupBoxWithTrellis.ForeColor = System.Drawing.Color.Gray;
					lvLabel7.ForeColor = System.Drawing.Color.Gray;
				}
				// These four labels are reset to grey here and then re-enabled, if needed, by
				// reapplying ReedSolomon.
				lvLabel13.ForeColor = System.Drawing.Color.Gray;
				lvLabel4.ForeColor = System.Drawing.Color.Gray;
				lvLabel17.ForeColor = System.Drawing.Color.Gray;
				lvLabel3.ForeColor = System.Drawing.Color.Gray;
                // Reapplies the stored Reed-Solomon choice against the new trellis state.
                ReedSolomon = reedSolomon;
			}
		}

        /// <summary>
        /// If this is set before TrellisCoding, it uses trellisCoding's default of false, and a
        /// later TrellisCoding call corrects the colours.
        /// </summary>
        public bool ReedSolomon
        {
            set
            {       
                reedSolomon = value;
                if(value == true)
                {
                    if(trellisCoding)
                    {
                        lvLabel17.ForeColor = System.Drawing.Color.Black;
                        lvLabel3.ForeColor = System.Drawing.Color.Black;
                    }
                    else
                    {
                        lvLabel13.ForeColor = System.Drawing.Color.Black;
                        lvLabel4.ForeColor = System.Drawing.Color.Black;
                    }
                }
                else
                {
                    // With Reed-Solomon off, the rules for both groups are greyed regardless of
                    // trellis coding.
                    lvLabel13.ForeColor = System.Drawing.Color.Gray;
                    lvLabel4.ForeColor = System.Drawing.Color.Gray;
                    lvLabel17.ForeColor = System.Drawing.Color.Gray;
                    lvLabel3.ForeColor = System.Drawing.Color.Gray;
                }
            }
        }

        public ResourceManager GetRessMgr()
        {
            return LVLanguage.GetTranslateResManager(Assembly.GetExecutingAssembly());

        }

    }
}
