/*
 * Turns hex text into bytes and computes the Modbus CRC-16 of a hex frame, returned as hex text
 * ready to append.
 */
using System;

namespace MODBUS
{
    public class MyMath
    {
        /// <summary>
        /// 字符串类型轉換成16進制格式
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static byte[] StrToByte(string data)
        {

            // Each pair of hex characters becomes one byte, so "0103" gives {0x01, 0x03}.
            byte[] sendBytes = new byte[data.Length / 2];
            for (int i = 0; i < data.Length / 2; i++)
            {
                sendBytes[i] = Convert.ToByte(data.Substring(i * 2, 2), 16);
            }
            return sendBytes;

        }



        /// <summary>
        /// CRC_16 校驗算法
        /// </summary>
        /// <param name="data">參與計算的STRING</param>
        /// <returns></returns>
        public static string CRC_16(string data)
        {
            // Odd lengths are rejected because StrToByte would otherwise drop the last character
            // without notice.
            if ((data.Length % 2) != 0)
            {
                throw new Exception("参数\"data\"长度不合法");
            }
            byte[] buf = StrToByte(data);
            // Modbus CRC: start at 0xFFFF, shift right, and xor 0xA001 whenever a 1 bit falls out.
            ushort crc_16 = 0xffff;
            for (int i = 0; i < buf.Length; i++)
            {
                crc_16 ^= buf[i];
                for (int j = 0; j < 8; j++)
                {
                    ushort one = (ushort)(crc_16 & 0x0001);
                    crc_16 = (ushort)(crc_16 >> 1);
                    if (one == 1)
                    {
                        crc_16 ^= 0xa001;
                    }
                }
            }
            string temp = crc_16.ToString("X4");
            // Swaps the bytes so the low byte comes first: a CRC of 0x1234 returns "3412".
            return temp.Substring(2, 2) + temp.Substring(0, 2);
        }
    }
}
