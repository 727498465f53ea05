/*
 * Sends digital-input trigger settings to a remote device as Modbus register writes and reads a
 * similar set back into arrays. Write and Import_Write pack each numeric setting as four hex
 * digits, one 16-bit register, and send them in fixed blocks. Each text setting goes out as a
 * padded hex payload, prefixed by Modbus.LoadCustom, to register 0x1200. Write encodes .NET
 * strings itself, while Import_Write copies text that already holds hex. RegDINTRIGGER keeps the
 * Modbus object and device address from its constructor, and its Read fills its arrays from four
 * register reads in a row, stopping at the first failure. All register data travels as hex text,
 * formatted with "X4" on the way out and parsed in base 16 on the way in.
 */
using System;
using System.IO.Ports;
using System.Text;

using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace MODBUS
{
    public partial class RemoteMCU
    {
        public partial class RegDIN_TRIGGER_V30
        {
            /// <summary>
            /// Each debounce value lands in the register of its own name: DIN2_Debounce in
            /// DIN2_Debounce_address, and so on.
            /// </summary>
            public ushort DIN2_Debounce { get; set; }
            public ushort DIN3_Debounce { get; set; }
            public ushort DIN4_Debounce { get; set; }

            /// <summary>
            /// Sends every setting in a fixed order of separate writes and returns only the result
            /// of the last one, the TEL4 timing write. The results of earlier writes, including the
            /// ones stored in R, are overwritten or dropped, so the return value reports only that
            /// final write.
            /// </summary>
            public MODBUSRESULT Write()
            {
                String s = "";
                UInt16 k;
                String output;
                byte[] byInfo;

                MODBUSRESULT R = MODBUSRESULT.UnknownError;

                // Each value becomes exactly four hex digits, so a status of 1 adds "0001". This
                // block holds 4 + 4 + 8 + 8 = 24 registers, written in this order from
                // DIN1_Status_address.
                for (int i = 0; i < 4; i++)
                {
                    k = Convert.ToUInt16(_DIN_Status[i]);
                    s += k.ToString("X4");
                }

                for (int i = 0; i < 4; i++)
                {
                    k = Convert.ToUInt16(_DIN_Confirm_Alarm_Time[i]);
                    s += k.ToString("X4");
                }
                for (int i = 0; i < 8; i++)
                {
                    k = Convert.ToUInt16(_DIN_Two_intervals_Alarm_Time[i]);
                    s += k.ToString("X4");
                }
                for (int i = 0; i < 8; i++)
                {
                    k = Convert.ToUInt16(_DIN_Counter1[i]);
                    s += k.ToString("X4");
                }

                objMB.WriteMultiRegister(Addr.ToString("X2"), DIN_current_value, DIN1_Status_address, s);

                // Six zero registers, 24 hex characters, are written at register 474. Import_Write
                // does not send this block.
                s = "";
                for (int i = 0; i < 6; i++)
                {
                    s += "0000";
                }

                objMB.WriteMultiRegister(Addr.ToString("X2"), DIN_current_value, 474, s);

                output = "";
                int BytesTotal = 0;

                s = "";

                // Counters 2, 3 and 4 give six registers each, 18 in all, written as one block
                // from DIN2_Counter_Starting_valueH_address.
                for (int i = 0; i < 6; i++)
                {
                    k = Convert.ToUInt16(_DIN_Counter2[i]);
                    s += k.ToString("X4");
                }
                for (int i = 0; i < 6; i++)
                {
                    k = Convert.ToUInt16(_DIN_Counter3[i]);
                    s += k.ToString("X4");
                }
                for (int i = 0; i < 6; i++)
                {
                    k = Convert.ToUInt16(_DIN_Counter4[i]);
                    s += k.ToString("X4");
                }
                objMB.WriteMultiRegister(Addr.ToString("X2"), DIN_current_value, DIN2_Counter_Starting_valueH_address, s);


                // For each of the four inputs, three texts go out in separate writes: recovery,
                // alarm and change. Their slots sit back to back, each MaxAlmInfo long, at
                // DinAlmContent_address + (i*3 + slot)*MaxAlmInfo. For example, input index 1's
                // alarm text (slot 1) lands at DinAlmContent_address + 4*MaxAlmInfo.
                for (int i = 0; i < 4; i++)
                {
                    s = "";
                    BytesTotal = 0;
                    // A null or empty text sends padding only. Otherwise Encoding.Unicode yields
                    // two little-endian bytes per UTF-16 unit, so "AB" gives 41 00 42 00, the hex
                    // "41004200", with BytesTotal 4. The cap keeps at most 256 bytes, which is 128
                    // units.
                    if (!String.IsNullOrEmpty(_DinRecovery[i]))
                    {
                        byInfo = System.Text.Encoding.Unicode.GetBytes(_DinRecovery[i]);
                        BytesTotal = byInfo.Length;
                        if (BytesTotal > 256) BytesTotal = 256;
                        for (int j = 0; j < BytesTotal; j++)
                        {
                            s += byInfo[j].ToString("X2");
                        }
                    }

                    // Padding adds one zero byte per pass from BytesTotal up to MaxAlmInfo, so a
                    // shorter text is filled out to MaxAlmInfo bytes. When BytesTotal is already
                    // MaxAlmInfo or more, nothing is added.
                    for (int j = BytesTotal; j < MaxAlmInfo; j++)
                        s += "00";

                    // The text LoadCustom builds from 0x8200, the slot offset and MaxAlmInfo is
                    // inserted ahead of the data. Every text block goes to the same register
                    // 0x1200, so only this prefix tells the slots apart.
                    output = Modbus.LoadCustom(0x8200, (uint)(DinAlmContent_address + i * 3 * MaxAlmInfo), MaxAlmInfo);
                    s = s.Insert(0, output);
                    R = objMB.WriteMultiRegister(Addr.ToString("X2"), DIN_current_value, 0x1200, s);

                    // The alarm text takes slot 1 of the input's three and goes through the same
                    // encode, cap and pad steps as the recovery text.
                    s = "";
                    BytesTotal = 0;
                    if (!String.IsNullOrEmpty(_DinAlarm[i]))
                    {
                        byInfo = System.Text.Encoding.Unicode.GetBytes(_DinAlarm[i]);
                        BytesTotal = byInfo.Length;
                        if (BytesTotal > 256) BytesTotal = 256;
                        for (int j = 0; j < BytesTotal; j++)
                        {
                            s += byInfo[j].ToString("X2");
                        }
                    }
                    for (int j = BytesTotal; j < MaxAlmInfo; j++)
                        s += "00";
                    output = Modbus.LoadCustom(0x8200, (uint)(DinAlmContent_address + (i * 3 + 1) * MaxAlmInfo), MaxAlmInfo);
                    s = s.Insert(0, output);
                    R = objMB.WriteMultiRegister(Addr.ToString("X2"), DIN_current_value, 0x1200, s);

                    // The change text takes slot 2, the last of the three, so the next input's
                    // recovery text starts 3*MaxAlmInfo further on.
                    s = "";
                    BytesTotal = 0;
                    if (!String.IsNullOrEmpty(_DinChange[i]))
                    {
                        byInfo = System.Text.Encoding.Unicode.GetBytes(_DinChange[i]);
                        BytesTotal = byInfo.Length;
                        if (BytesTotal > 256) BytesTotal = 256;
                        for (int j = 0; j < BytesTotal; j++)
                        {
                            s += byInfo[j].ToString("X2");
                        }
                    }
                    for (int j = BytesTotal; j < MaxAlmInfo; j++)
                        s += "00";

                    output = Modbus.LoadCustom(0x8200, (uint)(DinAlmContent_address + (i * 3 + 2) * MaxAlmInfo), MaxAlmInfo);
                    s = s.Insert(0, output);
                    R = objMB.WriteMultiRegister(Addr.ToString("X2"), DIN_current_value, 0x1200, s);
                }


                // The interval and total texts use the same encoding but fixed offsets. Intervals
                // for inputs 1 to 4 go to 243712, 243968, 244224 and 244480. Totals go to
                // DinTotalAddr_DIN0, 244096, 244352 and 244608. Consecutive intervals, and the
                // literal totals, are 256 apart.
                s = "";
                BytesTotal = 0;
                if (!String.IsNullOrEmpty(_DinInterval1))
                {
                    byInfo = System.Text.Encoding.Unicode.GetBytes(_DinInterval1);
                    BytesTotal = byInfo.Length;
                    if (BytesTotal > 256) BytesTotal = 256;
                    for (int j = 0; j < BytesTotal; j++)
                    {
                        s += byInfo[j].ToString("X2");
                    }
                }
                for (int j = BytesTotal; j < MaxAlmInfo; j++)
                    s += "00";

                output = Modbus.LoadCustom(0x8200, (uint)(243712), MaxAlmInfo);
                s = s.Insert(0, output);
                objMB.WriteMultiRegister(Addr.ToString("X2"), DIN_current_value, 0x1200, s);


                s = "";
                BytesTotal = 0;
                if (!String.IsNullOrEmpty(_DinTotal1))
                {
                    byInfo = System.Text.Encoding.Unicode.GetBytes(_DinTotal1);
                    BytesTotal = byInfo.Length;
                    if (BytesTotal > 256) BytesTotal = 256;
                    for (int j = 0; j < BytesTotal; j++)
                    {
                        s += byInfo[j].ToString("X2");
                    }
                }
                for (int j = BytesTotal; j < MaxAlmInfo; j++)
                    s += "00";


                output = Modbus.LoadCustom(0x8200, (uint)(DinTotalAddr_DIN0), MaxAlmInfo);
                s = s.Insert(0, output);
                objMB.WriteMultiRegister(Addr.ToString("X2"), DIN_current_value, 0x1200, s);

                s = "";
                BytesTotal = 0;
                if (!String.IsNullOrEmpty(_DinInterval2))
                {
                    byInfo = System.Text.Encoding.Unicode.GetBytes(_DinInterval2);
                    BytesTotal = byInfo.Length;
                    if (BytesTotal > 256) BytesTotal = 256;
                    for (int j = 0; j < BytesTotal; j++)
                    {
                        s += byInfo[j].ToString("X2");
                    }
                }
                for (int j = BytesTotal; j < MaxAlmInfo; j++)
                    s += "00";
                output = Modbus.LoadCustom(0x8200, (uint)(243968), MaxAlmInfo);
                s = s.Insert(0, output);
                objMB.WriteMultiRegister(Addr.ToString("X2"), DIN_current_value, 0x1200, s);

                s = "";
                BytesTotal = 0;
                if (!String.IsNullOrEmpty(_DinTotal2))
                {
                    byInfo = System.Text.Encoding.Unicode.GetBytes(_DinTotal2);
                    BytesTotal = byInfo.Length;
                    if (BytesTotal > 256) BytesTotal = 256;
                    for (int j = 0; j < BytesTotal; j++)
                    {
                        s += byInfo[j].ToString("X2");
                    }
                }
                for (int j = BytesTotal; j < MaxAlmInfo; j++)
                    s += "00";
                output = Modbus.LoadCustom(0x8200, (uint)(244096), MaxAlmInfo);
                s = s.Insert(0, output);
                objMB.WriteMultiRegister(Addr.ToString("X2"), DIN_current_value, 0x1200, s);

                s = "";
                BytesTotal = 0;
                if (!String.IsNullOrEmpty(_DinInterval3))
                {
                    byInfo = System.Text.Encoding.Unicode.GetBytes(_DinInterval3);
                    BytesTotal = byInfo.Length;
                    if (BytesTotal > 256) BytesTotal = 256;
                    for (int j = 0; j < BytesTotal; j++)
                    {
                        s += byInfo[j].ToString("X2");
                    }
                }
                for (int j = BytesTotal; j < MaxAlmInfo; j++)
                    s += "00";
                output = Modbus.LoadCustom(0x8200, (uint)(244224), MaxAlmInfo);
                s = s.Insert(0, output);
                objMB.WriteMultiRegister(Addr.ToString("X2"), DIN_current_value, 0x1200, s);

                s = "";
                BytesTotal = 0;
                if (!String.IsNullOrEmpty(_DinTotal3))
                {
                    byInfo = System.Text.Encoding.Unicode.GetBytes(_DinTotal3);
                    BytesTotal = byInfo.Length;
                    if (BytesTotal > 256) BytesTotal = 256;
                    for (int j = 0; j < BytesTotal; j++)
                    {
                        s += byInfo[j].ToString("X2");
                    }
                }
                for (int j = BytesTotal; j < MaxAlmInfo; j++)
                    s += "00";
                output = Modbus.LoadCustom(0x8200, (uint)(244352), MaxAlmInfo);
                s = s.Insert(0, output);
                objMB.WriteMultiRegister(Addr.ToString("X2"), DIN_current_value, 0x1200, s);

                s = "";
                BytesTotal = 0;
                if (!String.IsNullOrEmpty(_DinInterval4))
                {
                    byInfo = System.Text.Encoding.Unicode.GetBytes(_DinInterval4);
                    BytesTotal = byInfo.Length;
                    if (BytesTotal > 256) BytesTotal = 256;
                    for (int j = 0; j < BytesTotal; j++)
                    {
                        s += byInfo[j].ToString("X2");
                    }
                }
                for (int j = BytesTotal; j < MaxAlmInfo; j++)
                    s += "00";
                output = Modbus.LoadCustom(0x8200, (uint)(244480), MaxAlmInfo);
                s = s.Insert(0, output);
                objMB.WriteMultiRegister(Addr.ToString("X2"), DIN_current_value, 0x1200, s);

                s = "";
                BytesTotal = 0;
                if (!String.IsNullOrEmpty(_DinTotal4))
                {
                    byInfo = System.Text.Encoding.Unicode.GetBytes(_DinTotal4);
                    BytesTotal = byInfo.Length;
                    if (BytesTotal > 256) BytesTotal = 256;
                    for (int j = 0; j < BytesTotal; j++)
                    {
                        s += byInfo[j].ToString("X2");
                    }
                }
                for (int j = BytesTotal; j < MaxAlmInfo; j++)
                    s += "00";
                output = Modbus.LoadCustom(0x8200, (uint)(244608), MaxAlmInfo);
                s = s.Insert(0, output);
                objMB.WriteMultiRegister(Addr.ToString("X2"), DIN_current_value, 0x1200, s);

                // Each debounce value is one register, so 50 becomes "0032".
                s = "";
                k = Convert.ToUInt16(DIN2_Debounce);
                s += k.ToString("X4");
                objMB.WriteMultiRegister(Addr.ToString("X2"), DIN_current_value, DIN2_Debounce_address, s);

                s = "";
                k = Convert.ToUInt16(DIN3_Debounce);
                s += k.ToString("X4");
                objMB.WriteMultiRegister(Addr.ToString("X2"), DIN_current_value, DIN3_Debounce_address, s);

                s = "";
                k = Convert.ToUInt16(DIN4_Debounce);
                s += k.ToString("X4");
                objMB.WriteMultiRegister(Addr.ToString("X2"), DIN_current_value, DIN4_Debounce_address, s);

                // Each TEL slot takes two registers, the TransTime entry and then the Trans_Times
                // entry, so values 10 and 3 give "000A0003". Only entries 0 to 3 are sent.
                s = "";
                k = Convert.ToUInt16(_TransTime[0]);
                s += k.ToString("X4");
                k = Convert.ToUInt16(_Trans_Times[0]);
                s += k.ToString("X4");
                objMB.WriteMultiRegister(Addr.ToString("X2"), DIN_current_value, TEL1_DIN_Interval_send_time_address, s);


                s = "";
                k = Convert.ToUInt16(_TransTime[1]);
                s += k.ToString("X4");
                k = Convert.ToUInt16(_Trans_Times[1]);
                s += k.ToString("X4");
                objMB.WriteMultiRegister(Addr.ToString("X2"), DIN_current_value, TEL2_DIN_Interval_send_time_address, s);

                s = "";
                k = Convert.ToUInt16(_TransTime[2]);
                s += k.ToString("X4");
                k = Convert.ToUInt16(_Trans_Times[2]);
                s += k.ToString("X4");
                objMB.WriteMultiRegister(Addr.ToString("X2"), DIN_current_value, TEL3_DIN_Interval_send_time_address, s);

                s = "";
                k = Convert.ToUInt16(_TransTime[3]);
                s += k.ToString("X4");
                k = Convert.ToUInt16(_Trans_Times[3]);
                s += k.ToString("X4");
                return objMB.WriteMultiRegister(Addr.ToString("X2"), DIN_current_value, TEL4_DIN_Interval_send_time_address, s);
            }

            /// <summary>
            /// Sends the same kinds of settings as Write, but its texts come from the _ushort
            /// arrays, which already hold hex, so each character is copied as is rather than
            /// encoded. It skips the zero registers at 474 and sends timing before counters. Like
            /// Write, it returns only the result of its last write, here the debounce block.
            /// </summary>
            public MODBUSRESULT Import_Write()
            {
                String s = "";
                UInt16 k;
                String output;
                int BytesTotal;
                MODBUSRESULT R = MODBUSRESULT.UnknownError;
                // This is the same 24-register block as in Write, built and sent the same way.
                for (int i = 0; i < 4; i++)
                {
                    k = Convert.ToUInt16(_DIN_Status[i]);
                    s += k.ToString("X4");
                }
                for (int i = 0; i < 4; i++)
                {
                    k = Convert.ToUInt16(_DIN_Confirm_Alarm_Time[i]);
                    s += k.ToString("X4");
                }
                for (int i = 0; i < 8; i++)
                {
                    k = Convert.ToUInt16(_DIN_Two_intervals_Alarm_Time[i]);
                    s += k.ToString("X4");
                }
                for (int i = 0; i < 8; i++)
                {
                    k = Convert.ToUInt16(_DIN_Counter1[i]);
                    s += k.ToString("X4");
                }
                objMB.WriteMultiRegister(Addr.ToString("X2"), DIN_current_value, DIN1_Status_address, s);

                output = "";
                BytesTotal = 0;

                // BytesTotal here counts characters of the hex string, not bytes. The 256 cap uses
                // that character count, and the padding loop below halves it to get bytes.
                for (int i = 0; i < 4; i++)
                {
                    s = "";
                    BytesTotal = 0;

                    // For example, "41004200" has 8 characters, so BytesTotal is 8 and padding
                    // starts at byte 4. The 256-character cap keeps at most 128 bytes, half of
                    // Write's 256-byte cap.
                    if (!String.IsNullOrEmpty(_DinRecovery_ushort[i]))
                    {
                        BytesTotal = _DinRecovery_ushort[i].Length;
                        if (BytesTotal > 256) BytesTotal = 256;
                        for (int j = 0; j < BytesTotal; j++)
                        {
                            s = s + _DinRecovery_ushort[i][j];
                        }
                    }
                    for (int j = BytesTotal / 2; j < MaxAlmInfo; j++)
                        s += "00";


                    // The slot layout and LoadCustom prefix match Write: i*3 for recovery, i*3+1
                    // for alarm and i*3+2 for change, all sent to register 0x1200.
                    output = Modbus.LoadCustom(0x8200, (uint)(DinAlmContent_address + i * 3 * MaxAlmInfo), MaxAlmInfo);
                    s = s.Insert(0, output);
                    R = objMB.WriteMultiRegister(Addr.ToString("X2"), DIN_current_value, 0x1200, s);


                    s = "";
                    BytesTotal = 0;
                    if (!String.IsNullOrEmpty(_DinAlarm_ushort[i]))
                    {
                        BytesTotal = _DinAlarm_ushort[i].Length;
                        if (BytesTotal > 256) BytesTotal = 256;
                        for (int j = 0; j < BytesTotal; j++)
                        {
                            s = s + _DinAlarm_ushort[i][j];
                        }
                    }
                    for (int j = BytesTotal / 2; j < MaxAlmInfo; j++)
                        s += "00";

                    output = Modbus.LoadCustom(0x8200, (uint)(DinAlmContent_address + (i * 3 + 1) * MaxAlmInfo), MaxAlmInfo);
                    s = s.Insert(0, output);
                    R = objMB.WriteMultiRegister(Addr.ToString("X2"), DIN_current_value, 0x1200, s);

                    s = "";
                    BytesTotal = 0;
                    if (!String.IsNullOrEmpty(_DinChange_ushort[i]))
                    {
                        BytesTotal = _DinChange_ushort[i].Length;
                        if (BytesTotal > 256) BytesTotal = 256;
                        for (int j = 0; j < BytesTotal; j++)
                        {
                            s = s + _DinChange_ushort[i][j];
                        }
                    }
                    for (int j = BytesTotal / 2; j < MaxAlmInfo; j++)
                        s += "00";

                    output = Modbus.LoadCustom(0x8200, (uint)(DinAlmContent_address + (i * 3 + 2) * MaxAlmInfo), MaxAlmInfo);
                    s = s.Insert(0, output);
                    R = objMB.WriteMultiRegister(Addr.ToString("X2"), DIN_current_value, 0x1200, s);
                }

                // Interval texts go to 243712 + 2*i*MaxAlmInfo. Write uses literals 256 apart for
                // these, so the two methods reach the same offsets only when 2*MaxAlmInfo equals
                // 256.
                for (int i = 0; i < 4; i++)
                {
                    s = "";
                    BytesTotal = 0;
                    if (!String.IsNullOrEmpty(_DinInterval_ushort[i]))
                    {
                        BytesTotal = _DinInterval_ushort[i].Length;
                        if (BytesTotal > 256) BytesTotal = 256;
                        for (int j = 0; j < BytesTotal; j++)
                        {
                            s = s + _DinInterval_ushort[i][j];
                        }
                    }
                    for (int j = BytesTotal / 2; j < MaxAlmInfo; j++)
                        s += "00";

                    output = Modbus.LoadCustom(0x8200, (uint)(243712 + 2 * i * MaxAlmInfo), MaxAlmInfo);
                    s = s.Insert(0, output);
                    objMB.WriteMultiRegister(Addr.ToString("X2"), DIN_current_value, 0x1200, s);
                }


                // Totals use the same 2*MaxAlmInfo stride from DinTotalAddr_DIN0. They match
                // Write's literals 244096, 244352 and 244608 only if DinTotalAddr_DIN0 +
                // 2*MaxAlmInfo is 244096 and the stride is 256.
                for (int i = 0; i < 4; i++)
                {
                    s = "";
                    BytesTotal = 0;
                    if (!String.IsNullOrEmpty(_DinTotal_ushort[i]))
                    {
                        BytesTotal = _DinTotal_ushort[i].Length;
                        if (BytesTotal > 256) BytesTotal = 256;
                        for (int j = 0; j < BytesTotal; j++)
                        {
                            s = s + _DinTotal_ushort[i][j];
                        }
                    }
                    for (int j = BytesTotal / 2; j < MaxAlmInfo; j++)
                        s += "00";

                    output = Modbus.LoadCustom(0x8200, (uint)(DinTotalAddr_DIN0 + 2 * i * MaxAlmInfo), MaxAlmInfo);
                    s = s.Insert(0, output);
                    objMB.WriteMultiRegister(Addr.ToString("X2"), DIN_current_value, 0x1200, s);
                }

                // Each timing pair goes out exactly as in Write, two registers per TEL address.
                s = "";
                k = Convert.ToUInt16(_TransTime[0]);
                s += k.ToString("X4");
                k = Convert.ToUInt16(_Trans_Times[0]);
                s += k.ToString("X4");
                objMB.WriteMultiRegister(Addr.ToString("X2"), DIN_current_value, TEL1_DIN_Interval_send_time_address, s);

                s = "";
                k = Convert.ToUInt16(_TransTime[1]);
                s += k.ToString("X4");
                k = Convert.ToUInt16(_Trans_Times[1]);
                s += k.ToString("X4");
                objMB.WriteMultiRegister(Addr.ToString("X2"), DIN_current_value, TEL2_DIN_Interval_send_time_address, s);

                s = "";
                k = Convert.ToUInt16(_TransTime[2]);
                s += k.ToString("X4");
                k = Convert.ToUInt16(_Trans_Times[2]);
                s += k.ToString("X4");
                objMB.WriteMultiRegister(Addr.ToString("X2"), DIN_current_value, TEL3_DIN_Interval_send_time_address, s);

                s = "";
                k = Convert.ToUInt16(_TransTime[3]);
                s += k.ToString("X4");
                k = Convert.ToUInt16(_Trans_Times[3]);
                s += k.ToString("X4");
                objMB.WriteMultiRegister(Addr.ToString("X2"), DIN_current_value, TEL4_DIN_Interval_send_time_address, s);

                /*保存计数值*/
                s = "";
                // The same 18 counter registers as in Write are sent here after the timing writes,
                // where Write sends them before any text.
                for (int i = 0; i < 6; i++)
                {
                    k = Convert.ToUInt16(_DIN_Counter2[i]);
                    s += k.ToString("X4");
                }
                for (int i = 0; i < 6; i++)
                {
                    k = Convert.ToUInt16(_DIN_Counter3[i]);
                    s += k.ToString("X4");
                }
                for (int i = 0; i < 6; i++)
                {
                    k = Convert.ToUInt16(_DIN_Counter4[i]);
                    s += k.ToString("X4");
                }



                objMB.WriteMultiRegister(Addr.ToString("X2"), DIN_current_value, DIN2_Counter_Starting_valueH_address, s);


                /*保存Debounce*/
                s = "";
                // The three debounce registers go out in a single three-register write from
                // DIN2_Debounce_address, unlike Write, which sends three separate writes to three
                // named addresses.
                s += DIN2_Debounce.ToString("X4");
                s += DIN3_Debounce.ToString("X4");
                s += DIN4_Debounce.ToString("X4");
                return objMB.WriteMultiRegister(Addr.ToString("X2"), DIN_current_value, DIN2_Debounce_address, s);
            }
        }
        public partial class RegDINTRIGGER
        {
            /// <summary>
            /// Read fills _TransTime and _Trans_Times at indices 0 to 3, one entry per TEL block
            /// starting at register 400.
            /// </summary>
            ushort[] _TransTime;
            ushort[] _DIN_current;
            ushort[] _Trans_Times;
            /// <summary>
            /// These arrays hold 8 entries each. Read fills only indices 0 to 3 of status, confirm
            /// time and two-interval time, and indices 0 to 7 of the counter array.
            /// </summary>
            ushort[] _DIN_Status;
            ushort[] _DIN_Confirm_Alarm_Time;
            ushort[] _DIN_Two_intervals_Alarm_Time;
            ushort[] _DIN_Counter;
            /// <summary>
            /// Read gives _DIN_NAME one 20-character name at each of indices 0 to 3.
            /// </summary>
            string[] _DIN_NAME;
            string[] _DIN_NAME_UIMT16;

            const int DIN1_Status_address = 368;
            const int DIN1_NAME_address = 1632;
            const int DIN5_NAME_address = 4688;
            /// <summary>
            /// Each TEL block starts 4 registers after the one before. Read relies on this when it
            /// parses the 16 registers from TEL1 with a stride of i*4.
            /// </summary>
            const int TEL1_DIN_Interval_send_time_address = 400;
            const int TEL2_DIN_Interval_send_time_address = 404;
            const int TEL3_DIN_Interval_send_time_address = 408;
            const int TEL4_DIN_Interval_send_time_address = 412;

            /// <summary>
            /// The value 16 serves several roles in this class. It is the radix for parsing hex
            /// register text, the register count of the TEL read, the offset of the counters in the
            /// status block, and the start register of the input-register read.
            /// </summary>
            const int DIN_current_value = 16;



            public ushort[] TransTime
            {
                get
                {
                    return _TransTime;
                }
                set 
                {
                    _TransTime = value;
                }
            }

            public ushort[] DIN_current
            {
                get
                {
                    return _DIN_current;
                }
                set
                {
                    _DIN_current= value;
                }
            }

            public ushort[] Trans_Times
            {
                get
                {
                    return _Trans_Times;
                }
                set
                {
                    _Trans_Times = value;
                }
            }

            public ushort[] DIN_Status
            {
                get
                {
                    return _DIN_Status;
                }
                set
                {
                    _DIN_Status = value;
                }
            }

            public ushort[] DIN_Confirm_Alarm_Time
            {
                get
                {
                    return _DIN_Confirm_Alarm_Time;
                }
                set
                {
                    _DIN_Confirm_Alarm_Time = value;
                }
            }

            public ushort[] DIN_Two_intervals_Alarm_Time
            {
                get
                {
                    return _DIN_Two_intervals_Alarm_Time;
                }
                set
                {
                    _DIN_Two_intervals_Alarm_Time = value;
                }
            }

            public ushort[] DIN_Counter
            {
                get
                {
                    return _DIN_Counter;
                }
                set
                {
                    _DIN_Counter = value;
                }
            }

            public string[] DIN_NAME
            {
                get
                {
                    return _DIN_NAME;
                }
                set
                {
                    _DIN_NAME = value;
                }
            }


            public string[] DIN_NAME_UIMT16
            {
                get
                {
                    return _DIN_NAME_UIMT16;
                }
                set
                {
                    _DIN_NAME_UIMT16 = value;
                }
            }
            Modbus objMB;
            byte Addr;

            /// <summary>
            /// Stores the Modbus object and device address that Read uses, and allocates the arrays
            /// at the sizes Read indexes into: 8 for most, 4 for _DIN_current. If a caller replaces
            /// an array through its property with a null or shorter one, Read throws inside its try
            /// and returns DataFormatError.
            /// </summary>
            public RegDINTRIGGER(byte _Addr, Modbus mb)
            {
                objMB = mb;
                Addr = _Addr;
                _DIN_Status = new ushort[8];
                _DIN_Confirm_Alarm_Time = new ushort[8];
                _DIN_Two_intervals_Alarm_Time = new ushort[8];
                _DIN_Counter = new ushort[8];
                _DIN_NAME = new string[8];
                _TransTime = new ushort[8];
                _Trans_Times = new ushort[8];
                _DIN_current= new ushort[4];
                _DIN_NAME_UIMT16 = new string[8];
            }

            /// <summary>
            /// Runs four reads in order and parses each one before starting the next. A failed read
            /// returns its own result at once, and any parse exception returns DataFormatError.
            /// Arrays filled by earlier steps keep their new values while later ones keep their old
            /// ones. OK comes back only after the last read parses.
            /// </summary>
            public MODBUSRESULT Read()
            {
                String result ="";
                // Function code 3 reads holding registers, here 64 (8*8) of them from register
                // 368. The device address is sent as two hex digits, so device 1 becomes "01".
                MODBUSRESULT r = objMB.ReadMultiRegister(Addr.ToString("X2"), 3, DIN1_Status_address,8 * 8 , out result);

                if (r == MODBUSRESULT.OK)
                {
                    try
                    {
                        // Registers 0 to 3 hold status, 4 to 7 confirm time and 8 to 11
                        // two-interval time, one each for inputs 1 to 4. Base-16 parsing turns
                        // "00FF" into 255, and bad hex throws into the catch.
                        for (int i = 0; i < 4; i++)
                        {
                            _DIN_Status[i] = Convert.ToUInt16(Modbus.GetRegValue(result, i, 1), DIN_current_value);
                            _DIN_Confirm_Alarm_Time[i] = Convert.ToUInt16(Modbus.GetRegValue(result, i + 4, 1), DIN_current_value);
                            _DIN_Two_intervals_Alarm_Time[i] = Convert.ToUInt16(Modbus.GetRegValue(result, i + 8, 1), DIN_current_value);
                        }
                        // The eight counter registers sit at offsets 16 to 23 of the block.
                        // Offsets 12 to 15 and 24 to 63 are read but not parsed.
                        for (int i = 0; i < 8; i++)
                        {
                            _DIN_Counter[i] = Convert.ToUInt16(Modbus.GetRegValue(result, i + DIN_current_value, 1), DIN_current_value);
                        }
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                    return r;


                result = "";
                // This reads 80 registers (8*10) from register 1632 as names of 20 registers each,
                // and only the first four names are parsed.
                r = objMB.ReadMultiRegister(Addr.ToString("X2"), 3, DIN1_NAME_address, 8 * 10, out result);
                if (r == MODBUSRESULT.OK)
                {
                    string NAME;
                    try
                    {
                        for (int i = 0; i < 4; i++)
                        {
                            NAME = "";
                            // Each register becomes one UTF-16 character, so 0x0041 gives 'A'.
                            // Zero registers become '\0' characters that stay in the name, so
                            // every parsed name is exactly 20 characters long.
                            for (int j = 0; j < 20; j++)
                            {
                                NAME = NAME + Convert.ToChar(Convert.ToUInt16(Modbus.GetRegValue(result, i * 20 + j, 1), DIN_current_value));
                            }
                            _DIN_NAME[i] = NAME;
                        }

                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                    return r;

                result = "";
                // This reads 16 registers from register 400, four per TEL block. The first of each
                // four goes to _TransTime and the second to _Trans_Times; the third and fourth are
                // not parsed.
                r = objMB.ReadMultiRegister(Addr.ToString("X2"), 3, TEL1_DIN_Interval_send_time_address, DIN_current_value, out result);
                if (r == MODBUSRESULT.OK)
                {
                    try
                    {
                        for (int i = 0; i < 4; i++)
                        {
                            _TransTime[i] = Convert.ToUInt16(Modbus.GetRegValue(result, i * 4, 1), DIN_current_value);

                        }
                        for (int i = 0; i < 4; i++)
                        {
                            _Trans_Times[i] = Convert.ToUInt16(Modbus.GetRegValue(result, i * 4 + 1, 1), DIN_current_value);
                        }

                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                    return r;

                result = "";
                // Function code 4 reads input registers rather than holding registers: 4 of them
                // from register 16, stored in _DIN_current indices 0 to 3.
                r = objMB.ReadMultiRegister(Addr.ToString("X2"), 4, DIN_current_value, 4, out result);
                if (r == MODBUSRESULT.OK)
                {
                    try
                    {
                        for (int i = 0; i < 4; i++)
                        {
                            _DIN_current[i] = Convert.ToUInt16(Modbus.GetRegValue(result, i, 1), DIN_current_value);

                        }


                        return MODBUSRESULT.OK;
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                    return r;


            }

          
        }

       

       
    }
}
