/*
 * Shows a modal, localized message dialog whose size follows the measured message and caption, and
 * turns the clicked button into an LVRtmDialogResult. The Show overloads all end in the
 * three-argument version. It creates the form, measures the message and title with a Graphics
 * taken from the form handle, and calls InitializeBox to pick the visible buttons and the form
 * size. It then sets the localized captions, runs ShowDialog and maps the returned DialogResult by
 * button position. The designer code gives the three buttons fixed results (OK, Yes, No), so the
 * captions never change which value comes back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using RaltaLia.Localization;
using System.Runtime.InteropServices;
using RaltaLia.Acq;
using RaltaLia.Windows;

namespace RaltaLia.Windows.Forms
{
	/// <summary>
	/// Modal message box that sizes itself to the measured message and title and maps the clicked
	/// button to an LVRtmDialogResult.
	/// </summary>
	public class LVRtmMessageBox : LVForm
	{
		#region Constants

		/// <summary>
		/// These are the minimum form widths for one, two or three visible buttons. InitializeBox
		/// uses one of them only when both the title and the message measure narrower.
		/// </summary>
		protected const int MinWidth1Button = 112;
		protected const int MinWidth2Button = 216;
		protected const int MinWidth3Button = 475;

		/// <summary>
		/// This is the layout width passed to MeasureString for both the message and the title, so
		/// either string wraps onto more lines instead of growing wider.
		/// </summary>
		protected const int MaxMessageWidth = 776;

		protected const int MinHeight = 88;

		#endregion

		#region Variables Déclarations

		/// <summary>
		/// The label's font is the one used to measure the message. The label is anchored on all
		/// four sides, so it follows the form size chosen in InitializeBox.
		/// </summary>
		private LVLabel mMessage;
		/// <summary>
		/// Each button's DialogResult, set in InitializeComponent, closes the modal form and
		/// becomes the ShowDialog return value that Show maps.
		/// </summary>
		private LVButton mButton1;
		private LVButton mButton2;
		private LVButton mButton3;

		/// <summary>
		/// Holds the three buttons. InitializeBox sets its width and recentres it horizontally on
		/// the form.
		/// </summary>
		private System.Windows.Forms.Panel mPanel;

		#endregion

		#region Constructor of the instance class

		/// <summary>
		/// Only the static Show methods create instances. InitializeComponent must run first so the
		/// controls exist before Show touches them.
		/// </summary>
		protected LVRtmMessageBox()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Uses an empty title and falls through to a single OK button.
		/// </summary>
		public static LVRtmDialogResult Show(string asMessage)
		{
			return LVRtmMessageBox.Show(asMessage, "");
		}
		/// <summary>
		/// Defaults the button set to Ok.
		/// </summary>
		public static LVRtmDialogResult Show(string asMessage, string asTitle)
		{
			return LVRtmMessageBox.Show(asMessage, asTitle, LVRtmMessageBoxButtons.Ok);
		}
		/// <summary>
		/// The result depends on position, not label: button 1 returns DialogResult.OK, button 2
		/// Yes, button 3 No, and each case turns these back into its own LVRtmDialogResult.
		/// </summary>
		public static LVRtmDialogResult Show(string asMessage, string asTitle, LVRtmMessageBoxButtons aButtons)
		{
			// A new form is built for each call and released in the finally block on every return
			// path.
			LVRtmMessageBox lMessageBox = new LVRtmMessageBox();
			try
			{
			// Measuring needs a Graphics on the form, so the handle is created here before the box
			// is shown.
			Graphics lGraphic = Graphics.FromHwnd(lMessageBox.Handle);
            // Text wider than MaxMessageWidth wraps, so only the height grows past 776 pixels.
            SizeF lMessageSize = lGraphic.MeasureString(asMessage, lMessageBox.mMessage.Font, LVRtmMessageBox.MaxMessageWidth);
			// Together with the next addition, a message measuring 300 pixels wide becomes 328.
			lMessageSize.Width += 8;

			lMessageSize.Width += 20; //Add 10 of a space of each side.

            //Take the system font, if not possible, go the default.
            Font lTitleFont = new Font("Trebuchet MS", 10, FontStyle.Bold);
			
			// cbSize must hold the struct size before the call, or SystemParametersInfo rejects
			// the request.
			Win32.NONCLIENTMETRICS lNcMetrics = new Win32.NONCLIENTMETRICS();
			lNcMetrics.cbSize = Marshal.SizeOf(typeof(Win32.NONCLIENTMETRICS));

			try 
			{
				// If the call fails or throws, the title is measured with the Trebuchet MS
				// fallback font.
				if (Win32.SystemParametersInfo(Win32.SPI_GETNONCLIENTMETRICS, lNcMetrics.cbSize, ref lNcMetrics, 0))
				{
					// Converts the system caption LOGFONT into a GDI+ Font, so the title is
					// measured in the font the frame will draw.
					lTitleFont = Font.FromLogFont(lNcMetrics.lfCaptionFont);
				}
			} 
			catch(Exception)
			{
			}
			
			// The 776 limit applies here as well, so a very long title adds height rather than
			// width, and its width stays at or below 776 before the padding.
			SizeF lTitleSize = lGraphic.MeasureString(asTitle, lTitleFont, LVRtmMessageBox.MaxMessageWidth);
			// The title must also leave room for the caption buttons; e.g. a 200 pixel title
			// becomes 247 wide.
			lTitleSize.Width += 32; //Add 32 pixels for the Control Box.
			lTitleSize.Width += 15;

			// Measuring used the arguments directly, so assigning the strings to the controls
			// after measuring does not change the sizes computed above.
			lMessageBox.mMessage.Text = asMessage;
			lMessageBox.Text = asTitle;

			// The border thickness is estimated from the frame height difference and added to the
			// title width.
			lTitleSize.Width = lTitleSize.Width + (lMessageBox.Size.Height - lMessageBox.ClientSize.Height);

			// An aButtons value with no case here falls through without showing the dialog, and
			// None is returned.
			switch(aButtons)
			{
				case LVRtmMessageBoxButtons.Ok:
					lMessageBox.InitializeBox(1, lTitleSize, lMessageSize);
					// LVLanguage.GetText looks up each caption by key for this type. LKEY_24
					// labels the first button in Ok, OkCancel and OkQuit, and the second button in
					// RetryOkCancel.
					lMessageBox.mButton1.Text = LVLanguage.GetText("LKEY_24", typeof(LVRtmMessageBox));

					DialogResult lResult1 = lMessageBox.ShowDialog();
					// Only button 1 is mapped here. Any other close breaks out and yields None.
					if(lResult1 == System.Windows.Forms.DialogResult.OK)
					{
						return LVRtmDialogResult.Ok;
					}
					break;
				// Button 2 closes with DialogResult.Yes, which this case reports as Cancel.
				case LVRtmMessageBoxButtons.OkCancel:
					lMessageBox.InitializeBox(2, lTitleSize, lMessageSize);
					lMessageBox.mButton1.Text = LVLanguage.GetText("LKEY_24", typeof(LVRtmMessageBox));
					lMessageBox.mButton2.Text = LVLanguage.GetText("LKEY_25", typeof(LVRtmMessageBox));

					DialogResult lResult2 = lMessageBox.ShowDialog();
					if(lResult2 == System.Windows.Forms.DialogResult.OK)
					{
						return LVRtmDialogResult.Ok;
					}
					else if(lResult2 == System.Windows.Forms.DialogResult.Yes)
					{
						return LVRtmDialogResult.Cancel;
					}
					break;

				// The second button, labelled with LKEY_66, also comes back through
				// DialogResult.Yes, and here it is reported as LVRtmDialogResult.Cancel.
				case LVRtmMessageBoxButtons.OkQuit:
					lMessageBox.InitializeBox(2, lTitleSize, lMessageSize);
					lMessageBox.mButton1.Text = LVLanguage.GetText("LKEY_24", typeof(LVRtmMessageBox));
					lMessageBox.mButton2.Text = LVLanguage.GetText("LKEY_66", typeof(LVRtmMessageBox));

					DialogResult lResult3 = lMessageBox.ShowDialog();
					if(lResult3 == System.Windows.Forms.DialogResult.OK)
					{
						return LVRtmDialogResult.Ok;
					}
					else if(lResult3 == System.Windows.Forms.DialogResult.Yes)
					{
						return LVRtmDialogResult.Cancel;
					}
					break;

				// Same layout as OkCancel. Only the first caption and the first mapped result
				// change to Retry.
				case LVRtmMessageBoxButtons.RetryCancel:
					lMessageBox.InitializeBox(2, lTitleSize, lMessageSize);
					lMessageBox.mButton1.Text = LVLanguage.GetText("LKEY_26", typeof(LVRtmMessageBox));
					lMessageBox.mButton2.Text = LVLanguage.GetText("LKEY_25", typeof(LVRtmMessageBox));

					DialogResult lResult4 = lMessageBox.ShowDialog();
					if(lResult4 == System.Windows.Forms.DialogResult.OK)
					{
						return LVRtmDialogResult.Retry;
					}
					else if(lResult4 == System.Windows.Forms.DialogResult.Yes)
					{
						return LVRtmDialogResult.Cancel;
					}
					break;
				// The button order is Retry, Ok, Cancel, so DialogResult.Yes from the middle
				// button maps to Ok and No maps to Cancel.
				case LVRtmMessageBoxButtons.RetryOkCancel:
					lMessageBox.InitializeBox(3, lTitleSize, lMessageSize);
					lMessageBox.mButton1.Text = LVLanguage.GetText("LKEY_26", typeof(LVRtmMessageBox));
					lMessageBox.mButton2.Text = LVLanguage.GetText("LKEY_24", typeof(LVRtmMessageBox));
					lMessageBox.mButton3.Text = LVLanguage.GetText("LKEY_25", typeof(LVRtmMessageBox));

					DialogResult lResult5 = lMessageBox.ShowDialog();
					if(lResult5 == System.Windows.Forms.DialogResult.OK)
					{
						return LVRtmDialogResult.Retry;
					}
					else if(lResult5 == System.Windows.Forms.DialogResult.Yes)
					{
						return LVRtmDialogResult.Ok;
					}
					else if(lResult5 == System.Windows.Forms.DialogResult.No)
					{
						return LVRtmDialogResult.Cancel;
					}
					break;

				// The button set keeps the spelling Abord, matching LVRtmDialogResult.Abord.
				case LVRtmMessageBoxButtons.AbordRetryIgnore:
					// Button positions map in order: OK to Abord, Yes to Retry, No to Ignore.
					lMessageBox.InitializeBox(3, lTitleSize, lMessageSize);
					lMessageBox.mButton1.Text = LVLanguage.GetText("LKEY_27", typeof(LVRtmMessageBox));
					lMessageBox.mButton2.Text = LVLanguage.GetText("LKEY_26", typeof(LVRtmMessageBox));
					lMessageBox.mButton3.Text = LVLanguage.GetText("LKEY_28", typeof(LVRtmMessageBox));

					DialogResult lResult6 = lMessageBox.ShowDialog();
					if(lResult6 == System.Windows.Forms.DialogResult.OK)
					{
						return LVRtmDialogResult.Abord;
					}
					else if(lResult6 == System.Windows.Forms.DialogResult.Yes)
					{
						return LVRtmDialogResult.Retry;
					}
					else if(lResult6 == System.Windows.Forms.DialogResult.No)
					{
						return LVRtmDialogResult.Ignore;
					}
					break;

				// Button 1 returns DialogResult.OK and means Yes, while button 2 returns
				// DialogResult.Yes and means No. The names are shifted because the mapping is
				// positional.
				case LVRtmMessageBoxButtons.YesNo:
					lMessageBox.InitializeBox(2, lTitleSize, lMessageSize);
					lMessageBox.mButton1.Text = LVLanguage.GetText("LKEY_29", typeof(LVRtmMessageBox));
					lMessageBox.mButton2.Text = LVLanguage.GetText("LKEY_30", typeof(LVRtmMessageBox));

					DialogResult lResult7 = lMessageBox.ShowDialog();
					if(lResult7 == System.Windows.Forms.DialogResult.OK)
					{
						return LVRtmDialogResult.Yes;
					}
					else if(lResult7 == System.Windows.Forms.DialogResult.Yes)
					{
						return LVRtmDialogResult.No;
					}
					break;
				// Like YesNo, with a third button whose DialogResult.No means Cancel.
				case LVRtmMessageBoxButtons.YesNoCancel:
					lMessageBox.InitializeBox(3, lTitleSize, lMessageSize);
					lMessageBox.mButton1.Text = LVLanguage.GetText("LKEY_29", typeof(LVRtmMessageBox));
					lMessageBox.mButton2.Text = LVLanguage.GetText("LKEY_30", typeof(LVRtmMessageBox));
					lMessageBox.mButton3.Text = LVLanguage.GetText("LKEY_25", typeof(LVRtmMessageBox));
				
					DialogResult lResult8 = lMessageBox.ShowDialog();
					if(lResult8 == System.Windows.Forms.DialogResult.OK)
					{
						return LVRtmDialogResult.Yes;
					}
					else if(lResult8 == System.Windows.Forms.DialogResult.Yes)
					{
						return LVRtmDialogResult.No;
					}
					else if(lResult8 == System.Windows.Forms.DialogResult.No)
					{
						return LVRtmDialogResult.Cancel;
					}
					break;

				// Button 1 maps to Connect and button 2 to StandAlone. Both share the LKEY_32
				// caption with the other stand-alone cases.
				case LVRtmMessageBoxButtons.ConnectStandAlone:
					lMessageBox.InitializeBox(2, lTitleSize, lMessageSize);
					lMessageBox.mButton1.Text = LVLanguage.GetText("LKEY_31", typeof(LVRtmMessageBox));
					lMessageBox.mButton2.Text = LVLanguage.GetText("LKEY_32", typeof(LVRtmMessageBox));

					DialogResult lResult9 = lMessageBox.ShowDialog();
					if(lResult9 == System.Windows.Forms.DialogResult.OK)
					{
						return LVRtmDialogResult.Connect;
					}
					else if(lResult9 == System.Windows.Forms.DialogResult.Yes)
					{
						return LVRtmDialogResult.StandAlone;
					}
					break;

				// Differs from ConnectStandAlone only in the first caption and in returning
				// Reconnect.
				case LVRtmMessageBoxButtons.ReconnectStandAlone:
					lMessageBox.InitializeBox(2, lTitleSize, lMessageSize);
					lMessageBox.mButton1.Text = LVLanguage.GetText("LKEY_33", typeof(LVRtmMessageBox));
					lMessageBox.mButton2.Text = LVLanguage.GetText("LKEY_32", typeof(LVRtmMessageBox));

					DialogResult lResult10 = lMessageBox.ShowDialog();
					if(lResult10 == System.Windows.Forms.DialogResult.OK)
					{
						return LVRtmDialogResult.Reconnect;
					}
					else if(lResult10 == System.Windows.Forms.DialogResult.Yes)
					{
						return LVRtmDialogResult.StandAlone;
					}
					break;

				// This is the only case that also maps DialogResult.Cancel.
				case LVRtmMessageBoxButtons.RetryStandAloneQuit:
					lMessageBox.InitializeBox(3, lTitleSize, lMessageSize);
					lMessageBox.mButton1.Text = LVLanguage.GetText("LKEY_26", typeof(LVRtmMessageBox));
					lMessageBox.mButton2.Text = LVLanguage.GetText("LKEY_32", typeof(LVRtmMessageBox));
					lMessageBox.mButton3.Text = LVLanguage.GetText("LKEY_66", typeof(LVRtmMessageBox));
				
					DialogResult lResult11 = lMessageBox.ShowDialog();
					if(lResult11 == System.Windows.Forms.DialogResult.OK)
					{
						return LVRtmDialogResult.Retry;
					}
					else if(lResult11 == System.Windows.Forms.DialogResult.Yes)
					{
						return LVRtmDialogResult.StandAlone;
					}
					else if(lResult11 == System.Windows.Forms.DialogResult.No || lResult11 == System.Windows.Forms.DialogResult.Cancel)
					{
						// This branch receives both button 3 (No) and DialogResult.Cancel, so
						// closing the dialog without a button reports Quit here rather than None.
						return LVRtmDialogResult.Quit;
					}
					break;
			}
			
			// Every case that maps a button returns before this, so the Graphics is disposed only
			// when no mapped result came back.
			lGraphic.Dispose();

			// None means the dialog closed without a button this case maps, for example via the
			// close box.
			return LVRtmDialogResult.None;
			}
			finally
			{
				// The finally block runs after the early returns inside the switch as well, so the
				// form is disposed whichever result is returned.
				lMessageBox.Dispose();
			}
		}

		/// <summary>
		/// anNbButton outside 1 to 3 is treated as 1, showing only the first button.
		/// </summary>
		protected void InitializeBox(int anNbButton, SizeF aTitleSize, SizeF aMessageSize)
		{
			// Every switch branch assigns this, including the default one, so it is always set
			// before the width comparison below.
			int lnMinBoxWidth;

			//**********Draw the button
			switch(anNbButton)
			{
				// The panel width is 208 / 2 = 104 pixels, room for one 96-pixel button at x 8.
				case 1:
					this.mButton1.Visible = true;
					this.mButton2.Visible = false;
					this.mButton3.Visible = false;

					// Panel width is half the button row width and sets where the buttons are
					// centred.
					this.mPanel.Width = 208 / 2;
					lnMinBoxWidth = LVRtmMessageBox.MinWidth1Button;
					break;
				case 2:
					this.mButton1.Visible = true;
					this.mButton2.Visible = true;
					this.mButton3.Visible = false;

					// The panel width is 416 / 2 = 208 pixels, enough for buttons at x 8 and 108,
					// each 96 wide.
					this.mPanel.Width = 416 / 2;
					lnMinBoxWidth = LVRtmMessageBox.MinWidth2Button;
					break;
				case 3:
					this.mButton1.Visible = true;
					this.mButton2.Visible = true;
					this.mButton3.Visible = true;

					// The panel width is 934 / 2 = 467 pixels. The third button starts at x 208.
					this.mPanel.Width = 934 / 2;
					lnMinBoxWidth = LVRtmMessageBox.MinWidth3Button;
					break;
				default:
					this.mButton1.Visible = true;
					this.mButton2.Visible = false;
					this.mButton3.Visible = false;

					this.mPanel.Width = 208 / 2;
					lnMinBoxWidth = LVRtmMessageBox.MinWidth1Button;
					break;
			}

			// Width is the largest of the button minimum, the title width and the message width;
			// e.g. a 150 wide message with two buttons gives 216.
			if(lnMinBoxWidth > aTitleSize.Width && lnMinBoxWidth > aMessageSize.Width)
			{
				// For example, with one button, a 100-pixel title and an 80-pixel message, the
				// width is 112. A message 15 pixels high then gives a height of 15 + 88 + 7 = 110.
				this.Width = lnMinBoxWidth;
				// 88 matches MinHeight and leaves space for the button row and frame under the
				// message.
				this.Height = (int)(aMessageSize.Height + 88 + 7);
			}
			else if(aTitleSize.Width > aMessageSize.Width)
			{
				// The title wins only when it is strictly wider than the message and at least as
				// wide as the button minimum.
				this.Width = (int)aTitleSize.Width;
				this.Height = (int)(aMessageSize.Height + 88 + 7);
			}
			else
			{
				// This branch is reached when the message is at least as wide as the title, for
				// example a 328 message against a 247 title, which gives a width of 328.
				this.Width = (int)aMessageSize.Width;
				// Every branch uses the same height formula, so the button count affects only the
				// width.
				this.Height = (int)(aMessageSize.Height + 88 + 7);
			}

			//**********Re-center all the object
			this.mPanel.Location = new Point(this.Size.Width / 2 - mPanel.Width/2, this.mPanel.Location.Y);
		}
		#endregion
		
		#region Windows Form Designer generated code
		
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.mMessage = new LVLabel();
			this.mButton1 = new LVButton();
			this.mButton2 = new LVButton();
			this.mButton3 = new LVButton();
			this.mPanel = new System.Windows.Forms.Panel();
			this.mPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// mMessage
			// 
			this.mMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.mMessage.BackColor = System.Drawing.SystemColors.Control;
			this.mMessage.Location = new System.Drawing.Point(9, 8);
			this.mMessage.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.mMessage.Name = "mMessage";
			this.mMessage.Size = new System.Drawing.Size(302, 15);
			this.mMessage.TabIndex = 0;
			this.mMessage.Click += new System.EventHandler(this.mMessage_Click);
			// 
			// mButton1
			// 
			this.mButton1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.mButton1.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.mButton1.Location = new System.Drawing.Point(8, 0);
			this.mButton1.Margin = new System.Windows.Forms.Padding(2);
			this.mButton1.Name = "mButton1";
			this.mButton1.Size = new System.Drawing.Size(96, 32);
			this.mButton1.TabIndex = 1;
			this.mButton1.Click += new System.EventHandler(this.mButton1_Click);
			// 
			// mButton2
			// 
			this.mButton2.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.mButton2.DialogResult = System.Windows.Forms.DialogResult.Yes;
			this.mButton2.Location = new System.Drawing.Point(108, 0);
			this.mButton2.Margin = new System.Windows.Forms.Padding(2);
			this.mButton2.Name = "mButton2";
			this.mButton2.Size = new System.Drawing.Size(96, 32);
			this.mButton2.TabIndex = 2;
			// 
			// mButton3
			// 
			this.mButton3.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.mButton3.DialogResult = System.Windows.Forms.DialogResult.No;
			this.mButton3.Location = new System.Drawing.Point(208, 0);
			this.mButton3.Margin = new System.Windows.Forms.Padding(2);
			this.mButton3.Name = "mButton3";
			this.mButton3.Size = new System.Drawing.Size(96, 32);
			this.mButton3.TabIndex = 3;
			// 
			// mPanel
			// 
			this.mPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.mPanel.BackColor = System.Drawing.Color.Transparent;
			this.mPanel.Controls.Add(this.mButton1);
			this.mPanel.Controls.Add(this.mButton2);
			this.mPanel.Controls.Add(this.mButton3);
			this.mPanel.Location = new System.Drawing.Point(2, 30);
			this.mPanel.Margin = new System.Windows.Forms.Padding(2);
			this.mPanel.Name = "mPanel";
			this.mPanel.Size = new System.Drawing.Size(310, 37);
			this.mPanel.TabIndex = 4;
			// 
			// LVRtmMessageBox
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.ClientSize = new System.Drawing.Size(312, 68);
			this.Controls.Add(this.mMessage);
			this.Controls.Add(this.mPanel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Margin = new System.Windows.Forms.Padding(2);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LVRtmMessageBox";
			this.mHelpProvider.SetShowHelp(this, true);
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.TopMost = true;
			this.mPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Wired in InitializeComponent and empty, so clicking the message does nothing.
		/// </summary>
		private void mMessage_Click(object sender, System.EventArgs e)
		{}
		/// <summary>
		/// Wired to button 1 and empty. The form closes because of the button's DialogResult, not
		/// because of this handler.
		/// </summary>
		private void mButton1_Click(object sender, System.EventArgs e)
		{}
	}
}
