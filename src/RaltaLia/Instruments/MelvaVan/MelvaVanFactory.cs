/*
 * Serves remote callers with this instrument's objects. CreateInstance picks what to return from
 * the requested interface's simple name: either the application's MelvaVan instance or a
 * MelvaVanFormProxy around the application's main form. The multi-instance members and
 * GetInstanceOf throw NotImplementedException.
 */
using System;
namespace RaltaLia.Instruments.MelvaVan
{
    public sealed class MelvaVanFactory: MarshalByRefObject, RaltaLia.AcqInterfaces.IFactory
    {
        private System.Collections.Hashtable mRemoteObjects = new System.Collections.Hashtable();

        public MelvaVanFactory()
        {
            System.Diagnostics.Trace.WriteLine("Création d'une instance de " + this.GetType().FullName);
        }
		
        public object CreateInstance(Type interfaceType, object[] args)
        {
            string strTypeName = interfaceType.Name;

            object oInstance = null;
            // Only the simple name is matched, so an interface with the same name from any
            // namespace gets the same object.
            switch (strTypeName)
            {
                case "IInstrument":
                    oInstance = (MelvaVan)RaltaLia.LVApp.GetApp(typeof(MelvaVan));
                    break;
                case "IWindowsFormProxy":
                    System.Windows.Forms.Form oForm = ((RaltaLia.LVApp)MelvaVan.GetApp()).MainForm;
                    // With no main form yet, the caller receives null instead of an exception.
                    if (oForm != null)
                    {
                        oInstance = new MelvaVanFormProxy(oForm);
                    }
                    break;
                default:
                    throw (new System.Exception("Le type " + interfaceType.FullName + " n'est pas connu de " + this.GetType().FullName));
            }
            return oInstance;
        }

        public object GetInstanceOf(System.Type type)
        {
            throw new System.NotImplementedException();
        }


        /// <summary>
        /// Returning a null lease keeps this remoted factory alive for the life of the application
        /// domain instead of expiring.
        /// </summary>
        public override object InitializeLifetimeService()
        {
            return null;
        }

        #region IFactory Membres


        public object CreateMultiInstance(Type type, int key, object[] param)
        {
            throw new System.NotImplementedException();
        }

        public object GetMultiInstanceOf(Type type, int key)
        {
            throw new System.NotImplementedException();
        }

        public int GetNbInstance(Type type)
        {
            throw new System.NotImplementedException();
        }

        public void RemoveInstance(Type type, int index)
        {
            throw new System.NotImplementedException();
        }

        #endregion
    }
}
