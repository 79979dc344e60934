/*
 * Implements IProbeController by passing SetProbe and RemoveProbe to ManageScopeProbe. The base
 * version of ManageScopeProbe throws an Exception with a French message rejecting oscilloscope
 * use, so any real probe handling lives in a derived class. The IIo taken from the factory in the
 * constructor is kept for those classes.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Runtime.Serialization.Formatters.Binary;
using RaltaLia.AcqInterfaces;

namespace RaltaLia.Acq.Rtm
{
    public class LVProbeController : MarshalByRefObject, IProbeController
    {
        public enum Action
        {
            Set,
            Remove,
            RemoveAll
        }

        protected IIo mIIo;

        public LVProbeController(IFactory acqFactory)
        {
            // The instance registered for IRtmController is cast to IIo; an object that does not
            // implement IIo throws InvalidCastException here.
            mIIo = (IIo)acqFactory.GetInstanceOf(typeof(IRtmController));

        }
        #region IProbeController Members

        public void SetProbe(int idProbe, int idInstrument, int idModule, int idTestPoint)
        {
            ManageScopeProbe(Action.Set, idProbe, idModule, idTestPoint);
        }

        public void RemoveProbe(int idProbe, int idInstrument, int idModule, int idTestPoint)
        {
            ManageScopeProbe(Action.Remove, idProbe, idModule, idTestPoint);
        }

        public void RemoveAllProbes()
        {
            
        }

        public void RemoveAllProbes(int idInstrument)
        {
            
        }
        #endregion

        /// <summary>
        /// Throws for every action; override it to act on probes.
        /// </summary>
        protected virtual void ManageScopeProbe(Action action, int idProbe, int idModule, int idTestPoint)
        {
            throw new Exception("Cette application ne supporte pas l'oscilloscope!");
        }

    }
}
