/*
 * Maps 182 numbered parameters, 0 to 181, to 32-bit addresses and byte sizes for the
 * LVRtmParameterInfoProvider base whose methods it overrides. Parameters 0 to 45 resolve to fixed
 * offsets from a base address, which the constructor takes from entry 7 of the inherited
 * mBaseAddresses. Parameters 46 to 181 resolve to consecutive 4-byte slots at offsets 0 to 540
 * from a separate table address that only SetTablesAdd assigns. Callers therefore need to call
 * SetTablesAdd before asking for any parameter from 46 up; otherwise those addresses are just the
 * bare offsets, because the table address starts at 0. GetParamSize reports 4 bytes for every
 * known parameter. Unknown numbers trip a debug-only assertion and fall back to offset 0 or size
 * 0.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using RaltaLia.Acq.Rtm;

namespace RaltaLia.CyriNia.SyvoRix
{
  /// <summary>
  /// Holds two address origins for the two parameter ranges. mBaseAddress is fixed in the
  /// constructor and serves parameters 0 to 45. mTableAddress can be replaced at any time through
  /// SetTablesAdd and serves parameters 46 to 181. Both origins are uint, so every address this
  /// class returns is a 32-bit sum of an origin and a small constant offset.
  /// </summary>
  public class PelnoTix : LVRtmParameterInfoProvider
  {
    /// <summary>
    /// The base constructor runs with the whole array before this body executes, so the read of the
    /// inherited mBaseAddresses below happens only after base construction has finished.
    /// </summary>
    public unsafe PelnoTix(ulong[] baseAddresses)
      :base(baseAddresses)    
    {
      // Only index 7 is read, so mBaseAddresses needs at least eight entries. The cast to uint
      // keeps the low 32 bits in the default unchecked context. For example, 0x1_0000_2000 becomes
      // 0x2000, and every later address for parameters 0 to 45 is built on that truncated value.
      mBaseAddress = (uint)mBaseAddresses[7];
    }
    unsafe private str_app_data_ptr*  mAppDataPtr;
    unsafe private str_app_data* mStrData;
   
    /// <summary>
    /// Resolves a parameter number in two ways. Numbers 0 to 45 set a fixed byte offset and break
    /// out to the final return, which adds that offset to mBaseAddress. Numbers 46 to 181 return
    /// early with an offset added to mTableAddress, so mBaseAddress never affects them. Example:
    /// param 3 selects 0x48, so with mBaseAddress 0x1000 the result is 0x1048.
    /// </summary>
    public unsafe override uint GetParamAddress(int param)
    {
      // Stays 0 on the default path, so an unrecognised number resolves to mBaseAddress itself
      // rather than to an error value.
      int lOffset = 0;
      switch (param)
      {
        // Offsets in this first block are not in parameter order; parameter 0 sits at 0x40 while
        // lower offsets belong to later numbers. All of them lie between 0x8 and 0xCC, and each is
        // a multiple of 4, consistent with the 4-byte size GetParamSize reports.
        case 0:
          lOffset = (int)(0x40);
          break;
        case 1:
          lOffset = (int)(0x4c);
          break;
        case 2:
          lOffset = (int)(0x50);
          break;
        case 3:
          lOffset = (int)(0x48);
          break;
        case 4:
          lOffset = (int)(0x44);
          break;
        case 5:
          lOffset = (int)(0x38);
          break;
        // Parameters 6 and 7 both resolve to 0x78, so they name the same four bytes at
        // mBaseAddress + 0x78.
        case 6:
          lOffset = (int)(0x78);
          break;
        case 7:
          lOffset = (int)(0x78);
          break;
        // Parameters 8, 9 and 10 all resolve to 0x74, so the three numbers give one identical
        // address, mBaseAddress + 0x74.
        case 8:
          lOffset = (int)(0x74);
          break;
        case 9:
          lOffset = (int)(0x74);
          break;
        case 10:
          lOffset = (int)(0x74);
          break;
        case 11:
          lOffset = (int)(0x68);
          break;
        case 12:
          lOffset = (int)(0x64);
          break;
        case 13:
          // 0xA8 (168) is among the highest offsets in this block; only 0xAC to 0xBC (parameters
          // 39 to 43) and 0xCC (parameter 44) lie above it.
          lOffset = (int)(0xA8);
          break;
        case 14:
          lOffset = (int)(0x6C);
          break;
        case 15:
          lOffset = (int)(0x58);
          break;
        case 16:
          lOffset = (int)(0x60);
          break;
        case 17:
          lOffset = (int)(0x5C);
          break;
        case 18:
          // Parameters 18 and 19 take 0x18 and 0x1C, two adjacent 4-byte slots near the start of
          // the base region.
          lOffset = (int)(0x18);
          break;
        case 19:
          lOffset = (int)(0x1C);
          break;
        case 20:
          lOffset = (int)(0x54);
          break;
        case 21:
          lOffset = (int)(0x20);
          break;
        case 22:
          lOffset = (int)(0x2C);
          break;
        case 23:
          lOffset = (int)(0x24);
          break;
        case 24:
          lOffset = (int)(0x30);
          break;
        case 25:
          lOffset = (int)(0xA4);
          break;
        case 26:
          // Parameters 26 and 27 take 0x10 and 0x14; together with parameter 45 at 0x8, these are
          // the lowest offsets used from mBaseAddress.
          lOffset = (int)(0x10);
          break;
        case 27:
          lOffset = (int)(0x14);
          break;
        case 28:
          lOffset = (int)(0x3C);
          break;
        case 29:
          lOffset = (int)(0x7C);
          break;
        case 30:
          lOffset = (int)(0x88);
          break;
        case 31:
          lOffset = (int)(0x84);
          break;
        case 32:
          lOffset = (int)(0x80);
          break;
        case 33:
          lOffset = (int)(0x8C);
          break;
        case 34:
          lOffset = (int)(0x90);
          break;
        case 35:
          lOffset = (int)(0x94);
          break;
        case 36:
          lOffset = (int)(0x9C);
          break;
        case 37:
          lOffset = (int)(0x98);
          break;
        case 38:
          lOffset = (int)(0xA0);
          break;
        case 39:
          lOffset = (int)(0xAC);
          break;
        case 40:
          lOffset = (int)(0xB0);
          break;
        case 41:
          lOffset = (int)(0xB4);
          break;
        case 42:
          lOffset = (int)(0xB8);
          break;
        case 43:
          lOffset = (int)(0xBC);
          break;
        case 44:
          // 0xCC is the largest fixed offset. With mBaseAddress 0x1000, parameter 44 resolves to
          // 0x10CC, and its 4 bytes end at 0x10D0.
          lOffset = (int)(0xCC);
          break;
        case 45:
          // 0x8 is the smallest fixed offset. It is the last case that breaks to the shared return
          // at the end of the method.
          lOffset = (int)(0x8);
          break;
        // From here on, each case returns directly instead of breaking. The final return that adds
        // mBaseAddress is therefore never reached for parameters 46 to 181.
        case 46:
          {
            st_specifications_tp* lTableStruct = mTableStruct;
            // The expression T − T − S reduces to −S, where T and S are the two pointer values
            // cast to int. The next line adds S back, so lOffset is 0 no matter what addresses the
            // two static blocks received.
            int lOffSetMemset = (int) lTableStruct -(int) lTableStruct - (int)mStruct;
            lOffset = (int)mStruct + lOffSetMemset;
            // Parameter 46 is therefore mTableAddress itself. If SetTablesAdd has not run,
            // mTableAddress is still 0 and the result is 0.
            return mTableAddress + (uint)lOffset;
          }
        case 47:
          {
            // The pointer terms cancel here as well. 4 − T − S + S leaves 4 − T, and T + (4 − T)
            // gives 4. Parameter 47 is therefore mTableAddress + 4. Every later case has this same
            // shape and reduces to its leading constant.
            int lCalcOffset = 4 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 48:
          {
            // Parameter 48 reduces to offset 8. With mTableAddress 0x2000, it resolves to 0x2008.
            int lCalcOffset = 8 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 49:
          {
            int lCalcOffset = 12 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 50:
          {
            int lCalcOffset = 16 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 51:
          {
            int lCalcOffset = 20 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 52:
          {
            int lCalcOffset = 24 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 53:
          {
            int lCalcOffset = 28 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 54:
          {
            int lCalcOffset = 32 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 55:
          {
            int lCalcOffset = 36 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 56:
          {
            int lCalcOffset = 40 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 57:
          {
            // Parameter 57 reduces to offset 44. With mTableAddress 0x2000, that is 0x2000 + 0x2C
            // = 0x202C.
            int lCalcOffset = 44 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 58:
          {
            int lCalcOffset = 48 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 59:
          {
            int lCalcOffset = 52 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 60:
          {
            int lCalcOffset = 56 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 61:
          {
            int lCalcOffset = 60 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 62:
          {
            int lCalcOffset = 64 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 63:
          {
            int lCalcOffset = 68 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 64:
          {
            int lCalcOffset = 72 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 65:
          {
            // Parameters 47 to 65 step by 4 from 4 to 76, so each parameter N in this run sits at
            // offset 4 × (N − 46). Parameter 65 therefore ends at byte 80.
            int lCalcOffset = 76 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 66:
          {
            // Numbering and offsets part ways here. Parameters 66 to 69 take offsets 336 to 348,
            // just after the slot at 332 where the 102 to 141 run ends. Offset 80, the slot
            // following parameter 65, goes to parameter 70 instead.
            int lCalcOffset = 336 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 67:
          {
            int lCalcOffset = 340 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 68:
          {
            int lCalcOffset = 344 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 69:
          {
            int lCalcOffset = 348 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 70:
          {
            // Parameters 70 to 85 cover offsets 80 to 140, continuing directly after parameter 65.
            // In this run, parameter N sits at 4 × (N − 50); for example, 78 gives 112.
            int lCalcOffset = 80 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 71:
          {
            int lCalcOffset = 84 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 72:
          {
            int lCalcOffset = 88 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 73:
          {
            int lCalcOffset = 92 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 74:
          {
            int lCalcOffset = 96 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 75:
          {
            int lCalcOffset = 100 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 76:
          {
            int lCalcOffset = 104 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 77:
          {
            int lCalcOffset = 108 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 78:
          {
            int lCalcOffset = 112 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 79:
          {
            int lCalcOffset = 116 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 80:
          {
            int lCalcOffset = 120 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 81:
          {
            int lCalcOffset = 124 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 82:
          {
            int lCalcOffset = 128 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 83:
          {
            int lCalcOffset = 132 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 84:
          {
            int lCalcOffset = 136 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 85:
          {
            int lCalcOffset = 140 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 86:
          {
            // Parameters 86 to 89 take offsets 352 to 364, directly after the 66 to 69 group (336
            // to 348), not after parameter 85 at 140.
            int lCalcOffset = 352 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 87:
          {
            int lCalcOffset = 356 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 88:
          {
            int lCalcOffset = 360 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 89:
          {
            int lCalcOffset = 364 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 90:
          {
            // Parameters 90 to 97 cover offsets 144 to 172, directly after parameter 85. In this
            // run, parameter N sits at 4 × (N − 54).
            int lCalcOffset = 144 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 91:
          {
            int lCalcOffset = 148 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 92:
          {
            int lCalcOffset = 152 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 93:
          {
            int lCalcOffset = 156 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 94:
          {
            int lCalcOffset = 160 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 95:
          {
            int lCalcOffset = 164 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 96:
          {
            int lCalcOffset = 168 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 97:
          {
            int lCalcOffset = 172 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 98:
          {
            // Parameters 98 to 101 take offsets 368 to 380, directly after the 86 to 89 group.
            // Offset 176, the slot after parameter 97, goes to parameter 102.
            int lCalcOffset = 368 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 99:
          {
            int lCalcOffset = 372 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 100:
          {
            // Parameter 100 reduces to offset 376. With mTableAddress 0x2000, it resolves to
            // 0x2178.
            int lCalcOffset = 376 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 101:
          {
            int lCalcOffset = 380 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 102:
          {
            // Parameters 102 to 141 fill offsets 176 to 332, forty slots. In this run, parameter N
            // sits at 4 × (N − 58); for example, parameter 120 gives 4 × 62 = 248, which matches
            // its literal.
            int lCalcOffset = 176 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 103:
          {
            int lCalcOffset = 180 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 104:
          {
            int lCalcOffset = 184 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 105:
          {
            int lCalcOffset = 188 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 106:
          {
            int lCalcOffset = 192 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 107:
          {
            int lCalcOffset = 196 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 108:
          {
            int lCalcOffset = 200 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 109:
          {
            int lCalcOffset = 204 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 110:
          {
            int lCalcOffset = 208 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 111:
          {
            int lCalcOffset = 212 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 112:
          {
            int lCalcOffset = 216 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 113:
          {
            int lCalcOffset = 220 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 114:
          {
            int lCalcOffset = 224 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 115:
          {
            int lCalcOffset = 228 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 116:
          {
            int lCalcOffset = 232 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 117:
          {
            int lCalcOffset = 236 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 118:
          {
            int lCalcOffset = 240 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 119:
          {
            int lCalcOffset = 244 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 120:
          {
            int lCalcOffset = 248 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 121:
          {
            int lCalcOffset = 252 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 122:
          {
            int lCalcOffset = 256 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 123:
          {
            int lCalcOffset = 260 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 124:
          {
            int lCalcOffset = 264 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 125:
          {
            int lCalcOffset = 268 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 126:
          {
            int lCalcOffset = 272 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 127:
          {
            int lCalcOffset = 276 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 128:
          {
            int lCalcOffset = 280 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 129:
          {
            int lCalcOffset = 284 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 130:
          {
            int lCalcOffset = 288 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 131:
          {
            int lCalcOffset = 292 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 132:
          {
            int lCalcOffset = 296 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 133:
          {
            int lCalcOffset = 300 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 134:
          {
            int lCalcOffset = 304 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 135:
          {
            int lCalcOffset = 308 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 136:
          {
            int lCalcOffset = 312 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 137:
          {
            int lCalcOffset = 316 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 138:
          {
            int lCalcOffset = 320 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 139:
          {
            int lCalcOffset = 324 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 140:
          {
            int lCalcOffset = 328 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 141:
          {
            int lCalcOffset = 332 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 142:
          {
            // Parameters 142 to 181 fill offsets 384 to 540, forty slots, directly after the 98 to
            // 101 group ends at 380. This run follows the same formula as 47 to 65: 4 × (N − 46).
            // For example, 142 gives 4 × 96 = 384.
            int lCalcOffset = 384 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 143:
          {
            int lCalcOffset = 388 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 144:
          {
            int lCalcOffset = 392 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 145:
          {
            int lCalcOffset = 396 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 146:
          {
            int lCalcOffset = 400 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 147:
          {
            int lCalcOffset = 404 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 148:
          {
            int lCalcOffset = 408 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 149:
          {
            int lCalcOffset = 412 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 150:
          {
            int lCalcOffset = 416 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 151:
          {
            int lCalcOffset = 420 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 152:
          {
            int lCalcOffset = 424 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 153:
          {
            int lCalcOffset = 428 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 154:
          {
            int lCalcOffset = 432 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 155:
          {
            int lCalcOffset = 436 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 156:
          {
            int lCalcOffset = 440 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 157:
          {
            int lCalcOffset = 444 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 158:
          {
            int lCalcOffset = 448 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 159:
          {
            int lCalcOffset = 452 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 160:
          {
            // Parameter 160 reduces to offset 456, which is 4 × (160 − 46). With mTableAddress
            // 0x2000, it resolves to 0x21C8.
            int lCalcOffset = 456 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 161:
          {
            int lCalcOffset = 460 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 162:
          {
            int lCalcOffset = 464 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 163:
          {
            int lCalcOffset = 468 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 164:
          {
            int lCalcOffset = 472 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 165:
          {
            int lCalcOffset = 476 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 166:
          {
            int lCalcOffset = 480 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 167:
          {
            int lCalcOffset = 484 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 168:
          {
            int lCalcOffset = 488 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 169:
          {
            int lCalcOffset = 492 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 170:
          {
            int lCalcOffset = 496 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 171:
          {
            int lCalcOffset = 500 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 172:
          {
            int lCalcOffset = 504 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 173:
          {
            int lCalcOffset = 508 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 174:
          {
            int lCalcOffset = 512 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 175:
          {
            int lCalcOffset = 516 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 176:
          {
            int lCalcOffset = 520 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 177:
          {
            int lCalcOffset = 524 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 178:
          {
            int lCalcOffset = 528 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 179:
          {
            int lCalcOffset = 532 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 180:
          {
            int lCalcOffset = 536 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }
        case 181:
          {
            // Parameter 181 takes the last slot; its 4 bytes span offsets 540 to 543. Across all
            // the groups, the 136 parameters from 46 to 181 tile offsets 0 to 543 from
            // mTableAddress with no gap and no shared slot. Adding a parameter means choosing an
            // unused offset from 544 upward.
            int lCalcOffset = 540 - (int)mTableStruct - (int)mStruct + (int)mStruct;
            lOffset = (int)mTableStruct + lCalcOffset;
            return mTableAddress + (uint)lOffset; // Add ref to mTableStruct to base
          }

        // Any other number lands here, including negatives and anything above 181. Debug.Assert
        // acts only in builds that define DEBUG. A release build goes straight on and returns
        // mBaseAddress.
        default:
          Debug.Assert(false, "Adresse de l'élément non définie");
          lOffset = 0;
          break;
      }

      // Reached only by parameters 0 to 45 and by the default path. For example, mBaseAddress
      // 0x1000 with parameter 45 (0x8) gives 0x1008; with an unknown number it gives 0x1000.
      return mBaseAddress + (uint)lOffset;
    }

   
    /// <summary>
    /// Returns the byte count of the value at the address GetParamAddress gives for the same
    /// number. It is 4 for every parameter from 0 to 181 and 0 for any other number. The two
    /// switches cover exactly the same range, so a new parameter needs a case in both.
    /// </summary>
    public override int GetParamSize(int param)
    {
      // Keeps 0 for unknown numbers, because the default branch below does not assign it.
      int lSize = 0;

      switch (param)
      {
        case 0:
          // Every case in this switch assigns 4. That matches the 4-byte spacing of the table
          // offsets and the multiples of 4 used in the fixed block.
          lSize = 4;
          break;
        case 1:
          lSize = 4;
          break;
        case 2:
          lSize = 4;
          break;
        case 3:
          lSize = 4;
          break;
        case 4:
          lSize = 4;
          break;
        case 5:
          lSize = 4;
          break;
        case 6:
          lSize = 4;
          // Parameters 6 and 7 share address 0x78 in GetParamAddress and report the same 4 bytes
          // here, so the two numbers describe one identical region.
          break;
        case 7:
          lSize = 4;
          break;
        case 8:
          lSize = 4;
          break;
        case 9:
          lSize = 4;
          break;
        case 10:
          lSize = 4;
          break;
        case 11:
          lSize = 4;
          break;
        case 12:
          lSize = 4;
          break;
        case 13:
          lSize = 4;
          break;
        case 14:
          lSize = 4;
          break;
        case 15:
          lSize = 4;
          break;
        case 16:
          lSize = 4;
          break;
        case 17:
          lSize = 4;
          break;
        case 18:
          lSize = 4;
          break;
        case 19:
          lSize = 4;
          break;
        case 20:
          lSize = 4;
          break;
        case 21:
          lSize = 4;
          break;
        case 22:
          lSize = 4;
          break;
        case 23:
          lSize = 4;
          break;
        case 24:
          lSize = 4;
          break;
        case 25:
          lSize = 4;
          break;
        case 26:
          lSize = 4;
          break;
        case 27:
          lSize = 4;
          break;
        case 28:
          lSize = 4;
          break;
        case 29:
          lSize = 4;
          break;
        case 30:
          lSize = 4;
          break;
        case 31:
          lSize = 4;
          break;
        case 32:
          lSize = 4;
          break;
        case 33:
          lSize = 4;
          break;
        case 34:
          lSize = 4;
          break;
        case 35:
          lSize = 4;
          break;
        case 36:
          lSize = 4;
          break;
        case 37:
          lSize = 4;
          break;
        case 38:
          lSize = 4;
          break;
        case 39:
          lSize = 4;
          break;
        case 40:
          lSize = 4;
          break;
        case 41:
          lSize = 4;
          break;
        case 42:
          lSize = 4;
          break;
        case 43:
          lSize = 4;
          break;
        case 44:
          lSize = 4;
          break;
        case 45:
          lSize = 4;
          break;
        case 46:
          // From 46 onward, each table parameter is also 4 bytes. Each slot at mTableAddress + 4k
          // therefore holds exactly one value, and slot k ends where slot k + 1 begins.
          lSize = 4;
          break;
        case 47:
          lSize = 4;
          break;
        case 48:
          lSize = 4;
          break;
        case 49:
          lSize = 4;
          break;
        case 50:
          lSize = 4;
          break;
        case 51:
          lSize = 4;
          break;
        case 52:
          lSize = 4;
          break;
        case 53:
          lSize = 4;
          break;
        case 54:
          lSize = 4;
          break;
        case 55:
          lSize = 4;
          break;
        case 56:
          lSize = 4;
          break;
        case 57:
          lSize = 4;
          break;
        case 58:
          lSize = 4;
          break;
        case 59:
          lSize = 4;
          break;
        case 60:
          lSize = 4;
          break;
        case 61:
          lSize = 4;
          break;
        case 62:
          lSize = 4;
          break;
        case 63:
          lSize = 4;
          break;
        case 64:
          lSize = 4;
          break;
        case 65:
          lSize = 4;
          break;
        case 66:
          lSize = 4;
          break;
        case 67:
          lSize = 4;
          break;
        case 68:
          lSize = 4;
          break;
        case 69:
          lSize = 4;
          break;
        case 70:
          lSize = 4;
          break;
        case 71:
          lSize = 4;
          break;
        case 72:
          lSize = 4;
          break;
        case 73:
          lSize = 4;
          break;
        case 74:
          lSize = 4;
          break;
        case 75:
          lSize = 4;
          break;
        case 76:
          lSize = 4;
          break;
        case 77:
          lSize = 4;
          break;
        case 78:
          lSize = 4;
          break;
        case 79:
          lSize = 4;
          break;
        case 80:
          lSize = 4;
          break;
        case 81:
          lSize = 4;
          break;
        case 82:
          lSize = 4;
          break;
        case 83:
          lSize = 4;
          break;
        case 84:
          lSize = 4;
          break;
        case 85:
          lSize = 4;
          break;
        case 86:
          lSize = 4;
          break;
        case 87:
          lSize = 4;
          break;
        case 88:
          lSize = 4;
          break;
        case 89:
          lSize = 4;
          break;
        case 90:
          lSize = 4;
          break;
        case 91:
          lSize = 4;
          break;
        case 92:
          lSize = 4;
          break;
        case 93:
          lSize = 4;
          break;
        case 94:
          lSize = 4;
          break;
        case 95:
          lSize = 4;
          break;
        case 96:
          lSize = 4;
          break;
        case 97:
          lSize = 4;
          break;
        case 98:
          lSize = 4;
          break;
        case 99:
          lSize = 4;
          break;
        case 100:
          lSize = 4;
          break;
        case 101:
          lSize = 4;
          break;
        case 102:
          lSize = 4;
          break;
        case 103:
          lSize = 4;
          break;
        case 104:
          lSize = 4;
          break;
        case 105:
          lSize = 4;
          break;
        case 106:
          lSize = 4;
          break;
        case 107:
          lSize = 4;
          break;
        case 108:
          lSize = 4;
          break;
        case 109:
          lSize = 4;
          break;
        case 110:
          lSize = 4;
          break;
        case 111:
          lSize = 4;
          break;
        case 112:
          lSize = 4;
          break;
        case 113:
          lSize = 4;
          break;
        case 114:
          lSize = 4;
          break;
        case 115:
          lSize = 4;
          break;
        case 116:
          lSize = 4;
          break;
        case 117:
          lSize = 4;
          break;
        case 118:
          lSize = 4;
          break;
        case 119:
          lSize = 4;
          break;
        case 120:
          lSize = 4;
          break;
        case 121:
          lSize = 4;
          break;
        case 122:
          lSize = 4;
          break;
        case 123:
          lSize = 4;
          break;
        case 124:
          lSize = 4;
          break;
        case 125:
          lSize = 4;
          break;
        case 126:
          lSize = 4;
          break;
        case 127:
          lSize = 4;
          break;
        case 128:
          lSize = 4;
          break;
        case 129:
          lSize = 4;
          break;
        case 130:
          lSize = 4;
          break;
        case 131:
          lSize = 4;
          break;
        case 132:
          lSize = 4;
          break;
        case 133:
          lSize = 4;
          break;
        case 134:
          lSize = 4;
          break;
        case 135:
          lSize = 4;
          break;
        case 136:
          lSize = 4;
          break;
        case 137:
          lSize = 4;
          break;
        case 138:
          lSize = 4;
          break;
        case 139:
          lSize = 4;
          break;
        case 140:
          lSize = 4;
          break;
        case 141:
          lSize = 4;
          break;
        case 142:
          lSize = 4;
          break;
        case 143:
          lSize = 4;
          break;
        case 144:
          lSize = 4;
          break;
        case 145:
          lSize = 4;
          break;
        case 146:
          lSize = 4;
          break;
        case 147:
          lSize = 4;
          break;
        case 148:
          lSize = 4;
          break;
        case 149:
          lSize = 4;
          break;
        case 150:
          lSize = 4;
          break;
        case 151:
          lSize = 4;
          break;
        case 152:
          lSize = 4;
          break;
        case 153:
          lSize = 4;
          break;
        case 154:
          lSize = 4;
          break;
        case 155:
          lSize = 4;
          break;
        case 156:
          lSize = 4;
          break;
        case 157:
          lSize = 4;
          break;
        case 158:
          lSize = 4;
          break;
        case 159:
          lSize = 4;
          break;
        case 160:
          lSize = 4;
          break;
        case 161:
          lSize = 4;
          break;
        case 162:
          lSize = 4;
          break;
        case 163:
          lSize = 4;
          break;
        case 164:
          lSize = 4;
          break;
        case 165:
          lSize = 4;
          break;
        case 166:
          lSize = 4;
          break;
        case 167:
          lSize = 4;
          break;
        case 168:
          lSize = 4;
          break;
        case 169:
          lSize = 4;
          break;
        case 170:
          lSize = 4;
          break;
        case 171:
          lSize = 4;
          break;
        case 172:
          lSize = 4;
          break;
        case 173:
          lSize = 4;
          break;
        case 174:
          lSize = 4;
          break;
        case 175:
          lSize = 4;
          break;
        case 176:
          lSize = 4;
          break;
        case 177:
          lSize = 4;
          break;
        case 178:
          lSize = 4;
          break;
        case 179:
          lSize = 4;
          break;
        case 180:
          lSize = 4;
          break;
        case 181:
          // 181 is the last recognised number, the same upper bound as in GetParamAddress. Numbers
          // above it reach the default branch in both methods.
          lSize = 4;
          break;

        default:
          // Only builds that define DEBUG raise this assertion. In other builds, the method
          // returns 0 for an unknown number without any signal.
          Debug.Assert(false, "Grosseur de l'élément non défini");
          break;
      }

      // Keeps this instance reachable for the garbage collector up to this call. It has no effect
      // on lSize or on the value returned.
      GC.KeepAlive(this);

      return lSize;
    }
    /// <summary>
    /// Sets the origin used by parameters 46 to 181 and nothing else; addresses for 0 to 45 are
    /// unaffected. Later GetParamAddress calls use the new value, while addresses returned earlier
    /// keep the old origin. For example, after SetTablesAdd(0x3000), parameter 47 resolves to
    /// 0x3004.
    /// </summary>
    public void SetTablesAdd(uint add)
    {
      mTableAddress = add;
    }

    /// <summary>
    /// Private, and assigned only in the constructor, so it stays fixed for the object's lifetime.
    /// It is the origin for parameters 0 to 45 and for the default path.
    /// </summary>
    private uint mBaseAddress;
    /// <summary>
    /// Defaults to 0 until SetTablesAdd assigns it. Table parameters requested before that resolve
    /// to their bare offsets, 0 to 540.
    /// </summary>
    uint mTableAddress;
    /// <summary>
    /// A 256-byte unmanaged block, allocated once for the type through Marshal.AllocHGlobal and
    /// shared by every instance. GetParamAddress reads only its address, never its contents, and
    /// that address cancels out of every offset it computes.
    /// </summary>
    unsafe static st_specifications_tp*  mTableStruct = (st_specifications_tp*)Marshal.AllocHGlobal(256).ToPointer();
    /// <summary>
    /// A 16-byte unmanaged block, also shared by every instance and used only for its address. In
    /// cases 46 to 181 that address is added and subtracted in equal measure, so it never changes a
    /// result.
    /// </summary>
    unsafe static st_specifications_tp*  mStruct = (st_specifications_tp*)Marshal.AllocHGlobal(16).ToPointer();
    /// <summary>
    /// Public, static and writable, so every instance and any caller see the same value. This and
    /// mDataSizeMax both start at 0x400 (1024).
    /// </summary>
    public static uint mStartAddress = 0x400;
    public static uint mDataSizeMax = 0x400;
    /// <summary>
    /// The four flag values are distinct single bits (1, 2, 4 and 8). They can be OR-ed into one
    /// mask and tested one at a time with a bitwise AND; for example, 0x2 | 0x8 = 0xA, and 0xA
    /// &amp; 0x4 = 0.
    /// </summary>
    public static uint NbByteFrac = 0x1;
    public static uint NotEnoughTone = 0x2;
    public static uint LessThan2Bits = 0x4;
    public static uint NotEnoughByte = 0x8;

  }

}
