/*
 * Acts as the remoting singleton through which other processes reach the scope's objects.
 * CreateInstance picks by the interface's short name. IInstrument returns the running LVScope;
 * IWindowsFormProxy wraps the app's main form in a new LVScopeFormProxy, or returns null when
 * there is no form; any other name throws. The index and lookup members all throw.
 */
using System;
using System.Collections;
using RaltaLia.AcqInterfaces;

namespace RaltaLia.Instruments.LVScope
{
    public sealed class LVScopeFactory : MarshalByRefObject, IFactory
    {
        private Hashtable mRemoteObjects = new Hashtable(); // toutes les instances des objets distants

        public LVScopeFactory()
        {
            System.Diagnostics.Trace.WriteLine("Création d'une instance de " + this.GetType().FullName);
        }

        public object CreateInstance(Type interfaceType, object[] args)
        {
            object ret = null;

            // Matching uses Name rather than FullName, so the namespace of the requested interface
            // is not compared.
            switch (interfaceType.Name)
            {
                case "IInstrument":
                    ret = (LVScope)LVApp.GetApp(typeof(LVScope));
                    break;
                case "IWindowsFormProxy":
                    System.Windows.Forms.Form f = ((LVApp)LVScope.GetApp()).MainForm;

                    // Each call builds a new proxy, and each proxy subscribes to the form's
                    // Closing event.
                    if (f != null)
                        ret = new LVScopeFormProxy(f);
                    break;
                default:
                    throw new System.Exception("Le type " + interfaceType.FullName + " n'est pas connu de " + this.GetType().FullName);
            }
            return ret;
        }

        public object GetInstanceOf(Type type)
        {
            throw new System.NotImplementedException();
        }

        public object CreateMultiInstance(Type interfaceType, int index, object[] args)
        {
            throw new System.Exception("Not implemented");
        }

        public object GetMultiInstanceOf(Type type, int index)
        {
            throw new System.Exception("Not implemented");
        }


        public int GetNbInstance(Type type)
        {
            throw new System.NotImplementedException();

        }

        public void RemoveInstance(Type type, int index)
        {
            throw new System.NotImplementedException();
        }

        /// <summary>
        /// A null lease keeps the singleton alive for the life of the process instead of letting it
        /// expire.
        /// </summary>
        public override object InitializeLifetimeService()
        {
            return null;
        }

    }
}
