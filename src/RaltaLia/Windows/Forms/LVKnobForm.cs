using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace RaltaLia.Windows.Forms
{
	/// <summary>
	/// A small window that sets one value between <see cref="Min"/> and <see cref="Max"/>,
	/// turned on a knob or typed in a box (taken on Enter or on leaving the box; a typed value
	/// beyond a bound is taken as that bound). Every change of the value raises
	/// <see cref="ValueChanged"/>, whether the user or <see cref="Value"/> made it. The window
	/// does not wait for the user, and closing it only hides it, so it can be shown again.
	/// </summary>
	public class LVKnobForm : LVForm
	{
		private KnobButton mKnob;
		private LVNumericTextBox mValueBox;
		private Label mMinLabel;
		private Label mMaxLabel;

		/// <summary>
		/// Raised when the value changes.
		/// </summary>
		public event KnobButtonChanged ValueChanged;

		public LVKnobForm()
		{
			InitializeComponent();
			mKnob.ValueChanged += new KnobButtonChanged(OnKnobValueChanged);
			ShowRange();
			ShowValue();
		}

		#region Properties
		/// <summary>
		/// Gets or sets the lowest value.
		/// </summary>
		public float Min
		{
			get { return mKnob.Min; }
			set
			{
				mKnob.Min = value;
				ShowRange();
			}
		}

		/// <summary>
		/// Gets or sets the highest value.
		/// </summary>
		public float Max
		{
			get { return mKnob.Max; }
			set
			{
				mKnob.Max = value;
				ShowRange();
			}
		}

		/// <summary>
		/// Gets or sets the step of one turn of the knob; the value is shown with at least its decimals.
		/// </summary>
		public float FineStep
		{
			get { return mKnob.FineStep; }
			set
			{
				mKnob.FineStep = value;
				ShowRange();
				ShowValue();
			}
		}

		/// <summary>
		/// Gets or sets the value; a value beyond a bound is taken as that bound.
		/// </summary>
		public float Value
		{
			get { return mKnob.Value; }
			set { mKnob.Value = value; }
		}
		#endregion

		#region Display
		private string Format(float value)
		{
			return value.ToString("0." + new string('0', mKnob.Decimals) + "####", CultureInfo.InvariantCulture);
		}

		private void ShowRange()
		{
			mMinLabel.Text = Format(mKnob.Min);
			mMaxLabel.Text = Format(mKnob.Max);
			mValueBox.AllowFloat = mKnob.Decimals > 0;
			mValueBox.AllowNegative = mKnob.Min < 0;
		}

		private void ShowValue()
		{
			mValueBox.Text = Format(mKnob.Value);
		}
		#endregion

		#region Events
		private void OnKnobValueChanged(KnobButtonEventArgs e)
		{
			ShowValue();
			if (ValueChanged != null)
			{
				ValueChanged(e);
			}
		}

		/// <summary>
		/// Takes the typed value, then shows the value taken.
		/// </summary>
		private void ApplyTypedValue()
		{
			mKnob.Value = mValueBox.NumericValue;
			ShowValue();
		}

		private void OnValueBoxKeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				ApplyTypedValue();
				e.Handled = true;
				e.SuppressKeyPress = true;
			}
		}

		private void OnValueBoxLeave(object sender, EventArgs e)
		{
			ApplyTypedValue();
		}

		/// <summary>
		/// Hides the window instead of closing it when the user closes it; it closes with its
		/// owner or the program.
		/// </summary>
		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			base.OnFormClosing(e);
			if (e.CloseReason == CloseReason.UserClosing)
			{
				e.Cancel = true;
				Hide();
			}
		}
		#endregion

		private void InitializeComponent()
		{
			mKnob = new KnobButton();
			mValueBox = new LVNumericTextBox();
			mMinLabel = new Label();
			mMaxLabel = new Label();
			SuspendLayout();
			mKnob.Location = new Point(20, 8);
			mKnob.Size = new Size(120, 120);
			mKnob.TabIndex = 0;
			mMinLabel.Location = new Point(4, 122);
			mMinLabel.Size = new Size(70, 18);
			mMinLabel.TextAlign = ContentAlignment.MiddleLeft;
			mMaxLabel.Location = new Point(86, 122);
			mMaxLabel.Size = new Size(70, 18);
			mMaxLabel.TextAlign = ContentAlignment.MiddleRight;
			mValueBox.BaseMode = 10;
			mValueBox.Location = new Point(30, 144);
			mValueBox.Size = new Size(100, 20);
			mValueBox.TabIndex = 1;
			mValueBox.TextAlign = HorizontalAlignment.Right;
			mValueBox.KeyDown += new KeyEventHandler(OnValueBoxKeyDown);
			mValueBox.Leave += new EventHandler(OnValueBoxLeave);
			ClientSize = new Size(160, 174);
			Controls.Add(mKnob);
			Controls.Add(mMinLabel);
			Controls.Add(mMaxLabel);
			Controls.Add(mValueBox);
			FormBorderStyle = FormBorderStyle.FixedToolWindow;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ResumeLayout(false);
		}
	}
}
