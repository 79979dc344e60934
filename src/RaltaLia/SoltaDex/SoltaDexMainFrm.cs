/*
 * Builds the main administration window. The constructor first makes sure the XML admin settings
 * exist: it migrates them from a legacy Settings.xml when that file is present, and throws when it
 * is not. It then shows a password dialog modally before any controls are built. Only when that
 * dialog returns OK does it create the controls, fill the left ListView menu with four icon items
 * and size the four content panels to sit right of it. Selecting a menu item hides every panel and
 * shows one. Items are matched by translated text, so LVLanguage_Translate keeps their texts tied
 * to the same keys.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using RaltaLia.Localization;
using RaltaLia.Windows.Forms;
using RaltaLia.Windows.GuiComponents;
using RaltaLia.RTM20;
using System.Reflection;
using System.Configuration.Assemblies;
using System.Resources;
using System.Threading;

namespace RaltaLia.SoltaDex
{
    public class SoltaDexMainFrm : LVForm, ITranslatableContainer
    {
        private System.ComponentModel.IContainer components;
        private ListViewItem mSelectItem;
        private ListViewItem mConfigItem;
        private ListViewItem mPswdItem;
        private ListViewItem mRTMTelnet;
        private LVRtmSelectionPanel mSelectPanel;
        private LVPswdDlg mPswdWindow;
        /// <summary>
        /// Passed both to the password dialog and to LVPswdDlg.CheckAppCD, and used as is.
        /// </summary>
        protected string cdKey = "85021";
        /// <summary>
        /// Set to true only by CheckXmlFile, when the user cancels the CD retry prompt; read
        /// through MustClose.
        /// </summary>
        private bool mClose;
        private ImageList menuIconList;
        private LVLanguagePropertyProvider mLanguageProvider;
        private ListView mLeftMenu;
        private LVRtmConfigPanel mConfigPanel;
        private Button mHelpBtn;
        private LVRtmPswdPanel mPswdPanel;
        private LVRtmResetRTMPanel mResetRTMPanel;
        private LVButton mQuitbtn;

        public SoltaDexMainFrm()
        {
            mClose = false;
            // Migration path: fresh settings nodes are created, then the default RTM and the
            // password are copied from the legacy file and the default model is set to "9431-10".
            // With neither file present the constructor throws, so no form is built.
            if (!GetXmlAdminSettings().FileExists())
            {
                string lSettingsFilename = "Settings.xml";
                if (File.Exists(lSettingsFilename))
                {
                    CreateXMLFile();
                    GetXmlAdminSettings().ChangeDefaultRTM(XmlAdminSettings.GetOldDefaultRtm(lSettingsFilename));
                    GetXmlAdminSettings().ChangePassword(XmlAdminSettings.GetOldPassword(lSettingsFilename));
                    GetXmlAdminSettings().ChangeDefaultRtmModel("9431-10");
                }
                else
                {
                    throw (new Exception(RaltaLia.SoltaDex.Resources.Translation.Strings.SettingsNotFound));
                }
            }
            // The dialog runs before InitializeComponent, so on any result but OK the designer
            // fields such as mLeftMenu and mConfigPanel stay null.
            mPswdWindow = new LVPswdDlg(cdKey, GetXmlAdminSettings().GetPassword());
            mPswdWindow.HelpNavigator = HelpNavigator.Topic;
            mPswdWindow.ShowInTaskbar = true;
            mPswdWindow.HelpNamespace = LVForm.GetProgramFilesX86Dir() + "\\Zallevia Didactic\\Helps\\RTMAdminCt0.chm";
            mPswdWindow.HelpKeyword = "Html\\Overview.htm";
            mPswdWindow.HelpFileName = "RTMAdminCt0.chm"; 


            DialogResult lResult = mPswdWindow.ShowDialog(this);

            // Abort with PasswordValid true resets the stored password, but lResult is still not
            // OK, so the form also skips its UI below and ends with DialogResult Cancel.
            if (lResult == DialogResult.Abort && AllowPasswordReset())
            {
                GetXmlAdminSettings().ResetPassword();
                MessageBox.Show(RaltaLia.SoltaDex.Resources.Translation.Strings.PasswordReset, RaltaLia.SoltaDex.Resources.Translation.Strings.PasswordResetTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

            if (lResult != DialogResult.OK)
            {
                this.DialogResult = DialogResult.Cancel;
            }

            if (lResult == DialogResult.OK)
            {
                // CheckXmlFile returns false only after the user cancels the CD prompt; the
                // process is then killed instead of returning from the constructor.
                if (!CheckXmlFile())
                    Process.GetCurrentProcess().Kill();

                InitializeComponent();

                mHelpProvider.HelpNamespace = LVForm.GetProgramFilesX86Dir() + "\\Zallevia Didactic\\Helps\\RTMAdminCt0.chm";
                HelpFileName = "RTMAdminCt0.chm";
                HelpKeyword = "Html\\Overview.htm";
                mHelpProvider.SetHelpKeyword(this, "Html\\Overview.htm");
                HelpNamespace = LVForm.GetProgramFilesX86Dir() + "\\Zallevia Didactic\\Helps\\RTMAdminCt0.chm";
                HelpNavigator = HelpNavigator.Topic;
                mHelpProvider.SetHelpNavigator(this, HelpNavigator.Topic);
                HelpString = "";
                mHelpProvider.SetHelpString(this, "");

                // Register this form's language property provider
                LVLanguage.LanguagePropertyProviderHashtable.Add(this, mLanguageProvider);

                // Created here rather than in InitializeComponent; the location and size set here
                // are replaced further down once the menu width is known.
                mSelectPanel = new LVRtmSelectionPanel();
                mSelectPanel.Location = new System.Drawing.Point(88, 0);
                mSelectPanel.Name = "mSelectPanel";
                mSelectPanel.Size = new System.Drawing.Size(376, 258);
                mSelectPanel.TabIndex = 2;
                this.Controls.Add(mSelectPanel);

                // Icons are added in the order 0 to 3, which matches the image indices given to
                // the four menu items below; reordering either breaks the pairing.
                Stream menuIcon1 = this.GetType().Assembly.GetManifestResourceStream("RaltaLia.SoltaDex.Resources.DefaultRTM.ico");// Associate datafile with a stream
                menuIconList.Images.Add(Image.FromStream(menuIcon1));
                menuIcon1 = this.GetType().Assembly.GetManifestResourceStream("RaltaLia.SoltaDex.Resources.RTMIPSettings.ico");// Associate datafile with a stream
                menuIconList.Images.Add(Image.FromStream(menuIcon1));
                menuIcon1 = this.GetType().Assembly.GetManifestResourceStream("RaltaLia.SoltaDex.Resources.Lock.ico");// Associate datafile with a stream
                menuIconList.Images.Add(Image.FromStream(menuIcon1));
                menuIcon1 = this.GetType().Assembly.GetManifestResourceStream("RaltaLia.SoltaDex.Resources.RTMTelnet.ico");// Associate datafile with a stream
                menuIconList.Images.Add(Image.FromStream(menuIcon1));


                mSelectItem = new ListViewItem(LVLanguage.GetText("LKEY_69", Assembly.GetExecutingAssembly()), 0);
                mConfigItem = new ListViewItem(LVLanguage.GetText("LKEY_70", Assembly.GetExecutingAssembly()), 1);
                mPswdItem = new ListViewItem(LVLanguage.GetText("LKEY_71", Assembly.GetExecutingAssembly()), 2);
                mRTMTelnet = new ListViewItem(LVLanguage.GetText("LKEY_72", Assembly.GetExecutingAssembly()), 3);

                // One column as wide as the list, so each item's text uses the full menu width.
                mLeftMenu.Columns.Add("Menu Column", mLeftMenu.Width, HorizontalAlignment.Center);
                mLeftMenu.Items.AddRange(new ListViewItem[] { mSelectItem, mConfigItem, mPswdItem, mRTMTelnet });
                mLeftMenu.LargeImageList = menuIconList;
                // Each panel fills the client area right of the menu; at the designer sizes, a
                // 680x399 client and a 119-wide menu give panels of 561x399.
                mSelectPanel.Location = new Point(mLeftMenu.Width, 0);
                mSelectPanel.Size = new Size(ClientSize.Width - mLeftMenu.Width, this.ClientSize.Height);

                mConfigPanel.Location = new Point(mLeftMenu.Width, 0);
                mConfigPanel.Size = new Size(ClientSize.Width - mLeftMenu.Width, this.ClientSize.Height);

                mResetRTMPanel.Location = new Point(mLeftMenu.Width, 0);
                mResetRTMPanel.Size = new Size(ClientSize.Width - mLeftMenu.Width, this.ClientSize.Height);

                mPswdPanel.Location = new Point(mLeftMenu.Width, 0);
                mPswdPanel.Size = new Size(ClientSize.Width - mLeftMenu.Width, this.ClientSize.Height);
                // Subscribed only after the four items exist, because the handler writes Items[0]
                // to Items[3] directly.
                LVLanguage.Translate += new System.EventHandler(LVLanguage_Translate);

                SetLanguage(Thread.CurrentThread.CurrentUICulture.Name);
            }
            // Runs on every path, including when the password dialog was refused.
            TopMost = true;
        }

        /// <summary>
        /// Returns the translation resource manager for this assembly, looked up through LVLanguage
        /// on each call.
        /// </summary>
        public System.Resources.ResourceManager GetRessMgr()
        {
            return LVLanguage.GetTranslateResManager(System.Reflection.Assembly.GetExecutingAssembly());
        }

        public bool MustClose
        {
            get
            {
                return mClose;
            }
        }

        /// <summary>
        /// Releases the components and shuts down the RTM wrapper
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs whether disposing is true or false, and also when InitializeComponent was never
            // called.
            RTM20Wrapper.Shutdown();
            base.Dispose(disposing);
        }


        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SoltaDexMainFrm));
            this.menuIconList = new System.Windows.Forms.ImageList(this.components);
            this.mLanguageProvider = new RaltaLia.Windows.Forms.LVLanguagePropertyProvider(this.components);
            this.mQuitbtn = new LVButton();
            this.mHelpBtn = new System.Windows.Forms.Button();
            this.mLeftMenu = new System.Windows.Forms.ListView();
            this.mConfigPanel = new LVRtmConfigPanel();
            this.mPswdPanel = new LVRtmPswdPanel();
            this.mResetRTMPanel = new LVRtmResetRTMPanel();
            this.SuspendLayout();
            // 
            // mHelpProvider
            // 
            this.mHelpProvider.HelpNamespace = LVForm.GetProgramFilesX86Dir() + "\\Zallevia Didactic\\Helps\\RTMAdminCt0.chm";
            // 
            // menuIconList
            // 
            this.menuIconList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.menuIconList.ImageSize = new System.Drawing.Size(32, 32);
            this.menuIconList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // mQuitbtn
            // 
            this.mQuitbtn.Location = new System.Drawing.Point(556, 361);
            this.mQuitbtn.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.mQuitbtn.Name = "mQuitbtn";
            this.mQuitbtn.Size = new System.Drawing.Size(91, 27);
            this.mQuitbtn.TabIndex = 4;
            this.mQuitbtn.Text = "Quit";
            this.mLanguageProvider.SetTranslationID(this.mQuitbtn, "LKEY_68");
            this.mQuitbtn.Click += new System.EventHandler(this.mQuitbtn_Click);
            // 
            // mHelpBtn
            // 
            this.mHelpBtn.Location = new System.Drawing.Point(440, 361);
            this.mHelpBtn.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.mHelpBtn.Name = "mHelpBtn";
            this.mHelpBtn.Size = new System.Drawing.Size(91, 27);
            this.mHelpBtn.TabIndex = 5;
            this.mHelpBtn.Text = "Help";
            this.mLanguageProvider.SetTranslationID(this.mHelpBtn, "LKEY_79");
            this.mHelpBtn.Click += new System.EventHandler(this.OnHelp);
            // 
            // mLeftMenu
            // 
            this.mLeftMenu.Alignment = System.Windows.Forms.ListViewAlignment.Left;
            this.mLeftMenu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.mLeftMenu.BackColor = System.Drawing.Color.Gainsboro;
            this.mLeftMenu.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mLeftMenu.Location = new System.Drawing.Point(0, 0);
            this.mLeftMenu.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.mLeftMenu.MultiSelect = false;
            this.mLeftMenu.Name = "mLeftMenu";
            this.mLeftMenu.Size = new System.Drawing.Size(119, 402);
            this.mLeftMenu.TabIndex = 0;
            this.mLeftMenu.UseCompatibleStateImageBehavior = false;
            this.mLeftMenu.SelectedIndexChanged += new System.EventHandler(this.mLeftMenu_SelectedIndexChanged);
            // 
            // mConfigPanel
            // 
            this.mConfigPanel.AutoSize = true;
            this.mConfigPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.mConfigPanel.Location = new System.Drawing.Point(144, 0);
            this.mConfigPanel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.mConfigPanel.Name = "mConfigPanel";
            this.mConfigPanel.Size = new System.Drawing.Size(481, 339);
            this.mConfigPanel.TabIndex = 1;
            // 
            // mPswdPanel
            // 
            this.mPswdPanel.AutoSize = true;
            this.mPswdPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.mPswdPanel.Location = new System.Drawing.Point(155, 9);
            this.mPswdPanel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.mPswdPanel.Name = "mPswdPanel";
            this.mPswdPanel.Size = new System.Drawing.Size(512, 326);
            this.mPswdPanel.TabIndex = 3;
            // 
            // mResetRTMPanel
            // 
            this.mResetRTMPanel.AutoSize = true;
            this.mResetRTMPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.mResetRTMPanel.Location = new System.Drawing.Point(144, 0);
            this.mResetRTMPanel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.mResetRTMPanel.Name = "mResetRTMPanel";
            this.mResetRTMPanel.Size = new System.Drawing.Size(512, 326);
            this.mResetRTMPanel.TabIndex = 1;
            // 
            // SoltaDexMainFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(680, 399);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
            this.Controls.Add(this.mHelpBtn);
            this.Controls.Add(this.mQuitbtn);
            this.Controls.Add(this.mLeftMenu);
            this.Controls.Add(this.mConfigPanel);
            this.Controls.Add(this.mResetRTMPanel);
            this.Controls.Add(this.mPswdPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpFileName = "RTMAdminCt0.chm";
            this.mHelpProvider.SetHelpKeyword(this, "Html\\Overview.htm");
            this.HelpKeyword = "Html\\Overview.htm";
            this.HelpNamespace = LVForm.GetProgramFilesX86Dir() + "\\Zallevia Didactic\\Helps\\RTMAdminCt0.chm";
            this.mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.HelpNavigator = System.Windows.Forms.HelpNavigator.Topic;
            this.mHelpProvider.SetHelpString(this, "");
            this.HelpString = "";
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.MaximizeBox = false;
            this.Name = "SoltaDexMainFrm";
            this.mHelpProvider.SetShowHelp(this, true);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SoltaDex";
            this.mLanguageProvider.SetTranslationID(this, "LKEY_47");
            this.Load += new System.EventHandler(this.SoltaDexMainFrm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// Called before each panel is shown, so at most one panel is visible after a menu
        /// selection.
        /// </summary>
        private void HidePanels()
        {
            mSelectPanel.Visible = false;
            mConfigPanel.Visible = false;
            mPswdPanel.Visible = false;
            mResetRTMPanel.Visible = false;
        }

        /// <summary>
        /// Reads the dialog's PasswordValid flag after ShowDialog returned Abort; the reset is only
        /// done when it is true.
        /// </summary>
        private bool AllowPasswordReset()
        {
            return (mPswdWindow.PasswordValid);
        }

        /// <summary>
        /// Returns true at once when the settings file exists. Otherwise Retry checks the CD again
        /// and Cancel sets mClose, which ends the loop. On success it creates the settings and
        /// shows a warning. The result is false only when the user cancelled.
        /// </summary>
        private bool CheckXmlFile()
        {
            if (!GetXmlAdminSettings().FileExists())
            {
                string lMsgStr, lCapStr;

                bool lValidCd = LVPswdDlg.CheckAppCD(cdKey);

                while (!lValidCd && !mClose)
                {
                    // Message
                    lMsgStr = LVLanguage.GetText("LKEY_12", Assembly.GetExecutingAssembly());
                    // Title
                    lCapStr = LVLanguage.GetText("LKEY_13", Assembly.GetExecutingAssembly());
                    DialogResult lRetryCancel = MessageBox.Show(this, lMsgStr, lCapStr, MessageBoxButtons.RetryCancel, MessageBoxIcon.Error);
                    if (lRetryCancel == DialogResult.Cancel)
                        mClose = true;

                    if (lRetryCancel == DialogResult.Retry)
                    {
                        lValidCd = LVPswdDlg.CheckAppCD(cdKey);
                    }
                }

                if (lValidCd && !mClose)
                {
                    CreateXMLFile();
                    // Message
                    lMsgStr = LVLanguage.GetText("LKEY_14", Assembly.GetExecutingAssembly());
                    // Title
                    lCapStr = LVLanguage.GetText("LKEY_15", Assembly.GetExecutingAssembly());
                    MessageBox.Show(this, lMsgStr, lCapStr, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                return !mClose;
            }
            return true;
        }

        /// <summary>
        /// Returns true without prompting when the selection panel reports it is validated;
        /// otherwise only a Yes answer to the warning returns true.
        /// </summary>
        private bool IsRTMSelectionValidated()
        {
            string lMessageStr = LVLanguage.GetText("RTMSelectionQuitConfirm", Assembly.GetExecutingAssembly());
            string lCaptionStr = LVLanguage.GetText("RTMSelectionQuitConfirmCaption", Assembly.GetExecutingAssembly());
            return (mSelectPanel.IsValidated() || (MessageBox.Show(this, lMessageStr, lCaptionStr, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes));
        }

        /// <summary>
        /// The root Settings node is created first so that the Password and RtmAddress nodes can be
        /// attached under it; RtmAddress then starts as an empty Value.
        /// </summary>
        private void CreateXMLFile()
        {
            GetXmlAdminSettings().CreateNode("", "Settings", null);
            GetXmlAdminSettings().CreateNode("Settings", "Password", new string[] { "Value" });
            GetXmlAdminSettings().CreateNode("Settings", "RtmAddress", new string[] { "Value" });

            GetXmlAdminSettings().ResetPassword();
            GetXmlAdminSettings().ChangeAttribute("Settings", "RtmAddress", "Value", "");
        }

        /// <summary>
        /// Fetches the shared settings object from the application instance on every call, so all
        /// methods here work on the same settings.
        /// </summary>
        private XmlAdminSettings GetXmlAdminSettings()
        {
            return (XmlAdminSettings)(LVApp.GetApp(typeof(SoltaDex)).GetXMLAdminSettings());
        }

        /// <summary>
        /// Deselecting also raises this event with no selected indices; nothing changes then, so
        /// the last panel stays visible. If two keys translate to the same text, the first matching
        /// branch wins.
        /// </summary>
        private void mLeftMenu_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (mLeftMenu.SelectedIndices.Count > 0)
            {
                if (mLeftMenu.SelectedItems[0].Text == LVLanguage.GetText("LKEY_69", Assembly.GetExecutingAssembly()))
                {
                    HidePanels();
                    mSelectPanel.Visible = true;
                }
                else if (mLeftMenu.SelectedItems[0].Text == LVLanguage.GetText("LKEY_70", Assembly.GetExecutingAssembly()))
                {
                    HidePanels();
                    mConfigPanel.Visible = true;
                }
                else if (mLeftMenu.SelectedItems[0].Text == LVLanguage.GetText("LKEY_71", Assembly.GetExecutingAssembly()))
                {
                    HidePanels();
                    mPswdPanel.Visible = true;
                }
                else if (mLeftMenu.SelectedItems[0].Text == LVLanguage.GetText("LKEY_72", Assembly.GetExecutingAssembly()))
                {
                    HidePanels();
                    mResetRTMPanel.Visible = true;
                }
            }
        }

        private void SoltaDexMainFrm_Resize(object sender, System.EventArgs e)
        {
            mPswdPanel.Size = new System.Drawing.Size(ClientSize.Width - mLeftMenu.Width, this.ClientSize.Height);
            mConfigPanel.Size = new System.Drawing.Size(ClientSize.Width - mLeftMenu.Width, this.ClientSize.Height);
            mSelectPanel.Size = new System.Drawing.Size(ClientSize.Width - mLeftMenu.Width, this.ClientSize.Height);
            mResetRTMPanel.Size = new System.Drawing.Size(ClientSize.Width - mLeftMenu.Width, this.ClientSize.Height);
        }

        /// <summary>
        /// Setting Cancel keeps the form open; this applies to both the Quit button and the
        /// window's close box.
        /// </summary>
        private void OnFormClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!IsRTMSelectionValidated())
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Goes through Close, so OnFormClosing can still cancel the quit.
        /// </summary>
        private void mQuitbtn_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Indices 0 to 3 follow the AddRange order in the constructor and reuse the same keys that
        /// mLeftMenu_SelectedIndexChanged compares against.
        /// </summary>
        private void LVLanguage_Translate(object sender, System.EventArgs e)
        {
            mQuitbtn.Text = LVLanguage.GetText(mLanguageProvider.GetTranslationID(mQuitbtn), Assembly.GetExecutingAssembly());
            mHelpBtn.Text = LVLanguage.GetText(mLanguageProvider.GetTranslationID(mHelpBtn), Assembly.GetExecutingAssembly());
            mLeftMenu.Items[0].Text = LVLanguage.GetText("LKEY_69", Assembly.GetExecutingAssembly());
            mLeftMenu.Items[1].Text = LVLanguage.GetText("LKEY_70", Assembly.GetExecutingAssembly());
            mLeftMenu.Items[2].Text = LVLanguage.GetText("LKEY_71", Assembly.GetExecutingAssembly());
            mLeftMenu.Items[3].Text = LVLanguage.GetText("LKEY_72", Assembly.GetExecutingAssembly());
        }

        /// <summary>
        /// Selecting item 1 raises SelectedIndexChanged, so the configuration panel is the one
        /// shown at startup.
        /// </summary>
        private void SoltaDexMainFrm_Load(object sender, System.EventArgs e)
        {
            mLeftMenu.Items[1].Focused = true;
            mLeftMenu.Items[1].Selected = true;
        }

        /// <summary>
        /// Opens the help namespace with the Topic navigator but no keyword, unlike the form's F1
        /// help, which is set to Html\Overview.htm.
        /// </summary>
        private void OnHelp(object sender, System.EventArgs e)
        {
            Help.ShowHelp(this, mHelpProvider.HelpNamespace, HelpNavigator.Topic);
        }
    }
}
