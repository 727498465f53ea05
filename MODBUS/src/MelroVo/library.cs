using System;
using System.Data;
using System.Text;
using System.Collections.Generic;
using System.Collections;                   //variant array
using System.Text.RegularExpressions;       //正则表达式
using System.Runtime.InteropServices;       //struct
namespace MelroVo{
    public class library{

        static library _Instance;

        public library(){}

        public static library Instance(){
            if(_Instance == null){
                _Instance = new library();
            }

            return _Instance;
        }

        //=====================================================================
        //string src                            [255,255,255,255,255]
        //255 is bytes length
        //a string with 1295 length
        //change to string with value = 0 array
        //
        //[255,255,255,255,255,0,...,0,0,0]
        //=====================================================================
        public ArrayList GetArrayStrings(string Src,int len = 256){
            int state = 0;
            string buffer = "";
            ArrayList alist = new ArrayList();

            for(int i = 0;i < Src.Length || (i == Src.Length && state > 0);i++){
                //=========================================================
                // if str is not array.length * len append 0
                //=========================================================
                if(state <= len && i == Src.Length){
                    for(int j = state;j < len;j++){
                        buffer = buffer + "0";
                    }
                    alist.Add(buffer);
                    break;
                }

                if(state == len){
                    state = 0;
                    alist.Add(buffer);
                    buffer = "";
                }

                buffer = buffer + Src[i];
                state = state + 1;
            }

            return alist;
        }

        /// <summary>
        /// Encoding.ASCII turns every non-ASCII character into '?'.
        /// </summary>
        public byte[] StrToHexByte(string src){
            return Encoding.ASCII.GetBytes(src);
        }

        /// <summary>
        /// Always a new array, holding a then b. Empty inputs are fine, but a null throws on
        /// .Length.
        /// </summary>
        public byte[] ArrayCombine(byte[] a,byte[] b){
            //b array combine a array
            byte[] bytes = new byte[(a.Length + b.Length)];

            int state = 0;

            if(a.Length >= 1){
                foreach(byte i in a){
                    bytes[state] = i;
                    state = state + 1;
                }
            }

            if(b.Length >= 1){
                foreach(byte i in b){
                    bytes[state] = i;
                    state = state + 1;
                }
            }

            return bytes;
        }

        public byte[] Append(string src,int newlen = 64){
            byte[] bytes = StrToHexByte(src);

            if(bytes.Length < newlen){
                int l = newlen - src.Length;
                byte[] fill = new byte[l];

                //fill empty array
                for(int i = 0;i < fill.Length;i++){
                    fill[i] = 0x00;
                }

                return ArrayCombine(bytes,fill);
            }
    
            return StrToHexByte(src);
        }

        /// <summary>
        /// Zero-pads up to the next multiple: 300 bytes with 256 gives 300 % 256 = 44 and appends
        /// 212, making 512. An empty array gives 256 zeros.
        /// </summary>
        public byte[] ByteArrayFill(byte[] by, int multiple = 256){
            //=======================================
            //byte array fill to mutiple of 256
            //=======================================
            byte[] empty;
            if(by.Length < multiple){
                empty = new byte[(multiple - by.Length)];
                return ArrayCombine(by, empty);
            }

            int 余 = by.Length % multiple;

            //arrayLen % multiple = 余
            //if 余 == 0  not appended
            if(余 == 0){
                // An exact multiple returns the caller's own array, not a copy.
                return by;
            }

            //appendlen = multiple - 余
            byte[] arr = new byte[(multiple - 余)];

            return ArrayCombine(by,arr);
        }

        /// <summary>
        /// structObj must be a marshalable struct. The bytes follow its marshaled layout, including
        /// any padding from StructLayout.
        /// </summary>
        public byte[] StructToBytes(object structObj){
            //get the structure size
            int size = Marshal.SizeOf(structObj);
            //define a byte array，byte array sizeof structure size
            byte[] bytes = new byte[size];

            //allocate memory space
            IntPtr structPtr = Marshal.AllocHGlobal(size);
            //将结构对象copy to to memory space
            Marshal.StructureToPtr(structObj,structPtr,false);
            //convert memory space to byte array
            Marshal.Copy(structPtr,bytes,0,size);
            //free virtual memory
            Marshal.FreeHGlobal(structPtr);

            return bytes;
        }

        /// <summary>
        /// Returns null when the buffer is shorter than the struct. Bytes past the struct size are
        /// ignored, and the caller must cast the result.
        /// </summary>
        public object ByteToStruct(byte[] bytes,Type type){
            //get structure size
            int size = Marshal.SizeOf(type);
            //out of size
            if(size > bytes.Length){
                return null;
            }

            //alloc memory space
            IntPtr structPtr = Marshal.AllocHGlobal(size);
            //copy byte array to memory space
            Marshal.Copy(bytes,0,structPtr,size);

            object _object = Marshal.PtrToStructure(structPtr,type);

            Marshal.FreeHGlobal(structPtr);

            return _object;
        }

        /// <summary>
        /// Two hex digits per byte, first digit most significant: "0A1B" gives {0x0A,0x1B}. A
        /// non-hex character makes Convert.ToByte throw.
        /// </summary>
        public byte[] IntStrToHexByte(string data){
            //length must be even
            if(data.Length % 2 != 0){
                throw new System.Exception("Parameter\"data\"length error");
            }

            //do not have null sign
            byte[] b = new byte[data.Length / 2];

            for(int i = 0;i < data.Length / 2;i++){
                b[i] = System.Convert.ToByte(data.Substring(i * 2,2),16);
            }

            return b;
        }

        /// <summary>
        /// Modbus RTU CRC-16: start at 0xFFFF, XOR each byte in, then shift right 8 times, XORing
        /// with the reflected polynomial 0xA001 whenever a 1 bit drops out.
        /// </summary>
        public string ByteArrayToCRC16(byte[] tmp){
            ushort a = 0xFFFF;
            int i,y;
            ushort b;

            for(i = 0;i < tmp.Length;i++){
                a  = (ushort)(a ^ tmp[i]);

                for(y = 0;y < 8;y++){
                    b = (ushort)(a & 1);
                    a = (ushort)(a >> 1);

                    if(b == 1){
                        a = (ushort)(a ^ 0xA001);
                    }
                }
            }

            string inpstr = a.ToString("X4");

            // Low byte first: a CRC of 0x1234 returns "3412", so the frame gets 0x34 then 0x12.
            return inpstr.Substring(2,2) + inpstr.Substring(0,2);
        }

        /// <summary>
        /// Same calculation as ByteArrayToCRC16, but it takes hex text. Odd-length text throws
        /// before any conversion.
        /// </summary>
        public string StrToCRC16(string data){
            //length must be even
            if(data.Length % 2 != 0){
                throw new System.Exception("Parameter\"data\"length error");
            }

            //change to byte array
            byte[] tmp = IntStrToHexByte(data);

            ushort a = 0xFFFF;
            int i,y;
            ushort b;

            for(i = 0;i < tmp.Length;i++){
                a = (ushort)(a ^ tmp[i]);

                for(y = 0;y < 8;y++){
                    b = (ushort)(a & 1);
                    a = (ushort)(a >> 1);

                    if(b == 1){
                        a = (ushort)(a ^ 0xA001);
                    }
                }
            }

            string inpstr = a.ToString("X4");

            return inpstr.Substring(2,2) + inpstr.Substring(0,2);
        }

        public bool CheckCrc16(byte[] crcData){

            // Replies shorter than 8 bytes are rejected without computing a CRC.
            if(crcData.Length >= 8){

                int inplen = crcData.Length - 2;

                byte[] inpBuf = new byte[inplen];

                Array.Copy(crcData,inpBuf,inplen);

                // The CRC covers everything except the last two bytes. It is compared in the same
                // low-then-high order that ByteArrayToCRC16 emits.
                byte[] crcBytes = IntStrToHexByte(ByteArrayToCRC16(inpBuf));
                //matching crc16
                if(crcBytes[0] == crcData[crcData.Length - 2] &&
                crcBytes[1] == crcData[crcData.Length - 1]){
                    //returns true if it transmits correctly
                    return true;

                }

                //returns false if  transmission error
                return false;
            }else{
                return false;
            }
        }


        /// <summary>
        /// Frame: slave 1, function 0x10, start address, 2-byte register count, 1-byte byte count,
        /// data, then the CRC low byte first.
        /// </summary>
        public byte[] WriteMultiRegisterEx(int StartAddr,byte[] data)
        {
            ushort value = 0x0001;              //data address
            byte func = 0x10;                   //cmd

            StringBuilder strBuilder = new StringBuilder();

            //data address
            strBuilder.Append(value.ToString("X2"));
            //cmd
            strBuilder.Append(func.ToString("X2"));
            //start address
            strBuilder.Append(StartAddr.ToString("X4"));

            // Two data bytes per register: 6 data bytes give count "0003" and byte count "06".
            int regcnt = (data.Length / 2);
            //the number of registers to write every 4 bits
            strBuilder.Append(regcnt.ToString("X4"));
            //the number of bytes to write
            int bytecnt = (regcnt * 2);
            strBuilder.Append(bytecnt.ToString("X2"));

            //convert register to bytes
            byte[] bytes = IntStrToHexByte(strBuilder.ToString());
            //calculate total length = prefix + value length
            byte[] total = ArrayCombine(bytes,data);

            string crc = ByteArrayToCRC16(total);

            byte[] _bytes = IntStrToHexByte(crc);
            //header + body + CRC
            return ArrayCombine(total,_bytes);
        }


        /// <summary>
        /// Frame: slave 1, function 0x03, 2-byte start address, 2-byte count, CRC, 8 bytes in all.
        /// </summary>
        public byte[] ReadMultiRegisterEx(int StartAddr,int RegCount)
        {
            ushort value = 0x0001;              //data address
            byte func = 0x03;                   //cmd

            StringBuilder strBuilder = new StringBuilder();

            //data address
            strBuilder.Append(value.ToString("X2"));
            //cmd
            strBuilder.Append(func.ToString("X2"));
            //start address
            strBuilder.Append(StartAddr.ToString("X4"));
            // The count sent is half of RegCount: RegCount 10 puts 0x000A in the frame as 0x0005.
            int cnt = (RegCount / 2);
            strBuilder.Append(cnt.ToString("X4"));

            byte[] bytes = IntStrToHexByte(strBuilder.ToString());
            string crc = ByteArrayToCRC16(bytes);

            byte[] _bytes = IntStrToHexByte(crc);

            return ArrayCombine(bytes,_bytes);
        }

        /// <summary>
        /// Returns 8 bytes with no CRC: command, a zero byte, a 4-byte address and a 2-byte length,
        /// both most significant byte first. Cmd 0x91, Address 0x100, Len 16 gives 91 00 00 00 01
        /// 00 00 10.
        /// </summary>
        public byte[] FlashProtocol(int Cmd,int Address,int Len)
        {
            //Cmd == 0x85 flash setting
            //Cmd == 0x91 read par
            //Cmd == 0x92 write par
            StringBuilder strBuilder = new StringBuilder();
            int pa_cnt = 0;

            // Each value must fit its field. A wider hex string shifts the later fields, or throws
            // in IntStrToHexByte if the total length turns odd.
            strBuilder.Append(Cmd.ToString("X2"));
            strBuilder.Append(pa_cnt.ToString("X2"));

            //Address is 4 bytes, 8 bit character, if not enough, fill in the 0 at the beginning
            strBuilder.Append(Address.ToString("X8"));

            //Length is two bytes, 4 bits character,if not enough, fill in the 0 at the beginning
            strBuilder.Append(Len.ToString("X4"));

            return IntStrToHexByte(strBuilder.ToString());
        }


        //----------------------------------------------------
        // Type Convert
        //----------------------------------------------------
        public string TryString(string str)
        {
            // Whitespace-only input becomes "0". Other strings come back untrimmed, and null
            // throws.
            if(str.Trim() == "")
            {
                return "0";
            }
            else
            {
                return str;
            }
        }

        /// <summary>
        /// Index 0 picks entry 0, 1-4 entry 1, 5-16 entry 2, 17-20 entry 3. Any other index returns
        /// "". Only the exact "zh-CN" picks Chinese; any other value, including null, picks
        /// English.
        /// </summary>
        public string DefaultChannelName(int index,string language)
        {
            string ret = "";
            Cache C = Cache.Instance("BL100");

            if(index == 0)
            {
                if(language == "zh-CN")
                {
                    ret = C.CONST_RegListName[0];
                }
                else
                {
                    ret = C.CONST_RegListName_EN[0];
                }
            }
            else if(index >= 1 && index <= 4)
            {
                if(language == "zh-CN")
                {
                    ret = C.CONST_RegListName[1];
                }
                else
                {
                    ret = C.CONST_RegListName_EN[1];
                }
            }
            else if(index >= 5 && index <= 16)
            {
                if(language == "zh-CN")
                {
                    ret = C.CONST_RegListName[2];
                }
                else
                {
                    ret = C.CONST_RegListName_EN[2];
                }
            }
            else if(index >= 17 && index <= 20)
            {
                if(language == "zh-CN")
                {
                    ret = C.CONST_RegListName[3];
                }
                else
                {
                    ret = C.CONST_RegListName_EN[3];
                }
            }

            return ret;
        }

        /// <summary>
        /// The checks are independent, so if the ranges overlap the last matching type wins. A
        /// RegSeq outside all ranges returns "".
        /// </summary>
        public string GetDataTypeByRegSeq(int RegSeq,string language)
        {
            int offset = 0;
            Cache C = Cache.Instance("BL100");
            string ret = "";

            if(RegSeq >= C.MinBool && RegSeq <= C.MaxBool)
            {
                if(language == "zh-CN")
                {
                    ret = C.CONST_SelectDataType[0];
                }
                else
                {
                    ret = C.CONST_SelectDataType_EN[0];
                }
            }

            if(RegSeq + offset >= C.MinWord && RegSeq + offset <= C.MaxWord)
            {
                if(language == "zh-CN")
                {
                    ret = C.CONST_SelectDataType[1];
                }
                else
                {
                    ret = C.CONST_SelectDataType_EN[1];
                }
            }

            if(RegSeq + offset >= C.MinInt && RegSeq + offset <= C.MaxInt)
            {
                if(language == "zh-CN")
                {
                    ret = C.CONST_SelectDataType[2];
                }
                else
                {
                    ret = C.CONST_SelectDataType_EN[2];
                }
            }

            if(RegSeq + offset >= C.MinDouble && RegSeq + offset <= C.MaxDouble)
            {
                if(language == "zh-CN")
                {
                    ret = C.CONST_SelectDataType[3];
                }
                else
                {
                    ret = C.CONST_SelectDataType_EN[3];
                }
            }

            return ret;
        }

        public string GetDataTypeBySrcType(int SrcType,string language)
        {
            // This lookup reads the "BL110" cache, while the other lookups use "BL100".
            Cache C = Cache.Instance("BL110");

            string ret = "";

            // A SrcType outside 0-3 falls back to entry 0.
            if(SrcType >= 0 && SrcType <= 3)
            {
                if(language == "zh-CN")
                {
                    ret = C.CONST_SelectDataType[SrcType];
                }
                else
                {
                    ret = C.CONST_SelectDataType_EN[SrcType];
                }
            }
            else
            {
                if(language == "zh-CN")
                {
                    ret = C.CONST_SelectDataType[0];
                }
                else
                {
                    ret = C.CONST_SelectDataType_EN[0];
                }
            }

            return ret;
        }

        /// <summary>
        /// Returns 0 when nothing matches, the same as a match on the first entry.
        /// </summary>
        public int GetDataTypeIndex(string datatype,string language)
        {
            int index = 0;
            Cache C = Cache.Instance("BL100");

            if(language == "zh-CN")
            {
                for(int i = 0;i <= C.CONST_SelectDataType.Length - 1;i++)
                {
                    if(C.CONST_SelectDataType[i] == datatype)
                    {
                        index = i;
                        break;
                    }
                }
            }
            else
            {
                for(int i = 0;i <= C.CONST_SelectDataType_EN.Length - 1;i++)
                {
                    if(C.CONST_SelectDataType_EN[i] == datatype)
                    {
                        index = i;
                        break;
                    }
                }
            }



            return index;
        }

        /// <summary>
        /// Left-pads with zeros to len: 5 gives "00000101". Zero always gives eight zeros, whatever
        /// len is. Values wider than len are not truncated.
        /// </summary>
        public string IntToBin(int i,byte len = 8)
        {
            if(i == 0)
            {
                return "00000000";
            }

            string bin = System.Convert.ToString(i,2);
            string app = string.Empty;
            if(bin.Length != len)
            {
                for(int j = 1;j <= len - bin.Length;j++)
                {
                    app += "0";
                }
            }

            return app + bin;
        }

        public int BinToInt(string bin)
        {
            return System.Convert.ToInt32(bin,2);
        }

        /// <summary>
        /// pos counts from 1. Subtraction binds tighter than the shift, so pos 1 is bit 0:
        /// SetBit(0x00,3,1) gives 0x04. A flag other than 0 or 1 returns value unchanged.
        /// </summary>
        public byte SetBit(byte value,byte pos,byte flag)
        {
            if(flag == 1)
            {
                value = (byte)(value | (1 << pos - 1));
            }
            else if(flag == 0)
            {
                value = (byte)(value & ~(1 << pos - 1));
            }

            return value;
        }

        /// <summary>
        /// Encoding.Default is the machine's ANSI code page, so the text depends on the system
        /// locale. NULs are stripped from both ends.
        /// </summary>
        public string ByteArrayToString(byte[] by)
        {
            if(by == null)
            {
                return "";
            }

            string str = Encoding.Default.GetString(by);
            return str.Trim(new char[] { '\0' });
        }

        /// <summary>
        /// A longer encoding is cut to len bytes, which can split a multibyte character. A shorter
        /// one is zero-padded to len.
        /// </summary>
        public byte[] StringToByteArray(string str,int len)
        {
            byte[] _ret = new byte[Math.Max(len,0)];
            byte[] _buf = Encoding.Default.GetBytes(str);
            if(_buf.Length > len)
            {
                //get first eight bytes
                for(int i = 0;i <= len - 1;i++)
                {
                    _ret[i] = _buf[i];
                }

                return _ret;
            }
            else
            {
                //append to eight bytes
                return SizeofArray(_buf,len);
            }
        }

        public string BooleanToString(bool b)
        {
            if(b == true)
            {
                return "1";
            }
            else
            {
                return "0";
            }
        }

        /// <summary>
        /// Only "1" and "True" give true. Anything else, including "true" or "2", gives false, and
        /// null throws on Trim.
        /// </summary>
        public bool StringToBoolean(string str)
        {
            bool result = false;
            if(str.Trim() == "" || str == "0" || str == "False")
            {
                result = false;
            }
            else if(str == "1" || str == "True")
            {
                result = true;
            }

            return result;
        }

        public string ArrayStringToString(string[] arr)
        {
            string result = "";
            foreach(string item in arr)
            {
                result = result + item;
            }

            return result;
        }

        /// <summary>
        /// Splits into pieces of sub characters: "A1B2C3" gives {"A1","B2","C3"}. The length check
        /// uses 2, not sub, and characters after the last full group are dropped.
        /// </summary>
        public string[] StringToArrayString(string str,int sub = 2)
        {
            if(str.Length % 2 != 0)
            {
                throw new System.Exception("Data length error");
            }

            List<string> lists = new List<string>();
            for(int i = 0;i <= str.Length - 1;i++)
            {
                if((i + 1) % sub == 0)
                {
                    string tmp = string.Empty;
                    for(int j = i - sub + 1;j <= i;j++)
                    {
                        tmp += str[j].ToString();
                    }

                    lists.Add(tmp);
                }
            }

            string[] result = new string[lists.Count];
            for(int i = 0;i <= lists.Count - 1;i++)
            {
                result[i] = lists[i].ToString();
            }

            return result;
        }

        public byte BooleanToByte(bool b)
        {
            if(b == true)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Only 1 maps to true; 2 to 255 give false.
        /// </summary>
        public bool ByteToBoolean(byte by)
        {
            bool _ret = false;
            if(by == 0)
            {
                _ret = false;
            }
            else if(by == 1)
            {
                _ret = true;
            }

            return _ret;
        }

        /// <summary>
        /// Equal length returns the same instance. A shorter array gets zeros appended up to len: 4
        /// bytes with len 8 get 4 zeros.
        /// </summary>
        private byte[] SizeofArray(byte[] by,int len = 8)
        {
            byte[] _temp = null;
            //if Array size is equal to len, return.
            if(by.Length == len)
            {
                return by;
            }

            if(by.Length < len)
            {
                _temp = new byte[(len - by.Length)];
            }

            if(by.Length > len)
            {
                _temp = new byte[len];
                for(int i = 0;i <= len - 1;i++)
                {
                    _temp[i] = by[i];
                }
            }

            return ArrayCombine(by,_temp);
        }

        public byte[] DoubleToByteArray(double d)
        {
            // A double is already 8 bytes, so it is returned as produced.
            return SizeofArray(BitConverter.GetBytes(d),8);
        }

        /// <summary>
        /// Reads the first 8 bytes in machine byte order (little-endian on x86). Extra bytes are
        /// ignored, and a shorter array throws.
        /// </summary>
        public double ByteArrayToDouble(byte[] b)
        {
            return BitConverter.ToDouble(b,0);
        }

        /// <summary>
        /// The 4-byte float comes back as 8 bytes, with 4 zero bytes appended.
        /// </summary>
        public byte[] FloatToByteArray(float f)
        {
            return SizeofArray(BitConverter.GetBytes(f),8);
        }

        public float ByteArrayToFloat(byte[] b)
        {
            return BitConverter.ToSingle(b,0);
        }

        public int ByteArrayToInt32(byte[] b)
        {
            return BitConverter.ToInt32(b,0);
        }

        public byte[] Int32ToByteArray(int i)
        {
            return SizeofArray(BitConverter.GetBytes(i));
        }

        public uint ByteArrayToUInt32(byte[] b)
        {
            return BitConverter.ToUInt32(b,0);
        }

        public byte[] UInt32ToByteArray(uint i)
        {
            return SizeofArray(BitConverter.GetBytes(i));
        }

        public short ByteArrayToInt16(byte[] b)
        {
            return BitConverter.ToInt16(b,0);
        }

        /// <summary>
        /// Default len is 8, so the 2 bytes of a short come back with 6 zeros appended.
        /// </summary>
        public byte[] Int16ToByteArray(short i)
        {
            return SizeofArray(BitConverter.GetBytes(i));
        }

        public ushort ByteArrayToUInt16(byte[] b)
        {
            return BitConverter.ToUInt16(b,0);
        }

        public byte[] UInt16ToByteArray(ushort i)
        {
            return SizeofArray(BitConverter.GetBytes(i));
        }

        public ulong ByteArrayToUInt64(byte[] b)
        {
            return BitConverter.ToUInt64(b,0);
        }

        public byte[] UInt64ToByteArray(ulong i)
        {
            return SizeofArray(BitConverter.GetBytes(i));
        }

        public long ByteArrayToInt64(byte[] b)
        {
            return BitConverter.ToInt64(b,0);
        }

        /// <summary>
        /// Parse uses the current culture, so "1,5" and "1.5" read differently on different
        /// machines.
        /// </summary>
        public int StrToInt(string str)
        {
            return int.Parse(str);
        }

        public string IntToStr(int i)
        {
            return i.ToString();
        }

        public string DoubleToString(double d)
        {
            return d.ToString();
        }

        public double StringToDouble(string str)
        {
            return double.Parse(str);
        }

        /// <summary>
        /// Returns a copy of the same length, so later changes to it do not reach by.
        /// </summary>
        public byte[] FitArray(byte[] by)
        {
            byte[] _temp = new byte[by.Length];
            for(int i = 0;i <= _temp.Length - 1;i++)
            {
                _temp[i] = by[i];
            }

            return _temp;
        }

        /// <summary>
        /// Zero and negative values leave ret empty, so they come out as all zeros: -5 with length
        /// 4 gives "0000". Longer results are not cut: 255 with length 1 gives "FF".
        /// </summary>
        public static string toHexString(int data,int length)
        {
            string ret = "";
            if(data > 0)
            {
                ret = Convert.ToString(data,16).ToUpper();
            }

            if(ret.Length < length)
            {
                StringBuilder strb = new StringBuilder(0);
                strb.Length = 0;
                strb.Append(ret);
                while(strb.Length < length)
                {
                    strb.Insert(0,"0");
                }
                ret = strb.ToString();
            }

            return ret;
        }

        /// <summary>
        /// Inserting each byte at the front reverses the little-endian bytes into big-endian hex:
        /// 1.0f (bytes 00 00 80 3F) gives "3F800000".
        /// </summary>
        public static string FloatToIntString(float data)
        {
            byte[] by = BitConverter.GetBytes(data);
            StringBuilder strb = new StringBuilder(0);
            for(int i = 0;i < by.Length;i++)
            {
                strb.Insert(0,toHexString(by[i] & 0xff,2));
            }
            return strb.ToString();
        }

        /// <summary>
        /// Inverse of FloatToIntString: "3F800000" gives 1.0f. Any length other than 8 returns 0.
        /// </summary>
        public static float StringToFloat(string data)
        {
            // 4 bytes or 8 bytes List
            if((data.Length < 8) || (data.Length > 8))
            {
                return 0f;
            }

            //float occupies 4 bytes
            byte[] by = new byte[4];

            for(int i = 0;i < 4;i++)
            {
                by[i] = Convert.ToByte(data.Substring((3 - i) * 2,2),16);
            }

            return BitConverter.ToSingle(by,0);
        }

        /// <summary>
        /// Returns a new array of the same length filled with fill. src is left untouched.
        /// </summary>
        public byte[] FillChar(byte[] src,byte fill = 0)
        {
            byte[] ret = new byte[src.Length];
            for(int i = 0;i <= src.Length - 1;i++)
            {
                ret[i] = fill;
            }
            return ret;
        }

        /// <summary>
        /// Swaps the bytes inside each 16-bit register and puts the first register in the low half.
        /// {0x00,0x00,0x3F,0x80} becomes bits 0x3F800000, which is 1.0f. Any length other than 4
        /// returns 0, the same as a real zero.
        /// </summary>
        public static float ByteToFloat(byte[] bResponse)
        {
            if((bResponse.Length < 4) || (bResponse.Length > 4))
            {
                return 0f;
            }
            byte[] Temp = new byte[4];

            Temp[0] = bResponse[1];
            Temp[1] = bResponse[0];
            Temp[2] = bResponse[3];
            Temp[3] = bResponse[2];

            return BitConverter.ToSingle(Temp,0);

        }

        /// <summary>
        /// Builds the same bit layout as ByteToFloat: (b0&lt;&lt;8|b1) |
        /// (b2&lt;&lt;8|b3)&lt;&lt;16. The pointer cast reinterprets these bits rather than
        /// converting the number. There is no length check, so fewer than 4 bytes throws
        /// IndexOutOfRangeException. Needs unsafe compilation.
        /// </summary>
        public unsafe static float BytetoFloatByPoint(byte[] bResponse)
        {
            float value = 0;
            uint value_u = bResponse[0] * 0x100u + bResponse[1] + 0x10000u * (bResponse[2] * 0x100u + bResponse[3]);
            uint* ptr = &value_u;
            float* ptr_prop = (float*)ptr;
            value = *ptr_prop;
            return value;
        }

        /// <summary>
        /// The first matching band picks the table. A value in no band returns 0.
        /// </summary>
        public int WriteRegSeq(int value)
        {
            int ret = 0;
            Cache C = Cache.Instance("BL100");

            if(value >= C.MinBool && value <= C.MaxBool)
            {
                ret = C.TypeBool[C.GetArraySuffix(C.DiffBool,value)];
            }
            else if(value >= C.MinWord && value <= C.MaxWord)
            {
                ret = C.TypeWord[C.GetArraySuffix(C.DiffWord,value)];
            }
            else if(value >= C.MinInt && value <= C.MaxInt)
            {
                ret = C.TypeInt[C.GetArraySuffix(C.DiffInt,value)];
            }
            else if(value >= C.MinDouble && value <= C.MaxDouble)
            {
                ret = C.TypeDouble[C.GetArraySuffix(C.DiffDouble,value)];
            }

            return ret;
        }

        /// <summary>
        /// Fixed bands 0-63, 64-191, 192-255 and 256-319 pick the table. It mirrors WriteRegSeq
        /// with the Type and Diff tables swapped. Values outside every band return 0.
        /// </summary>
        public int ReadRegSeq(int value)
        {
            int ret = 0;
            Cache C = Cache.Instance("BL100");

            if(value >= 0 && value <= 63)
            {
                ret = C.DiffBool[C.GetArraySuffix(C.TypeBool,value)];
            }
            else if(value >= 64 && value <= 191)
            {
                ret = C.DiffWord[C.GetArraySuffix(C.TypeWord,value)];
            }
            else if(value >= 192 && value <= 255)
            {
                ret = C.DiffInt[C.GetArraySuffix(C.TypeInt,value)];
            }
            else if(value >= 256 && value <= 319)
            {
                ret = C.DiffDouble[C.GetArraySuffix(C.TypeDouble,value)];
            }

            return ret;
        }
    }
}
