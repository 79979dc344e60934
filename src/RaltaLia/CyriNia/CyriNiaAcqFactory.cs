using System;
using System.Reflection;
using System.Collections;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;

using RaltaLia;
using RaltaLia.X;
using RaltaLia.Util;
using RaltaLia.AcqInterfaces;

namespace RaltaLia.CyriNia
{
    public sealed class CyriNiaAcqFactory : MarshalByRefObject, IFactory
    {
        private static int  mNumInstances = 0;
        private static Hashtable mRemoteObjects = new Hashtable();

        public CyriNiaAcqFactory () : this(null)
        {
        }

        public CyriNiaAcqFactory (object[] initParams)
        {
            int port = 9100; // Default port
            if(initParams != null)
            {
                if(initParams[0] is int)
                    port = (int)initParams[0];
            }
            if(mNumInstances == 0)
            try
                {
                    // The instruments run on this computer: local requests only
                    Hashtable properties = new Hashtable();
                    properties["port"] = port;
                    properties["rejectRemoteRequests"] = true;
                    ChannelServices.RegisterChannel(new System.Runtime.Remoting.Channels.Tcp.TcpChannel(properties, null, null), false);
                    RemotingConfiguration.RegisterWellKnownServiceType(typeof(CyriNiaAcqFactory), "CyriNiaAcq.rem", WellKnownObjectMode.Singleton);
                    mNumInstances++;
                }
                catch (Exception e)
                {
                    System.Console.WriteLine(e.Message);
                }
        }

        #region IFactory Members

        public string ComponentName
        {
            get
            {
                return (AppDomain.CurrentDomain.FriendlyName);
            }
        }

        /// <summary>
        /// This is a convenient method to get as object parameter the interface that you want.
        /// Just pass the generic type of this factory instance will create a instance of the class
        /// To implement this interface for the given interface
        /// </summary>
        /// <param name="p_oInterfaceType">
        /// a Generic instance that it's implmenting a specific interface
        /// </param>
        /// <param name="p_oArgs">
        /// parameters that you want to pass to your constructor, It the given parameters are not
        /// valid, then the default constructor will be called. if the object do not have default
        /// constructor, it will fail to instanciate
        /// </param>
        /// <returns>
        /// return an object that implement the request interface
        /// it will be the caller responsibility to unwrapped it.
        /// </returns>
        public object CreateInstance(Type p_oInterfaceType, Object[] p_oArgs)
        {
            Type[] p_typList = GetType().Assembly.GetTypes();
            string p_sTypeName = string.Empty;
            string p_sAssemblyName = GetType().Assembly.GetName().Name;
            ObjectHandle p_hObjectHandle = null;

            if(p_oInterfaceType == null)
                throw(new Exception("interfaceType null"));

            // Search in the current assembly: its types are those of the factory's namespace, as
            // every component is now built into one assembly.
            if(p_oInterfaceType.IsInterface)
            {
                foreach (Type i_typType in p_typList)
                {
                    if (p_oInterfaceType.IsAssignableFrom(i_typType) && i_typType.Namespace == GetType().Namespace)
                    {
                        p_sTypeName = i_typType.FullName;
                        break;
                    }
                }
            }
            else
            {
                foreach (Type i_typType in p_typList)
                {
                    if (p_oInterfaceType == i_typType)
                    {
                        p_sTypeName = i_typType.FullName;
                        break;
                    }
                }
            }

            // Search in the interface assembly: the types of the interface's namespace
            if (p_sTypeName == string.Empty && this.GetType().Namespace != p_oInterfaceType.Namespace)
            {
                p_typList = p_oInterfaceType.Assembly.GetTypes();
                p_sAssemblyName = p_oInterfaceType.Assembly.GetName().Name;
                foreach (Type i_typType in p_typList)
                {
                    if (p_oInterfaceType.IsAssignableFrom(i_typType) && !i_typType.IsInterface && i_typType.Namespace == p_oInterfaceType.Namespace)
                    {
                        p_sTypeName = i_typType.FullName;
                        break;
                    }
                }
            }

            if(p_sTypeName.IndexOf("AcqDataProvider") > -1)
            {
                p_hObjectHandle = AppDomain.CurrentDomain.CreateInstance(
                    p_sAssemblyName,
                    p_sTypeName,
                    true,
                    BindingFlags.Default,
                    null,
                    new object[] {this},
                    null,
                    null, null);
               return (p_hObjectHandle.Unwrap());
            }
            p_hObjectHandle=(ObjectHandle)mRemoteObjects[p_oInterfaceType];

            if(p_sTypeName.Equals("RaltaLia.CyriNia.CyriNiaController" ))
            {
                 p_hObjectHandle = AppDomain.CurrentDomain.CreateInstance(
                    p_sAssemblyName,
                    p_sTypeName,
                    true,
                    BindingFlags.Default,
                    null,
                    new object[] {p_oArgs[0]},
                    null,
                    null, null);
            }
            else if (p_hObjectHandle == null )
            {
                p_hObjectHandle = AppDomain.CurrentDomain.CreateInstance(
                    p_sAssemblyName,
                    p_sTypeName,
                    true,
                    BindingFlags.Default,
                    null,
                    null, null,
                    null, null);
            }

            Type p_objType = Type.GetType(p_sTypeName+","+p_sAssemblyName);
            Type[] p_typeInterfaces =p_objType.GetInterfaces();
            for(int i=0;i<p_typeInterfaces.Length;i++)
            {
                mRemoteObjects[p_typeInterfaces[i]] = p_hObjectHandle;

            }

            return (p_hObjectHandle.Unwrap());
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

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            mRemoteObjects.Clear();
        }

        public object GetInstanceOf(Type type)
        {
            ObjectHandle handle = (ObjectHandle) mRemoteObjects[type];
            if(handle != null)
            {
                return handle.Unwrap();
            }

            return null;
        }

        #endregion

        public override string ToString()
        {
            return (AppDomain.CurrentDomain.FriendlyName + ": " + GetType().FullName);
        }

        public void RemoveInstance(Type type, int index)
        {
            throw new NotImplementedException();
        }
    }
}
