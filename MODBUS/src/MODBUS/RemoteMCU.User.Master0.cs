/*
 * Keeps in-memory copies of register blocks held by a Modbus device and moves them to and from
 * that device through a shared Modbus object. RegMASTER0 spreads sixteen records over parallel
 * 16-slot arrays, one array per field, so index i in every array belongs to the same record. Its
 * Read fills those arrays with eight function-3 reads. Its Write rebuilds the same eight blocks as
 * hex text and sends them with function-16 writes in the same order. Both methods stop at the
 * first result that is not OK. RegMASTER1 declares the same fields against the register range that
 * follows RegMASTER0's.
 */
using System;
using System.Text;

namespace MODBUS
{
    public partial class  RemoteMCU
    {
        /// <summary>
        /// Holds eight configuration words for the device whose address is Addr, reached through
        /// the Modbus object given to the constructor.
        /// </summary>
        public class RegUSER
        {
            private const int AddAlarmConfig = 0x90;
            private ushort[] _Config;            
            private Modbus objMB;
            private byte Addr;
            /// <summary>
            /// Returns and replaces the array object itself, not a copy, so a caller that edits the
            /// returned array changes what this object holds.
            /// </summary>
            public ushort[] Config
            {
                get
                {
                    return _Config;
                }
                set
                {
                    _Config = value;
                }
            }
            /// <summary>
            /// Stores the device address and the shared Modbus object, and allocates the eight
            /// configuration words, all starting at zero.
            /// </summary>
            public RegUSER(byte _Addr, Modbus mb)
            {
                objMB = mb;
                Addr = _Addr;
                _Config = new ushort[8];                
            }
            public MODBUSRESULT Read()
            {
               
                
                return MODBUSRESULT.DataFormatError;
            }
            public MODBUSRESULT Write()
            {              
                return MODBUSRESULT.DataFormatError;
            }

        }
    };

    public partial class RemoteMCU
    {
        /// <summary>
        /// Index i of each array is one record, for i from 0 to 15. The three record blocks carry
        /// slots 0-5, 6-11 and 12-15. The four name blocks carry names 0-3, 4-7, 8-11 and 12-15.
        /// Read and Write go through the blocks in this same order.
        /// </summary>
        public class RegMASTER0
        {
            /// <summary>
            /// One word per record, 16 words in all: 0x03C0 + 16 = 0x03D0, which is where
            /// RegMASTER1's block of the same kind starts.
            /// </summary>
            private const int Expand_Register1_high_low_address = 0x03c0;
            /// <summary>
            /// Each record is 16 words long, so six records span 96 words: 0x0400 + 96 = 0x0460,
            /// the next start address.
            /// </summary>
            private const int Expand_Register1_start_address = 0x0400;
            /// <summary>
            /// Holds records 6-11, again 96 words: 0x0460 + 96 = 0x04C0.
            /// </summary>
            private const int Expand_Register7_start_address = 0x0460;
            /// <summary>
            /// Four records remain for this block, so it is 64 words long and ends at 0x04C0 + 64 =
            /// 0x0500, where RegMASTER1's records begin.
            /// </summary>
            private const int Expand_Register13_start_address = 0x04c0;
            /// <summary>
            /// Each name takes 20 words and each name block holds four names, so name blocks are 80
            /// words apart: 0x1400, 0x1450, 0x14A0, 0x14F0.
            /// </summary>
            private const int Expand_Register1_NAME_address = 0x1400;
            private const int Expand_Register5_NAME_address = 0x1450;
            private const int Expand_Register9_NAME_address = 0x14a0;
            private const int Expand_Register13_NAME_address = 0x14f0;
            /// <summary>
            /// Filled from the 16-word block at Expand_Register1_high_low_address, one word per
            /// slot in the same index order as the records.
            /// </summary>
            private ushort[] _high_low;
            
            /// <summary>
            /// Word 7 of each 16-word record, between Interval_time at word 6 and High_limitH at
            /// word 8.
            /// </summary>
            private ushort[] _Function_code;
            /// <summary>
            /// Word 0 of each 16-word record.
            /// </summary>
            private ushort[] _Expand_Register;

            /// <summary>
            /// Status, ID, IOID, TYPE, Confirm_time and Interval_time are words 1 to 6 of each
            /// record, in that order.
            /// </summary>
            private ushort[] _Expand_Register_Status;
            private ushort[] _Expand_Register_ID;
            private ushort[] _Expand_Register_IOID;
            private ushort[] _Expand_Register_TYPE;
            private ushort[] _Expand_Register_Confirm_time;
            private ushort[] _Expand_Register_Interval_time;

            /// <summary>
            /// High_limitH, High_limitL, Low_limitH and Low_limitL are words 8, 9, 10 and 11 of
            /// each record, in that order.
            /// </summary>
            private ushort[] _Expand_Register_High_limitH;
            private ushort[] _Expand_Register_High_limitL;
            private ushort[] _Expand_Register_Low_limitH;
            private ushort[] _Expand_Register_Low_limitL;

            /// <summary>
            /// Names come from the separate name area, one UTF-16 character per word and 20 words
            /// per name. They are not taken from words 12-15 of a record.
            /// </summary>
            private string[] _Expand_Register_NAME;
            /// <summary>
            /// Every read and write below goes through this object. It is the instance passed to
            /// the constructor, not a new one.
            /// </summary>
            private Modbus  objMB;
            /// <summary>
            /// Sent to the Modbus object as two uppercase hex digits, for example 10 becomes "0A".
            /// </summary>
            private byte Addr;
            /// <summary>
            /// Each property hands out and replaces the backing array itself. Read fills whatever
            /// array is current, and Write sends whatever array is current. A replacement array
            /// needs at least 16 entries, because both methods index slots 0 to 15.
            /// </summary>
            public ushort[] high_low
            {
                get
                {
                    return _high_low;
                }
                set
                {
                    _high_low = value;
                }
            }
            
            public ushort[] Function_code
            {
                get
                {
                    return _Function_code;
                }
                set
                {
                    _Function_code = value;
                }
            }
            public ushort[] Expand_Register
            {
                get
                {
                    return _Expand_Register;
                }
                set
                {
                    _Expand_Register = value;
                }
            }
            public ushort[] Expand_Register_Status
            {
                get
                {
                    return _Expand_Register_Status;
                }
                set
                {
                    _Expand_Register_Status = value;
                }
            }
            public ushort[] Expand_Register_ID
            {
                get
                {
                    return _Expand_Register_ID;
                }
                set
                {
                    _Expand_Register_ID = value;
                }
            }
            public ushort[] Expand_Register_IOID
            {
                get
                {
                    return _Expand_Register_IOID;
                }
                set
                {
                    _Expand_Register_IOID = value;
                }
            }
            public ushort[] Expand_Register_TYPE
            {
                get
                {
                    return _Expand_Register_TYPE;
                }
                set
                {
                    _Expand_Register_TYPE = value;
                }
            }
            public ushort[] Expand_Register_Confirm_time
            {
                get
                {
                    return _Expand_Register_Confirm_time;
                }
                set
                {
                    _Expand_Register_Confirm_time = value;
                }
            }
            public ushort[] Expand_Register_Interval_time
            {
                get
                {
                    return _Expand_Register_Interval_time;
                }
                set
                {
                    _Expand_Register_Interval_time = value;
                }
            }
            public ushort[] Expand_Register_High_limitH
            {
                get
                {
                    return _Expand_Register_High_limitH;
                }
                set
                {
                    _Expand_Register_High_limitH = value;
                }
            }
            public ushort[] Expand_Register_High_limitL
            {
                get
                {
                    return _Expand_Register_High_limitL;
                }
                set
                {
                    _Expand_Register_High_limitL = value;
                }
            }
            public ushort[] Expand_Register_Low_limitH
            {
                get
                {
                    return _Expand_Register_Low_limitH;
                }
                set
                {
                    _Expand_Register_Low_limitH = value;
                }
            }
            public ushort[] Expand_Register_Low_limitL
            {
                get
                {
                    return _Expand_Register_Low_limitL;
                }
                set
                {
                    _Expand_Register_Low_limitL = value;
                }
            }
            public string[] Expand_Register_NAME
            {
                get
                {
                    return _Expand_Register_NAME;
                }
                set
                {
                    _Expand_Register_NAME = value;
                }
            }
            /// <summary>
            /// Allocates every array at 16 entries to match the slots Read and Write index. Values
            /// stay zero and names stay null until Read succeeds or a caller sets them.
            /// </summary>
            public RegMASTER0(byte _Addr,Modbus mb)
            {
                objMB = mb ;          
                Addr = _Addr;
                _high_low = new ushort[16];
                _Function_code = new ushort[16];
                _Expand_Register = new ushort[16];
                _Expand_Register_Status = new ushort[16];
                _Expand_Register_ID = new ushort[16];
                _Expand_Register_IOID = new ushort[16];
                _Expand_Register_TYPE = new ushort[16];
                _Expand_Register_Confirm_time = new ushort[16];
                _Expand_Register_Interval_time = new ushort[16];
                _Expand_Register_High_limitH = new ushort[16];
                _Expand_Register_High_limitL = new ushort[16];
                _Expand_Register_Low_limitH = new ushort[16];
                _Expand_Register_Low_limitL = new ushort[16];
                _Expand_Register_NAME = new string[16];
            }
            /// <summary>
            /// Reads the three record blocks, then the high_low block, then the four name blocks,
            /// each with function code 3. It returns the first result from ReadMultiRegister that
            /// is not OK. A parse exception turns into DataFormatError. Blocks that were read
            /// before a failure keep their new values, so the arrays can mix fresh and old data. OK
            /// comes back only after all eight blocks have been parsed.
            /// </summary>
            public  MODBUSRESULT Read()
            {
                // Receives the hex text of the words read. GetRegValue picks single words out of
                // it by index within this block.
                string rStr = "";
                // 96 words starting at 0x0400 carry records 0-5. Word index 0 in rStr is the
                // register at 0x0400.
                MODBUSRESULT r = objMB.ReadMultiRegister(Addr.ToString("X2"), 3,Expand_Register1_start_address, 96, out rStr);
                   if (  r == MODBUSRESULT.OK )
                   {
                       // Any exception raised while taking words out of rStr or parsing them as
                       // hex is caught below and reported as DataFormatError.
                       try
                       {
                           // Record i begins at word i*16 of this block. For example, i = 2 covers
                           // words 32-47, which are device registers 0x0420 to 0x042F.
                           for (int i = 0; i < 6; i++)
                           {
                               // Parsed base 16 into a ushort. Text above FFFF raises an overflow,
                               // and text that is not hex raises a format error. Both are caught
                               // below.
                               _Expand_Register[i] = Convert.ToUInt16(Modbus.GetRegValue(rStr, i * 16 + 0, 1), 16);
                               _Expand_Register_Status[i] = Convert.ToUInt16(Modbus.GetRegValue(rStr, i * 16 + 1, 1), 16);
                               _Expand_Register_ID[i] = Convert.ToUInt16(Modbus.GetRegValue(rStr, i * 16 + 2, 1), 16);
                               _Expand_Register_IOID[i] = Convert.ToUInt16(Modbus.GetRegValue(rStr, i * 16 + 3, 1), 16);
                               _Expand_Register_TYPE[i] = Convert.ToUInt16(Modbus.GetRegValue(rStr, i * 16 + 4, 1), 16);
                               _Expand_Register_Confirm_time[i] = Convert.ToUInt16(Modbus.GetRegValue(rStr, i * 16 + 5, 1), 16);
                               _Expand_Register_Interval_time[i] = Convert.ToUInt16(Modbus.GetRegValue(rStr, i * 16 + 6, 1), 16);
                               // Function_code comes from word 7 even though it is declared before
                               // the other fields. Write puts it back at the same offset.
                               _Function_code[i] = Convert.ToUInt16(Modbus.GetRegValue(rStr, i * 16 + 7, 1), 16);

                               // Offsets 8-11 match the order Write emits them in, so a read
                               // followed by a write sends back the same words.
                               _Expand_Register_High_limitH[i] = Convert.ToUInt16(Modbus.GetRegValue(rStr, i * 16 + 8, 1), 16);
                               _Expand_Register_High_limitL[i] = Convert.ToUInt16(Modbus.GetRegValue(rStr, i * 16 + 9, 1), 16);
                               _Expand_Register_Low_limitH[i] = Convert.ToUInt16(Modbus.GetRegValue(rStr, i * 16 + 10, 1), 16);
                               _Expand_Register_Low_limitL[i] = Convert.ToUInt16(Modbus.GetRegValue(rStr, i * 16 + 11, 1), 16);

                               string nameTemp = "";
                               for (int j = 0; j < 4; j++)
                               {
                                   nameTemp += (char)Convert.ToUInt16 (Modbus.GetRegValue(rStr, i * 16 + 12+j, 1), 16);
                               }
                               
                           }
                           
                       }
                       catch
                       {
                           // Slots already filled from this block before the failing word keep
                           // their new values.
                           return MODBUSRESULT.DataFormatError;
                       }
                      
                   }
                   else 
                       return r;

                   // Cleared because each block is parsed on its own. Word indexes restart at 0
                   // for the new block.
                   rStr = "";
                   // Second 96-word block at 0x0460, holding records 6-11.
                   r = objMB.ReadMultiRegister(Addr.ToString("X2"), 3, Expand_Register7_start_address, 96, out rStr);
                   if (r == MODBUSRESULT.OK  )
                   {
                       try
                       {
                           for (int i = 0; i < 6; i++)
                           {
                               // Slot 6+i takes record i of this block. For example, i = 0 fills
                               // slot 6 from word 0, which is register 0x0460.
                               _Expand_Register[6+i] = Convert.ToUInt16(Modbus.GetRegValue(rStr, i * 16 + 0, 1), 16);
                               _Expand_Register_Status[6+i] = Convert.ToUInt16(Modbus.GetRegValue(rStr, i * 16 + 1, 1), 16);
                               _Expand_Register_ID[6+i] = Convert.ToUInt16(Modbus.GetRegValue(rStr, i * 16 + 2, 1), 16);
                               _Expand_Register_IOID[6+i] = Convert.ToUInt16(Modbus.GetRegValue(rStr, i * 16 + 3, 1), 16);
                               _Expand_Register_TYPE[6+i] = Convert.ToUInt16(Modbus.GetRegValue(rStr, i * 16 + 4, 1), 16);
                               _Expand_Register_Confirm_time[6 + i] = Convert.ToUInt16(Modbus.GetRegValue(rStr, i * 16 + 5, 1), 16);
                               _Expand_Register_Interval_time[6+i] = Convert.ToUInt16(Modbus.GetRegValue(rStr, i * 16 + 6, 1), 16);
                               _Function_code[6+i] = Convert.ToUInt16(Modbus.GetRegValue(rStr, i * 16 + 7, 1), 16);

                               _Expand_Register_High_limitH[6 + i] = Convert.ToUInt16(Modbus.GetRegValue(rStr, i * 16 + 8, 1), 16);
                               _Expand_Register_High_limitL[6 + i] = Convert.ToUInt16(Modbus.GetRegValue(rStr, i * 16 + 9, 1), 16);
                               _Expand_Register_Low_limitH[6 + i] = Convert.ToUInt16(Modbus.GetRegValue(rStr, i * 16 + 10, 1), 16);
                               _Expand_Register_Low_limitL[6 + i] = Convert.ToUInt16(Modbus.GetRegValue(rStr, i * 16 + 11, 1), 16);

                               string nameTemp = "";
                               for (int j = 0; j < 4; j++)
                               {
                                   nameTemp += (char)Convert.ToUInt16(Modbus.GetRegValue(rStr, i * 16 + 12+j, 1), 16);
                               }
                           }                           
                       }
                       catch
                       {
                           // Records 0-5 keep what the first block gave them when this block fails
                           // to parse.
                           return MODBUSRESULT.DataFormatError;
                       }
                   }
                   else
                       return r;

                   rStr = "";
                   // Only 64 words here: four records of 16 words fill slots 12-15.
                   r = objMB.ReadMultiRegister(Addr.ToString("X2"), 3, Expand_Register13_start_address, 64, out rStr);
                   if (r == MODBUSRESULT.OK)
                   {
                       try
                       {
                           for (int i = 0; i < 4; i++)
                           {
                               // Slot 12+i. For example, i = 3 fills slot 15 from words 48-59,
                               // which are registers 0x04F0 to 0x04FB.
                               _Expand_Register[12 + i] = Convert.ToUInt16(Modbus.GetRegValue(rStr, i * 16 + 0, 1), 16);
                               _Expand_Register_Status[12 + i] = Convert.ToUInt16(Modbus.GetRegValue(rStr, i * 16 + 1, 1), 16);
                               _Expand_Register_ID[12 + i] = Convert.ToUInt16(Modbus.GetRegValue(rStr, i * 16 + 2, 1), 16);
                               _Expand_Register_IOID[12 + i] = Convert.ToUInt16(Modbus.GetRegValue(rStr, i * 16 + 3, 1), 16);
                               _Expand_Register_TYPE[12 + i] = Convert.ToUInt16(Modbus.GetRegValue(rStr, i * 16 + 4, 1), 16);
                               _Expand_Register_Confirm_time[12+i] = Convert.ToUInt16(Modbus.GetRegValue(rStr, i * 16 + 5, 1), 16);
                               _Expand_Register_Interval_time[12+i] = Convert.ToUInt16(Modbus.GetRegValue(rStr, i * 16 + 6, 1), 16);
                               _Function_code[12+i] = Convert.ToUInt16(Modbus.GetRegValue(rStr, i * 16 + 7, 1), 16);

                               _Expand_Register_High_limitH[12 + i] = Convert.ToUInt16(Modbus.GetRegValue(rStr, i * 16 + 8, 1), 16);
                               _Expand_Register_High_limitL[12 + i] = Convert.ToUInt16(Modbus.GetRegValue(rStr, i * 16 + 9, 1), 16);
                               _Expand_Register_Low_limitH[12 + i] = Convert.ToUInt16(Modbus.GetRegValue(rStr, i * 16 + 10, 1), 16);
                               _Expand_Register_Low_limitL[12 + i] = Convert.ToUInt16(Modbus.GetRegValue(rStr, i * 16 + 11, 1), 16);

                               string nameTemp = "";
                               for (int j = 0; j < 4; j++)
                               {
                                   nameTemp += (char)Convert.ToUInt16(Modbus.GetRegValue(rStr, i * 16 + 12+j, 1), 16);
                               }
                               

                           }
                       }
                       catch
                       {
                           // Every record slot before this block keeps its fresh value, so the
                           // caller should treat the arrays as partly updated.
                           return MODBUSRESULT.DataFormatError;
                       }
                   }
                   else
                       return r;



                   rStr = "";
                   // 16 words, one per slot, read after all record blocks have succeeded.
                   r = objMB.ReadMultiRegister(Addr.ToString("X2"), 3, Expand_Register1_high_low_address, 16, out rStr);
                   if (r == MODBUSRESULT.OK)
                   {
                       try
                       {
                           for (int i = 0; i < 16; i++)
                           {
                               // Word i goes straight to slot i, with no 16-word stride as in the
                               // record blocks.
                               _high_low[i] = Convert.ToUInt16(Modbus.GetRegValue(rStr, i + 0, 1), 16);
                           }
                       }
                       catch
                       {
                           return MODBUSRESULT.DataFormatError;
                       }
                   }
                   else
                       return r;




                   rStr = "";
                   // 80 words hold four names of 20 words each, for names 0-3.
                   r = objMB.ReadMultiRegister(Addr.ToString("X2"), 3, Expand_Register1_NAME_address, 80, out rStr);
                   if (r == MODBUSRESULT.OK)
                   {
                       try
                       {
                           for (int i = 0; i < 4; i++)
                           {
                               String str = "";
                               // Each word is cast to one UTF-16 character. Zero words become '\0'
                               // characters that stay in the string, so a short name written by
                               // Write reads back padded with them.
                               for (int j = 0; j < 20; j++)
                               {
                                   // Name i starts at word i*20. For example, name 1 uses words
                                   // 20-39, which are registers 0x1414 to 0x1427.
                                   str += (char)Convert.ToUInt16(Modbus.GetRegValue(rStr, i * 20 + j, 1), 16);
                               }
                               // Replaces the whole string, so a null name from the constructor
                               // becomes a 20-character string after this step.
                               _Expand_Register_NAME[i] = str;
                           }



                       }
                       catch
                       {
                           return MODBUSRESULT.DataFormatError;
                       }
                   }
                   else
                       return r;

                   rStr = "";
                   // Names 4-7 come from the block 80 words after the first name block.
                   r = objMB.ReadMultiRegister(Addr.ToString("X2"), 3,Expand_Register5_NAME_address, 80, out rStr);
                   if (r == MODBUSRESULT.OK)
                   {
                       try
                       {
                           for (int i = 0; i < 4; i++)
                           {
                               String str = "";
                               for (int j = 0; j < 20; j++)
                               {
                                   str += (char)Convert.ToUInt16(Modbus.GetRegValue(rStr, i * 20 + j, 1), 16);
                               }
                               // Offset 4 places this block's names in slots 4-7.
                               _Expand_Register_NAME[i+4] = str;
                           }
                       }
                       catch
                       {
                           return MODBUSRESULT.DataFormatError;
                       }
                   }
                   else
                       return r;
                   rStr = "";
                   // Names 8-11 come from 0x14A0.
                   r = objMB.ReadMultiRegister(Addr.ToString("X2"), 3, Expand_Register9_NAME_address, 80, out rStr);
                   if (r == MODBUSRESULT.OK)
                   {
                       try
                       {
                           for (int i = 0; i < 4; i++)
                           {
                               String str = "";
                               for (int j = 0; j < 20; j++)
                               {
                                   str += (char)Convert.ToUInt16(Modbus.GetRegValue(rStr, i * 20 + j, 1), 16);
                               }
                               // Offset 8 places this block's names in slots 8-11.
                               _Expand_Register_NAME[i + 8] = str;
                           }
                       }
                       catch
                       {
                           return MODBUSRESULT.DataFormatError;
                       }
                   }
                   else
                       return r;


                   rStr = "";
                   // The last block, at 0x14F0, holds names 12-15.
                   r = objMB.ReadMultiRegister(Addr.ToString("X2"), 3, Expand_Register13_NAME_address, 80, out rStr);
                   if (r == MODBUSRESULT.OK)
                   {
                       try
                       {
                           for (int i = 0; i < 4; i++)
                           {
                               String str = "";
                               for (int j = 0; j < 20; j++)
                               {
                                   str += (char)Convert.ToUInt16(Modbus.GetRegValue(rStr, i * 20 + j, 1), 16);
                               }
                               // Offset 12 places this block's names in slots 12-15.
                               _Expand_Register_NAME[i + 12] = str;
                           }


                           // Reached only when every earlier block has returned OK and parsed, so
                           // OK means all eight blocks have been refreshed.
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
            /// <summary>
            /// Sends the same eight blocks Read fetches, in the same order, each with function code
            /// 16. It returns at the first result that is not OK, and blocks written before that
            /// result stay changed on the device. There is no try block here, so an array shorter
            /// than 16 set through a property makes this method throw rather than return a result.
            /// </summary>
            public MODBUSRESULT Write()
            {
                // Built as hex text with four characters per word. For a record block, 6 records
                // of 16 words give 96 words, which is 384 characters.
                string wStr ="";                             
                // Records 0-5 go to the block at 0x0400, matching the slots Read fills from there.
                for (int i = 0; i < 6; i++)
                {
                    UInt16 temp = 0;
                    // Converting a ushort to UInt16 keeps its value. X4 pads to four uppercase hex
                    // digits, for example 10 becomes "000A".
                    temp = Convert.ToUInt16(_Expand_Register[i]);
                    wStr += temp.ToString("X4");
                    temp = Convert.ToUInt16(_Expand_Register_Status[i]);
                    wStr += temp.ToString("X4");
                    temp = Convert.ToUInt16(_Expand_Register_ID[i]);
                    wStr += temp.ToString("X4");
                    temp = Convert.ToUInt16(_Expand_Register_IOID[i]);
                    wStr += temp.ToString("X4");
                    temp = Convert.ToUInt16(_Expand_Register_TYPE[i]);
                    wStr += temp.ToString("X4");
                    temp = Convert.ToUInt16(_Expand_Register_Confirm_time[i]);
                    wStr += temp.ToString("X4");
                    temp = Convert.ToUInt16(_Expand_Register_Interval_time[i]);
                    wStr += temp.ToString("X4");
                    // Function_code is emitted as word 7, the same offset Read takes it from.
                    temp = Convert.ToUInt16(_Function_code[i]);
                    wStr += temp.ToString("X4");
                    temp = Convert.ToUInt16(_Expand_Register_High_limitH[i]);
                    wStr += temp.ToString("X4");                    
                    temp = Convert.ToUInt16(_Expand_Register_High_limitL[i]);
                    wStr += temp.ToString("X4");
                    temp = Convert.ToUInt16(_Expand_Register_Low_limitH[i]);
                    wStr += temp.ToString("X4");
                    temp = Convert.ToUInt16(_Expand_Register_Low_limitL[i]);
                    wStr += temp.ToString("X4");
                    // Words 12-15 of the record get the first 8 bytes of the name. That is room
                    // for four UTF-16 units; a null or empty name leaves all of them zero.
                    byte[] strTemp;
                    int j = 0;
                    if (!String.IsNullOrEmpty(_Expand_Register_NAME[i]))
                    {
                        // Big-endian UTF-16 gives two bytes per unit with the high byte first. For
                        // example, "AB" becomes 00 41 00 42, which is "00410042", and Read turns
                        // each of those words back into one character.
                        strTemp = System.Text.Encoding.BigEndianUnicode.GetBytes(_Expand_Register_NAME[i]);
                        j = strTemp.Length;
                        // The record holds only 8 bytes of name. Longer names are cut here, and
                        // the full name is written again in the name area below.
                        if( j > 8)
                            j = 8;
                        for ( int k = 0;k < j ;k++)
                        {                         
                            // Two hex digits per byte. Pairs of bytes form the words, in the order
                            // Encoding produced them.
                            wStr += ((byte)strTemp[k]).ToString("X2");                            
                        }
                    }
                    // k rises by two on each pass, once in the body and once in the loop header,
                    // and each pass adds "0000", two zero bytes. j is always even here (0, 2, 4, 6
                    // or 8), so the name part ends at exactly 8 bytes. For example, j = 2 runs k =
                    // 2, 4, 6, three passes and 6 bytes. This keeps every record at 16 words so
                    // the next one starts on its boundary.
                    for (int k = j;k<8;k++)
                    {
                        wStr += "00";
                        k++;
                        wStr += "00";
                    }
                    
                }

                // 96 words starting at record 1; a failed result is returned before the next
                // block is built.
                MODBUSRESULT r = objMB.WriteMultiRegister(Addr.ToString("X2"), 16, Expand_Register1_start_address, wStr);
                if (r != MODBUSRESULT.OK)
                    return r;

                // Cleared so this write carries only records 6-11.
                wStr = "";
                // Slots 6-11 go to 0x0460 in the same 16-word layout, so this string is also 384
                // characters.
                for (int i = 6; i < 12; i++)
                {
                    UInt16 temp = 0;
                    temp = Convert.ToUInt16(_Expand_Register[i]);
                    wStr += temp.ToString("X4");
                    temp = Convert.ToUInt16(_Expand_Register_Status[i]);
                    wStr += temp.ToString("X4");
                    temp = Convert.ToUInt16(_Expand_Register_ID[i]);
                    wStr += temp.ToString("X4");
                    temp = Convert.ToUInt16(_Expand_Register_IOID[i]);
                    wStr += temp.ToString("X4");
                    temp = Convert.ToUInt16(_Expand_Register_TYPE[i]);
                    wStr += temp.ToString("X4");
                    temp = Convert.ToUInt16(_Expand_Register_Confirm_time[i]);
                    wStr += temp.ToString("X4");
                    temp = Convert.ToUInt16(_Expand_Register_Interval_time[i]);
                    wStr += temp.ToString("X4");
                    temp = Convert.ToUInt16(_Function_code[i]);
                    wStr += temp.ToString("X4");
                    temp = Convert.ToUInt16(_Expand_Register_High_limitH[i]);
                    wStr += temp.ToString("X4");
                    temp = Convert.ToUInt16(_Expand_Register_High_limitL[i]);
                    wStr += temp.ToString("X4");
                    temp = Convert.ToUInt16(_Expand_Register_Low_limitH[i]);
                    wStr += temp.ToString("X4");
                    temp = Convert.ToUInt16(_Expand_Register_Low_limitL[i]);
                    wStr += temp.ToString("X4");
                    byte[] strTemp;
                    int j = 0;
                    // The same four-unit name cut as in the first block. IsNullOrEmpty keeps null
                    // slots from reaching Encoding.
                    if (!String.IsNullOrEmpty(_Expand_Register_NAME[i]))
                    {
                        strTemp = System.Text.Encoding.BigEndianUnicode.GetBytes(_Expand_Register_NAME[i]);
                        j = strTemp.Length;
                        if (j > 8)
                            j = 8;
                        for (int k = 0; k < j; k++)
                        {
                            wStr += ((byte)strTemp[k]).ToString("X2");
                        }
                    }
                    // Two-byte padding, as in the first block, brings the name part to exactly 8
                    // bytes.
                    for (int k = j; k < 8; k++)
                    {
                        wStr += "00";
                        k++;
                        wStr += "00";
                    }
                }
                // A failure here returns with records 0-5 already changed on the device.
                r = objMB.WriteMultiRegister(Addr.ToString("X2"), 16, Expand_Register7_start_address, wStr);
                if (r != MODBUSRESULT.OK)
                    return r;

                wStr = "";
                // Slots 12-15 make 4 records of 16 words: 64 words, or 256 hex characters. No word
                // count is passed alongside the string.
                for (int i = 12; i < 16; i++)
                {
                    UInt16 temp = 0;
                    temp = Convert.ToUInt16(_Expand_Register[i]);
                    wStr += temp.ToString("X4");
                    temp = Convert.ToUInt16(_Expand_Register_Status[i]);
                    wStr += temp.ToString("X4");
                    temp = Convert.ToUInt16(_Expand_Register_ID[i]);
                    wStr += temp.ToString("X4");
                    temp = Convert.ToUInt16(_Expand_Register_IOID[i]);
                    wStr += temp.ToString("X4");
                    temp = Convert.ToUInt16(_Expand_Register_TYPE[i]);
                    wStr += temp.ToString("X4");
                    temp = Convert.ToUInt16(_Expand_Register_Confirm_time[i]);
                    wStr += temp.ToString("X4");
                    temp = Convert.ToUInt16(_Expand_Register_Interval_time[i]);
                    wStr += temp.ToString("X4");
                    temp = Convert.ToUInt16(_Function_code[i]);
                    wStr += temp.ToString("X4");
                    temp = Convert.ToUInt16(_Expand_Register_High_limitH[i]);
                    wStr += temp.ToString("X4");
                    temp = Convert.ToUInt16(_Expand_Register_High_limitL[i]);
                    wStr += temp.ToString("X4");
                    temp = Convert.ToUInt16(_Expand_Register_Low_limitH[i]);
                    wStr += temp.ToString("X4");
                    temp = Convert.ToUInt16(_Expand_Register_Low_limitL[i]);
                    wStr += temp.ToString("X4");
                    byte[] strTemp;
                    int j = 0;
                    if (!String.IsNullOrEmpty(_Expand_Register_NAME[i]))
                    {
                        strTemp = System.Text.Encoding.BigEndianUnicode.GetBytes(_Expand_Register_NAME[i]);
                        j = strTemp.Length;
                        if (j > 8)
                            j = 8;

                        for (int k = 0; k < j; k++)
                        {
                            wStr += ((byte)strTemp[k]).ToString("X2");
                        }
                    }
                    // Same two-zero-bytes-per-pass padding up to 8 bytes.
                    for (int k = j; k<8; k++)
                    {
                        wStr += "00";
                        k++;
                        wStr += "00";
                    }
                    
                }
                // Written to 0x04C0, ending at 0x0500, the same span Read takes with its 64-word
                // read.
                r = objMB.WriteMultiRegister(Addr.ToString("X2"), 16, Expand_Register13_start_address, wStr);
                if (r != MODBUSRESULT.OK)
                    return r;


                wStr = "";
                // One word per slot, written in index order to the 16-word block at 0x03C0.
                for (int i = 0; i < 16; i++)
                {
                    UInt16 temp = 0;
                    temp = Convert.ToUInt16(_high_low[i]);
                    wStr += temp.ToString("X4");
                }
                // Records are already on the device when this write runs, so a failure here leaves
                // them written and the names untouched.
                r = objMB.WriteMultiRegister(Addr.ToString("X2"), 16, Expand_Register1_high_low_address, wStr);
                if (r != MODBUSRESULT.OK)
                    return r;



                // Four names of 40 bytes each make 160 bytes, which is 80 words, the same size
                // Read fetches from each name block.
                wStr = "";
                for (int i = 0; i < 4; i++)
                {
                    byte[] strTemp;
                    int j = 0;
                    if ( !String.IsNullOrEmpty(_Expand_Register_NAME[i]))
                    {
                         // Same big-endian UTF-16 bytes as the record name, but with room for 40
                         // bytes, which is 20 units. Only names longer than 20 units are cut.
                         strTemp = System.Text.Encoding.BigEndianUnicode.GetBytes(_Expand_Register_NAME[i]);
                        j = strTemp.Length;
                        // Capping at 40 keeps each name in its own 20 words, so the next name
                        // starts at word i*20 as Read expects.
                        if (j > 40)
                            j = 40;
                      
                        for (int k = 0; k < j; k++)
                        {
                            wStr += ((byte)strTemp[k]).ToString("X2");
                        }
                    }
                    // Here k rises by one and each pass adds a single zero byte. For example, "AB"
                    // gives j = 4 and then 36 passes of "00", 40 bytes in all.
                    for (int k = j; k <40 ; k++)
                    {
                        wStr += "00";
                    }
                }
                // Names 0-3 go to 0x1400.
                r = objMB.WriteMultiRegister(Addr.ToString("X2"), 16, Expand_Register1_NAME_address, wStr);
                if (r != MODBUSRESULT.OK)
                    return r;


                wStr = "";
                for (int i = 0; i < 4; i++)
                {
                  
                    byte[] strTemp;
                    int j = 0;
                    // Slots 4-7 fill the block at 0x1450. The encoding and padding are the same as
                    // for names 0-3.
                    if (!String.IsNullOrEmpty(_Expand_Register_NAME[i+4]))
                    {
                        strTemp = System.Text.Encoding.BigEndianUnicode.GetBytes(_Expand_Register_NAME[i + 4]);
                        j = strTemp.Length;
                        if (j > 40)
                            j = 40;

                        for (int k = 0; k < j; k++)
                        {
                            wStr += ((byte)strTemp[k]).ToString("X2");
                        }
                    }
                    // Pads each name to 40 bytes, so this string also comes to 80 words.
                    for (int k = j; k < 40; k++)
                    {
                        wStr += "00";
                    }
                }
                // A failure returns here before names 8-15 are sent.
                r = objMB.WriteMultiRegister(Addr.ToString("X2"), 16, Expand_Register5_NAME_address, wStr);
                if (r != MODBUSRESULT.OK)
                    return r;


                wStr = "";
                for (int i = 0; i < 4; i++)
                {

                    byte[] strTemp;
                    int j = 0;
                    // Slots 8-11 fill the block at 0x14A0.
                    if (!String.IsNullOrEmpty(_Expand_Register_NAME[i + 8]))
                    {
                        strTemp = System.Text.Encoding.BigEndianUnicode.GetBytes(_Expand_Register_NAME[i + 8]);
                        j = strTemp.Length;
                        if (j > 40)
                            j = 40;

                        for (int k = 0; k < j; k++)
                        {
                            wStr += ((byte)strTemp[k]).ToString("X2");
                        }
                    }
                    // One zero byte per pass, up to 40 bytes per name.
                    for (int k = j; k < 40; k++)
                    {
                        wStr += "00";
                    }
                }
                // Names 8-11 are written to 0x14A0.
                r = objMB.WriteMultiRegister(Addr.ToString("X2"), 16, Expand_Register9_NAME_address, wStr);
                if (r != MODBUSRESULT.OK)
                    return r;


                wStr = "";
                for (int i = 0; i < 4; i++)
                {
                    byte[] strTemp;
                    int j = 0;
                    // Slots 12-15 fill the last name block, at 0x14F0.
                    if (!String.IsNullOrEmpty(_Expand_Register_NAME[i+12]))
                    {
                        strTemp = System.Text.Encoding.BigEndianUnicode.GetBytes(_Expand_Register_NAME[i + 12]);
                        j = strTemp.Length;
                        if (j > 40)
                            j = 40;
                        
                        for (int k = 0; k < j; k++)
                        {
                            wStr += ((byte)strTemp[k]).ToString("X2");
                        }
                    }
                    // Pads the last name block to 80 words like the others.
                    for (int k = j; k < 40; k++)
                    {
                        wStr += "00";
                    }
                }
                // The result of this final write is returned directly. Write returns OK only when
                // all eight writes have returned OK.
                return objMB.WriteMultiRegister(Addr.ToString("X2"), 16, Expand_Register13_NAME_address, wStr);
            }
        }

    };

    public partial class RemoteMCU
    {

        public partial class RegMASTER1
        {
            /// <summary>
            /// 0x03D0 is RegMASTER0's high_low address plus 16, so the two 16-word blocks sit back
            /// to back.
            /// </summary>
            private const int Expand_Register1_high_low_address = 0x03d0;
            /// <summary>
            /// The record blocks start where RegMASTER0's last record block ends (0x0500) and keep
            /// the same 96-word spacing: 0x0500 + 96 = 0x0560, and 0x0560 + 96 = 0x05C0.
            /// </summary>
            private const int Expand_Register17_start_address  = 0x0500;
            private const int Expand_Register23_start_address = 0x0560;
            private const int Expand_Register29_start_address  = 0x05c0;
            /// <summary>
            /// The name blocks continue RegMASTER0's: 0x14F0 + 80 = 0x1540. After that they are 80
            /// words apart: 0x1590, 0x15E0, 0x1630.
            /// </summary>
            private const int Expand_Register1_NAME_address    = 0x1540;
            private const int Expand_Register5_NAME_address    = 0x1590;
            private const int Expand_Register9_NAME_address    = 0x15e0;
            private const int Expand_Register13_NAME_address   = 0x1630;
            /// <summary>
            /// These are the same parallel per-slot arrays as in RegMASTER0, so index i in every
            /// array belongs to the same record.
            /// </summary>
            private ushort[] _high_low;
            private ushort[] _Function_code;
            private ushort[] _Expand_Register;

            private ushort[] _Expand_Register_Status;
            private ushort[] _Expand_Register_ID;
            private ushort[] _Expand_Register_IOID;
            private ushort[] _Expand_Register_TYPE;
            private ushort[] _Expand_Register_Confirm_time;
            private ushort[] _Expand_Register_Interval_time;

            /// <summary>
            /// The same four limit fields as RegMASTER0, matching words 8-11 of its record layout.
            /// </summary>
            private ushort[] _Expand_Register_High_limitH;
            private ushort[] _Expand_Register_High_limitL;
            private ushort[] _Expand_Register_Low_limitH;
            private ushort[] _Expand_Register_Low_limitL;

            /// <summary>
            /// Names are held here as strings, one per slot, in the same way RegMASTER0 keeps them.
            /// </summary>
            private string[] _Expand_Register_NAME;
            /// <summary>
            /// Kept alongside Addr so the requests for this range go to the same kind of target as
            /// RegMASTER0's.
            /// </summary>
            private Modbus objMB;
            private byte Addr;
            /// <summary>
            /// Like RegMASTER0's properties, these hand out and replace the arrays themselves
            /// rather than copies.
            /// </summary>
            public ushort[] high_low
            {
                get
                {
                    return _high_low;
                }
                set
                {
                    _high_low = value;
                }
            }
            public ushort[] Function_code
            {
                get
                {
                    return _Function_code;
                }
                set
                {
                    _Function_code = value;
                }
            }
            public ushort[] Expand_Register
            {
                get
                {
                    return _Expand_Register;
                }
                set
                {
                    _Expand_Register = value;
                }
            }
            public ushort[] Expand_Register_Status
            {
                get
                {
                    return _Expand_Register_Status;
                }
                set
                {
                    _Expand_Register_Status = value;
                }
            }
            public ushort[] Expand_Register_ID
            {
                get
                {
                    return _Expand_Register_ID;
                }
                set
                {
                    _Expand_Register_ID = value;
                }
            }
            public ushort[] Expand_Register_IOID
            {
                get
                {
                    return _Expand_Register_IOID;
                }
                set
                {
                    _Expand_Register_IOID = value;
                }
            }
            public ushort[] Expand_Register_TYPE
            {
                get
                {
                    return _Expand_Register_TYPE;
                }
                set
                {
                    _Expand_Register_TYPE = value;
                }
            }
            public ushort[] Expand_Register_Confirm_time
            {
                get
                {
                    return _Expand_Register_Confirm_time;
                }
                set
                {
                    _Expand_Register_Confirm_time = value;
                }
            }
            public ushort[] Expand_Register_Interval_time
            {
                get
                {
                    return _Expand_Register_Interval_time;
                }
                set
                {
                    _Expand_Register_Interval_time = value;
                }
            }
            public ushort[] Expand_Register_High_limitH
            {
                get
                {
                    return _Expand_Register_High_limitH;
                }
                set
                {
                    _Expand_Register_High_limitH = value;
                }
            }
            public ushort[] Expand_Register_High_limitL
            {
                get
                {
                    return _Expand_Register_High_limitL;
                }
                set
                {
                    _Expand_Register_High_limitL = value;
                }
            }
            public ushort[] Expand_Register_Low_limitH
            {
                get
                {
                    return _Expand_Register_Low_limitH;
                }
                set
                {
                    _Expand_Register_Low_limitH = value;
                }
            }
            public ushort[] Expand_Register_Low_limitL
            {
                get
                {
                    return _Expand_Register_Low_limitL;
                }
                set
                {
                    _Expand_Register_Low_limitL = value;
                }
            }
            /// <summary>
            /// Replacing this array swaps every name at once. Each name is stored as its string
            /// reference only.
            /// </summary>
            public string[] Expand_Register_NAME
            {
                get
                {
                    return _Expand_Register_NAME;
                }
                set
                {
                    _Expand_Register_NAME = value;
                }
            }
        }
        
    };
   

}
