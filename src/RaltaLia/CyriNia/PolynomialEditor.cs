/*
 * Edits a polynomial whose coefficients are 0 or 1, stored as an int whose bit i is set when the
 * term x^i is present. Each term is a toggle button, and the buttons run from the highest power on
 * the left down to x^0. Setting PolynomialOrder rebuilds the buttons, and Polynomial reads or
 * writes the bit mask over them. Any change sets a flag that a 50 ms timer polls, and on the next
 * tick the form rebuilds a label line such as "x³ + 1" and resizes itself. OK and Apply raise
 * PolynomialChanged and remember the value, and closing only hides the form and restores the last
 * remembered value.
 */
using System;
using RaltaLia.Windows.Forms;
using RaltaLia.Localization;


namespace RaltaLia.CyriNia
{

	public class PolynomialEditor : LVForm, RaltaLia.Localization.ITranslatableContainer
	{
		/// <summary>
		/// Wraps one button-style check box whose text is the term's power. Polynomial parses that
		/// text back into the exponent, so the text must stay a decimal integer.
		/// </summary>
		public class PolynomialTerm
		{
			internal System.Windows.Forms.CheckBox mButton;

			public PolynomialTerm(string paramText)
			{
				mButton = new System.Windows.Forms.CheckBox();
				mButton.Appearance = System.Windows.Forms.Appearance.Button;
				mButton.Text = paramText;
				// The width of 35 matches the 35-pixel spacing that PolynomialOrder uses to place
				// the buttons, so neighbouring buttons touch without overlapping.
				mButton.Size = new System.Drawing.Size(35, 25);
			}

			public string Text
			{
				get
				{
					return mButton.Text;
				}
			}

			public bool ReadOnly
			{
				get
				{
					return (!mButton.Enabled);
				}
				set
				{
					mButton.Enabled = !value;
				}
			}

			public bool OnOff
			{
				get
				{
					return mButton.Checked;
				}
				set
				{
					mButton.Checked = value;
				}
			}
		}

		/// <summary>
		/// Raised only by OK and Apply, and only when someone has subscribed.
		/// </summary>
		public event PolynomialChangedEvent PolynomialChanged;
		public class PolynomialChangedEventArgs : EventArgs 
		{
			private int mPolynomialValue;

			public PolynomialChangedEventArgs(int paramPolynomialValue)
			{
				mPolynomialValue = paramPolynomialValue;
			}

			public int PolynomialValue
			{
				get
				{
					return mPolynomialValue;
				}
			}
		}

		public delegate void PolynomialChangedEvent(object sender, PolynomialChangedEventArgs e);

		protected int defaultPolynomial;
		/// <summary>
		/// This value is only stored. The button list stays empty until the PolynomialOrder setter
		/// runs.
		/// </summary>
		private int mPolynomialOrder = 8;
		private System.Collections.ArrayList mButtonsList = new System.Collections.ArrayList();
		private System.Collections.ArrayList mLabelsList = new System.Collections.ArrayList();
		/// <summary>
		/// The last value that was set or applied. The Closing handler writes it back, so unapplied
		/// toggles are discarded.
		/// </summary>
		private int mOldPolynomial = 0;
		/// <summary>
		/// Changes only set this flag, and the timer coalesces many changes into a single redraw.
		/// </summary>
		private bool mNeedRedraw = false;

		private LVButton defaultButton;
		private System.Windows.Forms.Timer mRedrawTimer;
		private RaltaLia.Windows.Forms.LVLanguagePropertyProvider mLVLanguagePropertyProvider;
		private RaltaLia.Windows.Forms.LVButton mButtonOK;
		private RaltaLia.Windows.Forms.LVGroupBox mPolynomialGroupBox;
		private RaltaLia.Windows.Forms.LVButton mButtonCancel;
		private RaltaLia.Windows.Forms.LVButton mButtonApply;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

        public PolynomialEditor()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Registers the designer's translation provider for this form so the keyed captions
            // can be translated. Dispose undoes the Translate subscription made on the next line.
            LVLanguage.LanguagePropertyProviderHashtable.Add(this, mLVLanguagePropertyProvider);
            LVLanguage.Translate += new EventHandler(OnTranslate);
            this.SetLanguage(System.Threading.Thread.CurrentThread.CurrentUICulture.Name);

            // Polls mNeedRedraw. A Windows Forms timer ticks on the UI thread, so the redraw can
            // touch controls directly.
            mRedrawTimer = new System.Windows.Forms.Timer();
            mRedrawTimer.Interval = 50;
            mRedrawTimer.Tick += new EventHandler(mRedrawTimer_Tick);
            mRedrawTimer.Enabled = true;
        }

		public string FormTitle
		{
			get
			{
				return this.Text;
			}
			set
			{
				this.Text = value;
			}
		}

		public int PolynomialOrder
		{
			get
			{
				return mPolynomialOrder;
			}
			set
			{
				// The order is clamped to 0..30. At 30 there are 31 terms, and the largest mask,
				// 2^31 - 1, still fits in an int.
				if(value > 30)
				{
					value = 30;
				}
				else if(value < 0)
				{
					value = 0;
				}

				mPolynomialOrder = value;

				// Detaches the old buttons and unhooks their handlers before the list is cleared.
				for(int i = 0; i < mButtonsList.Count; i ++)
				{
					mPolynomialGroupBox.Controls.Remove(((PolynomialTerm) mButtonsList[i]).mButton);
					((PolynomialTerm) mButtonsList[i]).mButton.CheckedChanged -= new EventHandler(mButton_CheckedChanged);
				}
				mButtonsList.Clear();

				// Button i shows power i at x = 16 + 35*(order - i), so the highest power sits
				// leftmost. For order 3, x³ is at 16 and x⁰ at 121. The TabIndex runs order+1-i,
				// so tabbing moves left to right.
				for(int i = 0; i < mPolynomialOrder + 1; i ++)
				{
					mButtonsList.Add(new PolynomialTerm(i.ToString()));
					mPolynomialGroupBox.Controls.Add(((PolynomialTerm) mButtonsList[i]).mButton);
					((PolynomialTerm) mButtonsList[i]).mButton.Location = new System.Drawing.Point(16 + 35 * (mPolynomialOrder - i), 64);
					((PolynomialTerm) mButtonsList[i]).mButton.CheckedChanged += new EventHandler(mButton_CheckedChanged);
					((PolynomialTerm) mButtonsList[i]).mButton.TabIndex = mPolynomialOrder + 1 - i;
				}

				//Resize the editing window accordingly to new buttons positions.
				ResizeToButtons();

				//Redraw once.
				mNeedRedraw = true;
			}
		}

		public int DefaultPolynomial
        {
            get
            {
                return defaultPolynomial;
            }
            set
            {
                defaultPolynomial = value;
            }
        }

		public int Polynomial
		{
			get
			{
				int polynomial = 0;
				// Adds 2^power for each checked button. With buttons 3 and 0 checked the result is
				// 8 + 1 = 9.
				for(int i = 0; i < mButtonsList.Count; i ++)
				{
					if(((PolynomialTerm) mButtonsList[i]).mButton.Checked)
					{
						polynomial += (int) Math.Pow(2, Convert.ToInt32(((PolynomialTerm) mButtonsList[i]).mButton.Text));
					}
				}
				return polynomial;
			}
			set
			{
				int polynomialMax = 0;
				int paramPolynomial;

				// For n buttons this sum is 2^n - 1, and any larger value is clamped to it, which
				// checks every button.
				for(int i = 0; i < mButtonsList.Count; i ++)
				{
					polynomialMax += (int) Math.Pow(2, Convert.ToInt32(((PolynomialTerm) mButtonsList[i]).mButton.Text));
				}

				if(value > polynomialMax)
				{
					paramPolynomial = polynomialMax;
				}
				else
				{
					paramPolynomial = value;
				}

				// Works greedily from the highest power down. For 9 at order 3, 8 ≤ 9 is checked
				// and leaves 1. Then 4 and 2 are unchecked, and 1 is checked. A negative value
				// leaves every button unchecked.
				for(int i = mButtonsList.Count - 1; i >= 0; i --)
				{
					if(Math.Pow(2, Convert.ToInt32(((PolynomialTerm) mButtonsList[i]).mButton.Text)) <= paramPolynomial)
					{
						((PolynomialTerm) mButtonsList[i]).mButton.Checked = true;
						paramPolynomial -= (int) Math.Pow(2, Convert.ToInt32(((PolynomialTerm) mButtonsList[i]).mButton.Text));
					}
					else
					{
						((PolynomialTerm) mButtonsList[i]).mButton.Checked = false;
					}
				}
				// Stores the value as requested, before clamping, and the setter clamps it again
				// when closing feeds it back.
				mOldPolynomial = value;

				//Redraw once.
				mNeedRedraw = true;
			}
		}

		public System.Collections.ArrayList Buttons
		{
			get
			{
				return mButtonsList;
			}
		}

       /// <summary>
       /// The order must be set before the polynomial, because the Polynomial setter only checks
       /// buttons that already exist.
       /// </summary>
       public void InitializePolynomial(string paramTitle, int paramOrder, int paramPolynomial)
        {
            FormTitle = paramTitle;
            PolynomialOrder = paramOrder;
            Polynomial = paramPolynomial;
            DefaultPolynomial = paramPolynomial;
        }
      
        public override void OnTranslate(object sender, EventArgs e)
        {
            base.OnTranslate(sender, e);
        }

        /// <summary>
        /// Called on the brother ressource menager. The brother ressource is for translations.
        /// The ressource manager of the current DLL it return.
        /// </summary>
        /// <returns></returns>
        public System.Resources.ResourceManager GetRessMgr()
        {
            return LVLanguage.GetTranslateResManager(System.Reflection.Assembly.GetExecutingAssembly());
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{

            //take care of unsubscribing from ressource manager events
            LVLanguage.Translate -= new EventHandler(OnTranslate);

			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Closing afterwards runs the Closing handler, which restores mOldPolynomial. That is the
		/// value just applied, so nothing visibly changes.
		/// </summary>
		private void mButtonOK_Click(object sender, System.EventArgs e)
		{
			if(PolynomialChanged != null)
			{
				mOldPolynomial = Polynomial;
				PolynomialChanged(this, new PolynomialChangedEventArgs(Polynomial));
			}
			this.Close();
		}

		/// <summary>
		/// Closing through the handler discards any toggles made since the last Apply or OK.
		/// </summary>
		private void mButtonCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void mButtonApply_Click(object sender, System.EventArgs e)
		{
			if(PolynomialChanged != null)
			{
				mOldPolynomial = Polynomial;
				PolynomialChanged(this, new PolynomialChangedEventArgs(Polynomial));
			}
		}

		private void mButton_CheckedChanged(object sender, System.EventArgs e)
		{
			mNeedRedraw = true;
		}

		/// <summary>
		/// Cancelling the close keeps the form and its buttons alive so the form can be shown
		/// again. Resetting Polynomial also flags a redraw.
		/// </summary>
		private void PolynomialEditor_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			this.Hide();
			//Set back the old value in case Apply button was pressed but descard changes.
			Polynomial = mOldPolynomial;
			e.Cancel = true;	//Close by Hide
		}

		/// <summary>
		/// Rebuilds the label line from the checked buttons, highest power first. Each x term adds
		/// a term label ("x" first, " + x" later) and then a small power label, while the constant
		/// adds one label ("1" or " + 1"). For x³ + 1 the labels are "x", "3", " + 1".
		/// </summary>
		private void RedrawPolynomial()
		{
			System.Drawing.Font bigFont;
			System.Drawing.Font normalFont;
			System.Windows.Forms.Label labelTerm;
			System.Windows.Forms.Label labelPower;
			int termsAreaWidth;

			//Remove all the terms from the list.
			for(int i = 0; i < mLabelsList.Count; i ++)
			{
				mPolynomialGroupBox.Controls.Remove((System.Windows.Forms.Label) mLabelsList[i]);
			}
			mLabelsList.Clear();

			//Create a list of labels from?
			bigFont = new System.Drawing.Font("Microsoft Sans Serif", 12);
			normalFont = new System.Drawing.Font("Microsoft Sans Serif", 7);
			for(int i = mButtonsList.Count - 1; i >= 0; i --)
			{
				if(((PolynomialTerm) mButtonsList[i]).mButton.Checked)
				{
					labelTerm = new System.Windows.Forms.Label();
					labelTerm.Font = bigFont;
					if(i != 0)
					{
						labelPower = new System.Windows.Forms.Label();
						labelPower.Font = normalFont;
						if(mLabelsList.Count == 0)
						{
							labelTerm.Text = "x";
						}
						else
						{
							labelTerm.Text = " + x";
						}
						mLabelsList.Add(labelTerm);
						labelPower.TextAlign = System.Drawing.ContentAlignment.TopCenter;
						labelPower.Text = i.ToString();
						mLabelsList.Add(labelPower);
					}
					else
					{
						if(mLabelsList.Count == 0)
						{
							labelTerm.Text = "1";
						}
						else
						{
							labelTerm.Text = " + 1";
						}
						mLabelsList.Add(labelTerm);
					}
				}
			}

			//Add then move all the labels.
			termsAreaWidth = 16;
			// The constant can only come last, so after index 0 the odd indices are power labels
			// and the even ones are " + x" or " + 1" labels. Tracing x³ + 1: "x" is at 16, "3" at
			// 31, and " + 1" at 46 with width 50, which puts its right edge at 96.
			for(int i = 0; i < mLabelsList.Count; i ++)
			{
				mPolynomialGroupBox.Controls.Add((System.Windows.Forms.Label) mLabelsList[i]);
				if(i == 0)
				{
					((System.Windows.Forms.Label) mLabelsList[i]).Size = new System.Drawing.Size(20, 25);
					((System.Windows.Forms.Label) mLabelsList[i]).Location = new System.Drawing.Point(termsAreaWidth, 32);
					termsAreaWidth += 15;
				}
				else if((i % 2) == 1)
				{
					((System.Windows.Forms.Label) mLabelsList[i]).Size = new System.Drawing.Size(20, 16);
					((System.Windows.Forms.Label) mLabelsList[i]).Location = new System.Drawing.Point(termsAreaWidth, 32);
					((System.Windows.Forms.Label) mLabelsList[i]).BringToFront();
					termsAreaWidth += 15;
				}
				else if((i % 2) == 0)
				{
					if((i + 1) == mLabelsList.Count)
					{
						((System.Windows.Forms.Label) mLabelsList[i]).Size = new System.Drawing.Size(50, 25);
					}
					else
					{
						((System.Windows.Forms.Label) mLabelsList[i]).Size = new System.Drawing.Size(40, 25);
					}
					((System.Windows.Forms.Label) mLabelsList[i]).Location = new System.Drawing.Point(termsAreaWidth, 32);
					// The spacing after a " + x" label is 30 at 96 DPI and 35 at any other DPI.
					if(this.CreateGraphics().DpiX == (float) 96)
					{
						termsAreaWidth += 30;
					}
					else
					{
						termsAreaWidth += 35;
					}
				}
			}

			//Resize editing window according to the labels.
			if(mLabelsList.Count > 0)
			{
				// Compares the width of the button row, which is 35*(order+1), with the span of
				// the labels, and then fits the window to whichever is wider.
				if((((PolynomialTerm) mButtonsList[0]).mButton.Location.X + ((PolynomialTerm) mButtonsList[0]).mButton.Size.Width - ((PolynomialTerm) mButtonsList[mPolynomialOrder]).mButton.Location.X) <= (((System.Windows.Forms.Label) mLabelsList[mLabelsList.Count - 1]).Location.X + ((System.Windows.Forms.Label) mLabelsList[mLabelsList.Count - 1]).Size.Width - ((System.Windows.Forms.Label) mLabelsList[0]).Location.X))
				{
					ResizeToLabels();
				}
				else
				{
					ResizeToButtons();
				}
			}
			else
			{
				ResizeToButtons();
			}
		}

		private void ResizeToButtons()
		{
			System.Drawing.Size groupBoxSize;
			System.Drawing.Size thisSize;


			// The group box reaches 40 past the right edge of the x⁰ button, with a minimum of
			// 312, and the form is 54 wider, with a minimum of 368. At order 8 this gives 296 + 35
			// + 40 = 371 and a form of 425.
			groupBoxSize = new System.Drawing.Size(((PolynomialTerm) mButtonsList[0]).mButton.Location.X + ((PolynomialTerm) mButtonsList[0]).mButton.Size.Width + 40, mPolynomialGroupBox.Size.Height);
			if(groupBoxSize.Width < 312)
			{
				groupBoxSize.Width = 312;
			}
			mPolynomialGroupBox.Size = groupBoxSize;
			thisSize = new System.Drawing.Size(mPolynomialGroupBox.Size.Width + 54, this.Size.Height);
			if(thisSize.Width < 368)
			{
				thisSize.Width = 368;
			}
			this.Size = thisSize;
		}

		private void ResizeToLabels()
		{
			System.Drawing.Size groupBoxSize;
			System.Drawing.Size thisSize;

			if(mLabelsList.Count > 0)
			{
				// The group box reaches 18 past the right edge of the last label, using the same
				// minimum widths as ResizeToButtons.
				groupBoxSize = new System.Drawing.Size(((System.Windows.Forms.Label) mLabelsList[mLabelsList.Count - 1]).Location.X + ((System.Windows.Forms.Label) mLabelsList[mLabelsList.Count - 1]).Size.Width + 18, mPolynomialGroupBox.Size.Height);
				if(groupBoxSize.Width < 312)
				{
					groupBoxSize.Width = 312;
				}
				mPolynomialGroupBox.Size = groupBoxSize;
				thisSize = new System.Drawing.Size(mPolynomialGroupBox.Size.Width + 54, this.Size.Height);
				if(thisSize.Width < 368)
				{
					thisSize.Width = 368;
				}
				this.Size = thisSize;
			}
		}

		private void mRedrawTimer_Tick(object sender, System.EventArgs e)
		{
			if(mNeedRedraw)
			{
				mNeedRedraw = false;    //Back to false before drawing for the case we change a value during drawing.
				RedrawPolynomial();
			}
        }
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			this.mLVLanguagePropertyProvider = new RaltaLia.Windows.Forms.LVLanguagePropertyProvider(this.components);
			this.mButtonOK = new RaltaLia.Windows.Forms.LVButton();
			this.mButtonCancel = new RaltaLia.Windows.Forms.LVButton();
			this.mButtonApply = new RaltaLia.Windows.Forms.LVButton();
			this.mPolynomialGroupBox = new RaltaLia.Windows.Forms.LVGroupBox();
			this.defaultButton = new RaltaLia.Windows.Forms.LVButton();
			this.SuspendLayout();
			// 
			// mHelpProvider
			// 
			this.mHelpProvider.HelpNamespace = LVForm.GetProgramFilesX86Dir() + "\\Zallevia Didactic\\Helps\\LVCT0.chm";
			// 
			// mButtonOK
			// 
			this.mButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.mButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.mButtonOK.Location = new System.Drawing.Point(104, 136);
			this.mButtonOK.Name = "mButtonOK";
			this.mButtonOK.TabIndex = 1;
			this.mButtonOK.Text = "OK";
			this.mLVLanguagePropertyProvider.SetTranslationID(this.mButtonOK, "LKEY_76");
			this.mButtonOK.Click += new System.EventHandler(this.mButtonOK_Click);
			// 
			// mButtonCancel
			// 
			this.mButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.mButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.mButtonCancel.Location = new System.Drawing.Point(184, 136);
			this.mButtonCancel.Name = "mButtonCancel";
			this.mButtonCancel.TabIndex = 2;
			this.mButtonCancel.Text = "Cancel";
			this.mLVLanguagePropertyProvider.SetTranslationID(this.mButtonCancel, "LKEY_77");
			this.mButtonCancel.Click += new System.EventHandler(this.mButtonCancel_Click);
			// 
			// mButtonApply
			// 
			this.mButtonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.mButtonApply.Location = new System.Drawing.Point(264, 136);
			this.mButtonApply.Name = "mButtonApply";
			this.mButtonApply.TabIndex = 3;
			this.mButtonApply.Text = "Apply";
			this.mLVLanguagePropertyProvider.SetTranslationID(this.mButtonApply, "LKEY_78");
			this.mButtonApply.Click += new System.EventHandler(this.mButtonApply_Click);
			// 
			// mPolynomialGroupBox
			// 
			this.mPolynomialGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.mPolynomialGroupBox.Location = new System.Drawing.Point(24, 24);
			this.mPolynomialGroupBox.Name = "mPolynomialGroupBox";
			this.mPolynomialGroupBox.Size = new System.Drawing.Size(312, 96);
			this.mPolynomialGroupBox.TabIndex = 0;
			this.mPolynomialGroupBox.TabStop = false;
			this.mPolynomialGroupBox.Text = "Polynomial";
			this.mLVLanguagePropertyProvider.SetTranslationID(this.mPolynomialGroupBox, "LKEY_89");
			// 
			// defaultButton
			// 
			this.defaultButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.defaultButton.Location = new System.Drawing.Point(24, 136);
			this.defaultButton.Name = "defaultButton";
			this.defaultButton.TabIndex = 4;
			this.defaultButton.Text = "Default";
			this.mLVLanguagePropertyProvider.SetTranslationID(this.defaultButton, "LKEY_119");
			this.defaultButton.Click += new System.EventHandler(this.OnDefaultButton);
			// 
			// PolynomialEditor
			// 
			this.AcceptButton = this.mButtonOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.mButtonCancel;
			this.ClientSize = new System.Drawing.Size(362, 164);
			this.Controls.Add(this.defaultButton);
			this.Controls.Add(this.mButtonApply);
			this.Controls.Add(this.mButtonCancel);
			this.Controls.Add(this.mButtonOK);
			this.Controls.Add(this.mPolynomialGroupBox);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.HelpFileName = "LVCT0.chm";
			this.HelpKeyword = "Html/Diagrams.htm";
			this.mHelpProvider.SetHelpKeyword(this, "Html/Diagrams.htm");
			this.HelpNamespace = LVForm.GetProgramFilesX86Dir() + "\\Zallevia Didactic\\Helps\\LVCT0.chm";
			this.HelpNavigator = System.Windows.Forms.HelpNavigator.Topic;
			this.mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PolynomialEditor";
			this.mHelpProvider.SetShowHelp(this, true);
			this.ShowInTaskbar = false;
			this.TopMost = true;
			this.Closing += new System.ComponentModel.CancelEventHandler(this.PolynomialEditor_Closing);
			this.ResumeLayout(false);

		}

        #endregion

		/// <summary>
		/// Restores the default through the Polynomial setter. It raises no event, so the caller
		/// only sees the change after Apply or OK.
		/// </summary>
		private void OnDefaultButton(object sender, System.EventArgs e)
		{
			// Default button pressed

			Polynomial=defaultPolynomial;
        }
    }
}
