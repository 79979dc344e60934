using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using RaltaLia.Windows.Forms;

namespace RaltaLia.Windows.GuiComponents
{
	/// <summary>
	/// The floating bar of the module's instrument probes. A click on a free probe takes it
	/// (<see cref="ProbeClicked"/>) so that it can be placed on a diagram; a click on the probe
	/// just taken puts it back (<see cref="ReleaseCurrentProbe"/>); a double click takes a probe
	/// off every diagram (<see cref="ProbeDoubleClicked"/>). A probe stays taken until
	/// <see cref="UnDockProbe"/> gives it back.
	/// </summary>
	/// <remarks>
	/// A probe's id is its slot in the module form's probe table, where each instrument has a
	/// fixed range: the oscilloscope probes 0 to 2, the spectrum analyser probe 3, the TRMS
	/// probe 4 and the logic analyser probes 5 to 14. The probes of an instrument are added in
	/// the order of their slots.
	/// </remarks>
	public class LVProbeToolBar : LVForm
	{
		/// <summary>
		/// A probe of the bar.
		/// </summary>
		private class Probe
		{
			public int Id;
			public LVInstruments Instrument;
			public Bitmap Picture;
			public bool Taken;
		}

		private const int CellSize = 36;
		private const int PictureSize = 32;

		private static readonly LVInstruments[] mSlotInstruments = new LVInstruments[] {
			LVInstruments.OSCILLOSCOPE, LVInstruments.SPECTRUM_ANALYZER, LVInstruments.TRMS, LVInstruments.LOGIC_ANALYSER };
		private static readonly int[] mSlotCounts = new int[] { 3, 1, 1, 10 };

		private ArrayList mProbes = new ArrayList();
		private int mCurrentProbe = -1;

		/// <summary>
		/// Raised with <see cref="LVProbeEventArgs"/> when a free probe is taken.
		/// </summary>
		public event EventHandler ProbeClicked;
		/// <summary>
		/// Raised with <see cref="LVProbeEventArgs"/> when the probe just taken is clicked again.
		/// </summary>
		public event EventHandler ReleaseCurrentProbe;
		/// <summary>
		/// Raised with <see cref="LVProbeEventArgs"/> when a probe is double-clicked.
		/// </summary>
		public event EventHandler ProbeDoubleClicked;

		public LVProbeToolBar()
		{
			FormBorderStyle = FormBorderStyle.FixedToolWindow;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.Manual;
			MaximizeBox = false;
			MinimizeBox = false;
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
			ClientSize = new Size(CellSize, CellSize);
		}

		/// <summary>
		/// Adds a probe of <paramref name="instrument"/> at the end of the bar; it takes the next
		/// slot of its instrument.
		/// </summary>
		public void AddProbe(Bitmap picture, LVInstruments instrument)
		{
			Probe probe = new Probe();
			probe.Id = SlotBase(instrument);
			foreach (Probe other in mProbes)
			{
				if (other.Instrument == instrument)
				{
					probe.Id++;
				}
			}
			probe.Instrument = instrument;
			probe.Picture = picture;
			mProbes.Add(probe);
			ClientSize = new Size(CellSize * mProbes.Count, CellSize);
			Invalidate();
		}

		/// <summary>
		/// Gives probe <paramref name="id"/> back to the bar: it is free again.
		/// </summary>
		public void UnDockProbe(int id)
		{
			Probe probe = Find(id);
			if (probe != null)
			{
				probe.Taken = false;
			}
			if (mCurrentProbe == id)
			{
				mCurrentProbe = -1;
			}
			Invalidate();
		}

		/// <summary>
		/// Gets the first slot of <paramref name="instrument"/>; an instrument without a range
		/// comes after them all.
		/// </summary>
		private static int SlotBase(LVInstruments instrument)
		{
			int slot = 0;
			for (int i = 0; i < mSlotInstruments.Length; i++)
			{
				if (mSlotInstruments[i] == instrument)
				{
					return slot;
				}
				slot += mSlotCounts[i];
			}
			return slot;
		}

		private Probe Find(int id)
		{
			foreach (Probe probe in mProbes)
			{
				if (probe.Id == id)
				{
					return probe;
				}
			}
			return null;
		}

		#region Events
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			int index = e.X / CellSize;
			if (e.Button != MouseButtons.Left || index < 0 || index >= mProbes.Count)
			{
				return;
			}
			Probe probe = (Probe)mProbes[index];
			if (e.Clicks > 1)
			{
				Raise(ProbeDoubleClicked, probe);
				UnDockProbe(probe.Id);
			}
			else if (!probe.Taken)
			{
				probe.Taken = true;
				mCurrentProbe = probe.Id;
				Invalidate();
				Raise(ProbeClicked, probe);
			}
			else if (probe.Id == mCurrentProbe)
			{
				Raise(ReleaseCurrentProbe, probe);
			}
		}

		private void Raise(EventHandler handler, Probe probe)
		{
			if (handler != null)
			{
				handler(this, new LVProbeEventArgs(probe.Id, probe.Instrument, -1));
			}
		}

		/// <summary>
		/// The bar first comes at the top right of its owner's client area.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			if (Owner != null)
			{
				Rectangle client = Owner.RectangleToScreen(Owner.ClientRectangle);
				Location = new Point(client.Right - Width, client.Top);
			}
		}

		/// <summary>
		/// Closing the bar only hides it, so that it can be shown again.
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

		/// <summary>
		/// Draws each probe in its cell; a taken probe is shaded and the probe just taken framed.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			int offset = (CellSize - PictureSize) / 2;
			for (int i = 0; i < mProbes.Count; i++)
			{
				Probe probe = (Probe)mProbes[i];
				Rectangle cell = new Rectangle(i * CellSize, 0, CellSize - 1, CellSize - 1);
				if (probe.Picture != null)
				{
					e.Graphics.DrawImage(probe.Picture, new Rectangle(cell.X + offset, cell.Y + offset, PictureSize, PictureSize));
				}
				if (probe.Taken)
				{
					using (HatchBrush brush = new HatchBrush(HatchStyle.Percent50, Color.Gray, Color.Transparent))
					{
						e.Graphics.FillRectangle(brush, cell);
					}
				}
				using (Pen pen = new Pen(probe.Id == mCurrentProbe ? Color.Blue : Color.DarkGray))
				{
					e.Graphics.DrawRectangle(pen, cell);
				}
			}
		}
		#endregion
	}
}
