/*
 * Edits a mapping from sixteen four-bit codes to sixteen lettered slots, which are laid out as a
 * 4x4 grid of letters. Each code has its own combo box in which a slot is picked. mConstellation
 * holds the working mapping, indexed by code, and mOldConstellation holds the last applied one.
 * Apply and OK copy the working mapping into the applied one and raise ConstellationChanged with a
 * copy. Every close runs through the Closing handler, which restores the working array from the
 * applied one, refreshes the boxes, and hides the form instead of disposing it.
 */
using System;
using System.Windows.Forms;
using RaltaLia.Windows.Forms;
using RaltaLia.Util;
using RaltaLia.Localization;
using System.ComponentModel;

namespace RaltaLia.CyriNia
{
	/// <summary>
	/// Summary description for ConstellationEditor.
	/// </summary>
	public class ConstellationEditor : LVForm , ITranslatableContainer
	{		
		//Attributes
		private int[] mConstellation;
		/// <summary>
		/// Last applied mapping, copied back into mConstellation on every close. Both arrays are
		/// allocated with 16 elements, matching the 16 enum values and the designer's
		/// ComboBoxNumber of 16.
		/// </summary>
		private int[] mOldConstellation;
		private LVLanguagePropertyProvider mLVLanguagePropertyProvider = null;
		private LVLabel mLabel0000;
		private LVLabel mLabel0001;
		private LVLabel mLabel0010;
		private LVLabel mLabel0011;
		private LVLabel mLabel0100;
		private LVLabel mLabel0101;
		private LVLabel mLabel0110;
		private LVLabel mLabel0111;
		private LVLabel mLabel1000;
		private LVLabel mLabel1001;
		private LVLabel mLabel1010;
		private LVLabel mLabel1011;
		private LVLabel mLabel1100;
		private LVLabel mLabel1101;
		private LVLabel mLabel1110;
		private LVLabel mLabel1111;
		private LVLabel mLabelP;
		private LVLabel mLabelO;
		private LVLabel mLabelL;
		private LVLabel mLabelK;
		private LVLabel mLabelF;
		private LVLabel mLabelE;
		private LVLabel mLabelB;
		private LVLabel mLabelA;
		private LVLabel mLabelH;
		private LVLabel mLabelG;
		private LVLabel mLabelD;
		private LVLabel mLabelC;
		private LVLabel mLabelN;
		private LVLabel mLabelM;
		private LVLabel mLabelJ;
		private LVLabel mLabelI;
		private System.Windows.Forms.Label mLabelHideNorth;
		private System.Windows.Forms.Label mLabelHideSouth;
		private System.Windows.Forms.Label mLabelHideEast;
		private System.Windows.Forms.Label mLabelHideWest;
		private LVButton mButtonOK;
		private LVButton mButtonCancel;
		private LVButton mButtonApply;

		private System.Windows.Forms.Panel mPanelGlobal;
		private System.Windows.Forms.Panel mPanelSouthEast;
		private System.Windows.Forms.Panel mPanelNorthWest;
		private System.Windows.Forms.Panel mPanelNorthEast;
		private System.Windows.Forms.Panel mPanelSouthWest;
		/// <summary>
		/// Holds sixteen boxes, where box i belongs to code i. The constructor replaces the
		/// designer's AutoExcludeSelection and EnumType values.
		/// </summary>
		private LVEnumComboBoxes mConstellationComboBoxes;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		
		/// <summary>
		/// Raised only by OK and Apply, and only when a handler is attached. The args carry their
		/// own copy of the mapping.
		/// </summary>
		public event ConstellationChangedEvent ConstellationChanged;

		//Enums
		public enum ConstellationSlots 
		{
			/// <summary>
			/// Values run from 0 to 15 in declaration order. The change handler stores a box's
			/// selected item index as this value, so the declaration order and the box item order
			/// must agree.
			/// </summary>
			[Description("LKEY_91")]A=0, 
			[Description("LKEY_92")]B, 
			[Description("LKEY_93")]C, 
			[Description("LKEY_94")]D, 
			[Description("LKEY_95")]E, 
			[Description("LKEY_96")]F, 
			[Description("LKEY_97")]G, 
			[Description("LKEY_98")]H, 
			[Description("LKEY_99")]I, 
			[Description("LKEY_100")]J, 
			[Description("LKEY_101")]K, 
			[Description("LKEY_102")]L, 
			[Description("LKEY_103")]M, 
			[Description("LKEY_104")]N, 
			[Description("LKEY_105")]O, 
			[Description("LKEY_106")]P,			
		}

		public ConstellationEditor()
		{
			// Both arrays must exist before InitializeComponent and InitializeConstellation run,
			// because the refresh and the property read them.
			mConstellation = new int[16];
			mOldConstellation = new int[16];
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			// These override the designer values. EnumType must be set before
			// InitializeConstellation, because the refresh selects enum values in the boxes.
			mConstellationComboBoxes.AutoExcludeSelection = false;
			mConstellationComboBoxes.EnumType = typeof(ConstellationSlots);
			InitializeConstellation();
			// Attached after the initial refresh, so the first selections do not reach the change
			// handler.
			mConstellationComboBoxes.ComboBoxChanged += new EventHandler(mConstellationComboBoxes_ComboBoxChanged);

			// Registers this form's language provider with LVLanguage and subscribes to the static
			// Translate event. Dispose removes that subscription again.
			LVLanguage.LanguagePropertyProviderHashtable.Add(this, this.mLVLanguagePropertyProvider);
			LVLanguage.Translate += new System.EventHandler(this.OnTranslate);
			SetLanguage(System.Threading.Thread.CurrentThread.CurrentUICulture.Name);
		}

		public int[] Constellation
		{
			// Returns the live array, so a caller writing into it changes the dialog's state
			// without any refresh.
			get
			{
				return mConstellation;
			}
			// Copies element by element, so the caller's array is not kept. It needs at least 16
			// elements; extra ones are ignored. It also becomes the applied mapping that a later
			// cancel returns to.
			set
			{
				for(int i=0; i< mConstellation.Length; i++)
				{
					mConstellation.SetValue(value.GetValue(i), i);
				}

				for(int i=0; i< mOldConstellation.Length; i++)
				{
					mOldConstellation.SetValue(mConstellation.GetValue(i), i);
				}
				
				RefreshComboBoxes();
			}
		}

		/// <summary>
		/// This operation is called when the form is changing languages 
		/// in the properties box.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		public override void OnTranslate(object sender, System.EventArgs e)
		{
			base.OnTranslate (sender, e);
		}
		
		
		/// <summary>
		/// This operation allows to get the RessourceManager associated to this specific dll. 
		/// This operation is usually called to get the RessourceManager of the
		/// assembly without having to use the constructor of LVMainForm (used to get 
		/// the current assembly of an external component).
		/// </summary>
		/// <returns>The RessourceManager associated to this dll</returns>
		public System.Resources.ResourceManager GetRessMgr()
		{
			return RaltaLia.Localization.LVLanguage.GetTranslateResManager(System.Reflection.Assembly.GetExecutingAssembly());
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Unsubscribed on every path, because the static Translate event would otherwise keep
			// referencing this form.
			RaltaLia.Localization.LVLanguage.Translate -= new System.EventHandler(this.OnTranslate);

			// When called with disposing false, only the Translate unsubscription and the base
			// call run.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.mLVLanguagePropertyProvider = new RaltaLia.Windows.Forms.LVLanguagePropertyProvider(this.components);
			this.mButtonOK = new RaltaLia.Windows.Forms.LVButton();
			this.mButtonCancel = new RaltaLia.Windows.Forms.LVButton();
			this.mButtonApply = new RaltaLia.Windows.Forms.LVButton();
			this.mConstellationComboBoxes = new RaltaLia.Windows.Forms.LVEnumComboBoxes();
			this.mLabel0000 = new RaltaLia.Windows.Forms.LVLabel();
			this.mLabel0001 = new RaltaLia.Windows.Forms.LVLabel();
			this.mLabel0010 = new RaltaLia.Windows.Forms.LVLabel();
			this.mLabel0011 = new RaltaLia.Windows.Forms.LVLabel();
			this.mLabel0100 = new RaltaLia.Windows.Forms.LVLabel();
			this.mLabel0101 = new RaltaLia.Windows.Forms.LVLabel();
			this.mLabel0110 = new RaltaLia.Windows.Forms.LVLabel();
			this.mLabel0111 = new RaltaLia.Windows.Forms.LVLabel();
			this.mLabel1000 = new RaltaLia.Windows.Forms.LVLabel();
			this.mLabel1001 = new RaltaLia.Windows.Forms.LVLabel();
			this.mLabel1010 = new RaltaLia.Windows.Forms.LVLabel();
			this.mLabel1011 = new RaltaLia.Windows.Forms.LVLabel();
			this.mLabel1100 = new RaltaLia.Windows.Forms.LVLabel();
			this.mLabel1101 = new RaltaLia.Windows.Forms.LVLabel();
			this.mLabel1110 = new RaltaLia.Windows.Forms.LVLabel();
			this.mLabel1111 = new RaltaLia.Windows.Forms.LVLabel();
			this.mPanelGlobal = new System.Windows.Forms.Panel();
			this.mPanelSouthEast = new System.Windows.Forms.Panel();
			this.mLabelP = new RaltaLia.Windows.Forms.LVLabel();
			this.mLabelO = new RaltaLia.Windows.Forms.LVLabel();
			this.mLabelL = new RaltaLia.Windows.Forms.LVLabel();
			this.mLabelK = new RaltaLia.Windows.Forms.LVLabel();
			this.mPanelNorthWest = new System.Windows.Forms.Panel();
			this.mLabelF = new RaltaLia.Windows.Forms.LVLabel();
			this.mLabelE = new RaltaLia.Windows.Forms.LVLabel();
			this.mLabelB = new RaltaLia.Windows.Forms.LVLabel();
			this.mLabelA = new RaltaLia.Windows.Forms.LVLabel();
			this.mPanelNorthEast = new System.Windows.Forms.Panel();
			this.mLabelH = new RaltaLia.Windows.Forms.LVLabel();
			this.mLabelG = new RaltaLia.Windows.Forms.LVLabel();
			this.mLabelD = new RaltaLia.Windows.Forms.LVLabel();
			this.mLabelC = new RaltaLia.Windows.Forms.LVLabel();
			this.mPanelSouthWest = new System.Windows.Forms.Panel();
			this.mLabelN = new RaltaLia.Windows.Forms.LVLabel();
			this.mLabelM = new RaltaLia.Windows.Forms.LVLabel();
			this.mLabelJ = new RaltaLia.Windows.Forms.LVLabel();
			this.mLabelI = new RaltaLia.Windows.Forms.LVLabel();
			this.mLabelHideNorth = new System.Windows.Forms.Label();
			this.mLabelHideSouth = new System.Windows.Forms.Label();
			this.mLabelHideEast = new System.Windows.Forms.Label();
			this.mLabelHideWest = new System.Windows.Forms.Label();
			this.mPanelGlobal.SuspendLayout();
			this.mPanelSouthEast.SuspendLayout();
			this.mPanelNorthWest.SuspendLayout();
			this.mPanelNorthEast.SuspendLayout();
			this.mPanelSouthWest.SuspendLayout();
			this.SuspendLayout();
			// 
			// mHelpProvider
			// 
			this.mHelpProvider.HelpNamespace = LVForm.GetProgramFilesX86Dir() + "\\Zallevia Didactic\\Helps\\LVCT0.chm";
			// 
			// mButtonOK
			// 
			this.mButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.mButtonOK.Location = new System.Drawing.Point(252, 416);
			this.mButtonOK.Name = "mButtonOK";
			this.mButtonOK.TabIndex = 22;
			this.mButtonOK.Text = "OK";
			this.mLVLanguagePropertyProvider.SetTranslationID(this.mButtonOK, "LKEY_76");
			this.mButtonOK.Click += new System.EventHandler(this.mButtonOK_Click);
			// 
			// mButtonCancel
			// 
			this.mButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.mButtonCancel.Location = new System.Drawing.Point(340, 416);
			this.mButtonCancel.Name = "mButtonCancel";
			this.mButtonCancel.TabIndex = 23;
			this.mButtonCancel.Text = "Cancel";
			this.mLVLanguagePropertyProvider.SetTranslationID(this.mButtonCancel, "LKEY_77");
			this.mButtonCancel.Click += new System.EventHandler(this.mButtonCancel_Click);
			// 
			// mButtonApply
			// 
			this.mButtonApply.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.mButtonApply.Location = new System.Drawing.Point(428, 416);
			this.mButtonApply.Name = "mButtonApply";
			this.mButtonApply.TabIndex = 24;
			this.mButtonApply.Text = "Apply";
			this.mLVLanguagePropertyProvider.SetTranslationID(this.mButtonApply, "LKEY_78");
			this.mButtonApply.Click += new System.EventHandler(this.mButtonApply_Click);
			// 
			// mConstellationComboBoxes
			// 
			this.mConstellationComboBoxes.AutoExcludeSelection = true;
			this.mConstellationComboBoxes.ComboBoxNumber = 16;
			this.mConstellationComboBoxes.EnumType = null;
			this.mConstellationComboBoxes.Location = new System.Drawing.Point(64, 16);
			this.mConstellationComboBoxes.Name = "mConstellationComboBoxes";
			this.mConstellationComboBoxes.Size = new System.Drawing.Size(48, 384);
			this.mConstellationComboBoxes.Sort = false;
			this.mConstellationComboBoxes.TabIndex = 25;
			// 
			// mLabel0000
			// 
			this.mLabel0000.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.mLabel0000.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.mLabel0000.Location = new System.Drawing.Point(16, 17);
			this.mLabel0000.Name = "mLabel0000";
			this.mLabel0000.Size = new System.Drawing.Size(40, 20);
			this.mLabel0000.TabIndex = 1;
			this.mLabel0000.Text = "0000";
			this.mLabel0000.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// mLabel0001
			// 
			this.mLabel0001.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.mLabel0001.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.mLabel0001.Location = new System.Drawing.Point(16, 41);
			this.mLabel0001.Name = "mLabel0001";
			this.mLabel0001.Size = new System.Drawing.Size(40, 20);
			this.mLabel0001.TabIndex = 2;
			this.mLabel0001.Text = "0001";
			this.mLabel0001.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// mLabel0010
			// 
			this.mLabel0010.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.mLabel0010.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.mLabel0010.Location = new System.Drawing.Point(16, 65);
			this.mLabel0010.Name = "mLabel0010";
			this.mLabel0010.Size = new System.Drawing.Size(40, 20);
			this.mLabel0010.TabIndex = 3;
			this.mLabel0010.Text = "0010";
			this.mLabel0010.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// mLabel0011
			// 
			this.mLabel0011.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.mLabel0011.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.mLabel0011.Location = new System.Drawing.Point(16, 89);
			this.mLabel0011.Name = "mLabel0011";
			this.mLabel0011.Size = new System.Drawing.Size(40, 20);
			this.mLabel0011.TabIndex = 4;
			this.mLabel0011.Text = "0011";
			this.mLabel0011.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// mLabel0100
			// 
			this.mLabel0100.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.mLabel0100.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.mLabel0100.Location = new System.Drawing.Point(16, 113);
			this.mLabel0100.Name = "mLabel0100";
			this.mLabel0100.Size = new System.Drawing.Size(40, 20);
			this.mLabel0100.TabIndex = 5;
			this.mLabel0100.Text = "0100";
			this.mLabel0100.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// mLabel0101
			// 
			this.mLabel0101.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.mLabel0101.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.mLabel0101.Location = new System.Drawing.Point(16, 137);
			this.mLabel0101.Name = "mLabel0101";
			this.mLabel0101.Size = new System.Drawing.Size(40, 20);
			this.mLabel0101.TabIndex = 6;
			this.mLabel0101.Text = "0101";
			this.mLabel0101.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// mLabel0110
			// 
			this.mLabel0110.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.mLabel0110.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.mLabel0110.Location = new System.Drawing.Point(16, 159);
			this.mLabel0110.Name = "mLabel0110";
			this.mLabel0110.Size = new System.Drawing.Size(40, 20);
			this.mLabel0110.TabIndex = 7;
			this.mLabel0110.Text = "0110";
			this.mLabel0110.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// mLabel0111
			// 
			this.mLabel0111.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.mLabel0111.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.mLabel0111.Location = new System.Drawing.Point(16, 185);
			this.mLabel0111.Name = "mLabel0111";
			this.mLabel0111.Size = new System.Drawing.Size(40, 20);
			this.mLabel0111.TabIndex = 8;
			this.mLabel0111.Text = "0111";
			this.mLabel0111.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// mLabel1000
			// 
			this.mLabel1000.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.mLabel1000.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.mLabel1000.Location = new System.Drawing.Point(16, 209);
			this.mLabel1000.Name = "mLabel1000";
			this.mLabel1000.Size = new System.Drawing.Size(40, 20);
			this.mLabel1000.TabIndex = 9;
			this.mLabel1000.Text = "1000";
			this.mLabel1000.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// mLabel1001
			// 
			this.mLabel1001.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.mLabel1001.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.mLabel1001.Location = new System.Drawing.Point(16, 233);
			this.mLabel1001.Name = "mLabel1001";
			this.mLabel1001.Size = new System.Drawing.Size(40, 20);
			this.mLabel1001.TabIndex = 10;
			this.mLabel1001.Text = "1001";
			this.mLabel1001.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// mLabel1010
			// 
			this.mLabel1010.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.mLabel1010.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.mLabel1010.Location = new System.Drawing.Point(16, 257);
			this.mLabel1010.Name = "mLabel1010";
			this.mLabel1010.Size = new System.Drawing.Size(40, 20);
			this.mLabel1010.TabIndex = 11;
			this.mLabel1010.Text = "1010";
			this.mLabel1010.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// mLabel1011
			// 
			this.mLabel1011.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.mLabel1011.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.mLabel1011.Location = new System.Drawing.Point(16, 281);
			this.mLabel1011.Name = "mLabel1011";
			this.mLabel1011.Size = new System.Drawing.Size(40, 20);
			this.mLabel1011.TabIndex = 12;
			this.mLabel1011.Text = "1011";
			this.mLabel1011.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// mLabel1100
			// 
			this.mLabel1100.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.mLabel1100.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.mLabel1100.Location = new System.Drawing.Point(16, 305);
			this.mLabel1100.Name = "mLabel1100";
			this.mLabel1100.Size = new System.Drawing.Size(40, 20);
			this.mLabel1100.TabIndex = 13;
			this.mLabel1100.Text = "1100";
			this.mLabel1100.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// mLabel1101
			// 
			this.mLabel1101.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.mLabel1101.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.mLabel1101.Location = new System.Drawing.Point(16, 329);
			this.mLabel1101.Name = "mLabel1101";
			this.mLabel1101.Size = new System.Drawing.Size(40, 20);
			this.mLabel1101.TabIndex = 14;
			this.mLabel1101.Text = "1101";
			this.mLabel1101.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// mLabel1110
			// 
			this.mLabel1110.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.mLabel1110.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.mLabel1110.Location = new System.Drawing.Point(16, 353);
			this.mLabel1110.Name = "mLabel1110";
			this.mLabel1110.Size = new System.Drawing.Size(40, 20);
			this.mLabel1110.TabIndex = 15;
			this.mLabel1110.Text = "1110";
			this.mLabel1110.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// mLabel1111
			// 
			this.mLabel1111.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.mLabel1111.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.mLabel1111.Location = new System.Drawing.Point(16, 377);
			this.mLabel1111.Name = "mLabel1111";
			this.mLabel1111.Size = new System.Drawing.Size(40, 20);
			this.mLabel1111.TabIndex = 16;
			this.mLabel1111.Text = "1111";
			this.mLabel1111.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// mPanelGlobal
			// 
			this.mPanelGlobal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.mPanelGlobal.Controls.Add(this.mPanelSouthEast);
			this.mPanelGlobal.Controls.Add(this.mPanelNorthWest);
			this.mPanelGlobal.Controls.Add(this.mPanelNorthEast);
			this.mPanelGlobal.Controls.Add(this.mPanelSouthWest);
			this.mPanelGlobal.Location = new System.Drawing.Point(120, 16);
			this.mPanelGlobal.Name = "mPanelGlobal";
			this.mPanelGlobal.Size = new System.Drawing.Size(383, 383);
			this.mPanelGlobal.TabIndex = 17;
			// 
			// mPanelSouthEast
			// 
			this.mPanelSouthEast.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.mPanelSouthEast.Controls.Add(this.mLabelP);
			this.mPanelSouthEast.Controls.Add(this.mLabelO);
			this.mPanelSouthEast.Controls.Add(this.mLabelL);
			this.mPanelSouthEast.Controls.Add(this.mLabelK);
			this.mPanelSouthEast.Location = new System.Drawing.Point(192, 192);
			this.mPanelSouthEast.Name = "mPanelSouthEast";
			this.mPanelSouthEast.Size = new System.Drawing.Size(189, 189);
			this.mPanelSouthEast.TabIndex = 20;
			// 
			// mLabelP
			// 
			this.mLabelP.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.mLabelP.Location = new System.Drawing.Point(96, 96);
			this.mLabelP.Name = "mLabelP";
			this.mLabelP.Size = new System.Drawing.Size(96, 96);
			this.mLabelP.TabIndex = 9;
			this.mLabelP.Text = "P";
			this.mLabelP.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// mLabelO
			// 
			this.mLabelO.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.mLabelO.Location = new System.Drawing.Point(0, 96);
			this.mLabelO.Name = "mLabelO";
			this.mLabelO.Size = new System.Drawing.Size(96, 96);
			this.mLabelO.TabIndex = 8;
			this.mLabelO.Text = "O";
			this.mLabelO.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// mLabelL
			// 
			this.mLabelL.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.mLabelL.Location = new System.Drawing.Point(96, 0);
			this.mLabelL.Name = "mLabelL";
			this.mLabelL.Size = new System.Drawing.Size(96, 96);
			this.mLabelL.TabIndex = 7;
			this.mLabelL.Text = "L";
			this.mLabelL.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// mLabelK
			// 
			this.mLabelK.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.mLabelK.Location = new System.Drawing.Point(0, 0);
			this.mLabelK.Name = "mLabelK";
			this.mLabelK.Size = new System.Drawing.Size(96, 96);
			this.mLabelK.TabIndex = 6;
			this.mLabelK.Text = "K";
			this.mLabelK.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// mPanelNorthWest
			// 
			this.mPanelNorthWest.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.mPanelNorthWest.Controls.Add(this.mLabelF);
			this.mPanelNorthWest.Controls.Add(this.mLabelE);
			this.mPanelNorthWest.Controls.Add(this.mLabelB);
			this.mPanelNorthWest.Controls.Add(this.mLabelA);
			this.mPanelNorthWest.Location = new System.Drawing.Point(0, 0);
			this.mPanelNorthWest.Name = "mPanelNorthWest";
			this.mPanelNorthWest.Size = new System.Drawing.Size(192, 192);
			this.mPanelNorthWest.TabIndex = 18;
			// 
			// mLabelF
			// 
			this.mLabelF.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.mLabelF.Location = new System.Drawing.Point(96, 96);
			this.mLabelF.Name = "mLabelF";
			this.mLabelF.Size = new System.Drawing.Size(96, 96);
			this.mLabelF.TabIndex = 9;
			this.mLabelF.Text = "F";
			this.mLabelF.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// mLabelE
			// 
			this.mLabelE.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.mLabelE.Location = new System.Drawing.Point(0, 96);
			this.mLabelE.Name = "mLabelE";
			this.mLabelE.Size = new System.Drawing.Size(96, 96);
			this.mLabelE.TabIndex = 8;
			this.mLabelE.Text = "E";
			this.mLabelE.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// mLabelB
			// 
			this.mLabelB.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.mLabelB.Location = new System.Drawing.Point(96, 0);
			this.mLabelB.Name = "mLabelB";
			this.mLabelB.Size = new System.Drawing.Size(96, 96);
			this.mLabelB.TabIndex = 7;
			this.mLabelB.Text = "B";
			this.mLabelB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// mLabelA
			// 
			this.mLabelA.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.mLabelA.Location = new System.Drawing.Point(0, 0);
			this.mLabelA.Name = "mLabelA";
			this.mLabelA.Size = new System.Drawing.Size(96, 96);
			this.mLabelA.TabIndex = 6;
			this.mLabelA.Text = "A";
			this.mLabelA.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// mPanelNorthEast
			// 
			this.mPanelNorthEast.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.mPanelNorthEast.Controls.Add(this.mLabelH);
			this.mPanelNorthEast.Controls.Add(this.mLabelG);
			this.mPanelNorthEast.Controls.Add(this.mLabelD);
			this.mPanelNorthEast.Controls.Add(this.mLabelC);
			this.mPanelNorthEast.Location = new System.Drawing.Point(192, 0);
			this.mPanelNorthEast.Name = "mPanelNorthEast";
			this.mPanelNorthEast.Size = new System.Drawing.Size(189, 192);
			this.mPanelNorthEast.TabIndex = 19;
			// 
			// mLabelH
			// 
			this.mLabelH.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.mLabelH.Location = new System.Drawing.Point(96, 96);
			this.mLabelH.Name = "mLabelH";
			this.mLabelH.Size = new System.Drawing.Size(96, 96);
			this.mLabelH.TabIndex = 9;
			this.mLabelH.Text = "H";
			this.mLabelH.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// mLabelG
			// 
			this.mLabelG.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.mLabelG.Location = new System.Drawing.Point(0, 96);
			this.mLabelG.Name = "mLabelG";
			this.mLabelG.Size = new System.Drawing.Size(96, 96);
			this.mLabelG.TabIndex = 8;
			this.mLabelG.Text = "G";
			this.mLabelG.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// mLabelD
			// 
			this.mLabelD.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.mLabelD.Location = new System.Drawing.Point(96, 0);
			this.mLabelD.Name = "mLabelD";
			this.mLabelD.Size = new System.Drawing.Size(96, 96);
			this.mLabelD.TabIndex = 7;
			this.mLabelD.Text = "D";
			this.mLabelD.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// mLabelC
			// 
			this.mLabelC.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.mLabelC.Location = new System.Drawing.Point(0, 0);
			this.mLabelC.Name = "mLabelC";
			this.mLabelC.Size = new System.Drawing.Size(96, 96);
			this.mLabelC.TabIndex = 6;
			this.mLabelC.Text = "C";
			this.mLabelC.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// mPanelSouthWest
			// 
			this.mPanelSouthWest.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.mPanelSouthWest.Controls.Add(this.mLabelN);
			this.mPanelSouthWest.Controls.Add(this.mLabelM);
			this.mPanelSouthWest.Controls.Add(this.mLabelJ);
			this.mPanelSouthWest.Controls.Add(this.mLabelI);
			this.mPanelSouthWest.Location = new System.Drawing.Point(0, 192);
			this.mPanelSouthWest.Name = "mPanelSouthWest";
			this.mPanelSouthWest.Size = new System.Drawing.Size(192, 189);
			this.mPanelSouthWest.TabIndex = 19;
			// 
			// mLabelN
			// 
			this.mLabelN.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.mLabelN.Location = new System.Drawing.Point(96, 96);
			this.mLabelN.Name = "mLabelN";
			this.mLabelN.Size = new System.Drawing.Size(96, 96);
			this.mLabelN.TabIndex = 9;
			this.mLabelN.Text = "N";
			this.mLabelN.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// mLabelM
			// 
			this.mLabelM.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.mLabelM.Location = new System.Drawing.Point(0, 96);
			this.mLabelM.Name = "mLabelM";
			this.mLabelM.Size = new System.Drawing.Size(96, 96);
			this.mLabelM.TabIndex = 8;
			this.mLabelM.Text = "M";
			this.mLabelM.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// mLabelJ
			// 
			this.mLabelJ.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.mLabelJ.Location = new System.Drawing.Point(96, 0);
			this.mLabelJ.Name = "mLabelJ";
			this.mLabelJ.Size = new System.Drawing.Size(96, 96);
			this.mLabelJ.TabIndex = 7;
			this.mLabelJ.Text = "J";
			this.mLabelJ.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// mLabelI
			// 
			this.mLabelI.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.mLabelI.Location = new System.Drawing.Point(0, 0);
			this.mLabelI.Name = "mLabelI";
			this.mLabelI.Size = new System.Drawing.Size(96, 96);
			this.mLabelI.TabIndex = 6;
			this.mLabelI.Text = "I";
			this.mLabelI.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// mLabelHideNorth
			// 
			this.mLabelHideNorth.Location = new System.Drawing.Point(288, 18);
			this.mLabelHideNorth.Name = "mLabelHideNorth";
			this.mLabelHideNorth.Size = new System.Drawing.Size(48, 24);
			this.mLabelHideNorth.TabIndex = 18;
			// 
			// mLabelHideSouth
			// 
			this.mLabelHideSouth.Location = new System.Drawing.Point(288, 373);
			this.mLabelHideSouth.Name = "mLabelHideSouth";
			this.mLabelHideSouth.Size = new System.Drawing.Size(48, 24);
			this.mLabelHideSouth.TabIndex = 19;
			// 
			// mLabelHideEast
			// 
			this.mLabelHideEast.Location = new System.Drawing.Point(477, 184);
			this.mLabelHideEast.Name = "mLabelHideEast";
			this.mLabelHideEast.Size = new System.Drawing.Size(24, 48);
			this.mLabelHideEast.TabIndex = 20;
			// 
			// mLabelHideWest
			// 
			this.mLabelHideWest.Location = new System.Drawing.Point(122, 184);
			this.mLabelHideWest.Name = "mLabelHideWest";
			this.mLabelHideWest.Size = new System.Drawing.Size(24, 48);
			this.mLabelHideWest.TabIndex = 21;
			// 
			// ConstellationEditor
			// 
			this.AcceptButton = this.mButtonOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.mButtonCancel;
			this.ClientSize = new System.Drawing.Size(520, 454);
			this.Controls.Add(this.mButtonApply);
			this.Controls.Add(this.mButtonCancel);
			this.Controls.Add(this.mButtonOK);
			this.Controls.Add(this.mLabelHideWest);
			this.Controls.Add(this.mLabelHideEast);
			this.Controls.Add(this.mLabelHideSouth);
			this.Controls.Add(this.mLabelHideNorth);
			this.Controls.Add(this.mPanelGlobal);
			this.Controls.Add(this.mLabel1111);
			this.Controls.Add(this.mLabel1110);
			this.Controls.Add(this.mLabel1101);
			this.Controls.Add(this.mLabel1100);
			this.Controls.Add(this.mLabel1011);
			this.Controls.Add(this.mLabel1010);
			this.Controls.Add(this.mLabel1001);
			this.Controls.Add(this.mLabel1000);
			this.Controls.Add(this.mLabel0111);
			this.Controls.Add(this.mLabel0110);
			this.Controls.Add(this.mLabel0101);
			this.Controls.Add(this.mLabel0100);
			this.Controls.Add(this.mLabel0011);
			this.Controls.Add(this.mLabel0010);
			this.Controls.Add(this.mLabel0001);
			this.Controls.Add(this.mLabel0000);
			this.Controls.Add(this.mConstellationComboBoxes);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.HelpFileName = "LVCT0.chm";
			this.HelpKeyword = "Html/Settings Tables.htm";
			this.mHelpProvider.SetHelpKeyword(this, "Html/Settings Tables.htm");
			this.HelpNamespace = LVForm.GetProgramFilesX86Dir() + "\\Zallevia Didactic\\Helps\\LVCT0.chm";
			this.HelpNavigator = System.Windows.Forms.HelpNavigator.Topic;
			this.mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ConstellationEditor";
			this.mHelpProvider.SetShowHelp(this, true);
			this.ShowInTaskbar = false;
			this.Text = "Constellation Editor";
			this.TopMost = true;
			this.mLVLanguagePropertyProvider.SetTranslationID(this, "LKEY_90");
			this.Closing += new System.ComponentModel.CancelEventHandler(this.ConstellationEditor_Closing);
			this.mPanelGlobal.ResumeLayout(false);
			this.mPanelSouthEast.ResumeLayout(false);
			this.mPanelNorthWest.ResumeLayout(false);
			this.mPanelNorthEast.ResumeLayout(false);
			this.mPanelSouthWest.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		public class ConstellationChangedEventArgs : EventArgs
		{
			/// <summary>
			/// Fixed at 16 elements whatever the input length. A shorter input leaves the remaining
			/// entries at 0, and a longer one throws IndexOutOfRangeException at index 16.
			/// </summary>
			private int[] mConstellationValue = new int[16];
			public ConstellationChangedEventArgs(int[] paramConstellationValue)
			{
				for(int i=0; i< paramConstellationValue.Length; i++)
				{
					mConstellationValue.SetValue(paramConstellationValue.GetValue(i),i);
				}
			}

			/// <summary>
			/// Returns this instance's copy, so a handler that writes into it does not touch the
			/// editor's working array.
			/// </summary>
			public int[] ConstellationValue
			{
				get{return mConstellationValue;}
			}
		}

		public delegate void ConstellationChangedEvent(object sender, ConstellationChangedEventArgs e);

		/// <summary>
		/// Starts with the identity mapping: code i goes to slot i, so 0101 goes to F (5).
		/// </summary>
		private void InitializeConstellation()
		{
			// Filling both arrays with the same values means a close before any Apply restores the
			// identity mapping.
			for(int i=0; i< mConstellation.Length; i++)
			{
				mConstellation.SetValue(i,i);
				mOldConstellation.SetValue(i,i);
			}
			RefreshComboBoxes();
		}

		/// <summary>
		/// Writes a box only when it has no selection or its selection differs from the array.
		/// </summary>
		private void RefreshComboBoxes()
		{
			// A box with no selection yet is always written. A box with a selection is written
			// only when it disagrees with the array. For example, if box 3 shows C (2) while
			// mConstellation[3] is 7, box 3 is set to H.
			for(int i=0; i < mConstellation.Length; i++)
			{
				if(mConstellationComboBoxes.GetSelectedObject(i) != null)
				{
					if((int)mConstellationComboBoxes.GetSelectedObject(i) != (int)mConstellation.GetValue(i))
					{
						mConstellationComboBoxes.SetSelectedObject(i,mConstellation.GetValue(i));
					}
				}
				else
				{
					mConstellationComboBoxes.SetSelectedObject(i,mConstellation.GetValue(i));
				}
			}
		}
		
		/// <summary>
		/// The snapshot is taken before Close, so the rollback in the Closing handler finds nothing
		/// to undo. With no subscriber the snapshot is skipped, and the edits are dropped on close.
		/// </summary>
		private void mButtonOK_Click(object sender, System.EventArgs e)
		{
			if(ConstellationChanged!= null)
			{
				for(int i=0; i < mOldConstellation.Length; i++)
				{
					mOldConstellation.SetValue(mConstellation.GetValue(i), i);
				}
				// Passes the live array, but the args constructor copies it, so later edits in the
				// dialog do not reach the handler's copy.
				ConstellationChanged(this, new ConstellationChangedEventArgs(this.Constellation));
			}
			Close();
		}

		private void mButtonCancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Does the same as OK but leaves the dialog open. With no subscriber nothing is saved, so
		/// the edits remain only in the working array and the next close rolls them back.
		/// </summary>
		private void mButtonApply_Click(object sender, System.EventArgs e)
		{
			if(ConstellationChanged != null)
			{
				for(int i=0; i < mOldConstellation.Length; i++)
				{
					mOldConstellation.SetValue(mConstellation.GetValue(i), i);
				}
				ConstellationChanged(this, new ConstellationChangedEventArgs(this.Constellation));
			}
		}
		/// <summary>
		/// Every close, including OK and Cancel, ends here. The dialog is hidden and the close is
		/// cancelled, so the form is never disposed and can be shown again. Unapplied edits are
		/// rolled back to the last applied mapping first.
		/// </summary>
		private void ConstellationEditor_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The form is hidden before the rollback, so the reset of the boxes happens out of
			// view. Setting e.Cancel keeps the form and its arrays alive for the next Show.
			Hide();
			for(int i=0; i < mConstellation.Length; i++)
			{
				mConstellation.SetValue(mOldConstellation.GetValue(i), i);
			}
			RefreshComboBoxes();
			e.Cancel=true;
		}

		/// <summary>
		/// Box index is the four-bit code and the selected item index is the slot. For example,
		/// picking C in the box for 0011 stores mConstellation[3] = 2.
		/// </summary>
		private void mConstellationComboBoxes_ComboBoxChanged(object sender, EventArgs e)
		{
			// The casts assume the boxes raise LVEnumCBChangedEventArgs; any other args type
			// throws InvalidCastException. A write happens only when the selection differs, so
			// reselecting the current slot leaves the array unchanged.
			if((int)mConstellation.GetValue(((LVEnumCBChangedEventArgs) e).ComboBoxIndex) != 
				((LVEnumCBChangedEventArgs) e).SelectedItemIndex)
			{
				mConstellation.SetValue(((LVEnumCBChangedEventArgs) e).SelectedItemIndex,
					((LVEnumCBChangedEventArgs) e).ComboBoxIndex);
			}
		}
	}
}
