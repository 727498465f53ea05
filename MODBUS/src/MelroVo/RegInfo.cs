using System;
using System.Runtime.InteropServices;

namespace MelroVo
{
    /// <summary>
    /// One entry of the slave register table, as kept in flash (Slave.ReadRegInfo reads 0xC8
    /// bytes into it, Slave.LoadRegInfo writes it back). Pack = 1, 192 bytes; fields in the order
    /// of the configuration file's register rows.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RegInfo
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] HighLim;      //高限
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] LowLim;       //低限
        public byte DataType;       //数据类型 (CONST_ArrayDataType 序号)
        public byte attrib;         //属性位
        public ushort RegAddr;      //寄存器地址
        public ushort ConfirmSec;   //确认时间
        public double ratio;        //系数
        public byte DevID;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]
        public byte[] name;         //名称 (UTF-16)
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]
        public byte[] HighSms;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]
        public byte[] LowSms;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]
        public byte[] RecoverSms;
        public byte enable;
    }
}
