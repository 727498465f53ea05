/*
 * Moves the sixteen expansion-channel settings of _objMCU.MASTER1 between that object and the
 * form's controls: putdata fills the controls from MASTER1, and getdata parses them back into
 * MASTER1. Both sides share one layout, with control n holding index n-1. They also share one set
 * of encodings: four flag nibbles in each status word, 32-bit limits split into H and L words,
 * combo-box indexes stored as numbers, and function codes stored one above their index. The two
 * methods must change together, because getdata writes exactly what putdata expects to read.
 * Neither method calls the device; they touch only MASTER1 and the controls.
 */
using System;

using System.Windows.Forms;
using System.IO.Ports;

using System.Net.Sockets;

namespace MelroVo
{
    public partial class RTU_MASTER : Form
    {
        /// <summary>
        /// Copies the MASTER1 settings of all sixteen expansion channels into the form controls,
        /// one block per field with index 0 shown on control 1 up to index 15 on control 16. Every
        /// block assumes these arrays hold at least sixteen entries; a shorter array throws
        /// IndexOutOfRangeException partway through and leaves the earlier controls updated.
        /// </summary>
        private void putdata()
        {

            // Each status word packs four flags for one channel into four nibbles. This block
            // reads the low nibble (0x000F) as the enable box. A flag counts as set when any bit
            // of its nibble is non-zero, so 0x0001 and 0x000F both tick the box. Only 0x0000
            // clears it.
            if ((_objMCU.MASTER1.Expand_Register_Status[0] & 0X000F) > 0) RegisterBox1.Checked = true; else RegisterBox1.Checked = false;
            // Channel two onward repeat the test with the next index, so index 1 lands on
            // RegisterBox2 and index 15 on RegisterBox16. Both branches assign Checked, so a box
            // the user ticked is cleared whenever its nibble reads zero. No earlier screen state
            // survives a putdata.
            if ((_objMCU.MASTER1.Expand_Register_Status[1] & 0X000F) > 0) RegisterBox2.Checked = true; else RegisterBox2.Checked = false;
            if ((_objMCU.MASTER1.Expand_Register_Status[2] & 0X000F) > 0) RegisterBox3.Checked = true; else RegisterBox3.Checked = false;
            if ((_objMCU.MASTER1.Expand_Register_Status[3] & 0X000F) > 0) RegisterBox4.Checked = true; else RegisterBox4.Checked = false;
            if ((_objMCU.MASTER1.Expand_Register_Status[4] & 0X000F) > 0) RegisterBox5.Checked = true; else RegisterBox5.Checked = false;
            if ((_objMCU.MASTER1.Expand_Register_Status[5] & 0X000F) > 0) RegisterBox6.Checked = true; else RegisterBox6.Checked = false;
            if ((_objMCU.MASTER1.Expand_Register_Status[6] & 0X000F) > 0) RegisterBox7.Checked = true; else RegisterBox7.Checked = false;
            if ((_objMCU.MASTER1.Expand_Register_Status[7] & 0X000F) > 0) RegisterBox8.Checked = true; else RegisterBox8.Checked = false;
            if ((_objMCU.MASTER1.Expand_Register_Status[8] & 0X000F) > 0) RegisterBox9.Checked = true; else RegisterBox9.Checked = false;
            if ((_objMCU.MASTER1.Expand_Register_Status[9] & 0X000F) > 0) RegisterBox10.Checked = true; else RegisterBox10.Checked = false;
            if ((_objMCU.MASTER1.Expand_Register_Status[10] & 0X000F) > 0) RegisterBox11.Checked = true; else RegisterBox11.Checked = false;
            if ((_objMCU.MASTER1.Expand_Register_Status[11] & 0X000F) > 0) RegisterBox12.Checked = true; else RegisterBox12.Checked = false;
            if ((_objMCU.MASTER1.Expand_Register_Status[12] & 0X000F) > 0) RegisterBox13.Checked = true; else RegisterBox13.Checked = false;
            if ((_objMCU.MASTER1.Expand_Register_Status[13] & 0X000F) > 0) RegisterBox14.Checked = true; else RegisterBox14.Checked = false;
            if ((_objMCU.MASTER1.Expand_Register_Status[14] & 0X000F) > 0) RegisterBox15.Checked = true; else RegisterBox15.Checked = false;
            // Setting Checked to a new value raises the box's CheckedChanged event, so any handler
            // on these boxes runs while putdata is still partway through filling the form.
            if ((_objMCU.MASTER1.Expand_Register_Status[15] & 0X000F) > 0) RegisterBox16.Checked = true; else RegisterBox16.Checked = false;

            // The second nibble (0x00F0) drives the alarm-reset box. For example, a status of
            // 0x0010 ticks ResetAlarm but leaves the enable box above unticked.
            if ((_objMCU.MASTER1.Expand_Register_Status[0] & 0X00F0) > 0) ResetAlarm1.Checked = true; else ResetAlarm1.Checked = false;
            // The mask 0x00F0 keeps bits 4 to 7 only. A status of 0x0020 therefore ticks
            // ResetAlarm, and getdata later writes that flag back as 0x0010, so a round trip
            // reduces the nibble to its lowest bit.
            if ((_objMCU.MASTER1.Expand_Register_Status[1] & 0X00F0) > 0) ResetAlarm2.Checked = true; else ResetAlarm2.Checked = false;
            if ((_objMCU.MASTER1.Expand_Register_Status[2] & 0X00F0) > 0) ResetAlarm3.Checked = true; else ResetAlarm3.Checked = false;
            if ((_objMCU.MASTER1.Expand_Register_Status[3] & 0X00F0) > 0) ResetAlarm4.Checked = true; else ResetAlarm4.Checked = false;
            if ((_objMCU.MASTER1.Expand_Register_Status[4] & 0X00F0) > 0) ResetAlarm5.Checked = true; else ResetAlarm5.Checked = false;
            if ((_objMCU.MASTER1.Expand_Register_Status[5] & 0X00F0) > 0) ResetAlarm6.Checked = true; else ResetAlarm6.Checked = false;
            if ((_objMCU.MASTER1.Expand_Register_Status[6] & 0X00F0) > 0) ResetAlarm7.Checked = true; else ResetAlarm7.Checked = false;
            if ((_objMCU.MASTER1.Expand_Register_Status[7] & 0X00F0) > 0) ResetAlarm8.Checked = true; else ResetAlarm8.Checked = false;
            if ((_objMCU.MASTER1.Expand_Register_Status[8] & 0X00F0) > 0) ResetAlarm9.Checked = true; else ResetAlarm9.Checked = false;
            if ((_objMCU.MASTER1.Expand_Register_Status[9] & 0X00F0) > 0) ResetAlarm10.Checked = true; else ResetAlarm10.Checked = false;
            if ((_objMCU.MASTER1.Expand_Register_Status[10] & 0X00F0) > 0) ResetAlarm11.Checked = true; else ResetAlarm11.Checked = false;
            if ((_objMCU.MASTER1.Expand_Register_Status[11] & 0X00F0) > 0) ResetAlarm12.Checked = true; else ResetAlarm12.Checked = false;
            if ((_objMCU.MASTER1.Expand_Register_Status[12] & 0X00F0) > 0) ResetAlarm13.Checked = true; else ResetAlarm13.Checked = false;
            if ((_objMCU.MASTER1.Expand_Register_Status[13] & 0X00F0) > 0) ResetAlarm14.Checked = true; else ResetAlarm14.Checked = false;
            if ((_objMCU.MASTER1.Expand_Register_Status[14] & 0X00F0) > 0) ResetAlarm15.Checked = true; else ResetAlarm15.Checked = false;
            // A status word with only the low nibble set, such as 0x0001, leaves every ResetAlarm
            // box clear, because the masks of the four columns share no bits.
            if ((_objMCU.MASTER1.Expand_Register_Status[15] & 0X00F0) > 0) ResetAlarm16.Checked = true; else ResetAlarm16.Checked = false;

            // The third nibble (0x0F00) drives the sound box. A status of 0x0100 ticks only Sound,
            // because each nibble is tested on its own.
            if ((_objMCU.MASTER1.Expand_Register_Status[0] & 0X0F00) > 0) Sound1.Checked = true; else Sound1.Checked = false;
            // The mask 0x0F00 keeps bits 8 to 11. A status of 0x0800 ticks Sound, and getdata
            // stores that tick back as 0x0100.
            if ((_objMCU.MASTER1.Expand_Register_Status[1] & 0X0F00) > 0) Sound2.Checked = true; else Sound2.Checked = false;
            if ((_objMCU.MASTER1.Expand_Register_Status[2] & 0X0F00) > 0) Sound3.Checked = true; else Sound3.Checked = false;
            if ((_objMCU.MASTER1.Expand_Register_Status[3] & 0X0F00) > 0) Sound4.Checked = true; else Sound4.Checked = false;
            if ((_objMCU.MASTER1.Expand_Register_Status[4] & 0X0F00) > 0) Sound5.Checked = true; else Sound5.Checked = false;
            if ((_objMCU.MASTER1.Expand_Register_Status[5] & 0X0F00) > 0) Sound6.Checked = true; else Sound6.Checked = false;
            if ((_objMCU.MASTER1.Expand_Register_Status[6] & 0X0F00) > 0) Sound7.Checked = true; else Sound7.Checked = false;
            if ((_objMCU.MASTER1.Expand_Register_Status[7] & 0X0F00) > 0) Sound8.Checked = true; else Sound8.Checked = false;
            if ((_objMCU.MASTER1.Expand_Register_Status[8] & 0X0F00) > 0) Sound9.Checked = true; else Sound9.Checked = false;
            if ((_objMCU.MASTER1.Expand_Register_Status[9] & 0X0F00) > 0) Sound10.Checked = true; else Sound10.Checked = false;
            if ((_objMCU.MASTER1.Expand_Register_Status[10] & 0X0F00) > 0) Sound11.Checked = true; else Sound11.Checked = false;
            if ((_objMCU.MASTER1.Expand_Register_Status[11] & 0X0F00) > 0) Sound12.Checked = true; else Sound12.Checked = false;
            if ((_objMCU.MASTER1.Expand_Register_Status[12] & 0X0F00) > 0) Sound13.Checked = true; else Sound13.Checked = false;
            if ((_objMCU.MASTER1.Expand_Register_Status[13] & 0X0F00) > 0) Sound14.Checked = true; else Sound14.Checked = false;
            if ((_objMCU.MASTER1.Expand_Register_Status[14] & 0X0F00) > 0) Sound15.Checked = true; else Sound15.Checked = false;
            // After this block three of the four nibbles are on screen; bits 12 to 15 are tested
            // only in the block below.
            if ((_objMCU.MASTER1.Expand_Register_Status[15] & 0X0F00) > 0) Sound16.Checked = true; else Sound16.Checked = false;

            // The top nibble (0xF000) drives the extra checkBox column. A status of 0x1111 ticks
            // all four boxes of that channel.
            if ((_objMCU.MASTER1.Expand_Register_Status[0] & 0XF000) > 0) checkBox1.Checked = true; else checkBox1.Checked = false;
            // The mask 0xF000 keeps bits 12 to 15, so 0x8000 ticks the box and getdata writes it
            // back as 0x1000. When this block ends, each channel's four boxes reflect its status
            // word exactly as the four nibble tests found it.
            if ((_objMCU.MASTER1.Expand_Register_Status[1] & 0XF000) > 0) checkBox2.Checked = true; else checkBox2.Checked = false;
            if ((_objMCU.MASTER1.Expand_Register_Status[2] & 0XF000) > 0) checkBox3.Checked = true; else checkBox3.Checked = false;
            if ((_objMCU.MASTER1.Expand_Register_Status[3] & 0XF000) > 0) checkBox4.Checked = true; else checkBox4.Checked = false;
            if ((_objMCU.MASTER1.Expand_Register_Status[4] & 0XF000) > 0) checkBox5.Checked = true; else checkBox5.Checked = false;
            if ((_objMCU.MASTER1.Expand_Register_Status[5] & 0XF000) > 0) checkBox6.Checked = true; else checkBox6.Checked = false;
            if ((_objMCU.MASTER1.Expand_Register_Status[6] & 0XF000) > 0) checkBox7.Checked = true; else checkBox7.Checked = false;
            if ((_objMCU.MASTER1.Expand_Register_Status[7] & 0XF000) > 0) checkBox8.Checked = true; else checkBox8.Checked = false;
            if ((_objMCU.MASTER1.Expand_Register_Status[8] & 0XF000) > 0) checkBox9.Checked = true; else checkBox9.Checked = false;
            if ((_objMCU.MASTER1.Expand_Register_Status[9] & 0XF000) > 0) checkBox10.Checked = true; else checkBox10.Checked = false;
            if ((_objMCU.MASTER1.Expand_Register_Status[10] & 0XF000) > 0) checkBox11.Checked = true; else checkBox11.Checked = false;
            if ((_objMCU.MASTER1.Expand_Register_Status[11] & 0XF000) > 0) checkBox12.Checked = true; else checkBox12.Checked = false;
            if ((_objMCU.MASTER1.Expand_Register_Status[12] & 0XF000) > 0) checkBox13.Checked = true; else checkBox13.Checked = false;
            if ((_objMCU.MASTER1.Expand_Register_Status[13] & 0XF000) > 0) checkBox14.Checked = true; else checkBox14.Checked = false;
            if ((_objMCU.MASTER1.Expand_Register_Status[14] & 0XF000) > 0) checkBox15.Checked = true; else checkBox15.Checked = false;
            // The status blocks assign Checked and never read the boxes, so what they show depends
            // on the sixteen status words and nothing else.
            if ((_objMCU.MASTER1.Expand_Register_Status[15] & 0XF000) > 0) checkBox16.Checked = true; else checkBox16.Checked = false;

            // Each limit is held as two 16-bit halves, H for the upper word and L for the lower.
            // They are joined as (H << 16) + L. For example, H = 1 and L = 2 give 65536 + 2 =
            // 65538, and H = 0 shows L unchanged. If the expression is of a signed type and the
            // sum comes out negative, Convert.ToUInt32 throws OverflowException instead of
            // wrapping.
            UInt32 BUFF = 0;

            // The same join and the same overflow rule apply to all sixteen high limits. BUFF is
            // reused, so each Text takes the value computed on the line just before it.
            BUFF = Convert.ToUInt32((_objMCU.MASTER1.Expand_Register_High_limitH[0] << 16) + (_objMCU.MASTER1.Expand_Register_High_limitL[0]));
            // Text is replaced outright, which discards any unsaved edit, and the value is shown
            // in plain decimal. getdata reverses this with Convert.ToUInt32, a right shift by 16
            // for H and a mask of 0xFFFF for L, so 65538 splits back into H = 1 and L = 2.
            AboveLimit1.Text = BUFF.ToString();
            // Every line must use the same index for H and L. Pairing the H of one channel with
            // the L of another would still produce a number and raise no error.
            BUFF = Convert.ToUInt32((_objMCU.MASTER1.Expand_Register_High_limitH[1] << 16) + (_objMCU.MASTER1.Expand_Register_High_limitL[1]));
            // Assigning a different Text raises TextChanged, so any handler on these boxes sees
            // each limit as soon as it is set.
            AboveLimit2.Text = BUFF.ToString();
            BUFF = Convert.ToUInt32((_objMCU.MASTER1.Expand_Register_High_limitH[2] << 16) + (_objMCU.MASTER1.Expand_Register_High_limitL[2]));
            AboveLimit3.Text = BUFF.ToString();
            BUFF = Convert.ToUInt32((_objMCU.MASTER1.Expand_Register_High_limitH[3] << 16) + (_objMCU.MASTER1.Expand_Register_High_limitL[3]));
            AboveLimit4.Text = BUFF.ToString();
            BUFF = Convert.ToUInt32((_objMCU.MASTER1.Expand_Register_High_limitH[4] << 16) + (_objMCU.MASTER1.Expand_Register_High_limitL[4]));
            AboveLimit5.Text = BUFF.ToString();
            BUFF = Convert.ToUInt32((_objMCU.MASTER1.Expand_Register_High_limitH[5] << 16) + (_objMCU.MASTER1.Expand_Register_High_limitL[5]));
            AboveLimit6.Text = BUFF.ToString();
            BUFF = Convert.ToUInt32((_objMCU.MASTER1.Expand_Register_High_limitH[6] << 16) + (_objMCU.MASTER1.Expand_Register_High_limitL[6]));
            AboveLimit7.Text = BUFF.ToString();
            BUFF = Convert.ToUInt32((_objMCU.MASTER1.Expand_Register_High_limitH[7] << 16) + (_objMCU.MASTER1.Expand_Register_High_limitL[7]));
            AboveLimit8.Text = BUFF.ToString();
            BUFF = Convert.ToUInt32((_objMCU.MASTER1.Expand_Register_High_limitH[8] << 16) + (_objMCU.MASTER1.Expand_Register_High_limitL[8]));
            AboveLimit9.Text = BUFF.ToString();
            BUFF = Convert.ToUInt32((_objMCU.MASTER1.Expand_Register_High_limitH[9] << 16) + (_objMCU.MASTER1.Expand_Register_High_limitL[9]));
            AboveLimit10.Text = BUFF.ToString();
            BUFF = Convert.ToUInt32((_objMCU.MASTER1.Expand_Register_High_limitH[10] << 16) + (_objMCU.MASTER1.Expand_Register_High_limitL[10]));
            AboveLimit11.Text = BUFF.ToString();
            BUFF = Convert.ToUInt32((_objMCU.MASTER1.Expand_Register_High_limitH[11] << 16) + (_objMCU.MASTER1.Expand_Register_High_limitL[11]));
            AboveLimit12.Text = BUFF.ToString();
            BUFF = Convert.ToUInt32((_objMCU.MASTER1.Expand_Register_High_limitH[12] << 16) + (_objMCU.MASTER1.Expand_Register_High_limitL[12]));
            AboveLimit13.Text = BUFF.ToString();
            BUFF = Convert.ToUInt32((_objMCU.MASTER1.Expand_Register_High_limitH[13] << 16) + (_objMCU.MASTER1.Expand_Register_High_limitL[13]));
            AboveLimit14.Text = BUFF.ToString();
            BUFF = Convert.ToUInt32((_objMCU.MASTER1.Expand_Register_High_limitH[14] << 16) + (_objMCU.MASTER1.Expand_Register_High_limitL[14]));
            AboveLimit15.Text = BUFF.ToString();
            BUFF = Convert.ToUInt32((_objMCU.MASTER1.Expand_Register_High_limitH[15] << 16) + (_objMCU.MASTER1.Expand_Register_High_limitL[15]));
            // When H is a 16-bit unsigned value, C# promotes it to int before the shift. H =
            // 0x8000 then becomes 0x80000000, which as an int is -2147483648, so the join is
            // negative and the conversion throws, leaving the remaining controls untouched.
            AboveLimit16.Text = BUFF.ToString();

            // The low limits use the same H/L split and join as the high limits. For example, H =
            // 0 and L = 500 show 500.
            BUFF = Convert.ToUInt32((_objMCU.MASTER1.Expand_Register_Low_limitH[0] << 16) + (_objMCU.MASTER1.Expand_Register_Low_limitL[0]));
            // getdata turns a shown 500 back into H = 0 and L = 500, and a shown 65536 into H = 1
            // and L = 0.
            BelowLimit1.Text = BUFF.ToString();
            BUFF = Convert.ToUInt32((_objMCU.MASTER1.Expand_Register_Low_limitH[1] << 16) + (_objMCU.MASTER1.Expand_Register_Low_limitL[1]));
            BelowLimit2.Text = BUFF.ToString();
            BUFF = Convert.ToUInt32((_objMCU.MASTER1.Expand_Register_Low_limitH[2] << 16) + (_objMCU.MASTER1.Expand_Register_Low_limitL[2]));
            BelowLimit3.Text = BUFF.ToString();
            BUFF = Convert.ToUInt32((_objMCU.MASTER1.Expand_Register_Low_limitH[3] << 16) + (_objMCU.MASTER1.Expand_Register_Low_limitL[3]));
            BelowLimit4.Text = BUFF.ToString();
            BUFF = Convert.ToUInt32((_objMCU.MASTER1.Expand_Register_Low_limitH[4] << 16) + (_objMCU.MASTER1.Expand_Register_Low_limitL[4]));
            BelowLimit5.Text = BUFF.ToString();
            BUFF = Convert.ToUInt32((_objMCU.MASTER1.Expand_Register_Low_limitH[5] << 16) + (_objMCU.MASTER1.Expand_Register_Low_limitL[5]));
            BelowLimit6.Text = BUFF.ToString();
            BUFF = Convert.ToUInt32((_objMCU.MASTER1.Expand_Register_Low_limitH[6] << 16) + (_objMCU.MASTER1.Expand_Register_Low_limitL[6]));
            BelowLimit7.Text = BUFF.ToString();
            BUFF = Convert.ToUInt32((_objMCU.MASTER1.Expand_Register_Low_limitH[7] << 16) + (_objMCU.MASTER1.Expand_Register_Low_limitL[7]));
            BelowLimit8.Text = BUFF.ToString();
            BUFF = Convert.ToUInt32((_objMCU.MASTER1.Expand_Register_Low_limitH[8] << 16) + (_objMCU.MASTER1.Expand_Register_Low_limitL[8]));
            BelowLimit9.Text = BUFF.ToString();
            BUFF = Convert.ToUInt32((_objMCU.MASTER1.Expand_Register_Low_limitH[9] << 16) + (_objMCU.MASTER1.Expand_Register_Low_limitL[9]));
            BelowLimit10.Text = BUFF.ToString();
            BUFF = Convert.ToUInt32((_objMCU.MASTER1.Expand_Register_Low_limitH[10] << 16) + (_objMCU.MASTER1.Expand_Register_Low_limitL[10]));
            BelowLimit11.Text = BUFF.ToString();
            BUFF = Convert.ToUInt32((_objMCU.MASTER1.Expand_Register_Low_limitH[11] << 16) + (_objMCU.MASTER1.Expand_Register_Low_limitL[11]));
            BelowLimit12.Text = BUFF.ToString();
            BUFF = Convert.ToUInt32((_objMCU.MASTER1.Expand_Register_Low_limitH[12] << 16) + (_objMCU.MASTER1.Expand_Register_Low_limitL[12]));
            BelowLimit13.Text = BUFF.ToString();
            BUFF = Convert.ToUInt32((_objMCU.MASTER1.Expand_Register_Low_limitH[13] << 16) + (_objMCU.MASTER1.Expand_Register_Low_limitL[13]));
            BelowLimit14.Text = BUFF.ToString();
            BUFF = Convert.ToUInt32((_objMCU.MASTER1.Expand_Register_Low_limitH[14] << 16) + (_objMCU.MASTER1.Expand_Register_Low_limitL[14]));
            BelowLimit15.Text = BUFF.ToString();
            BUFF = Convert.ToUInt32((_objMCU.MASTER1.Expand_Register_Low_limitH[15] << 16) + (_objMCU.MASTER1.Expand_Register_Low_limitL[15]));
            // This is the last line that reads the limit arrays. From here on, each field is a
            // single value per channel and needs no join.
            BelowLimit16.Text = BUFF.ToString();

            // Device addresses are shown as plain decimal text with no range check. Whatever value
            // is stored appears unchanged.
            Address1.Text = (_objMCU.MASTER1.Expand_Register_ID[0]).ToString();
            // These texts come back through Convert.ToUInt16 in getdata, so a value survives an
            // edit and save only if it stays within 0 to 65535. Typing 70000 makes getdata throw
            // OverflowException, and text that is not a whole number throws FormatException.
            Address2.Text = (_objMCU.MASTER1.Expand_Register_ID[1]).ToString();
            Address3.Text = (_objMCU.MASTER1.Expand_Register_ID[2]).ToString();
            Address4.Text = (_objMCU.MASTER1.Expand_Register_ID[3]).ToString();
            Address5.Text = (_objMCU.MASTER1.Expand_Register_ID[4]).ToString();
            Address6.Text = (_objMCU.MASTER1.Expand_Register_ID[5]).ToString();
            Address7.Text = (_objMCU.MASTER1.Expand_Register_ID[6]).ToString();
            Address8.Text = (_objMCU.MASTER1.Expand_Register_ID[7]).ToString();
            Address9.Text = (_objMCU.MASTER1.Expand_Register_ID[8]).ToString();
            Address10.Text = (_objMCU.MASTER1.Expand_Register_ID[9]).ToString();
            Address11.Text = (_objMCU.MASTER1.Expand_Register_ID[10]).ToString();
            Address12.Text = (_objMCU.MASTER1.Expand_Register_ID[11]).ToString();
            Address13.Text = (_objMCU.MASTER1.Expand_Register_ID[12]).ToString();
            Address14.Text = (_objMCU.MASTER1.Expand_Register_ID[13]).ToString();
            Address15.Text = (_objMCU.MASTER1.Expand_Register_ID[14]).ToString();
            // Address and I/O address come from separate arrays, Expand_Register_ID and
            // Expand_Register_IOID, each read at the same index for a channel.
            Address16.Text = (_objMCU.MASTER1.Expand_Register_ID[15]).ToString();

            // I/O addresses are shown the same way as the device addresses, as unchecked decimal
            // text.
            IOAddress1.Text = (_objMCU.MASTER1.Expand_Register_IOID[0]).ToString();
            // getdata pairs IOAddress n with index n-1 through its ioaddress array, so renumbering
            // these controls means reordering that array too.
            IOAddress2.Text = (_objMCU.MASTER1.Expand_Register_IOID[1]).ToString();
            IOAddress3.Text = (_objMCU.MASTER1.Expand_Register_IOID[2]).ToString();
            IOAddress4.Text = (_objMCU.MASTER1.Expand_Register_IOID[3]).ToString();
            IOAddress5.Text = (_objMCU.MASTER1.Expand_Register_IOID[4]).ToString();
            IOAddress6.Text = (_objMCU.MASTER1.Expand_Register_IOID[5]).ToString();
            IOAddress7.Text = (_objMCU.MASTER1.Expand_Register_IOID[6]).ToString();
            IOAddress8.Text = (_objMCU.MASTER1.Expand_Register_IOID[7]).ToString();
            IOAddress9.Text = (_objMCU.MASTER1.Expand_Register_IOID[8]).ToString();
            IOAddress10.Text = (_objMCU.MASTER1.Expand_Register_IOID[9]).ToString();
            IOAddress11.Text = (_objMCU.MASTER1.Expand_Register_IOID[10]).ToString();
            IOAddress12.Text = (_objMCU.MASTER1.Expand_Register_IOID[11]).ToString();
            IOAddress13.Text = (_objMCU.MASTER1.Expand_Register_IOID[12]).ToString();
            IOAddress14.Text = (_objMCU.MASTER1.Expand_Register_IOID[13]).ToString();
            IOAddress15.Text = (_objMCU.MASTER1.Expand_Register_IOID[14]).ToString();
            IOAddress16.Text = (_objMCU.MASTER1.Expand_Register_IOID[15]).ToString();

            // Only the low nibble of the type word is kept, and then only its lowest bit, so
            // SelectedIndex is always 0 or 1. For example, 0x0003 gives 3 % 2 = 1, and 0x0002
            // gives 2 % 2 = 0. Bits above the low nibble never change the selection. Each of these
            // combo boxes must hold at least two items, or setting index 1 throws
            // ArgumentOutOfRangeException.
            comboBox1.SelectedIndex = ((_objMCU.MASTER1.Expand_Register_TYPE[0]) & 0x000f) % 2;
            // Worked values: 5 gives 5 & 0xF = 5 and then 5 % 2 = 1, the second entry; 0x0012
            // gives 2 and then 0, the first entry. getdata stores SelectedIndex itself, so after
            // getdata a device value of 5 is held as 1.
            comboBox2.SelectedIndex = ((_objMCU.MASTER1.Expand_Register_TYPE[1]) & 0x000f) % 2;
            comboBox3.SelectedIndex = ((_objMCU.MASTER1.Expand_Register_TYPE[2]) & 0x000f) % 2;
            comboBox4.SelectedIndex = ((_objMCU.MASTER1.Expand_Register_TYPE[3]) & 0x000f) % 2;
            comboBox5.SelectedIndex = ((_objMCU.MASTER1.Expand_Register_TYPE[4]) & 0x000f) % 2;
            comboBox6.SelectedIndex = ((_objMCU.MASTER1.Expand_Register_TYPE[5]) & 0x000f) % 2;
            comboBox7.SelectedIndex = ((_objMCU.MASTER1.Expand_Register_TYPE[6]) & 0x000f) % 2;
            comboBox8.SelectedIndex = ((_objMCU.MASTER1.Expand_Register_TYPE[7]) & 0x000f) % 2;
            comboBox9.SelectedIndex = ((_objMCU.MASTER1.Expand_Register_TYPE[8]) & 0x000f) % 2;
            comboBox10.SelectedIndex = ((_objMCU.MASTER1.Expand_Register_TYPE[9]) & 0x000f) % 2;
            comboBox11.SelectedIndex = ((_objMCU.MASTER1.Expand_Register_TYPE[10]) & 0x000f) % 2;
            comboBox12.SelectedIndex = ((_objMCU.MASTER1.Expand_Register_TYPE[11]) & 0x000f) % 2;
            comboBox13.SelectedIndex = ((_objMCU.MASTER1.Expand_Register_TYPE[12]) & 0x000f) % 2;
            comboBox14.SelectedIndex = ((_objMCU.MASTER1.Expand_Register_TYPE[13]) & 0x000f) % 2;
            comboBox15.SelectedIndex = ((_objMCU.MASTER1.Expand_Register_TYPE[14]) & 0x000f) % 2;
            // If a type list holds more than two entries and the user picks index 2, getdata
            // stores 2. The next putdata then shows 2 % 2 = 0, the first entry.
            comboBox16.SelectedIndex = ((_objMCU.MASTER1.Expand_Register_TYPE[15]) & 0x000f) % 2;

            // high_low is reduced the same way, with its low bit choosing item 0 or 1 of
            // comboBox17 to comboBox32. An odd value shows the second entry and an even value the
            // first.
            comboBox17.SelectedIndex = ((_objMCU.MASTER1.high_low[0]) & 0x000f) % 2;
            // For example, 0x0011 gives 1 after the mask and remainder, which selects the second
            // entry of comboBox17, and getdata writes it back as 1.
            comboBox18.SelectedIndex = ((_objMCU.MASTER1.high_low[1]) & 0x000f) % 2;
            comboBox19.SelectedIndex = ((_objMCU.MASTER1.high_low[2]) & 0x000f) % 2;
            comboBox20.SelectedIndex = ((_objMCU.MASTER1.high_low[3]) & 0x000f) % 2;
            comboBox21.SelectedIndex = ((_objMCU.MASTER1.high_low[4]) & 0x000f) % 2;
            comboBox22.SelectedIndex = ((_objMCU.MASTER1.high_low[5]) & 0x000f) % 2;
            comboBox23.SelectedIndex = ((_objMCU.MASTER1.high_low[6]) & 0x000f) % 2;
            comboBox24.SelectedIndex = ((_objMCU.MASTER1.high_low[7]) & 0x000f) % 2;
            comboBox25.SelectedIndex = ((_objMCU.MASTER1.high_low[8]) & 0x000f) % 2;
            comboBox26.SelectedIndex = ((_objMCU.MASTER1.high_low[9]) & 0x000f) % 2;
            comboBox27.SelectedIndex = ((_objMCU.MASTER1.high_low[10]) & 0x000f) % 2;
            comboBox28.SelectedIndex = ((_objMCU.MASTER1.high_low[11]) & 0x000f) % 2;
            comboBox29.SelectedIndex = ((_objMCU.MASTER1.high_low[12]) & 0x000f) % 2;
            comboBox30.SelectedIndex = ((_objMCU.MASTER1.high_low[13]) & 0x000f) % 2;
            comboBox31.SelectedIndex = ((_objMCU.MASTER1.high_low[14]) & 0x000f) % 2;
            // Besides the status nibbles, the type and level boxes are the only fields putdata
            // reduces before showing. They are therefore the only ones where a save can change a
            // device value the user never edited.
            comboBox32.SelectedIndex = ((_objMCU.MASTER1.high_low[15]) & 0x000f) % 2;

            // Confirm times are shown as the stored number only. No unit or scaling is applied
            // here.
            ConfirTime1.Text = (_objMCU.MASTER1.Expand_Register_Confirm_time[0]).ToString();
            // getdata parses these texts with Convert.ToUInt16, so the same range of 0 to 65535
            // applies to any value typed here.
            ConfirTime2.Text = (_objMCU.MASTER1.Expand_Register_Confirm_time[1]).ToString();
            ConfirTime3.Text = (_objMCU.MASTER1.Expand_Register_Confirm_time[2]).ToString();
            ConfirTime4.Text = (_objMCU.MASTER1.Expand_Register_Confirm_time[3]).ToString();
            ConfirTime5.Text = (_objMCU.MASTER1.Expand_Register_Confirm_time[4]).ToString();
            ConfirTime6.Text = (_objMCU.MASTER1.Expand_Register_Confirm_time[5]).ToString();
            ConfirTime7.Text = (_objMCU.MASTER1.Expand_Register_Confirm_time[6]).ToString();
            ConfirTime8.Text = (_objMCU.MASTER1.Expand_Register_Confirm_time[7]).ToString();
            ConfirTime9.Text = (_objMCU.MASTER1.Expand_Register_Confirm_time[8]).ToString();
            ConfirTime10.Text = (_objMCU.MASTER1.Expand_Register_Confirm_time[9]).ToString();
            ConfirTime11.Text = (_objMCU.MASTER1.Expand_Register_Confirm_time[10]).ToString();
            ConfirTime12.Text = (_objMCU.MASTER1.Expand_Register_Confirm_time[11]).ToString();
            ConfirTime13.Text = (_objMCU.MASTER1.Expand_Register_Confirm_time[12]).ToString();
            ConfirTime14.Text = (_objMCU.MASTER1.Expand_Register_Confirm_time[13]).ToString();
            ConfirTime15.Text = (_objMCU.MASTER1.Expand_Register_Confirm_time[14]).ToString();
            // Unlike the limits, a confirm time is a single word, so it needs no join and ToString
            // shows it as stored.
            ConfirTime16.Text = (_objMCU.MASTER1.Expand_Register_Confirm_time[15]).ToString();

            // Channel names go through ToString. A null entry throws NullReferenceException and
            // stops the remaining blocks, including the function-code write-back at the end.
            Channel1.Text = (_objMCU.MASTER1.Expand_Register_NAME[0]).ToString();
            // getdata copies Channel n's Text straight back to index n-1, with no parsing, length
            // limit or trimming in this code.
            Channel2.Text = (_objMCU.MASTER1.Expand_Register_NAME[1]).ToString();
            Channel3.Text = (_objMCU.MASTER1.Expand_Register_NAME[2]).ToString();
            Channel4.Text = (_objMCU.MASTER1.Expand_Register_NAME[3]).ToString();
            Channel5.Text = (_objMCU.MASTER1.Expand_Register_NAME[4]).ToString();
            Channel6.Text = (_objMCU.MASTER1.Expand_Register_NAME[5]).ToString();
            Channel7.Text = (_objMCU.MASTER1.Expand_Register_NAME[6]).ToString();
            Channel8.Text = (_objMCU.MASTER1.Expand_Register_NAME[7]).ToString();
            Channel9.Text = (_objMCU.MASTER1.Expand_Register_NAME[8]).ToString();
            Channel10.Text = (_objMCU.MASTER1.Expand_Register_NAME[9]).ToString();
            Channel11.Text = (_objMCU.MASTER1.Expand_Register_NAME[10]).ToString();
            Channel12.Text = (_objMCU.MASTER1.Expand_Register_NAME[11]).ToString();
            Channel13.Text = (_objMCU.MASTER1.Expand_Register_NAME[12]).ToString();
            Channel14.Text = (_objMCU.MASTER1.Expand_Register_NAME[13]).ToString();
            Channel15.Text = (_objMCU.MASTER1.Expand_Register_NAME[14]).ToString();
            Channel16.Text = (_objMCU.MASTER1.Expand_Register_NAME[15]).ToString();

            // Control values are shown as the raw stored value, one per channel, in decimal.
            Control1.Text = (_objMCU.MASTER1.Expand_Register[0]).ToString();
            // These texts return through Convert.ToUInt16 in getdata, so an edit must stay a whole
            // number from 0 to 65535.
            Control2.Text = (_objMCU.MASTER1.Expand_Register[1]).ToString();
            Control3.Text = (_objMCU.MASTER1.Expand_Register[2]).ToString();
            Control4.Text = (_objMCU.MASTER1.Expand_Register[3]).ToString();
            Control5.Text = (_objMCU.MASTER1.Expand_Register[4]).ToString();
            Control6.Text = (_objMCU.MASTER1.Expand_Register[5]).ToString();
            Control7.Text = (_objMCU.MASTER1.Expand_Register[6]).ToString();
            Control8.Text = (_objMCU.MASTER1.Expand_Register[7]).ToString();
            Control9.Text = (_objMCU.MASTER1.Expand_Register[8]).ToString();
            Control10.Text = (_objMCU.MASTER1.Expand_Register[9]).ToString();
            Control11.Text = (_objMCU.MASTER1.Expand_Register[10]).ToString();
            Control12.Text = (_objMCU.MASTER1.Expand_Register[11]).ToString();
            Control13.Text = (_objMCU.MASTER1.Expand_Register[12]).ToString();
            Control14.Text = (_objMCU.MASTER1.Expand_Register[13]).ToString();
            Control15.Text = (_objMCU.MASTER1.Expand_Register[14]).ToString();
            Control16.Text = (_objMCU.MASTER1.Expand_Register[15]).ToString();

            // The function code is the list position plus one (getdata stores SelectedIndex + 1),
            // so code 1 shows the first entry and a code of 0 shows nothing selected.
            comboBox33.SelectedIndex = _objMCU.MASTER1.Function_code[0] - 1;
            // A code larger than the list's item count gives an index past the end and throws
            // ArgumentOutOfRangeException; for example, code 5 with four entries asks for index 4.
            // The throw stops putdata, so the later function-code boxes keep their old selections.
            comboBox34.SelectedIndex = _objMCU.MASTER1.Function_code[1] - 1;
            comboBox35.SelectedIndex = _objMCU.MASTER1.Function_code[2] - 1;
            comboBox36.SelectedIndex = _objMCU.MASTER1.Function_code[3] - 1;
            comboBox37.SelectedIndex = _objMCU.MASTER1.Function_code[4] - 1;
            comboBox38.SelectedIndex = _objMCU.MASTER1.Function_code[5] - 1;
            comboBox39.SelectedIndex = _objMCU.MASTER1.Function_code[6] - 1;
            comboBox40.SelectedIndex = _objMCU.MASTER1.Function_code[7] - 1;
            comboBox41.SelectedIndex = _objMCU.MASTER1.Function_code[8] - 1;
            comboBox42.SelectedIndex = _objMCU.MASTER1.Function_code[9] - 1;
            comboBox43.SelectedIndex = _objMCU.MASTER1.Function_code[10] - 1;
            comboBox44.SelectedIndex = _objMCU.MASTER1.Function_code[11] - 1;
            comboBox45.SelectedIndex = _objMCU.MASTER1.Function_code[12] - 1;
            comboBox46.SelectedIndex = _objMCU.MASTER1.Function_code[13] - 1;
            comboBox47.SelectedIndex = _objMCU.MASTER1.Function_code[14] - 1;
            // This is the last step of putdata. An exception in any earlier block skips it, and
            // these boxes then still show their previous selections.
            comboBox48.SelectedIndex = _objMCU.MASTER1.Function_code[15] - 1;


        }

        /// <summary>
        /// Takes the controls back into MASTER1, the reverse of putdata: the four boxes of a
        /// channel set the four nibbles of its status word, and each limit is split into its
        /// upper (H) and lower (L) 16 bits. A text that is not a number throws; Write_Click reports it.
        /// </summary>
        private void getdata()
        {
            // Each array lists one column of controls in channel order, so element i of every
            // array belongs to index i of every MASTER1 array. The order must match putdata, where
            // control n shows index n-1.
            CheckBox[] register = { RegisterBox1, RegisterBox2, RegisterBox3, RegisterBox4, RegisterBox5, RegisterBox6, RegisterBox7, RegisterBox8, RegisterBox9, RegisterBox10, RegisterBox11, RegisterBox12, RegisterBox13, RegisterBox14, RegisterBox15, RegisterBox16 };
            CheckBox[] reset = { ResetAlarm1, ResetAlarm2, ResetAlarm3, ResetAlarm4, ResetAlarm5, ResetAlarm6, ResetAlarm7, ResetAlarm8, ResetAlarm9, ResetAlarm10, ResetAlarm11, ResetAlarm12, ResetAlarm13, ResetAlarm14, ResetAlarm15, ResetAlarm16 };
            CheckBox[] sound = { Sound1, Sound2, Sound3, Sound4, Sound5, Sound6, Sound7, Sound8, Sound9, Sound10, Sound11, Sound12, Sound13, Sound14, Sound15, Sound16 };
            CheckBox[] box = { checkBox1, checkBox2, checkBox3, checkBox4, checkBox5, checkBox6, checkBox7, checkBox8, checkBox9, checkBox10, checkBox11, checkBox12, checkBox13, checkBox14, checkBox15, checkBox16 };
            TextBox[] above = { AboveLimit1, AboveLimit2, AboveLimit3, AboveLimit4, AboveLimit5, AboveLimit6, AboveLimit7, AboveLimit8, AboveLimit9, AboveLimit10, AboveLimit11, AboveLimit12, AboveLimit13, AboveLimit14, AboveLimit15, AboveLimit16 };
            TextBox[] below = { BelowLimit1, BelowLimit2, BelowLimit3, BelowLimit4, BelowLimit5, BelowLimit6, BelowLimit7, BelowLimit8, BelowLimit9, BelowLimit10, BelowLimit11, BelowLimit12, BelowLimit13, BelowLimit14, BelowLimit15, BelowLimit16 };
            TextBox[] address = { Address1, Address2, Address3, Address4, Address5, Address6, Address7, Address8, Address9, Address10, Address11, Address12, Address13, Address14, Address15, Address16 };
            TextBox[] ioaddress = { IOAddress1, IOAddress2, IOAddress3, IOAddress4, IOAddress5, IOAddress6, IOAddress7, IOAddress8, IOAddress9, IOAddress10, IOAddress11, IOAddress12, IOAddress13, IOAddress14, IOAddress15, IOAddress16 };
            TextBox[] confirm = { ConfirTime1, ConfirTime2, ConfirTime3, ConfirTime4, ConfirTime5, ConfirTime6, ConfirTime7, ConfirTime8, ConfirTime9, ConfirTime10, ConfirTime11, ConfirTime12, ConfirTime13, ConfirTime14, ConfirTime15, ConfirTime16 };
            TextBox[] channel = { Channel1, Channel2, Channel3, Channel4, Channel5, Channel6, Channel7, Channel8, Channel9, Channel10, Channel11, Channel12, Channel13, Channel14, Channel15, Channel16 };
            TextBox[] control = { Control1, Control2, Control3, Control4, Control5, Control6, Control7, Control8, Control9, Control10, Control11, Control12, Control13, Control14, Control15, Control16 };
            ComboBox[] type = { comboBox1, comboBox2, comboBox3, comboBox4, comboBox5, comboBox6, comboBox7, comboBox8, comboBox9, comboBox10, comboBox11, comboBox12, comboBox13, comboBox14, comboBox15, comboBox16 };
            ComboBox[] level = { comboBox17, comboBox18, comboBox19, comboBox20, comboBox21, comboBox22, comboBox23, comboBox24, comboBox25, comboBox26, comboBox27, comboBox28, comboBox29, comboBox30, comboBox31, comboBox32 };
            // Fields are written channel by channel as they are parsed. A bad text in channel 5
            // therefore leaves channels 0 to 4 fully updated, channel 5 partly updated and the
            // rest unchanged when the exception escapes.
            for (int i = 0; i < 16; i++)
            {
                // Each ticked box sets only the lowest bit of its nibble, and every other bit
                // becomes zero. For example, RegisterBox and Sound ticked give 0x0001 | 0x0100 =
                // 0x0101, and no box ticked gives 0.
                _objMCU.MASTER1.Expand_Register_Status[i] = (ushort)((register[i].Checked ? 0x0001 : 0) | (reset[i].Checked ? 0x0010 : 0)
                    | (sound[i].Checked ? 0x0100 : 0) | (box[i].Checked ? 0x1000 : 0));
                // Convert.ToUInt32 parses the decimal text; for example, 65538 gives H = 65538 >>
                // 16 = 1 and L = 65538 & 0xFFFF = 2. Negative text, or a value above 4294967295,
                // throws OverflowException after this channel's status word is already stored.
                UInt32 BUFF = Convert.ToUInt32(above[i].Text);
                _objMCU.MASTER1.Expand_Register_High_limitH[i] = (ushort)(BUFF >> 16);
                _objMCU.MASTER1.Expand_Register_High_limitL[i] = (ushort)(BUFF & 0xFFFF);
                // The low limit is parsed into the same BUFF and split the same way, so 500 gives
                // H = 0 and L = 500.
                BUFF = Convert.ToUInt32(below[i].Text);
                _objMCU.MASTER1.Expand_Register_Low_limitH[i] = (ushort)(BUFF >> 16);
                _objMCU.MASTER1.Expand_Register_Low_limitL[i] = (ushort)(BUFF & 0xFFFF);
                // Convert.ToUInt16 accepts 0 to 65535, and 65536 or a negative number throws
                // OverflowException.
                _objMCU.MASTER1.Expand_Register_ID[i] = Convert.ToUInt16(address[i].Text);
                _objMCU.MASTER1.Expand_Register_IOID[i] = Convert.ToUInt16(ioaddress[i].Text);
                // SelectedIndex is stored as it is. With nothing selected it is -1, which
                // Convert.ToUInt16 rejects with OverflowException; the function codes below avoid
                // this by adding one first.
                _objMCU.MASTER1.Expand_Register_TYPE[i] = Convert.ToUInt16(type[i].SelectedIndex);
                // The level box is stored the same way, so it also needs a selection, and putdata
                // later shows the stored index by its low bit alone.
                _objMCU.MASTER1.high_low[i] = Convert.ToUInt16(level[i].SelectedIndex);
                // Confirm time takes the same range of 0 to 65535 as the addresses.
                _objMCU.MASTER1.Expand_Register_Confirm_time[i] = Convert.ToUInt16(confirm[i].Text);
                // The name goes back without conversion, so this is the one field in the loop that
                // cannot throw.
                _objMCU.MASTER1.Expand_Register_NAME[i] = channel[i].Text;
                // The control value is the last field of the channel; once it parses, channel i is
                // complete.
                _objMCU.MASTER1.Expand_Register[i] = Convert.ToUInt16(control[i].Text);
            }

            // The code is SelectedIndex plus one, so the first list entry gives 1 and the second
            // gives 2. A combo box with nothing selected reports -1 and so stores 0.
            _objMCU.MASTER1.Function_code[0] = System.Convert.ToUInt16(comboBox33.SelectedIndex + 1);
            // These lines run only after all sixteen channels have parsed, so any failure in the
            // loop leaves every function code unchanged. Index 0 gives 1 and index 3 gives 4, and
            // putdata subtracts the one again.
            _objMCU.MASTER1.Function_code[1] = System.Convert.ToUInt16(comboBox34.SelectedIndex + 1);
            _objMCU.MASTER1.Function_code[2] = System.Convert.ToUInt16(comboBox35.SelectedIndex + 1);
            _objMCU.MASTER1.Function_code[3] = System.Convert.ToUInt16(comboBox36.SelectedIndex + 1);
            _objMCU.MASTER1.Function_code[4] = System.Convert.ToUInt16(comboBox37.SelectedIndex + 1);
            _objMCU.MASTER1.Function_code[5] = System.Convert.ToUInt16(comboBox38.SelectedIndex + 1);
            _objMCU.MASTER1.Function_code[6] = System.Convert.ToUInt16(comboBox39.SelectedIndex + 1);
            _objMCU.MASTER1.Function_code[7] = System.Convert.ToUInt16(comboBox40.SelectedIndex + 1);
            _objMCU.MASTER1.Function_code[8] = System.Convert.ToUInt16(comboBox41.SelectedIndex + 1);
            _objMCU.MASTER1.Function_code[9] = System.Convert.ToUInt16(comboBox42.SelectedIndex + 1);
            _objMCU.MASTER1.Function_code[10] = System.Convert.ToUInt16(comboBox43.SelectedIndex + 1);
            _objMCU.MASTER1.Function_code[11] = System.Convert.ToUInt16(comboBox44.SelectedIndex + 1);
            _objMCU.MASTER1.Function_code[12] = System.Convert.ToUInt16(comboBox45.SelectedIndex + 1);
            _objMCU.MASTER1.Function_code[13] = System.Convert.ToUInt16(comboBox46.SelectedIndex + 1);
            _objMCU.MASTER1.Function_code[14] = System.Convert.ToUInt16(comboBox47.SelectedIndex + 1);
            _objMCU.MASTER1.Function_code[15] = System.Convert.ToUInt16(comboBox48.SelectedIndex + 1);
        }


    }
}
