/*
 * Checks the register groups of RemoteMCU against the device reached through Device.Port. Each
 * check does one of three things: writes a group through one RemoteMCU and reads it back through a
 * new one; preloads registers with Device.SetValues and checks what a read decodes; or drives a
 * command and then reads the raw register with the Modbus helpers below. The device keeps its
 * registers between tests, so any test that changes how the device behaves resets that change
 * afterwards. Several tests first set a register to a different value so that a later match can
 * only come from the code under test.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using Xunit;

namespace MelroVo.Tests
{
    /// <summary>
    /// The register library's jobs against the device stand-in: a group written through one
    /// RemoteMCU reads back the same through a fresh one; read-only groups decode values
    /// preloaded into the stand-in.
    /// </summary>
    public class LibraryTests
    {
        /// <summary>
        /// Shorthand for the success result that almost every call below is checked against.
        /// </summary>
        const MODBUSRESULT OK = MODBUSRESULT.OK;

        // ---- helpers ----

        static Modbus Link()
        {
            // Builds a new link on each call, so the helpers share no Modbus object; Flash keeps
            // one link for its write-then-read pair.
            return new Modbus(Device.Port, 19200, Parity.None, 3000);
        }

        /// <summary>
        /// Reads one holding register of slave "01" with function 3 and returns its raw value,
        /// bypassing every register group.
        /// </summary>
        static ushort Holding(int reg)
        {
            string data;
            Assert.Equal(OK, Link().ReadMultiRegister("01", 3, reg, 1, out data));
            // GetRegValue's text is parsed as base 16, so a register holding 1 comes back as 1.
            return Convert.ToUInt16(Modbus.GetRegValue(data, 0, 1), 16);
        }

        /// <summary>
        /// Writes one holding register with function 16 and asserts that the write succeeded.
        /// </summary>
        static void SetHolding(int reg, int value)
        {
            // The value is sent as four hex digits, so 1 goes out as "0001" and 0x2B4 as "02B4".
            Assert.Equal(OK, Link().WriteMultiRegister("01", 16, reg, value.ToString("X4")));
        }

        /// <summary>len bytes of the stand-in's flash, read through the 0x1200/0x1204 window.</summary>
        static byte[] Flash(uint addr, int len)
        {
            // Collects the bytes from every window read in order, so the result has exactly len
            // bytes.
            List<byte> bytes = new List<byte>();
            // Moves in steps of at most 128 bytes; a 300-byte read takes windows of 128, 128 and
            // 44 bytes at addr, addr+128 and addr+256.
            for (int at = 0; at < len; at += 128)
            {
                int n = Math.Min(128, len - at);
                string data;
                Modbus mb = Link();
                // The request is "8300", then the 8-hex-digit start address, then the 4-hex-digit
                // byte count; for addr 0xE000 and at 128 that is "8300" + "0000E080" + "0080".
                Assert.Equal(OK, mb.WriteMultiRegister("01", 16, 0x1200, "8300" + (addr + (uint)at).ToString("X8") + n.ToString("X4")));
                // Registers hold two bytes each, so the count rounds up: 44 bytes need 22
                // registers and a 10-byte key needs 5.
                Assert.Equal(OK, mb.ReadMultiRegister("01", 3, 0x1204, (n + 1) / 2, out data));
                // Only the first n bytes are kept, which drops the spare byte of an odd-length
                // window.
                for (int i = 0; i < n; i++)
                    bytes.Add(Convert.ToByte(Modbus.GetByteValue(data, i, 1), 16));
            }
            return bytes.ToArray();
        }

        /// <summary>Text fields come back padded with '\0' to their slot.</summary>
        static string Text(string s)
        {
            // Only trailing '\0' characters are removed; a text that fills its whole slot comes
            // back unchanged.
            return s.TrimEnd('\0');
        }

        /// <summary>Text as the export form: one register (four hex digits) a character, zero-padded.</summary>
        static string Hex16(string text, int regs)
        {
            // Builds the export form one character at a time; "Input 0" gives
            // "0049006E0070007500740020" + "0030", which is 28 digits.
            string hex = "";
            foreach (char c in text)
                hex += ((int)c).ToString("X4");
            // Pads to regs*4 digits, so 20 registers give 80 digits; PadRight never truncates, so
            // a longer text stays longer.
            return hex.PadRight(regs * 4, '0');
        }

        /// <summary>Text as register values for a SetValues line, zero-padded to n registers.</summary>
        static string Regs(string text, int n)
        {
            // Pads with '\0' to n characters and lists each character's code in decimal;
            // Regs("BL100", 5) gives "66 76 49 48 48".
            return string.Join(" ", text.PadRight(n, '\0').Select(c => ((int)c).ToString()));
        }

        /// <summary>
        /// Fetches a group by its property name on RemoteMCU, so theories can name groups as
        /// strings; an unknown name gives a null property and then a NullReferenceException.
        /// </summary>
        static object Group(RemoteMCU mcu, string name)
        {
            return typeof(RemoteMCU).GetProperty(name).GetValue(mcu);
        }

        /// <summary>
        /// Reads a property of a group found at run time; the cast throws if the property is not of
        /// type T.
        /// </summary>
        static T Prop<T>(object group, string name)
        {
            // Arrays are returned by reference, so WriteMaster fills the group's own arrays
            // through this call.
            return (T)group.GetType().GetProperty(name).GetValue(group);
        }

        /// <summary>
        /// Invokes a parameterless method by name and unboxes its MODBUSRESULT; only methods that
        /// take no arguments can be called this way.
        /// </summary>
        static MODBUSRESULT Call(object group, string method)
        {
            return (MODBUSRESULT)group.GetType().GetMethod(method).Invoke(group, null);
        }

        // ---- plain register groups ----

        [Fact]
        public void UserInfoReadDecodesVersionAndProduct()
        {
            // Preloads holding register 14 with 41, the value Version must decode. The product
            // code is not preloaded here, so the read is checked against what the device already
            // holds.
            Device.SetValues("holding 14 41");
            RemoteMCU.RegUserInfo info = Device.NewMCU().UserInfo;
            Assert.Equal(OK, info.Read());
            Assert.Equal(41, info.Version);
            Assert.Equal("BL100Pro", info.Product_Code);
        }

        [Fact]
        public void UserParamentsWriteThenRead()
        {
            // The reader in each round-trip test is a separate RemoteMCU, so its values can only
            // have come back from the device and not from the writer's fields.
            RemoteMCU.RegUserParaments w = Device.NewMCU().UserParaments;
            w.NewPassWord = 1234;
            w.PassWord = 5678;
            Assert.Equal(OK, w.Write());
            RemoteMCU.RegUserParaments r = Device.NewMCU().UserParaments;
            Assert.Equal(OK, r.Read());
            Assert.Equal(1234, r.NewPassWord);
            Assert.Equal(5678, r.PassWord);
        }

        [Fact]
        public void SysTimesWriteThenRead()
        {
            RemoteMCU.RegSysTimes_COF w = Device.NewMCU().SysTimes_COF;
            // Gives all seven entries distinct values, so a shift or swap between entries would
            // fail the array comparison.
            w.SysTimes = new ushort[] { 2024, 5, 6, 7, 8, 9, 1 };
            w.WriteEn = 1;
            w.TimeZone = new ushort[] { 8, 0 };
            Assert.Equal(OK, w.Write());
            RemoteMCU.RegSysTimes_COF r = Device.NewMCU().SysTimes_COF;
            Assert.Equal(OK, r.Read());
            Assert.Equal(new ushort[] { 2024, 5, 6, 7, 8, 9, 1 }, r.SysTimes);
            // TimeZone is written but not checked after the read.
            Assert.Equal(1, r.WriteEn);
        }

        [Fact]
        public void AinDataReadDecodesPreloadedInputs()
        {
            // Each line gives a start register and then the values for consecutive registers.
            // Input registers 0 to 11 hold 1 to 12, and registers 24 and 25 hold 2150 and 4500.
            Device.SetValues("input 0 1 2 3 4 5 6 7 8 9 10 11 12\ninput 24 2150 4500");
            RemoteMCU.RegAinData ain = Device.NewMCU().AinData;
            Assert.Equal(OK, ain.Read());
            // The channels come out as pairs: registers 0, 2, 4 and so on give the high words 1,
            // 3, 5, and registers 1, 3, 5 give the low words 2, 4, 6.
            Assert.Equal(new ushort[] { 1, 3, 5, 7, 9, 11 }, ain.AIN_H_address);
            Assert.Equal(new ushort[] { 2, 4, 6, 8, 10, 12 }, ain.AIN_L_address);
            Assert.Equal(2150, ain.Temperature);
            Assert.Equal(4500, ain.Humidity);
        }

        [Fact]
        public void UpDownDataReadDecodesPreloadedTexts()
        {
            // Each text takes 64 registers, one character per register, so the second block at
            // 0x60 starts right where the first block from 0x20 ends (0x20 + 64 = 0x60).
            Device.SetValues("input 0x20 " + Regs("UP: pump 3 running, level above the high mark", 64) + "\ninput 0x60 " + Regs("DOWN state", 64));
            RemoteMCU.RegUpDownData ud = Device.NewMCU().UpDownData;
            Assert.Equal(OK, ud.Read());
            Assert.Equal("UP: pump 3 running, level above the high mark", Text(ud.UpState));
            Assert.Equal("DOWN state", Text(ud.DownState));
        }

        [Fact]
        public void SmsWriteThenRead()
        {
            RemoteMCU.RegSMS w = Device.NewMCU().SMS;
            // The SMS block's register address is chosen by the caller. The reader must set the
            // same AddrSMS before Read, or it reads another block.
            w.AddrSMS = 0x0900;
            w.Note = "Tank 3 high";
            Assert.Equal(OK, w.Write());
            RemoteMCU.RegSMS r = Device.NewMCU().SMS;
            r.AddrSMS = 0x0900;
            Assert.Equal(OK, r.Read());
            Assert.Equal("Tank 3 high", Text(r.Note));
        }

        [Fact]
        public void AlarmRecordsInquiryWriteThenRead()
        {
            // Preloads 0x2B0 and 0x2B1 with 1 and 0x0203, which RecordNum must join high word
            // first into 0x00010203.
            Device.SetValues("holding 0x2B0 1 0x0203");
            RemoteMCU.RegAlarmRecords w = Device.NewMCU().AlarmRecords;
            // The inquiry value spans two registers; its high word 5 and low word 6 must come back
            // as the same 32-bit value.
            w.History_Inquiry = 0x00050006;
            Assert.Equal(OK, w.WriteInquiry());
            RemoteMCU.RegAlarmRecords r = Device.NewMCU().AlarmRecords;
            Assert.Equal(OK, r.Read());
            Assert.Equal(0x00010203u, r.RecordNum);
            Assert.Equal(0x00050006u, r.History_Inquiry);
        }

        [Fact]
        public void RecordsStrReadDecodesPreloadedAlarmRecord()
        {
            // type 1 (alarm) in the high byte, 2023-05-06 07:08:09, AI channel 2, value 12.34
            Device.SetValues("holding 0x232 0x0100 2023 5 6 7 8 9 1 2 0 1234");
            RemoteMCU.RegRecordsStr rec = Device.NewMCU().RecordsStr;
            Assert.Equal(OK, rec.Read());
            Assert.Equal(1, rec.AlarmType);
            Assert.Equal("2023-05-06 07:08:09", rec.AlarmTime.ToString("yyyy-MM-dd HH:mm:ss"));
            // Only the first four Avalue entries are compared, because the read may fill more
            // entries than were preloaded.
            Assert.Equal(new ushort[] { 1, 2, 0, 1234 }, rec.Avalue.Take(4).ToArray());
            Assert.Contains(" AI2: ", rec.RecordStr);
            // 1234 must appear with two decimals, as "=12.34", in the text built for the record.
            Assert.Contains("=12.34", rec.RecordStr);
        }

        [Fact]
        public void OperatingRecordsReadDecodesPreloadedRecord()
        {
            // count 1; ID 7, set value 12.34, 2023-05-06 07:08:09, total 12345 (digits as BCD)
            Device.SetValues("input 0x400 1 7 0 0x1234 0x2305 0x0607 0x0809 0 0x0001 0x2345");
            RemoteMCU.RegOperatingRecords ops = Device.NewMCU().OperatingRecords;
            Assert.Equal(OK, ops.Read());
            Assert.Equal(1, ops.RecordNum);
            Assert.Equal(7, ops.Record[0].ID);
            Assert.Equal(12.34m, ops.Record[0].OperatingToSet);
            Assert.Equal(new DateTime(2023, 5, 6, 7, 8, 9), ops.Record[0].OperatingTime);
            Assert.Equal(12345m, ops.Record[0].OperatingTotal);
        }

        [Fact]
        public void OperatingRecordsInquiryWritesClear()
        {
            // Zeroes 0x2B4 first, so reading 1 afterwards can only be the result of WriteInquiry.
            SetHolding(0x2B4, 0);
            RemoteMCU.RegOperatingRecords ops = Device.NewMCU().OperatingRecords;
            ops.clear = 1;
            Assert.Equal(OK, ops.WriteInquiry());
            Assert.Equal(1, Holding(0x2B4));
        }

        [Fact]
        public void AssociateWriteThenRead()
        {
            RemoteMCU.RegASSOCIATE w = Device.NewMCU().ASSOCIATE;
            // Fills all 40 entries with 1, 4, 7 up to 118, all distinct, so any misplaced register
            // shows up.
            for (int i = 0; i < 40; i++)
                w.Event_Action[i] = (ushort)(i * 3 + 1);
            Assert.Equal(OK, w.Write());
            RemoteMCU.RegASSOCIATE r = Device.NewMCU().ASSOCIATE;
            Assert.Equal(OK, r.Read());
            Assert.Equal(w.Event_Action, r.Event_Action);
        }

        [Fact]
        public void CallCtrlWriteThenRead()
        {
            RemoteMCU.RegCALLCTRL w = Device.NewMCU().CALLCTRL;
            // Only entries 0 and 9 are set. The values are compared raw, so the check depends on
            // no packing of month, day or hour.
            w.TEL_SMS_CALL_start_year[0] = 24;
            w.TEL_SMS_CALL_start_MorD[0] = 0x0101;
            w.TEL_SMS_CALL_start_HorB[0] = 0x0800;
            w.TEL_SMS_CALL_end_year[0] = 25;
            w.TEL_SMS_CALL_end_MorD[0] = 0x0C1F;
            w.TEL_SMS_CALL_end_HorB[0] = 0x1700;
            w.TEL_SMS_CALL_time_Permanent[9] = 1;
            w.TEL1_SMS_CALL[9] = 3;
            Assert.Equal(OK, w.Write());
            RemoteMCU.RegCALLCTRL r = Device.NewMCU().CALLCTRL;
            Assert.Equal(OK, r.Read());
            Assert.Equal(24, r.TEL_SMS_CALL_start_year[0]);
            Assert.Equal(0x0101, r.TEL_SMS_CALL_start_MorD[0]);
            Assert.Equal(0x0800, r.TEL_SMS_CALL_start_HorB[0]);
            Assert.Equal(25, r.TEL_SMS_CALL_end_year[0]);
            Assert.Equal(0x0C1F, r.TEL_SMS_CALL_end_MorD[0]);
            Assert.Equal(0x1700, r.TEL_SMS_CALL_end_HorB[0]);
            Assert.Equal(1, r.TEL_SMS_CALL_time_Permanent[9]);
            Assert.Equal(3, r.TEL1_SMS_CALL[9]);
        }

        [Fact]
        public void ClockTimerWriteThenRead()
        {
            RemoteMCU.RegCLK_TIMER w = Device.NewMCU().CLK_TIMER;
            w.Clock_Timer_TEL_WEEK[0] = 0x7F;
            w.Clock_Timer_TEL_HOUR_Minute[0] = 0x0830;
            w.Clock_Timer_TEL_doing[0] = 2;
            w.Clock_Timer_TEL_doing[9] = 1;
            Assert.Equal(OK, w.Write());
            RemoteMCU.RegCLK_TIMER r = Device.NewMCU().CLK_TIMER;
            Assert.Equal(OK, r.Read());
            // Whole arrays are compared, so the entries that were never set must also read back
            // exactly as the writer held them.
            Assert.Equal(w.Clock_Timer_TEL_WEEK, r.Clock_Timer_TEL_WEEK);
            Assert.Equal(w.Clock_Timer_TEL_HOUR_Minute, r.Clock_Timer_TEL_HOUR_Minute);
            Assert.Equal(w.Clock_Timer_TEL_doing, r.Clock_Timer_TEL_doing);
        }

        [Fact]
        public void SecondTimerWriteThenRead()
        {
            RemoteMCU.RegSEC_TIMER w = Device.NewMCU().SEC_TIMER;
            w.Second_Timer_TEL_WEEK[3] = 0x15;
            w.Second_Timer_TEL_HOUR_Minute[3] = 0x1745;
            w.Second_Timer_TEL_Second[3] = 30;
            w.Second_Timer_TEL_doing[3] = 4;
            Assert.Equal(OK, w.Write());
            RemoteMCU.RegSEC_TIMER r = Device.NewMCU().SEC_TIMER;
            Assert.Equal(OK, r.Read());
            Assert.Equal(w.Second_Timer_TEL_WEEK, r.Second_Timer_TEL_WEEK);
            Assert.Equal(w.Second_Timer_TEL_HOUR_Minute, r.Second_Timer_TEL_HOUR_Minute);
            Assert.Equal(w.Second_Timer_TEL_Second, r.Second_Timer_TEL_Second);
            Assert.Equal(w.Second_Timer_TEL_doing, r.Second_Timer_TEL_doing);
        }

        [Fact]
        public void ComCofWriteThenRead()
        {
            RemoteMCU.RegCOM_COF w = Device.NewMCU().COM_COF;
            w.RS485_Baud_RateH = 1;
            w.RS485_Baud_RateL = 0xC200;
            w.RS485_Data_bits = 8;
            w.RS485_Stop_bits = 1;
            w.RS485_Check_bits = 2;
            w.RS485_setting = 3;
            w.RS485_2_Baud_RateL = 0x2580;
            w.RS485_2_Data_bits = 7;
            w.RS485_2_setting = 5;
            w.RS485_Interval_Time = 150;
            w.RS485_Over_Time = 2;
            w.RS485_NoData_Time = 90;
            Assert.Equal(OK, w.Write());
            RemoteMCU.RegCOM_COF r = Device.NewMCU().COM_COF;
            Assert.Equal(OK, r.Read());
            // RS485_2_Interval_Time is never set on the writer, yet it is expected to read 150,
            // the value given to RS485_Interval_Time.
            Assert.Equal(new int[] { 1, 0xC200, 8, 1, 2, 3, 0x2580, 7, 5, 150, 2, 90, 150 },
                new int[] { r.RS485_Baud_RateH, r.RS485_Baud_RateL, r.RS485_Data_bits, r.RS485_Stop_bits, r.RS485_Check_bits, r.RS485_setting,
                    r.RS485_2_Baud_RateL, r.RS485_2_Data_bits, r.RS485_2_setting, r.RS485_Interval_Time, r.RS485_Over_Time, r.RS485_NoData_Time,
                    r.RS485_2_Interval_Time });
        }

        [Fact]
        public void ComDebugWriteThenRead()
        {
            RemoteMCU.RegCOM_DEBUG w = Device.NewMCU().COM_DEBUG;
            // 0xABCD uses the top bit of a register, so the check also covers values above 0x7FFF.
            w.Config = new ushort[] { 1, 2, 300, 4, 0xABCD, 6, 7, 8 };
            Assert.Equal(OK, w.Write());
            RemoteMCU.RegCOM_DEBUG r = Device.NewMCU().COM_DEBUG;
            Assert.Equal(OK, r.Read());
            Assert.Equal(w.Config, r.Config);
        }

        [Fact]
        public void NetConfigWriteThenRead()
        {
            RemoteMCU.RegNETCONFIG w = Device.NewMCU().NETCONFIG;
            // Both addresses are four separate ushorts, one per octet, and are compared as whole
            // arrays.
            w.TCP1_IP = new ushort[] { 10, 0, 0, 2 };
            w.TCP1_Port = 5020;
            w.Dial_setting = 1;
            w.Replay_break = 2;
            w.Master_slave_network = 1;
            w.TCP2_IP = new ushort[] { 192, 168, 9, 9 };
            w.TCP2_Port = 6020;
            w.Replay_Frequency = 3;
            w.Replay_Interval = 40;
            w.Break_Idle_Times2 = 5;
            Assert.Equal(OK, w.Write());
            RemoteMCU.RegNETCONFIG r = Device.NewMCU().NETCONFIG;
            Assert.Equal(OK, r.Read());
            Assert.Equal(w.TCP1_IP, r.TCP1_IP);
            Assert.Equal(w.TCP2_IP, r.TCP2_IP);
            Assert.Equal(new int[] { 5020, 1, 2, 1, 6020, 3, 40, 5 },
                new int[] { r.TCP1_Port, r.Dial_setting, r.Replay_break, r.Master_slave_network, r.TCP2_Port, r.Replay_Frequency, r.Replay_Interval, r.Break_Idle_Times2 });
        }

        [Fact]
        public void DinAlarmWriteThenRead()
        {
            RemoteMCU.RegDIN_ALARM w = Device.NewMCU().DIN_ALARM;
            // Sets entry 2 in both arrays, and entry 9 in DINDialing only, so swapping the two
            // arrays on read would fail.
            w.AlarmSMS[2] = 1;
            w.DINDialing[2] = 1;
            w.DINDialing[9] = 1;
            Assert.Equal(OK, w.Write());
            RemoteMCU.RegDIN_ALARM r = Device.NewMCU().DIN_ALARM;
            Assert.Equal(OK, r.Read());
            Assert.Equal(w.AlarmSMS, r.AlarmSMS);
            Assert.Equal(w.DINDialing, r.DINDialing);
        }

        [Fact]
        public void AinAlarmWriteThenRead()
        {
            RemoteMCU.RegAIN_ALARM w = Device.NewMCU().AIN_ALARM;
            w.AlarmSMS[4] = 1;
            w.AINDialing[4] = 1;
            w.AINDialing[9] = 1;
            Assert.Equal(OK, w.Write());
            RemoteMCU.RegAIN_ALARM r = Device.NewMCU().AIN_ALARM;
            Assert.Equal(OK, r.Read());
            Assert.Equal(w.AlarmSMS, r.AlarmSMS);
            Assert.Equal(w.AINDialing, r.AINDialing);
        }

        // ---- groups with texts, export and import ----

        [Fact]
        public void DinTriggerWriteThenRead()
        {
            // DIN_current is read-only here: it must decode the eight preloaded input registers
            // from 0x10, while every other field round-trips.
            Device.SetValues("input 0x10 1 0 1 0 0 0 0 1");
            RemoteMCU.RegDINTRIGGER w = Device.NewMCU().DINTRIGGER;
            w.DIN_Status[0] = 1;
            w.DIN_Confirm_Alarm_Time[1] = 30;
            w.DIN_Two_intervals_Alarm_Time[2] = 45;
            w.DIN_Counter1[7] = 1000;
            // The counters use different indexes and values, including 0xABCD, so a mix-up between
            // the four counter arrays shows up.
            w.DIN_Counter2[5] = 0x1234;
            w.DIN_Counter3[0] = 0xABCD;
            w.DIN_Counter4[3] = 77;
            w.DIN2_Debounce = 10;
            w.DIN3_Debounce = 20;
            w.DIN4_Debounce = 30;
            w.DinInterval1 = "Interval one";
            w.DinTotal4 = "Total four";
            w.DinRecovery[0] = "Door closed";
            w.DinAlarm[7] = "Door open";
            w.DinChange[3] = "Changed";
            w.TransTime[6] = 600;
            w.Trans_Times[6] = 3;
            Assert.Equal(OK, w.Write());
            RemoteMCU.RegDINTRIGGER r = Device.NewMCU().DINTRIGGER;
            Assert.Equal(OK, r.Read());
            Assert.Equal(w.DIN_Status, r.DIN_Status);
            Assert.Equal(w.DIN_Confirm_Alarm_Time, r.DIN_Confirm_Alarm_Time);
            Assert.Equal(w.DIN_Two_intervals_Alarm_Time, r.DIN_Two_intervals_Alarm_Time);
            Assert.Equal(w.DIN_Counter1, r.DIN_Counter1);
            Assert.Equal(w.DIN_Counter2, r.DIN_Counter2);
            Assert.Equal(w.DIN_Counter3, r.DIN_Counter3);
            Assert.Equal(w.DIN_Counter4, r.DIN_Counter4);
            Assert.Equal(new int[] { 10, 20, 30 }, new int[] { r.DIN2_Debounce, r.DIN3_Debounce, r.DIN4_Debounce });
            Assert.Equal("Interval one", Text(r.DinInterval1));
            // DinTotal1 is never set, and its slot must come back as an empty text after trimming.
            Assert.Equal("", Text(r.DinTotal1));
            Assert.Equal("Total four", Text(r.DinTotal4));
            Assert.Equal("Door closed", Text(r.DinRecovery[0]));
            Assert.Equal("Door open", Text(r.DinAlarm[7]));
            Assert.Equal("Changed", Text(r.DinChange[3]));
            Assert.Equal(w.TransTime, r.TransTime);
            Assert.Equal(w.Trans_Times, r.Trans_Times);
            Assert.Equal(new ushort[] { 1, 0, 1, 0, 0, 0, 0, 1 }, r.DIN_current);
        }

        [Fact]
        public void DinTriggerImportThenExport()
        {
            RemoteMCU.RegDINTRIGGER w = Device.NewMCU().DINTRIGGER;
            for (int i = 0; i < 8; i++)
                w.DIN_NAME_UIMT16[i] = Hex16("Input " + i, 20);
            w.DIN_Status[3] = 1;
            w.DIN_Counter1[2] = 500;
            w.TransTime[0] = 90;
            // Import_Write and Export_Read are checked as a pair, separately from Write and Read.
            Assert.Equal(OK, w.Import_Write());
            RemoteMCU.RegDINTRIGGER r = Device.NewMCU().DINTRIGGER;
            Assert.Equal(OK, r.Export_Read());
            Assert.Equal(w.DIN_NAME_UIMT16, r.DIN_NAME_UIMT16);
            Assert.Equal(w.DIN_Status, r.DIN_Status);
            Assert.Equal(w.DIN_Counter1, r.DIN_Counter1);
            Assert.Equal(w.TransTime, r.TransTime);
        }

        /// <summary>
        /// Also the texts' slot lengths: a 64-character first text followed by an empty second
        /// one must leave the second slot empty (RemoteMCU.AinTrigger.AinAlarm.cs alarmlen).
        /// </summary>
        [Fact]
        public void AinTriggerWriteThenRead()
        {
            RemoteMCU.RegAINTRIGGER w = Device.NewMCU().AINTRIGGER;
            w.AIN_Status[0] = 1;
            w.AIN_Confirm_Alarm_Time[3] = 12;
            w.AIN_Two_intervals_Alarm_Time[7] = 99;
            w.MaximumH[2] = 1;
            // The H and L arrays are set at the same index 2 (1 and 0x86A0), so each half of the
            // pair is checked on its own.
            w.MaximumL[2] = 0x86A0;
            w.MinValueL[2] = 5;
            w.High_limitH[5] = 2;
            w.High_limitL[5] = 0x1000;
            w.Low_limitL[7] = 7;
            // A full 64-character text has no '\0' to trim. The empty AinLow[0] after it proves
            // that the next slot starts where this one ends.
            w.AinRecovery[0] = new string('R', 64);
            w.AinLow[0] = "";
            w.AinHigh[0] = "High alarm 1";
            w.AinLow[4] = "Low 5";
            w.TransTime[1] = 120;
            w.Trans_Times[1] = 4;
            Assert.Equal(OK, w.Write());
            RemoteMCU.RegAINTRIGGER r = Device.NewMCU().AINTRIGGER;
            Assert.Equal(OK, r.Read());
            Assert.Equal(w.AIN_Status, r.AIN_Status);
            Assert.Equal(w.AIN_Confirm_Alarm_Time, r.AIN_Confirm_Alarm_Time);
            Assert.Equal(w.AIN_Two_intervals_Alarm_Time, r.AIN_Two_intervals_Alarm_Time);
            Assert.Equal(w.MaximumH, r.MaximumH);
            Assert.Equal(w.MaximumL, r.MaximumL);
            Assert.Equal(w.MinValueL, r.MinValueL);
            Assert.Equal(w.High_limitH, r.High_limitH);
            Assert.Equal(w.High_limitL, r.High_limitL);
            Assert.Equal(w.Low_limitL, r.Low_limitL);
            // Compared without Text: a text that fills its slot must come back with no padding at
            // all.
            Assert.Equal(new string('R', 64), r.AinRecovery[0]);
            Assert.Equal("", Text(r.AinLow[0]));
            Assert.Equal("High alarm 1", Text(r.AinHigh[0]));
            Assert.Equal("Low 5", Text(r.AinLow[4]));
            Assert.Equal(w.TransTime, r.TransTime);
            Assert.Equal(w.Trans_Times, r.Trans_Times);
        }

        [Fact]
        public void AinTriggerImportThenExport()
        {
            RemoteMCU.RegAINTRIGGER w = Device.NewMCU().AINTRIGGER;
            for (int i = 0; i < 8; i++)
                w.AIN_NAME_UINT16[i] = Hex16("Analog " + i, 20);
            w.AIN_Status[6] = 1;
            w.MaximumL[1] = 1000;
            w.TransTime[7] = 30;
            Assert.Equal(OK, w.Import_Write());
            RemoteMCU.RegAINTRIGGER r = Device.NewMCU().AINTRIGGER;
            Assert.Equal(OK, r.Export_Read());
            Assert.Equal(w.AIN_NAME_UINT16, r.AIN_NAME_UINT16);
            Assert.Equal(w.AIN_Status, r.AIN_Status);
            Assert.Equal(w.MaximumL, r.MaximumL);
            Assert.Equal(w.TransTime, r.TransTime);
        }

        [Fact]
        public void DoutWriteThenRead()
        {
            RemoteMCU.RegDOUT_COF w = Device.NewMCU().DOUT_COF;
            w.DOUT_Status[1] = 1;
            w.DOUT_Confirm_Alarm_Time[2] = 15;
            w.DOUT_Settings[3] = 2;
            w.DOUT_Close_time[0] = 5;
            w.DOUT_Interval_time[1] = 10;
            w.DOUT_Close_Frequency[2] = 3;
            w.DOUT_NAME[0] = "Valve A";
            w.DOUT_NAME[3] = "Valve D";
            w.DOUT_CLOSE_DIS_NAME[1] = "Closed B";
            w.DOUT_CLOSE_DIS_NAME[2] = "Closed C";
            w.DOUT_OPEN_DIS_NAME[0] = "Open A";
            w.DOUT_OPEN_DIS_NAME[3] = "Open D";
            Assert.Equal(OK, w.Write());
            RemoteMCU.RegDOUT_COF r = Device.NewMCU().DOUT_COF;
            Assert.Equal(OK, r.Read());
            // Only the first four status entries are compared, because the status array may hold
            // more entries than the group writes.
            Assert.Equal(w.DOUT_Status.Take(4), r.DOUT_Status.Take(4));
            Assert.Equal(w.DOUT_Confirm_Alarm_Time, r.DOUT_Confirm_Alarm_Time);
            Assert.Equal(w.DOUT_Settings, r.DOUT_Settings);
            Assert.Equal(w.DOUT_Close_time, r.DOUT_Close_time);
            Assert.Equal(w.DOUT_Interval_time, r.DOUT_Interval_time);
            Assert.Equal(w.DOUT_Close_Frequency, r.DOUT_Close_Frequency);
            // The expected sequences for the two display-name arrays have four entries, so each of
            // those arrays must hold exactly four texts. Unset entries must read back empty.
            Assert.Equal(new[] { "Valve A", "", "", "Valve D" }, r.DOUT_NAME.Take(4).Select(Text));
            Assert.Equal(new[] { "", "Closed B", "Closed C", "" }, r.DOUT_CLOSE_DIS_NAME.Select(Text));
            Assert.Equal(new[] { "Open A", "", "", "Open D" }, r.DOUT_OPEN_DIS_NAME.Select(Text));
        }

        [Fact]
        public void DoutImportThenExport()
        {
            RemoteMCU.RegDOUT_COF w = Device.NewMCU().DOUT_COF;
            for (int i = 0; i < 4; i++)
            {
                // Names use 20 registers each, and the open and close display names use 32, so
                // each export string has 80 or 128 digits.
                w.DOUT_NAME_UINT16[i] = Hex16("Out " + i, 20);
                w.DOUT_CLOSE_DIS_NAME_UINT16[i] = Hex16("Shut " + i, 32);
                w.DOUT_OPEN_DIS_NAME_UINT16[i] = Hex16("Opened " + i, 32);
            }
            w.DOUT_Settings[1] = 2;
            Assert.Equal(OK, w.Import_Write());
            RemoteMCU.RegDOUT_COF r = Device.NewMCU().DOUT_COF;
            Assert.Equal(OK, r.Export_Read());
            Assert.Equal(w.DOUT_NAME_UINT16, r.DOUT_NAME_UINT16);
            Assert.Equal(w.DOUT_CLOSE_DIS_NAME_UINT16, r.DOUT_CLOSE_DIS_NAME_UINT16);
            Assert.Equal(w.DOUT_OPEN_DIS_NAME_UINT16, r.DOUT_OPEN_DIS_NAME_UINT16);
            Assert.Equal(w.DOUT_Settings, r.DOUT_Settings);
        }

        /// <summary>Also the settings at 0x50 (RemoteMCU.Dout.Tel.cs).</summary>
        [Fact]
        public void TelWriteThenRead()
        {
            RemoteMCU.RegTEL_COF w = Device.NewMCU().TEL_COF;
            w.TEL_Number[0] = "+61400111222";
            w.TEL_Number[9] = "0912345678";
            // All ten settings are given distinct non-zero values at several places, and the whole
            // array is compared.
            w.TEL_Number_Settings = new ushort[] { 3, 0, 1, 0, 0, 2, 0, 0, 0, 1 };
            Assert.Equal(OK, w.Write());
            RemoteMCU.RegTEL_COF r = Device.NewMCU().TEL_COF;
            Assert.Equal(OK, r.Read());
            Assert.Equal("+61400111222", Text(r.TEL_Number[0]));
            Assert.Equal("", Text(r.TEL_Number[5]));
            Assert.Equal("0912345678", Text(r.TEL_Number[9]));
            Assert.Equal(w.TEL_Number_Settings, r.TEL_Number_Settings);
        }

        [Fact]
        public void TelImportThenExport()
        {
            RemoteMCU.RegTEL_COF w = Device.NewMCU().TEL_COF;
            for (int i = 0; i < 10; i++)
                w.TEL_Number_UIMT16[i] = Hex16("1380000000" + i, 21);
            w.TEL_Number_Settings[4] = 2;
            Assert.Equal(OK, w.Import_Write());
            RemoteMCU.RegTEL_COF r = Device.NewMCU().TEL_COF;
            Assert.Equal(OK, r.Export_Read());
            Assert.Equal(w.TEL_Number_UIMT16, r.TEL_Number_UIMT16);
            Assert.Equal(w.TEL_Number_Settings, r.TEL_Number_Settings);
        }

        [Fact]
        public void RefusedBlockWriteIsReported()
        {
            // The device refuses the settings block, then the flash window request; the writes and
            // reads after them would still succeed.
            try
            {
                // Makes the device refuse the block starting at register 0x02, so DEVICE_COF.Write
                // must report an error instead of OK.
                Device.SetValues("refuse 0x02 1");
                Assert.NotEqual(OK, Device.NewMCU().DEVICE_COF.Write());
                // Lifts the first refusal before setting the second, so only the 0x1200 window is
                // refused while GPRS_COF is read and written.
                Device.SetValues("refuse 0x02 0\nrefuse 0x1200 1");
                Assert.NotEqual(OK, Device.NewMCU().GPRS_COF.Read());
                Assert.NotEqual(OK, Device.NewMCU().GPRS_COF.Write());
            }
            finally
            {
                // Lifts both refusals even when an assert fails, because the device's state
                // carries over to every later test.
                Device.SetValues("refuse 0x02 0\nrefuse 0x1200 0");
            }
        }

        [Fact]
        public void DeviceWriteThenRead()
        {
            // version_model is preloaded one character per register at 0x74C. The serial number
            // uses a different layout at input 5000: two characters per register, followed by a
            // zero register.
            Device.SetValues("holding 0x74C " + Regs("BL100", 5) + "\ninput 5000 0x534E 0x2D30 0x3037 0");
            RemoteMCU.RegDEVICE_COF w = Device.NewMCU().DEVICE_COF;
            w.Basic_Settings = 0x0101;
            w.Reporting_AIN_ettings = 2;
            w.ALM_SMS_DOUT_Settings = 3;
            w.Equipment_ID = 42;
            w.Cloth_DISARM_TIME = 30;
            w.Equipment_DES = "Pump station 7";
            w.HostTEL_Number = "+8613800000000";
            Assert.Equal(OK, w.Write());
            RemoteMCU.RegDEVICE_COF r = Device.NewMCU().DEVICE_COF;
            Assert.Equal(OK, r.Read());
            Assert.Equal(new int[] { 0x0101, 2, 3, 42, 30 },
                new int[] { r.Basic_Settings, r.Reporting_AIN_ettings, r.ALM_SMS_DOUT_Settings, r.Equipment_ID, r.Cloth_DISARM_TIME });
            Assert.Equal("Pump station 7", Text(r.Equipment_DES));
            Assert.Equal("+8613800000000", Text(r.HostTEL_Number));
            // Both read-only texts are compared without Text, so neither may keep trailing '\0'
            // characters.
            Assert.Equal("BL100", r.version_model);
            Assert.Equal("SN-007", r.SerialNumber);
        }

        [Fact]
        public void DeviceImportThenExport()
        {
            RemoteMCU.RegDEVICE_COF w = Device.NewMCU().DEVICE_COF;
            w.Equipment_ID = 9;
            w.Cloth_removal = 1;
            // The description slot is 60 registers and the host number 21, so the export strings
            // have 240 and 84 digits.
            w.Equipment_DES_UINT16 = Hex16("Site 12", 60);
            w.HostTEL_Number_UINT16 = Hex16("13900000000", 21);
            Assert.Equal(OK, w.Import_Write());
            RemoteMCU.RegDEVICE_COF r = Device.NewMCU().DEVICE_COF;
            Assert.Equal(OK, r.Export_Read());
            Assert.Equal(9, r.Equipment_ID);
            Assert.Equal(1, r.Cloth_removal);
            Assert.Equal(w.Equipment_DES_UINT16, r.Equipment_DES_UINT16);
            Assert.Equal(w.HostTEL_Number_UINT16, r.HostTEL_Number_UINT16);
        }

        [Fact]
        public void DeviceReadCsqDecodesPreloadedValue()
        {
            // Preloads holding register 0x22A with 23, the value ReadCsq must decode into gsm_csq.
            Device.SetValues("holding 0x22A 23");
            RemoteMCU.RegDEVICE_COF dev = Device.NewMCU().DEVICE_COF;
            Assert.Equal(OK, dev.ReadCsq());
            Assert.Equal(23, dev.gsm_csq);
        }

        [Fact]
        public void DeviceReadInitStateSeesFinishedInit()
        {
            // Writes through SetHolding, the same Modbus write the library itself uses, rather
            // than through SetValues.
            SetHolding(0x6D0, 1);
            byte state;
            Assert.Equal(OK, Device.NewMCU().DEVICE_COF.ReadInitState(out state));
            // ReadInitState hands back the register's value through its out parameter.
            Assert.Equal(1, state);
        }

        /// <summary>The one-register commands: each sets its register to its value.</summary>
        [Theory]
        [InlineData("DEVICE_COF", "Write_Save", 0x004F, 1)]
        [InlineData("DEVICE_COF", "WriteEmpty_History", 0x2031, 1)]
        [InlineData("DEVICE_COF", "WriteInitialization", 0x0079, 1)]
        [InlineData("DEVICE_COF", "WriteArm", 0x2033, 1)]
        [InlineData("DEVICE_COF", "Writedisarm", 0x2033, 0)]
        [InlineData("GPRS_COF", "UpdateGprs", 0x06D2, 1)]
        public void CommandWritesItsRegister(string group, string command, int reg, int value)
        {
            // Starts the register at the opposite value (1 ^ 1 = 0, 0 ^ 1 = 1), so the final check
            // fails unless the command really wrote. WriteArm and Writedisarm share 0x2033 with
            // the values 1 and 0.
            SetHolding(reg, value ^ 1);
            Assert.Equal(OK, Call(Group(Device.NewMCU(), group), command));
            Assert.Equal(value, Holding(reg));
        }

        [Fact]
        public void GprsWriteThenRead()
        {
            RemoteMCU.RegGPRS_COF w = Device.NewMCU().GPRS_COF;
            w.CommDate = 1;
            w.Protocol = 2;
            w.ConnWays = 1;
            w.ResendTime = 4;
            w.RegeditMode = 1;
            w.ReconnTime = 300;
            w.HeartTime = 60;
            w.GprsIp1 = "203.0.113.5";
            w.GprsPort1 = 5001;
            w.GprsIp2 = "gw.example.net";
            w.GprsPort2 = 5002;
            w.MqttClientId = "client-9";
            w.MqttUsename = "user9";
            w.MqttPassword = "pw9";
            w.MqttInfo = "info9";
            w.Publish = "up/9";
            w.GprsApn1 = "internet";
            w.GprsUser1 = "apnuser";
            w.GprsPwd1 = "apnpw";
            // Each data packet holds a type, a length and its content; the register packet's len
            // of 5 matches "LOGIN".
            w.GprsPackReg = new RemoteMCU.GprsDataPack { type = 0, len = 5, content = "LOGIN" };
            w.GprsPackHeart = new RemoteMCU.GprsDataPack { type = 1, len = 6, content = "A1B2C3" };
            w.Retransmit = 3;
            Assert.Equal(OK, w.Write());
            RemoteMCU.RegGPRS_COF r = Device.NewMCU().GPRS_COF;
            Assert.Equal(OK, r.Read());
            // The numeric fields are compared as one array, so a failure reports every field at
            // once.
            Assert.Equal(new int[] { 1, 2, 1, 4, 1, 300, 60, 5001, 5002, 3 },
                new int[] { r.CommDate, r.Protocol, r.ConnWays, r.ResendTime, r.RegeditMode, r.ReconnTime, r.HeartTime, r.GprsPort1, r.GprsPort2, r.Retransmit });
            Assert.Equal(new[] { "203.0.113.5", "gw.example.net", "client-9", "user9", "pw9", "info9", "up/9", "internet", "apnuser", "apnpw" },
                new[] { r.GprsIp1, r.GprsIp2, r.MqttClientId, r.MqttUsename, r.MqttPassword, r.MqttInfo, r.Publish, r.GprsApn1, r.GprsUser1, r.GprsPwd1 });
            Assert.Equal("LOGIN", r.GprsPackReg.content);
            Assert.Equal(1, r.GprsPackHeart.type);
            Assert.Equal("A1B2C3", r.GprsPackHeart.content);
        }

        [Fact]
        public void GprsWriteCertThenReadCert()
        {
            // The bytes run 1 to 251 and wrap back to 1 at i = 251, so no certificate byte is zero
            // and a cleared byte cannot pass as data.
            byte[] cert = Enumerable.Range(0, 300).Select(i => (byte)(i % 251 + 1)).ToArray();
            byte[] key = { 9, 8, 7, 6, 5, 4, 3, 2, 1, 0x10 };
            RemoteMCU.RegGPRS_COF w = Device.NewMCU().GPRS_COF;
            w.Hw_connect_mode = 1;
            w.Hw_device_id = "dev-001";
            w.Hw_device_pwd = "secret";
            w.Hw_service_id = "svc";
            w.Ali_DeviceName = "ali-dev";
            w.Ali_ProductKey = "pk123";
            w.Ali_DeviceKey = "dk456";
            w.Hw_Private_key_pwd = "keypw";
            w.Hw_device_cert_update = 1;
            w.Hw_device_cert = cert;
            w.Hw_device_cert_key_update = 1;
            w.Hw_device_cert_key = key;
            Assert.Equal(OK, w.WriteCert());
            RemoteMCU.RegGPRS_COF r = Device.NewMCU().GPRS_COF;
            Assert.Equal(OK, r.ReadCert());
            Assert.Equal(1, r.Hw_connect_mode);
            Assert.Equal(new[] { "dev-001", "secret", "svc", "ali-dev", "pk123", "dk456", "keypw" },
                new[] { r.Hw_device_id, r.Hw_device_pwd, r.Hw_service_id, r.Ali_DeviceName, r.Ali_ProductKey, r.Ali_DeviceKey, r.Hw_Private_key_pwd });
            // The flash header at 0xC000 holds the certificate length 300 = 0x012C low byte first
            // (0x2C, 0x01) and then the key length 10.
            Assert.Equal(new byte[] { 0, 0, 0x2C, 0x01, 10, 0 }, Flash(0xC000, 6));
            // Reads the 300 certificate bytes through the window in three steps; the key is
            // checked at 0xF000 the same way.
            Assert.Equal(cert, Flash(0xE000, cert.Length));
            Assert.Equal(key, Flash(0xF000, key.Length));
        }

        [Fact]
        public void GprsClearCertZeroesCertHeader()
        {
            // Fills the header with six non-zero bytes first, so an all-zero header afterwards can
            // only come from ClearCert.
            Assert.Equal(OK, Link().WriteFlash("01", 0x21, 0xC000, "010203040506"));
            Assert.Equal(OK, Device.NewMCU().GPRS_COF.ClearCert());
            Assert.Equal(new byte[6], Flash(0xC000, 6));
        }

        /// <summary>Also link 2's own mode, protocol and enable (RemoteMCU.EthernetWrite.NetConfig.cs).</summary>
        [Fact]
        public void EthernetWriteThenRead()
        {
            RemoteMCU.RegEthernet_COF w = Device.NewMCU().Ethernet_COF;
            w.IP = new byte[] { 192, 168, 1, 50 };
            w.Mask = new byte[] { 255, 255, 255, 0 };
            w.Gateway = new byte[] { 192, 168, 1, 1 };
            w.DNS = new byte[] { 8, 8, 4, 4 };
            // The MAC address is written as six two-digit hex strings and compared as strings.
            w.Mac = new[] { "00", "1A", "2B", "3C", "4D", "5E" };
            w.Lintenport = 502;
            w.TCP_IP1 = "10.0.0.1";
            w.Port_1 = 4001;
            w.Mode1 = 1;
            w.Protocol1 = 3;
            w.Enable1 = 0;
            w.TCP_IP2 = "host.example";
            w.Port_2 = 4002;
            w.Mode2 = 2;
            w.Protocol2 = 4;
            w.Enable2 = 1;
            w.EnDhcp = 1;
            // Sets two octets of slave row 2 in the two-dimensional array; the comparison below
            // covers every row and column.
            w.EtherSlaveIp[2, 0] = 10;
            w.EtherSlaveIp[2, 3] = 7;
            w.EtherSlavePort[4] = 1502;
            w.ResendTime = 5;
            w.ReconnTime = 300;
            w.HeartTime = 60;
            w.MqttClientId2 = "eth-client";
            w.Publish2 = "eth/pub";
            w.GprsPackReg = new RemoteMCU.GprsDataPack { type = 0, len = 4, content = "HELO" };
            w.Retransmit = 7;
            Assert.Equal(OK, w.Write());
            RemoteMCU.RegEthernet_COF r = Device.NewMCU().Ethernet_COF;
            Assert.Equal(OK, r.Read());
            Assert.Equal(w.IP, r.IP);
            Assert.Equal(w.Mask, r.Mask);
            Assert.Equal(w.Gateway, r.Gateway);
            Assert.Equal(w.DNS, r.DNS);
            Assert.Equal(w.Mac, r.Mac);
            Assert.Equal(new int[] { 502, 4001, 1, 3, 0, 4002, 2, 4, 1, 1, 1502, 5, 300, 60, 7 },
                new int[] { r.Lintenport, r.Port_1, r.Mode1, r.Protocol1, r.Enable1, r.Port_2, r.Mode2, r.Protocol2, r.Enable2, r.EnDhcp,
                    r.EtherSlavePort[4], r.ResendTime, r.ReconnTime, r.HeartTime, r.Retransmit });
            // A rectangular array compares element by element, so every unset slave address must
            // also come back as it was.
            Assert.Equal(w.EtherSlaveIp, r.EtherSlaveIp);
            Assert.Equal(new[] { "10.0.0.1", "host.example", "eth-client", "eth/pub" },
                new[] { Text(r.TCP_IP1), Text(r.TCP_IP2), Text(r.MqttClientId2), Text(r.Publish2) });
            Assert.Equal("HELO", r.GprsPackReg.content);
        }

        // ---- MASTER0-3 ----

        static readonly string[] MasterFields =
        {
            "high_low", "Function_code", "Expand_Register", "Expand_Register_Status", "Expand_Register_ID",
            "Expand_Register_IOID", "Expand_Register_TYPE", "Expand_Register_Confirm_time", "Expand_Register_Interval_time",
            "Expand_Register_High_limitH", "Expand_Register_High_limitL", "Expand_Register_Low_limitH", "Expand_Register_Low_limitL",
        };

        static MODBUSRESULT WriteMaster(string name)
        {
            object g = Group(Device.NewMCU(), name);
            for (int k = 0; k < MasterFields.Length; k++)
                for (int i = 0; i < 16; i++)
                    Prop<ushort[]>(g, MasterFields[k])[i] = (ushort)(name[6] * 1000 + k * 20 + i);
            for (int i = 0; i < 16; i++)
                Prop<string[]>(g, "Expand_Register_NAME")[i] = name + " point " + i;
            return Call(g, "Write");
        }

        static void AssertMaster(string name)
        {
            // Reads through a new RemoteMCU, so everything checked comes from the device.
            object g = Group(Device.NewMCU(), name);
            Assert.Equal(OK, Call(g, "Read"));
            for (int k = 0; k < MasterFields.Length; k++)
                Assert.Equal(Enumerable.Range(0, 16).Select(i => (ushort)(name[6] * 1000 + k * 20 + i)), Prop<ushort[]>(g, MasterFields[k]));
            Assert.Equal(Enumerable.Range(0, 16).Select(i => name + " point " + i), Prop<string[]>(g, "Expand_Register_NAME").Select(Text));
        }

        [Theory]
        [InlineData("MASTER0")]
        [InlineData("MASTER1")]
        [InlineData("MASTER2")]
        [InlineData("MASTER3")]
        public void MasterWriteThenRead(string name)
        {
            // Each group is written and then checked on its own.
            Assert.Equal(OK, WriteMaster(name));
            AssertMaster(name);
        }

        /// <summary>MASTER3's name blocks follow MASTER2's without overlap (RemoteMCU.Master2.cs).</summary>
        [Fact]
        public void MasterNamesOfNeighbouringGroupsStayApart()
        {
            // Writes MASTER3 after MASTER2 and then checks both. If MASTER3's names overlapped
            // MASTER2's blocks, MASTER2's names would have been overwritten.
            Assert.Equal(OK, WriteMaster("MASTER2"));
            Assert.Equal(OK, WriteMaster("MASTER3"));
            AssertMaster("MASTER2");
            AssertMaster("MASTER3");
        }
    }
}
