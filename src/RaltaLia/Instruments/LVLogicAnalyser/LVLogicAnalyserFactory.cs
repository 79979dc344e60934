/*
 * Answers remote requests for the logic analyser. CreateInstance maps an interface name to the
 * running instrument or to a form proxy that wraps its main form. The other factory members throw
 * NotImplementedException. Returning a null lifetime service keeps the published singleton from
 * expiring.
 */
using System;
using System.Diagnostics;
using System.Collections;
using RaltaLia;
using RaltaLia.AcqInterfaces;
using RaltaLia.Instruments.LVLogicAnalyser;

namespace RaltaLia.Instruments.LVLogicAnalyser
{
	public sealed class LVLogicAnalyserFactory : MarshalByRefObject, IFactory
	{
		public LVLogicAnalyserFactory()
		{
			Trace.WriteLine("Création d'une instance de " + this.GetType().FullName);
		}

		public object CreateInstance(Type interfaceType, object[] args)
		{
			string s = interfaceType.Name;
			object o = null;
			// Matches on the short type name, so any interface named IInstrument or
			// IWindowsFormProxy is accepted whatever its namespace.
			switch (s)
			{
				case "IInstrument":
					o = (LVLogicAnalyser)LVApp.GetApp(typeof(LVLogicAnalyser));
					break;
				case "IWindowsFormProxy":
					LVApp app = (LVApp)LVLogicAnalyser.GetApp();
					System.Windows.Forms.Form form = app.MainForm;
					// When the app has no main form, null is returned instead of a proxy.
					if (form != null)
						o = new LVLogicAnalyserFormProxy(form);
					break;
				default:
					throw new Exception("Le type " + interfaceType.FullName + " n'est pas connu de " + this.GetType().FullName);
			}
			return o;
		}

		#region not implemented
		public object GetInstanceOf(Type type)
		{
			throw new NotImplementedException();
		}
		#endregion
		#region sharable objects management
		public override object InitializeLifetimeService()
		{
			return null;
		}

		public object CreateMultiInstance(Type type, int key, object[] param)
		{
			throw new NotImplementedException();
		}

		public object GetMultiInstanceOf(Type type, int key)
		{
			throw new NotImplementedException();
		}

		public int GetNbInstance(Type type)
		{
			throw new NotImplementedException();
		}

		public void RemoveInstance(Type type, int index)
		{
			throw new NotImplementedException();
		}

		private Hashtable mRemoteObjects = new Hashtable();
		#endregion
	}
}
