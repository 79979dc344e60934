/*
 * Maps integer parameter identifiers 0 through 0x44 to memory addresses and field widths. The
 * constructor takes four block bases from the array given to the base class. GetParamAddress then
 * either returns an address inside one of those blocks directly, or sets an offset that is added
 * to the main base at the end. GetParamSize gives the width for the same identifiers, so a new
 * parameter needs a case in both switches. Unknown identifiers trip a debug assertion and yield
 * the main base address and width 0. The #define keeps those assertions compiled in this file.
 */
#define DEBUG

namespace RaltaLia.CyriNia
{
    using global::System;
    using global::System.Diagnostics;
    using global::System.Runtime.InteropServices;
    using global::RaltaLia.Acq.Rtm;

    /// <summary>
    /// Supplies the address and width lookups that the LVRtmParameterInfoProvider base declares as
    /// overridable. Each instance holds its own block bases, while mStartAddress is shared by all
    /// instances.
    /// </summary>
    public class RenviRio_20 : LVRtmParameterInfoProvider
    {
        /// <summary>
        /// Public, static and not readonly, so any assignment changes GetStartFlagOffset for every
        /// caller. With its initial 0x400 the flag offset comes out as 0x420.
        /// </summary>
        public static uint mStartAddress = 0x400u;
        /// <summary>
        /// Main block base, taken from entry 0. Every parameter that breaks out of the
        /// GetParamAddress switch, instead of returning, adds its offset to this value.
        /// </summary>
        private uint mBaseAddress;
        private uint mModDetectAddress;
        private uint mScopeAddress;
        private uint mSpectrumAddress;
        private uint mLogicAnalyserAddress;

        unsafe private str_app_data_ptr* mAppDataPtr;
        unsafe private str_data* mStrData;
        unsafe private str_mod_detect* mStrModDetect;
        unsafe private str_lvscope* mScopeData;
        unsafe private str_spectrum* mSpectrumData;
        unsafe private str_logic_analyzer* mLogicAnalyserData;

        public RenviRio_20(ulong[] baseAddresses)
          : base(baseAddresses)
        {
            // The ulong entries are narrowed to uint, so only the low 32 bits of each base are
            // kept. Entries 0, 2, 3, 4 and 5 are read, so the base array needs at least six
            // entries; entry 1 is not read here.
            this.mBaseAddress = (uint)this.mBaseAddresses[0];
            // Entry 2 is the mod-detect block base, used only by params 2 and 3.
            this.mModDetectAddress = (uint)this.mBaseAddresses[2];
            this.mScopeAddress = (uint)this.mBaseAddresses[3];
            // The spectrum base comes from entry 5 and the logic-analyser base from entry 4, the
            // reverse of the field order.
            this.mSpectrumAddress = (uint)this.mBaseAddresses[5];
            this.mLogicAnalyserAddress = (uint)this.mBaseAddresses[4];
           
        }

        /// <summary>
        /// Each parameter resolves in one of two ways. Cases that return give a fixed value or an
        /// address inside a block (mod-detect, scope, spectrum, logic analyser). Cases that break
        /// set num as an offset into the main block, and the last line adds it. Example: param 5
        /// sets num to 4, giving mBaseAddress + 4, while param 0x22 returns mSpectrumAddress + 12
        /// directly. Param numbers do not follow offset order (param 6 sits at +12, param 7 at +8),
        /// so cases cannot be renumbered by offset.
        /// </summary>
        public override uint GetParamAddress(int param)
        {
            int num = 0;
            switch (param)
            {
                // Fixed absolute address 1056 (0x420), independent of every constructor base. It
                // equals GetStartFlagOffset() only while mStartAddress keeps 0x400.
                case 0:
                    return 1056;

                // Params 1 and 4 both resolve to offset 0, the same address as mBaseAddress
                // itself. Only GetParamSize tells them apart (4 versus 0).
                case 1:
                    num = 0;
                    break;

                case 2:
                    return this.mModDetectAddress;

                // Mod-detect block: param 2 sits at +0 and param 3 at +2, and both are 2 wide in
                // GetParamSize.
                case 3:
                    return (this.mModDetectAddress + 2);
                case 4:
                    num = 0;
                    break;

                case 5:
                    num = 4;
                    break;

                case 6:
                    num = 12;
                    break;

                case 7:
                    num = 8;
                    break;

                case 8:
                    num = 20;
                    break;

                case 9:
                    num = 0x10;
                    break;

                case 10:
                    num = 0x18;
                    break;

                case 11:
                    num = 0x1c;
                    break;

                case 12:
                    num = 0x24;
                    break;

                case 13:
                    num = 0x20;
                    break;

                case 14:
                    num = 0x2c;
                    break;

                case 15:
                    num = 40;
                    break;

                case 0x10:
                    num = 0x30;
                    break;

                case 0x11:
                    num = 0x40;
                    break;

                // Params 0x11 and 0x12 are 2-wide fields packed at +0x40 and +0x42. The other
                // main-block entries are 4 wide.
                case 0x12:
                    num = 0x42;
                    break;

                case 0x13:
                    num = 0x48;
                    break;

                case 20:
                    num = 0x44;
                    break;

                case 0x15:
                    num = 60;
                    break;

                case 0x16:
                    num = 0x38;
                    break;

                case 0x17:
                    num = 0x50;
                    break;

                case 0x18:
                    num = 0x4c;
                    break;

                case 0x19:
                    num = 0x58;
                    break;

                // Scope block: the two 2-wide fields sit at +0 (0x1a) and +2 (0x1c), followed by
                // 4-wide fields at +4, +8 and +12.
                case 0x1a:
                    return this.mScopeAddress;

                case 0x1b:
                    return this.mScopeAddress + 4;

                case 0x1c:
                    return (this.mScopeAddress + 2);

                case 0x1d:
                    return this.mScopeAddress + 8;

                case 30:
                    return this.mScopeAddress + 12;

                // Spectrum block: param 0x29 is the block start, params 0x20 to 0x27 step by 4
                // from +4 to +0x20, 0x1f follows at +36 and 40 sits at +0x30.
                case 0x1f:
                    return this.mSpectrumAddress + 36;

                case 0x20:
                    return this.mSpectrumAddress + 4;

                case 0x21:
                    return this.mSpectrumAddress + 8;

                case 0x22:
                    return this.mSpectrumAddress + 12;

                case 0x23:
                    return this.mSpectrumAddress + 0x10;

                case 0x24:
                    return this.mSpectrumAddress + 20;

                case 0x25:
                    return this.mSpectrumAddress + 0x18;

                case 0x26:
                    return this.mSpectrumAddress + 0x1c;

                case 0x27:
                    return this.mSpectrumAddress + 0x20;

                case 40:
                    return this.mSpectrumAddress + 0x30;

                case 0x29:
                    return this.mSpectrumAddress;

                case 0x2a:
                    // Logic-analyser block: +0 is 4 wide, and params 0x2b to 0x2e are 2-wide
                    // fields at +4, +6, +8 and +10. From 0x2f on, each param adds 4, ending with
                    // 0x43 at +0x5c.
                    return this.mLogicAnalyserAddress;

                case 0x2b:
                    return (this.mLogicAnalyserAddress + 4);

                case 0x2c:
                    return (this.mLogicAnalyserAddress + 6);

                case 0x2d:
                    return (this.mLogicAnalyserAddress + 8);

                case 0x2e:
                    return (this.mLogicAnalyserAddress + 10);

                case 0x2f:
                    return (this.mLogicAnalyserAddress + 12);

                case 0x30:
                    return (this.mLogicAnalyserAddress + 0x10);

                case 0x31:
                    return (this.mLogicAnalyserAddress + 20);

                case 50:
                    return (this.mLogicAnalyserAddress + 0x18);

                case 0x33:
                    return (this.mLogicAnalyserAddress + 0x1c);

                case 0x34:
                    return (this.mLogicAnalyserAddress + 0x20);

                case 0x35:
                    return (this.mLogicAnalyserAddress + 0x24);

                case 0x36:
                    return (this.mLogicAnalyserAddress + 40);

                case 0x37:
                    return (this.mLogicAnalyserAddress + 0x2c);

                case 0x38:
                    return (this.mLogicAnalyserAddress + 0x30);

                case 0x39:
                    return (this.mLogicAnalyserAddress + 0x34);

                case 0x3a:
                    return (this.mLogicAnalyserAddress + 0x38);

                case 0x3b:
                    return (this.mLogicAnalyserAddress + 60);

                case 60:
                    return (this.mLogicAnalyserAddress + 0x40);

                case 0x3d:
                    return (this.mLogicAnalyserAddress + 0x44);

                case 0x3e:
                    return (this.mLogicAnalyserAddress + 0x48);

                case 0x3f:
                    return (this.mLogicAnalyserAddress + 0x4c);

                case 0x40:
                    return (this.mLogicAnalyserAddress + 80);

                case 0x41:
                    return (this.mLogicAnalyserAddress + 0x54);

                case 0x42:
                    return (this.mLogicAnalyserAddress + 0x58);

                case 0x43:
                    return (this.mLogicAnalyserAddress + 0x5c);

                // Last identifier; it lands back in the main block at +0x60, not in the
                // logic-analyser block.
                case 0x44:
                    num = 0x60;
                    break;
                default:
                    // With DEBUG defined above, the assertion is compiled in. If execution
                    // continues past it, an unknown param yields mBaseAddress, the same address as
                    // params 1 and 4.
                    Debug.Assert(false, "Adresse de l'élément non définie");
                    num = 0;
                    break;
            }
            // Reached only by break cases; for example, param 0x13 gives mBaseAddress + 0x48.
            return (this.mBaseAddress + (uint)num);
        }

        /// <summary>
        /// Width of each parameter, using the same identifiers as GetParamAddress. The widths match
        /// the spacing of the address offsets; for example, the 2-wide logic-analyser fields sit 2
        /// apart. Callers receive 0 both for param 4 and for an unknown param.
        /// </summary>
        public override int GetParamSize(int param)
        {
            int num = 0;
            switch (param)
            {
                case 0:
                    num = 4;
                    break;

                case 1:
                    num = 4;
                    break;

                case 2:
                    num = 2;
                    break;

                case 3:
                    num = 2;
                    break;
                // Param 4 reports width 0 although it shares offset 0 with param 1, which reports
                // 4.
                case 4:
                    num = 0;
                    break;

                case 5:
                    num = 4;
                    break;

                case 6:
                    num = 4;
                    break;

                case 7:
                    num = 4;
                    break;

                case 8:
                    num = 4;
                    break;

                case 9:
                    num = 4;
                    break;

                case 10:
                    num = 4;
                    break;

                case 11:
                    num = 4;
                    break;

                case 12:
                    num = 4;
                    break;

                case 13:
                    num = 4;
                    break;

                case 14:
                    num = 4;
                    break;

                case 15:
                    num = 4;
                    break;

                case 0x10:
                    num = 4;
                    break;

                case 0x11:
                    num = 2;
                    break;

                case 0x12:
                    num = 2;
                    break;

                case 0x13:
                    num = 4;
                    break;

                case 20:
                    num = 4;
                    break;

                case 0x15:
                    num = 4;
                    break;

                case 0x16:
                    num = 4;
                    break;

                case 0x17:
                    num = 4;
                    break;

                case 0x18:
                    num = 4;
                    break;

                case 0x19:
                    num = 4;
                    break;

                case 0x1a:
                    num = 2;
                    break;

                case 0x1b:
                    num = 4;
                    break;

                case 0x1c:
                    num = 2;
                    break;

                case 0x1d:
                    num = 4;
                    break;

                case 30:
                    num = 4;
                    break;

                case 0x1f:
                    num = 4;
                    break;

                case 0x20:
                    num = 4;
                    break;

                case 0x21:
                    num = 4;
                    break;

                case 0x22:
                    num = 4;
                    break;

                case 0x23:
                    num = 4;
                    break;

                case 0x24:
                    num = 4;
                    break;

                case 0x25:
                    num = 4;
                    break;

                case 0x26:
                    num = 4;
                    break;

                case 0x27:
                    num = 4;
                    break;

                case 40:
                    num = 4;
                    break;

                case 0x29:
                    num = 4;
                    break;

                case 0x2a:
                    num = 4;
                    break;

                case 0x2b:
                    num = 2;
                    break;

                case 0x2c:
                    num = 2;
                    break;

                case 0x2d:
                    num = 2;
                    break;

                case 0x2e:
                    num = 2;
                    break;

                case 0x2f:
                    num = 4;
                    break;

                case 0x30:
                    num = 4;
                    break;

                case 0x31:
                    num = 4;
                    break;

                case 50:
                    num = 4;
                    break;

                case 0x33:
                    num = 4;
                    break;

                case 0x34:
                    num = 4;
                    break;

                case 0x35:
                    num = 4;
                    break;

                case 0x36:
                    num = 4;
                    break;

                case 0x37:
                    num = 4;
                    break;

                case 0x38:
                    num = 4;
                    break;

                case 0x39:
                    num = 4;
                    break;

                case 0x3a:
                    num = 4;
                    break;

                case 0x3b:
                    num = 4;
                    break;

                case 60:
                    num = 4;
                    break;

                case 0x3d:
                    num = 4;
                    break;

                case 0x3e:
                    num = 4;
                    break;

                case 0x3f:
                    num = 4;
                    break;

                case 0x40:
                    num = 4;
                    break;

                case 0x41:
                    num = 4;
                    break;

                case 0x42:
                    num = 4;
                    break;

                case 0x43:
                    num = 4;
                    break;

                case 0x44:
                    num = 4;
                    break;
                default:
                    // num keeps its initial 0, so an unknown param yields width 0 once the
                    // assertion returns.
                    Debug.Assert(false, "Grosseur de l'élément non défini");
                    break;
            }
            // Keeps this instance reachable until this point; the returned width depends on no
            // instance state.
            GC.KeepAlive(this);

            return num;
        }


        /// <summary>
        /// Static, so it needs no instance. It reads mStartAddress at each call, so the result
        /// follows any change to that field.
        /// </summary>
        public static int GetStartFlagOffset()
        {
            // With mStartAddress at 0x400, this is 0x400 + 0x20 = 0x420 = 1056, cast to int.
            return ((int)(mStartAddress + 0x20));
        }
    }
}
