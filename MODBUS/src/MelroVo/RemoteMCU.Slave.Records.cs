/*
 * Moves data between a configuration tool and a device over Modbus. The nested Slave class copies
 * the device's slave list and per-slave register table between its flash and the shared Cache
 * "BL100", and it also sends reset-control and save-to-flash commands. Flash transfers use a
 * mailbox at holding register 0x1200. An 8-byte header from LoadCustom is written there first:
 * command 0x8300 before a read-back, or 0x8200 together with the data for a write. Read data is
 * then fetched from 0x1204, and SendWriteString and SendReadString split large transfers and retry
 * each request up to three times. RegRecordsStr.Read turns one history, alarm or operation record
 * into display text, and RegOperatingRecords reads a block of operating records from input
 * registers and can clear them.
 */
using System;
using System.Threading;

namespace MelroVo
{
    /// <summary>
    /// RemoteMCU操作类
    /// </summary>
    public partial class RemoteMCU : object
    {
        /// <summary>
        /// 阀门状态枚举
        /// </summary>
        public enum VALVESTATE
        {
            ON = 0,
            OFF = 1,
        }

        /// <summary>
        /// Works on one device station through a shared Modbus object. ReadSlaveList and
        /// ReadRegInfo fill the Cache named "BL100" from device flash. The Load methods serialize
        /// that cache back to hex text, which Write sends to the device. Each flash access writes a
        /// header to register 0x1200 and, for reads, waits briefly before fetching data from
        /// register 0x1204, just after the four registers the header fills.
        /// </summary>
        public class Slave
        {
            #region 参数
            /// <summary>
            /// 软件复位地址
            /// </summary>
            private const int A_MODBUS_HLD_CTRL = 0x022E;
            /// <summary>
            /// 消息复位地址
            /// </summary>
            private const int A_MODBUS_COIL_CTRL = 0x022F;
            /// <summary>
            /// 添加或写入后将数据保存到Flash的命令寄存器
            /// </summary>
            private const int AddWrite_Save = 0x004F;
            /// <summary>
            /// Modbus操作类
            /// </summary>
            private Modbus objMB;
            /// <summary>
            /// 操作地址
            /// </summary>
            private byte Addr;
            /// <summary>
            /// 软件复位字
            /// </summary>
            public byte modubs_ctrl_hld_cmd;
            /// <summary>
            /// 消息复位字
            /// </summary>
            public byte modubs_ctrl_coil_cmd;
            #endregion
            /// <summary>
            /// Slave类构造函数
            /// </summary>
            /// <param name="_Addr">地址</param>
            /// <param name="mb">ModBus操作类</param>
            public Slave(byte _Addr, Modbus mb)
            {
                objMB = mb;
                // Every request from this object goes to this station number, sent to the Modbus
                // layer as two uppercase hex digits (for example 1 becomes "01").
                Addr = _Addr;
            }
            /// <summary>
            /// 从机支持列表数目
            /// </summary>
            public readonly int MaxSlaveListLen = 48;
            /// <summary>
            /// 从机设备信息字节数
            /// </summary>
            public readonly int MaxSlaveByteLen = 16;
            /// <summary>
            /// 支持寄存器列表数目
            /// </summary>
            public readonly int MaxRegListLen = 320;
            /// <summary>
            /// 寄存器信息字节数
            /// </summary>
            public readonly int MaxRegByteLen = 256;
            /// <summary>
            /// 从机列表地址起始页
            /// </summary>
            public readonly int FlashDataPage = 4096;
            /// <summary>
            /// 从机列表地址
            /// </summary>
            public readonly int A_DevInfo = 0X14000;
            /// <summary>
            /// 寄存器列表地址
            /// </summary>
            public readonly int A_RegInfo = 0X15000;
            /// <summary>
            /// 获得从机寄存器列表指定项存储地址
            /// </summary>
            /// <param name="ptr">从机序列号</param>
            /// <returns>存储地址</returns>
            public int DEVFUNC_ADDR(int ptr)
            {
                // Slave entries are 16 bytes apiece from 0x14000, so ptr 3 gives 0x14000 + 48 =
                // 0x14030; the 48 entries span 768 bytes, ending before 0x14300.
                return (A_DevInfo + ptr * MaxSlaveByteLen);
            }
            /// <summary>
            /// 获得寄存器列表指定项存储地址
            /// </summary>
            /// <param name="ptr">寄存器序号</param>
            /// <returns>存储地址</returns>
            public int REG_ADDR(int ptr)
            {
                // Register records sit in 256-byte slots from 0x15000, so ptr 2 gives 0x15200;
                // slot 319, the last of MaxRegListLen, starts at 0x24F00.
                return (A_RegInfo + ptr * (MaxRegByteLen));
            }
            /// <summary>
            /// 读取字节转换成字符串
            /// </summary>
            /// <param name="src">字节数组</param>
            /// <param name="len">字节数目</param>
            /// <returns>字符串</returns>
            public string LoadByte2String(byte[] src,int len)
            {
                // Each byte becomes two uppercase hex digits, so the text is 2*len characters
                // long; len must not exceed src.Length or indexing throws.
                string cmd = "";
                for (int i = 0; i < len;i++ )
                    cmd += src[i].ToString("X2");
               return cmd;
            }
            /// <summary>
            /// 根据操作字和重复次数，和地址操作Flash
            /// </summary>
            /// <param name="cmd">操作字</param>
            /// <param name="addr">地址</param>
            /// <param name="len">长度</param>
            /// <returns>写入数据</returns>
            public string LoadCustom(UInt16 cmd, UInt32 addr, int len)
            {
                string cmdStr;
                // Only the first eight bytes are filled, and index ends at 8, so only those eight
                // are turned into 16 hex characters (four registers).
                byte[] cmdbuff = new byte[20];
                int index = 0;
                // Layout is command (2 bytes), flash address (4 bytes) and byte count (2 bytes),
                // all high byte first; LoadCustom(0x8300, 0x14000, 0x100) yields
                // "8300000140000100".
                cmdbuff[index++] = (byte)(cmd >> 8);
                cmdbuff[index++] = (byte)(cmd & 0XFF);
                cmdbuff[index++] = (byte)((addr >> 24) & 0XFF);
                cmdbuff[index++] = (byte)((addr >> 16) & 0XFF);
                cmdbuff[index++] = (byte)((addr >> 8) & 0XFF);
                cmdbuff[index++] = (byte)(addr & 0XFF);
                // Only the low 16 bits of len are kept, so counts of 65536 or more wrap.
                cmdbuff[index++] = (byte)(len >> 8);
                cmdbuff[index++] = (byte)(len & 0XFF);
                cmdStr = LoadByte2String(cmdbuff, index);
                return cmdStr;
            }
            /// <summary>
            /// 十六进制字符串转换成BYTE
            /// </summary>
            /// <param name="str">转换字符串</param>
            /// <returns>字节</returns>
            public byte HexToByte(string str)
            {
                // Convert.ToByte with base 16 accepts the "0x" prefix; non-hex text or a value
                // above FF throws, and ReadSlaveList and ReadRegInfo let that exception pass to
                // their caller.
                byte b = Convert.ToByte("0x"+str,16);               
                return b;
            }
            /// <summary>
            /// 字符串转换成UInt16
            /// </summary>
            /// <param name="str">转换字符串</param>
            /// <returns>字节</returns>
            public UInt16 HexToUInt16(string str)
            {
                // Same parsing as HexToByte, but allows up to four hex digits; more digits than
                // fit, or non-hex text, throws.
                UInt16 b = Convert.ToUInt16("0x" + str, 16);
                return b;
            }
            /// <summary>
            /// 字符串转换成UInt32
            /// </summary>
            /// <param name="str">转换字符串</param>
            /// <returns>字节</returns>
            public uint HexToUInt32(string str)
            {
                // Same parsing for up to eight hex digits into an unsigned 32-bit value.
                uint b = Convert.ToUInt32("0x" + str, 16);
                return b;
            }
            /// <summary>
            /// 字符串分割
            /// </summary>
            /// <param name="src">被分割字符串</param>
            /// <param name="start">起始位置</param>
            /// <param name="len">长度</param>
            /// <returns>分割结果</returns>
            public string StrSub(string src,int start,int len)
            {
                // Offsets and lengths count bytes, and each byte is two hex characters, so
                // StrSub(s, 3, 2) returns characters 6 to 9 of s.
                return src.Substring(2*start,2*len);
            }
            /// <summary>
            /// 更新从机列表
            /// </summary>
            /// <returns>Modbus执行状态</returns>
            public MODBUSRESULT UpdateSlave()
            {
                MODBUSRESULT modbus_result = MODBUSRESULT.Timeout;
                int i = 0;
                // Writes 0x0001 to register 0x06D1 up to three times and stops at the first OK;
                // after three failures the last failure is returned.
                for (i = 0; i < 3; i++)
                {
                    modbus_result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x06D1, "0001");
                    if (modbus_result == MODBUSRESULT.OK)
                        break;
                }               
                return modbus_result;
            }
            /// <summary>
            /// 发送操作字符串并重发三次直到成功
            /// </summary>
            /// <param name="str">字符串</param>
            /// <param name="start">起始地址</param>
            public MODBUSRESULT SendWriteString(string str,int start)
            {
                // 加上地址自动计算长度
                int len = str.Length / 4 * 2;
                MODBUSRESULT modbus_result = MODBUSRESULT.Timeout;
                int i;

                // len is the byte count: str.Length / 4 registers times two bytes. Above 250 bytes
                // the data goes out in two writes. For a 528-character string (8-byte header plus
                // 256 data bytes), len is 264, so the second half goes first to start + 66 and the
                // first half then goes to start.
                if (len > 250)
                {
                    // Substring(len) starts at character len, which is half the text because each
                    // byte takes two characters; len / 4 is the register count of that first half.
                    string cmd1 = str.Substring(len);
                    for (i = 0; i < 3; i++)
                    {
                        modbus_result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, (UInt16)(start + len / 4), cmd1);
                        if (modbus_result == MODBUSRESULT.OK)
                            break;
                    }
                    // i reaches 3 only when no attempt returned OK; the first half is then never
                    // sent and the failure is returned.
                    if (i >= 3)
                        return modbus_result;

                    string cmd2 = str.Substring(0, str.Length - len);
                    for (i = 0; i < 3; i++)
                    {
                        modbus_result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, (UInt16)(start), cmd2);
                        if (modbus_result == MODBUSRESULT.OK)
                            break;
                    }
                }
                else
                {
                    // Short payloads go in a single function 0x10 write, retried up to three
                    // times; the last attempt's status is returned.
                    for (i = 0; i < 3; i++)
                    {
                        modbus_result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, (UInt16)(start), str);
                        if (modbus_result == MODBUSRESULT.OK)
                            break;
                    }
                }
                return modbus_result;
            }
            /// <summary>
            /// 发送读取字符串并重发三次直到成功
            /// </summary>
            /// <param name="start">起始地址</param>
            /// <param name="length">长度</param>
            /// <param name="str">输出字符串</param>
            public MODBUSRESULT SendReadString(int start,int length ,out string str)
            {
                MODBUSRESULT modbus_result = MODBUSRESULT.Timeout;
                int i;
                string str1 = "";
                string str2 = "";
                // length is in bytes. Above 250 bytes the read is split into two register
                // requests. For 0x100 bytes, len is 64 registers at start and (257 / 2) - 64 = 64
                // registers at start + 64, giving 512 hex characters in all.
                if (length>250)
                {
                    int len=length/4;
                    for (i = 0; i < 3; i++)
                    {
                        modbus_result = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, (UInt16)(start), (UInt16)(len), out str1);
                        if (modbus_result == MODBUSRESULT.OK)
                        {
                            // Drops the first 6 and last 4 hex characters of the returned text, so
                            // only the register data remains; the callers' length checks rely on
                            // this trimming.
                            str1=str1.Substring(6);
                            str1=str1.Substring(0,str1.Length-4);
                            break;
                        }
                    }
                    for (i = 0; i < 3; i++)
                    {
                        modbus_result = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, (UInt16)(start+len), (UInt16)(((length+1) / 2) - len), out str2);
                        if (modbus_result == MODBUSRESULT.OK)
                        {
                            str2=str2.Substring(6);
                            str2=str2.Substring(0,str2.Length-4);
                            break; 
                        }
                    }
                    // The status returned here is the second read's, and str is joined even if a
                    // read never succeeded, so callers such as ReadSlaveList also check the text
                    // length.
                    str = str1 + str2;
                }
                else
                {
                    for (i = 0; i < 3; i++)
                    {
                        // Rounds an odd byte count up to whole registers; 0xC8 bytes reads 100
                        // registers, which is 400 hex characters after trimming.
                        modbus_result = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, (UInt16)(start), (UInt16)((length + 1) / 2), out str1);
                        if (modbus_result == MODBUSRESULT.OK)
                        {
                            str1=str1.Substring(6);
                            str1=str1.Substring(0,str1.Length-4);
                            break;
                        }
                    }
                    str = str1;
                }
                return modbus_result;
            }
            /// <summary>
            /// 读取操作字
            /// </summary>
            /// <returns>Modbus执行状态</returns>
            public MODBUSRESULT ReadHldCtrlCommand()
            {
                string cmd = "";
                MODBUSRESULT modbus_result;
                byte[] buf = new byte[2];
            
                modbus_result = MODBUSRESULT.UnknownError;
                modbus_result = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, A_MODBUS_HLD_CTRL, 0X0001, out cmd);
                if (modbus_result == MODBUSRESULT.OK)
                {
                   // Both bytes of the single register are parsed, and only the second one is kept
                   // in modubs_ctrl_hld_cmd; the field is updated only when the read returns OK.
                   buf[0] = Convert.ToByte(Modbus.GetByteValue(cmd, 0, 1), 16);
                   buf[1] = Convert.ToByte(Modbus.GetByteValue(cmd, 1, 1), 16);
                   modubs_ctrl_hld_cmd = buf[1];
                }
                return modbus_result;
            }
            /// <summary>
            /// 发送06软件复位操作字
            /// </summary>
            /// <returns>Modbus执行状态</returns>
            public MODBUSRESULT SetHldCtrlCommand06()
            {
                string cmd = "";
                UInt16 b = 0x0000;
                // Writes 0 to the software-reset register, where SetHldCtrlCommand16 writes 1;
                // both use function 0x10.
                cmd = b.ToString("X4");

                // A failed control-register write returns its result and sends no save-to-flash
                // command (1 written to AddWrite_Save); otherwise the save's result is returned.
                MODBUSRESULT result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, A_MODBUS_HLD_CTRL, cmd);
                if (result != MODBUSRESULT.OK)
                    return result;

                b = 0X0001;
                cmd = b.ToString("X4");
              return   objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, AddWrite_Save, cmd);
            }
            /// <summary>
            /// 发送16软件复位操作字
            /// </summary>
            /// <returns>Modbus执行状态</returns>
            public MODBUSRESULT SetHldCtrlCommand16()
            {
                string cmd = "";
                UInt16 b = 0x0001;
                // Same sequence as SetHldCtrlCommand06, but writes 1 to the control register, then
                // 1 to the save register only if that write returned OK.
                cmd = b.ToString("X4");
                //06的方式会重复返回
                MODBUSRESULT result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, A_MODBUS_HLD_CTRL, cmd);
                if (result != MODBUSRESULT.OK)
                    return result;
              
                b = 0X0001;
                cmd = b.ToString("X4");
                return objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, AddWrite_Save, cmd);
            }
            /// <summary>
            /// 读取操作字
            /// </summary>
            /// <returns>Modbus执行状态</returns>
            public MODBUSRESULT ReadCoilCtrlCommand()
            {
                string cmd = "";
                MODBUSRESULT modbus_result;
                byte[] buf = new byte[2];

                modbus_result = MODBUSRESULT.UnknownError;
                modbus_result = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, A_MODBUS_COIL_CTRL, 0X0001, out cmd);
                if (modbus_result == MODBUSRESULT.OK)
                {
                    buf[0] = Convert.ToByte(Modbus.GetByteValue(cmd, 0, 1), 16);
                    buf[1] = Convert.ToByte(Modbus.GetByteValue(cmd, 1, 1), 16);
                    // Like ReadHldCtrlCommand but for register 0x022F; the second byte lands in
                    // modubs_ctrl_coil_cmd only on success.
                    modubs_ctrl_coil_cmd = buf[1];
                }
                return modbus_result;
            }
            /// <summary>
            /// 发送05消息复位操作字
            /// </summary>
            /// <returns>Modbus执行状态</returns>
            public MODBUSRESULT SetCoilCtrlCommand05()
            {
                string cmd = "";
                UInt16 b = 0x0000;
                // Writes 0 to the message-reset register, then 1 to the save register only if that
                // write returned OK.
                cmd = b.ToString("X4");
                MODBUSRESULT result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, A_MODBUS_COIL_CTRL, cmd);
                if (result != MODBUSRESULT.OK)
                    return result;
              

                b = 0X0001;
                cmd = b.ToString("X4");
                return objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, AddWrite_Save, cmd);
            }
            /// <summary>
            /// 发送15消息复位操作字
            /// </summary>
            /// <returns>Modbus执行状态</returns>
            public MODBUSRESULT SetCoilCtrlCommand15()
            {
                string cmd = "";
                 UInt16 b=0x0001;
                 // Writes 1 instead of 0 to the message-reset register, with the same save step
                 // afterwards.
                 cmd = b.ToString("X4");
                MODBUSRESULT result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, A_MODBUS_COIL_CTRL, cmd);
                if (result != MODBUSRESULT.OK)
                    return result;
               

                b = 0X0001;
                cmd = b.ToString("X4");
                return objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, AddWrite_Save, cmd);
            }
 
            /// <summary>
            /// 读取从机列表信息
            /// </summary>
            /// <returns>Modbus执行状态</returns>
            public MODBUSRESULT ReadSlaveList()
            {
                string addrStr = "";
                string addrStr1 = "";
                string addrStr2 = "";
                // 768 bytes is three 256-byte flash reads and holds all 48 slave entries of 16
                // bytes each.
                byte[] bytebuff = new byte[768];

                MODBUSRESULT modbus_result;
                Cache cachedata = Cache.Instance("BL100");
                library lib = library.Instance();

                // Each 0x8300 header is 16 characters, so SendWriteString sends it as one
                // four-register write to the mailbox at 0x1200.
                addrStr = LoadCustom(0x8300, (UInt32)A_DevInfo, 0x100);
                modbus_result = SendWriteString(addrStr, 0x1200);
                if (modbus_result != MODBUSRESULT.OK)
                    return modbus_result;

                // The pause before reading 0x1204 gives the device time to act on the header; the
                // three reads wait 50, 20 and 50 ms.
                Thread.Sleep(50);
                // The read status is not checked here; a failed read is caught by the length test
                // below instead.
                SendReadString(0x1204, 0x100, out addrStr);


                addrStr1 = LoadCustom(0x8300, (UInt32)(A_DevInfo + 0x100), 0x100);
                modbus_result = SendWriteString(addrStr1, 0x1200);
                if (modbus_result != MODBUSRESULT.OK)
                    return modbus_result;

                Thread.Sleep(20);
                SendReadString(0x1204, 0x100, out addrStr1);


                addrStr2 = LoadCustom(0x8300, (UInt32)(A_DevInfo + 0x200), 0x100);
                modbus_result = SendWriteString(addrStr2, 0x1200);
                if (modbus_result != MODBUSRESULT.OK)
                    return modbus_result;

                Thread.Sleep(50);
                SendReadString(0x1204, 0x100, out addrStr2);
                
                // Each block must be exactly 512 hex characters (256 bytes). Anything else returns
                // DataValueInvalid before the cache is touched.
                if (addrStr.Length != (0x100 * 2) || addrStr1.Length != (0x100 * 2) || addrStr2.Length != (0x100 * 2))
                    return MODBUSRESULT.DataValueInvalid;

                string sourceStr = addrStr + addrStr1 + addrStr2;

                // Turns 1536 hex characters back into 768 bytes; a non-hex pair throws from
                // HexToByte.
                for (int i = 0; i < 768; i++)
                    bytebuff[i] = HexToByte((sourceStr).Substring(i * 2, 2));

                for (int i = 0; i < MaxSlaveListLen; i++)
                {
                    byte[] bydata = new byte[MaxSlaveByteLen];
                    Array.Copy(bytebuff, i * MaxSlaveByteLen, bydata, 0, MaxSlaveByteLen);
                    // Slice i covers bytes i*16 to i*16+15. Each slice is unpacked by
                    // lib.ByteToStruct, its RegSeq is passed through lib.ReadRegSeq, and it is
                    // stored in cache slot i, overwriting all 48 slots.
                    SlaveInfo data = (SlaveInfo)lib.ByteToStruct(bydata, typeof(SlaveInfo));
                    data.RegSeq = (UInt16)lib.ReadRegSeq(data.RegSeq );
                    cachedata.AddArrSlave(data, i);
                }
                return MODBUSRESULT.OK;
            }
            /// <summary>
            /// 读取对应从机支持寄存器信息
            /// </summary>
            /// <param name="index">寄存器序号</param>
            /// <returns>Modbus执行状态</returns>
            public MODBUSRESULT ReadRegInfo(int index)
            {
                string addrStr = "";
                byte[] bytebuff = new byte[MaxRegByteLen];

                MODBUSRESULT modbus_result;
                Cache cachedata = Cache.Instance("BL100");
                library lib = library.Instance();
                // The header asks for 0x100 bytes at the record's flash slot, but only 0xC8 bytes
                // are read back below.
                addrStr = LoadCustom(0x8300, (UInt32)REG_ADDR(index), 0x100);
                modbus_result = SendWriteString(addrStr, 0x1200);
                if (modbus_result != MODBUSRESULT.OK)
                    return modbus_result;

                Thread.Sleep(50);
                // 0xC8 bytes fit in one 100-register read; the text must be exactly 400 characters
                // or DataValueInvalid is returned.
                SendReadString(0x1204, 0xC8, out addrStr);
                if (addrStr.Length != (0xC8 * 2))
                    return MODBUSRESULT.DataValueInvalid;
               
                int i;
                for (i = 0; i < 0xC8; i++)
                    bytebuff[i] = HexToByte((addrStr).Substring(i * 2, 2));

                // Bytes 200 to 255 of the buffer stay zero before it is unpacked into a RegInfo
                // and stored in cache slot index.
                RegInfo data = (RegInfo)lib.ByteToStruct(bytebuff, typeof(RegInfo));
                cachedata.AddArrReg(data, index);
             
                return MODBUSRESULT.OK;
            }
            /// <summary>
            /// 读取从机列表信息转换成字符串
            /// </summary>
            /// <returns>Modbus执行状态</returns>
            public string LoadSlaveList()
            {
                string srcStr = "";
                Cache cachedata = Cache.Instance("BL100");
                library lib = library.Instance();
                byte[] bytebuff = new byte[MaxSlaveListLen * MaxSlaveByteLen];

                // All 48 entries are written into the buffer, and only the first 256 bytes are
                // turned into text.
                for (int i = 0; i < MaxSlaveListLen; i++)
                {
                    SlaveInfo temp = (SlaveInfo)(cachedata.ArrSlave[i]);
                    temp.RegSeq = (UInt16)(lib.WriteRegSeq(temp.RegSeq));
                    byte[] bydata = lib.StructToBytes(temp);
                    // Copies Marshal.SizeOf(temp) bytes into the entry's 16-byte slot at i*16,
                    // after RegSeq has gone through lib.WriteRegSeq.
                    for (int k = 0; k < System.Runtime.InteropServices.Marshal.SizeOf(temp); k++)
                        bytebuff[i * MaxSlaveByteLen + k] = bydata[k];
                }
                for (int i = 0; i < 256; i++)
                    srcStr += bytebuff[i].ToString("X2");
                return srcStr;
            }
            /// <summary>
            /// 读取从机列表信息转换成字符串
            /// </summary>
            /// <returns>Modbus执行状态</returns>
            public string LoadSlaveList(int iIndex)
            {
                string srcStr = "";
                Cache cachedata = Cache.Instance("BL100");
                library lib = library.Instance();
                byte[] bytebuff = new byte[0x100];

                // Block iIndex covers entries iIndex*16 to iIndex*16+15; iIndex 2 gives entries 32
                // to 47. With 48 entries, blocks 0 to 2 cover the whole list.
                for (int i = iIndex*0x10; i < (iIndex+1)*0x10; i++)
                {
                    SlaveInfo temp = (SlaveInfo)(cachedata.ArrSlave[i]);
                    temp.RegSeq = (UInt16)(lib.WriteRegSeq(temp.RegSeq));
                    byte[] bydata = lib.StructToBytes(temp);
                    for (int k = 0; k < System.Runtime.InteropServices.Marshal.SizeOf(temp); k++)
                        bytebuff[(i%0x10) * MaxSlaveByteLen + k] = bydata[k];
                }
                for (int i = 0; i < 256; i++)
                    srcStr += bytebuff[i].ToString("X2");
                return srcStr;
            }
            /// <summary>
            /// 读取寄存器支持列表转换成字符串
            /// </summary>
            /// <param name="index">寄存器序号</param>
            /// <returns>寄存器信息</returns>
            public string LoadRegInfo(int index)
            {
                string srcStr = "";
                Cache cachedata = Cache.Instance("BL100");
                library lib = library.Instance();
                byte[] bytebuff = new byte[256];

                // Indexes past the 320-entry table give null instead of text.
                if (index >= MaxRegListLen)
                    return null;

                RegInfo temp = (RegInfo)cachedata.ArrReg[index];
                byte[] bydata = lib.StructToBytes(temp);
                for (int k = 0; k < System.Runtime.InteropServices.Marshal.SizeOf(temp); k++)
                    bytebuff[k] = bydata[k];

                // The text is twice the marshalled size of RegInfo, so the write header's length
                // follows that size rather than the 256-byte slot.
                for (int i = 0; i < System.Runtime.InteropServices.Marshal.SizeOf(temp); i++)
                    srcStr += bytebuff[i].ToString("X2");
                return srcStr;
            }
            /// <summary>
            /// 更新从机列表
            /// </summary>
            /// <param name="name">模板名称</param>
            /// <returns>Modbus执行状态</returns>
            public MODBUSRESULT Write(string name)
            {
                string srcStr = "";
                string cmdStr = "";
                MODBUSRESULT modbus_result = MODBUSRESULT.Timeout; ;
                Cache cachedata = Cache.Instance("BL100");
                
                int error_cnt = 0;
                // Each LoadSlaveList(k) block is 512 characters. With the 16-character 0x8200
                // header in front it is 528 characters, which SendWriteString sends as two
                // 66-register writes.
                srcStr =LoadSlaveList(0);               
                // The header's length field is the data byte count, here 512 / 2 = 256, and the
                // flash address steps by 0x100 per block.
                cmdStr = LoadCustom(0x8200, (UInt32)A_DevInfo, srcStr.Length / 2);
                srcStr = srcStr.Insert(0, cmdStr);
                modbus_result = SendWriteString(srcStr, 0x1200);
                if (modbus_result != MODBUSRESULT.OK)
                    return modbus_result;
                
                // A 50 ms pause follows only the first block; blocks two and three are sent back
                // to back.
                Thread.Sleep(50);

                srcStr = LoadSlaveList(1);
                cmdStr = LoadCustom(0x8200, (UInt32)(A_DevInfo+0x100), srcStr.Length / 2);
                srcStr = srcStr.Insert(0, cmdStr);
                modbus_result = SendWriteString(srcStr, 0x1200);
                if (modbus_result != MODBUSRESULT.OK)
                    return modbus_result;
                srcStr = LoadSlaveList(2);
                cmdStr = LoadCustom(0x8200, (UInt32)(A_DevInfo + 0x200), srcStr.Length / 2);
                srcStr = srcStr.Insert(0, cmdStr);
                modbus_result = SendWriteString(srcStr, 0x1200);

                // The third slave block's result is checked here; the first two blocks are
                // checked right after they are sent.
                if (modbus_result != MODBUSRESULT.OK)
                    return modbus_result;

                // After the slave list, each valid entry's register records are written one by
                // one, from its first table index for temp.len records.
                for (int i = 0; i < MaxSlaveListLen; i++)
                {
                    SlaveInfo temp = (SlaveInfo)(cachedata.ArrSlave[i]);
                    error_cnt = 0;
                    // Only entries with TarId from 1 to 249 and FunCode from 1 to 0x10 are
                    // written; every other entry is skipped.
                    if (temp.TarId != 0 && temp.TarId < 250 && temp.FunCode > 0 && temp.FunCode <= 0x10)
                    {
                        // Get_RegInfoaddr gives the entry's first index in the register table;
                        // values of 320 or more skip the entry.
                        int addr = cachedata.Get_RegInfoaddr(i, temp.RegSeq);
                        if (addr < MaxRegListLen)
                        {
                            // The loop also stops at index 319, so LoadRegInfo never returns null
                            // here. For example, addr 318 with len 5 writes only records 318 and
                            // 319.
                            for (int k = addr; ((k < (addr + temp.len)) && (k < MaxRegListLen)); k++)
                            {                              
                                srcStr = LoadRegInfo(k);
                                // Record k goes to its own flash slot REG_ADDR(k), such as 0x15500
                                // for k = 5.
                                cmdStr = LoadCustom(0x8200, (UInt32)REG_ADDR(k), srcStr.Length / 2);
                                srcStr = srcStr.Insert(0, cmdStr);
                                modbus_result = SendWriteString(srcStr, 0x1200);
                                // error_cnt is reset per slave entry, not per record. A failure
                                // decrements k so the same record is sent again, and the fourth
                                // failure within one entry's records ends Write with
                                // DataFormatError.
                                if (modbus_result != MODBUSRESULT.OK)
                                {
                                    error_cnt++;
                                    if (error_cnt <= 0x03)
                                        k--;
                                    else
                                        return MODBUSRESULT.DataFormatError;
                                }
                            }
                        }
                    }
                }
                return MODBUSRESULT.OK;
            }
        }

        public partial class RegRecordsStr
        {
            /// <summary>
            /// Reads 100 registers of one stored record and builds _RecordStr from them. The status
            /// is OK only when the read succeeds and every field parses. A parse error returns
            /// DataFormatError, and fields set before the error keep their new values, while
            /// _RecordStr is assigned only at the end.
            /// </summary>
            public MODBUSRESULT Read()
            {
                string buf;
                MODBUSRESULT modbus_result = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, History_SEND_OK_address, 100, out buf);
                if (modbus_result == MODBUSRESULT.OK)
                {
                    try
                    {
                        string DisStr = "";
                        // The record type is the high byte of register 0: 1 means an alarm record,
                        // 2 an operation record, and any other value a history record.
                        _AlarmType = Convert.ToUInt16(Convert.ToUInt16(Modbus.GetRegValue(buf, 0, 1), 16) >>8);
                        DateTime dt = DateTime.Now;
                        int time = 0;
                        time = Convert.ToUInt16(Modbus.GetRegValue(buf, 1, 1), 16);
                        // The timestamp is built by shifting DateTime.Now field by field. Years
                        // outside 1900 to 2100 become 1900, and month or day values of 0 or out of
                        // range become 1.
                        if ((time > 2100) || (time < 1900))
                            time = 1900;
                        dt = dt.AddYears(time - dt.Year);
                        time = Convert.ToUInt16(Modbus.GetRegValue(buf, 2, 1), 16);
                        if ((time > 12) || (time == 0))
                            time = 1;
                        // AddMonths may clip the day (for example the 31st moved into a 30-day
                        // month), but the next step adds the difference from the clipped day, so
                        // the requested day is still reached.
                        dt = dt.AddMonths(time - dt.Month);
                        time = Convert.ToUInt16(Modbus.GetRegValue(buf, 3, 1), 16);
                        if ((time > 31) || (time == 0))
                            time = 1;
                        // A day beyond the month's length rolls forward; day 31 in a 30-day month
                        // lands on the 1st of the next month.
                        dt = dt.AddDays(time - dt.Day);
                        time = Convert.ToUInt16(Modbus.GetRegValue(buf, 4, 1), 16);
                        // Hour, minute and second are not range-checked, so hour 25 moves the time
                        // into the next day; milliseconds stay those of DateTime.Now.
                        dt = dt.AddHours(time - dt.Hour);
                        time = Convert.ToUInt16(Modbus.GetRegValue(buf, 5, 1), 16);
                        dt = dt.AddMinutes(time - dt.Minute);
                        time = Convert.ToUInt16(Modbus.GetRegValue(buf, 6, 1), 16);
                        dt = dt.AddSeconds(time - dt.Second);
                        _AlarmTime = dt;
                        DisStr = _AlarmTime.ToString() + ",";
                        if (_AlarmType == 1)
                        {
                            DisStr += " 报警记录; ";
                        }
                        else if (_AlarmType == 2)
                        {
                            DisStr += " 操作记录; ";
                        }
                        else
                        {
                            DisStr += " 历史记录; "; 
                        }

                        // Registers 7 to 97 fill _Avalue[0] to [90], so _Avalue must hold at least
                        // 91 entries.
                        for (int i = 0; i < 91; i++)
                        {
                            _Avalue[i] = Convert.ToUInt16(Modbus.GetRegValue(buf, (7 + i), 1), 16);
                        }
                        {
                            if ((_AlarmType == 1) || (_AlarmType == 2))
                            {
                                // For alarm and operation records, _Avalue[0] names the source; 5
                                // adds no label, and 8 and every higher value are shown as a
                                // slave.
                                switch (_Avalue[0])
                                {
                                    case 0: DisStr += " DI"; break;
                                    case 1: DisStr += " AI"; break;
                                    case 2: DisStr += " DO"; break;
                                    case 3: DisStr += " 温度"; break;
                                    case 4: DisStr += " 湿度"; break;
                                    case 5: DisStr += ""; break;
                                    case 6: DisStr += " GPRS"; break;
                                    case 7: DisStr += " 布撤防"; break;
                                    case 8: DisStr += " 从机"; break;
                                    default: DisStr += " 从机"; break;

                                }
                                if (_Avalue[0] == 8)
                                {
                                    // For a slave source, _Avalue[3] is the slave number. The
                                    // register number and mapped address are each joined from two
                                    // registers, with the first one shifted up eight bits.
                                    DisStr += ":" + Convert.ToString(Convert.ToDecimal(_Avalue[3])) + ", ";
                                    DisStr += "寄存器:" + Convert.ToString(((_Avalue[4] << 8) + _Avalue[5])) + ", ";
                                    int address = ((_Avalue[1] << 8) + _Avalue[2]);
                                    DisStr += "映射地址:" + Convert.ToString(address) + ", ";
                                    // Mapped addresses of 20000 and above are shown as limit
                                    // alarms (1 high, 2 low, otherwise recovered); lower addresses
                                    // are shown as boolean alarms.
                                    if (address >= 20000)
                                    {
                                        if (_Avalue[6] == 1)
                                            DisStr += "高限报警";
                                        else if (_Avalue[6] == 2)
                                            DisStr += "低限报警";
                                        else
                                            DisStr += "恢复";
                                    }
                                    else
                                    {
                                        if (_Avalue[6] == 1)
                                            DisStr += "布尔报警";
                                        else
                                            DisStr += "布尔恢复";
                                    }
                                    DisStr += ",当前值:";
                                    // The current value is text with one character per register,
                                    // read from _Avalue[7] onward and ending at the first zero or
                                    // after 20 characters.
                                    for (int i = 0; i < 20; i++)
                                    {
                                        if (_Avalue[7 + i] == 0)
                                            break;
                                        DisStr += Convert.ToChar(_Avalue[7 + i]);
                                    }
                                }
                                else
                                {
                                    // Sources 0, 1 and 2 show the channel number from _Avalue[1];
                                    // source 5 adds nothing, and other sources add only ": ".
                                    if (_Avalue[0] == 1|| _Avalue[0] == 2)
                                        DisStr += Convert.ToString(Convert.ToDecimal(_Avalue[1])) + ": ";
                                    else if (_Avalue[0] == 0)
                                        DisStr += Convert.ToString(Convert.ToDecimal(_Avalue[1])) + ": ";
                                    else if (_Avalue[0] == 5)
                                        DisStr += "";
                                    else
                                        DisStr += ": ";

                                    // Sources 1, 3 and 4 show a 32-bit value with _Avalue[2] as
                                    // the high word, scaled by 1/100. For example, 0x0000 and
                                    // 0x04D2 give 1234, shown as 12.34.
                                    if ((_Avalue[0] == 1) || (_Avalue[0] == 3) || (_Avalue[0] == 4))
                                    {
                                        if ((_Avalue[2] & 0x8000) == 0x8000)
                                        {
                                            // With the sign bit set, the magnitude is the two's
                                            // complement ~(count - 1). For example, 0xFFFF and
                                            // 0xFF38 give count 0xFFFFFF38, and ~0xFFFFFF37 is
                                            // 200, shown as minus 200/100.
                                            UInt32 count = Convert.ToUInt32((Convert.ToUInt32(_Avalue[2])<< 16) + Convert.ToUInt32(_Avalue[3]));
                                            Decimal result1 = (Decimal)(~(count - 1));
                                            Decimal result2 = result1 / 100;
                                            DisStr += "报警值=-" + result2.ToString();
                                        }
                                        else
                                        {
                                            Decimal result = Convert.ToDecimal(Convert.ToUInt32((_Avalue[2] << 16) + _Avalue[3])) / 100;
                                            DisStr += "报警值=" + result.ToString();
                                        }
                                    }
                                    else if (_Avalue[0] == 5)
                                    {
                                        // Source 5 shows power loss at 3.00 or below and recovery
                                        // at 6.00 or above; values in between add no text.
                                        Decimal result = Convert.ToDecimal(Convert.ToUInt32((_Avalue[2] << 16) + _Avalue[3])) / 100;
                                        if (result <= 3)
                                        {
                                            DisStr += " 外部电源掉电";
                                        }
                                        if (result >= 6)
                                        {
                                            DisStr += " 外部电源恢复正常";
                                        }
                                    }
                                    else
                                    {
                                        // Sources 0, 2, 6, 7 and the slave-like codes above 8 show
                                        // the raw 32-bit value without scaling.
                                        Decimal result = Convert.ToDecimal(Convert.ToUInt32((_Avalue[2] << 16) + _Avalue[3]));
                                        DisStr += "报警值=" + result.ToString();
                                    }

                                }
                            }
                            else
                                {
                                // History records begin with the four outputs, read from
                                // _Avalue[0] to [3].
                                for (int i = 0; i < 4; i++)
                                    DisStr += " DO" + i + ":" + Convert.ToString(Convert.ToDecimal(_Avalue[i]));

                                // Input 0 shows as a state when the high word is 0 and the low
                                // word is 0 or 1; otherwise the pair [4] and [5] is shown as a
                                // 32-bit counter.
                                if ((_Avalue[5] <= 1)&&(_Avalue[4]==0))
                                {
                                    DisStr += " DI0:" + Convert.ToString(Convert.ToDecimal(_Avalue[5]));
                                }
                                else
                                {
                                    Decimal result = Convert.ToDecimal(Convert.ToUInt32((_Avalue[4] << 16) + _Avalue[5]));
                                    DisStr += " 计数值0=" + result.ToString();
                                }

                                for (int i = 0; i < 3; i++)
                                {
                                    // For inputs 1 to 3, a value of 0xFFFF means counter mode. The
                                    // count is then read from pairs further on, at _Avalue[27+2i]
                                    // and [28+2i], for example [29] and [30] for input 2.
                                    if (_Avalue[6 + i] == 0xFFFF)
                                    {
                                        Decimal result = Convert.ToDecimal(Convert.ToUInt32((_Avalue[27 + 2 * i] << 16) + _Avalue[28 + 2 * i]));
                                        DisStr += " 计数值" + (i + 1) + "=" + result.ToString();
                                    }
                                    else
                                    {
                                        DisStr += " DI" + (i + 1) + ":" + Convert.ToString(Convert.ToDecimal(_Avalue[6 + i]));
                                    }
                                }

                                // Inputs 4 to 7 come from _Avalue[9] to [12] and are always shown
                                // as states.
                                for (int i = 4; i < 8; i++)
                                    DisStr += " DI" + i + ":" + Convert.ToString(Convert.ToDecimal(_Avalue[i+5]));

                                // Six analog values are signed 32-bit pairs from _Avalue[13] to
                                // [24], each scaled by 1/100, with the same two's-complement step
                                // as alarm values.
                                for (int i = 0; i < 6; i++)
                                {
                                    if ((_Avalue[(i*2)+13] & 0x8000) == 0x8000)
                                    {
                                        UInt32 count = Convert.ToUInt32((Convert.ToUInt32(_Avalue[(i * 2) + 13]) << 16) + Convert.ToUInt32(_Avalue[(i * 2) + 14]));
                                        Decimal result1 = (Decimal)(~(count - 1));
                                        Decimal result2 = result1 / 100;
                                        DisStr += " AI" + i + ":-" + result2.ToString();
                                    }
                                    else
                                    {
                                        Decimal result = Convert.ToDecimal(Convert.ToUInt32((_Avalue[(i*2)+13] << 16) + _Avalue[(i*2)+14])) / 100;
                                        DisStr += " AI" + i + ":" + result.ToString();
                                    }
                                }
                                // Temperature and humidity are single signed 16-bit registers.
                                // 0xFFFF is put above them as a high word to sign-extend them:
                                // 0xFF9C becomes 0xFFFFFF9C, and ~0xFFFFFF9B is 100, shown as
                                // minus 1.
                                if ((_Avalue[25] & 0x8000) == 0x8000)
                                {
                                    UInt32 count = Convert.ToUInt32((Convert.ToUInt32(0xFFFF) << 16) + Convert.ToUInt32(_Avalue[25]));
                                    Decimal result1 = (Decimal)(~(count - 1));
                                    Decimal result2 = result1 / 100;
                                    DisStr += " 温度:-" + result2.ToString();
                                }
                                else
                                {
                                    Decimal result = Convert.ToDecimal(Convert.ToUInt32(_Avalue[25])) / 100;
                                    DisStr += " 温度:" + result.ToString();
                                }
                                if ((_Avalue[26] & 0x8000) == 0x8000)
                                {
                                    UInt32 count = Convert.ToUInt32((Convert.ToUInt32(0xFFFF) << 16) + Convert.ToUInt32(_Avalue[26]));
                                    Decimal result1 = (Decimal)(~(count - 1));
                                    Decimal result2 = result1 / 100;
                                    DisStr += " 湿度:-" + result2.ToString() + " ";
                                }
                                else
                                {
                                    Decimal result = Convert.ToDecimal(Convert.ToUInt32(_Avalue[26])) / 100;
                                    DisStr += " 湿度:" + result.ToString() + " ";
                                }
                            }
                            _RecordStr = DisStr;
                        }
                        return MODBUSRESULT.OK;
                    }
                    catch
                    {
                        // Any conversion failure while decoding, including a cast of a register
                        // value that is not a valid character, ends here as DataFormatError.
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                return modbus_result;
            }
        }

        /// <summary>
        /// Holds the operating-record list read from one station. Read replaces RecordNum and
        /// Record from input registers, and WriteInquiry sends the clear value to the history-clear
        /// register.
        /// </summary>
        public class RegOperatingRecords
        {
            /// <summary>
            /// 历史记录地址
            /// </summary>
            private const int History_Clear = 0X02B4;
            private UInt16 _clear;  //清除历史记录，写入1 清除历史
            private UInt16 _RecordNum;
            /// <summary>
            /// Starts as an empty array. Read replaces it with a new array before parsing, so after
            /// a parse failure it can hold unfilled null slots; the Record getter hands out this
            /// same array.
            /// </summary>
            private OperatingRecord[] _Record;

            /// <summary>
            /// Modbus操作类
            /// </summary>
            private Modbus objMB;
            /// <summary>
            /// 操作地址
            /// </summary>
            private byte Addr;
            public UInt16 clear
            {
                get
                {
                    return _clear;
                }
                set
                {
                    _clear = value;
                }
            }
            public UInt16 RecordNum
            {
                get
                {
                    return _RecordNum;
                }
                set
                {
                    _RecordNum = value;
                }
            }
            public OperatingRecord[] Record
            {
                get
                {
                    return _Record;
                }
            }
            #region 构造函数
            public RegOperatingRecords(byte _Addr, Modbus mb)
            {
                objMB = mb;
                Addr = _Addr;
                _clear = 0;
                _RecordNum = 0;
                _Record = new OperatingRecord[_RecordNum];
            }
            #endregion

            public MODBUSRESULT Read()
            {
                string buf;
                // Function 0x04 reads 91 input registers from 0x0400: a count in register 0, then
                // room for ten records of 9 registers each.
                MODBUSRESULT result = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x04, 0x0400, 0x005B, out buf);
                if (result == MODBUSRESULT.OK)
                {

                    try
                    {
                        // The count is not limited to ten, so a count above ten asks for registers
                        // past the 91 that were read.
                        _RecordNum = Convert.ToUInt16(Modbus.GetRegValue(buf, 0, 1), 16);
                        _Record = new OperatingRecord[_RecordNum];
                        for (int i = 0; i < _RecordNum; i++)
                        {
                            _Record[i] = new OperatingRecord();
                            _Record[i].ID = Convert.ToUInt16(Modbus.GetRegValue(buf, (9 * i + 1), 1), 16);
                            // GetRegValue text is parsed with Decimal.Parse, so the hex digits are
                            // read as decimal digits; "00001234" gives 12.34, and any digit A to F
                            // makes parsing throw.
                            _Record[i].OperatingToSet = (Decimal)Decimal.Parse(Modbus.GetRegValue(buf, (9 * i + 2), 2)) / 100;
                            string str = Modbus.GetRegValue(buf, (9 * i + 4), 3);
                            // The three time registers give 12 digits read as two-digit year,
                            // month, day, hour, minute and second, and the year is prefixed with
                            // "20".
                            _Record[i].OperatingTime = DateTime.Parse("20" + str.Substring(0, 2) + "-" + str.Substring(2, 2) + "-" + str.Substring(4, 2) + " " + str.Substring(6, 2) + ":" + str.Substring(8, 2) + ":" + str.Substring(10, 2));
                            // The total is three registers of digits parsed as a decimal number
                            // with no scaling.
                            _Record[i].OperatingTotal = Decimal.Parse(Modbus.GetRegValue(buf, (9 * i + 7), 3));
                        }
                        return MODBUSRESULT.OK;
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                return result;
            }
            /// <summary>
            /// 清除历史记录
            /// </summary>
            /// <returns></returns>
            public MODBUSRESULT WriteInquiry()
            {
                string cmd;
                // Sends whatever clear currently holds as four hex digits, so the caller sets
                // clear before calling; the value goes to register 0x02B4 with function 0x10.
                cmd = _clear.ToString("X4");
                return objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, History_Clear, cmd);
            }
        }
    }
}
