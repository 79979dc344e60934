using System;
using System.Windows.Forms;
using RaltaLia.Acq;

namespace RaltaLia
{
	/// <summary>
	/// An application that hosts one module at a time: it initializes the module, shows the
	/// module's form as the main window and disposes the module when the window closes.
	/// </summary>
	public class LVModularApp : LVApp
	{
		protected LVModule mCurrentModule;

		public LVModule CurrentModule
		{
			get { return mCurrentModule; }
			set { mCurrentModule = value; }
		}

		/// <summary>
		/// Runs <paramref name="module"/>: initializes it, then runs its form until it closes.
		/// A <see cref="CloseAppRequest"/> during start-up ends the program quietly.
		/// </summary>
		/// <returns>0 once the module's window is closed, 1 when the module could not start.</returns>
		public int Run(LVModule module)
		{
			mCurrentModule = module;
			try
			{
				if (module is IInitializable && ((IInitializable)module).Initialize() != 0)
				{
					return 1;
				}
				mMainForm = module.ModuleForm;
				if (mMainForm == null)
				{
					return 1;
				}
				Application.Run(mMainForm);
				return 0;
			}
			catch (CloseAppRequest)
			{
				return 1;
			}
			finally
			{
				module.Dispose();
				mCurrentModule = null;
			}
		}
	}
}
