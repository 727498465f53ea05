/*
 * Lets the user view and edit a table of up to 40 event-to-action links held in the Event_Action
 * array of the ASSOCIATE member of a RemoteMCU, and moves that table to and from the device. Each
 * entry is a 16-bit word: the high byte codes the triggering event and the low byte codes the
 * action, so 0x0401 pairs DI0 trigger with Reboot. ReadData calls ASSOCIATE.Read, has loaddata
 * decode every non-zero entry into a two-column list row, and then zeroes the array. The user
 * edits rows with Add, Delete and Clear, and WriteData has putdata encode the rows back into the
 * array in list order, calls ASSOCIATE.Write and, if that returns zero, DEVICE_COF.Write_Save. The
 * objMCU property must be set before Read or Save is pressed, since both paths go through it.
 */
using System;
using System.Windows.Forms;

namespace MelroVo
{
    public partial class IDD_ASSOCIATE : Form
    {
        /// <summary>
        /// Builds the designer controls. The combo boxes get their first selection later, in the
        /// Load handler, not here.
        /// </summary>
        public IDD_ASSOCIATE()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Device object whose ASSOCIATE table and DEVICE_COF save call the form uses. It is not
        /// created in this form; the caller assigns it through objMCU, and if it is still null the
        /// NullReferenceException is caught and reported by ReadData or WriteData.
        /// </summary>
        private RemoteMCU _objMCU;
        /// <summary>
        /// Plain accessor over _objMCU. The methods below use the field and the property
        /// interchangeably, so both always hold the same object.
        /// </summary>
        public RemoteMCU objMCU
        {
            get { return _objMCU; }
            set { _objMCU = value; }
        }
        /// <summary>
        /// Result of the last device call. ReadData and WriteData compare it with the literal 0,
        /// which C# allows for any enum, and only the zero value counts as success.
        /// </summary>
        private MODBUSRESULT _ret;
        public MODBUSRESULT ret
        {
            get { return _ret; }
            set { _ret = value; }
        }
         
        /// <summary>
        /// Decodes the 40 words of Event_Action into list rows and appends them to whatever rows
        /// listView1 already holds; ReadData clears the list first. Zero entries are skipped and
        /// the rest are packed in array order, so entries 0x0401, 0, 0x0C05 give two rows: DI0
        /// trigger with Reboot, then DI0~7 recovery with DO0 close. Event text goes in the first
        /// column and action text in the second, the same order putdata reads them back in.
        /// </summary>
        public void loaddata()
        {
            int i;
            int j = 0;
            int previous = 0;
            // Action texts (str) and event texts (str2) of the kept entries, indexed by j. j never
            // exceeds 40, the loop bound, so these 40-slot arrays cannot overflow.
            string[] str = new string[40];
            string[] str2 = new string[40];

            // Reads indices 0 to 39 of Event_Action, so that array must hold at least 40 elements.
            for (i = 0; i < 40; i++)
            {
                // Only the low 16 bits are looked at. An entry is kept when either byte is
                // non-zero, so an event with action byte 0 is still listed, showing Action error
                // in its Action column.
                if ((_objMCU.ASSOCIATE.Event_Action[i] & 0xffff) > 0)
                {

                    // The low byte selects the action. Codes 1 to 16 follow the order of
                    // comboBox2's items, 1 for Reboot up to 16 for Siren; 17 and 18 have texts
                    // here and in putdata but no combo item.
                    switch (_objMCU.ASSOCIATE.Event_Action[i] & 0xff)
                    {
                        case 1:
                            str[j] = "Reboot";
                            break;
                        case 2:
                            str[j] = "All DO close";
                            break;
                        case 3:
                            str[j] = "All DO open";
                            break;
                        case 4:
                            str[j] = "DO0 open";
                            break;
                        case 5:
                            str[j] = "DO0 close";
                            break;
                        case 6:
                            str[j] = "DO1 open";
                            break;
                        case 7:
                            str[j] = "DO1 close";
                            break;
                        case 8:
                            str[j] = "DO2 open";
                            break;
                        case 9:
                            str[j] = "DO2 close";
                            break;
                        case 10:
                            str[j] = "DO3 open";
                            break;
                        case 11:
                            str[j] = "DO3 close";
                            break;
                        case 12:
                            str[j] = "Arm";
                            break;
                        case 13:
                            str[j] = "Disarm";
                            break;
                        case 14:
                            str[j] = "Cellular network online";
                            break;
                        case 15:
                            str[j] = "Open door";
                            break;
                        case 16:
                            str[j] = "Siren";
                            break;
                        case 17:
                            str[j] = "Video-interlock";
                            break;
                        case 18:
                            str[j] = "Switch on/off";
                            break;
                        // Action byte 0 or any value above 18 shows Action error, which putdata
                        // maps back to 0 on save.
                        default:
                            str[j] = "Action error";
                            break;
                    }
                    // The high byte selects the event; for 0x0401, 0x0401 & 0xff00 = 0x0400, which
                    // is DI0 trigger. putdata adds the same codes back, so each text here must
                    // match putdata's case label exactly for a row to survive a read, edit and
                    // save round trip.
                    switch (_objMCU.ASSOCIATE.Event_Action[i] & 0xff00)
                    {
                        case 0x0100:
                            str2[j] = "Arm";
                            break;
                        case 0x0200:
                            str2[j] = "Disarm";
                            break;
                        case 0x0300:
                            str2[j] = "DI0~7 trigger";
                            break;
                        case 0x0400:
                            str2[j] = "DI0 trigger";
                            break;
                        case 0x0500:
                            str2[j] = "DI1 trigger";
                            break;
                        case 0x0600:
                            str2[j] = "DI2 trigger";
                            break;
                        case 0x0700:
                            str2[j] = "DI3 trigger";
                            break;
                        case 0x0800:
                            str2[j] = "DI4 trigger";
                            break;
                        case 0x0900:
                            str2[j] = "DI5 trigger";
                            break;
                        case 0x0a00:
                            str2[j] = "DI6 trigger";
                            break;
                        case 0x0b00:
                            str2[j] = "DI7 trigger";
                            break;
                        case 0x0c00:
                            str2[j] = "DI0~7 recovery";
                            break;
                        case 0x0d00:
                            str2[j] = "DI0 recovery";
                            break;
                        case 0x0e00:
                            str2[j] = "DI1 recovery";
                            break;
                        case 0x0f00:
                            str2[j] = "DI2 recovery";
                            break;
                        case 0x1000:
                            str2[j] = "DI3 recovery";
                            break;
                        case 0x1100:
                            str2[j] = "DI4 recovery";
                            break;
                        case 0x1200:
                            str2[j] = "DI5 recovery";
                            break;
                        case 0x1300:
                            str2[j] = "DI6 recovery";
                            break;
                        case 0x1400:
                            str2[j] = "DI7 recovery";
                            break;
                        // 0x1500 and 0x1600 are the DI0 pulse alarms. The DI1 to DI3 pulse alarms
                        // use 0x4c00 to 0x4e00 and 0x5300 to 0x5500 further down.
                        case 0x1500:
                            str2[j] = "DI0 Alarm of Pulse interval";
                            break;
                        case 0x1600:
                            str2[j] = "DI0 Alarm of total number of pulses";
                            break;
                        case 0x1700:
                            str2[j] = "AI0~5 trigger";
                            break;
                        case 0x1800:
                            str2[j] = "AI0 trigger";
                            break;
                        case 0x1900:
                            str2[j] = "AI1 trigger";
                            break;
                        case 0x1a00:
                            str2[j] = "AI2 trigger";
                            break;
                        case 0x1b00:
                            str2[j] = "AI3 trigger";
                            break;
                        case 0x1c00:
                            str2[j] = "AI4 trigger";
                            break;
                        case 0x1d00:
                            str2[j] = "AI5 trigger";
                            break;
                        case 0x1e00:
                            str2[j] = "AI0~5 recovery";
                            break;
                        case 0x1f00:
                            str2[j] = "AI0 recovery";
                            break;
                        case 0x2000:
                            str2[j] = "AI1 recovery";
                            break;
                        case 0x2100:
                            str2[j] = "AI2 recovery";
                            break;
                        case 0x2200:
                            str2[j] = "AI3 recovery";
                            break;
                        case 0x2300:
                            str2[j] = "AI4 recovery";
                            break;
                        case 0x2400:
                            str2[j] = "AI5 recovery";
                            break;
                        case 0x2500:
                            str2[j] = "Temperature alarm";
                            break;
                        case 0x2600:
                            str2[j] = "Humidity alarm";
                            break;
                        case 0x2700:
                            str2[j] = "Temperature alarm restore";
                            break;
                        case 0x2800:
                            str2[j] = "Humidity alarm restore";
                            break;
                        case 0x2900:
                            str2[j] = "0~3 DO close";
                            break;
                        case 0x2a00:
                            str2[j] = "DO0 close";
                            break;
                        case 0x2b00:
                            str2[j] = "DO1 close";
                            break;
                        case 0x2c00:
                            str2[j] = "DO2 close";
                            break;
                        case 0x2d00:
                            str2[j] = "DO3 close";
                            break;
                        case 0x2e00:
                            str2[j] = "0~3 DO open";
                            break;
                        case 0x2f00:
                            str2[j] = "DO0 open";
                            break;
                        case 0x3000:
                            str2[j] = "DO1 open";
                            break;
                        case 0x3100:
                            str2[j] = "DO2 open";
                            break;
                        case 0x3200:
                            str2[j] = "DO3 open";
                            break;
                        case 0x3300:
                            str2[j] = "RS232 alarm of data";
                            break;
                        case 0x3400:
                            str2[j] = "RS485 alarm of data";
                            break;
                        case 0x3500:
                            str2[j] = "GSM signal low alarm";
                            break;
                        case 0x3600:
                            str2[j] = "Cellular network Connection failed";
                            break;
                        case 0x3700:
                            str2[j] = "RJ45 Connection failed";
                            break;
                        // The codes skip from 0x3700 to 0x3c00. Values with no case, such as
                        // 0x3800 to 0x3b00, 0x4f00 to 0x5200 or anything above 0x5500, fall to the
                        // default below.
                        case 0x3c00:
                            str2[j] = "AI0 High Alarm";
                            break;
                        case 0x3d00:
                            str2[j] = "AI0 Low Alarm";
                            break;
                        case 0x3e00:
                            str2[j] = "AI1 High Alarm";
                            break;
                        case 0x3f00:
                            str2[j] = "AI1 Low Alarm";
                            break;
                        case 0x4000:
                            str2[j] = "AI2 High Alarm";
                            break;
                        case 0x4100:
                            str2[j] = "AI2 Low Alarm";
                            break;
                        case 0x4200:
                            str2[j] = "AI3 High Alarm";
                            break;
                        case 0x4300:
                            str2[j] = "AI3 Low Alarm";
                            break;
                        case 0x4400:
                            str2[j] = "AI4 High Alarm";
                            break;
                        case 0x4500:
                            str2[j] = "AI4 Low Alarm";
                            break;
                        case 0x4600:
                            str2[j] = "AI5 High Alarm";
                            break;
                        case 0x4700:
                            str2[j] = "AI5 Low Alarm";
                            break;
                        case 0x4800:
                            str2[j] = "Temperature High Alarm";
                            break;
                        case 0x4900:
                            str2[j] = "Temperature Low Alarm";
                            break;
                        case 0x4a00:
                            str2[j] = "Humidity High Alarm";
                            break;
                        case 0x4b00:
                            str2[j] = "Humidity Low Alarm";
                            break;
                        case 0x4c00:
                            str2[j] = "DI1 Alarm of Pulse interval";
                            break;
                        case 0x4d00:
                            str2[j] = "DI2 Alarm of Pulse interval";
                            break;
                        case 0x4e00:
                            str2[j] = "DI3 Alarm of Pulse interval";
                            break;
                        case 0x5300:
                            str2[j] = "DI1 Alarm of total number of pulses";
                            break;
                        case 0x5400:
                            str2[j] = "DI2 Alarm of total number of pulses";
                            break;
                        case 0x5500:
                            str2[j] = "DI3 Alarm of total number of pulses";
                            break;
                        // An unknown event code gives an empty first column. putdata matches no
                        // case for an empty string, so saving that row keeps only its action byte.
                        default:
                            str2[j] = "";
                            break;
                    }
                    // j advances only for kept entries, which packs them with no gaps between
                    // rows.
                    j = j + 1;
                }
            }
            // Adds the j decoded rows in the order found. A table with gaps becomes a contiguous
            // list, and saving then writes it back starting at index 0.
            previous = 0;
            for (; previous < j; previous++)
            {
                // First column (SubItems[0]) is the event and the added subitem is the action,
                // matching the Event and Action column headers and the columns putdata reads.
                ListViewItem var = new ListViewItem(str2[previous]);
                var.SubItems.Add(str[previous]);
                
                listView1.Items.Add(var);
            }

        }
        /// <summary>
        /// Encodes the list rows back into Event_Action, row i into entry i, as action code plus
        /// event code. For example, event DI0 trigger with action Reboot gives 1 + 0x400 = 0x0401.
        /// Entries from index n on are not written; after a previous Read or Save they are zero
        /// because both clear the array, so deleted rows do not linger there. It is called only
        /// from WriteData, whose catch receives any exception thrown here.
        /// </summary>
        void putdata()
        {
            int i;
            // n is the row count. The list itself has no size limit; only the note in label4 tells
            // the user about 40.
            int n = this.listView1.Items.Count;
            // 40-slot copies of the two columns. With more than 40 rows, str2[40] throws
            // IndexOutOfRangeException in the first loop, before any entry is written, and
            // WriteData reports it as a data format error.
            string[] str = new string[40];
            string[] str2 = new string[40];
            i = 0;
            for (; i < n; i++)
            {
                str2[i] = this.listView1.Items[i].SubItems[0].Text;
                str[i] = this.listView1.Items[i].SubItems[1].Text;
            }
            i = 0;
            // Each entry is rebuilt from scratch: the action switch assigns the whole word, then
            // the event switch adds its high byte. Swapping the two switches would let the action
            // assignment wipe out the event code.
            for (; i < n; i++)
            {
                string text = str[i];
                // Action texts map to codes 1 to 18, the reverse of loaddata's first switch. The
                // assignment overwrites whatever value the slot held before.
                switch (text)
                {
                    case "Reboot":
                        _objMCU.ASSOCIATE.Event_Action[i] = 1;
                        break;
                    case "All DO close":
                        _objMCU.ASSOCIATE.Event_Action[i] = 2;
                        break;
                    case "All DO open":
                        _objMCU.ASSOCIATE.Event_Action[i] = 3;
                        break;
                    case "DO0 open":
                        _objMCU.ASSOCIATE.Event_Action[i] = 4;
                        break;
                    case "DO0 close":
                        _objMCU.ASSOCIATE.Event_Action[i] = 5;
                        break;
                    case "DO1 open":
                        _objMCU.ASSOCIATE.Event_Action[i] = 6;
                        break;
                    case "DO1 close":
                        _objMCU.ASSOCIATE.Event_Action[i] = 7;
                        break;
                    case "DO2 open":
                        _objMCU.ASSOCIATE.Event_Action[i] = 8;
                        break;
                    case "DO2 close":
                        _objMCU.ASSOCIATE.Event_Action[i] = 9;
                        break;
                    case "DO3 open":
                        _objMCU.ASSOCIATE.Event_Action[i] = 10;
                        break;
                    case "DO3 close":
                        _objMCU.ASSOCIATE.Event_Action[i] = 11;
                        break;
                    case "Arm":
                        _objMCU.ASSOCIATE.Event_Action[i] = 12;
                        break;
                    case "Disarm":
                        _objMCU.ASSOCIATE.Event_Action[i] = 13;
                        break;
                    case "Cellular network online":
                        _objMCU.ASSOCIATE.Event_Action[i] = 14;
                        break;
                    case "Open door":
                        _objMCU.ASSOCIATE.Event_Action[i] = 15;
                        break;
                    case "Siren":
                        _objMCU.ASSOCIATE.Event_Action[i] = 16;
                        break;
                    case "Video-interlock":
                        _objMCU.ASSOCIATE.Event_Action[i] = 17;
                        break;
                    case "Switch on/off":
                        _objMCU.ASSOCIATE.Event_Action[i] = 18;
                        break;
                    // Unknown action text, including the Action error text loaddata produces,
                    // stores 0 in the low byte.
                    default:
                        _objMCU.ASSOCIATE.Event_Action[i] = 0;
                        break;
                }


                // The event text adds the high byte. The action code is at most 18 and the largest
                // event code is 0x5500, so the sum never carries into the high byte or past 16
                // bits; the ushort cast stores it as a 16-bit value.
                switch (str2[i])
                {
                    case "Arm":
                        // Arm as an event is 0x100, while Arm as an action is 12. The two switches
                        // read different columns, so the same text maps to different codes.
                        _objMCU.ASSOCIATE.Event_Action[i] = (ushort)(_objMCU.ASSOCIATE.Event_Action[i] + 0x100);
                        break;
                    case "Disarm":
                        _objMCU.ASSOCIATE.Event_Action[i] = (ushort)(_objMCU.ASSOCIATE.Event_Action[i] + 0x200);
                        break;
                    case "DI0~7 trigger":
                        _objMCU.ASSOCIATE.Event_Action[i] = (ushort)(_objMCU.ASSOCIATE.Event_Action[i] + 0x300);
                        break;
                    case "DI0 trigger":
                        _objMCU.ASSOCIATE.Event_Action[i] = (ushort)(_objMCU.ASSOCIATE.Event_Action[i] + 0x400);
                        break;
                    case "DI1 trigger":
                        _objMCU.ASSOCIATE.Event_Action[i] = (ushort)(_objMCU.ASSOCIATE.Event_Action[i] + 0x500);
                        break;
                    case "DI2 trigger":
                        _objMCU.ASSOCIATE.Event_Action[i] = (ushort)(_objMCU.ASSOCIATE.Event_Action[i] + 0x600);
                        break;
                    case "DI3 trigger":
                        _objMCU.ASSOCIATE.Event_Action[i] = (ushort)(_objMCU.ASSOCIATE.Event_Action[i] + 0x700);
                        break;
                    case "DI4 trigger":
                        _objMCU.ASSOCIATE.Event_Action[i] = (ushort)(_objMCU.ASSOCIATE.Event_Action[i] + 0x800);
                        break;
                    case "DI5 trigger":
                        _objMCU.ASSOCIATE.Event_Action[i] = (ushort)(_objMCU.ASSOCIATE.Event_Action[i] + 0x900);
                        break;
                    case "DI6 trigger":
                        _objMCU.ASSOCIATE.Event_Action[i] = (ushort)(_objMCU.ASSOCIATE.Event_Action[i] + 0xa00);
                        break;
                    case "DI7 trigger":
                        _objMCU.ASSOCIATE.Event_Action[i] = (ushort)(_objMCU.ASSOCIATE.Event_Action[i] + 0xb00);
                        break;
                    case "DI0~7 recovery":
                        _objMCU.ASSOCIATE.Event_Action[i] = (ushort)(_objMCU.ASSOCIATE.Event_Action[i] + 0xc00);
                        break;
                    case "DI0 recovery":
                        _objMCU.ASSOCIATE.Event_Action[i] = (ushort)(_objMCU.ASSOCIATE.Event_Action[i] + 0xd00);
                        break;
                    case "DI1 recovery":
                        _objMCU.ASSOCIATE.Event_Action[i] = (ushort)(_objMCU.ASSOCIATE.Event_Action[i] + 0xe00);
                        break;
                    case "DI2 recovery":
                        _objMCU.ASSOCIATE.Event_Action[i] = (ushort)(_objMCU.ASSOCIATE.Event_Action[i] + 0xf00);
                        break;
                    case "DI3 recovery":
                        _objMCU.ASSOCIATE.Event_Action[i] = (ushort)(_objMCU.ASSOCIATE.Event_Action[i] + 0x1000);
                        break;
                    case "DI4 recovery":
                        _objMCU.ASSOCIATE.Event_Action[i] = (ushort)(_objMCU.ASSOCIATE.Event_Action[i] + 0x1100);
                        break;
                    case "DI5 recovery":
                        _objMCU.ASSOCIATE.Event_Action[i] = (ushort)(_objMCU.ASSOCIATE.Event_Action[i] + 0x1200);
                        break;
                    case "DI6 recovery":
                        _objMCU.ASSOCIATE.Event_Action[i] = (ushort)(_objMCU.ASSOCIATE.Event_Action[i] + 0x1300);
                        break;
                    case "DI7 recovery":
                        _objMCU.ASSOCIATE.Event_Action[i] = (ushort)(_objMCU.ASSOCIATE.Event_Action[i] + 0x1400);
                        break;
                    case "DI0 Alarm of Pulse interval":
                        _objMCU.ASSOCIATE.Event_Action[i] = (ushort)(_objMCU.ASSOCIATE.Event_Action[i] + 0x1500);
                        break;
                    case "DI0 Alarm of total number of pulses":
                        _objMCU.ASSOCIATE.Event_Action[i] = (ushort)(_objMCU.ASSOCIATE.Event_Action[i] + 0x1600);
                        break;
                    case "AI0~5 trigger":
                        _objMCU.ASSOCIATE.Event_Action[i] = (ushort)(_objMCU.ASSOCIATE.Event_Action[i] + 0x1700);
                        break;
                    case "AI0 trigger":
                        _objMCU.ASSOCIATE.Event_Action[i] = (ushort)(_objMCU.ASSOCIATE.Event_Action[i] + 0x1800);
                        break;
                    case "AI1 trigger":
                        _objMCU.ASSOCIATE.Event_Action[i] = (ushort)(_objMCU.ASSOCIATE.Event_Action[i] + 0x1900);
                        break;
                    case "AI2 trigger":
                        _objMCU.ASSOCIATE.Event_Action[i] = (ushort)(_objMCU.ASSOCIATE.Event_Action[i] + 0x1a00);
                        break;
                    case "AI3 trigger":
                        _objMCU.ASSOCIATE.Event_Action[i] = (ushort)(_objMCU.ASSOCIATE.Event_Action[i] + 0x1b00);
                        break;
                    case "AI4 trigger":
                        _objMCU.ASSOCIATE.Event_Action[i] = (ushort)(_objMCU.ASSOCIATE.Event_Action[i] + 0x1c00);
                        break;
                    case "AI5 trigger":
                        _objMCU.ASSOCIATE.Event_Action[i] = (ushort)(_objMCU.ASSOCIATE.Event_Action[i] + 0x1d00);
                        break;
                    case "AI0~5 recovery":
                        _objMCU.ASSOCIATE.Event_Action[i] = (ushort)(_objMCU.ASSOCIATE.Event_Action[i] + 0x1e00);
                        break;
                    case "AI0 recovery":
                        _objMCU.ASSOCIATE.Event_Action[i] = (ushort)(_objMCU.ASSOCIATE.Event_Action[i] + 0x1f00);
                        break;
                    case "AI1 recovery":
                        _objMCU.ASSOCIATE.Event_Action[i] = (ushort)(_objMCU.ASSOCIATE.Event_Action[i] + 0x2000);
                        break;
                    case "AI2 recovery":
                        _objMCU.ASSOCIATE.Event_Action[i] = (ushort)(_objMCU.ASSOCIATE.Event_Action[i] + 0x2100);
                        break;
                    case "AI3 recovery":
                        _objMCU.ASSOCIATE.Event_Action[i] = (ushort)(_objMCU.ASSOCIATE.Event_Action[i] + 0x2200);
                        break;
                    case "AI4 recovery":
                        _objMCU.ASSOCIATE.Event_Action[i] = (ushort)(_objMCU.ASSOCIATE.Event_Action[i] + 0x2300);
                        break;
                    case "AI5 recovery":
                        _objMCU.ASSOCIATE.Event_Action[i] = (ushort)(_objMCU.ASSOCIATE.Event_Action[i] + 0x2400);
                        break;
                    case "Temperature alarm":
                        _objMCU.ASSOCIATE.Event_Action[i] = (ushort)(_objMCU.ASSOCIATE.Event_Action[i] + 0x2500);
                        break;
                    case "Humidity alarm":
                        _objMCU.ASSOCIATE.Event_Action[i] = (ushort)(_objMCU.ASSOCIATE.Event_Action[i] + 0x2600);
                        break;
                    case "Temperature alarm restore":
                        _objMCU.ASSOCIATE.Event_Action[i] = (ushort)(_objMCU.ASSOCIATE.Event_Action[i] + 0x2700);
                        break;
                    case "Humidity alarm restore":
                        _objMCU.ASSOCIATE.Event_Action[i] = (ushort)(_objMCU.ASSOCIATE.Event_Action[i] + 0x2800);
                        break;
                    case "0~3 DO close":
                        _objMCU.ASSOCIATE.Event_Action[i] = (ushort)(_objMCU.ASSOCIATE.Event_Action[i] + 0x2900);
                        break;
                    case "DO0 close":
                        _objMCU.ASSOCIATE.Event_Action[i] = (ushort)(_objMCU.ASSOCIATE.Event_Action[i] + 0x2a00);
                        break;
                    case "DO1 close":
                        _objMCU.ASSOCIATE.Event_Action[i] = (ushort)(_objMCU.ASSOCIATE.Event_Action[i] + 0x2b00);
                        break;
                    case "DO2 close":
                        _objMCU.ASSOCIATE.Event_Action[i] = (ushort)(_objMCU.ASSOCIATE.Event_Action[i] + 0x2c00);
                        break;
                    case "DO3 close":
                        _objMCU.ASSOCIATE.Event_Action[i] = (ushort)(_objMCU.ASSOCIATE.Event_Action[i] + 0x2d00);
                        break;
                    case "0~3 DO open":
                        _objMCU.ASSOCIATE.Event_Action[i] = (ushort)(_objMCU.ASSOCIATE.Event_Action[i] + 0x2e00);
                        break;
                    case "DO0 open":
                        _objMCU.ASSOCIATE.Event_Action[i] = (ushort)(_objMCU.ASSOCIATE.Event_Action[i] + 0x2f00);
                        break;
                    case "DO1 open":
                        _objMCU.ASSOCIATE.Event_Action[i] = (ushort)(_objMCU.ASSOCIATE.Event_Action[i] + 0x3000);
                        break;
                    case "DO2 open":
                        _objMCU.ASSOCIATE.Event_Action[i] = (ushort)(_objMCU.ASSOCIATE.Event_Action[i] + 0x3100);
                        break;
                    case "DO3 open":
                        _objMCU.ASSOCIATE.Event_Action[i] = (ushort)(_objMCU.ASSOCIATE.Event_Action[i] + 0x3200);
                        break;
                    case "RS232 alarm of data":
                        _objMCU.ASSOCIATE.Event_Action[i] = (ushort)(_objMCU.ASSOCIATE.Event_Action[i] + 0x3300);
                        break;
                    case "RS485 alarm of data":
                        _objMCU.ASSOCIATE.Event_Action[i] = (ushort)(_objMCU.ASSOCIATE.Event_Action[i] + 0x3400);
                        break;
                    case "GSM signal low alarm":
                        _objMCU.ASSOCIATE.Event_Action[i] = (ushort)(_objMCU.ASSOCIATE.Event_Action[i] + 0x3500);
                        break;
                    case "Cellular network Connection failed":
                        _objMCU.ASSOCIATE.Event_Action[i] = (ushort)(_objMCU.ASSOCIATE.Event_Action[i] + 0x3600);
                        break;
                    case "RJ45 Connection failed":
                        _objMCU.ASSOCIATE.Event_Action[i] = (ushort)(_objMCU.ASSOCIATE.Event_Action[i] + 0x3700);
                        break;

                    // High and low alarm events start at 0x3c00, the same codes loaddata decodes
                    // for these texts.
                    case "AI0 High Alarm":
                        _objMCU.ASSOCIATE.Event_Action[i] = (ushort)(_objMCU.ASSOCIATE.Event_Action[i] + 0x3c00);
                        break;
                    case "AI0 Low Alarm":
                        _objMCU.ASSOCIATE.Event_Action[i] = (ushort)(_objMCU.ASSOCIATE.Event_Action[i] + 0x3d00);
                        break;
                    case "AI1 High Alarm":
                        _objMCU.ASSOCIATE.Event_Action[i] = (ushort)(_objMCU.ASSOCIATE.Event_Action[i] + 0x3e00);
                        break;
                    case "AI1 Low Alarm":
                        _objMCU.ASSOCIATE.Event_Action[i] = (ushort)(_objMCU.ASSOCIATE.Event_Action[i] + 0x3f00);
                        break;
                    case "AI2 High Alarm":
                        _objMCU.ASSOCIATE.Event_Action[i] = (ushort)(_objMCU.ASSOCIATE.Event_Action[i] + 0x4000);
                        break;
                    case "AI2 Low Alarm":
                        _objMCU.ASSOCIATE.Event_Action[i] = (ushort)(_objMCU.ASSOCIATE.Event_Action[i] + 0x4100);
                        break;
                    case "AI3 High Alarm":
                        _objMCU.ASSOCIATE.Event_Action[i] = (ushort)(_objMCU.ASSOCIATE.Event_Action[i] + 0x4200);
                        break;
                    case "AI3 Low Alarm":
                        _objMCU.ASSOCIATE.Event_Action[i] = (ushort)(_objMCU.ASSOCIATE.Event_Action[i] + 0x4300);
                        break;
                    case "AI4 High Alarm":
                        _objMCU.ASSOCIATE.Event_Action[i] = (ushort)(_objMCU.ASSOCIATE.Event_Action[i] + 0x4400);
                        break;
                    case "AI4 Low Alarm":
                        _objMCU.ASSOCIATE.Event_Action[i] = (ushort)(_objMCU.ASSOCIATE.Event_Action[i] + 0x4500);
                        break;
                    case "AI5 High Alarm":
                        _objMCU.ASSOCIATE.Event_Action[i] = (ushort)(_objMCU.ASSOCIATE.Event_Action[i] + 0x4600);
                        break;
                    case "AI5 Low Alarm":
                        _objMCU.ASSOCIATE.Event_Action[i] = (ushort)(_objMCU.ASSOCIATE.Event_Action[i] + 0x4700);
                        break;
                    case "Temperature High Alarm":
                        _objMCU.ASSOCIATE.Event_Action[i] = (ushort)(_objMCU.ASSOCIATE.Event_Action[i] + 0x4800);
                        break;
                    case "Temperature Low Alarm":
                        _objMCU.ASSOCIATE.Event_Action[i] = (ushort)(_objMCU.ASSOCIATE.Event_Action[i] + 0x4900);
                        break;
                    case "Humidity High Alarm":
                        _objMCU.ASSOCIATE.Event_Action[i] = (ushort)(_objMCU.ASSOCIATE.Event_Action[i] + 0x4a00);
                        break;
                    case "Humidity Low Alarm":
                        _objMCU.ASSOCIATE.Event_Action[i] = (ushort)(_objMCU.ASSOCIATE.Event_Action[i] + 0x4b00);
                        break;
                    case "DI1 Alarm of Pulse interval":
                        _objMCU.ASSOCIATE.Event_Action[i] = (ushort)(_objMCU.ASSOCIATE.Event_Action[i] + 0x4c00);
                        break;
                    case "DI2 Alarm of Pulse interval":
                        _objMCU.ASSOCIATE.Event_Action[i] = (ushort)(_objMCU.ASSOCIATE.Event_Action[i] + 0x4d00);
                        break;
                    case "DI3 Alarm of Pulse interval":
                        _objMCU.ASSOCIATE.Event_Action[i] = (ushort)(_objMCU.ASSOCIATE.Event_Action[i] + 0x4e00);
                        break;
                    case "DI1 Alarm of total number of pulses":
                        _objMCU.ASSOCIATE.Event_Action[i] = (ushort)(_objMCU.ASSOCIATE.Event_Action[i] + 0x5300);
                        break;
                    case "DI2 Alarm of total number of pulses":
                        _objMCU.ASSOCIATE.Event_Action[i] = (ushort)(_objMCU.ASSOCIATE.Event_Action[i] + 0x5400);
                        break;
                    case "DI3 Alarm of total number of pulses":
                        _objMCU.ASSOCIATE.Event_Action[i] = (ushort)(_objMCU.ASSOCIATE.Event_Action[i] + 0x5500);
                        break;
                    // Event text with no case leaves the word as the action code alone, with a
                    // zero high byte. If the action was also unknown, the entry is 0 and the next
                    // read skips it.
                    default:
                        _objMCU.ASSOCIATE.Event_Action[i] = _objMCU.ASSOCIATE.Event_Action[i];
                        break;
                }
            }
        }
        /// <summary>
        /// Reloads the list from the device. It clears the view, calls ASSOCIATE.Read, decodes the
        /// array on a zero result, and shows a non-modal success or failure message. Any exception
        /// inside, including one from a null objMCU, is caught and shown as a data format error
        /// instead of a read failure.
        /// </summary>
        public void ReadData()
        {
            bool ret2 = false;
            // Cleared before the read, so a failed read leaves the list empty rather than showing
            // old rows.
            listView1.Items.Clear();
            try
            {             
                // Set first so that if Read throws, _ret holds UnknownError rather than the result
                // of an earlier call.
                _ret = MODBUSRESULT.UnknownError;
                _ret = _objMCU.ASSOCIATE.Read();
                // Only a zero result counts as success; any other MODBUSRESULT leaves ret2 false
                // and the list empty.
                if (_ret == 0)
                {                    
                    loaddata();
                    // Zeroes the whole array once its rows are in the view. putdata later writes
                    // only as many entries as there are rows, so this keeps the unused slots at
                    // zero for the next save.
                    Array.Clear(_objMCU.ASSOCIATE.Event_Action, 0, _objMCU.ASSOCIATE.Event_Action.Length);
                    ret2 = true;
                }
                // frmShowMsg is opened with Show, not ShowDialog, so ReadData returns while the
                // message is still on screen.
                frmShowMsg frmShowMsg = new frmShowMsg();
                if (ret2)
                {
                    frmShowMsg.Msg = "Read success...";
                }
                else
                {
                    frmShowMsg.Msg = "Read failed...";
                }
                frmShowMsg.Show(this);
            }
            catch
            {
                // Every exception ends up here, so neither the success nor the failure message
                // appears for it.
                MessageBox.Show(this, "Data format error, please enter again ！\n", "Notice", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        /// <summary>
        /// Saves the list to the device after the user confirms. It encodes the rows with putdata,
        /// calls ASSOCIATE.Write and zeroes the array, and if the write returned zero it calls
        /// DEVICE_COF.Write_Save. Success is reported only when both calls return zero. Pressing
        /// Cancel does nothing and shows no message.
        /// </summary>
        public void WriteData()
        {
            bool ret2 = false;
            try
            {
                if (MessageBox.Show(this, "Save ?\n", "Notice", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.OK)
                {
                    // Runs before Write, since this is the only point where the edited rows reach
                    // Event_Action.
                    putdata();
                    // Set first so that a throwing Write leaves UnknownError in _ret.
                    _ret = MODBUSRESULT.UnknownError;
                    _ret = objMCU.ASSOCIATE.Write();
                    // Cleared whether or not Write succeeded, leaving the array at zero for the
                    // next putdata or read.
                    Array.Clear(_objMCU.ASSOCIATE.Event_Action, 0, _objMCU.ASSOCIATE.Event_Action.Length);
                    // ret and objMCU are the properties over _ret and _objMCU, so these read the
                    // same values the lines above set.
                    if (ret == 0)
                    {
                        // Write_Save runs only after a successful Write. Its result replaces the
                        // Write result in ret.
                        ret = objMCU.DEVICE_COF.Write_Save();
                        if (ret == 0)
                        {
                            ret2 = true;
                        }
                    }

                    // Shown after both calls; a failure in either one gives the same Save failed
                    // text.
                    frmShowMsg frmShowMsg = new frmShowMsg();
                    if (ret2)
                    {
                        frmShowMsg.Msg = "Save success...";
                    }
                    else
                    {
                        frmShowMsg.Msg = "Save failed...";
                    }
                    frmShowMsg.Show(this);
                }
            }
            catch
            {
                // Exceptions from putdata, such as those from more than 40 rows, or from either
                // device call end here without any save message.
                MessageBox.Show(this, "Data format error, please enter again ！\n", "Notice", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        private void textBox1_TextChanged(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Selects the first item of each list, Arm and Reboot, so Add never produces a row with
        /// empty text.
        /// </summary>
        private void IDD_ASSOCIATE_Load(object sender, System.EventArgs e)
        {
            comboBox1.SelectedIndex = 0;
            comboBox2.SelectedIndex = 0;
        }
        private void Read_Click(object sender, System.EventArgs e)
        {
            Button btn = (Button)sender;
            btn.Enabled = false;
            ReadData();
            btn.Enabled = true;
        }


        private void Write_Click(object sender, System.EventArgs e)
        {
            Button btn = (Button)sender;
            btn.Enabled = false;
            WriteData();
            btn.Enabled = true;
        }

        private void groupBox2_Enter(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Disables the clicked button while ReadData runs on the UI thread. ReadData catches every
        /// exception, so it always returns and the button is always re-enabled.
        /// </summary>
        private void Read_Click_1(object sender, System.EventArgs e)
        {
            Button btn = (Button)sender;
            btn.Enabled = false;
            ReadData();
            btn.Enabled = true;
        }

        /// <summary>
        /// Same pattern around WriteData, which also catches everything, so the Save button is
        /// re-enabled even after a failed save.
        /// </summary>
        private void Write_Click_1(object sender, System.EventArgs e)
        {
            Button btn = (Button)sender;
            btn.Enabled = false;
            WriteData();
            btn.Enabled = true;
        }

        /// <summary>
        /// Appends a row with the selected event and action. No duplicate or count check is made
        /// here; the 40-row limit only takes effect when putdata runs during Save.
        /// </summary>
        private void addbtn1_Click(object sender, System.EventArgs e)
        {
            ListViewItem item = new ListViewItem(comboBox1.Text);
            item.SubItems.Add(comboBox2.Text);
            listView1.Items.Add(item);           
        }

        /// <summary>
        /// Removes only the first selected row, or nothing when no row is selected. The device is
        /// not changed until Save.
        /// </summary>
        private void deletebtn1_Click(object sender, System.EventArgs e)
        {
            if (listView1.SelectedItems.Count > 0)
            {
                listView1.SelectedItems[0].Remove();
            }
            
        }

        /// <summary>
        /// Empties the view only. On a later Save, putdata writes no entries, so the array stays as
        /// it was, which is all zeros after a previous Read or Save.
        /// </summary>
        private void addbtn2_Click(object sender, System.EventArgs e)
        {
            listView1.Items.Clear();
        }

        private void listView1_SelectedIndexChanged(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Empty, so choosing an event does not limit the actions offered; any event can be paired
        /// with any action.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, System.EventArgs e)
        {

        }
    }
}
