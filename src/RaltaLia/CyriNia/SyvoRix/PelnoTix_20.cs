/*
 * Maps numbered parameter indices to 32-bit addresses and byte sizes for the base provider class.
 * Indices 0 to 45 resolve to a register base address plus the byte offset of a field of
 * st_specifications_tp, found by pointer arithmetic on a static block. The register base comes
 * from the eighth entry of the constructor's address array. Indices 46 to 181 resolve to 4-byte
 * slots at fixed offsets from a table address, which SetTablesAdd must supply before those indices
 * are queried. GetParamSize reports 4 bytes for each known index. DEBUG is defined here so the
 * Debug.Assert calls on unknown indices stay compiled into this file whatever the build
 * configuration.
 */
#define DEBUG

using System;
using System.Runtime.InteropServices;
using RaltaLia.Acq.Rtm;
using System.Diagnostics;

namespace RaltaLia.CyriNia.SyvoRix
{
    /// <summary>
    /// Answers the address and size queries of LVRtmParameterInfoProvider by pairing a register
    /// base for struct fields with a separately supplied table base for the modulation table slots.
    /// </summary>
    public class PelnoTix_20 : LVRtmParameterInfoProvider
    {
        #region enum

        /// <summary>
        /// Both values are 0x400, which is 1024. They are public, static and writable, so any
        /// change is seen by every instance and every caller of the class.
        /// </summary>
        public static uint mStartAddress = 0x400;
        public static uint mDataSizeMax = 0x400;

        /// <summary>
        /// Each flag uses its own bit, giving the values 1, 2, 4 and 8. They can be OR-ed into one
        /// mask and tested separately; for example NbByteFrac | NotEnoughByte gives 9.
        /// </summary>
        public static uint NbByteFrac = 1 << 0;
        public static uint NotEnoughTone = 1 << 1;
        public static uint LessThan2Bits = 1 << 2;
        public static uint NotEnoughByte = 1 << 3;

        #endregion

        #region attribut

        //Pointeur sur la structure qui contient les adresses
        private unsafe static st_specifications_tp* mTableStruct = (st_specifications_tp*)Marshal.AllocHGlobal(544).ToPointer();
        /// <summary>
        /// Only the address of this block is used, as the reference point for the field offsets in
        /// GetParamAddress. The memory is never read or written, so only the layout of
        /// st_specifications_tp matters and not the size of the allocation. Because it is static,
        /// all instances share the same block.
        /// </summary>
        private unsafe static st_specifications_tp* mStruct = (st_specifications_tp*)Marshal.AllocHGlobal(16).ToPointer();

        //Adresse de la structure des registres
        private uint mBaseAddress;

        //Adresse des tables de modulation
        private uint mTableAddress;

        private unsafe str_app_data_ptr* mAppDataPtr;
        private unsafe str_app_data* mStrData;

        #endregion

        #region constructeur et destructeur

        /// <summary>
        /// The constructor hands the whole array to the base class and then reads index 7 of
        /// mBaseAddresses, so that array needs at least eight entries. The entry is narrowed to
        /// uint, and the result becomes the base for parameters 0 to 45.
        /// </summary>
        public PelnoTix_20(UInt64[] baseAddresses)
            : base(baseAddresses)
        {
            //SyvoRixDsp = 7
            mBaseAddress = (uint)mBaseAddresses[7];
        }

        #endregion

        #region methode public

        /// <summary>
        /// Resolves a parameter index in one of two ways. Indices 0 to 45 set val to a field offset
        /// and fall through to the final return, which adds mBaseAddress. Indices 46 to 181 return
        /// mTableAddress plus a constant straight away and never touch mBaseAddress, so the two
        /// groups move independently when either base changes. Any other index trips the assertion
        /// and yields mBaseAddress itself.
        /// </summary>
        public override unsafe uint GetParamAddress(int param)
        {
            // Holds the byte offset of the selected field from the start of st_specifications_tp.
            // Only the struct cases and the default branch assign it, because the table cases
            // return before reaching it.
            int val;
            switch (param)
            {
                // Each struct case takes the address of one field and subtracts the start address
                // of the block, both as byte pointers. This gives the field's byte offset without
                // reading memory. For example, a field placed 8 bytes into the struct would give
                // val = 8, and the method would return mBaseAddress + 8.
                case 0:
                    val = (int)((byte*)&mStruct->iObjectId - (byte*)mStruct);
                    break;
                case 1:
                    val = (int)((byte*)&mStruct->nProcSamplingRate - (byte*)mStruct);
                    break;
                case 2:
                    val = (int)((byte*)&mStruct->iLinkState - (byte*)mStruct);
                    break;
                case 3:
                    val = (int)((byte*)&mStruct->nSdRatio - (byte*)mStruct);
                    break;
                case 4:
                    val = (int)((byte*)&mStruct->nBnRatio - (byte*)mStruct);
                    break;
                case 5:
                    val = (int)((byte*)&mStruct->iDiagnosticDsp - (byte*)mStruct);
                    break;
                // Indices 6 and 7 both compute the offset of uibDspLineLoadAddress, so both
                // resolve to the same address.
                case 6:
                    val = (int)((byte*)&mStruct->uibDspLineLoadAddress - (byte*)mStruct);
                    break;
                case 7:
                    val = (int)((byte*)&mStruct->uibDspLineLoadAddress - (byte*)mStruct);
                    break;
                // Indices 8, 9 and 10 all compute the offset of uibDspLineMonAddress, so the three
                // resolve to one address. Counting these shared cases, indices 0 to 45 cover 43
                // distinct fields.
                case 8:
                    val = (int)((byte*)&mStruct->uibDspLineMonAddress - (byte*)mStruct);
                    break;
                case 9:
                    val = (int)((byte*)&mStruct->uibDspLineMonAddress - (byte*)mStruct);
                    break;
                case 10:
                    val = (int)((byte*)&mStruct->uibDspLineMonAddress - (byte*)mStruct);
                    break;
                case 11:
                    val = (int)((byte*)&mStruct->nModemMode - (byte*)mStruct);
                    break;
                case 12:
                    val = (int)((byte*)&mStruct->nInpBlockLengthNt - (byte*)mStruct);
                    break;
                case 13:
                    val = (int)((byte*)&mStruct->tcCodeSelectRcDn - (byte*)mStruct);
                    break;
                case 14:
                    val = (int)((byte*)&mStruct->nFirstSymLenNt - (byte*)mStruct);
                    break;
                case 15:
                    val = (int)((byte*)&mStruct->nInpDelayUs - (byte*)mStruct);
                    break;
                case 16:
                    val = (int)((byte*)&mStruct->fTxStepUpBandInc - (byte*)mStruct);
                    break;
                case 17:
                    val = (int)((byte*)&mStruct->nInpDly - (byte*)mStruct);
                    break;
                case 18:
                    val = (int)((byte*)&mStruct->uiTxdBufferMinSize - (byte*)mStruct);
                    break;
                case 19:
                    val = (int)((byte*)&mStruct->uiRxdPointerSize - (byte*)mStruct);
                    break;
                case 20:
                    val = (int)((byte*)&mStruct->nInpDataEnergyLoss - (byte*)mStruct);
                    break;
                case 21:
                    val = (int)((byte*)&mStruct->uiTxdBufferMargin - (byte*)mStruct);
                    break;
                case 22:
                    val = (int)((byte*)&mStruct->uiRxdPointerMargin - (byte*)mStruct);
                    break;
                case 23:
                    val = (int)((byte*)&mStruct->uiRxDataBufferUsSize - (byte*)mStruct);
                    break;
                case 24:
                    val = (int)((byte*)&mStruct->uiTxDataBufferUsSize - (byte*)mStruct);
                    break;
                case 25:
                    val = (int)((byte*)&mStruct->nInpDsyNumber - (byte*)mStruct);
                    break;
                case 26:
                    val = (int)((byte*)&mStruct->nNtRef - (byte*)mStruct);
                    break;
                case 27:
                    val = (int)((byte*)&mStruct->nNfftNt - (byte*)mStruct);
                    break;
                case 28:
                    val = (int)((byte*)&mStruct->uiToneSpacingKhz - (byte*)mStruct);
                    break;
                case 29:
                    val = (int)((byte*)&mStruct->iPilotIndex - (byte*)mStruct);
                    break;
                case 30:
                    val = (int)((byte*)&mStruct->iFirstBinUp - (byte*)mStruct);
                    break;
                case 31:
                    val = (int)((byte*)&mStruct->iLastBinUp - (byte*)mStruct);
                    break;
                case 32:
                    val = (int)((byte*)&mStruct->iFirstBinDn - (byte*)mStruct);
                    break;
                case 33:
                    val = (int)((byte*)&mStruct->iLastBinDn - (byte*)mStruct);
                    break;
                case 34:
                    val = (int)((byte*)&mStruct->iAwgLastCarrier - (byte*)mStruct);
                    break;
                case 35:
                    val = (int)((byte*)&mStruct->bUpBitSwapEnabled - (byte*)mStruct);
                    break;
                case 36:
                    val = (int)((byte*)&mStruct->bDnBitSwapEnabled - (byte*)mStruct);
                    break;
                case 37:
                    val = (int)((byte*)&mStruct->iUpBitsShiftEn - (byte*)mStruct);
                    break;
                case 38:
                    val = (int)((byte*)&mStruct->iDnBitsShiftEn - (byte*)mStruct);
                    break;
                case 39:
                    val = (int)((byte*)&mStruct->iUpMaxBitsPerBin - (byte*)mStruct);
                    break;
                case 40:
                    val = (int)((byte*)&mStruct->iDnMaxNominatedBitsPerBin - (byte*)mStruct);
                    break;
                case 41:
                    val = (int)((byte*)&mStruct->iAvgPowerLimitInterleaveUp - (byte*)mStruct);
                    break;
                case 42:
                    val = (int)((byte*)&mStruct->iAvgPowerLimitInterleaveDn - (byte*)mStruct);
                    break;
                case 43:
                    val = (int)((byte*)&mStruct->iSnrmUp - (byte*)mStruct);
                    break;
                case 44:
                    val = (int)((byte*)&mStruct->iSnrmDn - (byte*)mStruct);
                    break;
                // Index 45 is the last one resolved relative to mBaseAddress. Higher indices use
                // the table base instead.
                case 45:
                    val = (int)((byte*)&mStruct->nTonesOffset - (byte*)mStruct);
                    break;
                // From here on, each case returns an absolute address made from mTableAddress plus
                // a multiple of 4. Until SetTablesAdd has been called, mTableAddress is still 0,
                // so these cases return only the bare offsets, from 0 to 540.
                case 46:
                    return mTableAddress;
                case 47:
                    return mTableAddress + 4;
                case 48:
                    return mTableAddress + 8;
                case 49:
                    return mTableAddress + 12;
                case 50:
                    return mTableAddress + 16;
                case 51:
                    return mTableAddress + 20;
                case 52:
                    return mTableAddress + 24;
                case 53:
                    return mTableAddress + 28;
                case 54:
                    return mTableAddress + 32;
                case 55:
                    return mTableAddress + 36;
                case 56:
                    return mTableAddress + 40;
                case 57:
                    return mTableAddress + 44;
                case 58:
                    return mTableAddress + 48;
                case 59:
                    return mTableAddress + 52;
                case 60:
                    return mTableAddress + 56;
                case 61:
                    return mTableAddress + 60;
                case 62:
                    return mTableAddress + 64;
                case 63:
                    return mTableAddress + 68;
                case 64:
                    return mTableAddress + 72;
                // Offsets do not follow index order. Indices 46 to 65 fill bytes 0 to 76, and then
                // indices 66 to 69 jump to 336, 340, 344 and 348.
                case 65:
                    return mTableAddress + 76;
                case 66:
                    return mTableAddress + 336;
                case 67:
                    return mTableAddress + 340;
                case 68:
                    return mTableAddress + 344;
                case 69:
                    return mTableAddress + 348;
                // Indices 70 to 85 continue the low run at byte 80, where index 65 stopped at 76,
                // and go up to 140.
                case 70:
                    return mTableAddress + 80;
                case 71:
                    return mTableAddress + 84;
                case 72:
                    return mTableAddress + 88;
                case 73:
                    return mTableAddress + 92;
                case 74:
                    return mTableAddress + 96;
                case 75:
                    return mTableAddress + 100;
                case 76:
                    return mTableAddress + 104;
                case 77:
                    return mTableAddress + 108;
                case 78:
                    return mTableAddress + 112;
                case 79:
                    return mTableAddress + 116;
                case 80:
                    return mTableAddress + 120;
                case 81:
                    return mTableAddress + 124;
                case 82:
                    return mTableAddress + 128;
                case 83:
                    return mTableAddress + 132;
                case 84:
                    return mTableAddress + 136;
                case 85:
                    return mTableAddress + 140;
                // Indices 86 to 89 return to the high group at 352 to 364, directly after the
                // slots of indices 66 to 69.
                case 86:
                    return mTableAddress + 352;
                case 87:
                    return mTableAddress + 356;
                case 88:
                    return mTableAddress + 360;
                case 89:
                    return mTableAddress + 364;
                // Indices 90 to 97 continue the low run from 144 to 172.
                case 90:
                    return mTableAddress + 144;
                case 91:
                    return mTableAddress + 148;
                case 92:
                    return mTableAddress + 152;
                case 93:
                    return mTableAddress + 156;
                case 94:
                    return mTableAddress + 160;
                case 95:
                    return mTableAddress + 164;
                case 96:
                    return mTableAddress + 168;
                case 97:
                    return mTableAddress + 172;
                // Indices 98 to 101 take 368 to 380, which completes the high group from 336 to
                // 380 in blocks of four.
                case 98:
                    return mTableAddress + 368;
                case 99:
                    return mTableAddress + 372;
                case 100:
                    return mTableAddress + 376;
                case 101:
                    return mTableAddress + 380;
                // Indices 102 to 141 fill the rest of the low run, from 176 to 332. That is 40
                // consecutive slots (176 + 39 × 4 = 332), and it meets the high group at 336.
                case 102:
                    return mTableAddress + 176;
                case 103:
                    return mTableAddress + 180;
                case 104:
                    return mTableAddress + 184;
                case 105:
                    return mTableAddress + 188;
                case 106:
                    return mTableAddress + 192;
                case 107:
                    return mTableAddress + 196;
                case 108:
                    return mTableAddress + 200;
                case 109:
                    return mTableAddress + 204;
                case 110:
                    return mTableAddress + 208;
                case 111:
                    return mTableAddress + 212;
                case 112:
                    return mTableAddress + 216;
                case 113:
                    return mTableAddress + 220;
                case 114:
                    return mTableAddress + 224;
                case 115:
                    return mTableAddress + 228;
                case 116:
                    return mTableAddress + 232;
                case 117:
                    return mTableAddress + 236;
                case 118:
                    return mTableAddress + 240;
                case 119:
                    return mTableAddress + 244;
                case 120:
                    return mTableAddress + 248;
                case 121:
                    return mTableAddress + 252;
                case 122:
                    return mTableAddress + 256;
                case 123:
                    return mTableAddress + 260;
                case 124:
                    return mTableAddress + 264;
                case 125:
                    return mTableAddress + 268;
                case 126:
                    return mTableAddress + 272;
                case 127:
                    return mTableAddress + 276;
                case 128:
                    return mTableAddress + 280;
                case 129:
                    return mTableAddress + 284;
                case 130:
                    return mTableAddress + 288;
                case 131:
                    return mTableAddress + 292;
                case 132:
                    return mTableAddress + 296;
                case 133:
                    return mTableAddress + 300;
                case 134:
                    return mTableAddress + 304;
                case 135:
                    return mTableAddress + 308;
                case 136:
                    return mTableAddress + 312;
                case 137:
                    return mTableAddress + 316;
                case 138:
                    return mTableAddress + 320;
                case 139:
                    return mTableAddress + 324;
                case 140:
                    return mTableAddress + 328;
                case 141:
                    return mTableAddress + 332;
                // Indices 142 to 181 are again in index order, from 384 to 540: 40 slots, 384 + 39
                // × 4 = 540.
                case 142:
                    return mTableAddress + 384;
                case 143:
                    return mTableAddress + 388;
                case 144:
                    return mTableAddress + 392;
                case 145:
                    return mTableAddress + 396;
                case 146:
                    return mTableAddress + 400;
                case 147:
                    return mTableAddress + 404;
                case 148:
                    return mTableAddress + 408;
                case 149:
                    return mTableAddress + 412;
                case 150:
                    return mTableAddress + 416;
                case 151:
                    return mTableAddress + 420;
                case 152:
                    return mTableAddress + 424;
                case 153:
                    return mTableAddress + 428;
                case 154:
                    return mTableAddress + 432;
                case 155:
                    return mTableAddress + 436;
                case 156:
                    return mTableAddress + 440;
                case 157:
                    return mTableAddress + 444;
                case 158:
                    return mTableAddress + 448;
                case 159:
                    return mTableAddress + 452;
                case 160:
                    return mTableAddress + 456;
                case 161:
                    return mTableAddress + 460;
                case 162:
                    return mTableAddress + 464;
                case 163:
                    return mTableAddress + 468;
                case 164:
                    return mTableAddress + 472;
                case 165:
                    return mTableAddress + 476;
                case 166:
                    return mTableAddress + 480;
                case 167:
                    return mTableAddress + 484;
                case 168:
                    return mTableAddress + 488;
                case 169:
                    return mTableAddress + 492;
                case 170:
                    return mTableAddress + 496;
                case 171:
                    return mTableAddress + 500;
                case 172:
                    return mTableAddress + 504;
                case 173:
                    return mTableAddress + 508;
                case 174:
                    return mTableAddress + 512;
                case 175:
                    return mTableAddress + 516;
                case 176:
                    return mTableAddress + 520;
                case 177:
                    return mTableAddress + 524;
                case 178:
                    return mTableAddress + 528;
                case 179:
                    return mTableAddress + 532;
                case 180:
                    return mTableAddress + 536;
                // This is the last table slot. Its offset of 540 plus 4 bytes ends the table at
                // 544, the size allocated for mTableStruct. Across indices 46 to 181, each 4-byte
                // slot from 0 to 540 is used exactly once: 136 indices × 4 = 544.
                case 181:
                    return mTableAddress + 540;
                // An index outside 0 to 181 reports a failed assertion. If execution continues
                // past it, val becomes 0 and the method returns mBaseAddress unchanged, so the
                // caller gets a valid-looking address instead of an error.
                default:
                    Debug.Assert(false, "Adresse de l'élément non définie");
                    val = default(int);
                    break;
            }
            // Only the struct-field cases and the default case reach this point. The int offset is
            // converted to uint and added to the register base taken in the constructor.
            return mBaseAddress + (uint)val;
        }

        /// <summary>
        /// Returns the byte width of a parameter, using the same index numbering as
        /// GetParamAddress. Every index from 0 to 181 reports 4, which matches the 4-byte stride of
        /// the table slots. For the struct fields, the reported size does not depend on their
        /// declared types.
        /// </summary>
        public override int GetParamSize(int param)
        {
            // Starts at 0, so an unknown index that gets past the assertion reports a size of
            // zero.
            int result = 0;
            switch (param)
            {
                // Each case only sets the value. Adding a new index here without adding it to
                // GetParamAddress, or the reverse, leaves the two methods disagreeing about which
                // indices exist.
                case 0:
                    result = 4;
                    break;
                case 1:
                    result = 4;
                    break;
                case 2:
                    result = 4;
                    break;
                case 3:
                    result = 4;
                    break;
                case 4:
                    result = 4;
                    break;
                case 5:
                    result = 4;
                    break;
                case 6:
                    result = 4;
                    break;
                case 7:
                    result = 4;
                    break;
                case 8:
                    result = 4;
                    break;
                case 9:
                    result = 4;
                    break;
                case 10:
                    result = 4;
                    break;
                case 11:
                    result = 4;
                    break;
                case 12:
                    result = 4;
                    break;
                case 13:
                    result = 4;
                    break;
                case 14:
                    result = 4;
                    break;
                case 15:
                    result = 4;
                    break;
                case 16:
                    result = 4;
                    break;
                case 17:
                    result = 4;
                    break;
                case 18:
                    result = 4;
                    break;
                case 19:
                    result = 4;
                    break;
                case 20:
                    result = 4;
                    break;
                case 21:
                    result = 4;
                    break;
                case 22:
                    result = 4;
                    break;
                case 23:
                    result = 4;
                    break;
                case 24:
                    result = 4;
                    break;
                case 25:
                    result = 4;
                    break;
                case 26:
                    result = 4;
                    break;
                case 27:
                    result = 4;
                    break;
                case 28:
                    result = 4;
                    break;
                case 29:
                    result = 4;
                    break;
                case 30:
                    result = 4;
                    break;
                case 31:
                    result = 4;
                    break;
                case 32:
                    result = 4;
                    break;
                case 33:
                    result = 4;
                    break;
                case 34:
                    result = 4;
                    break;
                case 35:
                    result = 4;
                    break;
                case 36:
                    result = 4;
                    break;
                case 37:
                    result = 4;
                    break;
                case 38:
                    result = 4;
                    break;
                case 39:
                    result = 4;
                    break;
                case 40:
                    result = 4;
                    break;
                case 41:
                    result = 4;
                    break;
                case 42:
                    result = 4;
                    break;
                case 43:
                    result = 4;
                    break;
                case 44:
                    result = 4;
                    break;
                case 45:
                    result = 4;
                    break;
                case 46:
                    result = 4;
                    break;
                case 47:
                    result = 4;
                    break;
                case 48:
                    result = 4;
                    break;
                case 49:
                    result = 4;
                    break;
                case 50:
                    result = 4;
                    break;
                case 51:
                    result = 4;
                    break;
                case 52:
                    result = 4;
                    break;
                case 53:
                    result = 4;
                    break;
                case 54:
                    result = 4;
                    break;
                case 55:
                    result = 4;
                    break;
                case 56:
                    result = 4;
                    break;
                case 57:
                    result = 4;
                    break;
                case 58:
                    result = 4;
                    break;
                case 59:
                    result = 4;
                    break;
                case 60:
                    result = 4;
                    break;
                case 61:
                    result = 4;
                    break;
                case 62:
                    result = 4;
                    break;
                case 63:
                    result = 4;
                    break;
                case 64:
                    result = 4;
                    break;
                case 65:
                    result = 4;
                    break;
                case 66:
                    result = 4;
                    break;
                case 67:
                    result = 4;
                    break;
                case 68:
                    result = 4;
                    break;
                case 69:
                    result = 4;
                    break;
                case 70:
                    result = 4;
                    break;
                case 71:
                    result = 4;
                    break;
                case 72:
                    result = 4;
                    break;
                case 73:
                    result = 4;
                    break;
                case 74:
                    result = 4;
                    break;
                case 75:
                    result = 4;
                    break;
                case 76:
                    result = 4;
                    break;
                case 77:
                    result = 4;
                    break;
                case 78:
                    result = 4;
                    break;
                case 79:
                    result = 4;
                    break;
                case 80:
                    result = 4;
                    break;
                case 81:
                    result = 4;
                    break;
                case 82:
                    result = 4;
                    break;
                case 83:
                    result = 4;
                    break;
                case 84:
                    result = 4;
                    break;
                case 85:
                    result = 4;
                    break;
                case 86:
                    result = 4;
                    break;
                case 87:
                    result = 4;
                    break;
                case 88:
                    result = 4;
                    break;
                case 89:
                    result = 4;
                    break;
                case 90:
                    result = 4;
                    break;
                case 91:
                    result = 4;
                    break;
                case 92:
                    result = 4;
                    break;
                case 93:
                    result = 4;
                    break;
                case 94:
                    result = 4;
                    break;
                case 95:
                    result = 4;
                    break;
                case 96:
                    result = 4;
                    break;
                case 97:
                    result = 4;
                    break;
                case 98:
                    result = 4;
                    break;
                case 99:
                    result = 4;
                    break;
                case 100:
                    result = 4;
                    break;
                case 101:
                    result = 4;
                    break;
                case 102:
                    result = 4;
                    break;
                case 103:
                    result = 4;
                    break;
                case 104:
                    result = 4;
                    break;
                case 105:
                    result = 4;
                    break;
                case 106:
                    result = 4;
                    break;
                case 107:
                    result = 4;
                    break;
                case 108:
                    result = 4;
                    break;
                case 109:
                    result = 4;
                    break;
                case 110:
                    result = 4;
                    break;
                case 111:
                    result = 4;
                    break;
                case 112:
                    result = 4;
                    break;
                case 113:
                    result = 4;
                    break;
                case 114:
                    result = 4;
                    break;
                case 115:
                    result = 4;
                    break;
                case 116:
                    result = 4;
                    break;
                case 117:
                    result = 4;
                    break;
                case 118:
                    result = 4;
                    break;
                case 119:
                    result = 4;
                    break;
                case 120:
                    result = 4;
                    break;
                case 121:
                    result = 4;
                    break;
                case 122:
                    result = 4;
                    break;
                case 123:
                    result = 4;
                    break;
                case 124:
                    result = 4;
                    break;
                case 125:
                    result = 4;
                    break;
                case 126:
                    result = 4;
                    break;
                case 127:
                    result = 4;
                    break;
                case 128:
                    result = 4;
                    break;
                case 129:
                    result = 4;
                    break;
                case 130:
                    result = 4;
                    break;
                case 131:
                    result = 4;
                    break;
                case 132:
                    result = 4;
                    break;
                case 133:
                    result = 4;
                    break;
                case 134:
                    result = 4;
                    break;
                case 135:
                    result = 4;
                    break;
                case 136:
                    result = 4;
                    break;
                case 137:
                    result = 4;
                    break;
                case 138:
                    result = 4;
                    break;
                case 139:
                    result = 4;
                    break;
                case 140:
                    result = 4;
                    break;
                case 141:
                    result = 4;
                    break;
                case 142:
                    result = 4;
                    break;
                case 143:
                    result = 4;
                    break;
                case 144:
                    result = 4;
                    break;
                case 145:
                    result = 4;
                    break;
                case 146:
                    result = 4;
                    break;
                case 147:
                    result = 4;
                    break;
                case 148:
                    result = 4;
                    break;
                case 149:
                    result = 4;
                    break;
                case 150:
                    result = 4;
                    break;
                case 151:
                    result = 4;
                    break;
                case 152:
                    result = 4;
                    break;
                case 153:
                    result = 4;
                    break;
                case 154:
                    result = 4;
                    break;
                case 155:
                    result = 4;
                    break;
                case 156:
                    result = 4;
                    break;
                case 157:
                    result = 4;
                    break;
                case 158:
                    result = 4;
                    break;
                case 159:
                    result = 4;
                    break;
                case 160:
                    result = 4;
                    break;
                case 161:
                    result = 4;
                    break;
                case 162:
                    result = 4;
                    break;
                case 163:
                    result = 4;
                    break;
                case 164:
                    result = 4;
                    break;
                case 165:
                    result = 4;
                    break;
                case 166:
                    result = 4;
                    break;
                case 167:
                    result = 4;
                    break;
                case 168:
                    result = 4;
                    break;
                case 169:
                    result = 4;
                    break;
                case 170:
                    result = 4;
                    break;
                case 171:
                    result = 4;
                    break;
                case 172:
                    result = 4;
                    break;
                case 173:
                    result = 4;
                    break;
                case 174:
                    result = 4;
                    break;
                case 175:
                    result = 4;
                    break;
                case 176:
                    result = 4;
                    break;
                case 177:
                    result = 4;
                    break;
                case 178:
                    result = 4;
                    break;
                case 179:
                    result = 4;
                    break;
                case 180:
                    result = 4;
                    break;
                case 181:
                    result = 4;
                    break;
                // An index outside 0 to 181 reports a failed assertion. Because result is never
                // assigned here, the method returns 0.
                default:
                    Debug.Assert(false, "Grosseur de l'élément non défini");
                    break;
            }

            // Keeps this instance reachable by the garbage collector at least until this point in
            // the call.
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Sets the base used for parameters 46 to 181. It has no effect on parameters 0 to 45,
        /// which depend on the register base from the constructor. Call it before resolving table
        /// parameters; a later call changes the addresses returned afterwards.
        /// </summary>
        public void SetTablesAdd(uint add)
        {
            // The value is stored as given, with no check, so a call with 0 restores the state in
            // which table parameters resolve to bare offsets.
            mTableAddress = add;
        }
        #endregion
    }
}
