/*
 * Routes instrument probes to test points by rewriting packed hardware parameter words through the
 * acquisition layer. The constructor fetches one controller from the factory and keeps it in iIo.
 * Every later call casts that object to IGeneratorController and does a read-modify-write of a
 * single GeneralParameter value. SetProbe writes a test point id into a 16-bit half of the word
 * chosen by instrument and probe. RemoveProbe zeroes that same half and keeps the other half. The
 * int overloads only convert the instrument number and forward, dropping their extra arguments.
 */
using System;
using RaltaLia.Acq;
using RaltaLia.AcqInterfaces;
using RaltaLia.Acq.Rtm;
using RaltaLia.SoltaDex;

namespace RaltaLia.CyriNia
{
    public class CyriNiaProbeController
    {
        /// <summary>
        /// Acquisition object shared by every method and set only in the constructor. It must also
        /// implement IGeneratorController, because each probe call casts it to that interface, and
        /// a failed cast throws InvalidCastException at that call.
        /// </summary>
        protected RaltaLia.Acq.IIo iIo;

        #region Méthodes publique(s)
        public CyriNiaProbeController(IFactory acqFactory)
        {
            // The factory is asked for the IRtmController type and the result is cast to IIo.
            // Construction throws InvalidCastException if the returned object does not implement
            // IIo; a null result passes the cast and only fails later with NullReferenceException
            // on first use.
            this.iIo = (RaltaLia.Acq.IIo)(acqFactory.GetInstanceOf(typeof(RaltaLia.Acq.Rtm.IRtmController)));
        }

        /// <summary>
        /// Entry point taking the instrument as a plain int; module is ignored. The int is cast to
        /// LVInstruments without a range check, so a value matching no enum case reaches the switch
        /// and writes nothing.
        /// </summary>
        public void SetProbe(int idProbe, int instrument, int module, int idTestPoint)
        {
            this.SetProbe(idProbe, (RaltaLia.LVInstruments)instrument, idTestPoint);
        }

        /// <summary>
        /// Like the int SetProbe overload, this casts the instrument and forwards. idModule and
        /// idTestPoint are not used, since removing a probe only clears bits and needs no test
        /// point.
        /// </summary>
        public void RemoveProbe(int idProbe, int instrument, int idModule, int idTestPoint)
        {
            this.RemoveProbe(idProbe, (RaltaLia.LVInstruments)instrument);
        }
        #endregion

        #region Méthodes privée(s)
        public void RemoveAllProbes()
        {

        }
        public void RemoveAllProbes(int idInstrument)
        {
        }

        /// <summary>
        /// Stores idTestPoint in the probe's slot of a generator parameter. Each case reads the
        /// current 32-bit value, replaces one 16-bit half and writes it back, so the other half
        /// survives. An instrument or idProbe with no matching case leaves the hardware untouched.
        /// </summary>
        public void SetProbe(int idProbe, LVInstruments instrument, int idTestPoint)
        {
            UInt32 currentRange;

            switch (instrument)
            {
                //-------------------------------- DSO ------------------------------------
                case LVInstruments.OSCILLOSCOPE:
                    switch (idProbe)
                    {
                        case 0:    // Channel A
                            currentRange = (UInt32)((IGeneratorController)iIo).ReadGenerator(GeneralParameter.OscillChannelA);
                            // Keeps the upper half and adds the test point into the lower half;
                            // for example, 0x12340000 with idTestPoint 5 gives 0x12340005.
                            // Addition is used instead of OR, so this relies on idTestPoint
                            // fitting in 0..0xFFFF. A larger value carries into the upper half,
                            // and a negative one borrows from it.
                            currentRange = (UInt32)((currentRange & 0xffff0000) + idTestPoint);
                            ((IGeneratorController)iIo).WriteGenerator(GeneralParameter.OscillChannelA, currentRange);
                            break;
                        case 1:    // Channel B
                            // Channel B has no parameter of its own: it reads OscillChannelA, the
                            // same word as channel A, and uses its upper 16 bits.
                            currentRange = (UInt32)((IGeneratorController)iIo).ReadGenerator(GeneralParameter.OscillChannelA);
                            // Keeps channel A's lower half and puts the test point in the upper
                            // half; for example, 0x00000007 with idTestPoint 3 gives 0x00030007.
                            // The shift is done as a 32-bit int, so bits of idTestPoint above
                            // 0xFFFF are dropped rather than spilling into channel A.
                            currentRange = (UInt32)((currentRange & 0x0000ffff) + (idTestPoint << 16));
                            ((IGeneratorController)iIo).WriteGenerator(GeneralParameter.OscillChannelA, currentRange);
                            break;
                        case 2:    // Channel C
                            // Channel C uses its own OscillChannelC parameter and, like channel A,
                            // its lower half.
                            currentRange = (UInt32)((IGeneratorController)iIo).ReadGenerator(GeneralParameter.OscillChannelC);
                            currentRange = (UInt32)((currentRange & 0xffff0000) + idTestPoint);
                            ((IGeneratorController)iIo).WriteGenerator(GeneralParameter.OscillChannelC, currentRange);
                            break;
                    }
                    break;

                //-------------------------------- Spectrum Analyzer ------------------------------------
                case LVInstruments.SPECTRUM_ANALYZER:
                    // The spectrum analyzer case ignores idProbe, and the test point always goes
                    // into the lower half of the Spectrum parameter.
                    currentRange = (UInt32)((IGeneratorController)iIo).ReadGenerator(GeneralParameter.Spectrum);
                    currentRange = (UInt32)((currentRange & 0xffff0000) + idTestPoint);
                    ((IGeneratorController)iIo).WriteGenerator(GeneralParameter.Spectrum, currentRange);
                    break;

                // -------------------------------- Vectorial -------------------------------------
                case LVInstruments.vectorial:
                    // Same as the spectrum analyzer: idProbe is ignored and only the lower half of
                    // Vectorial changes.
                    currentRange = (UInt32)((IGeneratorController)iIo).ReadGenerator(GeneralParameter.Vectorial);
                    currentRange = (UInt32)((currentRange & 0xffff0000) + idTestPoint);
                    ((IGeneratorController)iIo).WriteGenerator(GeneralParameter.Vectorial, currentRange);
                    break;

                //-------------------------------- Logic analyser ------------------------------------
                case LVInstruments.LOGIC_ANALYSER:
                    // Logic analyzer probes 0 to 9 map in order to LogicA0..A3, LogicB0..B3,
                    // LogicC0 and LogicC1. Each is a separate parameter whose lower half takes the
                    // test point, and other idProbe values do nothing.
                    switch (idProbe)
                    {
                        case 0:
                            currentRange = (UInt32)((IGeneratorController)iIo).ReadGenerator(GeneralParameter.LogicA0);
                            currentRange = (UInt32)((currentRange & 0xffff0000) + idTestPoint);
                            ((IGeneratorController)iIo).WriteGenerator(GeneralParameter.LogicA0, currentRange);
                            break;
                        case 1:
                            currentRange = (UInt32)((IGeneratorController)iIo).ReadGenerator(GeneralParameter.LogicA1);
                            currentRange = (UInt32)((currentRange & 0xffff0000) + idTestPoint);
                            ((IGeneratorController)iIo).WriteGenerator(GeneralParameter.LogicA1, currentRange);
                            break;
                        case 2:
                            currentRange = (UInt32)((IGeneratorController)iIo).ReadGenerator(GeneralParameter.LogicA2);
                            currentRange = (UInt32)((currentRange & 0xffff0000) + idTestPoint);
                            ((IGeneratorController)iIo).WriteGenerator(GeneralParameter.LogicA2, currentRange);
                            break;
                        case 3:
                            currentRange = (UInt32)((IGeneratorController)iIo).ReadGenerator(GeneralParameter.LogicA3);
                            currentRange = (UInt32)((currentRange & 0xffff0000) + idTestPoint);
                            ((IGeneratorController)iIo).WriteGenerator(GeneralParameter.LogicA3, currentRange);
                            break;
                        case 4:
                            currentRange = (UInt32)((IGeneratorController)iIo).ReadGenerator(GeneralParameter.LogicB0);
                            currentRange = (UInt32)((currentRange & 0xffff0000) + idTestPoint);
                            ((IGeneratorController)iIo).WriteGenerator(GeneralParameter.LogicB0, currentRange);
                            break;
                        case 5:
                            currentRange = (UInt32)((IGeneratorController)iIo).ReadGenerator(GeneralParameter.LogicB1);
                            currentRange = (UInt32)((currentRange & 0xffff0000) + idTestPoint);
                            ((IGeneratorController)iIo).WriteGenerator(GeneralParameter.LogicB1, currentRange);
                            break;
                        case 6:
                            currentRange = (UInt32)((IGeneratorController)iIo).ReadGenerator(GeneralParameter.LogicB2);
                            currentRange = (UInt32)((currentRange & 0xffff0000) + idTestPoint);
                            ((IGeneratorController)iIo).WriteGenerator(GeneralParameter.LogicB2, currentRange);
                            break;
                        case 7:
                            currentRange = (UInt32)((IGeneratorController)iIo).ReadGenerator(GeneralParameter.LogicB3);
                            currentRange = (UInt32)((currentRange & 0xffff0000) + idTestPoint);
                            ((IGeneratorController)iIo).WriteGenerator(GeneralParameter.LogicB3, currentRange);
                            break;
                        case 8:
                            currentRange = (UInt32)((IGeneratorController)iIo).ReadGenerator(GeneralParameter.LogicC0);
                            currentRange = (UInt32)((currentRange & 0xffff0000) + idTestPoint);
                            ((IGeneratorController)iIo).WriteGenerator(GeneralParameter.LogicC0, currentRange);
                            break;
                        case 9:
                            currentRange = (UInt32)((IGeneratorController)iIo).ReadGenerator(GeneralParameter.LogicC1);
                            currentRange = (UInt32)((currentRange & 0xffff0000) + idTestPoint);
                            ((IGeneratorController)iIo).WriteGenerator(GeneralParameter.LogicC1, currentRange);
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Undoes SetProbe by zeroing the same 16-bit half it wrote, leaving 0 in that slot and
        /// keeping the other half. Unmatched instrument or idProbe values write nothing. Calling it
        /// on a probe that was never set still performs the read and the write.
        /// </summary>
        public void RemoveProbe(int idProbe, LVInstruments instrument)
        {
            UInt32 currentRange;

            switch (instrument)
            {
                //-------------------------------- DSO ------------------------------------
                case LVInstruments.OSCILLOSCOPE:
                    switch (idProbe)
                    {
                        case 0:  // Channel A
                            currentRange = (UInt32)((IGeneratorController)iIo).ReadGenerator(GeneralParameter.OscillChannelA);
                            // Clears channel A's lower half, so 0x00030007 becomes 0x00030000 and
                            // channel B stays in place.
                            currentRange &= 0xffff0000;
                            ((IGeneratorController)iIo).WriteGenerator(GeneralParameter.OscillChannelA, currentRange);
                            break;
                        case 1:  // Channel B
                            currentRange = (UInt32)((IGeneratorController)iIo).ReadGenerator(GeneralParameter.OscillChannelA);
                            // Channel B clears the upper half of the shared OscillChannelA word,
                            // so 0x00030007 becomes 0x00000007.
                            currentRange &= 0x0000ffff;
                            ((IGeneratorController)iIo).WriteGenerator(GeneralParameter.OscillChannelA, currentRange);
                            break;
                        case 2:   // Channel C
                            // Channel C clears the lower half of its own parameter.
                            currentRange = (UInt32)((IGeneratorController)iIo).ReadGenerator(GeneralParameter.OscillChannelC);
                            currentRange &= 0xffff0000;
                            ((IGeneratorController)iIo).WriteGenerator(GeneralParameter.OscillChannelC, currentRange);
                            break;
                    }
                    break;

                //-------------------------------- Spectrum Analyzer ------------------------------------
                case LVInstruments.SPECTRUM_ANALYZER:
                    // This case clears the lower half whatever idProbe is.
                    currentRange = (UInt32)((IGeneratorController)iIo).ReadGenerator(GeneralParameter.Spectrum);
                    currentRange &= 0xffff0000;
                    ((IGeneratorController)iIo).WriteGenerator(GeneralParameter.Spectrum, currentRange);
                    break;

                // -------------------------------- Vectorial -------------------------------------
                case LVInstruments.vectorial:
                    currentRange = (UInt32)((IGeneratorController)iIo).ReadGenerator(GeneralParameter.Vectorial);
                    currentRange &= 0xffff0000;
                    ((IGeneratorController)iIo).WriteGenerator(GeneralParameter.Vectorial, currentRange);
                    break;

                //-------------------------------- Logic analyser ------------------------------------
                case LVInstruments.LOGIC_ANALYSER:
                    // Uses the same probe-to-parameter mapping as SetProbe. Both switches must
                    // stay in step, or removal clears a different input than the one that was set.
                    switch (idProbe)
                    {
                        case 0:
                            currentRange = (UInt32)((IGeneratorController)iIo).ReadGenerator(GeneralParameter.LogicA0);
                            currentRange &= 0xffff0000;
                            ((IGeneratorController)iIo).WriteGenerator(GeneralParameter.LogicA0, currentRange);
                            break;
                        case 1:
                            currentRange = (UInt32)((IGeneratorController)iIo).ReadGenerator(GeneralParameter.LogicA1);
                            currentRange &= 0xffff0000;
                            ((IGeneratorController)iIo).WriteGenerator(GeneralParameter.LogicA1, currentRange);
                            break;
                        case 2:
                            currentRange = (UInt32)((IGeneratorController)iIo).ReadGenerator(GeneralParameter.LogicA2);
                            currentRange &= 0xffff0000;
                            ((IGeneratorController)iIo).WriteGenerator(GeneralParameter.LogicA2, currentRange);
                            break;
                        case 3:
                            currentRange = (UInt32)((IGeneratorController)iIo).ReadGenerator(GeneralParameter.LogicA3);
                            currentRange &= 0xffff0000;
                            ((IGeneratorController)iIo).WriteGenerator(GeneralParameter.LogicA3, currentRange);
                            break;
                        case 4:
                            currentRange = (UInt32)((IGeneratorController)iIo).ReadGenerator(GeneralParameter.LogicB0);
                            currentRange &= 0xffff0000;
                            ((IGeneratorController)iIo).WriteGenerator(GeneralParameter.LogicB0, currentRange);
                            break;
                        case 5:
                            currentRange = (UInt32)((IGeneratorController)iIo).ReadGenerator(GeneralParameter.LogicB1);
                            currentRange &= 0xffff0000;
                            ((IGeneratorController)iIo).WriteGenerator(GeneralParameter.LogicB1, currentRange);
                            break;
                        case 6:
                            currentRange = (UInt32)((IGeneratorController)iIo).ReadGenerator(GeneralParameter.LogicB2);
                            currentRange &= 0xffff0000;
                            ((IGeneratorController)iIo).WriteGenerator(GeneralParameter.LogicB2, currentRange);
                            break;
                        case 7:
                            currentRange = (UInt32)((IGeneratorController)iIo).ReadGenerator(GeneralParameter.LogicB3);
                            currentRange &= 0xffff0000;
                            ((IGeneratorController)iIo).WriteGenerator(GeneralParameter.LogicB3, currentRange);
                            break;
                        case 8:
                            currentRange = (UInt32)((IGeneratorController)iIo).ReadGenerator(GeneralParameter.LogicC0);
                            currentRange &= 0xffff0000;
                            ((IGeneratorController)iIo).WriteGenerator(GeneralParameter.LogicC0, currentRange);
                            break;
                        case 9:
                            currentRange = (UInt32)((IGeneratorController)iIo).ReadGenerator(GeneralParameter.LogicC1);
                            currentRange &= 0xffff0000;
                            ((IGeneratorController)iIo).WriteGenerator(GeneralParameter.LogicC1, currentRange);
                            break;
                    }
                    break;
            }
        }

        #endregion
    }
}
