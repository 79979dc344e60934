namespace RaltaLia.SoltaDex
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Resources;
	using System.Windows.Forms;

	using RaltaLia.Windows.Forms;
	using RaltaLia.Localization;
	using System.Threading;

	/// <summary>
	/// Window for importing a computer's IP settings
	/// </summary>
	public class LVNetworkInfoWindow : RaltaLia.Windows.Forms.LVForm, RaltaLia.Localization.ITranslatableContainer
	{
		#region Designer-Generated Variables

		private System.ComponentModel.IContainer components = null;
		private RaltaLia.Windows.Forms.LVGroupBox mAdaptBox;
		private System.Windows.Forms.ListBox mAdaptersBox;
		private RaltaLia.Windows.Forms.LVLabel mAddressLbl;
		private RaltaLia.Windows.Forms.LVLabel mMaskLbl;
		private RaltaLia.Windows.Forms.LVTextBox mAddressTb;
		private RaltaLia.Windows.Forms.LVTextBox mMaskTb;
		private RaltaLia.Windows.Forms.LVButton mImportBtn;
		private RaltaLia.Windows.Forms.LVButton mCloseBtn;

		#endregion

		#region Non-Designer Variables

		/// <summary>
		/// IP Address picked by the user
		/// </summary>
		private String mIpAddress;

		/// <summary>
		/// Subnet mask picked by the user
		/// </summary>
		private String mSubnetMask;

		/// <summary>
		/// List of the network adapters' TCP/IP settings
		/// </summary>
		private ArrayList mAdaptersList;

		/// <summary>
		/// RTM Admin Panel on which this window was called
		/// </summary>
		private LVRtmConfigPanel mParent;

		/// <summary>
		/// First IP found in the network adapters list
		/// </summary>
		private String mDefaultIP;

		/// <summary>
		/// Language provider.
		/// </summary>
		private RaltaLia.Windows.Forms.LVLanguagePropertyProvider mLanguageProvider;

		/// <summary>
		/// First subnet mask found in the network adapters list
		/// </summary>
		private String mDefaultMask;
		#endregion

		/// <summary>
		/// Constructor
		/// </summary>
		public LVNetworkInfoWindow(Control parentControl)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			//* LV-BEGIN Localization

			// If local help file
			this.mHelpProvider.HelpNamespace = RaltaLia.Windows.Forms.LVForm.GetProgramFilesX86Dir() + "\\Zallevia Didactic\\Helps\\RTMAdminCt0.chm";
			// Case Web
			this.HelpFileName = "RTMAdmin0.chm";
			// The web help settings here overwrite the local-help values the designer set in
			// InitializeComponent, so the help file in use is RTMAdmin0.chm, not RTMAdminCt0.chm.
			this.HelpKeyword = "Html\\RTM IP Address.htm";
			this.mHelpProvider.SetHelpKeyword(this, "Html\\RTM IP Address.htm");
			this.HelpNamespace = RaltaLia.Windows.Forms.LVForm.GetProgramFilesX86Dir() + "\\Zallevia Didactic\\Helps\\RTMAdmin0.chm";
			this.HelpNavigator = HelpNavigator.Topic;
			this.mHelpProvider.SetHelpNavigator(this, HelpNavigator.Topic);

			// Create resource manager
			LVLanguage.LanguagePropertyProviderHashtable.Add( this , mLanguageProvider );
			// Look-up parent col
			mParent = (LVRtmConfigPanel)(parentControl);
			//*/LV-END Localization

			mAdaptersList = new ArrayList();
			// Runs before SetLanguage, so the adapter descriptions in the list box are the raw
			// values returned by GetTCPIPSettings and are not translated.
			UpdateNetworkAdapters();

			//* LV-BEGIN Localization
			// Set language
			SetLanguage( System.Threading.Thread.CurrentThread.CurrentUICulture.Name );
			//*/LV-END Localization
		}
		#region Implementation of ITranslatableContainer

		/// <summary>
		/// Returns the resource manager for this object
		/// </summary>
		public ResourceManager GetRessMgr()
		{
			return LVLanguage.GetTranslateResManager( System.Reflection.Assembly.GetExecutingAssembly() );
		}
		#endregion

		#region Accessors

		/// <summary>
		/// IP Address picked by the user
		/// </summary>
		public String IpAddress
		{
			get
			{
				return mIpAddress;
			}
			set
			{
				mIpAddress = value;
			}
		}

		/// <summary>
		/// Subnet mask picked by the user
		/// </summary>
		public String SubnetMask
		{
			get
			{
				return mSubnetMask;
			}
			set
			{
				mSubnetMask = value;
			}
		}

		/// <summary>
		/// First IP found in the network adapters list
		/// </summary>
		public String DefaultIP
		{
			get
			{
				return mDefaultIP;
			}
		}

		/// <summary>
		/// First subnet mask found in the network adapters list
		/// </summary>
		public String DefaultSubnetMask
		{
			get
			{
				return mDefaultMask;
			}
		}

		/// <summary>
		/// Returns the TCPIP settings available on the local PC
		/// </summary>
		public TcpAdapter[] TcpAdapters
		{
			get
			{
				// Queries the adapters again on every read, so the result can differ from the list
				// shown in the dialog.
				ArrayList tcpipSettings = RaltaLia.Net.Info.NetworkConfiguration.GetTCPIPSettings();
				ArrayList tcpAdapters = new ArrayList();

				for(int i = 0; i < tcpipSettings.Count; i++)
				{
					RaltaLia.Net.Info.NetworkConfiguration.AdapterTCPIPSettings adapter = (RaltaLia.Net.Info.NetworkConfiguration.AdapterTCPIPSettings)tcpipSettings[i];
					// Only the first IP and mask of each adapter are kept; an adapter with an
					// empty Ips or SubnetMasks array is skipped.
					if(adapter.Ips.Length > 0 && adapter.SubnetMasks.Length > 0)
						tcpAdapters.Add( new TcpAdapter( adapter.Ips[0].ToString(), adapter.SubnetMasks[0].ToString() ) );
				}
				return (TcpAdapter[])tcpAdapters.ToArray(typeof(TcpAdapter));
			}
		}
		#endregion

		/// <summary>
		/// Clean up any resources being used.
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

		#region Designer-Generated Code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.mAdaptBox = new RaltaLia.Windows.Forms.LVGroupBox();
			this.mMaskTb = new RaltaLia.Windows.Forms.LVTextBox();
			this.mAddressTb = new RaltaLia.Windows.Forms.LVTextBox();
			this.mMaskLbl = new RaltaLia.Windows.Forms.LVLabel();
			this.mAddressLbl = new RaltaLia.Windows.Forms.LVLabel();
			this.mAdaptersBox = new System.Windows.Forms.ListBox();
			this.mImportBtn = new RaltaLia.Windows.Forms.LVButton();
			this.mCloseBtn = new RaltaLia.Windows.Forms.LVButton();
			this.mLanguageProvider = new RaltaLia.Windows.Forms.LVLanguagePropertyProvider(this.components);
			this.mAdaptBox.SuspendLayout();
			this.SuspendLayout();
			//
			// mAdaptBox
			//
			this.mHelpProvider.HelpNamespace = RaltaLia.Windows.Forms.LVForm.GetProgramFilesX86Dir() + "\\Zallevia Didactic\\Helps\\RTMAdminCt0.chm";
			this.mAdaptBox.AutoSize = true;
			this.mAdaptBox.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.mAdaptBox.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.mMaskTb,
																					this.mAddressTb,
																					this.mMaskLbl,
																					this.mAddressLbl,
																					this.mAdaptersBox});
			this.mAdaptBox.Location = new System.Drawing.Point(8, 8);
			this.mAdaptBox.Name = "mAdaptBox";
			this.mAdaptBox.Size = new System.Drawing.Size(262, 234);
			this.mAdaptBox.TabIndex = 0;
			this.mAdaptBox.TabStop = false;
			this.mAdaptBox.Text = "Network adapters and IP settings";
			this.mLanguageProvider.SetTranslationID(this.mAdaptBox, "LKEY_37");
			//
			// mMaskTb
			//
			this.mMaskTb.Location = new System.Drawing.Point(112, 176);
			this.mMaskTb.Name = "mMaskTb";
			this.mMaskTb.ReadOnly = true;
			this.mMaskTb.Size = new System.Drawing.Size(144, 20);
			this.mMaskTb.TabIndex = 4;
			//
			// mAddressTb
			//
			this.mAddressTb.Location = new System.Drawing.Point(112, 136);
			this.mAddressTb.Name = "mAddressTb";
			this.mAddressTb.ReadOnly = true;
			this.mAddressTb.Size = new System.Drawing.Size(144, 20);
			this.mAddressTb.TabIndex = 3;
			//
			// mMaskLbl
			//
			this.mMaskLbl.Location = new System.Drawing.Point(16, 176);
			this.mMaskLbl.Name = "mMaskLbl";
			this.mMaskLbl.Size = new System.Drawing.Size(80, 42);
			this.mMaskLbl.TabIndex = 2;
			this.mMaskLbl.Text = "Subnet Mask :";
			this.mLanguageProvider.SetTranslationID(this.mMaskLbl, "LKEY_38");
			//
			// mAddressLbl
			//
			this.mAddressLbl.Location = new System.Drawing.Point(16, 136);
			this.mAddressLbl.Name = "mAddressLbl";
			this.mAddressLbl.Size = new System.Drawing.Size(72, 24);
			this.mAddressLbl.TabIndex = 1;
			this.mAddressLbl.Text = "IP Address :";
			this.mLanguageProvider.SetTranslationID(this.mAddressLbl, "LKEY_39");
			this.mAddressLbl.Click += new System.EventHandler(this.mAddressLbl_Click);
			//
			// mAdaptersBox
			//
			this.mAdaptersBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.mAdaptersBox.Location = new System.Drawing.Point(16, 24);
			this.mAdaptersBox.Name = "mAdaptersBox";
			this.mAdaptersBox.Size = new System.Drawing.Size(240, 41);
			this.mAdaptersBox.TabIndex = 0;
			this.mAdaptersBox.SelectedIndexChanged += new System.EventHandler(this.mAdaptersBox_SelectedIndexChanged);
			//
			// mImportBtn
			//
			this.mImportBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.mImportBtn.Enabled = false;
			this.mImportBtn.Location = new System.Drawing.Point(24, 235);
			this.mImportBtn.Name = "mImportBtn";
			this.mImportBtn.Size = new System.Drawing.Size(75, 23);
			this.mImportBtn.TabIndex = 1;
			this.mImportBtn.Text = "Import";
			this.mLanguageProvider.SetTranslationID(this.mImportBtn, "LKEY_40");
			this.mImportBtn.Click += new System.EventHandler(this.mImportBtn_Click);
			//
			// mCloseBtn
			//
			this.mCloseBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.mCloseBtn.Location = new System.Drawing.Point(168, 235);
			this.mCloseBtn.Name = "mCloseBtn";
			this.mCloseBtn.Size = new System.Drawing.Size(75, 23);
			this.mCloseBtn.TabIndex = 2;
			this.mCloseBtn.Text = "Close";
			this.mLanguageProvider.SetTranslationID(this.mCloseBtn, "LKEY_41");
			this.mCloseBtn.Click += new System.EventHandler(this.mCloseBtn_Click);
			//
			// LVNetworkInfoWindow
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.mCloseBtn;
			this.ClientSize = new System.Drawing.Size(288, 273);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.mCloseBtn,
																		  this.mImportBtn,
																		  this.mAdaptBox});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.HelpFileName = "RTMAdminCt0.chm";
			this.mHelpProvider.SetHelpKeyword(this, "Html\\RTM IP Address.htm");
			this.HelpKeyword = "Html\\RTM IP Address.htm";
			this.HelpNamespace = RaltaLia.Windows.Forms.LVForm.GetProgramFilesX86Dir() + "\\Zallevia Didactic\\Helps\\RTMAdminCt0.chm";
			this.mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.HelpNavigator = System.Windows.Forms.HelpNavigator.Topic;
			this.mHelpProvider.SetHelpString(this, "");
			this.HelpString = "";
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LVNetworkInfoWindow";
			this.mHelpProvider.SetShowHelp(this, true);
			this.ShowInTaskbar = false;
			this.Text = "LVNetworkInfoWindow";
			this.mLanguageProvider.SetTranslationID(this, "LKEY_42");
			this.VisibleChanged += new System.EventHandler(this.LVNetworkInfoWindow_VisibleChanged);
			this.mAdaptBox.ResumeLayout(false);
			this.mAdaptBox.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#region Utilities

		/// <summary>
		/// Calls a method in a class getting the network configuration to put the network card's 
		/// configurations in a list
		/// </summary>
		private void UpdateNetworkAdapters()
		{
			// Empty the list.
			mAdaptersBox.Items.Clear();

			// Replaces the empty ArrayList created in the constructor; the list box items and this
			// list share indexes, as long as both are filled from the same call.
			mAdaptersList = RaltaLia.Net.Info.NetworkConfiguration.GetTCPIPSettings();
			
			// DefaultIP and DefaultSubnetMask stay null when no adapter is found or the first
			// adapter has no address or mask.
			if(mAdaptersList.Count > 0)
			{
				if(((RaltaLia.Net.Info.NetworkConfiguration.AdapterTCPIPSettings)mAdaptersList[0]).Ips.Length > 0)
				{
					mDefaultIP = ((RaltaLia.Net.Info.NetworkConfiguration.AdapterTCPIPSettings)mAdaptersList[0]).Ips[0].ToString();
				}
				if(((RaltaLia.Net.Info.NetworkConfiguration.AdapterTCPIPSettings)mAdaptersList[0]).SubnetMasks.Length > 0)
				{
					mDefaultMask = ((RaltaLia.Net.Info.NetworkConfiguration.AdapterTCPIPSettings)mAdaptersList[0]).SubnetMasks[0].ToString();
				}
			}

			// Update network adapters box
			for(int i = 0; i < mAdaptersList.Count; i++)
			{	
				mAdaptersBox.Items.Add(((RaltaLia.Net.Info.NetworkConfiguration.AdapterTCPIPSettings)mAdaptersList[i]).Description);
			}
		}
		#endregion

		#region Events

		/// <summary>
		/// Method called when the IMPORT button is pushed, updates the two parent textboxes
		/// </summary>
		private void mImportBtn_Click(object sender, System.EventArgs e)
		{
			// Update only if we have an ip selected
			if(mAddressTb.Text != "")
			{
				// The mask is passed as shown, even if it is empty while the address is not.
				mParent.UpdateAddr(mAddressTb.Text, mMaskTb.Text);
			}
			// Clearing the selection raises SelectedIndexChanged, which enables Import again and
			// empties both text boxes; Import is then disabled on the next line.
			mAdaptersBox.ClearSelected();
			mImportBtn.Enabled = false;
			Hide();
		}

		/// <summary>
		/// Cancels the window call at click
		/// </summary>
		private void mCloseBtn_Click(object sender, System.EventArgs e)
		{
			mAdaptersBox.ClearSelected();
			mImportBtn.Enabled = false;
			Hide();
		}

		/// <summary>
		/// Recenters the window at each show
		/// </summary>
		private void LVNetworkInfoWindow_VisibleChanged(object sender, System.EventArgs e)
		{
			// Runs on both show and hide, so the picked address and mask are reset each time the
			// visibility changes.
			this.mIpAddress = null;
			this.mSubnetMask = null;
			// Center in owner's coordinates
			this.DesktopLocation = new System.Drawing.Point(this.Owner.DesktopLocation.X + ((this.Owner.Width/2)-(this.Width/2)), this.Owner.DesktopLocation.Y + ((this.Owner.Height/2)-(this.Height/2)));
		}

		/// <summary>
		/// Fills the textboxes when an item is clicked in the box
		/// </summary>
		private void mAdaptersBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Any selection change enables Import, including the one raised when the selection is
			// cleared.
			if(!mImportBtn.Enabled)
			{
				mImportBtn.Enabled = true;
			}

			ListBox adaptersBox = (ListBox)sender;
			if(adaptersBox.SelectedItem == null)
			{
				mAddressTb.Text = "";
				mMaskTb.Text = "";
				return;
			}

			string strSelectedItem = adaptersBox.SelectedItem.ToString();

			for(int i=0; i < mAdaptersList.Count; i++)
			{
				RaltaLia.Net.Info.NetworkConfiguration.AdapterTCPIPSettings adapter = ((RaltaLia.Net.Info.NetworkConfiguration.AdapterTCPIPSettings)this.mAdaptersList[i]);
				// Adapters are matched by description, so when two adapters share a description
				// the first one in the list always wins.
				if (strSelectedItem.CompareTo(adapter.Description) == 0)
				{
					// A missing or empty Ips or SubnetMasks array leaves the matching text box empty.
					mAddressTb.Text = (adapter.Ips != null && adapter.Ips.Length > 0) ? adapter.Ips[0].ToString() : "";
					mMaskTb.Text = (adapter.SubnetMasks != null && adapter.SubnetMasks.Length > 0) ? adapter.SubnetMasks[0].ToString() : "";
		
					break;
				}
			}
		}

		private void mAddressLbl_Click(object sender, System.EventArgs e)
		{
		
		}

		#endregion
	}

	/// <summary>
	/// Holds TCPIP expected format bytes for the Ip and the Mask
	/// </summary>
	/// 
	public class TcpAdapter
	{
		protected String		ipAddress;
		protected String		netMask;

		/// <summary>
		/// Constructor of the TcpAdapter object
		/// </summary>
		public TcpAdapter(String ip, String mask)
		{
			ipAddress = ip;
			netMask		= mask;
		}
		
		/// <summary>
		/// IP Address
		/// </summary>
		public String IpAddress
		{
			set
			{
				ipAddress = value;
			}
			get
			{
				return ipAddress;
			}
		}

		/// <summary>
		/// Network subnet mask
		/// </summary>
		public String NetMask
		{
			set
			{
				netMask = value;
			}
			get
			{
				return netMask;
			}
		}

		/// <summary>
		/// Gets the IP address in a Tcp-expected format (<4,0,0,0>)
		/// </summary>
		public Byte[] Ip
		{
			get
			{
				System.Net.IPAddress tcpaddr = System.Net.IPAddress.Parse(ipAddress);
				return tcpaddr.GetAddressBytes();
			}
		}
		/// <summary>
		/// Gets the subnet mask in a Tcp-expected format (<4,0,0,0>)
		/// </summary>
		public Byte[] Mask
		{
			get
			{
				System.Net.IPAddress tcpMask = System.Net.IPAddress.Parse(netMask);
				return tcpMask.GetAddressBytes();
			}
		}
	}
}
