/*
 * Handles the RTU form's menu commands and keeps the tree view in step with the tab control.
 * Export asks for a file path and writes the rows from PrepareCSVData as CSV. Write and Initialize
 * each ask the user to confirm, call ApplyCommSet, send one device command through objMCU, and
 * show the outcome in a frmShowMsg window. Both device commands store their result in the shared
 * ret field. Selecting a tab clears every tree node's image index, then marks, expands and selects
 * the node whose trimmed text equals the tab's title.
 */
using System;
using System.Windows.Forms;
using MODBUS;
using System.IO.Ports;
namespace MelroVo
{
    public partial class frmRTU : System.Windows.Forms.Form
    {
        private void exportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Any exception from preparing the data or writing the file lands here and only shows
            // the warning; a cancelled dialog writes nothing.
            try
            {
                if (SaveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    string path = SaveFileDialog1.FileName;

                    CSVUtil.WriteCSV(path, PrepareCSVData());
                    MessageBox.Show("CSV file " + path + " saved", "Information");
                }


            }
            catch
            {
                MessageBox.Show(this, "Export configuration information fails, check the device connection is normal!\n", "Notice", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void WriteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool isTrue =true;
            try
            {

                // ApplyCommSet runs before the write so the command goes out with the
                // communication settings now on the form; an exception from it or from the write
                // is reported by the catch below.
                if (MessageBox.Show(this, "Save settings to RTU?\n", "Notice", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                {

                    this.ApplyCommSet();
                    // If Write_Save throws, ret keeps this value rather than the result of an
                    // earlier command.
                    ret = MODBUSRESULT.UnknownError;
                    ret=objMCU.DEVICE_COF.Write_Save();
                    // Any result other than OK, not only an error code, is reported as a failed
                    // save.
                    if (ret != MODBUSRESULT.OK)
                    {
                        isTrue = false;
                    }
                    frmShowMsg _frmShowMsg = new frmShowMsg();
                    if (isTrue)
                    {
                        _frmShowMsg.Msg = "Save success...";
                    }
                    else
                    {
                        _frmShowMsg.Msg = "Save failed...";
                    }
                    // The message window does not block, and this form owns it.
                    _frmShowMsg.Show(this);
                }
            }
            catch 
            {
                MessageBox.Show(this, "Data format error, please enter again!\n", "Notice", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void initToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool isTrue = true;
            try
            {
                if (MessageBox.Show(this, "Caution: Initialize all parameters? Click “yes”, RTU will recovery to default settings\n", "Notice", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                {
                    this.ApplyCommSet();
                    ret = MODBUSRESULT.UnknownError;

                    // Follows the same steps as saving: ApplyCommSet, then one command, and any
                    // result other than OK is reported as a failure.
                    ret = objMCU.DEVICE_COF.WriteInitialization();
                    if (ret != MODBUSRESULT.OK)
                    {
                        isTrue = false;
                    }
                    frmShowMsg _frmShowMsg = new frmShowMsg();
                    if (isTrue)
                    {
                        _frmShowMsg.Msg = "Initialization success...";
                    }
                    else
                    {
                        _frmShowMsg.Msg = "Initialization failed...";
                    }
                    _frmShowMsg.Show(this);
                }
            }
            catch 
            {
                MessageBox.Show(this, "Data format error, please enter again!\n", "Notice", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void 帮助ToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void tabControl1_TabIndexChanged(object sender, EventArgs e)
        {

        }

 
        /// <summary>
        /// Searches depth-first by trimmed text; a match is expanded, given image index 1 and
        /// selected. The return ends only the scan of the current collection, so an enclosing call
        /// keeps checking its remaining siblings.
        /// </summary>
        private void PrintTreeViewNode(TreeNodeCollection node, String name)
        {
            String targetName;
            String nodeName;

            foreach (TreeNode n in node)
            {


                nodeName = n.Text.Trim();
                targetName = name.Trim();

                if (nodeName == targetName)
                {
                    n.ExpandAll();
                    n.ImageIndex = 1;
                    this.treeView1.SelectedNode = n;//定位当前选中的节点
                    return;
                }

                PrintTreeViewNode(n.Nodes, name);
            }
        }
        /// <summary>
        /// 改变节点文件索引,重置
        /// </summary>
        /// <param name="node"></param>
        private void ReSetImageIndex(TreeNodeCollection node)
        {

            // Sets image index 0 on every node at every depth, which clears the marks that
            // PrintTreeViewNode leaves.
            foreach (TreeNode n in node)
            {
                n.ImageIndex = 0;
                ReSetImageIndex(n.Nodes);
            }
        }
        private void tabControl1_Selected(object sender, TabControlEventArgs e)
        {
            // The reset runs first so that only the node for the newly selected tab keeps image
            // index 1.
            this.ReSetImageIndex(this.treeView1.Nodes);
            this.PrintTreeViewNode(this.treeView1.Nodes, e.TabPage.Text);
        }

        private void statusStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }





    }
}
