/*
 * Remoted factory that hands out LVTrms objects by the name of the requested interface.
 * IInstrument gives the LVTrms application singleton, and IWindowsFormProxy gives a new proxy
 * wrapping that singleton's main form. Any other name, and all the other IFactory members shown,
 * throw.
 */
using System;
using System.Collections;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels.Tcp;
using System.Threading;
using System.Windows.Forms;
using System.Diagnostics;

using RaltaLia;
using RaltaLia.AcqInterfaces;

namespace RaltaLia.Instruments.LVTrms
{
	/// <summary>
	/// A singleton factory that instantiate LVTrms instruments
	/// </summary>
	public sealed class LVTrmsFactory : MarshalByRefObject, IFactory
	{
		#region CONSTRUCTOR

		public LVTrmsFactory()
		{
			Trace.WriteLine("Création d'une instance de " + this.GetType().FullName);
		}

		#endregion

		#region PUBLIC MEMBERS

		public object CreateInstance(Type interfaceType, Object[] args)
		{
			string typeName = interfaceType.Name;
			object o = null;

			// Matching uses only the type's simple Name, so an interface with the same name in any
			// namespace is treated the same.
			switch (typeName)
			{
				case "IInstrument":
					o = (LVTrms)LVApp.GetApp(typeof(LVTrms)); //< Thread-safe
					break;

				case "IWindowsFormProxy":

                    // Le parent window du LVInstrument est déjà spécifié
                    Form trmsMainForm = ((LVTrms)LVTrms.GetApp()).MainForm;

					// With no main form yet, the method returns null instead of throwing.
					if ( trmsMainForm != null )
						o = new LVTrmsFormProxy(trmsMainForm);
					break;

				default:
					throw new Exception("Le type " + interfaceType.FullName + " n'est pas connu de " + this.GetType().FullName);
			}

			return o;
		}

		public object GetInstanceOf(Type type)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// A null lease makes the remoted factory live until the application ends, so clients do
		/// not lose it between calls.
		/// </summary>
		public override object InitializeLifetimeService()
		{
			return null;
		}

		#region "We do not care for the moment"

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

		#endregion

		#endregion

		#region PRIVATE MEMBERS

		private Hashtable mRemoteObjects = new Hashtable();

		#endregion
	}
}
