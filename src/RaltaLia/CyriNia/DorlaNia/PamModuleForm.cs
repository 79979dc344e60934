/*
 * Builds a module window that hosts four drawing documents, a settings panel and a faults dialog,
 * and sends menu commands to them. The constructor creates, sizes and translates every pane and
 * registers the documents with the base form; OnLoad later docks them into mDockPanel. Menu clicks
 * arrive as LVModuleMenuEventArgs whose Id string picks a case in OnMenuItemClick, and OnMenuPopUp
 * keeps the View menu check marks in step with which panes are hidden. ResetSystem writes default
 * values into the current module's settings and refreshes the settings grid.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using RaltaLia.Windows.Forms;
using RaltaLia.Windows.GuiComponents;
using RaltaLia.Localization;

namespace RaltaLia.CyriNia.DorlaNia
{
	/// <summary>
	/// Serves both translatable-container interfaces through two resource managers, one for this
	/// assembly and one for the base form's assembly.
	/// </summary>
	public class PamModuleForm : CyriNiaModuleFrm, ITranslatableContainer, ITranslatableHeritedContainer
	{
		/// <summary>
		/// These four items are filled into the Diagrams menu by InitializeComponent; their ids
		/// match cases in OnMenuItemClick, and OnMenuPopUp sets their check marks.
		/// </summary>
		private System.Windows.Forms.MenuItem pamDiagMenuItem;
		private System.Windows.Forms.MenuItem genDiagMenuItem;
		private System.Windows.Forms.MenuItem recevDiagMenuItem;
		private System.Windows.Forms.MenuItem conDiagMenuItem;

      /// <summary>
      /// Each pane is created once in the constructor and reused for the form's lifetime, so the
      /// menu toggles show and hide the same instance.
      /// </summary>
      protected PamFaultsForm faultsForm;
      protected PamSettingsPanel settingsPanel;
      protected PamGeneralDocument generalDoc;
      protected PamGeneratorDocument generatorDoc;
      protected PamReceiverDocument receiverDoc;
      protected PamConnectionsDocument connectionsDoc;

		/// <summary>
		/// The order matters: designer controls exist first, the panes get translation IDs next,
		/// and SetLanguage runs last so it can translate all of them.
		/// </summary>
		public PamModuleForm()
		{
         //
         // Required for Windows Form Designer support
         //
         InitializeComponent();

         // Base language initialization:
         LVLanguage.LanguagePropertyProviderHashtable.Add(this, mLanguageProvider);

         // The probe toolbar is loaded with the oscilloscope probes 1, 2 and 3.
         this.LoadProbeToolBar(LVInstruments.OSCILLOSCOPE);

         //////////////////////////////////////////////////////////////////////////
         ///SettingsPanel
         settingsPanel = new PamSettingsPanel();
         // Text is set now from the current language, and the recorded translation ID lets later
         // language changes retranslate the panel; every pane below follows this pattern.
         settingsPanel.Text = LVLanguage.GetText("LKEY2_12", System.Reflection.Assembly.GetExecutingAssembly()); //SettingsPanel
         this.mLanguageProvider.SetTranslationID(settingsPanel, "LKEY2_12");

         //////////////////////////////////////////////////////////////////////////
         ///FaultsForm
         this.faultsForm = new PamFaultsForm();
         // Help Text Initialisation - Tools -> Faults
         this.faultsForm.HelpNamespace = LVForm.GetProgramFilesX86Dir() + "\\Zallevia Didactic\\Helps\\LVCT0.chm";
         this.faultsForm.HelpNavigator = HelpNavigator.Topic;
         this.faultsForm.HelpKeyword = "Html/Faults.htm";
         this.faultsForm.HelpFileName = "LVCT0.chm";
         this.faultsForm.Text = LVLanguage.GetText("LKEY2_41", System.Reflection.Assembly.GetExecutingAssembly());
         this.mLanguageProvider.SetTranslationID(this.faultsForm, "LKEY2_41");

         //////////////////////////////////////////////////////////////////////////
         ///Diagrams Panel
         //////////////////////////////////////////////////////////////////////////
         //PamDiag
         this.generalDoc = new PamGeneralDocument();
         // Each document starts at the form's client origin with the full client size, before
         // OnLoad docks it.
         this.generalDoc.Location = base.ClientRectangle.Location;
         this.generalDoc.Size = base.ClientSize;
         // With HideOnClose set, closing a document only hides it, so IsHidden turns true and a
         // later Show brings back the same document.
         this.generalDoc.HideOnClose = true;
         this.generalDoc.Text = LVLanguage.GetText("LKEY2_13", System.Reflection.Assembly.GetExecutingAssembly()); //Pam Diagram
         this.mLanguageProvider.SetTranslationID(this.generalDoc, "LKEY2_13");
         // Registers the document with the base form, in addition to keeping it in this class's
         // own field.
         base.AddDrawingDocument(this.generalDoc);

         //GenDiag
         this.generatorDoc = new PamGeneratorDocument();
         this.generatorDoc.Location = base.ClientRectangle.Location;
         this.generatorDoc.Size = base.ClientSize;
         this.generatorDoc.HideOnClose = true;
         this.generatorDoc.Text = LVLanguage.GetText("LKEY2_14", System.Reflection.Assembly.GetExecutingAssembly()); //Pam Generator
         this.mLanguageProvider.SetTranslationID(this.generatorDoc, "LKEY2_14");
         base.AddDrawingDocument(this.generatorDoc);

         //RecevDiag
         this.receiverDoc = new PamReceiverDocument();
         this.receiverDoc.Location = base.ClientRectangle.Location;
         this.receiverDoc.Size = base.ClientSize;
         this.receiverDoc.HideOnClose = true;
         this.receiverDoc.Text = LVLanguage.GetText("LKEY2_15", System.Reflection.Assembly.GetExecutingAssembly()); //Pam Receiver
         this.mLanguageProvider.SetTranslationID(this.receiverDoc, "LKEY2_15");
         base.AddDrawingDocument(this.receiverDoc);

         //ConnectionsDiag
         this.connectionsDoc = new PamConnectionsDocument();
         this.connectionsDoc.Location = base.ClientRectangle.Location;
         this.connectionsDoc.Size = base.ClientSize;
         this.connectionsDoc.HideOnClose = true;
         this.connectionsDoc.Text = LVLanguage.GetText("LKEY2_16", System.Reflection.Assembly.GetExecutingAssembly()); //Pam Connections
         this.mLanguageProvider.SetTranslationID(this.connectionsDoc, "LKEY2_16");
         base.AddDrawingDocument(this.connectionsDoc);

         this.generalDoc.PanMode();
         this.generatorDoc.PanMode();
         this.receiverDoc.PanMode();
         this.connectionsDoc.PanMode();

         this.mMainMenu.EnableItemEvents();

         // here are initialized the Tools and Diagrams menu
         this.Initialize();

         // Applies the current UI culture name, for example "fr-FR", to every translation ID
         // registered so far, including those set in InitializeComponent.
         this.SetLanguage(System.Threading.Thread.CurrentThread.CurrentUICulture.Name);
		}

      /// <summary>
      /// Resolves translation IDs that belong to this assembly.
      /// </summary>
      public System.Resources.ResourceManager GetRessMgr()
      {
         return LVLanguage.GetTranslateResManager(System.Reflection.Assembly.GetExecutingAssembly());
      }

      /// <summary>
      /// Called by File.New as well; the base reset runs first, then the default values are written
      /// over it.
      /// </summary>
      public override void ResetSystem()
      {
         base.ResetSystem();

         LVCommonSettings settings = ((MelvoTo.GetApp() as LVModularApp).CurrentModule as LVModule).Settings;
         // Settings are addressed by position: slots 0 to 7 and 9 get defaults, and slot 8 keeps
         // whatever value it had.
         settings[0].Value = PamSettings.Order4._4th;
         settings[1].Value = 1200;
         settings[4].Value = 1f;
         settings[2].Value = OnOffEnum.Off;
         settings[3].Value = PamSettings.Mode.Natural;
         settings[5].Value = PamSettings.Order6._6th;
         settings[6].Value = 3400;
         settings[7].Value = 1f;
         settings[9].Value = ShownConnections.Hide;
         // The values were written straight into the settings collection, so the grid is refreshed
         // to display them.
         settingsPanel.RefreshGrid();
      }

      /// <summary>
      /// Resolves translation IDs on controls inherited from CyriNiaModuleFrm, whose strings live
      /// in that base form's assembly.
      /// </summary>
      public System.Resources.ResourceManager GetHeritedRessMgr()
      {
         return LVLanguage.GetTranslateResManager(typeof(CyriNiaModuleFrm).Assembly);
      }

		///<summary>
		/// Clean up any resources being used.
		///</summary>
		protected override void Dispose( bool disposing )
		{
         base.Dispose(disposing);
		}

		/// <summary>
		/// Shows a document without touching its menu check mark; OnMenuPopUp corrects the mark the
		/// next time View opens.
		/// </summary>
		public void ShowGeneralDoc()
		{
         this.generalDoc.Show();
		}

		public void ShowGeneratorDoc()
		{
         this.generatorDoc.Show();
		}

		public void ShowReceiverDoc()
		{
         this.receiverDoc.Show();
		}

		public void ShowConnectionsDoc()
		{
         this.connectionsDoc.Show();
		}
        /// <summary>
        /// Designer code: adds the four diagram items to the Diagrams menu, hides the LogicA button
        /// and menu item, and sets the ids that OnMenuItemClick switches on.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RaltaLia.CyriNia.DorlaNia.PamModuleForm));
            this.pamDiagMenuItem = new System.Windows.Forms.MenuItem();
            this.genDiagMenuItem = new System.Windows.Forms.MenuItem();
            this.recevDiagMenuItem = new System.Windows.Forms.MenuItem();
            this.conDiagMenuItem = new System.Windows.Forms.MenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.mPanelInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mPanelIpRtm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mPanelCon)).BeginInit();
            this.SuspendLayout();
            // 
            // mToolBar
            // 
            this.mToolBar.Size = new System.Drawing.Size(720, 28);
            // 
            // mTBImageList
            // 
            this.mTBImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("mTBImageList.ImageStream")));
            this.mTBImageList.Images.SetKeyName(0, "");
            this.mTBImageList.Images.SetKeyName(1, "");
            this.mTBImageList.Images.SetKeyName(2, "");
            this.mTBImageList.Images.SetKeyName(3, "");
            this.mTBImageList.Images.SetKeyName(4, "");
            this.mTBImageList.Images.SetKeyName(5, "");
            this.mTBImageList.Images.SetKeyName(6, "");
            this.mTBImageList.Images.SetKeyName(7, "");
            this.mTBImageList.Images.SetKeyName(8, "");
            this.mTBImageList.Images.SetKeyName(9, "");
            this.mTBImageList.Images.SetKeyName(10, "");
            this.mTBImageList.Images.SetKeyName(11, "");
            this.mTBImageList.Images.SetKeyName(12, "");
            this.mTBImageList.Images.SetKeyName(13, "");
            // 
            // mDockPanel
            // 
            this.mDockPanel.Size = new System.Drawing.Size(720, 435);
            // 
            // mStatusBar
            // 
            this.mStatusBar.Location = new System.Drawing.Point(0, 463);
            this.mStatusBar.Size = new System.Drawing.Size(720, 22);
            // 
            // mPanelInfo
            // 
            this.mPanelInfo.Width = 463;
            // 
            // SettingsMenuItem
            // 
            this.mLanguageProvider.SetTranslationID(this.SettingsMenuItem, "LKEY2_12");
            // 
            // DiagramsMenuItem
            // 
            this.DiagramsMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.pamDiagMenuItem,
            this.genDiagMenuItem,
            this.recevDiagMenuItem,
            this.conDiagMenuItem});
            // 
            // mTBBtnLogicA
            // 
            this.mTBBtnLogicA.Enabled = false;
            this.mTBBtnLogicA.Visible = false;
            // 
            // LogicAMenuItem
            // 
            this.LogicAMenuItem.Visible = false;
            // 
            // pamDiagMenuItem
            // 
            this.mIdProvider.SetId(this.pamDiagMenuItem, "View.Diagrams.Pam");
            this.pamDiagMenuItem.Index = 0;
            this.pamDiagMenuItem.Text = "&Pulse Amplitude Modulation";
            this.mLanguageProvider.SetTranslationID(this.pamDiagMenuItem, "LKEY2_17");
            // 
            // genDiagMenuItem
            // 
            this.mIdProvider.SetId(this.genDiagMenuItem, "View.Diagrams.Generator");
            this.genDiagMenuItem.Index = 1;
            this.genDiagMenuItem.Text = "PAM &Generator";
            this.mLanguageProvider.SetTranslationID(this.genDiagMenuItem, "LKEY2_18");
            // 
            // recevDiagMenuItem
            // 
            this.mIdProvider.SetId(this.recevDiagMenuItem, "View.Diagrams.Receiver");
            this.recevDiagMenuItem.Index = 2;
            this.recevDiagMenuItem.Text = "PAM &Receiver";
            this.mLanguageProvider.SetTranslationID(this.recevDiagMenuItem, "LKEY2_19");
            // 
            // conDiagMenuItem
            // 
            this.mIdProvider.SetId(this.conDiagMenuItem, "View.Diagrams.Connections");
            this.conDiagMenuItem.Index = 3;
            this.conDiagMenuItem.Text = "&Connections Diagram";
            this.mLanguageProvider.SetTranslationID(this.conDiagMenuItem, "LKEY2_20");
            // 
            // PamModuleForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(720, 485);
            this.HelpKeyword = "Html/LVCT.htm";
            this.mHelpProvider.SetHelpKeyword(this, "Html/LVCT.htm");
            this.mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "PamModuleForm";
            this.mHelpProvider.SetShowHelp(this, true);
            this.Text = "LVCT - PAM";
            this.mLanguageProvider.SetTranslationID(this, "LKEY2_1");
            this.Controls.SetChildIndex(this.mStatusBar, 0);
            this.Controls.SetChildIndex(this.mToolBar, 0);
            this.Controls.SetChildIndex(this.mDockPanel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.mPanelInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mPanelIpRtm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mPanelCon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

      //This is the handler for all the LVModuleMenuEventArgs
      protected override void OnMenuItemClick(Object sender, System.EventArgs e)
      {
         // The cast is outside the try block, so only exceptions raised inside the switch reach
         // the message box below.
         String Id = ((LVModuleMenuEventArgs)e).Id;
         try 
         {
            switch(Id)
            {
            case "File.New":
               ResetSystem();
               break;
            case "File.Exit":
               base.Close();
               break;
            case "View.Settings":
               // Each View case toggles its pane: a hidden pane is shown and its item checked, a
               // visible one is hidden and unchecked.
               if (settingsPanel.IsHidden)
               {
                  settingsPanel.Show();
                  ((LVModuleMenuEventArgs)e).Item.Checked = true;
               }
               else
               {
                  settingsPanel.Hide();
                  ((LVModuleMenuEventArgs)e).Item.Checked = false;
               }
               break;
            case "View.Diagrams.Pam":
               if (this.generalDoc.IsHidden)
               {
                  this.generalDoc.Show();
                  ((LVModuleMenuEventArgs)e).Item.Checked = true;
               }
               else
               {
                  this.generalDoc.Hide();
                  ((LVModuleMenuEventArgs)e).Item.Checked = false;
               }
               break;
            case "View.Diagrams.Generator":
               if (this.generatorDoc.IsHidden)
               {
                  this.generatorDoc.Show();
                  ((LVModuleMenuEventArgs)e).Item.Checked = true;
               }
               else
               {
                  this.generatorDoc.Hide();
                  ((LVModuleMenuEventArgs)e).Item.Checked = false;
               }
               break;
            case "View.Diagrams.Receiver":
               if (this.receiverDoc.IsHidden)
               {
                  this.receiverDoc.Show();
                  ((LVModuleMenuEventArgs)e).Item.Checked = true;
               }
               else
               {
                  this.receiverDoc.Hide();
                  ((LVModuleMenuEventArgs)e).Item.Checked = false;
               }
               break;
            case "View.Diagrams.Connections":
               if (this.connectionsDoc.IsHidden)
               {
                  this.connectionsDoc.Show();
                  ((LVModuleMenuEventArgs)e).Item.Checked = true;
               }
               else
               {
                  this.connectionsDoc.Hide();
                  ((LVModuleMenuEventArgs)e).Item.Checked = false;
               }
               break;
            // The faults dialog opens directly only when CheckAppCD succeeds; otherwise the
            // password dialog is shown first.
            case "Tools.Faults":
               //Password access confirmation
               if (!LVPswdDlg.CheckAppCD("85021"))
               {
                  LVPswdDlg pswdDlg = new LVPswdDlg("85021", MelvoTo.GetApp().XmlFile.GetSetting("Password"));
                  // Help Text Initialisation - Tools -> Password protection
                  pswdDlg.HelpNamespace = LVForm.GetProgramFilesX86Dir() + "\\Zallevia Didactic\\Helps\\LVCT0.chm";
                  pswdDlg.HelpNavigator = HelpNavigator.Topic;
                  pswdDlg.HelpKeyword = "Html/Password Protection.htm";
                  pswdDlg.HelpFileName = "LVCT0.chm";
                  // The faults form is handed to the password dialog instead of being shown here.
                  pswdDlg.ShowDialog(faultsForm, this);
                  // An Abort result from the password dialog closes the whole module, not just the
                  // dialog.
                  if (pswdDlg.DialogResult == DialogResult.Abort) //Close module
                     base.Close();
               }
               else
               {
                  faultsForm.ShowDialog(this);
               }
               break;
            // Ids not handled here fall through to the base form's handler.
            default:
               base.OnMenuItemClick(sender, e);
               break;
            }
         }
         catch(System.Exception ex)
         {
            // Any exception raised while handling a command is shown as a message box and not
            // rethrown, so the form stays open.
            MessageBox.Show(ex.Message);
         }
      }

      protected override void OnMenuPopUp(object sender, EventArgs e)
      {
         // Marks are refreshed only when the View menu opens, because a pane may have been closed
         // from its own tab since the last click.
         if (((LVModuleMenuEventArgs)e).Id == "View")
         {
            if (!(settingsPanel.IsHidden))
               this.SettingsMenuItem.Checked = true;
            else
               this.SettingsMenuItem.Checked = false;
            
            if (!(this.generalDoc.IsHidden))
               this.pamDiagMenuItem.Checked = true;
            else
               this.pamDiagMenuItem.Checked = false;
            
            if (!(this.generatorDoc.IsHidden))
               this.genDiagMenuItem.Checked = true;
            else
               this.genDiagMenuItem.Checked = false;
            
            if (!(this.receiverDoc.IsHidden))
               this.recevDiagMenuItem.Checked = true;
            else
               this.recevDiagMenuItem.Checked = false;
            
            if (!(this.connectionsDoc.IsHidden))
               this.conDiagMenuItem.Checked = true;
            else
               this.conDiagMenuItem.Checked = false;
         }         
         // The base handler runs for every menu, including View.
         base.OnMenuPopUp (sender, e);
      }

      /// <summary>
      /// Docking happens here, not in the constructor, so the panes are placed when the form loads.
      /// </summary>
      protected override void OnLoad(EventArgs e)
      {
         // The wait cursor covers the docking and fitting below.
         System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

         // The documents must be docked before settingsPanel is shown
         this.generalDoc.Show(this.mDockPanel);
         this.generatorDoc.Show(this.mDockPanel);
         this.receiverDoc.Show(this.mDockPanel);
         this.connectionsDoc.Show(this.mDockPanel);
         this.settingsPanel.Show(this.mDockPanel, WeifenLuo.WinFormsUI.Docking.DockState.DockRight);
         // The generator settings panel takes the top half, a proportion of 0.5, of the pane that
         // holds the settings panel, so that pane must already exist.
         this.generatorSettingsPanel.Show(this.settingsPanel.Pane, WeifenLuo.WinFormsUI.Docking.DockAlignment.Top, 0.5);

         // Fitting runs only after all the panes have been docked.
         this.generalDoc.AutoFitDrawingFirstTime();
         this.generatorDoc.AutoFitDrawingFirstTime();
         this.receiverDoc.AutoFitDrawingFirstTime();
         this.connectionsDoc.AutoFitDrawingFirstTime();

         // Makes the general diagram the active document, since the other documents were shown
         // after it.
         this.generalDoc.Activate();

         // The base Load runs last, after the panes are docked and fitted.
         base.OnLoad(e);
      }

   }//end of class PamModuleForm
}//end of namespace
