using System;
using RaltaLia.Acq;
using RaltaLia.AcqInterfaces;

namespace RaltaLia.Windows.GuiComponents
{
	/// <summary>
	/// A diagram document with test points where probes are placed. A probe placed on a test
	/// point routes that point's signal to the probe's instrument through the module's probe
	/// controller; a probe taken off removes the route.
	/// </summary>
	public class LVTpDrawingDocument : LVDrawingDocument
	{
		/// <summary>
		/// The acquisition factory of the module, which gives the probe controller.
		/// </summary>
		protected IFactory mAcqFactory;

		public LVTpDrawingDocument()
		{
		}

		public LVTpDrawingDocument(IFactory acqFactory)
		{
			mAcqFactory = acqFactory;
		}

		/// <summary>
		/// Loads the diagram, then prepares its test points and listens to its probes.
		/// </summary>
		protected override void InitializeControl()
		{
			base.InitializeControl();
			PrepareTps();
			mSchemasDisplayPanel.DockedProbe += new EventHandler(OnDockedProbe);
			mSchemasDisplayPanel.UnDockedProbe += new EventHandler(OnUnDockedProbe);
		}

		/// <summary>
		/// Sets up the test points of the diagram; derived documents give each one its number
		/// and the instruments it serves first.
		/// </summary>
		protected virtual void PrepareTps()
		{
		}

		/// <summary>
		/// Gives the diagram the probes of the module; a probe's id is its index.
		/// </summary>
		public void LoadProbes(LVInteractiveDisplayPanel.LVProbeImage[] probes)
		{
			mSchemasDisplayPanel.LoadProbes(probes);
		}

		/// <summary>
		/// Makes probe <paramref name="id"/> follow the mouse over the diagram.
		/// </summary>
		public void DragProbe(int id)
		{
			mSchemasDisplayPanel.DragProbe(id);
		}

		/// <summary>
		/// Routes the test point a probe was placed on to the probe's instrument.
		/// </summary>
		protected virtual void OnDockedProbe(object sender, EventArgs e)
		{
			LVProbeEventArgs args = (LVProbeEventArgs)e;
			IProbeController controller = ProbeController();
			if (controller != null)
			{
				controller.SetProbe(args.ID, (int)args.Instrument, 0, args.TP);
			}
		}

		/// <summary>
		/// Removes the route of a probe taken off its test point.
		/// </summary>
		protected virtual void OnUnDockedProbe(object sender, EventArgs e)
		{
			LVProbeEventArgs args = (LVProbeEventArgs)e;
			IProbeController controller = ProbeController();
			if (controller != null)
			{
				controller.RemoveProbe(args.ID, (int)args.Instrument, 0, args.TP);
			}
		}

		/// <summary>
		/// Gets the probe controller of the module, or null when there is no factory or it has
		/// none.
		/// </summary>
		private IProbeController ProbeController()
		{
			if (mAcqFactory == null)
			{
				return null;
			}
			return mAcqFactory.GetInstanceOf(typeof(IProbeController)) as IProbeController;
		}
	}
}
