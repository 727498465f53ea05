/*
 * Fills a list box with the device's stored records, numbered from 1, and then one line per
 * operating record. It reloads from the device each time Read is pressed. ret carries the status
 * of the latest device call, and the first failure ends the reading and is listed last.
 */
using System.Drawing;
using System.Windows.Forms;

namespace MelroVo
{
    /// <summary>
    /// History page: the stored records (AlarmRecords gives the count, each is fetched by writing
    /// its number to History_Inquiry and reading RecordsStr), then the operating records.
    /// </summary>
    public class IDD_RECORDS : Form
    {
        public ListBox list = new ListBox();

        public RemoteMCU objMCU { get; set; }
        public MODBUSRESULT ret { get; set; }

        public IDD_RECORDS()
        {
            ClientSize = new Size(900, 600);
            list.Dock = DockStyle.Fill;
            list.HorizontalScrollbar = true;
            Button read = new Button { Text = "Read", Dock = DockStyle.Bottom, Height = 30 };
            // ReadData uses objMCU without a check, so objMCU must be assigned before the button
            // is pressed or the click throws.
            read.Click += delegate { ReadData(); };
            Controls.Add(list);
            Controls.Add(read);
        }

        public void ReadData()
        {
            list.Items.Clear();
            ret = objMCU.AlarmRecords.Read();
            // The ret test in the loop condition stops at the first failure. With RecordNum = 3
            // the page asks for records 1, 2 and 3; with 0 it asks for none.
            for (uint i = 1; ret == MODBUSRESULT.OK && i <= objMCU.AlarmRecords.RecordNum; i++)
            {
                objMCU.AlarmRecords.History_Inquiry = i;
                // The read of RecordsStr is skipped when this write fails, and the failed status
                // also ends the loop.
                ret = objMCU.AlarmRecords.WriteInquiry();
                if (ret == MODBUSRESULT.OK)
                {
                    ret = objMCU.RecordsStr.Read();
                }
                if (ret == MODBUSRESULT.OK)
                {
                    list.Items.Add(i + ": " + objMCU.RecordsStr.RecordStr);
                }
            }
            // Records already listed stay in the list when a later call fails, and the failure
            // line follows them.
            if (ret == MODBUSRESULT.OK)
            {
                ret = objMCU.OperatingRecords.Read();
            }
            if (ret == MODBUSRESULT.OK)
            {
                foreach (RemoteMCU.OperatingRecord r in objMCU.OperatingRecords.Record)
                {
                    list.Items.Add(r.ID + ": " + r.OperatingTime + ", " + r.OperatingToSet + ", " + r.OperatingTotal);
                }
            }
            else
            {
                list.Items.Add("Read failed: " + ret);
            }
        }
    }
}
