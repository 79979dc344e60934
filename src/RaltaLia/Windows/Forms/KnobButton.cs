using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace RaltaLia.Windows.Forms
{
	/// <summary>
	/// A round knob that sets a value between <see cref="Min"/> and <see cref="Max"/>; its mark
	/// sweeps three quarters of a turn, from the lower left at <see cref="Min"/> to the lower
	/// right at <see cref="Max"/>. Dragging the mark turns the knob to the positions
	/// <see cref="Min"/> plus a whole number of <see cref="FineStep"/>; the mouse wheel and the
	/// arrow keys turn it one <see cref="FineStep"/> at a time. Every change of the value raises
	/// <see cref="ValueChanged"/>.
	/// </summary>
	public class KnobButton : Control
	{
		/// <summary>
		/// The angle, in degrees from the top and clockwise, the mark makes at <see cref="Max"/>;
		/// at <see cref="Min"/> it is the opposite.
		/// </summary>
		private const float SweepAngle = 135f;

		private float mMin = 0f;
		private float mMax = 100f;
		private float mFineStep = 1f;
		private float mValue = 0f;

		/// <summary>
		/// Raised when the value changes.
		/// </summary>
		public event KnobButtonChanged ValueChanged;

		public KnobButton()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
			TabStop = true;
		}

		#region Properties
		/// <summary>
		/// Gets or sets the lowest value.
		/// </summary>
		public float Min
		{
			get { return mMin; }
			set
			{
				mMin = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets the highest value.
		/// </summary>
		public float Max
		{
			get { return mMax; }
			set
			{
				mMax = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets the step of one turn of the knob.
		/// </summary>
		public float FineStep
		{
			get { return mFineStep; }
			set { mFineStep = value; }
		}

		/// <summary>
		/// Gets or sets the value; a value beyond a bound is taken as that bound. A change raises
		/// <see cref="ValueChanged"/>.
		/// </summary>
		public float Value
		{
			get { return mValue; }
			set
			{
				float bounded = Math.Min(Math.Max(value, mMin), mMax);
				if (bounded != mValue)
				{
					mValue = bounded;
					Invalidate();
					if (ValueChanged != null)
					{
						ValueChanged(new KnobButtonEventArgs(mValue));
					}
				}
			}
		}

		/// <summary>
		/// Gets the number of decimals of <see cref="FineStep"/>, the precision of the values the knob gives.
		/// </summary>
		public int Decimals
		{
			get
			{
				int decimals = 0;
				double step = mFineStep;
				while (decimals < 6 && Math.Abs(step - Math.Round(step)) > 1e-6)
				{
					step *= 10;
					decimals++;
				}
				return decimals;
			}
		}
		#endregion

		#region Turning
		/// <summary>
		/// Turns the knob by <paramref name="steps"/> fine steps.
		/// </summary>
		public void Turn(int steps)
		{
			Value = (float)Math.Round(mValue + steps * (double)mFineStep, 6);
		}

		/// <summary>
		/// Turns the knob to the position nearest to the point <paramref name="point"/>.
		/// </summary>
		private void TurnTo(Point point)
		{
			double angle = Math.Atan2(point.X - Width / 2.0, Height / 2.0 - point.Y) * 180.0 / Math.PI;
			angle = Math.Min(Math.Max(angle, -SweepAngle), SweepAngle);
			double value = mMin + (angle + SweepAngle) / (2 * SweepAngle) * (mMax - mMin);
			if (mFineStep > 0)
			{
				value = mMin + Math.Round((value - mMin) / mFineStep) * mFineStep;
			}
			Value = (float)Math.Round(value, Decimals);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			Focus();
			if (e.Button == MouseButtons.Left)
			{
				TurnTo(e.Location);
			}
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (e.Button == MouseButtons.Left)
			{
				TurnTo(e.Location);
			}
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			Turn(Math.Sign(e.Delta));
		}

		protected override bool IsInputKey(Keys keyData)
		{
			switch (keyData)
			{
				case Keys.Up:
				case Keys.Down:
				case Keys.Left:
				case Keys.Right:
					return true;
			}
			return base.IsInputKey(keyData);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Right)
			{
				Turn(1);
				e.Handled = true;
			}
			else if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Left)
			{
				Turn(-1);
				e.Handled = true;
			}
		}
		#endregion

		#region Drawing
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Graphics g = e.Graphics;
			g.SmoothingMode = SmoothingMode.AntiAlias;
			int size = Math.Min(Width, Height) - 8;
			if (size <= 0)
			{
				return;
			}
			Rectangle face = new Rectangle((Width - size) / 2, (Height - size) / 2, size, size);
			using (LinearGradientBrush brush = new LinearGradientBrush(face, SystemColors.ControlLightLight, SystemColors.ControlDark, 45f))
			{
				g.FillEllipse(brush, face);
			}
			using (Pen border = new Pen(Focused ? SystemColors.Highlight : SystemColors.ControlDarkDark, 2f))
			{
				g.DrawEllipse(border, face);
			}
			double fraction = mMax > mMin ? (mValue - mMin) / (mMax - mMin) : 0;
			double angle = (-SweepAngle + fraction * 2 * SweepAngle) * Math.PI / 180.0;
			PointF center = new PointF(Width / 2f, Height / 2f);
			float radius = size / 2f;
			PointF tip = new PointF(center.X + (float)(Math.Sin(angle) * radius * 0.85), center.Y - (float)(Math.Cos(angle) * radius * 0.85));
			PointF foot = new PointF(center.X + (float)(Math.Sin(angle) * radius * 0.35), center.Y - (float)(Math.Cos(angle) * radius * 0.35));
			using (Pen mark = new Pen(SystemColors.ControlText, 3f))
			{
				g.DrawLine(mark, foot, tip);
			}
		}
		#endregion
	}
}
