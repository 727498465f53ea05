/*
 * Sends cloud-connection and network settings held in fields to a MODBUS device, and reads the
 * network settings back. RegGPRS_COF_V30 turns its fields into hex text, with each byte as two
 * characters, and pads each text field with zero bytes to a fixed width. It then puts the string
 * LoadCustom builds from 0x8200, a target address and a byte count in front of the data, and sends
 * each block with function 16 to register 0x1200 of the device at Addr through objMB. ClearCert
 * zeroes the small fields that WriteCert sets first in the 0x3F800 area. RegNETCONFIG instead maps
 * sixteen fields onto sixteen consecutive holding registers starting at 0x03B0, read with function
 * 3 and written with function 16.
 */
using System;
using System.Text;

namespace MODBUS
{
    public partial class RemoteMCU
    {

        /// <summary>
        /// GPRS上云协议配置
        /// </summary>
        public partial class RegGPRS_COF_V30
        {
            /// <summary>
            /// 下载华为证书并使能连接
            /// </summary>
            public MODBUSRESULT WriteCert()
            {
                // Writes the connect mode, then two 160-byte blocks of identity text, and when the
                // connect mode is 1, the certificate area: lengths, key password and the raw
                // certificate and key bytes. The returned value is only the result of the last
                // write performed.
                string sData = "";
                string sQry;
                byte[] tmp = new byte[64];
                int nLen = 0;

                sData = "";
                MODBUSRESULT ret;
                // Convert.ToUInt16 followed by "X4" gives one register as four hex digits, so mode
                // 1 becomes "0001". A value outside the UInt16 range throws OverflowException.
                // This write goes straight to register 0xFD rather than through 0x1200, and its
                // result is not kept.
                sData += System.Convert.ToUInt16(_Hw_connect_mode).ToString("X4");
                objMB.WriteMultiRegister(Addr.ToString("X2"), 16, 0xFD, sData);

                sData = "";
                nLen = 0;
                // Each text field follows the same pattern: ASCII bytes, cut at the field width,
                // each written as two hex digits. For example, "AB" becomes "4142", followed by 62
                // "00" pairs, which gives 128 characters for this 64-byte field. Characters
                // outside ASCII encode as '?', and a null or empty string gives 64 zero bytes.
                if (!(string.IsNullOrEmpty(_Hw_device_id)))
                {
                    tmp = Encoding.ASCII.GetBytes(_Hw_device_id);
                    nLen = tmp.Length;
                    if (nLen > 64)
                        nLen = 64;
                    for (int i = 0; i < nLen; i++)
                    {
                        sData += tmp[i].ToString("X2");
                    }
                }
                // Padding starts at nLen, so every field is exactly its width. This keeps the next
                // field at a fixed offset; here the password always starts 64 bytes in.
                for (int i = nLen; i < 64; i++)
                {
                    sData += "00";
                }
                nLen = 0;
                if (!(string.IsNullOrEmpty(_Hw_device_pwd)))
                {
                    tmp = Encoding.ASCII.GetBytes(_Hw_device_pwd);
                    nLen = tmp.Length;
                    if (nLen > 64)
                        nLen = 64;
                    for (int i = 0; i < nLen; i++)
                    {
                        sData += tmp[i].ToString("X2");
                    }
                }
                for (int i = nLen; i < 64; i++)
                {
                    sData += "00";
                }
                nLen = 0;
                // The service id field is only 32 bytes wide, unlike the two 64-byte fields before
                // it.
                if (!(string.IsNullOrEmpty(_Hw_service_id)))
                {
                    tmp = Encoding.ASCII.GetBytes(_Hw_service_id);
                    nLen = tmp.Length;
                    if (nLen > 32)
                        nLen = 32;
                    for (int i = 0; i < nLen; i++)
                    {
                        sData += tmp[i].ToString("X2");
                    }
                }
                for (int i = nLen; i < 32; i++)
                {
                    sData += "00";
                }
                // The three fields add up to 64 + 64 + 32 = 160 bytes, matching the count passed
                // to LoadCustom. Insert at index 0 places LoadCustom's string ahead of the field
                // data in the payload.
                sQry = LoadCustom(0x8200, 0x3F000, 160);
                sData = sData.Insert(0, sQry);
                ret = objMB.WriteMultiRegister(Addr.ToString("X2"), 16, 0x1200, sData);

                // The second block goes to 0x3F0A0, which is 0x3F000 + 0xA0 (160). It therefore
                // starts right after the first block, and its fields also total 32 + 64 + 64 = 160
                // bytes.
                sData = "";
                nLen = 0;
                if (!(string.IsNullOrEmpty(_Ali_DeviceName)))
                {
                    tmp = Encoding.ASCII.GetBytes(_Ali_DeviceName);
                    nLen = tmp.Length;
                    if (nLen > 32)
                        nLen = 32;
                    for (int i = 0; i < nLen; i++)
                    {
                        sData += tmp[i].ToString("X2");
                    }
                }
                for (int i = nLen; i < 32; i++)
                {
                    sData += "00";
                }
                nLen = 0;
                if (!(string.IsNullOrEmpty(_Ali_ProductKey)))
                {
                    tmp = Encoding.ASCII.GetBytes(_Ali_ProductKey);
                    nLen = tmp.Length;
                    if (nLen > 64)
                        nLen = 64;
                    for (int i = 0; i < nLen; i++)
                    {
                        sData += tmp[i].ToString("X2");
                    }
                }
                for (int i = nLen; i < 64; i++)
                {
                    sData += "00";
                }
                nLen = 0;
                if (!(string.IsNullOrEmpty(_Ali_DeviceKey)))
                {
                    tmp = Encoding.ASCII.GetBytes(_Ali_DeviceKey);
                    nLen = tmp.Length;
                    if (nLen > 64)
                        nLen = 64;
                    for (int i = 0; i < nLen; i++)
                    {
                        sData += tmp[i].ToString("X2");
                    }
                }
                for (int i = nLen; i < 64; i++)
                {
                    sData += "00";
                }
                sQry = LoadCustom(0x8200, 0x3F0A0, 160);
                sData = sData.Insert(0, sQry);
                ret = objMB.WriteMultiRegister(Addr.ToString("X2"), 16, 0x1200, sData);
                // Only connect mode 1 touches the certificate area. For any other mode, the method
                // returns the result of the second text-block write.
                if (_Hw_connect_mode == 1)
                {
                    // Two zero bytes are written at 0x3F800 ahead of the two length fields at
                    // 0x3F802 and 0x3F804.
                    sData = "0000";
                    sQry = LoadCustom(0x8200, 0x3F800, 2);
                    sData = sData.Insert(0, sQry);
                    ret = objMB.WriteMultiRegister(Addr.ToString("X2"), 16, 0x1200, sData);
                    // The certificate length is sent only when its update flag is 1. A null
                    // certificate sends a length of "0000".
                    if (_Hw_device_cert_update == 1)
                    {
                        sData = "";
                        if (_Hw_device_cert == null)
                        {
                            sData = "0000";
                        }
                        else
                        {
                            // BitConverter.GetBytes on the int length yields four bytes in machine
                            // order, and only the first two are sent. On a little-endian host, a
                            // 1200-byte (0x04B0) certificate gives "B004". A length of 65536 or
                            // more keeps only its low 16 bits.
                            byte[] num = System.BitConverter.GetBytes(_Hw_device_cert.Length);
                            sData += num[0].ToString("X2");
                            sData += num[1].ToString("X2");
                        }
                        sQry = LoadCustom(0x8200, 0x3F802, 2);
                        sData = sData.Insert(0, sQry);
                        ret = objMB.WriteMultiRegister(Addr.ToString("X2"), 16, 0x1200, sData);
                    }
                    // The key length uses the same two-byte encoding, at 0x3F804.
                    if (_Hw_device_cert_key_update == 1)
                    {
                        sData = "";
                        if (_Hw_device_cert_key == null)
                        {
                            sData = "0000";
                        }
                        else
                        {
                            byte[] num = System.BitConverter.GetBytes(_Hw_device_cert_key.Length);
                            sData += num[0].ToString("X2");
                            sData += num[1].ToString("X2");
                        }
                        sQry = LoadCustom(0x8200, 0x3F804, 2);
                        sData = sData.Insert(0, sQry);
                        ret = objMB.WriteMultiRegister(Addr.ToString("X2"), 16, 0x1200, sData);
                    }
                    // The 32-byte key password field lands at 0x3F806, directly after the two
                    // 2-byte length fields. It is written whether or not either update flag is
                    // set.
                    sData = "";
                    nLen = 0;
                    if (!(string.IsNullOrEmpty(_Hw_Private_key_pwd)))
                    {
                        tmp = Encoding.ASCII.GetBytes(_Hw_Private_key_pwd);
                        nLen = tmp.Length;
                        if (nLen > 32)
                            nLen = 32;
                        for (int i = 0; i < nLen; i++)
                        {
                            sData += tmp[i].ToString("X2");
                        }
                    }
                    for (int i = nLen; i < 32; i++)
                    {
                        sData += "00";
                    }
                    sQry = LoadCustom(0x8200, (0x3F800 + 0x04 + 0x02), 32);
                    sData = sData.Insert(0, sQry);
                    ret = objMB.WriteMultiRegister(Addr.ToString("X2"), 16, 0x1200, sData);
                    // The certificate is sent in chunks of at most MaxAlmInfo bytes, each at
                    // HW_YUN_CERT_2_address + j. For example, a certificate of 2×MaxAlmInfo + 10
                    // bytes gives three writes, at offsets 0, MaxAlmInfo and 2×MaxAlmInfo, and the
                    // last write carries 10 bytes. An empty array sends nothing.
                    if (_Hw_device_cert_update == 1 && _Hw_device_cert != null)
                    {
                        for (int j = 0; j < _Hw_device_cert.Length;)
                        {
                            int nLength = _Hw_device_cert.Length - j;
                            if (nLength > MaxAlmInfo)
                                nLength = MaxAlmInfo;
                            sData = "";
                            for (int i = 0; i < nLength; i++)
                            {
                                // i + j indexes into the whole certificate. The bytes are sent as
                                // they are, with no ASCII encoding or padding.
                                sData += _Hw_device_cert[i + j].ToString("X2");
                            }
                            sQry = LoadCustom(0x8200, (UInt32)(HW_YUN_CERT_2_address + j), nLength);
                            sData = sData.Insert(0, sQry);
                            ret = objMB.WriteMultiRegister(Addr.ToString("X2"), 16, 0x1200, sData);
                            j += nLength;
                        }
                    }
                    // The key follows the same chunking, starting at HW_YUN_CERT_3_address. It is
                    // sent only after the whole certificate.
                    if (_Hw_device_cert_key_update == 1 && _Hw_device_cert_key != null)
                    {
                        for (int j = 0; j < _Hw_device_cert_key.Length;)
                        {
                            int nLength = _Hw_device_cert_key.Length - j;
                            if (nLength > MaxAlmInfo)
                                nLength = MaxAlmInfo;
                            sData = "";
                            for (int i = 0; i < nLength; i++)
                            {
                                sData += _Hw_device_cert_key[i + j].ToString("X2");
                            }
                            sQry = LoadCustom(0x8200, (UInt32)(HW_YUN_CERT_3_address + j), nLength);
                            sData = sData.Insert(0, sQry);
                            ret = objMB.WriteMultiRegister(Addr.ToString("X2"), 16, 0x1200, sData);
                            j += nLength;
                        }
                    }
                }
                // A failure in any earlier write is lost unless it was the last write performed.
                return ret;
            }
            /// <summary>
            /// Writes six zero bytes at 0x3F800, covering the two-byte field at 0x3F800 and the
            /// certificate and key lengths at 0x3F802 and 0x3F804. The key password at 0x3F806 and
            /// the certificate bytes themselves are left as they are.
            /// </summary>
            public MODBUSRESULT ClearCert()
            {
                string sData = "";
                string sQry;
                MODBUSRESULT ret;
                sData = "000000000000";
                sQry = LoadCustom(0x8200, 0x3F800, 6);
                sData = sData.Insert(0, sQry);
                ret = objMB.WriteMultiRegister(Addr.ToString("X2"), 16, 0x1200, sData);
                return ret;
            }
            /// <summary>
            /// 写所有GPRS参数
            /// </summary>
            /// <returns>MODBUS指令执行结果</returns>
            public MODBUSRESULT Write()
            {
                // Sends all GPRS settings as a series of block writes. The order is: link
                // settings, server addresses and ports, MQTT identity, MQTT info and publish text,
                // APN credentials, five fixed-layout packets, and finally the retransmit register.
                // Only the result of that final write is returned.
                string sData = "";
                string sQry;
                byte[] tmp = new byte[64];
                int nLen = 0;

                MODBUSRESULT ret = MODBUSRESULT.UnknownError;
                nLen = 0;
                // Ten bytes are packed in this order, with 16-bit values split low byte first. For
                // example, a _ReconnTime of 300 (0x012C) becomes 0x2C then 0x01. tmp has 64
                // entries, so the 10 bytes fit.
                tmp[nLen++] = _CommDate;
                tmp[nLen++] = _Protocol;
                tmp[nLen++] = _ConnWays;
                tmp[nLen++] = _ResendTime;
                tmp[nLen++] = _RegeditMode;
                tmp[nLen++] = _reserve;
                tmp[nLen++] = (byte)(_ReconnTime & 0xFF);
                tmp[nLen++] = (byte)(_ReconnTime >> 8);
                tmp[nLen++] = (byte)(_HeartTime & 0xFF);
                tmp[nLen++] = (byte)(_HeartTime >> 8);

                sData = LoadByte2String(tmp, nLen);
                // nLen, now 10, is passed as the byte count for this block.
                sQry = LoadCustom(0x8200, 0x3D800, nLen);
                sData = sData.Insert(0, sQry);
                objMB.WriteMultiRegister(Addr.ToString("X2"), 16, 0x1200, sData);

                sData = "";
                nLen = 0;
                // Each server entry is the address as ASCII text, cut at MaxGprsContent bytes and
                // zero-padded to MaxGprsContent.
                if (!(string.IsNullOrEmpty(_GprsIp1)))
                {
                    tmp = Encoding.ASCII.GetBytes(_GprsIp1);
                    nLen = tmp.Length;
                    if (nLen > MaxGprsContent)
                        nLen = MaxGprsContent;
                    for (int i = 0; i < nLen; i++)
                    {
                        sData += tmp[i].ToString("X2");
                    }
                }
                for (int i = nLen; i < MaxGprsContent; i++)
                {
                    sData += "00";
                }
                // The port is taken as its first two BitConverter bytes in machine order; on a
                // little-endian host, 502 gives "F601". Two zero bytes follow, so each entry is
                // MaxGprsContent + 4 bytes and the second entry starts at a fixed offset.
                tmp = System.BitConverter.GetBytes(_GprsPort1);
                sData += tmp[0].ToString("X2");
                sData += tmp[1].ToString("X2");
                sData += "0000";
                nLen = 0;
                if (!(string.IsNullOrEmpty(_GprsIp2)))
                {
                    tmp = Encoding.ASCII.GetBytes(_GprsIp2);
                    nLen = tmp.Length;
                    if (nLen > MaxGprsContent)
                        nLen = MaxGprsContent;
                    for (int i = 0; i < nLen; i++)
                    {
                        sData += tmp[i].ToString("X2");
                    }
                }
                for (int i = nLen; i < MaxGprsContent; i++)
                {
                    sData += "00";
                }
                tmp = System.BitConverter.GetBytes(_GprsPort2);
                sData += tmp[0].ToString("X2");
                sData += tmp[1].ToString("X2");
                sData += "0000";
                // Both server entries go in one write at 0x3D840, with MaxAlmInfo as the byte
                // count.
                sQry = LoadCustom(0x8200, 0x3D840, MaxAlmInfo);
                sData = sData.Insert(0, sQry);
                objMB.WriteMultiRegister(Addr.ToString("X2"), 16, 0x1200, sData);

                sData = "";
                nLen = 0;
                // Client id, user name and password each take 64 bytes, giving 192 bytes in total,
                // which matches the count used for 0x3E800.
                if (!(string.IsNullOrEmpty(_MqttClientId)))
                {
                    tmp = Encoding.ASCII.GetBytes(_MqttClientId);
                    nLen = tmp.Length;
                    if (nLen > 64)
                        nLen = 64;
                    for (int i = 0; i < nLen; i++)
                    {
                        sData += tmp[i].ToString("X2");
                    }
                }
                for (int i = nLen; i < 64; i++)
                {
                    sData += "00";
                }
                nLen = 0;
                if (!(string.IsNullOrEmpty(_MqttUsename)))
                {
                    tmp = Encoding.ASCII.GetBytes(_MqttUsename);
                    nLen = tmp.Length;
                    if (nLen > 64)
                        nLen = 64;
                    for (int i = 0; i < nLen; i++)
                    {
                        sData += tmp[i].ToString("X2");
                    }
                }
                for (int i = nLen; i < 64; i++)
                {
                    sData += "00";
                }
                nLen = 0;
                if (!(string.IsNullOrEmpty(_MqttPassword)))
                {
                    tmp = Encoding.ASCII.GetBytes(_MqttPassword);
                    nLen = tmp.Length;
                    if (nLen > 64)
                        nLen = 64;
                    for (int i = 0; i < nLen; i++)
                    {
                        sData += tmp[i].ToString("X2");
                    }
                }
                for (int i = nLen; i < 64; i++)
                {
                    sData += "00";
                }
                sQry = LoadCustom(0x8200, 0x3E800, 192);
                sData = sData.Insert(0, sQry);
                objMB.WriteMultiRegister(Addr.ToString("X2"), 16, 0x1200, sData);
                // The info and publish fields take 64 bytes each. They are written at 0x3E8C0,
                // which is 0x3E800 + 0xC0 (192), so they follow the MQTT identity block directly.
                sData = "";
                nLen = 0;
                if (!(string.IsNullOrEmpty(_MqttInfo)))
                {
                    tmp = Encoding.ASCII.GetBytes(_MqttInfo);
                    nLen = tmp.Length;
                    if (nLen > 64)
                        nLen = 64;
                    for (int i = 0; i < nLen; i++)
                    {
                        sData += tmp[i].ToString("X2");
                    }
                }
                for (int i = nLen; i < 64; i++)
                {
                    sData += "00";
                }
                nLen = 0;
                if (!(string.IsNullOrEmpty(_Publish)))
                {
                    tmp = Encoding.ASCII.GetBytes(_Publish);
                    nLen = tmp.Length;
                    if (nLen > 64)
                        nLen = 64;
                    for (int i = 0; i < nLen; i++)
                    {
                        sData += tmp[i].ToString("X2");
                    }
                }

                for (int i = nLen; i < 64; i++)
                {
                    sData += "00";
                }
                sQry = LoadCustom(0x8200, 0x3E8C0, MaxAlmInfo);
                sData = sData.Insert(0, sQry);
                objMB.WriteMultiRegister(Addr.ToString("X2"), 16, 0x1200, sData);

                sData = "";
                nLen = 0;
                // The APN, user and password texts are each cut at MaxGprsContent bytes, then zero
                // bytes are appended while the field is shorter than 64. The three fields go in
                // one 192-byte write at 0x3D8C0.
                if (!(string.IsNullOrEmpty(_GprsApn)))
                {
                    tmp = Encoding.ASCII.GetBytes(_GprsApn);
                    nLen = tmp.Length;
                    if (nLen > MaxGprsContent)
                        nLen = MaxGprsContent;
                    for (int i = 0; i < nLen; i++)
                    {
                        sData += tmp[i].ToString("X2");
                    }
                }
                for (int i = nLen; i < 64; i++)
                {
                    sData += "00";
                }
                nLen = 0;
                if (!(string.IsNullOrEmpty(_GprsUser)))
                {
                    tmp = Encoding.ASCII.GetBytes(_GprsUser);
                    nLen = tmp.Length;
                    if (nLen > MaxGprsContent)
                        nLen = MaxGprsContent;
                    for (int i = 0; i < nLen; i++)
                    {
                        sData += tmp[i].ToString("X2");
                    }
                }
                for (int i = nLen; i < 64; i++)
                {
                    sData += "00";
                }
                nLen = 0;
                if (!(string.IsNullOrEmpty(_GprsPwd)))
                {
                    tmp = Encoding.ASCII.GetBytes(_GprsPwd);
                    nLen = tmp.Length;
                    if (nLen > MaxGprsContent)
                        nLen = MaxGprsContent;
                    for (int i = 0; i < nLen; i++)
                    {
                        sData += tmp[i].ToString("X2");
                    }
                }
                for (int i = nLen; i < 64; i++)
                {
                    sData += "00";
                }
                sQry = LoadCustom(0x8200, 0x3D8C0, 192);
                sData = sData.Insert(0, sQry);
                objMB.WriteMultiRegister(Addr.ToString("X2"), 16, 0x1200, sData);

                // Each packet block is one type byte, one length byte, then content and zero bytes
                // up to 62, so 64 bytes in all, matching the count at 0x3E000. When the type is 1,
                // content is taken as ready-made hex text and the length byte is len / 2. For
                // example, len 8 with "01020304" gives a length byte of 4 and 58 padding bytes.
                sData = "";
                nLen = 0;
                sData += _GprsPackReg.type.ToString("X2");
                if (_GprsPackReg.type == 1)
                {
                    sData += (_GprsPackReg.len / 2).ToString("X2");
                    if (!(string.IsNullOrEmpty(_GprsPackReg.content)))
                    {
                        nLen = _GprsPackReg.len / 2;
                        if (nLen > MaxGprsContent)
                            nLen = MaxGprsContent;
                        sData += _GprsPackReg.content;
                    }
                    for (int i = nLen; i < 62; i++)
                    {
                        sData += "00";
                    }
                }
                else
                {
                    // For any type other than 1, len is written unchanged and the content is
                    // ASCII-encoded. For example, "PING" becomes "50494E47", followed by 58 zero
                    // bytes.
                    sData += _GprsPackReg.len.ToString("X2");
                    if (!(string.IsNullOrEmpty(_GprsPackReg.content)))
                    {
                        tmp = Encoding.ASCII.GetBytes(_GprsPackReg.content);
                        nLen = tmp.Length;
                        if (nLen > MaxGprsContent)
                            nLen = MaxGprsContent;
                        for (int i = 0; i < nLen; i++)
                        {
                            sData += tmp[i].ToString("X2");
                        }
                    }
                    for (int i = nLen; i < 62; i++)
                    {
                        sData += "00";
                    }
                }
                // The five packet blocks sit 0x40 (64) apart: 0x3E000, 0x3E040, 0x3E080, 0x3E0C0
                // and 0x3E100. Each block is exactly 64 bytes, so none overlaps the next.
                sQry = LoadCustom(0x8200, 0x3E000, 64);
                sData = sData.Insert(0, sQry);
                objMB.WriteMultiRegister(Addr.ToString("X2"), 16, 0x1200, sData);

                sData = "";
                nLen = 0;
                // The registration response uses the same type, length and content layout, at
                // 0x3E040.
                sData += _GprsPackRegResp.type.ToString("X2");
                if (_GprsPackRegResp.type == 1)
                {
                    sData += (_GprsPackRegResp.len / 2).ToString("X2");
                    if (!(string.IsNullOrEmpty(_GprsPackRegResp.content)))
                    {
                        nLen = _GprsPackRegResp.len / 2;
                        if (nLen > MaxGprsContent)
                            nLen = MaxGprsContent;
                        sData += _GprsPackRegResp.content;
                    }
                    for (int i = nLen; i < 62; i++)
                    {
                        sData += "00";
                    }
                }
                else
                {
                    sData += _GprsPackRegResp.len.ToString("X2");
                    if (!(string.IsNullOrEmpty(_GprsPackRegResp.content)))
                    {
                        tmp = Encoding.ASCII.GetBytes(_GprsPackRegResp.content);
                        nLen = tmp.Length;
                        if (nLen > MaxGprsContent)
                            nLen = MaxGprsContent;
                        for (int i = 0; i < nLen; i++)
                        {
                            sData += tmp[i].ToString("X2");
                        }
                    }
                    for (int i = nLen; i < 62; i++)
                    {
                        sData += "00";
                    }
                }
                sQry = LoadCustom(0x8200, 0x3E040, 64);
                sData = sData.Insert(0, sQry);
                objMB.WriteMultiRegister(Addr.ToString("X2"), 16, 0x1200, sData);

                sData = "";
                nLen = 0;
                // The disconnect packet uses the same layout, at 0x3E080.
                sData += _GprsPackDisConn.type.ToString("X2");
                if (_GprsPackDisConn.type == 1)
                {
                    sData += (_GprsPackDisConn.len / 2).ToString("X2");
                    if (!(string.IsNullOrEmpty(_GprsPackDisConn.content)))
                    {
                        nLen = _GprsPackDisConn.len / 2;
                        if (nLen > MaxGprsContent)
                            nLen = MaxGprsContent;
                        sData += _GprsPackDisConn.content;
                    }

                    for (int i = nLen; i < 62; i++)
                    {
                        sData += "00";
                    }
                }
                else
                {
                    sData += _GprsPackDisConn.len.ToString("X2");
                    if (!(string.IsNullOrEmpty(_GprsPackDisConn.content)))
                    {
                        tmp = Encoding.ASCII.GetBytes(_GprsPackDisConn.content);
                        nLen = tmp.Length;
                        if (nLen > MaxGprsContent)
                            nLen = MaxGprsContent;
                        for (int i = 0; i < nLen; i++)
                        {
                            sData += tmp[i].ToString("X2");
                        }
                    }
                    for (int i = nLen; i < 62; i++)
                    {
                        sData += "00";
                    }
                }
                sQry = LoadCustom(0x8200, 0x3E080, 64);
                sData = sData.Insert(0, sQry);
                objMB.WriteMultiRegister(Addr.ToString("X2"), 16, 0x1200, sData);


                sData = "";
                nLen = 0;
                // The heartbeat packet uses the same layout, at 0x3E0C0.
                sData += _GprsPackHeart.type.ToString("X2");
                if (_GprsPackHeart.type == 1)
                {
                    sData += (_GprsPackHeart.len / 2).ToString("X2");
                    if (!(string.IsNullOrEmpty(_GprsPackHeart.content)))
                    {
                        nLen = _GprsPackHeart.len / 2;
                        if (nLen > MaxGprsContent)
                            nLen = MaxGprsContent;
                        sData += _GprsPackHeart.content;
                    }
                    for (int i = nLen; i < 62; i++)
                    {
                        sData += "00";
                    }
                }
                else
                {
                    sData += _GprsPackHeart.len.ToString("X2");
                    if (!(string.IsNullOrEmpty(_GprsPackHeart.content)))
                    {
                        tmp = Encoding.ASCII.GetBytes(_GprsPackHeart.content);
                        nLen = tmp.Length;
                        if (nLen > MaxGprsContent)
                            nLen = MaxGprsContent;
                        for (int i = 0; i < nLen; i++)
                        {
                            sData += tmp[i].ToString("X2");
                        }
                    }
                    for (int i = nLen; i < 62; i++)
                    {
                        sData += "00";
                    }
                }
                sQry = LoadCustom(0x8200, 0x3E0C0, 64);
                sData = sData.Insert(0, sQry);
                objMB.WriteMultiRegister(Addr.ToString("X2"), 16, 0x1200, sData);

                sData = "";
                nLen = 0;
                // The heartbeat response uses the same layout, at 0x3E100.
                sData += _GprsPackHeartResp.type.ToString("X2");
                if (_GprsPackHeartResp.type == 1)
                {
                    sData += (_GprsPackHeartResp.len / 2).ToString("X2");
                    if (!(string.IsNullOrEmpty(_GprsPackHeartResp.content)))
                    {
                        nLen = _GprsPackHeartResp.len / 2;
                        if (nLen > MaxGprsContent)
                            nLen = MaxGprsContent;
                        sData += _GprsPackHeartResp.content;
                    }
                    for (int i = nLen; i < 62; i++)
                    {
                        sData += "00";
                    }
                }
                else
                {
                    sData += _GprsPackHeartResp.len.ToString("X2");
                    if (!(string.IsNullOrEmpty(_GprsPackHeartResp.content)))
                    {
                        tmp = Encoding.ASCII.GetBytes(_GprsPackHeartResp.content);
                        nLen = tmp.Length;
                        if (nLen > MaxGprsContent)
                            nLen = MaxGprsContent;
                        for (int i = 0; i < nLen; i++)
                        {
                            sData += tmp[i].ToString("X2");
                        }
                    }
                    for (int i = nLen; i < 62; i++)
                    {
                        sData += "00";
                    }
                }
                sQry = LoadCustom(0x8200, 0x3E100, 64);
                sData = sData.Insert(0, sQry);
                objMB.WriteMultiRegister(Addr.ToString("X2"), 16, 0x1200, sData);
                objMB.WriteMultiRegister(Addr.ToString("X2"), 16, 0x1200, sData);

                sData = "";
                // _Retransmit is written as one four-digit register straight to Retransmit_Add,
                // not through 0x1200. The result of this write is what Write returns, and the
                // results of all earlier block writes are discarded.
                UInt16 temp = System.Convert.ToUInt16(_Retransmit);
                sData += temp.ToString("X4");
                return objMB.WriteMultiRegister(Addr.ToString("X2"), 16, Retransmit_Add, sData);
            }

        }
        /// <summary>
        /// Holds sixteen register values at 0x03B0 onward in the order that Read and Write share:
        /// four TCP1 IP registers, TCP1 port, dial setting, redial or idle setting, master/slave,
        /// four TCP2 IP registers, TCP2 port, redial count, redial interval and TCP2 idle time.
        /// </summary>
        public class RegNETCONFIG
        {
            /// <summary>
            /// This is the start address for both Read and Write, so the two methods always cover
            /// the same sixteen registers.
            /// </summary>
            private const int TCP1_IP1_address = 0x03B0;

            /// <summary>
            /// Each IP array holds one value per register, and Read and Write index entries 0 to 3.
            /// The setter stores the caller's array itself, so a shorter array throws
            /// IndexOutOfRangeException in Read or Write, and null throws NullReferenceException.
            /// </summary>
            private UInt16[] _TCP1_IP; //TCP1 IP设置
            private UInt16 _TCP1_Port; //TCP1 端口设置
            private UInt16 _Dial_setting;  //拨号设置
            private UInt16 _Replay_break; //重拨间隔、空闲超时设置
            private UInt16 _Master_slave_network; //以太网主从配置
            private UInt16[] _TCP2_IP;//TCP2 IP设置
            private UInt16 _TCP2_Port;//TCP2 端口设置
            private UInt16 _Replay_Frequency;  //TCP2 重拨次数设置
            private UInt16 _Replay_Interval;  //重拨间隔时间设置
            private UInt16 _Break_Idle_Times2; //TCP2 空闲超时时间设置

            /// <summary>
            /// The constructor supplies both of these. Addr is sent as two hex digits, so address 1
            /// becomes "01".
            /// </summary>
            private Modbus objMB;
            private Byte Addr;
            public UInt16[] TCP1_IP
            {
                get { return _TCP1_IP; }
                set { _TCP1_IP = value; }
            }
            public UInt16 TCP1_Port
            {
                get { return _TCP1_Port; }
                set { _TCP1_Port = value; }
            }
            public UInt16 Dial_setting
            {
                get { return _Dial_setting; }
                set { _Dial_setting = value; }
            }
            public UInt16 Replay_break
            {
                get { return _Replay_break; }
                set { _Replay_break = value; }
            }
            public UInt16 Master_slave_network
            {
                get { return _Master_slave_network; }
                set { _Master_slave_network = value; }
            }
            public UInt16[] TCP2_IP
            {
                get { return _TCP2_IP; }
                set { _TCP2_IP = value; }
            }
            public UInt16 TCP2_Port
            {
                get { return _TCP2_Port; }
                set { _TCP2_Port = value; }
            }
            public UInt16 Replay_Frequency
            {
                get { return _Replay_Frequency; }
                set { _Replay_Frequency = value; }
            }
            public UInt16 Replay_Interval
            {
                get { return _Replay_Interval; }
                set { _Replay_Interval = value; }
            }
            public UInt16 Break_Idle_Times2
            {
                get { return _Break_Idle_Times2; }
                set { _Break_Idle_Times2 = value; }
            }
            /// <summary>
            /// All values start at zero and both IP arrays are allocated with four zero entries.
            /// Write can therefore run before any Read and send sixteen zero registers.
            /// </summary>
            public RegNETCONFIG(Byte _Addr, Modbus mb)
            {
                objMB = mb;
                Addr = _Addr;
                _TCP1_IP = new UInt16[4];
                _TCP1_Port = 0;
                _Dial_setting = 0;
                _Replay_break = 0;
                _Master_slave_network = 0;
                _TCP2_IP = new UInt16[4];
                _TCP2_Port = 0;
                _Replay_Frequency = 0;
                _Replay_Interval = 0;
                _Break_Idle_Times2 = 0;
            }
            /// <summary>
            /// 读以太网参数
            /// </summary>
            /// <returns>MODBUS指令执行结果</returns>
            public MODBUSRESULT Read()
            {
                string sData;
                MODBUSRESULT ret;
                // Requests 16 registers with function 3, which is one register per field; sData
                // receives the reply text.
                ret = objMB.ReadMultiRegister(Addr.ToString("X2"), 3, TCP1_IP1_address, 16, out sData);
                if (ret == MODBUSRESULT.OK)
                {
                    // Any parse failure returns DataFormatError. Fields assigned before the
                    // failing register keep their new values, and the rest keep their old ones.
                    try
                    {
                        for (int i = 0; i < 4; i++)
                        {
                            // The text that GetRegValue returns for each register index is parsed
                            // as hexadecimal, so "01F6" gives 502.
                            _TCP1_IP[i] = System.Convert.ToUInt16(Modbus.GetRegValue(sData, i, 1), 16);
                        }
                        _TCP1_Port = System.Convert.ToUInt16(Modbus.GetRegValue(sData, 4, 1), 16);
                        _Dial_setting = System.Convert.ToUInt16(Modbus.GetRegValue(sData, 5, 1), 16);
                        _Replay_break = System.Convert.ToUInt16(Modbus.GetRegValue(sData, 6, 1), 16);
                        _Master_slave_network = System.Convert.ToUInt16(Modbus.GetRegValue(sData, 7, 1), 16);
                        for (int i = 0; i < 4; i++)
                        {
                            _TCP2_IP[i] = System.Convert.ToUInt16(Modbus.GetRegValue(sData, i + 8, 1), 16);
                        }
                        _TCP2_Port = System.Convert.ToUInt16(Modbus.GetRegValue(sData, 12, 1), 16);
                        _Replay_Frequency = System.Convert.ToUInt16(Modbus.GetRegValue(sData, 13, 1), 16);
                        _Replay_Interval = System.Convert.ToUInt16(Modbus.GetRegValue(sData, 14, 1), 16);
                        _Break_Idle_Times2 = System.Convert.ToUInt16(Modbus.GetRegValue(sData, 15, 1), 16);
                        return MODBUSRESULT.OK;
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                // Any result other than OK from the read is passed through unchanged, and no field
                // is touched.
                return ret;
            }
            /// <summary>
            /// 写以太网参数
            /// </summary>
            /// <returns>MODBUS指令执行结果</returns>
            public MODBUSRESULT Write()
            {
                // Builds sixteen four-digit hex groups, 64 characters in all, in the same order
                // that Read indexes 0 to 15. For example, a port of 502 becomes "01F6".
                string sData = "";
                UInt16 temp;

                for (int i = 0; i < 4; i++)
                {
                    temp = System.Convert.ToUInt16(_TCP1_IP[i]);
                    sData += temp.ToString("X4");
                }
                temp = System.Convert.ToUInt16(_TCP1_Port);
                sData += temp.ToString("X4");
                temp = System.Convert.ToUInt16(_Dial_setting);
                sData += temp.ToString("X4");
                temp = System.Convert.ToUInt16(_Replay_break);
                sData += temp.ToString("X4");
                temp = System.Convert.ToUInt16(_Master_slave_network);
                sData += temp.ToString("X4");
                for (int i = 0; i < 4; i++)
                {
                    temp = System.Convert.ToUInt16(_TCP2_IP[i]);
                    sData += temp.ToString("X4");
                }
                temp = System.Convert.ToUInt16(_TCP2_Port);
                sData += temp.ToString("X4");
                temp = System.Convert.ToUInt16(_Replay_Frequency);
                sData += temp.ToString("X4");
                temp = System.Convert.ToUInt16(_Replay_Interval);
                sData += temp.ToString("X4");
                temp = System.Convert.ToUInt16(_Break_Idle_Times2);
                sData += temp.ToString("X4");
                // All sixteen registers go in a single function-16 write starting at 0x03B0. The
                // device's result is returned directly.
                return objMB.WriteMultiRegister(Addr.ToString("X2"), 16, TCP1_IP1_address, sData);
            }
        }

    }
}
