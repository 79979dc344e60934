/*
 * Shows up to twelve rows of tones or tone pairs, each with its value, in a fixed-size tool
 * window, and exports the table to a file. Callers set the per-tone bit counts, the tone order and
 * the data through properties. Each of those setters, and ShowWindow, reruns OrderBitNumber, which
 * rebuilds the row texts from the three 32-entry arrays and the display options. The display
 * options only take effect at the next rebuild. Closing hides the window instead of disposing it,
 * so the same instance can be shown again, and the save button picks a writer from the chosen file
 * extension.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using System.IO;

using RaltaLia.Localization;
using RaltaLia.Windows.Forms;
using RaltaLia.Windows.IO;
using MatFileIO;
using Thread = System.Threading.Thread;

namespace RaltaLia.CyriNia.SyvoRix
{
	/// <summary>
	/// Table of tones (or pairs of tones) and the data they carry
	/// </summary>
	public class TonePairsTableForm : LVForm, ITranslatableContainer
	{
		private LVLanguagePropertyProvider languageProvider;
		private LVLabel labelTone0;
		private LVLabel labelTone1;
		private LVLabel labelTone2;
		private LVLabel labelTone3;
		private LVLabel labelTone4;
		private LVLabel labelTone5;
		private LVLabel labelTone6;
		private LVLabel labelTone7;
		private LVLabel labelTone8;
		private LVLabel labelTone9;
		private LVLabel labelTone10;
		private LVLabel labelTone11;
		private LVLabel labelBitsHead1;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Tone numbers in the order rows are built; each entry is used as an index into
		/// bitsPerTone and, when saving, into toneData.
		/// </summary>
		private uint[] toneBits;
		private LVLabel tonesHead1;
		private System.Windows.Forms.Button saveButton;
		private System.Windows.Forms.ImageList imageList;
		/// <summary>
		/// Bit count per tone number; a zero marks a tone that OrderBitNumber leaves out of the
		/// table.
		/// </summary>
		private uint[] bitsPerTone;
		private LVTextBox dataTextBox0;
		private LVTextBox dataTextBox1;
		private LVTextBox dataTextBox2;
		private LVTextBox dataTextBox3;
		private LVTextBox dataTextBox4;
		private LVTextBox dataTextBox5;
		private LVTextBox dataTextBox6;
		private LVTextBox dataTextBox7;
		private LVTextBox dataTextBox8;
		private LVTextBox dataTextBox9;
		private LVTextBox dataTextBox10;
		private LVTextBox dataTextBox11;
		private System.Windows.Forms.SaveFileDialog saveFileDialog;
		/// <summary>
		/// Values for the data column, consumed in sequence, one per built row, while the save
		/// methods read them by tone number instead.
		/// </summary>
		private uint[] toneData;
		private bool useNbBit = true;
		/// <summary>
		/// Extra binary width added to a row's bit count, or the whole width when useNbBit is
		/// false, for every entry except the last two.
		/// </summary>
		private int bitDisplayed;
		/// <summary>
		/// Binary width used in place of bitDisplayed for the last two entries of the data.
		/// </summary>
		private int bitLast2;
		/// <summary>
		/// When set, the last two filled data boxes get a trailing "__".
		/// </summary>
		private bool showBars;
		protected bool binaryMode = true;
		/// <summary>
		/// Length of the array last passed to ToneData, which can differ from 32; it decides which
		/// entries count as the last two.
		/// </summary>
		protected int toneDataLength = NB_TONE;
		protected string varName="Data";
		private const int NB_TONE = 32;

		public TonePairsTableForm()
		{
			// The arrays are created after the controls and no rebuild runs here, so the data
			// boxes keep their designer text "0" until ShowWindow or a setter rebuilds them.
			InitializeComponent();

			// Initialize Attributes
			bitsPerTone = new uint[NB_TONE];
			toneBits = new uint[NB_TONE];
			toneData = new uint[NB_TONE];

			// Add event handlers
			this.Closing += new CancelEventHandler(TonePairsTableForm_Closing);
		}

		/// <summary>
		/// This and the other write-only display options below only store the value; call
		/// ShowWindow or set one of the array properties to see the change.
		/// </summary>
		public int BitDisplayed
		{
			set {bitDisplayed=value;}
		}

		public int BitLast2
		{
			set {bitLast2=value;}
		}

		public bool UseNbBit
		{
			set { useNbBit=value;}
		}

		public bool ShowBars
		{
			set {showBars=value;}
		}

		public uint[] BitPerTone
		{
			get
			{
				return bitsPerTone;
			}
			set
			{
				// An array of any other length is ignored, but the table is still rebuilt from the
				// current values. A 32-entry array is kept by reference, so later changes by the
				// caller show at the next rebuild.
				if (value.Length == NB_TONE)
				{
					bitsPerTone = value;
				}
				OrderBitNumber();
			}
		}

		public string ToneTitle
		{
			get
			{
				return tonesHead1.Text;
			}
			set
			{
				tonesHead1.Text = value;
			}
		}

		public string DataTitle
		{
			get
			{
				return labelBitsHead1.Text;
			}
			set
			{
				labelBitsHead1.Text = value;
			}
		}

		public bool BinaryMode 
		{
			get { return binaryMode;}
			set {binaryMode=value;}
		}

		public uint[] ToneOrder
		{
			get
			{
				return toneBits;
			}
			set
			{
				if (value.Length == NB_TONE)
				{
					toneBits  = value;
				}
				OrderBitNumber();
			}
		}

		public uint[] ToneData
		{
			get
			{
				return toneData;
			}
			set
			{
				// Unlike the other array setters, a wrong-length array is not rejected: up to 32
				// of its entries are copied and the rest zero-filled, so a 10-entry array fills
				// slots 0 to 9 and zeroes 10 to 31.
				if (value.Length == NB_TONE)
				{
					toneData  = value;
				}
				else
				{
					for (int i=0;i<NB_TONE;i++)
					{
						if (i<value.Length)
							toneData[i]=value[i];
						else
							toneData[i]=0;
					}
				}
				// The real length is recorded even when the array was truncated or padded.
				toneDataLength= value.Length;
				OrderBitNumber();
			}
		}

/// <summary>
/// Gives the translation resource manager for the executing assembly.
/// </summary>
public System.Resources.ResourceManager GetRessMgr() 
{
return RaltaLia.Localization.LVLanguage.GetTranslateResManager(System.Reflection.Assembly.GetExecutingAssembly());
}
		/// <summary>
		/// Rebuilds the rows before showing, so options set since the last rebuild are applied.
		/// </summary>
		public void ShowWindow()
		{
			OrderBitNumber();
			this.Show();
		}

		public string VariableName
		{
			get { return varName; }
			set { varName = value; }
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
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
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RaltaLia.CyriNia.SyvoRix.TonePairsTableForm));
			this.languageProvider = new LVLanguagePropertyProvider(this.components);
			this.labelBitsHead1 = new LVLabel();
			this.tonesHead1 = new LVLabel();
			this.labelTone0 = new LVLabel();
			this.labelTone1 = new LVLabel();
			this.labelTone2 = new LVLabel();
			this.labelTone3 = new LVLabel();
			this.labelTone4 = new LVLabel();
			this.labelTone5 = new LVLabel();
			this.labelTone6 = new LVLabel();
			this.labelTone7 = new LVLabel();
			this.labelTone8 = new LVLabel();
			this.labelTone9 = new LVLabel();
			this.labelTone10 = new LVLabel();
			this.labelTone11 = new LVLabel();
			this.dataTextBox0 = new LVTextBox();
			this.dataTextBox1 = new LVTextBox();
			this.dataTextBox2 = new LVTextBox();
			this.dataTextBox3 = new LVTextBox();
			this.dataTextBox4 = new LVTextBox();
			this.dataTextBox5 = new LVTextBox();
			this.dataTextBox6 = new LVTextBox();
			this.dataTextBox7 = new LVTextBox();
			this.dataTextBox8 = new LVTextBox();
			this.dataTextBox9 = new LVTextBox();
			this.dataTextBox10 = new LVTextBox();
			this.dataTextBox11 = new LVTextBox();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.saveButton = new System.Windows.Forms.Button();
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.SuspendLayout();
			// 
			// helpProvider
			// 
			this.mHelpProvider.HelpNamespace = RaltaLia.Windows.Forms.LVForm.GetProgramFilesX86Dir() + "\\Zallevia Didactic\\Helps\\LVCT0.chm";
			// 
			// labelBitsHead1
			// 
			this.labelBitsHead1.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.labelBitsHead1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelBitsHead1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelBitsHead1.Location = new System.Drawing.Point(120, 34);
			this.labelBitsHead1.Name = "labelBitsHead1";
			this.labelBitsHead1.Size = new System.Drawing.Size(129, 20);
			this.labelBitsHead1.TabIndex = 38;
			this.labelBitsHead1.Text = "Data";
			this.labelBitsHead1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.languageProvider.SetTranslationID(this.labelBitsHead1, "LKEY2_187");
			// 
			// tonesHead1
			// 
			this.tonesHead1.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.tonesHead1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tonesHead1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tonesHead1.Location = new System.Drawing.Point(8, 34);
			this.tonesHead1.Name = "tonesHead1";
			this.tonesHead1.Size = new System.Drawing.Size(113, 20);
			this.tonesHead1.TabIndex = 37;
			this.tonesHead1.Text = "Pairs of Tones";
			this.tonesHead1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.languageProvider.SetTranslationID(this.tonesHead1, "LKEY2_291");
			// 
			// labelTone0
			// 
			this.labelTone0.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.labelTone0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelTone0.Location = new System.Drawing.Point(8, 53);
			this.labelTone0.Name = "labelTone0";
			this.labelTone0.Size = new System.Drawing.Size(113, 20);
			this.labelTone0.TabIndex = 68;
			this.labelTone0.Tag = "0";
			this.labelTone0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelTone1
			// 
			this.labelTone1.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.labelTone1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelTone1.Location = new System.Drawing.Point(8, 72);
			this.labelTone1.Name = "labelTone1";
			this.labelTone1.Size = new System.Drawing.Size(113, 20);
			this.labelTone1.TabIndex = 69;
			this.labelTone1.Tag = "1";
			this.labelTone1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelTone2
			// 
			this.labelTone2.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.labelTone2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelTone2.Location = new System.Drawing.Point(8, 90);
			this.labelTone2.Name = "labelTone2";
			this.labelTone2.Size = new System.Drawing.Size(113, 20);
			this.labelTone2.TabIndex = 70;
			this.labelTone2.Tag = "2";
			this.labelTone2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelTone3
			// 
			this.labelTone3.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.labelTone3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelTone3.Location = new System.Drawing.Point(8, 108);
			this.labelTone3.Name = "labelTone3";
			this.labelTone3.Size = new System.Drawing.Size(113, 20);
			this.labelTone3.TabIndex = 71;
			this.labelTone3.Tag = "3";
			this.labelTone3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelTone4
			// 
			this.labelTone4.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.labelTone4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelTone4.Location = new System.Drawing.Point(8, 126);
			this.labelTone4.Name = "labelTone4";
			this.labelTone4.Size = new System.Drawing.Size(113, 20);
			this.labelTone4.TabIndex = 72;
			this.labelTone4.Tag = "4";
			this.labelTone4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelTone5
			// 
			this.labelTone5.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.labelTone5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelTone5.Location = new System.Drawing.Point(8, 144);
			this.labelTone5.Name = "labelTone5";
			this.labelTone5.Size = new System.Drawing.Size(113, 20);
			this.labelTone5.TabIndex = 73;
			this.labelTone5.Tag = "5";
			this.labelTone5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelTone6
			// 
			this.labelTone6.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.labelTone6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelTone6.Location = new System.Drawing.Point(8, 162);
			this.labelTone6.Name = "labelTone6";
			this.labelTone6.Size = new System.Drawing.Size(113, 20);
			this.labelTone6.TabIndex = 74;
			this.labelTone6.Tag = "6";
			this.labelTone6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelTone7
			// 
			this.labelTone7.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.labelTone7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelTone7.Location = new System.Drawing.Point(8, 180);
			this.labelTone7.Name = "labelTone7";
			this.labelTone7.Size = new System.Drawing.Size(113, 20);
			this.labelTone7.TabIndex = 75;
			this.labelTone7.Tag = "7";
			this.labelTone7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelTone8
			// 
			this.labelTone8.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.labelTone8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelTone8.Location = new System.Drawing.Point(8, 198);
			this.labelTone8.Name = "labelTone8";
			this.labelTone8.Size = new System.Drawing.Size(113, 20);
			this.labelTone8.TabIndex = 76;
			this.labelTone8.Tag = "8";
			this.labelTone8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelTone9
			// 
			this.labelTone9.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.labelTone9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelTone9.Location = new System.Drawing.Point(8, 216);
			this.labelTone9.Name = "labelTone9";
			this.labelTone9.Size = new System.Drawing.Size(113, 20);
			this.labelTone9.TabIndex = 77;
			this.labelTone9.Tag = "9";
			this.labelTone9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelTone10
			// 
			this.labelTone10.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.labelTone10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelTone10.Location = new System.Drawing.Point(8, 234);
			this.labelTone10.Name = "labelTone10";
			this.labelTone10.Size = new System.Drawing.Size(113, 20);
			this.labelTone10.TabIndex = 78;
			this.labelTone10.Tag = "10";
			this.labelTone10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelTone11
			// 
			this.labelTone11.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.labelTone11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelTone11.Location = new System.Drawing.Point(8, 252);
			this.labelTone11.Name = "labelTone11";
			this.labelTone11.Size = new System.Drawing.Size(113, 20);
			this.labelTone11.TabIndex = 79;
			this.labelTone11.Tag = "11";
			this.labelTone11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// dataTextBox0
			// 
			this.dataTextBox0.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.dataTextBox0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dataTextBox0.Location = new System.Drawing.Point(120, 53);
			this.dataTextBox0.MaxLength = 8;
			this.dataTextBox0.Name = "dataTextBox0";
			this.dataTextBox0.ReadOnly = true;
			this.dataTextBox0.Size = new System.Drawing.Size(129, 20);
			this.dataTextBox0.TabIndex = 1;
			this.dataTextBox0.Tag = "0";
			this.dataTextBox0.Text = "0";
			this.dataTextBox0.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// dataTextBox1
			// 
			this.dataTextBox1.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.dataTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dataTextBox1.Location = new System.Drawing.Point(120, 72);
			this.dataTextBox1.MaxLength = 8;
			this.dataTextBox1.Name = "dataTextBox1";
			this.dataTextBox1.ReadOnly = true;
			this.dataTextBox1.Size = new System.Drawing.Size(129, 20);
			this.dataTextBox1.TabIndex = 2;
			this.dataTextBox1.Tag = "1";
			this.dataTextBox1.Text = "0";
			this.dataTextBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// dataTextBox2
			// 
			this.dataTextBox2.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.dataTextBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dataTextBox2.Location = new System.Drawing.Point(120, 90);
			this.dataTextBox2.MaxLength = 8;
			this.dataTextBox2.Name = "dataTextBox2";
			this.dataTextBox2.ReadOnly = true;
			this.dataTextBox2.Size = new System.Drawing.Size(129, 20);
			this.dataTextBox2.TabIndex = 3;
			this.dataTextBox2.Tag = "2";
			this.dataTextBox2.Text = "0";
			this.dataTextBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// dataTextBox3
			// 
			this.dataTextBox3.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.dataTextBox3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dataTextBox3.Location = new System.Drawing.Point(120, 108);
			this.dataTextBox3.MaxLength = 8;
			this.dataTextBox3.Name = "dataTextBox3";
			this.dataTextBox3.ReadOnly = true;
			this.dataTextBox3.Size = new System.Drawing.Size(129, 20);
			this.dataTextBox3.TabIndex = 4;
			this.dataTextBox3.Tag = "3";
			this.dataTextBox3.Text = "0";
			this.dataTextBox3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// dataTextBox4
			// 
			this.dataTextBox4.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.dataTextBox4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dataTextBox4.Location = new System.Drawing.Point(120, 126);
			this.dataTextBox4.MaxLength = 8;
			this.dataTextBox4.Name = "dataTextBox4";
			this.dataTextBox4.ReadOnly = true;
			this.dataTextBox4.Size = new System.Drawing.Size(129, 20);
			this.dataTextBox4.TabIndex = 5;
			this.dataTextBox4.Tag = "4";
			this.dataTextBox4.Text = "0";
			this.dataTextBox4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// dataTextBox5
			// 
			this.dataTextBox5.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.dataTextBox5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dataTextBox5.Location = new System.Drawing.Point(120, 144);
			this.dataTextBox5.MaxLength = 8;
			this.dataTextBox5.Name = "dataTextBox5";
			this.dataTextBox5.ReadOnly = true;
			this.dataTextBox5.Size = new System.Drawing.Size(129, 20);
			this.dataTextBox5.TabIndex = 6;
			this.dataTextBox5.Tag = "5";
			this.dataTextBox5.Text = "0";
			this.dataTextBox5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// dataTextBox6
			// 
			this.dataTextBox6.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.dataTextBox6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dataTextBox6.Location = new System.Drawing.Point(120, 162);
			this.dataTextBox6.MaxLength = 8;
			this.dataTextBox6.Name = "dataTextBox6";
			this.dataTextBox6.ReadOnly = true;
			this.dataTextBox6.Size = new System.Drawing.Size(129, 20);
			this.dataTextBox6.TabIndex = 7;
			this.dataTextBox6.Tag = "6";
			this.dataTextBox6.Text = "0";
			this.dataTextBox6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// dataTextBox7
			// 
			this.dataTextBox7.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.dataTextBox7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dataTextBox7.Location = new System.Drawing.Point(120, 180);
			this.dataTextBox7.MaxLength = 8;
			this.dataTextBox7.Name = "dataTextBox7";
			this.dataTextBox7.ReadOnly = true;
			this.dataTextBox7.Size = new System.Drawing.Size(129, 20);
			this.dataTextBox7.TabIndex = 8;
			this.dataTextBox7.Tag = "7";
			this.dataTextBox7.Text = "0";
			this.dataTextBox7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// dataTextBox8
			// 
			this.dataTextBox8.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.dataTextBox8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dataTextBox8.Location = new System.Drawing.Point(120, 198);
			this.dataTextBox8.MaxLength = 8;
			this.dataTextBox8.Name = "dataTextBox8";
			this.dataTextBox8.ReadOnly = true;
			this.dataTextBox8.Size = new System.Drawing.Size(129, 20);
			this.dataTextBox8.TabIndex = 9;
			this.dataTextBox8.Tag = "8";
			this.dataTextBox8.Text = "0";
			this.dataTextBox8.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// dataTextBox9
			// 
			this.dataTextBox9.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.dataTextBox9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dataTextBox9.Location = new System.Drawing.Point(120, 216);
			this.dataTextBox9.MaxLength = 8;
			this.dataTextBox9.Name = "dataTextBox9";
			this.dataTextBox9.ReadOnly = true;
			this.dataTextBox9.Size = new System.Drawing.Size(129, 20);
			this.dataTextBox9.TabIndex = 10;
			this.dataTextBox9.Tag = "9";
			this.dataTextBox9.Text = "0";
			this.dataTextBox9.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// dataTextBox10
			// 
			this.dataTextBox10.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.dataTextBox10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dataTextBox10.Location = new System.Drawing.Point(120, 234);
			this.dataTextBox10.MaxLength = 8;
			this.dataTextBox10.Name = "dataTextBox10";
			this.dataTextBox10.ReadOnly = true;
			this.dataTextBox10.Size = new System.Drawing.Size(129, 20);
			this.dataTextBox10.TabIndex = 11;
			this.dataTextBox10.Tag = "10";
			this.dataTextBox10.Text = "0";
			this.dataTextBox10.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// dataTextBox11
			// 
			this.dataTextBox11.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.dataTextBox11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dataTextBox11.Location = new System.Drawing.Point(120, 252);
			this.dataTextBox11.MaxLength = 8;
			this.dataTextBox11.Name = "dataTextBox11";
			this.dataTextBox11.ReadOnly = true;
			this.dataTextBox11.Size = new System.Drawing.Size(129, 20);
			this.dataTextBox11.TabIndex = 12;
			this.dataTextBox11.Tag = "11";
			this.dataTextBox11.Text = "0";
			this.dataTextBox11.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// imageList
			// 
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Magenta;
			this.imageList.Images.SetKeyName(0, "");
			// 
			// saveButton
			// 
			this.saveButton.ImageIndex = 0;
			this.saveButton.ImageList = this.imageList;
			this.saveButton.Location = new System.Drawing.Point(8, 8);
			this.saveButton.Name = "saveButton";
			this.saveButton.Size = new System.Drawing.Size(24, 23);
			this.saveButton.TabIndex = 101;
			this.saveButton.Click += new System.EventHandler(this.OnSave);
			// 
			// saveFileDialog
			// 
			this.saveFileDialog.DefaultExt = "dat";
			this.saveFileDialog.Filter = "Data Files (*.dat)|*.dat|Text Files (*.txt)|*.txt|Matlab Files (*.mat)|*.mat|Exce" +
				"l Files (*.csv)|*.csv|All files (*.*)|*.*";
			// 
			// TonePairsTableForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(258, 288);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.labelBitsHead1,
																		  this.tonesHead1,
																		  this.dataTextBox0,
																		  this.dataTextBox1,
																		  this.dataTextBox2,
																		  this.dataTextBox3,
																		  this.dataTextBox4,
																		  this.dataTextBox5,
																		  this.dataTextBox6,
																		  this.dataTextBox7,
																		  this.dataTextBox8,
																		  this.dataTextBox9,
																		  this.dataTextBox10,
																		  this.dataTextBox11,
																		  this.labelTone0,
																		  this.labelTone1,
																		  this.labelTone2,
																		  this.labelTone3,
																		  this.labelTone4,
																		  this.labelTone5,
																		  this.labelTone6,
																		  this.labelTone7,
																		  this.labelTone8,
																		  this.labelTone9,
																		  this.labelTone10,
																		  this.labelTone11,
																		  this.saveButton});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.HelpFileName = "LVCT0.chm";
			this.mHelpProvider.SetHelpKeyword(this, "Html/Diagrams.htm");
			this.HelpKeyword = "Html/Diagrams.htm";
			this.HelpNamespace = RaltaLia.Windows.Forms.LVForm.GetProgramFilesX86Dir() + "\\Zallevia Didactic\\Helps\\LVCT0.chm";
			this.mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.HelpNavigator = System.Windows.Forms.HelpNavigator.Topic;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TonePairsTableForm";
			this.mHelpProvider.SetShowHelp(this, true);
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#region private members

		/// <summary>
		/// Returns val in base 2 at exactly nbBits digits: shorter strings are left-padded with
		/// zeros, longer ones lose their leading digits. For example 5 is "101", so 5 bits give
		/// "00101", 2 bits give "01" and 0 bits give an empty string.
		/// </summary>
		private string ConvertToBinaryString(uint val, uint nbBits)
		{
			string str = System.Convert.ToString(val, 2);
			while(str.Length<nbBits)
			{
				str = str.Insert(0,"0");
			}

			while (str.Length >nbBits)
			{
				str = str.Remove(0,1);
			}
			return str;
		}

		/// <summary>
		/// Walks toneBits, keeps only tones with a non-zero bit count, and groups them into rows of
		/// two consecutive tones; each row takes the next toneData value, formatted as binary or
		/// decimal.
		/// </summary>
		private void OrderBitNumber()
		{
			int tagVal;

			ArrayList bitsList = new ArrayList();
			ArrayList toneXdataList = new ArrayList();

			int dataIndex = 0;

			// Counts used tones; when that count is odd, the first used tone gets a row of its own
			// so the rest can pair up.
			int nbBitsEvenOdd=0;

			// compute Even/Odd number of BitPerTone
			for(int i=0; i<bitsPerTone.Length;i++)
			{
				if(bitsPerTone[i] !=0)
				{
					nbBitsEvenOdd++;
				}
			}



			// Stops one short of the end because each step may read toneBits[i+1]; positions where
			// either tone number is outside bitsPerTone are skipped.
			for(int i=0; i<toneBits.Length-1;i++)
			{
				if (toneBits[i] < bitsPerTone.Length && toneBits[i+1] < bitsPerTone.Length)
				{
					// Only the first row can be a single tone, since dataIndex is past zero once
					// any row is added.
					if(dataIndex == 0 && nbBitsEvenOdd %2 !=0)
					{
						if(bitsPerTone[toneBits[i]] != 0)
						{
							// Tones Names Ajout
							bitsList.Add(toneBits[i].ToString()); 

							// Data Ajout
							if(dataIndex < toneData.Length)
							{
								if(binaryMode)
								{
									if(useNbBit)
									{
										// dataIndex > toneDataLength-3 picks the last two entries:
										// with toneDataLength 10, entries 8 and 9 use bitLast2 and
										// the others bitDisplayed, each added to the tone's own
										// bit count.
										if(dataIndex>toneDataLength-3)
											toneXdataList.Add(ConvertToBinaryString(toneData[dataIndex],(System.UInt32)(bitsPerTone[toneBits[i]] + bitLast2)));
										else
											toneXdataList.Add(ConvertToBinaryString(toneData[dataIndex],(System.UInt32)(bitsPerTone[toneBits[i]] + bitDisplayed)));
									}
									else
									{
										if(dataIndex>toneDataLength-3)
											toneXdataList.Add(ConvertToBinaryString(toneData[dataIndex],(System.UInt32)(bitLast2)));
										else
											toneXdataList.Add(ConvertToBinaryString(toneData[dataIndex],(System.UInt32)(bitDisplayed)));
									}
									dataIndex++;
								}
								else
								{
									toneXdataList.Add(toneData[dataIndex].ToString());
									dataIndex++;
								}
							}
						}
					}
					else
					{
						// A pair is added only when both tones are used; otherwise the loop moves
						// on by one and tries the next two.
						if(bitsPerTone[toneBits[i]] !=0 && bitsPerTone[toneBits[i+1]] !=0)
						{
							// Tones Names Ajout
							bitsList.Add(toneBits[i].ToString()+", "+toneBits[i+1].ToString());

							// Data Ajout
							if(dataIndex < toneData.Length)
							{
								if(binaryMode)
								{
									if(useNbBit)
									{
										// For a pair the width is the sum of both tones' bit
										// counts plus the extra, so with 2 and 3 bits and
										// bitDisplayed 1 the value is shown at 6 digits.
										if(dataIndex>toneDataLength-3)
											toneXdataList.Add(ConvertToBinaryString(toneData[dataIndex],(System.UInt32)(bitsPerTone[toneBits[i]] + bitsPerTone[toneBits[i+1]] + bitLast2)));
										else
											toneXdataList.Add(ConvertToBinaryString(toneData[dataIndex],(System.UInt32)(bitsPerTone[toneBits[i]] + bitsPerTone[toneBits[i+1]] + bitDisplayed)));
									}
									else
									{
										if(dataIndex>toneDataLength-3)
											toneXdataList.Add(ConvertToBinaryString(toneData[dataIndex],(System.UInt32)(bitLast2)));
										else
											toneXdataList.Add(ConvertToBinaryString(toneData[dataIndex],(System.UInt32)(bitDisplayed)));
									}
									dataIndex++;
								}
								else
								{
									toneXdataList.Add(toneData[dataIndex].ToString());
									dataIndex++;
								}
							}
							// Skips the second tone of the pair so it is not reused as the first
							// tone of the next row.
							i++;
						}   
					}
				}	
			}

			// Fills the twelve label and text box rows by their Tag index; rows beyond the built
			// lists are cleared, and entries past the twelfth are not shown.
			foreach (Control control in Controls)
			{
				if(control.Name.StartsWith("labelTone"))
				{
					tagVal = System.Convert.ToInt32(control.Tag);
					if (tagVal < bitsList.Count)
					{
						control.Text = (string)bitsList[tagVal];
					}
					else
					{
						control.Text="";
					}
				}
				if (control.Name.StartsWith("dataTextBox"))
				{
					tagVal = System.Convert.ToInt32(control.Tag);
					if (tagVal < toneXdataList.Count)
					{
						// The bar mark goes on the last two entries of the built list, which are
						// visible only when they fall within the twelve rows.
						if (showBars&&(tagVal>= toneXdataList.Count-2))
						{
							control.Text = (string)toneXdataList[tagVal]+"__";
						}
						else
						{
							control.Text = (string)toneXdataList[tagVal];
						}
					}
					else
					{
						control.Text = "";
					}
				}
			}
		}
		#endregion

		/// <summary>
		/// Event handler for form close operation.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void TonePairsTableForm_Closing(object sender, CancelEventArgs e)
		{
			// Cancelling the close and hiding keeps the form and its data alive for the owner to
			// show again.
			e.Cancel = true;
			this.Hide();
		}

		/// <summary>
		/// Handler for save button
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnSave(object sender, EventArgs e)
		{
			// Open a file dialog
			if (saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				// The extension match is case-sensitive, so ".txt", ".DAT" and any other extension
				// fall to the default and are written as .dat text; any exception from the writers
				// is reported in a localized message box.
				try
				{
					// Export the data in the selected file format
					switch(Path.GetExtension(saveFileDialog.FileName))
					{
						case ".dat":
							SaveAsDat(saveFileDialog.FileName);
							break;
						case ".mat":
							SaveAsMat(saveFileDialog.FileName);
							break;
						case ".csv":
							SaveAsCsv(saveFileDialog.FileName);
							break;
						default:
							SaveAsDat(saveFileDialog.FileName);
							break;
					}
				}
				catch
				{
					MessageBox.Show(LVLanguage.GetText("LKEY_217",Assembly.GetExecutingAssembly()), LVLanguage.GetText("LKEY_216",Assembly.GetExecutingAssembly()), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
			}
		}

		/// <summary>
		/// Save the content in .dat format
		/// </summary>
		/// <param name="fileName"></param>
		protected void SaveAsDat(string fileName)
		{
			StreamWriter fileStream = null;
			string separator=" ";
				
			// FileMode.Create truncates an existing file. Each line holds a tone number and the
			// toneData value stored at that tone's index, separated by a space and ended with CR
			// LF.
			fileStream = new StreamWriter(new FileStream(fileName, FileMode.Create));
			// Write the data to the file
			for (int i=0;i<toneData.Length && i<toneBits.Length;i++)
			{
				int toneIndex=(int)toneBits[i];
				// Data is looked up by tone number here, not by row position as in the table; a
				// tone number of 32 or more throws, which OnSave reports.
				int data=(int)toneData[toneIndex];
				fileStream.Write(toneIndex.ToString());
				fileStream.Write(separator);
				fileStream.Write(data.ToString());
				fileStream.Write('\r');
				fileStream.Write('\n');												
			}
			fileStream.Close();
		}
		/// <summary>
		/// Save the content in .mat format
		/// </summary>
		/// <param name="fileName"></param>
		protected void SaveAsMat(string fileName)
		{
			// Check if the file already exists
			if(File.Exists(fileName))
			{
				// Show the save matrix form
				SaveMatrixForm sForm = new SaveMatrixForm();
				// For an existing file the dialog offers overwrite or append and may change the
				// variable name, which is kept in varName for the next save.
				sForm.ShowSaveFileOptions = true;
				sForm.VarName = varName;
				this.AddOwnedForm(sForm);

				if(sForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					double[] dataToWrite;
					// overwrite the file
					if(sForm.Overwrite)
					{
						MatFileWriter writer = new MatFileWriter (fileName,RaltaLia.Localization.LVLanguage.GetText("LKEY2_188",Assembly.GetExecutingAssembly()));

						varName = sForm.VarName;
						// The 64 doubles hold the 32 tone numbers first and their values after,
						// passed with dimensions NB_TONE and 2.
						dataToWrite = new double[32*2];
						for(int i=0;i<NB_TONE;i++)
						{
							int toneIndex=(int)toneBits[i];
							int data=(int)toneData[toneIndex];

							dataToWrite[i] = toneIndex;
							dataToWrite[i+NB_TONE] = data;
						}
						writer.WriteVar(varName,dataToWrite,NB_TONE,2);
					}
						// append the file
					else
					{
						// Append adds the variable to the existing file instead of recreating it.
						MatFileAppender appender = new MatFileAppender(fileName);
						varName = sForm.VarName;
						dataToWrite = new double[32*2];
						for(int i=0;i<NB_TONE;i++)
						{
							int toneIndex=(int)toneBits[i];
							int data=(int)toneData[toneIndex];

							dataToWrite[i] = toneIndex;
							dataToWrite[i+NB_TONE] = data;
						}
						appender.AppendVar(varName,dataToWrite,NB_TONE,2);
					}
				}
			}
			// Create the file otherwise
			else
			{
				// For a new file no overwrite or append choice is offered; cancelling the dialog
				// writes nothing.
				SaveMatrixForm sForm = new SaveMatrixForm();
				sForm.ShowSaveFileOptions = false;
				sForm.VarName = varName;
				if(sForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					MatFileWriter writer = new MatFileWriter(fileName,RaltaLia.Localization.LVLanguage.GetText("LKEY2_188",Assembly.GetExecutingAssembly()));

					varName = sForm.VarName;
					double[] dataToWrite = new double[32*2];
					for(int i=0;i<NB_TONE;i++)
					{
						int toneIndex=(int)toneBits[i];
						int data=(int)toneData[toneIndex];
						dataToWrite[i] = toneIndex;
						dataToWrite[i+NB_TONE] = data;
					}
					writer.WriteVar(varName,dataToWrite,NB_TONE,2);
				}
			}
		}

		protected void SaveAsCsv(string fileName)
		{
			StreamWriter fileStream = null;
			// Uses the current culture's list separator, for example a comma under en-US or a
			// semicolon under many European cultures, so spreadsheet programs in that locale split
			// the two columns.
			string separator = Thread.CurrentThread.CurrentCulture.TextInfo.ListSeparator;
				
			fileStream = new StreamWriter(new FileStream(fileName, FileMode.Create));
			// Write the data to the file
			for (int i=0;i<NB_TONE;i++)
			{
				int toneIndex=(int)toneBits[i];
				int data=(int)toneData[toneIndex];
				fileStream.Write(toneIndex.ToString());
				fileStream.Write(separator);
				fileStream.Write(data.ToString());
				fileStream.Write("\r\n");												
			}
			fileStream.Close();
		}
	}
}
