/*
 * Builds Modbus register payloads from a remote unit's DIN trigger, DIN alarm, AIN data and AIN
 * trigger settings, and sends or reads them through the Modbus object and the RTU address each
 * class keeps. Writes turn each value into a four-hex-digit register word, or a text into a UTF-16
 * byte block, and send it with WriteMultiRegister and function code 16. A static helper folds the
 * per-call results, so the caller sees the first non-OK result while every later write is still
 * sent. Reads call ReadMultiRegister with function 3 or 4, pick registers by offset with
 * Modbus.GetRegValue, and turn any parse exception into DataFormatError.
 */
using System;

namespace MelroVo
{
		public partial class RemoteMCU
		{
			/// <summary>
			/// Keeps the first non-OK result of a series of writes; the DIN trigger and DIN alarm
			/// writes use it.
			/// </summary>
			private static MODBUSRESULT KeepFirstFailure(MODBUSRESULT first, MODBUSRESULT next)
			{
				// A result that is already a failure is kept, so a later OK cannot hide it.
				// Example: first=OK and next=DataFormatError give DataFormatError, and a third
				// call with OK still returns DataFormatError. Callers pass the new write's result
				// as the argument, so that write has already been sent before this runs.
				return first != MODBUSRESULT.OK ? first : next;
			}

			#region DINTRIGGER消息接口类
			/// <summary>
			/// DINTRIGGER消息接口类
			/// </summary>
			public partial class RegDINTRIGGER
			{
				#region 读取/设置自定义的参数信息

            #region 设置DIN触发器信息
            /// <summary>
            /// 设置DIN触发器信息
            /// </summary>
            /// <returns>操作返回结果</returns>
            public MODBUSRESULT Write()
            {
                // Data collects the payload as hex text, four digits per 16-bit register; a value
                // of 300 becomes "012C".
                string Data = "";
                // Temp is UInt32 but is only given ushort-range values, so "X4" never produces
                // more than four digits.
                UInt32 Temp;
                // Four runs of eight values (status, confirm time, interval time, counter 1) form
                // one block of 32 registers, 128 hex characters. Their order here fixes their
                // register order from DIN1_Status_address onward.
                for (int i = 0; i < 8; i++)
                {
                    // If a stored value does not fit in 16 bits, Convert.ToUInt16 throws an
                    // OverflowException, and Write ends before this first block is sent.
                    Temp = System.Convert.ToUInt16(_DIN_Status[i]);
                    Data += Temp.ToString("X4");
                }
                for (int i = 0; i < 8; i++)
                {
                    Temp = System.Convert.ToUInt16(_DIN_Confirm_Alarm_Time[i]);
                    Data += Temp.ToString("X4");
                }
                for (int i = 0; i < 8; i++)
                {
                    Temp = System.Convert.ToUInt16(_DIN_Two_intervals_Alarm_Time[i]);
                    Data += Temp.ToString("X4");
                }
                for (int i = 0; i < 8; i++)
                {
                    Temp = System.Convert.ToUInt16(_DIN_Counter1[i]);
                    Data += Temp.ToString("X4");
                }
                // Function code 16 is the Modbus write-multiple-registers request. Every write
                // below uses it with the same unit address.
                MODBUSRESULT writeResult = objMB.WriteMultiRegister(Addr.ToString("X2"), 16, DIN1_Status_address, Data);
                // 清空 防DIN _Confirm_Alarm_Time过大 ,总 共6个
                Data = "";
                // Six "0000" words, 24 hex characters, make six zero registers written from
                // register 426.
                for (int i = 0; i < 6; i++)
                { 
                 Data += "0000";
                }
                // A failure here does not stop the method. The first failed write's result is
                // returned at the end.
                writeResult = KeepFirstFailure(writeResult, objMB.WriteMultiRegister(Addr.ToString("X2"), 16, 426, Data)); //清除

                string StartAddress;
                Byte[] AddressBuffer;
                // AddrLen is set back to 0 before each text block. Without that reset, an empty
                // string would start padding from the previous block's length instead of filling
                // all 128 bytes.
                int AddrLen = 0;
                Data = "";
                // Counters 2, 3 and 4 take six entries each, so 18 registers go in one write from
                // DIN2_Counter_Starting_valueH_address. Counter 1's eight entries went in the
                // first block instead.
                for (int i = 0; i < 6; i++)
                {
                    Temp = System.Convert.ToUInt16(_DIN_Counter2[i]);
                    Data += Temp.ToString("X4");
                }
                for (int i = 0; i < 6; i++)
                {
                    Temp = System.Convert.ToUInt16(_DIN_Counter3[i]);
                    Data += Temp.ToString("X4");
                }
                for (int i = 0; i < 6; i++)
                {
                    Temp = System.Convert.ToUInt16(_DIN_Counter4[i]);
                    Data += Temp.ToString("X4");
                }
                writeResult = KeepFirstFailure(writeResult, objMB.WriteMultiRegister(Addr.ToString("X2"), 16, DIN2_Counter_Starting_valueH_address, Data));

                Data = "";
                // Twelve zero registers, 48 hex characters, are written from register 642 before
                // the text blocks.
                for (int i = 0; i < 12; i++)
                {
                    Data += "0000";
                }
                writeResult = KeepFirstFailure(writeResult, objMB.WriteMultiRegister(Addr.ToString("X2"), 16, 642, Data)); //*

                Data = "";
                AddrLen = 0;
                // A null string and an empty string both skip encoding and leave AddrLen at 0, so
                // the block becomes 128 zero bytes.
                if ((_DinInterval1 != null)&&(_DinInterval1!=""))
                {
                    // Encoding.Unicode is UTF-16 little-endian, two bytes per character. "AB"
                    // gives bytes 41 00 42 00, so each character takes four hex digits.
                    AddressBuffer = System.Text.Encoding.Unicode.GetBytes(_DinInterval1);
                    AddrLen = AddressBuffer.Length;
                    // The byte count is capped at 256 before the hex digits are
                    // appended.
                    if (AddrLen > 0x100)
                    {
                        AddrLen = 0x100;
                    }
                    // Each byte becomes two uppercase hex digits, so the text part of the block is
                    // 2*AddrLen characters long.
                    for (int i = 0; i < AddrLen; i++)
                    {
                        Data += AddressBuffer[i].ToString("X2");
                    }
                }
                // Padding only tops the block up to 128 bytes. "AB" gives 4 bytes plus 124 zero
                // bytes, 256 hex characters. A 100-character text gives 200 bytes and no padding.
                // Text longer than 128 characters is cut to 256 bytes, so a block is 128 to 256
                // bytes long.
                for (int i = AddrLen; i < 128; i++)
                {
                    Data += "00";
                }

                // Temp0 is the offset passed to LoadCustom. It starts at 0x42000 and grows by 128
                // per block, so the eight texts use 0x42000 up to 0x42380, in the order Interval1,
                // Total1, Interval2, Total2, and so on.
                UInt32 Temp0 = 0x42000;
                StartAddress = LoadCustom(0x8200, Temp0, 128);
                // LoadCustom's returned text goes in front of the padded byte data. All these
                // blocks go to the same register 4608, and apart from the text, only the offset
                // given to LoadCustom changes from one block to the next.
                Data = Data.Insert(0, StartAddress);

                writeResult = KeepFirstFailure(writeResult, objMB.WriteMultiRegister(Addr.ToString("X2"), 16, 4608, Data)); //*

                Data = "";
                AddrLen = 0;
                if ((_DinTotal1 != null) && (_DinTotal1 != ""))
                {
                    AddressBuffer = System.Text.Encoding.Unicode.GetBytes(_DinTotal1);
                    AddrLen = AddressBuffer.Length;
                    if (AddrLen > 0x100)
                    {
                        AddrLen = 0x100;
                    }
                    for (int i = 0; i < AddrLen; i++)
                    {
                        Data += AddressBuffer[i].ToString("X2");
                    }
                }
                for (int i = AddrLen; i < 128; i++)
                {
                    Data += "00";
                }
                // 0x42000 + 128 = 0x42080, the offset for _DinTotal1's block.
                Temp0 += 128;
                StartAddress = LoadCustom(0x8200, Temp0, 128);
                Data = Data.Insert(0, StartAddress);
                writeResult = KeepFirstFailure(writeResult, objMB.WriteMultiRegister(Addr.ToString("X2"), 16, 4608, Data)); //*

                Data = "";
                AddrLen = 0;
                if ((_DinInterval2 != null) && (_DinInterval2 != ""))
                {
                    AddressBuffer = System.Text.Encoding.Unicode.GetBytes(_DinInterval2);
                    AddrLen = AddressBuffer.Length;
                    if (AddrLen > 0x100)
                    {
                        AddrLen = 0x100;
                    }
                    for (int i = 0; i < AddrLen; i++)
                    {
                        Data += AddressBuffer[i].ToString("X2");
                    }
                }
                for (int i = AddrLen; i < 128; i++)
                {
                    Data += "00";
                }
                // 0x42080 + 128 = 0x42100 for _DinInterval2.
                Temp0 += 128;
                StartAddress = LoadCustom(0x8200, Temp0, 128);
                Data = Data.Insert(0, StartAddress);
                writeResult = KeepFirstFailure(writeResult, objMB.WriteMultiRegister(Addr.ToString("X2"), 16, 4608, Data)); //*

                Data = "";
                AddrLen = 0;
                if ((_DinTotal2 != null)&&(_DinTotal2!=""))
                {
                    AddressBuffer = System.Text.Encoding.Unicode.GetBytes(_DinTotal2);
                    AddrLen = AddressBuffer.Length;
                    if (AddrLen > 0x100)
                    {
                        AddrLen = 0x100;
                    }
                    for (int i = 0; i < AddrLen; i++)
                    {
                        Data += AddressBuffer[i].ToString("X2");
                    }
                }
                for (int i = AddrLen; i < 128; i++)
                {
                    Data += "00";
                }
                // 0x42180 for _DinTotal2.
                Temp0 += 128;
                StartAddress = LoadCustom(0x8200, Temp0, 128);
                Data = Data.Insert(0, StartAddress);
                writeResult = KeepFirstFailure(writeResult, objMB.WriteMultiRegister(Addr.ToString("X2"), 16, 4608, Data)); //*

                Data = "";
                AddrLen = 0;
                if ((_DinInterval3 != null)&&(_DinInterval3!=""))
                {
                    AddressBuffer = System.Text.Encoding.Unicode.GetBytes(_DinInterval3);
                    AddrLen = AddressBuffer.Length;
                    if (AddrLen > 0x100)
                    {
                        AddrLen = 0x100;
                    }
                    for (int i = 0; i < AddrLen; i++)
                    {
                        Data += AddressBuffer[i].ToString("X2");
                    }
                }
                for (int i = AddrLen; i < 128; i++)
                {
                    Data += "00";
                }
                // 0x42200 for _DinInterval3.
                Temp0 += 128;
                StartAddress = LoadCustom(0x8200, Temp0, 128);
                Data = Data.Insert(0, StartAddress);
                writeResult = KeepFirstFailure(writeResult, objMB.WriteMultiRegister(Addr.ToString("X2"), 16, 4608, Data)); //*

                Data = "";
                AddrLen = 0;
                if ((_DinTotal3 != null )&& (_DinTotal3 != ""))
                {
                    AddressBuffer = System.Text.Encoding.Unicode.GetBytes(_DinTotal3);
                    AddrLen = AddressBuffer.Length;
                    if (AddrLen > 0x100)
                    {
                        AddrLen = 0x100;
                    }
                    for (int i = 0; i < AddrLen; i++)
                    {
                        Data += AddressBuffer[i].ToString("X2");
                    }
                }
                for (int i = AddrLen; i < 128; i++)
                {
                    Data += "00";
                }
                // 0x42280 for _DinTotal3.
                Temp0 += 128;
                StartAddress = LoadCustom(0x8200, Temp0, 128);
                Data = Data.Insert(0, StartAddress);
                writeResult = KeepFirstFailure(writeResult, objMB.WriteMultiRegister(Addr.ToString("X2"), 16, 4608, Data)); //*

                Data = "";
                AddrLen = 0;
                if ((_DinInterval4 != null )&& (_DinInterval4 != ""))
                {
                    AddressBuffer = System.Text.Encoding.Unicode.GetBytes(_DinInterval4);
                    AddrLen = AddressBuffer.Length;
                    if (AddrLen > 0x100)
                    {
                        AddrLen = 0x100;
                    }
                    for (int i = 0; i < AddrLen; i++)
                    {
                        Data += AddressBuffer[i].ToString("X2");
                    }
                }
                for (int i = AddrLen; i < 128; i++)
                {
                    Data += "00";
                }
                // 0x42300 for _DinInterval4.
                Temp0 += 128;
                StartAddress = LoadCustom(0x8200, Temp0, 128);
                Data = Data.Insert(0, StartAddress);
                writeResult = KeepFirstFailure(writeResult, objMB.WriteMultiRegister(Addr.ToString("X2"), 16, 4608, Data)); //*

                Data = "";
                AddrLen = 0;
                if ((_DinTotal4 != null )&& (_DinTotal4 !=""))
                {
                    AddressBuffer = System.Text.Encoding.Unicode.GetBytes(_DinTotal4);
                    AddrLen = AddressBuffer.Length;
                    if (AddrLen > 0x100)
                    {
                        AddrLen = 0x100;
                    }
                    for (int i = 0; i < AddrLen; i++)
                    {
                        Data += AddressBuffer[i].ToString("X2");
                    }
                }
                for (int i = AddrLen; i < 128; i++)
                {
                    Data += "00";
                }
                // 0x42380 for _DinTotal4, the last of the eight offsets before the per-input loop.
                Temp0 += 128;
                StartAddress = LoadCustom(0x8200, Temp0, 128);
                Data = Data.Insert(0, StartAddress);
                writeResult = KeepFirstFailure(writeResult, objMB.WriteMultiRegister(Addr.ToString("X2"), 16, 4608, Data)); //*

                Data = "";
                // Each debounce value is one register sent in its own write, to the DIN2, DIN3 and
                // DIN4 debounce addresses in that order. This method writes no DIN1 debounce
                // value.
                Temp = System.Convert.ToUInt16(_DIN2_Debounce);
                Data += Temp.ToString("X4");
                writeResult = KeepFirstFailure(writeResult, objMB.WriteMultiRegister(Addr.ToString("X2"), 16, DIN2_Debounce_address, Data)); //2

                Data = "";
                Temp = System.Convert.ToUInt16(_DIN3_Debounce);
                Data += Temp.ToString("X4");
                writeResult = KeepFirstFailure(writeResult, objMB.WriteMultiRegister(Addr.ToString("X2"), 16, DIN3_Debounce_address, Data)); //3

                Data = "";
                Temp = System.Convert.ToUInt16(_DIN4_Debounce);
                Data += Temp.ToString("X4");
                writeResult = KeepFirstFailure(writeResult, objMB.WriteMultiRegister(Addr.ToString("X2"), 16, DIN4_Debounce_address, Data)); //4

                // For each of eight inputs, three text blocks are sent (recovery, alarm, change),
                // with the same encoding, cap and padding as above. The offset is 0x7800 + (k*3 +
                // slot)*128, so k=0 uses 0x7800, 0x7880 and 0x7900, and k=7 uses 0x8280, 0x8300
                // and 0x8380.
                for (int k = 0; k < 8; k++)
                {
                    Data = "";
                    AddrLen = 0;
                    // _DinRecovery, _DinAlarm and _DinChange each need at least eight entries. A
                    // shorter array throws IndexOutOfRangeException partway, after the earlier
                    // blocks have already been written.
                    if ((_DinRecovery[k] != null) && (_DinRecovery[k] != ""))
                    {
                        AddressBuffer = System.Text.Encoding.Unicode.GetBytes(_DinRecovery[k]);
                        AddrLen = AddressBuffer.Length;
                        if (AddrLen > 0x100)
                        {
                            AddrLen = 0x100;
                        }
                        for (int i = 0; i < AddrLen; i++)
                        {
                            Data += AddressBuffer[i].ToString("X2");
                        }
                    }
                    for (int i = AddrLen; i < 128; i++)
                    {
                        Data += "00";
                    }
                    // Temp0 is assigned here, not incremented, so these offsets do not depend on
                    // the 0x42xxx sequence before the loop.
                    Temp0 = (UInt32)(0x7800 + k * 3 * 128);
                    StartAddress = LoadCustom(0x8200, Temp0, 128);
                    Data = Data.Insert(0, StartAddress);
                    writeResult = KeepFirstFailure(writeResult, objMB.WriteMultiRegister(Addr.ToString("X2"), 16, 4608, Data)); //*

                    Data = "";
                    AddrLen = 0;
                    if ((_DinAlarm[k] != null) && (_DinAlarm[k] != ""))
                    {
                        AddressBuffer = System.Text.Encoding.Unicode.GetBytes(_DinAlarm[k]);
                        AddrLen = AddressBuffer.Length;
                        if (AddrLen > 0x100)
                        {
                            AddrLen = 0x100;
                        }
                        for (int i = 0; i < AddrLen; i++)
                        {
                            Data += AddressBuffer[i].ToString("X2");
                        }
                    }
                    for (int i = AddrLen; i < 128; i++)
                    {
                        Data += "00";
                    }
                    // Slot 1 is the alarm text, 128 past the recovery text for the same k; e.g.
                    // k=1 gives 0x7800 + 4*128 = 0x7A00.
                    Temp0 = (UInt32)(0x7800 + (k * 3 + 1) * 128);
                    StartAddress = LoadCustom(0x8200, Temp0, 128);
                    Data = Data.Insert(0, StartAddress);
                    writeResult = KeepFirstFailure(writeResult, objMB.WriteMultiRegister(Addr.ToString("X2"), 16, 4608, Data)); //*

                    Data = "";
                    AddrLen = 0;
                    if ((_DinChange[k] != null) && (_DinChange[k] != ""))
                    {
                        AddressBuffer = System.Text.Encoding.Unicode.GetBytes(_DinChange[k]);
                        AddrLen = AddressBuffer.Length;
                        if (AddrLen > 0x100)
                        {
                            AddrLen = 0x100;
                        }
                        for (int i = 0; i < AddrLen; i++)
                        {
                            Data += AddressBuffer[i].ToString("X2");
                        }
                    }
                    for (int i = AddrLen; i < 128; i++)
                    {
                        Data += "00";
                    }
                    // Slot 2 is the change text; k=1 gives 0x7800 + 5*128 = 0x7A80, and the next k
                    // starts at 0x7B00.
                    Temp0 = (UInt32)(0x7800 + (k * 3 + 2) * 128);
                    StartAddress = LoadCustom(0x8200, Temp0, 128);
                    Data = Data.Insert(0, StartAddress);
                    writeResult = KeepFirstFailure(writeResult, objMB.WriteMultiRegister(Addr.ToString("X2"), 16, 4608, Data)); //*
                }
                Data = "";
                AddrLen = 0;
                if ((_DinTotal1 != null) && (_DinTotal1 != ""))
                {
                    AddressBuffer = System.Text.Encoding.Unicode.GetBytes(_DinTotal1);
                    AddrLen = AddressBuffer.Length;
                    if (AddrLen > 0x100)
                    {
                        AddrLen = 0x100;
                    }
                    for (int i = 0; i < AddrLen; i++)
                    {
                        Data += AddressBuffer[i].ToString("X2");
                    }
                }
                for (int i = AddrLen; i < 128; i++)
                {
                    Data += "00";
                }
                // _DinTotal1 is encoded again and sent with offset 0x42080, the same offset its
                // earlier block used, so that area receives the same text a second time.
                Temp0 = 0x42080;
                StartAddress = LoadCustom(0x8200, Temp0, 128);
                Data = Data.Insert(0, StartAddress);
                writeResult = KeepFirstFailure(writeResult, objMB.WriteMultiRegister(Addr.ToString("X2"), 16, 4608, Data)); //*

                Data = "";
                // Each TEL slot is two registers: the interval from _TransTime, then the count
                // from _Trans_Times, at the same index. Indices 0 to 7 map to TEL1 to TEL8, so
                // both arrays need at least eight entries.
                Temp = System.Convert.ToUInt16(_TransTime[0]);
                Data += Temp.ToString("X4");
                Temp = System.Convert.ToUInt16(_Trans_Times[0]);
                Data += Temp.ToString("X4");
                // Each TEL pair is its own two-register write to its own address constant.
                writeResult = KeepFirstFailure(writeResult, objMB.WriteMultiRegister(Addr.ToString("X2"), 16, TEL1_DIN_Interval_send_time_address, Data));

                Data = "";
                Temp = System.Convert.ToUInt16(_TransTime[1]);
                Data += Temp.ToString("X4");
                Temp = System.Convert.ToUInt16(_Trans_Times[1]);
                Data += Temp.ToString("X4");
                writeResult = KeepFirstFailure(writeResult, objMB.WriteMultiRegister(Addr.ToString("X2"), 16, TEL2_DIN_Interval_send_time_address, Data));

                Data = "";
                Temp = System.Convert.ToUInt16(_TransTime[2]);
                Data += Temp.ToString("X4");
                Temp = System.Convert.ToUInt16(_Trans_Times[2]);
                Data += Temp.ToString("X4");
                writeResult = KeepFirstFailure(writeResult, objMB.WriteMultiRegister(Addr.ToString("X2"), 16, TEL3_DIN_Interval_send_time_address, Data));

                Data = "";
                Temp = System.Convert.ToUInt16(_TransTime[3]);
                Data += Temp.ToString("X4");
                Temp = System.Convert.ToUInt16(_Trans_Times[3]);
                Data += Temp.ToString("X4");
                writeResult = KeepFirstFailure(writeResult, objMB.WriteMultiRegister(Addr.ToString("X2"), 16, TEL4_DIN_Interval_send_time_address, Data));

                Data = "";
                Temp = System.Convert.ToUInt16(_TransTime[4]);
                Data += Temp.ToString("X4");
                Temp = System.Convert.ToUInt16(_Trans_Times[4]);
                Data += Temp.ToString("X4");
                writeResult = KeepFirstFailure(writeResult, objMB.WriteMultiRegister(Addr.ToString("X2"), 16, TEL5_DIN_Interval_send_time_address, Data));

                Data = "";
                Temp = System.Convert.ToUInt16(_TransTime[5]);
                Data += Temp.ToString("X4");
                Temp = System.Convert.ToUInt16(_Trans_Times[5]);
                Data += Temp.ToString("X4");
                writeResult = KeepFirstFailure(writeResult, objMB.WriteMultiRegister(Addr.ToString("X2"), 16, TEL6_DIN_Interval_send_time_address, Data));

                Data = "";
                Temp = System.Convert.ToUInt16(_TransTime[6]);
                Data += Temp.ToString("X4");
                Temp = System.Convert.ToUInt16(_Trans_Times[6]);
                Data += Temp.ToString("X4");
                writeResult = KeepFirstFailure(writeResult, objMB.WriteMultiRegister(Addr.ToString("X2"), 16, TEL7_DIN_Interval_send_time_address, Data));

                Data = "";
                Temp = System.Convert.ToUInt16(_TransTime[7]);
                Data += Temp.ToString("X4");
                Temp = System.Convert.ToUInt16(_Trans_Times[7]);
                Data += Temp.ToString("X4");
                // The first failed write's result is returned to the caller, or the result of
                // this last write if every earlier write succeeded.
                return KeepFirstFailure(writeResult, objMB.WriteMultiRegister(Addr.ToString("X2"), 16, TEL8_DIN_Interval_send_time_address, Data));
            }

            #endregion

            #region 导入DIN触发器信息
            /// <summary>
            /// 导入DIN触发器信息
            /// </summary>
            /// <returns>操作返回结果</returns>
            public MODBUSRESULT Import_Write()
            {
                // Sends the same first 32-register block as Write, then the two name blocks and
                // the eight TEL interval pairs. It skips the zero-clearing writes, the counter 2–4
                // block, the debounce values and every LoadCustom text block.
                string Data = "";
                UInt32 Temp;
                for (int i = 0; i < 8; i++)
                {
                    Temp = System.Convert.ToUInt16(_DIN_Status[i]);
                    Data += Temp.ToString("X4");
                }
                for (int i = 0; i < 8; i++)
                {
                    Temp = System.Convert.ToUInt16(_DIN_Confirm_Alarm_Time[i]);
                    Data += Temp.ToString("X4");
                }
                for (int i = 0; i < 8; i++)
                {
                    Temp = System.Convert.ToUInt16(_DIN_Two_intervals_Alarm_Time[i]);
                    Data += Temp.ToString("X4");
                }
                for (int i = 0; i < 8; i++)
                {
                    Temp = System.Convert.ToUInt16(_DIN_Counter1[i]);
                    Data += Temp.ToString("X4");
                }
                MODBUSRESULT writeResult = objMB.WriteMultiRegister(Addr.ToString("X2"), 16, DIN1_Status_address, Data);

                // _DIN_NAME_UIMT16 entries are appended as they stand, with no encoding or
                // padding, so each must already be hex register text. Entries 0–3 are sent from
                // DIN1_NAME_address and entries 4–7 from DIN5_NAME_address.
                Data = "";
                for (int i = 0; i < 4; i++)
                {
                    // A null entry adds nothing, because string concatenation treats null as
                    // empty. That makes the block shorter instead of throwing here.
                    Data += _DIN_NAME_UIMT16[i];
                }
                writeResult = KeepFirstFailure(writeResult, objMB.WriteMultiRegister(Addr.ToString("X2"), 16, DIN1_NAME_address, Data));

                Data = "";
                for (int i = 0; i < 4; i++)
                {
                    Data += _DIN_NAME_UIMT16[i+4];
                }
                writeResult = KeepFirstFailure(writeResult, objMB.WriteMultiRegister(Addr.ToString("X2"), 16, DIN5_NAME_address, Data));

                // The TEL1 to TEL8 interval and count pairs are built and sent exactly as at the
                // end of Write.
                Data = "";
                Temp = System.Convert.ToUInt16(_TransTime[0]);
                Data += Temp.ToString("X4");
                Temp = System.Convert.ToUInt16(_Trans_Times[0]);
                Data += Temp.ToString("X4");
                writeResult = KeepFirstFailure(writeResult, objMB.WriteMultiRegister(Addr.ToString("X2"), 16, TEL1_DIN_Interval_send_time_address, Data));

                Data = "";
                Temp = System.Convert.ToUInt16(_TransTime[1]);
                Data += Temp.ToString("X4");
                Temp = System.Convert.ToUInt16(_Trans_Times[1]);
                Data += Temp.ToString("X4");
                writeResult = KeepFirstFailure(writeResult, objMB.WriteMultiRegister(Addr.ToString("X2"), 16, TEL2_DIN_Interval_send_time_address, Data));

                Data = "";
                Temp = System.Convert.ToUInt16(_TransTime[2]);
                Data += Temp.ToString("X4");
                Temp = System.Convert.ToUInt16(_Trans_Times[2]);
                Data += Temp.ToString("X4");
                writeResult = KeepFirstFailure(writeResult, objMB.WriteMultiRegister(Addr.ToString("X2"), 16, TEL3_DIN_Interval_send_time_address, Data));

                Data = "";
                Temp = System.Convert.ToUInt16(_TransTime[3]);
                Data += Temp.ToString("X4");
                Temp = System.Convert.ToUInt16(_Trans_Times[3]);
                Data += Temp.ToString("X4");
                writeResult = KeepFirstFailure(writeResult, objMB.WriteMultiRegister(Addr.ToString("X2"), 16, TEL4_DIN_Interval_send_time_address, Data));

                Data = "";
                Temp = System.Convert.ToUInt16(_TransTime[4]);
                Data += Temp.ToString("X4");
                Temp = System.Convert.ToUInt16(_Trans_Times[4]);
                Data += Temp.ToString("X4");
                writeResult = KeepFirstFailure(writeResult, objMB.WriteMultiRegister(Addr.ToString("X2"), 16, TEL5_DIN_Interval_send_time_address, Data));

                Data = "";
                Temp = System.Convert.ToUInt16(_TransTime[5]);
                Data += Temp.ToString("X4");
                Temp = System.Convert.ToUInt16(_Trans_Times[5]);
                Data += Temp.ToString("X4");
                writeResult = KeepFirstFailure(writeResult, objMB.WriteMultiRegister(Addr.ToString("X2"), 16, TEL6_DIN_Interval_send_time_address, Data));

                Data = "";
                Temp = System.Convert.ToUInt16(_TransTime[6]);
                Data += Temp.ToString("X4");
                Temp = System.Convert.ToUInt16(_Trans_Times[6]);
                Data += Temp.ToString("X4");
                writeResult = KeepFirstFailure(writeResult, objMB.WriteMultiRegister(Addr.ToString("X2"), 16, TEL7_DIN_Interval_send_time_address, Data));

                Data = "";
                Temp = System.Convert.ToUInt16(_TransTime[7]);
                Data += Temp.ToString("X4");
                Temp = System.Convert.ToUInt16(_Trans_Times[7]);
                Data += Temp.ToString("X4");
                // The first failed write's result is returned, or this last write's result if
                // every earlier write succeeded.
                return KeepFirstFailure(writeResult, objMB.WriteMultiRegister(Addr.ToString("X2"), 16, TEL8_DIN_Interval_send_time_address, Data));
            }
            #endregion 
         
            #endregion
    }
    #endregion

			#region DIN_ALARM消息接口类
			/// <summary>
			/// DIN_ALARM消息接口类
			/// </summary>
			public class RegDIN_ALARM
			{
				#region 定义寄存器地址列表
				/// <summary>
				/// TEL1发送的间隔时间
				/// </summary>
				private const int TEL1_DIN_Interval_send_time_address = 240;
				/// <summary>
				/// 设置DIN触发器信息：TEL1报警短信？
				/// </summary>
				private const int TEL1_DIN_Union_ALARM_SMS_address = 242;
				/// <summary>
				/// 设置DIN触发器信息：TEL2报警短信？
				/// </summary>
				private const int TEL2_DIN_Union_ALARM_SMS_address = 246;
				/// <summary>
				/// 设置DIN触发器信息：TEL3报警短信？
				/// </summary>
				private const int TEL3_DIN_Union_ALARM_SMS_address = 250;
				/// <summary>
				/// 设置DIN触发器信息：TEL4报警短信？
				/// </summary>
				private const int TEL4_DIN_Union_ALARM_SMS_address = 254;
				/// <summary>
				/// 设置DIN触发器信息：TEL5报警短信？
				/// </summary>
				private const int TEL5_DIN_Union_ALARM_SMS_address = 258;
				/// <summary>
				/// 设置DIN触发器信息：TEL6报警短信？
				/// </summary>
				private const int TEL6_DIN_Union_ALARM_SMS_address = 262;
				/// <summary>
				/// 设置DIN触发器信息：TEL7报警短信？
				/// </summary>
				private const int TEL7_DIN_Union_ALARM_SMS_address = 266;
				/// <summary>
				/// TEL8报警短信？
				/// </summary>
				private const int TEL8_DIN_Union_ALARM_SMS_address = 270;
				/// <summary>
				/// TEL9报警短信？
				/// </summary>
				private const int TEL9_DIN_Union_ALARM_SMS_address = 274;
				/// <summary>
				/// 设置DIN触发器信息：TEL10报警短信？
				/// </summary>
				private const int TEL10_DIN_Union_ALARM_SMS_address = 278;
				#endregion

				/// <summary>
				/// _AlarmSMS[i] and _DINDialing[i] form the two-register pair for TEL i+1, which
				/// Read fills and Write sends.
				/// </summary>
				private ushort[] _TransTime;
				private ushort[] _Trans_Times;
				private ushort[] _AlarmSMS;
				private ushort[] _DINDialing;
				/// <summary>
				/// objMB and Addr are fixed by the constructor. Addr is formatted as two hex digits
				/// as the unit address in every request.
				/// </summary>
				private Modbus objMB;
				private byte Addr;

				#region 构造函数
				/// <summary>
				/// DIN_ALARM消息接口类构造函数
				/// </summary>
				/// <param name="_Addr">RTU地址</param>
				/// <param name="mb">Modbus操作类</param>
				public RegDIN_ALARM(byte _Addr, Modbus mb)
				{
					objMB = mb;
					Addr = _Addr;

					// All four arrays start as ten zeros, one per TEL slot, which Read and Write
					// index from 0 to 9.
					_TransTime	 = new ushort[10];
					_Trans_Times = new ushort[10];
					_AlarmSMS	 = new ushort[10];
					_DINDialing = new ushort[10];
				}
				#endregion

				#region 定义属性
				/// <summary>
				/// 报送间隔
				/// </summary>
				public ushort[] TransTime
				{
					get { return _TransTime; }
					set { _TransTime = value; }
				}
				/// <summary>
				/// 报送次数
				/// </summary>
				public ushort[] Trans_Times
				{
					get { return _Trans_Times; }
					set { _Trans_Times = value; }
				}
				/// <summary>
				/// 报警短信
				/// </summary>
				public ushort[] AlarmSMS
				{
					// The setter stores the caller's array itself, without a copy. Read and Write
					// index 0 to 9, so a replacement shorter than ten entries makes them throw.
					get { return _AlarmSMS; }
					set { _AlarmSMS = value; }
				}
				/// <summary>
				/// 电话拨打.
				/// </summary>
				public ushort[] DINDialing
				{
					// Like AlarmSMS, this must keep at least ten entries, because Read writes into
					// it and Write reads from it by index.
					get { return _DINDialing; }
					set { _DINDialing = value; }
				}
				#endregion

				#region 读取/设置标准的参数信息
				/// <summary>
				/// 读取Modbus寄存器中记录的DIN_ALARM信息
				/// </summary>
				/// <returns>操作返回结果</returns>
				public MODBUSRESULT Read()
				{
					string strData = "";
					// Function code 3 reads holding registers. Forty registers from 240 cover 240
					// to 279, the ten four-register TEL slots.
					MODBUSRESULT result = objMB.ReadMultiRegister(Addr.ToString("X2")
						, 3
						, TEL1_DIN_Interval_send_time_address
						, 40 //刷新尺寸
						, out strData);

					int i;
					int j;
					if (result == MODBUSRESULT.OK)
					{
						try
						{
							for (i = 0; i < 10; i++)
							{
								// Offset i*4+2 from 240 is the slot's alarm register: i=0 reads
								// 242 and i=9 reads 278, the same addresses Write uses for
								// AlarmSMS.
								_AlarmSMS[i]= System.Convert.ToUInt16(Modbus.GetRegValue(strData, i * 4 + 2, 1), 16);
							}

							for (j = 0; j < 10; j++)
							{
								// The next register, i*4+3, holds the dialing value, e.g. 243 for
								// TEL1, the second word Write sends in each pair.
								_DINDialing[j] = System.Convert.ToUInt16(Modbus.GetRegValue(strData, j * 4 + 3, 1), 16);
							}

							return MODBUSRESULT.OK;
						}
						catch
						{
							// A parse failure partway keeps the entries already stored and leaves
							// the rest as they were, so the arrays can mix new and old values.
							return MODBUSRESULT.DataFormatError;
						}
					}
					else
						return result;
				}

				/// <summary>
				/// 设置自定义的参数信息
				/// </summary>
				/// <returns>操作返回结果</returns>
				public MODBUSRESULT Write()
				{
					string Data = "";
					UInt32 Temp;

					// Each slot is sent as its own two-register write, AlarmSMS then DINDialing,
					// to 242, 246, … 278, four registers apart.
					Temp = System.Convert.ToUInt16(_AlarmSMS[0]);
					Data += Temp.ToString("X4");
					Temp = System.Convert.ToUInt16(_DINDialing[0]);
					Data += Temp.ToString("X4");

					// Only this first write starts writeResult; every later slot folds its result
					// in through KeepFirstFailure.
					MODBUSRESULT writeResult = objMB.WriteMultiRegister(Addr.ToString("X2"), 16, TEL1_DIN_Union_ALARM_SMS_address, Data);

					Data = "";
					Temp = System.Convert.ToUInt16(_AlarmSMS[1]);
					Data += Temp.ToString("X4");
					Temp = System.Convert.ToUInt16(_DINDialing[1]);
					Data += Temp.ToString("X4");

					writeResult = KeepFirstFailure(writeResult, objMB.WriteMultiRegister(Addr.ToString("X2"), 16, TEL2_DIN_Union_ALARM_SMS_address, Data));

					Data = "";
					Temp = System.Convert.ToUInt16(_AlarmSMS[2]);
					Data += Temp.ToString("X4");
					Temp = System.Convert.ToUInt16(_DINDialing[2]);
					Data += Temp.ToString("X4");

					writeResult = KeepFirstFailure(writeResult, objMB.WriteMultiRegister(Addr.ToString("X2"), 16, TEL3_DIN_Union_ALARM_SMS_address, Data));

					Data = "";
					Temp = System.Convert.ToUInt16(_AlarmSMS[3]);
					Data += Temp.ToString("X4");
					Temp = System.Convert.ToUInt16(_DINDialing[3]);
					Data += Temp.ToString("X4");

					writeResult = KeepFirstFailure(writeResult, objMB.WriteMultiRegister(Addr.ToString("X2"), 16, TEL4_DIN_Union_ALARM_SMS_address, Data));

					Data = "";
					Temp = System.Convert.ToUInt16(_AlarmSMS[4]);
					Data += Temp.ToString("X4");
					Temp = System.Convert.ToUInt16(_DINDialing[4]);
					Data += Temp.ToString("X4");
					// Slots 5 to 10 follow the same two-word pattern; the TEL address constants
					// step by 4.
					writeResult = KeepFirstFailure(writeResult, objMB.WriteMultiRegister(Addr.ToString("X2"), 16, TEL5_DIN_Union_ALARM_SMS_address, Data));

					Data = "";
					Temp = System.Convert.ToUInt16(_AlarmSMS[5]);
					Data += Temp.ToString("X4");
					Temp = System.Convert.ToUInt16(_DINDialing[5]);
					Data += Temp.ToString("X4");
					writeResult = KeepFirstFailure(writeResult, objMB.WriteMultiRegister(Addr.ToString("X2"), 16, TEL6_DIN_Union_ALARM_SMS_address, Data));

					Data = "";
					Temp = System.Convert.ToUInt16(_AlarmSMS[6]);
					Data += Temp.ToString("X4");
					Temp = System.Convert.ToUInt16(_DINDialing[6]);
					Data += Temp.ToString("X4");
					writeResult = KeepFirstFailure(writeResult, objMB.WriteMultiRegister(Addr.ToString("X2"), 16, TEL7_DIN_Union_ALARM_SMS_address, Data));

					Data = "";
					Temp = System.Convert.ToUInt16(_AlarmSMS[7]);
					Data += Temp.ToString("X4");
					Temp = System.Convert.ToUInt16(_DINDialing[7]);
					Data += Temp.ToString("X4");
					writeResult = KeepFirstFailure(writeResult, objMB.WriteMultiRegister(Addr.ToString("X2"), 16, TEL8_DIN_Union_ALARM_SMS_address, Data));

					Data = "";
					Temp = System.Convert.ToUInt16(_AlarmSMS[8]);
					Data += Temp.ToString("X4");
					Temp = System.Convert.ToUInt16(_DINDialing[8]);
					Data += Temp.ToString("X4");
					writeResult = KeepFirstFailure(writeResult, objMB.WriteMultiRegister(Addr.ToString("X2"), 16, TEL9_DIN_Union_ALARM_SMS_address, Data));

					Data = "";
					Temp = System.Convert.ToUInt16(_AlarmSMS[9]);
					Data += Temp.ToString("X4");
					Temp = System.Convert.ToUInt16(_DINDialing[9]);
					Data += Temp.ToString("X4");
					// The first failed write's result is returned, or the TEL10 write's result if
					// the earlier nine writes all succeeded.
					return KeepFirstFailure(writeResult, objMB.WriteMultiRegister(Addr.ToString("X2"), 16, TEL10_DIN_Union_ALARM_SMS_address, Data));
				}
				#endregion
			}
			#endregion

			#region AIN数据结构
			/// <summary>
			/// AIN数据层消息00处理类
			/// </summary>
			public class RegAinData
			{
				#region 定义变量

				/// <summary>
				/// AIN地址
				/// </summary>
				private const int AddAinState = 0x0000;
				/// <summary>
				/// 开始地址
				/// </summary>
				ushort[] _AIN_H_address;

				/// <summary>
				/// The H and L arrays hold the two registers of each of six inputs as Read stores
				/// them. Nothing here combines them into one value.
				/// </summary>
				ushort[] _AIN_L_address;

				ushort _Temperature;
				ushort _Humidity;
				Modbus objMB;
				byte Addr;
				#endregion

				#region 构造函数
				/// <summary>
				/// AIN数据层消息00处理类构造函数
				/// </summary>
				/// <param name="_Addr">RTU地址</param>
				/// <param name="mb">Modbus操作类</param>
				public RegAinData(byte _Addr, Modbus mb)
				{
					objMB = mb;
					Addr = _Addr;
					// Six H/L pairs are allocated. Temperature and Humidity stay 0 until a Read
					// succeeds.
					_AIN_H_address  = new ushort[6];
					_AIN_L_address = new ushort[6];
				}
				#endregion

				#region 属性
				/// <summary>
				/// _AIN_H_address
				/// </summary>
				public ushort[] AIN_H_address
				{
					get
					{
						// The getter returns the array itself, so a caller holding it sees its
						// contents change after the next successful Read.
						return _AIN_H_address;
					}
				}

				/// <summary>
				/// _AIN_L_address
				/// </summary>
				public ushort[] AIN_L_address
				{
					get
					{
						return _AIN_L_address;
					}
				}

				/// <summary>
				/// _Temperature
				/// </summary>
				public ushort Temperature
				{
					get
					{
						return _Temperature;
					}
				}

				/// <summary>
				/// _Humidity
				/// </summary>
				public ushort Humidity
				{
					get
					{
						return _Humidity;
					}
				}
				#endregion

				#region 读取/设置标准的参数信息

				/// <summary>
				/// 读取
				/// </summary>
				/// <returns>操作返回结果</returns>
				public MODBUSRESULT Read()
				{
					string strData = "";
					// Function code 4 reads input registers: 28 registers starting at 0.
					MODBUSRESULT result = objMB.ReadMultiRegister(Addr.ToString("X2")
						, 4
						, AddAinState
						, 28 //刷新尺寸
						, out strData);

					int i;
					if(result == MODBUSRESULT.OK)
					{
						try
						{
							#region 设置数据
							for (i = 0; i < 6; i++)
							{
								// Pair i uses registers 2i and 2i+1, H first; i=5 reads registers
								// 10 and 11.
								_AIN_H_address[i] = System.Convert.ToUInt16(Modbus.GetRegValue(strData, i * 2 + 0, 1), 16);

								_AIN_L_address[i] = System.Convert.ToUInt16(Modbus.GetRegValue(strData, i * 2 + 1, 1), 16);
							}

							// Temperature comes from register 24 and humidity from register 25.
							// Registers 12 to 23 fall inside the read but are not parsed here.
							_Temperature = System.Convert.ToUInt16(Modbus.GetRegValue(strData, 24, 1), 16);

							_Humidity = System.Convert.ToUInt16(Modbus.GetRegValue(strData, 25, 1), 16);

							return MODBUSRESULT.OK;
							#endregion
						}
						catch
						{
							// An exception partway leaves the pairs parsed so far updated, and
							// Temperature and Humidity keep their previous values.
							return MODBUSRESULT.DataFormatError;
						}
					}
					else
						return result;
				}
				#endregion 读取/设置标准的参数信息
			}
			#endregion AIN数据结构

			#region AINTRIGGER类
			/// <summary>
			/// AINTRIGGER类
			/// </summary>
			public partial class RegAINTRIGGER
			{
				#region 定义消息接口类需要使用的地址
				/// <summary>
				/// AIN1状态开始地址
				/// </summary>
				private const int AIN1_Status_address = 280;
				/// <summary>
				/// AIN确认报送时间开始地址
				/// </summary>
				private const int AIN1_Confirm_Alarm_Time_address = 288;
				/// <summary>
				/// AIN1名称开始地址
				/// </summary>
				private const int AIN1_NAME_address = 1584;
				/// <summary>
				/// AIN5名称开始地址
				/// </summary>
				private const int AIN5_NAME_address = 1664;
				/// <summary>
				/// 设置AIN触发器信息：TEL1发送的间隔时间
				/// </summary>
				private const int TEL1_AIN_Interval_send_time_address = 368;
				/// <summary>
				/// 设置AIN触发器信息：TEL2发送的间隔时间
				/// </summary>
				private const int TEL2_AIN_Interval_send_time_address = 372;
				/// <summary>
				/// 设置AIN触发器信息：TEL3发送的间隔时间
				/// </summary>
				private const int TEL3_AIN_Interval_send_time_address = 376;
				/// <summary>
				/// 设置AIN触发器信息：TEL4发送的间隔时间
				/// </summary>
				private const int TEL4_AIN_Interval_send_time_address = 380;
				/// <summary>
				/// 设置AIN触发器信息：TEL5发送的间隔时间
				/// </summary>
				private const int TEL5_AIN_Interval_send_time_address = 384;
				/// <summary>
				/// 设置AIN触发器信息：TEL6发送的间隔时间
				/// </summary>
				private const int TEL6_AIN_Interval_send_time_address = 388;
				/// <summary>
				/// 设置AIN触发器信息：TEL7发送的间隔时间
				/// </summary>
				private const int TEL7_AIN_Interval_send_time_address = 392;
				/// <summary>
				/// TEL8发送的间隔时间
				/// </summary>
				private const int TEL8_AIN_Interval_send_time_address = 396;
				// 自定义区
				private const int MaxAlmInfo = 0x80;
				/// <summary>
				/// AinAlmContent_address and AinRecovery_address hold the same value, 0x8C00.
				/// AinLow_address is 0x180 past it and AinHigh_address another 0x180 on; 0x180 is
				/// 384, three times MaxAlmInfo.
				/// </summary>
				private const int AinAlmContent_address = 0x8C00;
				private const int AinRecovery_address = 0x8C00;		// 表头
				private const int AinLow_address = 0x8D80;
				private const int AinHigh_address = 0x8F00;

				#endregion

				#region 定义变量
				/// <summary>
				/// Nothing here allocates these arrays; each holds whatever its setter last stored,
				/// and is null before that.
				/// </summary>
				private ushort[] _TransTime;
				private string[] _AIN_NAME_UINT16;

				private ushort[] _Trans_Times;
				private ushort[] _AIN_Status;
				private ushort[] _AIN_Confirm_Alarm_Time;
				private ushort[] _AIN_Two_intervals_Alarm_Time;
				private string[] _AIN_NAME;
				/// <summary>
				/// Each limit exists both as a uint array and as separate H and L ushort arrays.
				/// The properties store them independently, so nothing here keeps a uint entry in
				/// step with its halves.
				/// </summary>
				private uint[] _Maximum;
				private ushort[] _MaximumH;
				private ushort[] _MaximumL;
				private uint[] _MinValue;
				private ushort[] _MinValueH;
				private ushort[] _MinValueL;
				private uint[] _High_limit;
				private ushort[] _High_limitH;
				private ushort[] _High_limitL;
				private uint[] _Low_limit;
				private ushort[] _Low_limitH;
				private ushort[] _Low_limitL;
				Modbus objMB;
				byte Addr;
				private string[] _AinRecovery;
				private string[] _AinLow;
				private string[] _AinHigh;
				#endregion

				#region 定义属性
				/// <summary>
				/// Like every property here, the setter stores the reference it is given, without
				/// copying it or checking its length.
				/// </summary>
				public ushort[] TransTime
				{
					get { return _TransTime; }
					set { _TransTime=value; }
				}

				/// <summary>
				/// AIN_NAME_UINT16 and AIN_NAME are separate arrays; setting one leaves the other
				/// as it was.
				/// </summary>
				public  string[] AIN_NAME_UINT16
				{
					get { return _AIN_NAME_UINT16; }
					set { _AIN_NAME_UINT16=value; }
				}

				public ushort[] Trans_Times
				{
					get { return _Trans_Times; }
					set { _Trans_Times=value; }
				}

				public ushort[] AIN_Status
				{
					get { return _AIN_Status; }
					set { _AIN_Status = value; }
				}

				public ushort[] AIN_Confirm_Alarm_Time
				{
					get { return _AIN_Confirm_Alarm_Time; }
					set { _AIN_Confirm_Alarm_Time = value; }
				}

				public ushort[] AIN_Two_intervals_Alarm_Time
				{
					get { return _AIN_Two_intervals_Alarm_Time; }
					set { _AIN_Two_intervals_Alarm_Time = value; }
				}

				public string[] AIN_NAME
				{
					get { return _AIN_NAME; }
					set { _AIN_NAME = value; }
				}

				public uint[] Maximum
				{
					get { return _Maximum; }
					set { _Maximum = value; }
				}
				/// <summary>
				/// Setting MaximumH or MaximumL does not change Maximum, and setting Maximum does
				/// not change the halves.
				/// </summary>
				public ushort[] MaximumH
				{
					get { return _MaximumH; }
					set { _MaximumH = value; }
				}
				public ushort[] MaximumL
				{
					get { return _MaximumL; }
					set { _MaximumL = value; }
				}

				public uint[] MinValue
				{
					get { return _MinValue; }
					set { _MinValue = value; }
				}
				public ushort[] MinValueH
				{
					get { return _MinValueH; }
					set { _MinValueH = value; }
				}
				public ushort[] MinValueL
				{
					get { return _MinValueL; }
					set { _MinValueL = value; }
				}

				public uint[] High_limit
				{
					get { return _High_limit; }
					set { _High_limit = value; }
				}
				public ushort[] High_limitH
				{
					get { return _High_limitH; }
					set { _High_limitH = value; }
				}
				public ushort[] High_limitL
				{
					get { return _High_limitL; }
					set { _High_limitL = value; }
				}

				public uint[] Low_limit
				{
					get { return _Low_limit; }
					set { _Low_limit = value; }
				}
				public ushort[] Low_limitH
				{
					get { return _Low_limitH; }
					set { _Low_limitH = value; }
				}
				public ushort[] Low_limitL
				{
					get { return _Low_limitL; }
					set { _Low_limitL = value; }
				}

				/// <summary>
				/// The recovery, low and high text arrays are only stored and returned here; no
				/// method in this class sends them to the unit.
				/// </summary>
				public string[] AinRecovery
				{
					get
					{
						return _AinRecovery;
					}

					set
					{
						_AinRecovery = value;
					}
				}

				public string[] AinLow
				{
					get
					{
						return _AinLow;
					}

					set
					{
						_AinLow = value;
					}
				}

				public string[] AinHigh
				{
					get
					{
						return _AinHigh;
					}

					set
					{
						_AinHigh = value;
					}
				}
				#endregion
		}
		#endregion
  }
}
