using System;
using System.Collections;
using System.Collections.Specialized;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using RaltaLia.Drawing;

namespace RaltaLia.Windows.GuiComponents
{
	/// <summary>
	/// A diagram display whose objects react to the mouse and whose test points take probes.
	/// In pan mode, a press, release, click or double click on one of the
	/// <see cref="InteractiveObjects"/> raises <see cref="InteractiveMouseClick"/> with the
	/// topmost such object under the mouse. Before the context menu opens,
	/// <see cref="DrawingContextMenuPop"/> tells what lies under the mouse. A probe taken with
	/// <see cref="DragProbe"/> follows the mouse until a click places it on a test point that
	/// takes its instrument (<see cref="DockedProbe"/>) or, anywhere else, gives it back to the
	/// probe bar (<see cref="ReplaceProbeInToolBar"/>); a placed probe is taken up again by
	/// pressing on it (<see cref="UnDockedProbe"/>).
	/// </summary>
	public class LVInteractiveDisplayPanel : LVAdvancedDisplayPanel
	{
		/// <summary>
		/// The connector at the instrument end of a probe's cable.
		/// </summary>
		public enum ProbeEnd
		{
			None,
			BNC,
			Wire,
			LABLead
		}

		/// <summary>
		/// What holds a probe on its test point.
		/// </summary>
		public enum ProbeGrab
		{
			None,
			Clip,
			Banana,
			LAPin
		}

		/// <summary>
		/// A probe of the module: its pictures, its connector and grab, and its instrument.
		/// </summary>
		public class LVProbeImage
		{
			private Bitmap mImage;
			private Bitmap mSelectedImage;
			private ProbeEnd mEnd;
			private ProbeGrab mGrab;
			private LVInstruments mInstrument;

			/// <param name="image">The picture of the placed probe.</param>
			/// <param name="selectedImage">The picture of the probe being carried.</param>
			public LVProbeImage(Bitmap image, Bitmap selectedImage, ProbeEnd end, ProbeGrab grab, LVInstruments instrument)
			{
				mImage = image;
				mSelectedImage = selectedImage;
				mEnd = end;
				mGrab = grab;
				mInstrument = instrument;
			}

			public Bitmap Image
			{
				get { return mImage; }
			}

			public Bitmap SelectedImage
			{
				get { return mSelectedImage; }
			}

			public ProbeEnd End
			{
				get { return mEnd; }
			}

			public ProbeGrab Grab
			{
				get { return mGrab; }
			}

			public LVInstruments Instrument
			{
				get { return mInstrument; }
			}
		}

		/// <summary>
		/// The largest size a probe picture is drawn at, in pixels.
		/// </summary>
		private const int ProbeSize = 32;

		private StringCollection mInteractiveObjects = new StringCollection();
		private LVProbeImage[] mProbes = new LVProbeImage[0];
		private Hashtable mDockedProbes = new Hashtable();
		private int mCarriedProbe = -1;
		private Cursor mCursorPutProbe = Cursors.Default;
		private ContextMenu mHookedMenu;
		private Point mMouse;
		private string mDownObject;
		private bool mDoubleClickPress;
		private bool mProbePress;

		/// <summary>
		/// Raised with <see cref="LVInteractionEventArgs"/> when the mouse acts on an interactive
		/// object in pan mode.
		/// </summary>
		public event EventHandler InteractiveMouseClick;
		/// <summary>
		/// Raised with <see cref="LVContextMenuPopEventArgs"/> before the context menu opens.
		/// </summary>
		public event EventHandler DrawingContextMenuPop;
		/// <summary>
		/// Raised with <see cref="LVProbeEventArgs"/> when a probe is placed on a test point.
		/// </summary>
		public event EventHandler DockedProbe;
		/// <summary>
		/// Raised with <see cref="LVProbeEventArgs"/> when a placed probe leaves its test point.
		/// </summary>
		public event EventHandler UnDockedProbe;
		/// <summary>
		/// Raised with <see cref="LVProbeEventArgs"/> when a probe goes back to the probe bar.
		/// </summary>
		public event EventHandler ReplaceProbeInToolBar;

		/// <param name="autoFit">Whether the diagram is fitted to the panel when the panel first
		/// gets a size.</param>
		public LVInteractiveDisplayPanel(bool autoFit)
			: base(autoFit)
		{
		}

		#region Properties
		/// <summary>
		/// Gets the names of the objects that raise <see cref="InteractiveMouseClick"/>.
		/// </summary>
		public StringCollection InteractiveObjects
		{
			get { return mInteractiveObjects; }
		}

		/// <summary>
		/// Gets or sets the cursor shown while a probe is carried.
		/// </summary>
		public Cursor CursorPutProbe
		{
			get { return mCursorPutProbe; }
			set
			{
				mCursorPutProbe = value;
				UpdateCursor();
			}
		}
		#endregion

		#region Probes
		/// <summary>
		/// Sets the probes of the module; a probe's id is its index.
		/// </summary>
		public void LoadProbes(LVProbeImage[] probes)
		{
			mProbes = probes;
		}

		/// <summary>
		/// Makes probe <paramref name="id"/> follow the mouse; a probe already placed here leaves
		/// its test point, and a probe carried before goes back to the probe bar.
		/// </summary>
		public void DragProbe(int id)
		{
			if (id < 0 || id >= mProbes.Length || mProbes[id] == null)
			{
				return;
			}
			if (mCarriedProbe >= 0 && mCarriedProbe != id)
			{
				ReleaseDragingProbe();
			}
			if (mDockedProbes.ContainsKey(id))
			{
				Undock(id);
			}
			mCarriedProbe = id;
			UpdateCursor();
			Invalidate();
		}

		/// <summary>
		/// Takes probe <paramref name="id"/> off the diagram, placed or carried, and gives it
		/// back to the probe bar; does nothing when the probe is not on this diagram.
		/// </summary>
		public void DeleteProbe(int id)
		{
			bool present = false;
			if (mDockedProbes.ContainsKey(id))
			{
				Undock(id);
				present = true;
			}
			if (mCarriedProbe == id)
			{
				mCarriedProbe = -1;
				UpdateCursor();
				present = true;
			}
			if (present)
			{
				Invalidate();
				OnProbeEvent(ReplaceProbeInToolBar, id, null);
			}
		}

		/// <summary>
		/// Gives the probe being carried back to the probe bar; does nothing when none is carried.
		/// </summary>
		public void ReleaseDragingProbe()
		{
			if (mCarriedProbe < 0)
			{
				return;
			}
			int id = mCarriedProbe;
			mCarriedProbe = -1;
			UpdateCursor();
			Invalidate();
			OnProbeEvent(ReplaceProbeInToolBar, id, null);
		}

		private void Dock(int id, LVTestPoint testPoint)
		{
			mCarriedProbe = -1;
			mDockedProbes[id] = testPoint;
			UpdateCursor();
			Invalidate();
			OnProbeEvent(DockedProbe, id, testPoint);
		}

		private void Undock(int id)
		{
			LVTestPoint testPoint = (LVTestPoint)mDockedProbes[id];
			mDockedProbes.Remove(id);
			Invalidate();
			OnProbeEvent(UnDockedProbe, id, testPoint);
		}

		private void OnProbeEvent(EventHandler handler, int id, LVTestPoint testPoint)
		{
			if (handler != null)
			{
				handler(this, new LVProbeEventArgs(id, mProbes[id].Instrument, testPoint == null ? -1 : testPoint.TP));
			}
		}

		/// <summary>
		/// Gets the topmost visible test point under a point of the panel that takes probes of
		/// <paramref name="instrument"/>, or null.
		/// </summary>
		private LVTestPoint TestPointAt(Point screenPoint, LVInstruments instrument)
		{
			foreach (LVVectorObject item in ObjectsAt(screenPoint))
			{
				LVTestPoint testPoint = item as LVTestPoint;
				if (testPoint != null && testPoint.Accepts(instrument))
				{
					return testPoint;
				}
			}
			return null;
		}

		/// <summary>
		/// Gets the id of the placed probe whose picture is under a point of the panel, or -1.
		/// </summary>
		private int ProbeAt(Point screenPoint)
		{
			foreach (int id in SortedDockedIds())
			{
				if (ProbeRectangle(id).Contains(screenPoint))
				{
					return id;
				}
			}
			return -1;
		}

		private int[] SortedDockedIds()
		{
			int[] ids = new int[mDockedProbes.Count];
			mDockedProbes.Keys.CopyTo(ids, 0);
			Array.Sort(ids);
			return ids;
		}

		/// <summary>
		/// Gets where the picture of placed probe <paramref name="id"/> is drawn: above and right
		/// of its test point, side by side with the probes placed on the same point.
		/// </summary>
		private Rectangle ProbeRectangle(int id)
		{
			LVTestPoint testPoint = (LVTestPoint)mDockedProbes[id];
			int rank = 0;
			foreach (int other in SortedDockedIds())
			{
				if (other < id && mDockedProbes[other] == testPoint)
				{
					rank++;
				}
			}
			PointF spot = WorldToScreen(testPoint.Center);
			Size size = PictureSize(mProbes[id].Image);
			return new Rectangle((int)spot.X + 6 + rank * (ProbeSize + 2), (int)spot.Y - 6 - size.Height, size.Width, size.Height);
		}

		private static Size PictureSize(Bitmap picture)
		{
			if (picture == null)
			{
				return new Size(ProbeSize, ProbeSize);
			}
			return new Size(Math.Min(picture.Width, ProbeSize), Math.Min(picture.Height, ProbeSize));
		}
		#endregion

		#region Mouse
		/// <summary>
		/// With a probe carried, a left press places it on the test point under the mouse or gives
		/// it back; in pan mode, a press on a placed probe takes it up. Otherwise the press goes
		/// to the view and, in pan mode, to the interactive object under the mouse.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			mMouse = e.Location;
			mProbePress = false;
			if (e.Button == MouseButtons.Left && mCarriedProbe >= 0)
			{
				mProbePress = true;
				LVTestPoint testPoint = TestPointAt(e.Location, mProbes[mCarriedProbe].Instrument);
				if (testPoint != null)
				{
					Dock(mCarriedProbe, testPoint);
				}
				else
				{
					ReleaseDragingProbe();
				}
				return;
			}
			if (e.Button == MouseButtons.Left && Mode == ViewMode.Pan)
			{
				int probe = ProbeAt(e.Location);
				if (probe >= 0)
				{
					mProbePress = true;
					DragProbe(probe);
					return;
				}
			}
			base.OnMouseDown(e);
			mDoubleClickPress = e.Clicks > 1;
			if (Mode == ViewMode.Pan)
			{
				mDownObject = InteractiveObjectAt(e.Location);
				RaiseInteraction(mDownObject, e.Button, MouseEvent.Down);
			}
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			mMouse = e.Location;
			base.OnMouseMove(e);
			if (mCarriedProbe >= 0)
			{
				Invalidate();
			}
		}

		/// <summary>
		/// In pan mode, a release on an interactive object raises Up, and a click when the
		/// press was on the same object without dragging.
		/// </summary>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			if (mProbePress)
			{
				mProbePress = false;
				return;
			}
			bool dragged = IsDragging;
			base.OnMouseUp(e);
			if (Mode == ViewMode.Pan)
			{
				string id = InteractiveObjectAt(e.Location);
				RaiseInteraction(id, e.Button, MouseEvent.Up);
				if (!dragged && !mDoubleClickPress && id != null && id == mDownObject)
				{
					RaiseInteraction(id, e.Button, MouseEvent.Click);
				}
			}
			mDownObject = null;
		}

		protected override void OnMouseDoubleClick(MouseEventArgs e)
		{
			base.OnMouseDoubleClick(e);
			if (Mode == ViewMode.Pan && !mProbePress)
			{
				RaiseInteraction(InteractiveObjectAt(e.Location), e.Button, MouseEvent.DoubleClick);
			}
		}

		/// <summary>
		/// Gets the name, as listed in <see cref="InteractiveObjects"/>, of the topmost
		/// interactive object under a point of the panel, or null.
		/// </summary>
		private string InteractiveObjectAt(Point screenPoint)
		{
			foreach (LVVectorObject item in ObjectsAt(screenPoint))
			{
				foreach (string name in mInteractiveObjects)
				{
					if (string.Equals(name, item.Name, StringComparison.OrdinalIgnoreCase))
					{
						return name;
					}
				}
			}
			return null;
		}

		private void RaiseInteraction(string id, MouseButtons buttons, MouseEvent mouseEvent)
		{
			if (id == null || InteractiveMouseClick == null)
			{
				return;
			}
			MouseButton button = MouseButton.None;
			switch (buttons)
			{
				case MouseButtons.Left:
					button = MouseButton.Left;
					break;
				case MouseButtons.Right:
					button = MouseButton.Right;
					break;
				case MouseButtons.Middle:
					button = MouseButton.Middle;
					break;
			}
			InteractiveMouseClick(this, new LVInteractionEventArgs(id, button, mouseEvent));
		}

		protected override void UpdateCursor()
		{
			if (mCarriedProbe >= 0)
			{
				Cursor = mCursorPutProbe;
			}
			else
			{
				base.UpdateCursor();
			}
		}
		#endregion

		#region Context menu
		protected override void OnContextMenuChanged(EventArgs e)
		{
			base.OnContextMenuChanged(e);
			if (mHookedMenu != null)
			{
				mHookedMenu.Popup -= new EventHandler(OnContextMenuPopup);
			}
			mHookedMenu = ContextMenu;
			if (mHookedMenu != null)
			{
				mHookedMenu.Popup += new EventHandler(OnContextMenuPopup);
			}
		}

		/// <summary>
		/// The menu opens on the last mouse position seen by the panel: the right press.
		/// </summary>
		private void OnContextMenuPopup(object sender, EventArgs e)
		{
			RaiseContextMenuPop(mMouse);
		}

		/// <summary>
		/// Raises <see cref="DrawingContextMenuPop"/> with the named objects and the probe under
		/// a point of the panel.
		/// </summary>
		protected void RaiseContextMenuPop(Point screenPoint)
		{
			ArrayList names = new ArrayList();
			foreach (LVVectorObject item in ObjectsAt(screenPoint))
			{
				if (item.Name != null && item.Name.Length > 0)
				{
					names.Add(item.Name);
				}
			}
			if (DrawingContextMenuPop != null)
			{
				DrawingContextMenuPop(this, new LVContextMenuPopEventArgs((string[])names.ToArray(typeof(string)), ProbeAt(screenPoint)));
			}
		}
		#endregion

		#region Painting
		/// <summary>
		/// Draws the placed probes over the diagram, each linked to its test point, and the
		/// carried probe at the mouse.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			foreach (int id in SortedDockedIds())
			{
				Rectangle rect = ProbeRectangle(id);
				PointF spot = WorldToScreen(((LVTestPoint)mDockedProbes[id]).Center);
				DrawProbe(e.Graphics, mProbes[id], mProbes[id].Image, rect, spot);
			}
			if (mCarriedProbe >= 0)
			{
				LVProbeImage probe = mProbes[mCarriedProbe];
				Size size = PictureSize(probe.SelectedImage);
				DrawProbe(e.Graphics, probe, probe.SelectedImage, new Rectangle(mMouse.X + 6, mMouse.Y - 6 - size.Height, size.Width, size.Height), mMouse);
			}
		}

		/// <summary>
		/// Draws a probe: its cable from the grab at <paramref name="spot"/> to the connector at
		/// the picture, then the picture.
		/// </summary>
		private static void DrawProbe(Graphics g, LVProbeImage probe, Bitmap picture, Rectangle rect, PointF spot)
		{
			PointF end = new PointF(rect.Left, rect.Bottom);
			using (Pen pen = new Pen(Color.DimGray, probe.End == ProbeEnd.Wire ? 1f : 2f))
			using (SolidBrush brush = new SolidBrush(Color.DimGray))
			{
				g.DrawLine(pen, spot, end);
				switch (probe.Grab)
				{
					case ProbeGrab.Clip:
						g.DrawLines(pen, new PointF[] { new PointF(spot.X - 3, spot.Y - 5), spot, new PointF(spot.X + 3, spot.Y - 5) });
						break;
					case ProbeGrab.Banana:
						g.FillEllipse(brush, spot.X - 3, spot.Y - 3, 6, 6);
						break;
					case ProbeGrab.LAPin:
						g.FillRectangle(brush, spot.X - 2, spot.Y - 2, 4, 4);
						break;
				}
				switch (probe.End)
				{
					case ProbeEnd.BNC:
						g.DrawEllipse(pen, end.X - 4, end.Y - 4, 8, 8);
						break;
					case ProbeEnd.LABLead:
						g.FillRectangle(brush, end.X - 3, end.Y - 3, 6, 6);
						break;
				}
				g.DrawRectangle(pen, rect);
			}
			if (picture != null)
			{
				g.DrawImage(picture, rect);
			}
		}
		#endregion
	}
}
