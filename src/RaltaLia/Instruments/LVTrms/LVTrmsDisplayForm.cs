/*
 * Shows one value in a large label, with a smaller label for its units, inside a docked window.
 * DisplayValue and TextColor go through the thread-safe setters, so a caller on another thread can
 * update them. Those setters hand the change to the label's own thread and do not wait for it. The
 * units text is read from the main form of the LVTrms application singleton. It is read on
 * Initialize and again on each settings change, so Initialize should be called once that main form
 * exists.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using RaltaLia;
using RaltaLia.Localization;
using WeifenLuo.WinFormsUI.Docking;
using RaltaLia.Windows.Forms;

namespace RaltaLia.Instruments.LVTrms
{
	/// <summary>
	/// Summary description for LVTrmsDisplayForm.
	/// </summary>
	public class LVTrmsDisplayForm : DockContent
	{
		private Label displayLabel;
		private LVLanguagePropertyProvider languageProvider;
		private LVLabel unitsLabel;
		private System.ComponentModel.IContainer components;

		public LVTrmsDisplayForm()
		{
			InitializeComponent();

			// Registers this form's language provider, keyed by the form itself, so the
			// localization code can find the provider for this window.
			LVLanguage.LanguagePropertyProviderHashtable.Add(this, languageProvider);
		}

        public void Initialize()
        {
            UpdateUnits();
        }

        #region PROPRIÉTÉS PUBLIQUES

        public string DisplayValue
		{
			set { SetDisplayTextThreadSafe(value); }
		}

		public Color TextColor
		{
			get
			{
				return displayLabel.ForeColor;
			}
			set
			{
				SetDisplayColorThreadSafe(value);
			}
		}

        #endregion

        #region THREAD-SAFE METHODS
		/// <summary>
		/// These routines are present because it is possible that the instrument
		/// will be accessed by a second thread while the main thread is also accessing it.
		/// </summary>
		/// <param name="text"></param>
		public void SetDisplayTextThreadSafe(string text)
		{
			// Any exception thrown here is swallowed, so a failed update leaves the label as it
			// was and gives no notice.
			try
			{
				if (displayLabel.InvokeRequired)
				{
					// Off the UI thread, the method queues itself on the label's thread with the
					// same text and returns without waiting; the queued call then takes the else
					// branch.
					SetTextCallback d = new SetTextCallback(SetDisplayTextThreadSafe);
					displayLabel.BeginInvoke(d, new object[] { text });
				}
				else
				{
					displayLabel.Text = text;
				}
			}
			catch
			{
			}
		}

		public void SetDisplayColorThreadSafe(Color color)
		{
			try
			{
				if (displayLabel.InvokeRequired)
				{
					// Same pattern as for the text: the color change is queued on the label's
					// thread, and the caller does not block.
					SetColorCallback d = new SetColorCallback(SetDisplayColorThreadSafe);
					displayLabel.BeginInvoke(d, new object[] { color });
				}
				else
				{
					displayLabel.ForeColor = color;
				}
			}
			catch
			{
			}
		}

        #endregion

        #region GLOBAL SETTING CHANGE HANDLER
		
		public void OnSettingsChanged(object sender, EventArgs e)
		{
			UpdateUnits();
		}
			
        #endregion

        #region OTHER MEMBERS
		private delegate void SetTextCallback(string text); 
		private delegate void SetColorCallback(Color color); 

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		protected void UpdateUnits()
		{
			// Fails with a cast exception unless the application's MainForm is an
			// LVTrmsModuleForm.
			unitsLabel.Text = ((LVTrmsModuleForm)LVTrms.GetApp().MainForm).GetUnits();
		}

		#endregion

		#region CODE GÉNÉRÉ PAR LE WINDOWS FORM DESIGNER
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.displayLabel = new System.Windows.Forms.Label();
			this.languageProvider = new RaltaLia.Windows.Forms.LVLanguagePropertyProvider(this.components);
			this.unitsLabel = new RaltaLia.Windows.Forms.LVLabel();
			this.SuspendLayout();
			// 
			// mHelpProvider
			// 
			this.mHelpProvider.HelpNamespace = RaltaLia.Windows.Forms.LVForm.GetProgramFilesX86Dir() + "\\Examplesoft Training\\Helps\\LVCTTrueRms0.chm";
			// 
			// displayLabel
			// 
			this.displayLabel.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left);
			this.displayLabel.BackColor = System.Drawing.Color.Black;
			this.displayLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.displayLabel.ForeColor = System.Drawing.Color.Lime;
			this.displayLabel.Location = new System.Drawing.Point(42, 16);
			this.displayLabel.Name = "displayLabel";
			this.displayLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.displayLabel.Size = new System.Drawing.Size(141, 37);
			this.displayLabel.TabIndex = 1;
			this.displayLabel.Text = "000.000";
			this.displayLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.displayLabel.UseMnemonic = false;
			// 
			// unitsLabel
			// 
			this.unitsLabel.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left);
			this.unitsLabel.BackColor = System.Drawing.Color.Black;
			this.unitsLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.unitsLabel.ForeColor = System.Drawing.Color.White;
			this.unitsLabel.Location = new System.Drawing.Point(178, 18);
			this.unitsLabel.Name = "unitsLabel";
			this.unitsLabel.Size = new System.Drawing.Size(52, 24);
			this.unitsLabel.TabIndex = 2;
			this.unitsLabel.Text = "dBm";
			this.unitsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// LVTrmsDisplayForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.Black;
			this.ClientSize = new System.Drawing.Size(265, 90);
			this.ControlBox = false;
			this.Controls.Add(this.unitsLabel);
			this.Controls.Add(this.displayLabel);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.HelpFileName = "LVCTTrueRms0.chm";
			this.HelpKeyword = "Html/Overview.htm";
			this.mHelpProvider.SetHelpKeyword(this, "Html/Overview.htm");
			this.HelpNamespace = RaltaLia.Windows.Forms.LVForm.GetProgramFilesX86Dir() + "\\Examplesoft Training\\Helps\\LVCTTrueRms0.chm";
			this.mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.HelpNavigator = System.Windows.Forms.HelpNavigator.Topic;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LVTrmsDisplayForm";
			this.mHelpProvider.SetShowHelp(this, true);
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);

		}
		#endregion
       
	}
}
