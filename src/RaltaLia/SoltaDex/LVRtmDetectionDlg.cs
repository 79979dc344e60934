/*
 * Shows a dialog that finds devices over two detection routes and lists each one as an
 * RtmListElement pairing an IP string with a second string. Detection runs synchronously, with a
 * message popup, whenever the form becomes visible after creation and whenever Refresh is clicked.
 * Select passes the chosen element to the panel given through OwnerPanel, which must be an
 * LVRtmSelectionPanel. Select, Cancel and closing all empty the list and disable Select, so the
 * next showing rebuilds the list from scratch. Owner must be set before the form is shown, because
 * every visibility change centres the dialog over it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RaltaLia.SignalMaster;
using RaltaLia.Localization;
using RaltaLia.SignalMaster.DataStructure;
using RaltaLia.SignalMaster.Exceptions;
using RaltaLia.Windows.Forms;
using RaltaLia.RTM20;
using System.Collections;
using System.Net.Sockets;
using System.Text;

namespace RaltaLia.SoltaDex
{
	/// <summary>
	/// Summary description for LVRtmDetectionDlg.
	/// </summary>
	public class LVRtmDetectionDlg : LVForm, ITranslatableContainer
	{
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Holds RtmListElement items; DetectRTM only appends to it, so every path that ends a
        /// showing empties it first.
        /// </summary>
        private ListBox mRtmList;
        private LVButton mSelectBtn;
        private LVButton mCancelBtn;
        private LVButton mRefreshBtn;
        private LVLanguagePropertyProvider mLanguageProvider;
        /// <summary>
        /// Cast to LVRtmSelectionPanel when Select is clicked, so it must be set to one before
        /// then.
        /// </summary>
        private UserControl mOwnerPanel;

        public LVRtmDetectionDlg()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            //
            //Help support------------------------------------------------------------------
			mHelpProvider.HelpNamespace = LVForm.GetProgramFilesX86Dir() + "\\Zallevia Didactic\\Helps\\RTMAdminCt0.chm";
            HelpFileName = "RTMAdminCt0.chm";
            HelpKeyword = "Html\\Default RTM Selection.htm";
			mHelpProvider.SetHelpKeyword(this, "Html\\Default RTM Selection.htm");
			HelpNamespace = LVForm.GetProgramFilesX86Dir() + "\\Zallevia Didactic\\Helps\\RTMAdminCt0.chm";
			HelpNavigator = System.Windows.Forms.HelpNavigator.Topic;
			mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            //-----------------------------------------------------------------------------------------

            //================================================================
            //Translation support
            //================================================================
            LVLanguage.LanguagePropertyProviderHashtable.Add(this, this.mLanguageProvider);
            // Runs after the provider is registered above and passes the current UI culture name,
            // such as "fr-FR".
            SetLanguage(System.Threading.Thread.CurrentThread.CurrentUICulture.Name);
            //================================================================
        }

        public System.Resources.ResourceManager GetRessMgr()
        {
            return LVLanguage.GetTranslateResManager(System.Reflection.Assembly.GetExecutingAssembly());
        }
		#region Variables

            /// <summary>
            /// Write-only: the dialog stores the panel but never hands it back.
            /// </summary>
            public UserControl OwnerPanel
            {
                set { mOwnerPanel = value; }
            }

		#endregion

        #region Objects
        #endregion
        #region Methods
                
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Empties the list and disables Select, so a later showing starts clean before
        /// VisibleChanged detects again.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            mRtmList.Items.Clear();           
            mSelectBtn.Enabled = false;
            base.OnFormClosing (e);
        }
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			this.mRtmList = new System.Windows.Forms.ListBox();
			this.mSelectBtn = new RaltaLia.Windows.Forms.LVButton();
			this.mCancelBtn = new RaltaLia.Windows.Forms.LVButton();
			this.mRefreshBtn = new RaltaLia.Windows.Forms.LVButton();
			this.mLanguageProvider = new RaltaLia.Windows.Forms.LVLanguagePropertyProvider(this.components);
			this.SuspendLayout();
			this.mHelpProvider.HelpNamespace = LVForm.GetProgramFilesX86Dir() + "\\Zallevia Didactic\\Helps\\RTMAdminCt0.chm";
			//
			// mRtmList
			//
			this.mRtmList.Location = new System.Drawing.Point(8, 7);
			this.mRtmList.Margin = new System.Windows.Forms.Padding(2);
			this.mRtmList.Name = "mRtmList";
			this.mRtmList.Size = new System.Drawing.Size(194, 173);
			this.mRtmList.TabIndex = 0;
			this.mRtmList.SelectedIndexChanged += new System.EventHandler(this.mRtmList_SelectedIndexChanged);
			//
			// mSelectBtn
			//
			this.mSelectBtn.Enabled = false;
			this.mSelectBtn.Location = new System.Drawing.Point(208, 15);
			this.mSelectBtn.Margin = new System.Windows.Forms.Padding(2);
			this.mSelectBtn.Name = "mSelectBtn";
			this.mSelectBtn.Size = new System.Drawing.Size(79, 24);
			this.mSelectBtn.TabIndex = 1;
			this.mSelectBtn.Text = "Select";
			this.mLanguageProvider.SetTranslationID(this.mSelectBtn, "LKEY_54");
			this.mSelectBtn.Click += new System.EventHandler(this.mSelectBtn_Click);
			//
			// mCancelBtn
			//
			this.mCancelBtn.Location = new System.Drawing.Point(208, 75);
			this.mCancelBtn.Margin = new System.Windows.Forms.Padding(2);
			this.mCancelBtn.Name = "mCancelBtn";
			this.mCancelBtn.Size = new System.Drawing.Size(79, 24);
			this.mCancelBtn.TabIndex = 3;
			this.mCancelBtn.Text = "Cancel";
			this.mLanguageProvider.SetTranslationID(this.mCancelBtn, "LKEY_55");
			this.mCancelBtn.Click += new System.EventHandler(this.mCancelBtn_Click);
			//
			// mRefreshBtn
			//
			this.mRefreshBtn.Location = new System.Drawing.Point(208, 45);
			this.mRefreshBtn.Margin = new System.Windows.Forms.Padding(2);
			this.mRefreshBtn.Name = "mRefreshBtn";
			this.mRefreshBtn.Size = new System.Drawing.Size(79, 24);
			this.mRefreshBtn.TabIndex = 2;
			this.mRefreshBtn.Text = "Refresh";
			this.mLanguageProvider.SetTranslationID(this.mRefreshBtn, "LKEY_56");
			this.mRefreshBtn.Click += new System.EventHandler(this.mRefreshBtn_Click);
			//
			// LVRtmDetectionDlg
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ClientSize = new System.Drawing.Size(268, 202);
			this.Controls.Add(this.mCancelBtn);
			this.Controls.Add(this.mSelectBtn);
			this.Controls.Add(this.mRefreshBtn);
			this.Controls.Add(this.mRtmList);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.HelpFileName = "RTMAdminCt0.chm";
			this.mHelpProvider.SetHelpKeyword(this, "Html\\Default RTM Selection.htm");
			this.HelpKeyword = "Html\\Default RTM Selection.htm";
			this.HelpNamespace = LVForm.GetProgramFilesX86Dir() + "\\Zallevia Didactic\\Helps\\RTMAdminCt0.chm";
			this.mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.HelpNavigator = System.Windows.Forms.HelpNavigator.Topic;
			this.Margin = new System.Windows.Forms.Padding(2);
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(304, 240);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(304, 240);
			this.Name = "LVRtmDetectionDlg";
			this.mHelpProvider.SetShowHelp(this, true);
			this.ShowInTaskbar = false;
			this.Text = "Detected RTMs";
			this.mLanguageProvider.SetTranslationID(this, "LKEY_57");
			this.VisibleChanged += new System.EventHandler(this.LVRtmDetectionDlg_VisibleChanged);
			this.ResumeLayout(false);
		}
        /// <summary>
        /// The older detection runs first, so its entries come before those of the second route;
        /// the list is not cleared here.
        /// </summary>
        public void DetectRTM()
        {
            DetectRTM10();
            DetectRTM_20_30();
        }
        private void DetectRTM10()
        {
            int detectedRTM = 0;
            // Sets both the array length and the capacity passed to Detect; the count Detect
            // returns bounds the loop below.
            int maxRtms = 25;

            // connection to the server.
            DrariTor sigmaster = DrariTor.CreateInstance();

            // For SignalMaster
            LVSMTransport transportObj;
            LVSMTransport[] transportArray = new LVSMTransport[maxRtms];

            // creates a transport object
            transportObj = new LVSMTransport();
            // sets the type of transport
            transportObj.SetType(LVSMTransport.TransportType.ETHERNET);
            // Sets the timeout delay
            transportObj.SetConnectionTimeOut(1000);

            byte[] netAddress = new byte[] { 0xFF, 0xFF, 0xFF, 0x00 };

            netAddress[netAddress.Length - 1] = 0xFF;

            // This is the old RTM network detection.
            
            try
            {
                // If Detect throws, the exception is only written to the console and detectedRTM
                // stays 0, so no entries are added.
                detectedRTM = DrariTor.Detect(transportObj, transportArray, maxRtms);
            }
            catch (LVSMException e)
            {
                // manage your error
                Console.Write("\t ### Exception : " + e.Message + "\n \n");
            }


            string ip;
            for (int i = 0; i < detectedRTM; i++)
            {
                // Only Ethernet transports carry a usable IP address, so entries of any other
                // kind are skipped.
                if ((transportArray[i] != null) && ((LVSMTransport.TransportType)transportArray[i].GetType() == LVSMTransport.TransportType.ETHERNET))
                {
                    ip = SoltaDex.GetIpFromByteArray(transportArray[i].GetHisIPAdd());
                    // Every entry from this route gets the same fixed second string.
                    mRtmList.Items.Add(new RtmListElement(ip, "9431-10"));
                }
            }
        }
        private void DetectRTM_20_30()
        {
            ArrayList rtmArray = new ArrayList();
            RtmDetectInfo rtmInfo = new RtmDetectInfo();

            try
            {
                // If detection throws, rtmArray stays the empty list created above and the loop
                // adds nothing.
                rtmArray = RTM20Wrapper.DetectEthernet();
            }
            catch (Exception e)
            {
                // manage your error
                Console.Write("\t ### Exception : " + e.Message + "\n \n");
            }

            string ip;
            for (int i = 0; i < rtmArray.Count; i++)
            {
                ip = new System.Net.IPAddress(BitConverter.GetBytes(((RtmDetectInfo)rtmArray[i]).rtmIpAddress)).ToString();
                byte[] address = new byte[4];
                // Capping the split at address.Length (4) keeps the loop inside the array, and
                // each part is turned back into one byte.
                string[] ipArr = ip.Split(new char[] { '.' }, address.Length);
                for (int j = 0; j < ipArr.Length; j++)
                {
                    address[j] = Convert.ToByte(ipArr[j]);
                }

                string subnetAddress;
                // The string QuickConnect returns for these four bytes becomes the element's
                // second field.
                subnetAddress = RTM20Wrapper.QuickConnect(address);

                mRtmList.Items.Add(new RtmListElement(ip, subnetAddress));
            }
        }
        /// <summary>
        /// SelectedItem is set here because Select is enabled only while an index is selected; Hide
        /// keeps the instance so it can be shown again.
        /// </summary>
        private void mSelectBtn_Click(object sender, System.EventArgs e)
        {
            ((LVRtmSelectionPanel)mOwnerPanel).DefaultRtmIP = (RtmListElement)mRtmList.SelectedItem;
            mRtmList.Items.Clear();
            mSelectBtn.Enabled = false;
            DialogResult = DialogResult.OK;
            this.Hide();
        }

        private void mCancelBtn_Click(object sender, System.EventArgs e)
        {
            mRtmList.Items.Clear();
            mSelectBtn.Enabled = false;
            DialogResult = DialogResult.Cancel;
            this.Hide();
        }

        private void mRtmList_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Enables Select only while an item is selected; clearing the list elsewhere disables it
            // again explicitly.
            mSelectBtn.Enabled = mRtmList.SelectedIndex >= 0;
        }

        /// <summary>
        /// Detection blocks the UI thread while the popup is open, and the popup is closed once it
        /// returns.
        /// </summary>
        private void mRefreshBtn_Click(object sender, System.EventArgs e)
        {
            mRtmList.Items.Clear();
            mSelectBtn.Enabled = false;
            LVMessagePopper.Show(LVLanguage.GetText("LKEY_25", System.Reflection.Assembly.GetExecutingAssembly()));
            DetectRTM();
            LVMessagePopper.Close();
        }
        private void LVRtmDetectionDlg_VisibleChanged(object sender, EventArgs e)
        {
            // Centres the dialog on Owner. For example, an owner at (100,100) that is 600x400,
            // with the dialog at 304x240, gives (100+300-152, 100+200-120) = (248,180).
            DesktopLocation = new Point(Owner.DesktopLocation.X + Owner.Width / 2 - Width / 2,
                                        Owner.DesktopLocation.Y + Owner.Height / 2 - Height / 2);

            // Hiding also raises this event; the check limits detection to a visible,
            // already-created form, so hiding only re-centres.
            if ((Visible) && Created)
            {
                LVMessagePopper.Show(LVLanguage.GetText("LKEY_25", System.Reflection.Assembly.GetExecutingAssembly()));
                DetectRTM();
                LVMessagePopper.Close();
            }
        }
        #endregion
        #endregion
    }
}
