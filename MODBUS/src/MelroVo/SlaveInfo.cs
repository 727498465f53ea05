/*
 * Holds per-slave request fields in a fixed, padding-free memory layout.
 */
using System;
using System.Runtime.InteropServices;

namespace MelroVo

{
    /// <summary>
    /// Pack = 1 drops padding, so the struct is 13 bytes, with its ushort fields at offsets 2, 4, 6
    /// and 8.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]

    public struct SlaveInfo
    {
        public byte TarId;
        public byte FunCode;
        public ushort StartAddr;
        public ushort no;//寄存器个数
        public ushort RegSeq;//寄存器序列
        public ushort len;  //字节数
        public byte Index;
        public byte DevID;
        public byte SrcType;
    }
}
