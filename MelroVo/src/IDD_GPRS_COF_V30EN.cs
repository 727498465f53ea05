/*
 * Edits a device's connection settings held in a RemoteMCU model. ReadData reads the settings,
 * certificate and timer blocks, and loaddata and loaddatacert copy them into the controls;
 * WriteData runs putdatacert then putdata and writes the blocks back before a save command. The
 * comboBox3 index picks the layout and how the server is built: index 5 takes a host from
 * hw_server, index 6 joins the product key to an ali_server suffix, and other indices use the
 * typed addresses. Preset buttons fill fixed values, field b turns on deriving two MQTT fields
 * from the client id, and paired handlers keep the three frequency boxes and three retransmit
 * boxes equal.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using MODBUS;
using System.Threading.Tasks;
using MelroVo.Properties;

namespace MelroVo
{
    public partial class IDD_GPRS_COF_V30EN : Form
    {
        /// <summary>
        /// Maps each displayed region label to a full server host. The labels fill comboBox_hw and
        /// putdata looks the host up by the combo's text, so labels must be unique (Add throws on a
        /// duplicate key) and must match the combo items exactly.
        /// </summary>
        private Dictionary<string, string> hw_server = new Dictionary<string, string>();
        /// <summary>
        /// Maps region labels to a host suffix that begins with a dot; putdata puts the product key
        /// in front of it, and loaddata strips that key off again to find the label.
        /// </summary>
        private Dictionary<string, string> ali_server = new Dictionary<string, string>();
        /// <summary>
        /// Set true only by button5. While it is true, each edit of textBox24 copies the client id
        /// into textBox28 and the id plus "/+" into textBox27; the other preset buttons clear it.
        /// </summary>
        private bool b = false;
        public IDD_GPRS_COF_V30EN()
        {
            // InitializeComponent must run first because every later step fills or selects
            // controls that it creates.
            InitializeComponent();
            hw_server.Clear();
            // Only the exact value "zh-CN" picks the Chinese labels; any other setting gets the
            // English ones. Both branches list the same hosts in the same order, so only the shown
            // label differs.
            var language = Settings.Default.DefaultLanguage;
            if (language == "zh-CN")
            {
                hw_server.Add ("华北(北京四)","iot-mqtts.cn-north-4.myhuaweicloud.com");
                hw_server.Add("华北(北京一)", "iot-mqtts.cn-north-1.myhuaweicloud.com");
                hw_server.Add("华东(上海二)", "iot-mqtts.cn-east-2.myhuaweicloud.com");
                hw_server.Add("华东(上海一)", "iot-mqtts.cn-east-3.myhuaweicloud.com");
                hw_server.Add("华南(广州)", "iot-mqtts.cn-south-1.myhuaweicloud.com");
                hw_server.Add("华南(深圳)", "iot-mqtts.cn-south-2.myhuaweicloud.com");
                hw_server.Add("西南(贵阳一)", "iot-mqtts.cn-southwest-2.myhuaweicloud.com");
                hw_server.Add("亚太(香港)", "iot-mqtts.ap-southeast-1.myhuaweicloud.com");
                hw_server.Add("亚太(曼谷)", "iot-mqtts.ap-southeast-2.myhuaweicloud.com");
                hw_server.Add("亚太(新加坡)", "iot-mqtts.ap-southeast-3.myhuaweicloud.com");
                hw_server.Add("非洲(非洲-约翰内斯堡)", "iot-mqtts.af-south-1.myhuaweicloud.com");
                hw_server.Add("拉美(圣保罗一)", "iot-mqtts.sa-brazil-1.myhuaweicloud.com");
                hw_server.Add("拉美(圣地亚哥)", "iot-mqtts.la-south-2.myhuaweicloud.com");
            }
            else
            {
                hw_server.Add("North China(BeiJing 4)", "iot-mqtts.cn-north-4.myhuaweicloud.com");
                hw_server.Add("North China(BeiJing 1)", "iot-mqtts.cn-north-1.myhuaweicloud.com");
                hw_server.Add("North China(ShangHai 2)", "iot-mqtts.cn-east-2.myhuaweicloud.com");
                hw_server.Add("North China(ShangHai 1)", "iot-mqtts.cn-east-3.myhuaweicloud.com");
                hw_server.Add("South China(GuangZhou)", "iot-mqtts.cn-south-1.myhuaweicloud.com");
                hw_server.Add("South China(ShenZhen)", "iot-mqtts.cn-south-2.myhuaweicloud.com");
                hw_server.Add("Southwest China(GuiYang 1)", "iot-mqtts.cn-southwest-2.myhuaweicloud.com");
                hw_server.Add("Asia-Pacific(HongKong)", "iot-mqtts.ap-southeast-1.myhuaweicloud.com");
                hw_server.Add("Asia-Pacific(Bangkok)", "iot-mqtts.ap-southeast-2.myhuaweicloud.com");
                hw_server.Add("Asia-Pacific(Singapore)", "iot-mqtts.ap-southeast-3.myhuaweicloud.com");
                hw_server.Add("Africa(Johannesburg)", "iot-mqtts.af-south-1.myhuaweicloud.com");
                hw_server.Add("Latin America(SaoPaulo 1)", "iot-mqtts.sa-brazil-1.myhuaweicloud.com");
                hw_server.Add("Latin America(Santiago)", "iot-mqtts.la-south-2.myhuaweicloud.com");
            }
            comboBox_hw.Items.Clear();
            foreach (var item in hw_server.Keys)
            {
                comboBox_hw.Items.Add(item);
            }
            // Index 0 makes the first region the default; loaddata and putdata fall back to the
            // same entry when there is no match or no selection.
            comboBox_hw.SelectedIndex = 0;

            ali_server.Clear();
            if (language == "zh-CN")
            {
                ali_server.Add("华北1(青岛)", ".iot-as-mqtt.cn-qingdao.aliyuncs.com");
                ali_server.Add("华北2(北京)", ".iot-as-mqtt.cn-beijing.aliyuncs.com");
                ali_server.Add("华北3(张家口)", ".iot-as-mqtt.cn-zhangjiakou.aliyuncs.com");
                ali_server.Add("华北5(呼和浩特)", ".iot-as-mqtt.cn-huhehaote.aliyuncs.com");
                ali_server.Add("华北6(乌兰察布)", ".iot-as-mqtt.cn-wulanchabu.aliyuncs.com");
                ali_server.Add("华东1(杭州)", ".iot-as-mqtt.cn-hangzhou.aliyuncs.com");
                ali_server.Add("华东2(上海)", ".iot-as-mqtt.cn-shanghai.aliyuncs.com");
                ali_server.Add("华东5(南京)", ".iot-as-mqtt.cn-nanjing.aliyuncs.com");
                ali_server.Add("华南1(深圳)", ".iot-as-mqtt.cn-shenzhen.aliyuncs.com");
                ali_server.Add("华南2(河源)", ".iot-as-mqtt.cn-heyuan.aliyuncs.com");
                ali_server.Add("华南3(广州)", ".iot-as-mqtt.cn-guangzhou.aliyuncs.com");
                ali_server.Add("西南1(成都)", ".iot-as-mqtt.cn-chengdu.aliyuncs.com");
                ali_server.Add("中国香港", ".iot-as-mqtt.cn-hongkong.aliyuncs.com");
                ali_server.Add("亚太东南1", ".iot-as-mqtt.ap-southeast-1.aliyuncs.com");
                ali_server.Add("亚太东南2", ".iot-as-mqtt.ap-southeast-2.aliyuncs.com");
                ali_server.Add("亚太东南3", ".iot-as-mqtt.ap-southeast-3.aliyuncs.com");
                ali_server.Add("亚太东南5", ".iot-as-mqtt.ap-southeast-5.aliyuncs.com");
                ali_server.Add("亚太南部1", ".iot-as-mqtt.ap-south-1.aliyuncs.com");
                ali_server.Add("亚太东北1", ".iot-as-mqtt.ap-northeast-1.aliyuncs.com");
                ali_server.Add("美国西部1", ".iot-as-mqtt.us-west-1.aliyuncs.com");
                ali_server.Add("美国东部1", ".iot-as-mqtt.us-east-1.aliyuncs.com");
                ali_server.Add("欧洲中部1", ".iot-as-mqtt.eu-central-1.aliyuncs.com");
                ali_server.Add("英国(伦敦)", ".iot-as-mqtt.eu-west-1.aliyuncs.com");
                ali_server.Add("中东东部1", ".iot-as-mqtt.me-east-1.aliyuncs.com");
            }
            else 
            {
                ali_server.Add("North China 1", ".iot-as-mqtt.cn-qingdao.aliyuncs.com");
                ali_server.Add("North China 2", ".iot-as-mqtt.cn-beijing.aliyuncs.com");
                ali_server.Add("North China 3", ".iot-as-mqtt.cn-zhangjiakou.aliyuncs.com");
                ali_server.Add("North China 5", ".iot-as-mqtt.cn-huhehaote.aliyuncs.com");
                ali_server.Add("North China 6", ".iot-as-mqtt.cn-wulanchabu.aliyuncs.com");
                ali_server.Add("East China 1", ".iot-as-mqtt.cn-hangzhou.aliyuncs.com");
                ali_server.Add("East China 2", ".iot-as-mqtt.cn-shanghai.aliyuncs.com");
                ali_server.Add("East China 5", ".iot-as-mqtt.cn-nanjing.aliyuncs.com");
                ali_server.Add("South China 1", ".iot-as-mqtt.cn-shenzhen.aliyuncs.com");
                ali_server.Add("South China 2", ".iot-as-mqtt.cn-heyuan.aliyuncs.com");
                ali_server.Add("South China 3", ".iot-as-mqtt.cn-guangzhou.aliyuncs.com");
                ali_server.Add("Southwest 1", ".iot-as-mqtt.cn-chengdu.aliyuncs.com");
                ali_server.Add("HongKong China", ".iot-as-mqtt.cn-hongkong.aliyuncs.com");
                ali_server.Add("Southeast Asia Pacific 1", ".iot-as-mqtt.ap-southeast-1.aliyuncs.com");
                ali_server.Add("Southeast Asia Pacific 2", ".iot-as-mqtt.ap-southeast-2.aliyuncs.com");
                ali_server.Add("Southeast Asia Pacific 3", ".iot-as-mqtt.ap-southeast-3.aliyuncs.com");
                ali_server.Add("Southeast Asia Pacific 5", ".iot-as-mqtt.ap-southeast-5.aliyuncs.com");
                ali_server.Add("South Asia Pacific 1", ".iot-as-mqtt.ap-south-1.aliyuncs.com");
                ali_server.Add("Northeast Asia Pacific 1", ".iot-as-mqtt.ap-northeast-1.aliyuncs.com");
                ali_server.Add("Western United States 1", ".iot-as-mqtt.us-west-1.aliyuncs.com");
                ali_server.Add("Eastern United States 1", ".iot-as-mqtt.us-east-1.aliyuncs.com");
                ali_server.Add("Central Europe 1", ".iot-as-mqtt.eu-central-1.aliyuncs.com");
                ali_server.Add("UK(London)", ".iot-as-mqtt.eu-west-1.aliyuncs.com");
                ali_server.Add("Eastern Middle East 1", ".iot-as-mqtt.me-east-1.aliyuncs.com");
            }
            comboBox_ali.Items.Clear();
            foreach (var item in ali_server.Keys)
            {
                comboBox_ali.Items.Add(item);
            }
            comboBox_ali.SelectedIndex = 0;
            // The three panels share one spot inside groupBox1 and only one is meant to be
            // visible. Setting comboBox3 to 0 afterwards raises comboBox3_SelectedIndexChanged
            // when the index changes, which reapplies the layout for the default mode.
            panel_hw.Visible = false;
            panel_ali.Visible = false;
            panel_other.Visible = true;
            comboBox3.SelectedIndex = 0;
            
        }

        /// <summary>
        /// Device model shared by every load, put, read, write and file-selection method. It must
        /// be assigned before any of them runs, since none of them checks it for null.
        /// </summary>
        private RemoteMCU _objMCU = null;
        public RemoteMCU objMCU
        {
            get { return _objMCU; }
            set { _objMCU = value; }
        }
        /// <summary>
        /// Result of the latest MODBUS step. ReadData, WriteData and ClearCert overwrite it and
        /// test it to decide whether the next step runs.
        /// </summary>
        private MODBUSRESULT _ret = MODBUSRESULT.OK;
        public MODBUSRESULT ret
        {
            get { return _ret; }
            set { _ret = value; }
        }

        /// <summary>
        /// Copies the model's connection settings into the controls; ReadData calls it only after
        /// all three reads succeed. Setting comboBox3 raises its SelectedIndexChanged handler, so
        /// the panels switch before the address fields are filled.
        /// </summary>
        public void loaddata()
        {
            FrequencyBox1.Text = (_objMCU.SEC_TIMER.Second_Timer_TEL_Second[0]).ToString();
            comboBox3.SelectedIndex = _objMCU.GPRS_COF.CommDate;
            if(comboBox3.SelectedIndex == 5 )
            {
                groupBox_hw.Visible = true;
            }
            else 
            {
                groupBox_hw.Visible = false;

            }
            //数据发送区
            comboBox4.SelectedIndex = _objMCU.GPRS_COF.Protocol;
            comboBox13.SelectedIndex = _objMCU.GPRS_COF.ConnWays;

            // The list holds nine entries for resend counts 1 to 9, so the count is shifted down
            // by one: ResendTime 3 selects index 2. A stored 0 gives -1, which clears the
            // selection, and putdata adds the one back.
            comboBox11.SelectedIndex = _objMCU.GPRS_COF.ResendTime - 1;
            // 0, 1 and 2 are shown as they are; 3 and above show as index 0.
            if(_objMCU.GPRS_COF.RegeditMode <= 2) 
            {
                comboBox12.SelectedIndex = _objMCU.GPRS_COF.RegeditMode;
            }
            else 
            {
                comboBox12.SelectedIndex = 0;
            }
            textBox17.Text = _objMCU.GPRS_COF.ReconnTime.ToString();
            textBox23.Text = _objMCU.GPRS_COF.HeartTime.ToString();
            // Mode 5 stores only a host, so the matching label is searched by value; with no match
            // the first region is shown. The plain address boxes are emptied because this mode
            // does not use them.
            if(_objMCU.GPRS_COF.CommDate == 5)
            {
                int find = 0;
                string url = _objMCU.GPRS_COF.GprsIp1;
                foreach (var item in hw_server)
                {
                    if (item.Value.Equals(url))
                    {
                        comboBox_hw.Text = item.Key;
                        find = 1;
                        break;
                    }
                }
                if(find == 0)
                {
                    comboBox_hw.SelectedIndex = 0;
                }
                textBox13.Text = "";
                textBox14.Text = "";
                textBox15.Text = "";
                textBox16.Text = "";
            }
            else if (_objMCU.GPRS_COF.CommDate == 6)
            {
                int find = 0;
                string host = "";
                // In mode 6 the stored host is the product key followed by a region suffix, so
                // removing the key leaves the suffix to look up. For example, key K with suffix S
                // is stored as K+S; Replace drops K and S is matched. An empty key skips Replace,
                // which throws on an empty search string, and the whole host is compared instead.
                if(_objMCU.GPRS_COF.Ali_ProductKey == "") 
                {
                    host = _objMCU.GPRS_COF.GprsIp1;
                }
                else 
                {
                    host = _objMCU.GPRS_COF.GprsIp1.Replace (_objMCU.GPRS_COF.Ali_ProductKey, "");
                }
                foreach (var item in ali_server)
                {
                    if (item.Value.Equals(host))
                    {
                        comboBox_ali.Text = item.Key;
                        find = 1;
                        break;
                    }
                }
                if (find == 0)
                {
                    comboBox_ali.SelectedIndex = 0;
                }
                textBox13.Text = "";
                textBox14.Text = "";
                textBox15.Text = "";
                textBox16.Text = "";
            }
            else
            {
                // Every other mode shows both address and port pairs exactly as stored.
                textBox13.Text = _objMCU.GPRS_COF.GprsIp1.ToString();
                textBox14.Text = _objMCU.GPRS_COF.GprsPort1.ToString();
                textBox15.Text = _objMCU.GPRS_COF.GprsIp2.ToString();
                textBox16.Text = _objMCU.GPRS_COF.GprsPort2.ToString();
            }
            textBox10.Text = _objMCU.GPRS_COF.GprsApn1.ToString();
            textBox11.Text = _objMCU.GPRS_COF.GprsUser1.ToString();
            textBox12.Text = _objMCU.GPRS_COF.GprsPwd1.ToString();
            textBox24.Text = _objMCU.GPRS_COF.MqttClientId.ToString();

            textBox25.Text = _objMCU.GPRS_COF.MqttUsename.ToString();
            textBox26.Text = _objMCU.GPRS_COF.MqttPassword.ToString();
            textBox27.Text = _objMCU.GPRS_COF.Publish.ToString();
            textBox28.Text = _objMCU.GPRS_COF.MqttInfo.ToString();
            //心跳设置
            if (_objMCU.GPRS_COF.GprsPackReg.type > 1) { comboBox5.SelectedIndex = 0; textBox18.Text = ""; }
            else { comboBox5.SelectedIndex = _objMCU.GPRS_COF.GprsPackReg.type; textBox18.Text = _objMCU.GPRS_COF.GprsPackReg.content.ToString(); }
            // Each packet-type list has two entries. A stored type above 1 therefore shows entry 0
            // with an empty content box, while types 0 and 1 show as stored along with their
            // content. The same rule is applied to the registration packet above and to the
            // packets below.
            if (_objMCU.GPRS_COF.GprsPackRegResp.type > 1) { comboBox6.SelectedIndex = 0; textBox19.Text = ""; }
            else { comboBox6.SelectedIndex = _objMCU.GPRS_COF.GprsPackRegResp.type; textBox19.Text = _objMCU.GPRS_COF.GprsPackRegResp.content.ToString(); }
            if (_objMCU.GPRS_COF.GprsPackDisConn.type > 1) { comboBox7.SelectedIndex = 0; textBox20.Text = ""; }
            else { comboBox7.SelectedIndex = _objMCU.GPRS_COF.GprsPackDisConn.type; textBox20.Text = _objMCU.GPRS_COF.GprsPackDisConn.content.ToString(); }
            if (_objMCU.GPRS_COF.GprsPackHeart.type > 1) { comboBox8.SelectedIndex = 0; textBox21.Text = ""; }
            else { comboBox8.SelectedIndex = _objMCU.GPRS_COF.GprsPackHeart.type; textBox21.Text = _objMCU.GPRS_COF.GprsPackHeart.content.ToString(); }
            if (_objMCU.GPRS_COF.GprsPackHeartResp.type > 1) { comboBox9.SelectedIndex = 0; textBox22.Text = ""; }
            else { comboBox9.SelectedIndex = _objMCU.GPRS_COF.GprsPackHeartResp.type; textBox22.Text = _objMCU.GPRS_COF.GprsPackHeartResp.content.ToString(); }

            // Only a stored 1 ticks the box. The change also reaches the two linked retransmit
            // boxes through the CheckedChanged handlers.
            if (_objMCU.GPRS_COF.Retransmit == 1) { checkBox_Retransmit.Checked = true; }
            else { checkBox_Retransmit.Checked = false; }
        }

        /// <summary>
        /// Copies the controls back into the model, the reverse of loaddata. WriteData calls it
        /// after putdatacert because the mode 5 branch reads Hw_connect_mode, which putdatacert has
        /// just set from combo_mode. Convert.ToUInt16 throws on empty, non-numeric or above-65535
        /// text. Fields set before the throw stay changed in the model, and WriteData then shows
        /// the format error without writing to the device.
        /// </summary>
        private void putdata()
        {
            // Sets bit 0x0100 in the first weekly timer word and leaves its other bits alone.
            // putdatacert sets the same bit, and setting it twice gives the same value.
            _objMCU.SEC_TIMER.Second_Timer_TEL_WEEK[0] |= 0x0100;
            _objMCU.SEC_TIMER.Second_Timer_TEL_Second[0] = Convert.ToUInt16 (FrequencyBox1.Text);

            _objMCU.GPRS_COF.CommDate = (byte)comboBox3.SelectedIndex;
            //数据发送区
            _objMCU.GPRS_COF.Protocol = (byte)comboBox4.SelectedIndex;
            _objMCU.GPRS_COF.ConnWays = (byte)comboBox13.SelectedIndex;
            // Index 2 gives ResendTime 3; with nothing selected, index -1 gives 0.
            _objMCU.GPRS_COF.ResendTime = (byte)(comboBox11.SelectedIndex + 1);
            _objMCU.GPRS_COF.RegeditMode = (byte)comboBox12.SelectedIndex;
            // The list has three entries, so valid values are 0 to 2. A -1 index casts to byte 255
            // and is reset to 0 here.
            if (_objMCU.GPRS_COF.RegeditMode > 2) _objMCU.GPRS_COF.RegeditMode = 0;
            _objMCU.GPRS_COF.reserve = 0;
            _objMCU.GPRS_COF.ReconnTime = Convert.ToUInt16(textBox17.Text);
            _objMCU.GPRS_COF.HeartTime = Convert.ToUInt16(textBox23.Text);

            // The mode branches below overwrite this value for modes 5 and 6.
            _objMCU.GPRS_COF.GprsIp1 = textBox13.Text;
            
            if ( _objMCU.GPRS_COF.CommDate == 5 )
            {
                // No selection could leave Text empty, which is not a key, so index 0 forces the
                // first region. A typed label that is not in the dictionary still throws
                // KeyNotFoundException, which WriteData catches.
                if(comboBox_hw.SelectedIndex < 0 )  comboBox_hw.SelectedIndex = 0;
                _objMCU.GPRS_COF.GprsIp1 = hw_server[comboBox_hw.Text];
                // Connection mode 1 takes port 8883 and any other mode takes 1883. The second
                // address pair is cleared because this mode uses a single host.
                if (_objMCU.GPRS_COF.Hw_connect_mode == 1)
                {
                    _objMCU.GPRS_COF.GprsPort1 = (UInt16)8883;
                }
                else
                {
                    _objMCU.GPRS_COF.GprsPort1 = (UInt16)1883;
                }
                _objMCU.GPRS_COF.GprsIp2 = "";
                _objMCU.GPRS_COF.GprsPort2 = (UInt16)0;
            }
            else if (_objMCU.GPRS_COF.CommDate == 6 )
            {
                // The host is the product key joined to the region suffix; key K with suffix S
                // gives K+S, which loaddata splits again. The second address pair is left as it
                // was.
                if (comboBox_ali.SelectedIndex < 0) comboBox_ali.SelectedIndex = 0;
                _objMCU.GPRS_COF.GprsIp1 = ProductKey_ali.Text + ali_server[comboBox_ali.Text];
                _objMCU.GPRS_COF.GprsPort1 = (UInt16)1883;
            }
            else
            {
                _objMCU.GPRS_COF.GprsIp1 = textBox13.Text;
                // An empty port box stores 0 instead of reaching Convert, which would throw.
                if (textBox14.Text.Length == 0) { _objMCU.GPRS_COF.GprsPort1 = 0; }
                else { _objMCU.GPRS_COF.GprsPort1 = Convert.ToUInt16(textBox14.Text); }
                _objMCU.GPRS_COF.GprsIp2 = textBox15.Text;
                if (textBox16.Text.Length == 0) { _objMCU.GPRS_COF.GprsPort2 = 0; }
                else { _objMCU.GPRS_COF.GprsPort2 = Convert.ToUInt16(textBox16.Text); }
            }
            _objMCU.GPRS_COF.GprsApn1 = textBox10.Text;
            _objMCU.GPRS_COF.GprsUser1 = textBox11.Text;
            _objMCU.GPRS_COF.GprsPwd1 = textBox12.Text;

            _objMCU.GPRS_COF.MqttClientId = textBox24.Text;
            _objMCU.GPRS_COF.MqttUsename = textBox25.Text;
            _objMCU.GPRS_COF.MqttPassword = textBox26.Text;
            _objMCU.GPRS_COF.Publish = textBox27.Text;
            _objMCU.GPRS_COF.MqttInfo = textBox28.Text;
            //心跳发送
            _objMCU.GPRS_COF.GprsPackReg.type = (byte)comboBox5.SelectedIndex;
            // Length is the typed character count. For type 1, an odd count gets a trailing "0"
            // and the length grows by one: "ABC" becomes "ABC0" with length 4, so type 1 content
            // always has an even length. The same padding is applied to the four packets below.
            _objMCU.GPRS_COF.GprsPackReg.len = (byte)textBox18.Text.Length;
            if (_objMCU.GPRS_COF.GprsPackReg.type == 1) {
                if (textBox18.Text.Length % 2 == 1) { _objMCU.GPRS_COF.GprsPackReg.len += 1; _objMCU.GPRS_COF.GprsPackReg.content = textBox18.Text + "0"; }
                else { _objMCU.GPRS_COF.GprsPackReg.content = textBox18.Text; }
            }
            else { _objMCU.GPRS_COF.GprsPackReg.content = textBox18.Text; }

            _objMCU.GPRS_COF.GprsPackRegResp.type = (byte)comboBox6.SelectedIndex;
            _objMCU.GPRS_COF.GprsPackRegResp.len = (byte)textBox19.Text.Length;
            if (_objMCU.GPRS_COF.GprsPackRegResp.type == 1) {
                if (textBox19.Text.Length % 2 == 1) { _objMCU.GPRS_COF.GprsPackRegResp.len += 1; _objMCU.GPRS_COF.GprsPackRegResp.content = textBox19.Text + "0"; }
                else { _objMCU.GPRS_COF.GprsPackRegResp.content = textBox19.Text; }

            }
            else { _objMCU.GPRS_COF.GprsPackRegResp.content = textBox19.Text; }

            _objMCU.GPRS_COF.GprsPackDisConn.type = (byte)comboBox7.SelectedIndex;
            _objMCU.GPRS_COF.GprsPackDisConn.len = (byte)textBox20.Text.Length;
            if (_objMCU.GPRS_COF.GprsPackDisConn.type == 1) {
                if (textBox20.Text.Length % 2 == 1) { _objMCU.GPRS_COF.GprsPackDisConn.len += 1; _objMCU.GPRS_COF.GprsPackDisConn.content = textBox20.Text + "0"; }
                else { _objMCU.GPRS_COF.GprsPackDisConn.content = textBox20.Text; }

            }
            else { _objMCU.GPRS_COF.GprsPackDisConn.content = textBox20.Text; }

            _objMCU.GPRS_COF.GprsPackHeart.type = (byte)comboBox8.SelectedIndex;
            _objMCU.GPRS_COF.GprsPackHeart.len = (byte)textBox21.Text.Length;
            if (_objMCU.GPRS_COF.GprsPackHeart.type == 1) {
                if (textBox21.Text.Length % 2 == 1) { _objMCU.GPRS_COF.GprsPackHeart.len += 1; _objMCU.GPRS_COF.GprsPackHeart.content = textBox21.Text + "0"; }
                else { _objMCU.GPRS_COF.GprsPackHeart.content = textBox21.Text; }

            }
            else { _objMCU.GPRS_COF.GprsPackHeart.content = textBox21.Text; }

            _objMCU.GPRS_COF.GprsPackHeartResp.type = (byte)comboBox9.SelectedIndex;
            _objMCU.GPRS_COF.GprsPackHeartResp.len = (byte)textBox22.Text.Length;
            if (_objMCU.GPRS_COF.GprsPackHeartResp.type == 1) {
                if (textBox22.Text.Length % 2 == 1) { _objMCU.GPRS_COF.GprsPackHeartResp.len += 1; _objMCU.GPRS_COF.GprsPackHeartResp.content = textBox22.Text + "0"; }
                else { _objMCU.GPRS_COF.GprsPackHeartResp.content = textBox22.Text; }

            }
            else { _objMCU.GPRS_COF.GprsPackHeartResp.content = textBox22.Text; }

            
            // The three retransmit boxes are kept equal, so reading this one covers all of them.
            if (checkBox_Retransmit.Checked) { _objMCU.GPRS_COF.Retransmit = 1; }
            else { _objMCU.GPRS_COF.Retransmit = 0; }

            // The mode 6 account fields are written on every save, whatever mode is selected.
            _objMCU.GPRS_COF.Ali_Connect_Mode = comboBox15.Text;
            _objMCU.GPRS_COF.Ali_ProductKey = ProductKey_ali.Text;
            _objMCU.GPRS_COF.Ali_DeviceName = DeviceName_ali.Text;
            _objMCU.GPRS_COF.Ali_DeviceKey = DeviceKey_ali.Text;
            
        }

        /// <summary>
        /// The button is disabled during the synchronous read so it cannot be clicked again.
        /// ReadData catches its own exceptions, so the button is re-enabled afterwards.
        /// </summary>
        private void Read_Click(object sender, EventArgs e)
        {
            Button bt = (Button)sender;
            bt.Enabled = false;
            ReadData();
            bt.Enabled = true;
        }
        /// <summary>
        /// Same guard as Read_Click; WriteData also catches its own exceptions.
        /// </summary>
        private void Write_Click(object sender, EventArgs e)
        {
            Button bt = (Button)sender;
            bt.Enabled = false;
            WriteData();
            bt.Enabled = true;
        }

        /// <summary>
        /// Fills the certificate-mode and mode 6 fields from the model; ReadData calls it right
        /// after loaddata. Connection modes above 1 show as 0, and setting combo_mode runs
        /// connect_mode_set through its handler when the index changes. An update flag of 1 ticks
        /// its box and any other value clears it.
        /// </summary>
        private void loaddatacert()
        {
            if(_objMCU.GPRS_COF.Hw_connect_mode > 1) 
            {
                combo_mode.SelectedIndex = 0;
            }
            else 
            {
                combo_mode.SelectedIndex = _objMCU.GPRS_COF.Hw_connect_mode;
            }            
            device_id.Text = _objMCU.GPRS_COF.Hw_device_id;
            device_pwd.Text = _objMCU.GPRS_COF.Hw_device_pwd;
            service_id.Text = _objMCU.GPRS_COF.Hw_service_id;
            // Shows the same timer value as FrequencyBox1; the TextChanged handlers also keep the
            // three frequency boxes equal.
            textBox32.Text = _objMCU.SEC_TIMER.Second_Timer_TEL_Second[0].ToString();
            Privatekey.Text = _objMCU.GPRS_COF.Hw_Private_key_pwd;
            if(_objMCU.GPRS_COF.Hw_device_cert_update == 1) 
            {
               checkBox5.Checked = true;
            }
            else 
            {
                checkBox5.Checked = false;
            }
            if (_objMCU.GPRS_COF.Hw_device_cert_key_update == 1)
            {
                checkBox4.Checked = true;
            }
            else
            {
                checkBox4.Checked = false;
            }

            // The mode 6 account fields are loaded here, after loaddata has already used
            // Ali_ProductKey from the model to find the region.
            ProductKey_ali.Text = _objMCU.GPRS_COF.Ali_ProductKey;
            DeviceName_ali.Text = _objMCU.GPRS_COF.Ali_DeviceName;           
            DeviceKey_ali.Text = _objMCU.GPRS_COF.Ali_DeviceKey;
            FrequencyBox_ali.Text = _objMCU.SEC_TIMER.Second_Timer_TEL_Second[0].ToString();
        }
        /// <summary>
        /// The reverse of loaddatacert for the certificate-mode fields, and it must run before
        /// putdata. The timer value set here is overwritten by putdata from FrequencyBox1, which
        /// holds the same text. The certificate bytes are not copied here, because selectfile2 and
        /// selectfile3 put them in the model when a file is chosen.
        /// </summary>
        private void putdatacert()
        {
            _objMCU.SEC_TIMER.Second_Timer_TEL_WEEK[0] |= 0x0100;
            _objMCU.SEC_TIMER.Second_Timer_TEL_Second[0] = Convert.ToUInt16(textBox32.Text);           
            _objMCU.GPRS_COF.Hw_connect_mode = (byte)combo_mode.SelectedIndex;
            _objMCU.GPRS_COF.Hw_device_id = device_id.Text;
            _objMCU.GPRS_COF.Hw_device_pwd = device_pwd.Text;
            _objMCU.GPRS_COF.Hw_service_id = service_id.Text;
            _objMCU.GPRS_COF.Hw_Private_key_pwd = Privatekey.Text;
            if(checkBox5.Checked) 
            {
                _objMCU.GPRS_COF.Hw_device_cert_update = 1;
            }
            else 
            {
                _objMCU.GPRS_COF.Hw_device_cert_update = 0;
            }
            if (checkBox4.Checked)
            {
                _objMCU.GPRS_COF.Hw_device_cert_key_update = 1;
            }
            else
            {
                _objMCU.GPRS_COF.Hw_device_cert_key_update = 0;
            }
        }

        /// <summary>
        /// Reads the settings block, then the certificate block, then the timer block, each only if
        /// the previous step returned OK; the controls are filled only when all three succeed. On
        /// failure FrequencyBox1 is set to "0", which its handler copies to the other frequency
        /// boxes. Any exception, including one from an unset model, is shown as a warning with its
        /// text.
        /// </summary>
        public void ReadData()
        {
            bool bo = false;
            try
            {
                frmShowMsg fsm = new frmShowMsg();
                fsm.Msg = fsD.s("ds_GPRSInformationreading");
                fsm.Show(this);
                fsm.TopMost = true;
                _ret = _objMCU.GPRS_COF.Read();
                if (_ret == MODBUSRESULT.OK) _ret = _objMCU.GPRS_COF.ReadCert();
                if (_ret == MODBUSRESULT.OK) _ret = _objMCU.SEC_TIMER.Read();
                if (_ret == MODBUSRESULT.OK)
                {
                    loaddata();
                    loaddatacert();
                    bo = true;
                }
                frmShowMsg fm = new frmShowMsg();
                if (bo) fm.Msg = fsD.s("ds_Readthesuccess"); else { fm.Msg = fsD.s("ds_Readfailure"); FrequencyBox1.Text = "0"; }
                fm.Show(this);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Error[" + ex.ToString() + "]", fsD.s("ds_hint"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// After confirmation, copies the controls into the model, writes the settings,
        /// certificates and timer, and finally calls Write_Save, each step running only after an
        /// OK. Success is reported only if all four return OK. Any exception, such as a bad number
        /// or an unknown region label in putdata, is reported as a data format error.
        /// </summary>
        public void WriteData()
        {
            bool bo = false;
            try
            {
                if (MessageBox.Show(this, fsD.s("ds_Whethertowrite"), fsD.s("ds_hint"), MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                {
                    // The order matters because putdata reads Hw_connect_mode, which putdatacert
                    // sets.
                    putdatacert();
                    putdata();
                    _ret = objMCU.GPRS_COF.Write();
                    if (_ret == MODBUSRESULT.OK) _ret = objMCU.GPRS_COF.WriteCert();
                    if (_ret == MODBUSRESULT.OK) _ret = objMCU.SEC_TIMER.Write();
                    
                    if (ret == MODBUSRESULT.OK)
                     {
                         ret = objMCU.DEVICE_COF.Write_Save();
                         if (ret == MODBUSRESULT.OK)
                             bo = true;
                         else
                             bo = false;
                     }
                    
                    frmShowMsg fm = new frmShowMsg();
                    if (bo) fm.Msg = fsD.s("ds_Writesuccess"); else fm.Msg = fsD.s("ds_Writefailed");
                    fm.Show(this);
                }
            }
            catch
            {
                MessageBox.Show(this, fsD.s("ds_Dataformaterror"), fsD.s("ds_hint"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void IDD_GPRS_COF_V30EN_Load(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Show opens the help window without blocking this form.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            help temp =new help();
            temp.Show();
        }

        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// When the packet type is index 1, only hex digits and backspace get through, and setting
        /// Handled discards any other key. Lower case passes because the character is upper-cased
        /// first: 'a' is accepted, while 'g' becomes 'G' and is dropped. Type 0 accepts any key.
        /// </summary>
        private void textBox18_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (comboBox5.SelectedIndex == 1)
            {
                Char ch = Char.ToUpper(e.KeyChar);
                if (ch != '\b')
                    e.Handled = (("0123456789ABCDEF".IndexOf(Char.ToUpper(e.KeyChar)) < 0));
                else
                    e.Handled = (false);

            }
        }

        /// <summary>
        /// Same hex filter as textBox18_KeyPress, keyed to comboBox6.
        /// </summary>
        private void textBox19_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (comboBox6.SelectedIndex == 1)
            {
                Char ch = Char.ToUpper(e.KeyChar);
                if (ch != '\b')
                    e.Handled = (("0123456789ABCDEF".IndexOf(Char.ToUpper(e.KeyChar)) < 0));
                else
                    e.Handled = (false);

            }
        }

        /// <summary>
        /// Same hex filter, keyed to comboBox7.
        /// </summary>
        private void textBox20_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (comboBox7.SelectedIndex == 1)
            {
                Char ch = Char.ToUpper(e.KeyChar);
                if (ch != '\b')
                    e.Handled = (("0123456789ABCDEF".IndexOf(Char.ToUpper(e.KeyChar)) < 0));
                else
                    e.Handled = (false);

            }

        }

        /// <summary>
        /// Same hex filter, keyed to comboBox8.
        /// </summary>
        private void textBox21_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (comboBox8.SelectedIndex == 1)
            {
                Char ch = Char.ToUpper(e.KeyChar);
                if (ch != '\b')
                    e.Handled = (("0123456789ABCDEF".IndexOf(Char.ToUpper(e.KeyChar)) < 0));
                else
                    e.Handled = (false);

            }
        }

        private void textBox22_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Same hex filter, keyed to comboBox9.
        /// </summary>
        private void textBox22_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (comboBox9.SelectedIndex == 1)
            {
                Char ch = Char.ToUpper(e.KeyChar);
                if (ch != '\b')
                    e.Handled = (("0123456789ABCDEF".IndexOf(Char.ToUpper(e.KeyChar)) < 0));
                else
                    e.Handled = (false);

            }
        }

        /// <summary>
        /// Fills a preset for mode index 1. Selecting that index runs
        /// comboBox3_SelectedIndexChanged, which enables the whole heartbeat group;
        /// HeatControlDisplay then narrows it, so the call order matters. Server, port, heartbeat
        /// texts and interval are filled, the resend list goes to index 2 (three resends), and the
        /// other packet and second-address boxes are cleared.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            b = false;
            comboBox3.SelectedIndex = 1;
            MQttControlHidddle();
            HeatControlDisplay();
            b = false;
            textBox13.Text = "modbusrtu.rtu-cloud.example";
            textBox14.Text = "4000";
            textBox21.Text = "req";
            textBox22.Text = "res";
            textBox23.Text = "60";
            comboBox11.SelectedIndex = 2;
            comboBox12.SelectedIndex = 0;
            comboBox13.SelectedIndex = 0;
            comboBox4.SelectedIndex = 0;
            textBox19.Text = "";
            textBox20.Text = "";
            textBox15.Text = "";
            textBox16.Text = "";
            label68.Visible = true;
            // The notice task runs on a pool thread and shows the box through Invoke on the UI
            // thread, so the click handler returns before the box appears and the form can still
            // own it.
            Task t = new Task(() =>
            {
                string msg = "Click this button to fill in the login message, please contact the FenroTor sales representative， " +
                    "\nTel: +00 000-00000000  Request for login message " +
                    "\nAfter filling in the login message, click save and restart the device to access it\n";
                this.Invoke(new Action(() =>
                {
                    MessageBox.Show(this, msg, "hint", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }));
            });
            t.Start();
        }

        /// <summary>
        /// Follows the same flow as button2 with other values. It also locks the mode list and
        /// server fields until button4 unlocks them, and it leaves comboBox4 unchanged.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            b = false;
            comboBox3.SelectedIndex = 1;
            MQttControlHidddle();
            HeatControlDisplay();
            b = false;
            textBox13.Text = "modbus.dtuip.com";
            textBox14.Text = "6651";
            textBox17.Text = "300";
            textBox21.Text = "Q";
            textBox22.Text = "A";
            textBox23.Text = "60";

            label68.Visible = true;

            comboBox3.Enabled = false;
            textBox13.Enabled = false;
            textBox14.Enabled = false;
            textBox26.Enabled = true;
            textBox25.Enabled = true;
            textBox28.Enabled = true;
            textBox27.Enabled = true;

            comboBox11.SelectedIndex = 2;
            comboBox12.SelectedIndex = 0;
            comboBox13.SelectedIndex = 0;


            textBox19.Text = "";
            textBox20.Text = "";
            textBox15.Text = "";
            textBox16.Text = "";
            Task t = new Task(() =>
            {
                string msg = "Click this button to fill in the login message, please contact the FenroTor sales representative，" +
                    "\nTel: +00 000-00000000 Request for login message" +
                    "\nAfter filling in the login message, click save and restart the device to access it\n";
                this.Invoke(new Action(() =>
                {
                    MessageBox.Show(this, msg, "hint", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }));
            });
            t.Start();


        }

        /// <summary>
        /// Returns the form to free editing. It shows the MQTT group and the full heartbeat group,
        /// unlocks the fields that button3 and button5 lock, and stops the client id derivation.
        /// Index 4 is the mode button5 selects, so it falls back to 0.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            MqttControlDisplay();
            HeatControlAllDisplay();
            b = false;
            groupBox_hw.Visible = false;
            label68.Visible = false;
            textBox13.Enabled = true;
            textBox14.Enabled = true;
            comboBox3.Enabled = true;
            textBox26.Enabled = true;
            textBox25.Enabled = true;
            textBox28.Enabled = true;
            textBox27.Enabled = true;
            comboBox13.SelectedIndex = 0;
            comboBox4.SelectedIndex = 0;
            if (comboBox3.SelectedIndex == 4) comboBox3.SelectedIndex = 0;

        }

        /// <summary>
        /// Leaves only the first packet row, the interval box and the resend list enabled. The
        /// other four packet rows and comboBox12 are disabled, which suits the button2 and button3
        /// presets.
        /// </summary>
        private void HeatControlDisplay()
        {
            groupBox5.Visible = true;
            comboBox5.Enabled = true;
            textBox18.Enabled = true;
            label38.Enabled = true;
            label37.Enabled = true;
            comboBox6.Enabled = false;
            textBox19.Enabled = false;
            label40.Enabled = false;
            label39.Enabled = false;
            label41.Enabled = false;
            label42.Enabled = false;
            comboBox7.Enabled = false;
            textBox20.Enabled = false;
            label43.Enabled = false;
            label44.Enabled = false;
            comboBox8.Enabled = false;
            textBox21.Enabled = false;
            label45.Enabled = false;
            label46.Enabled = false;
            comboBox9.Enabled = false;
            textBox22.Enabled = false;
            label47.Enabled = true;
            label48.Enabled = true;
            textBox23.Enabled = true;
            label49.Enabled = true;
            label50.Enabled = true;
            comboBox11.Enabled = true;

            comboBox12.Enabled = false;
            label52.Enabled = false;
        }

        /// <summary>
        /// Enables every control in groupBox5, undoing HeatControlDisplay.
        /// </summary>
        private void HeatControlAllDisplay()
        {
            groupBox5.Visible = true;
            comboBox5.Enabled = true;
            textBox18.Enabled = true;
            label38.Enabled = true;
            label37.Enabled = true;
            comboBox6.Enabled = true;
            textBox19.Enabled = true;
            label40.Enabled = true;
            label39.Enabled = true;
            label41.Enabled = true;
            label42.Enabled = true;
            comboBox7.Enabled = true;
            textBox20.Enabled = true;
            label43.Enabled = true;
            label44.Enabled = true;
            comboBox8.Enabled = true;
            textBox21.Enabled = true;
            label45.Enabled = true;
            label46.Enabled = true;
            comboBox9.Enabled = true;
            textBox22.Enabled = true;
            label47.Enabled = true;
            label48.Enabled = true;
            textBox23.Enabled = true;
            label49.Enabled = true;
            label50.Enabled = true;
            comboBox11.Enabled = true;

            comboBox12.Enabled = true;
            label52.Enabled = true;
        }

        /// <summary>
        /// Hides the heartbeat group as a whole; its controls keep their enabled states until it is
        /// shown again.
        /// </summary>
        private void HeatControlHidddle()
        {
            groupBox5.Visible = false;
        }

        private void MQttControlHidddle()
        {
            groupBox7.Visible = false;

        }

        private void MqttControlDisplay()
        {
            groupBox7.Visible = true;
        }

        /// <summary>
        /// Switches the layout by mode. Index 5 shows the first cloud group and its region panel, 6
        /// the second cloud group and its panel, 4 the MQTT group without heartbeat, 1 to 3 the
        /// full heartbeat group without MQTT, and 0 or no selection both groups. All three panels
        /// are hidden first, and each branch turns on exactly one of them.
        /// </summary>
        private void comboBox3_SelectedIndexChanged(object sender, EventArgs e)
        {
            panel_other.Visible = false;
            panel_hw.Visible = false;
            panel_ali.Visible = false;
            if (comboBox3.SelectedIndex == 5)
            {
                groupBox_hw.Visible = true;
                groupBox_ali.Visible = false;
                MQttControlHidddle();
                HeatControlHidddle();
                label68.Visible = false;
                panel_other.Visible = false;
                panel_other.SendToBack();
                panel_ali.Visible = false;
                panel_other.SendToBack();
                panel_hw.Visible = true;
                panel_hw.BringToFront();
            }
            else if (comboBox3.SelectedIndex == 6)
            {
                groupBox_ali.Visible = true;
                groupBox_hw.Visible = false;
                MQttControlHidddle();
                HeatControlHidddle();
                label68.Visible = false;
                panel_other.Visible = false;
                panel_other.SendToBack();
                panel_hw.Visible = false;
                panel_hw.SendToBack();
                panel_ali.Visible = true;
                panel_other.BringToFront();
            }
            else if (comboBox3.SelectedIndex == 4)
            {
                panel_other.Visible = true;
                panel_other.BringToFront();
                groupBox_hw.Visible = false;
                groupBox_ali.Visible = false;
                MqttControlDisplay();
                HeatControlHidddle();
                label68.Visible = false;
            }
            else if (comboBox3.SelectedIndex > 0 && comboBox3.SelectedIndex <= 3)
            {
                panel_other.Visible = true;
                panel_other.BringToFront();
                MQttControlHidddle();
                HeatControlAllDisplay();
                label68.Visible = true;
                groupBox_hw.Visible = false;
                groupBox_ali.Visible = false;
            }
            else
            {
                panel_other.Visible = true;
                panel_other.BringToFront();
                MqttControlDisplay();
                HeatControlAllDisplay();
                label68.Visible = true;
                groupBox_hw.Visible = false;
                groupBox_ali.Visible = false;
            }
        }

        /// <summary>
        /// comboBox4 holds a single item, so this keeps it on index 0.
        /// </summary>
        private void comboBox4_DropDownClosed(object sender, EventArgs e)
        {
            comboBox4.SelectedIndex = 0;
        }

        /// <summary>
        /// comboBox13 also holds one item; closing its drop-down resets it to that item.
        /// </summary>
        private void comboBox13_DropDownClosed(object sender, EventArgs e)
        {
            comboBox13.SelectedIndex = 0;
        }

        private void groupBox7_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Preset for mode 4. Selecting that index shows the MQTT group through the mode handler;
        /// the method then fixes the server, port and login fields and locks them. Setting b makes
        /// later textBox24 edits fill textBox28 and textBox27.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            comboBox3.SelectedIndex = 4;
            comboBox3.Enabled = false;
            textBox13.Text = "mqtt.dtuip.com";

            textBox14.Text = "1883";

            textBox13.Enabled = false;
            textBox14.Enabled = false;

            textBox25.Text = "MQTT";
            textBox26.Text = "MQTTPW";

            textBox26.Enabled = false;
            textBox25.Enabled = false;
            textBox28.Enabled = false;
            textBox27.Enabled = false;
            b = true;
        }

        /// <summary>
        /// Derives the topic fields from the client id while b is set: client id "dev1" gives
        /// textBox28 "dev1" and textBox27 "dev1/+".
        /// </summary>
        private void textBox24_TextChanged(object sender, EventArgs e)
        {
            if (!b) return;
            textBox28.Text = textBox24.Text;
            textBox27.Text = textBox24.Text + "/+";
        }

        private void groupBox_hw_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Selecting index 5 lets comboBox3_SelectedIndexChanged switch to the first cloud layout.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            comboBox3.SelectedIndex = 5;

        }

        /// <summary>
        /// Selecting index 6 lets comboBox3_SelectedIndexChanged switch to the second cloud layout.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            comboBox3.SelectedIndex = 6;
        }

        /// <summary>
        /// The three retransmit boxes mirror one another. CheckedChanged fires only on a real
        /// change, so the next round of assignments finds the values already equal and the chain
        /// stops.
        /// </summary>
        private void checkBox6_CheckedChanged(object sender, EventArgs e)
        {
            checkBox_Retransmit.Checked = checkBox6.Checked;
            checkBox7.Checked = checkBox6.Checked;
        }

        private void checkBox7_CheckedChanged(object sender, EventArgs e)
        {
            checkBox6.Checked = checkBox7.Checked;
            checkBox_Retransmit.Checked = checkBox7.Checked;
        }

        private void checkBox_Retransmit_CheckedChanged(object sender, EventArgs e)
        {
            checkBox6.Checked = checkBox_Retransmit.Checked;
            checkBox7.Checked = checkBox_Retransmit.Checked;
        }

        /// <summary>
        /// The three frequency boxes hold one timer value, and each of their handlers copies its
        /// text to the other two.
        /// </summary>
        private void FrequencyBox1_TextChanged(object sender, EventArgs e)
        {
            textBox32.Text = FrequencyBox1.Text;
            FrequencyBox_ali.Text = FrequencyBox1.Text;
        }

        private void FrequencyBox_ali_TextChanged(object sender, EventArgs e)
        {
            FrequencyBox1.Text = FrequencyBox_ali.Text;
            textBox32.Text = FrequencyBox_ali.Text;
        }

        private void textBox32_TextChanged(object sender, EventArgs e)
        {
            FrequencyBox1.Text = textBox32.Text;
            FrequencyBox_ali.Text = textBox32.Text;
        }

        private void combo_mode_SelectedIndexChanged(object sender, EventArgs e)
        {
            connect_mode_set();
        }
        /// <summary>
        /// Index 0 enables the password box and disables the certificate file controls, update
        /// flags, path boxes and button1; index 1 does the reverse. Any other index changes
        /// nothing.
        /// </summary>
        private void connect_mode_set()
        {
            if(combo_mode.SelectedIndex == 0) 
            {
                device_pwd.Enabled = true;
                selectfile2.Enabled = false;
                selectfile3.Enabled = false;
                Privatekey.Enabled = false;
                checkBox4.Enabled = false;
                checkBox5.Enabled = false;
                button1.Enabled = false;       
                textBox34.Enabled= false;
                textBox33.Enabled= false;
            }
            else if (combo_mode.SelectedIndex == 1) 
            {
                device_pwd.Enabled = false;
                selectfile2.Enabled= true;
                selectfile3.Enabled= true;
                Privatekey.Enabled = true;
                checkBox4.Enabled= true;
                checkBox5.Enabled= true;
                button1.Enabled = true;
                textBox34.Enabled= true;
                textBox33.Enabled= true;
            }
        }

        /// <summary>
        /// The dialog starts at the shown path only while its own FileName is still empty. Choosing
        /// a file stores the path, reads the whole file into Hw_device_cert and ticks the
        /// certificate update box; cancelling changes nothing.
        /// </summary>
        private void selectfile2_Click(object sender, EventArgs e)
        {
            if (textBox34.Text != "")
            { 
                if (openFileDialog2.FileName == "")
                {
                    openFileDialog2.FileName = textBox34.Text;
                }
            }
            if (openFileDialog2.ShowDialog() == DialogResult.OK)
            {
                string fileNameShortcut = openFileDialog2.FileName;
                textBox34.Text = fileNameShortcut;
                objMCU.GPRS_COF.Hw_device_cert_dir = fileNameShortcut;
                byte[] bt;
                FileStream fs = new FileStream(fileNameShortcut, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                bt = new byte[fs.Length];
                fs.Read(bt, 0, (int)fs.Length);
                objMCU.GPRS_COF.Hw_device_cert = bt;
                checkBox5.Checked = true;
            }
        }

        /// <summary>
        /// Same flow as selectfile2_Click for the key file, which fills Hw_device_cert_key and
        /// ticks checkBox4.
        /// </summary>
        private void selectfile3_Click(object sender, EventArgs e)
        {
            if (textBox33.Text != "")
            {
                if (openFileDialog3.FileName == "")
                {
                    openFileDialog3.FileName = textBox33.Text;
                }
            }
            if (openFileDialog3.ShowDialog() == DialogResult.OK)
            {
                string fileNameShortcut = openFileDialog3.FileName;
                textBox33.Text = fileNameShortcut;
                objMCU.GPRS_COF.Hw_device_cert_key_dir = fileNameShortcut;
                byte[] bt;
                FileStream fs = new FileStream(fileNameShortcut, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                bt = new byte[fs.Length];
                fs.Read(bt, 0, (int)fs.Length);
                objMCU.GPRS_COF.Hw_device_cert_key = bt;
                checkBox4.Checked = true;
            }
        }

        /// <summary>Clears the device's certificates once the user confirms; says whether the user did.</summary>
        public bool ClearCert()
        {
            bool bo = false;
            bool confirmed = false;
            try
            {
                // The return value reports only the confirmation. A failed clear, or an exception
                // after confirming, still returns true, and button8 then resets the local
                // certificate state.
                if (MessageBox.Show(this, "Are you sure to clear?", fsD.s("ds_hint"), MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                {
                    confirmed = true;
                    _ret = objMCU.GPRS_COF.ClearCert();

                    if (ret == MODBUSRESULT.OK)
                        bo = true;

                    frmShowMsg fm = new frmShowMsg();
                    if (bo) fm.Msg = "Cleared successfully"; else fm.Msg = "Clearing failed";
                    fm.Show(this);
                }
            }
            catch (Exception)
            {
                MessageBox.Show(this, fsD.s("ds_Dataformaterror"), fsD.s("ds_hint"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return confirmed;
        }

        private void button8_Click(object sender, EventArgs e)
        {
            // The model's certificates are nulled and both update flags ticked only once the
            // clear is confirmed; cancelling leaves them as they were.
            if (!ClearCert()) return;
            textBox34.Text = "";
            textBox33.Text = "";
            _objMCU.GPRS_COF.Hw_device_cert = null;
            _objMCU.GPRS_COF.Hw_device_cert_key = null;
            checkBox5.Checked = true;
            checkBox4.Checked = true;
        }

        /// <summary>
        /// This is the handler the designer attaches to textBox24, and it performs the same
        /// derivation as textBox24_TextChanged.
        /// </summary>
        private void textBox24_TextChanged_1(object sender, EventArgs e)
        {
            if (!b) return;
            textBox28.Text = textBox24.Text;
            textBox27.Text = textBox24.Text + "/+";
        }
    }
}
