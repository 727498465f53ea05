/*
 * Manages the pages of an RTU configuration window and a background polling loop. Selecting a leaf
 * in the tree view picks a loader by node name, and for two nodes also by the logged-in name. That
 * loader either focuses an existing tab with the same caption or embeds a new borderless child
 * form in a fresh tab. Each loader first calls ApplyCommSet, which builds a new RemoteMCU only
 * while the polling thread is stopped, then hands that objMCU to the form, and most loaders have
 * the form read its data. The worker and the UI thread coordinate through two shared fields:
 * thdStateCtrl holds the requested state and thdState the state the worker reports.
 */
namespace MelroVo
{
    using MODBUS;
    using System;
    using System.Drawing;
    using System.IO.Ports;
    using System.Resources;
    using System.Threading;
    using System.Windows.Forms;
    using MelroVo.Dialog;
    using MelroVo.Slave;

    public partial class frmRTU : Form
    {
        /// <summary>
        /// Replaces objMCU with a new RemoteMCU built from mdPortName and fixed settings, but only
        /// when the worker reports STOP; in RUN or SLEEP the existing instance is kept. Every
        /// loader calls this just before handing objMCU to its form. Forms opened while polling is
        /// active therefore share the current instance, while a form opened while stopped gets a
        /// fresh one; forms opened earlier keep the reference they were given.
        /// </summary>
        private void ApplyCommSet()
        {
            if (this.thdState == ThreadState.STOP)
            {
                this.objMCU = new RemoteMCU(1, this.mdPortName, 0x4b00, Parity.None, 0xbb8);
            }
        }

        /// <summary>
        /// Posts a request to the worker by writing thdStateCtrl, which the worker reads once per
        /// loop iteration. With IsWait the UI thread spins until thdState equals the requested
        /// state, so the caller must only wait for a state the worker will actually report, or the
        /// loop never ends. Event handlers can run re-entrantly during the wait because messages
        /// keep being pumped.
        /// </summary>
        private void thdQueryDataCtrl(ThreadState state, bool IsWait)
        {
            this.thdStateCtrl = state;
            if (IsWait)
            {
                while (this.thdState != state)
                {
                    // Pumping messages keeps the form painting and responsive during the wait,
                    // which can last up to one sleep interval plus one pass.
                    Application.DoEvents();
                }
            }
        }

        /// <summary>
        /// Thread body of the polling worker. InvTime must be a boxed int in milliseconds, since
        /// the cast unboxes it and any other boxed type throws InvalidCastException. Each iteration
        /// acts on the request in thdStateCtrl, publishes the state it is in through thdState, then
        /// sleeps, so a new request is noticed within one interval plus at most one pass.
        /// </summary>
        private void thdQueryDataFun(object InvTime)
        {
            int millisecondsTimeout = (int) InvTime;
            while (true)
            {
                // Copies the request once so that both comparisons below see the same value even
                // if the UI thread changes thdStateCtrl during the iteration.
                ThreadState thdStateCtrl = this.thdStateCtrl;
                if (thdStateCtrl == ThreadState.RUN)
                {
                    // thdState reads RUN only while one pass executes and returns to SLEEP right
                    // after, even while the request stays RUN; this is what lets WaitThdSleep
                    // return as soon as the current pass ends.
                    this.thdState = ThreadState.RUN;
                    this.thdQueryDataRun();
                    this.thdState = ThreadState.SLEEP;
                }
                else if (thdStateCtrl == ThreadState.SLEEP)
                {
                    // A SLEEP request runs no pass but keeps looping and sleeping, so the thread
                    // stays alive and resumes passes as soon as RUN is requested again.
                    this.thdState = ThreadState.SLEEP;
                }
                else
                {
                    // Any other request, such as STOP, leaves the loop; STOP is reported only
                    // after the loop exits, so a caller waiting for STOP returns once no further
                    // pass can start.
                    break;
                }
                // The interval applies after SLEEP iterations too: with an interval of 500 ms, a
                // RUN request posted just after a sleep began waits up to 500 ms before its first
                // pass.
                Thread.Sleep(millisecondsTimeout);
            }
            this.thdState = ThreadState.STOP;
        }

        /// <summary>
        /// Only mouse selections are handled, so selection changes made in code or by keyboard open
        /// no page. Only leaf nodes dispatch; a node with children does nothing here. The node's
        /// Name, not its text, chooses the loader, and a name not listed below, such as cnodes11,
        /// opens nothing.
        /// </summary>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Action == TreeViewAction.ByMouse)
            {
                // The caption is the node text plus trailing whitespace; every loader compares
                // trimmed, upper-cased captions, so clicking the same node again selects the tab
                // it already created instead of adding a duplicate.
                string str = e.Node.Text + "　　 ";
                if (e.Node.Nodes.Count == 0)
                {
                    string n = e.Node.Name;
                    if(n == "cnodes0")
                    {
                        this.loadRtuFrm1(str);
                    }
                    else if (n == "cnodes1")
                    {
                        this.loadRtuFrm2(str);
                    }
                    else if (n == "cnodes2")
                    {
                        this.loadRtuFrm3(str);
                    }
                    else if (n == "cnodes3")
                    {
                        this.loadRtuFrm4(str);
                    }
                    else if (n == "cnodes4")
                    {
                        this.loadRtuFrm5(str);
                    }
                    else if (n == "cnodes5")
                    {
                        this.loadRtuFrm6(str);
                    }
                    else if (n == "cnodes6")
                    {
                        this.loadRtuFrm7(str);
                    }
                    else if (n == "cnodes7")
                    {
                        this.loadRtuFrm8(str);
                    }
                    else if (n == "cnodes8")
                    {
                        // Seven exact, case-sensitive values of frmLogin.name get the S17X timer
                        // page; any other value, including null, gets the page from loadRtuFrm9.
                        // Both pages use the same node caption, so whichever opened first is the
                        // one reselected.
                        if ((frmLogin.name == "S175-RTU") || 
                            (frmLogin.name == "S173-RTU") ||
                            (frmLogin.name == "S174-RTU") ||
                            (frmLogin.name == "S373-RTU") ||
                            (frmLogin.name == "S374-RTU") ||
                            (frmLogin.name == "S375-RTU") ||
                            (frmLogin.name == "S372-RTU"))
                        {
                            this.LoadS17XFrm(str);
                        }
                        else
                        {
                            this.loadRtuFrm9(str);
                        }
                    }
                    else if (n == "cnodes9")
                    {
                        this.loadRtuFrm10(str);
                    }
                    else if (n == "cnodes10")
                    {
                        // The same seven-name test chooses between loadAssociate_S17X and
                        // loadRtuFrm11; the two lists are separate copies, so editing one leaves
                        // the other unchanged.
                        if ((frmLogin.name == "S175-RTU") ||
                            (frmLogin.name == "S173-RTU") ||
                            (frmLogin.name == "S174-RTU") ||
                            (frmLogin.name == "S373-RTU") ||
                            (frmLogin.name == "S374-RTU") ||
                            (frmLogin.name == "S375-RTU") ||
                            (frmLogin.name == "S372-RTU"))
                        {
                            this.loadAssociate_S17X(str);
                        }
                        else
                        {
                            this.loadRtuFrm11(str);
                        }
                    }
                    else if (n == "cnodes12")
                    {
                        this.loadRtuFrm13(str);
                    }
                    else if (n == "cnodes14")
                    {
                        this.loadRtuFrm15(str);
                    }
                    else if (n == "cnodes17")
                    {
                        this.loadRtuFrm18(str);
                    }
                    else if (n == "Slave mapping List")
                    {
                        this.LoadSlave(str);
                    }
                    else if (n == "Mapping Register")
                    {
                        this.LoadRegister(str);              
                    }
                    else if (n == "cnodes18")
                    {
                        this.LoadETHERNET(str);
                    }
                }
            }
        }

        /// <summary>
        /// Owner-draw handler for the tab strip. It draws the caption shifted 20 px right and 4 px
        /// down inside the tab, then a 15 by 15 box with a black X near the tab's right edge. The
        /// empty catch swallows any exception, such as one from an index outside TabPages, so a
        /// failed paint of one tab raises nothing to the caller.
        /// </summary>
        private void tabControl1_DrawItem(object sender, DrawItemEventArgs e)
        {
            try
            {
                Rectangle tabRect = this.tabControl1.GetTabRect(e.Index);
                // The caption always uses the form's Font and the system control-text color,
                // whether or not the tab is selected.
                e.Graphics.DrawString(this.tabControl1.TabPages[e.Index].Text, this.Font, SystemBrushes.ControlText, (float)(tabRect.X + 20), (float)(tabRect.Y + 4));
                // Each pen and brush sits in a using block so its GDI+ handle is released as soon
                // as the shape is drawn.
                using (Pen pen = new Pen(Color.White))
                {
                    // Moves the rectangle to the right edge. For a tab at (0, 0) with Width 100,
                    // Offset(82, 2) puts the corner at (82, 2), and resizing to 15 by 15 leaves
                    // the box ending 3 px before the tab's right edge.
                    tabRect.Offset((int)(tabRect.Width - 0x12), 2);
                    tabRect.Width = 15;
                    tabRect.Height = 15;
                    e.Graphics.DrawRectangle(pen, tabRect);
                }
                // The initial red is always overwritten by one of the two branches below.
                Color red = Color.Red;
                // Equality, not a flag test, chooses the fill: DrawItemState is a flags enum, so a
                // state that carries Selected together with another flag takes the white branch.
                if (e.State == DrawItemState.Selected)
                {
                    red = Color.YellowGreen;
                }
                else
                {
                    red = Color.White;
                }
                using (Brush brush2 = new SolidBrush(red))
                {
                    // The fill is drawn after the white outline and before the X, so the X lines
                    // end up on top of the colored box.
                    e.Graphics.FillRectangle(brush2, tabRect);
                }
                using (Pen pen2 = new Pen(Color.Black))
                {
                    // Both diagonals are inset 3 px from the box corners: with the box at (82, 2)
                    // they run from (85, 5) to (94, 14) and from (85, 14) to (94, 5).
                    Point point = new Point(tabRect.X + 3, tabRect.Y + 3);
                    Point point2 = new Point((tabRect.X + tabRect.Width) - 3, (tabRect.Y + tabRect.Height) - 3);
                    e.Graphics.DrawLine(pen2, point, point2);
                    Point point3 = new Point(tabRect.X + 3, (tabRect.Y + tabRect.Height) - 3);
                    Point point4 = new Point((tabRect.X + tabRect.Width) - 3, tabRect.Y + 3);
                    e.Graphics.DrawLine(pen2, point3, point4);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Brings the worker to SLEEP before the caller continues. If the worker reports STOP,
        /// nothing is posted, so a stopped worker stays stopped. If it already reports SLEEP, the
        /// request is posted without waiting, which stops further passes when the request was still
        /// RUN. Otherwise it is mid-pass, and the UI thread waits, pumping messages, until that
        /// pass ends.
        /// </summary>
        private void WaitThdSleep()
        {
            if (this.thdState != ThreadState.STOP)
            {
                if (this.thdState == ThreadState.SLEEP)
                {
                    this.thdQueryDataCtrl(ThreadState.SLEEP, false);
                }
                else
                {
                    this.thdQueryDataCtrl(ThreadState.SLEEP, true);
                }
            }
        }

        /// <summary>
        /// Called on the worker thread once per RUN iteration, so ret is written from that thread
        /// rather than the UI thread.
        /// </summary>
        private void thdQueryDataRun()
        {
            // A pass only records a failure (UnknownError) in ret; it sends nothing.
            this.ret = MODBUSRESULT.UnknownError;
        }

        /// <summary>
        /// Opens the page hosting IDD_TREETEST_FORM for the cnodes0 node, or selects its tab if one
        /// with the same caption exists. The search stops at the first tab whose trimmed,
        /// upper-cased text matches. The loaders below repeat this find-or-create sequence and
        /// differ in the form class, in whether ReadData runs, and in when it runs.
        /// </summary>
        private void loadRtuFrm1(string caption)
        {
            bool flag = false;
            foreach (TabPage page in this.tabControl1.TabPages)
            {
                if (page.Text.Trim().ToUpper() == caption.Trim().ToUpper())
                {
                    flag = true;
                    this.tabControl1.SelectedTab = page;
                    break;
                }
            }
            if (!flag)
            {
                // A new page and a new form instance are created only when no caption matched.
                TabPage page2 = new TabPage();
                page2.AutoScroll = true;
                page2.Text = caption;
                IDD_TREETEST_FORM idd_treetest_form = new IDD_TREETEST_FORM();
                idd_treetest_form.FormBorderStyle = FormBorderStyle.None;
                // TopLevel must be false before Parent is set, because WinForms refuses to add a
                // top-level form to a control and throws ArgumentException.
                idd_treetest_form.TopLevel = false;
                idd_treetest_form.Parent = page2;
                // ApplyCommSet runs first so the form receives the objMCU current at this moment;
                // a later replacement of the field does not reach this form.
                this.ApplyCommSet();
                idd_treetest_form.objMCU = this.objMCU;
                // ReadData runs before Show and before the page joins the tab control, so whatever
                // it does happens before the form or its tab is visible.
                idd_treetest_form.ReadData();
                idd_treetest_form.Show();
                this.tabControl1.TabPages.Add(page2);
                // Added pages always go to the end, so TabCount - 1 is the new page's index and
                // selecting it brings the page to the front.
                this.tabControl1.SelectedIndex = this.tabControl1.TabCount - 1;
            }
        }

        /// <summary>
        /// Find-or-create for the cnodes1 node, hosting IDD_TEL_COF with ReadData before Show.
        /// </summary>
        private void loadRtuFrm2(string caption)
        {
            bool flag = false;
            foreach (TabPage page in this.tabControl1.TabPages)
            {
                if (page.Text.Trim().ToUpper() == caption.Trim().ToUpper())
                {
                    flag = true;
                    this.tabControl1.SelectedTab = page;
                    break;
                }
            }
            if (!flag)
            {
                TabPage page2 = new TabPage();
                page2.AutoScroll = true;
                page2.Text = caption;
                IDD_TEL_COF idd_tel_cof = new IDD_TEL_COF();
                idd_tel_cof.FormBorderStyle = FormBorderStyle.None;
                idd_tel_cof.TopLevel = false;
                idd_tel_cof.Parent = page2;
                this.ApplyCommSet();
                idd_tel_cof.objMCU = this.objMCU;
                idd_tel_cof.ReadData();
                idd_tel_cof.Show();
                this.tabControl1.TabPages.Add(page2);
                this.tabControl1.SelectedIndex = this.tabControl1.TabCount - 1;
            }
        }

        /// <summary>
        /// Find-or-create for the cnodes2 node, hosting IDD_DOUT_COF in the same read-then-show
        /// order.
        /// </summary>
        private void loadRtuFrm3(string caption)
        {
            bool flag = false;
            foreach (TabPage page in this.tabControl1.TabPages)
            {
                if (page.Text.Trim().ToUpper() == caption.Trim().ToUpper())
                {
                    flag = true;
                    this.tabControl1.SelectedTab = page;
                    break;
                }
            }
            if (!flag)
            {
                TabPage page2 = new TabPage();
                page2.AutoScroll = true;
                page2.Text = caption;
                IDD_DOUT_COF idd_dout_cof = new IDD_DOUT_COF();
                idd_dout_cof.FormBorderStyle = FormBorderStyle.None;
                idd_dout_cof.TopLevel = false;
                idd_dout_cof.Parent = page2;
                this.ApplyCommSet();
                idd_dout_cof.objMCU = this.objMCU;
                idd_dout_cof.ReadData();
                idd_dout_cof.Show();
                this.tabControl1.TabPages.Add(page2);
                this.tabControl1.SelectedIndex = this.tabControl1.TabCount - 1;
            }
        }

        /// <summary>
        /// Find-or-create for the cnodes3 node, hosting IDD_CALLCTRL; the form gets objMCU and
        /// reads before it is shown.
        /// </summary>
        private void loadRtuFrm4(string caption)
        {
            bool flag = false;
            foreach (TabPage page in this.tabControl1.TabPages)
            {
                if (page.Text.Trim().ToUpper() == caption.Trim().ToUpper())
                {
                    flag = true;
                    this.tabControl1.SelectedTab = page;
                    break;
                }
            }
            if (!flag)
            {
                TabPage page2 = new TabPage();
                page2.AutoScroll = true;
                page2.Text = caption;
                IDD_CALLCTRL idd_callctrl = new IDD_CALLCTRL();
                idd_callctrl.FormBorderStyle = FormBorderStyle.None;
                idd_callctrl.TopLevel = false;
                idd_callctrl.Parent = page2;
                this.ApplyCommSet();
                idd_callctrl.objMCU = this.objMCU;
                idd_callctrl.ReadData();
                idd_callctrl.Show();
                this.tabControl1.TabPages.Add(page2);
                this.tabControl1.SelectedIndex = this.tabControl1.TabCount - 1;
            }
        }

        /// <summary>
        /// Find-or-create for the cnodes4 node, hosting IDD_DINTRIGGER with ReadData before Show.
        /// </summary>
        private void loadRtuFrm5(string caption)
        {
            bool flag = false;
            foreach (TabPage page in this.tabControl1.TabPages)
            {
                if (page.Text.Trim().ToUpper() == caption.Trim().ToUpper())
                {
                    flag = true;
                    this.tabControl1.SelectedTab = page;
                    break;
                }
            }
            if (!flag)
            {
                TabPage page2 = new TabPage();
                page2.AutoScroll = true;
                page2.Text = caption;
                IDD_DINTRIGGER iDD_DINTRIGGER = new IDD_DINTRIGGER();
                iDD_DINTRIGGER.FormBorderStyle = FormBorderStyle.None;
                iDD_DINTRIGGER.TopLevel = false;
                iDD_DINTRIGGER.Parent = page2;
                this.ApplyCommSet();
                iDD_DINTRIGGER.objMCU = this.objMCU;
                iDD_DINTRIGGER.ReadData();
                iDD_DINTRIGGER.Show();
                this.tabControl1.TabPages.Add(page2);
                this.tabControl1.SelectedIndex = this.tabControl1.TabCount - 1;
            }
        }

        /// <summary>
        /// Find-or-create for the cnodes5 node, hosting IDD_DIN_ALARM in the usual read-then-show
        /// order.
        /// </summary>
        private void loadRtuFrm6(string caption)
        {
            bool flag = false;
            foreach (TabPage page in this.tabControl1.TabPages)
            {
                if (page.Text.Trim().ToUpper() == caption.Trim().ToUpper())
                {
                    flag = true;
                    this.tabControl1.SelectedTab = page;
                    break;
                }
            }
            if (!flag)
            {
                TabPage page2 = new TabPage();
                page2.AutoScroll = true;
                page2.Text = caption;
                IDD_DIN_ALARM idd_din_alarm = new IDD_DIN_ALARM();
                idd_din_alarm.FormBorderStyle = FormBorderStyle.None;
                idd_din_alarm.TopLevel = false;
                idd_din_alarm.Parent = page2;
                this.ApplyCommSet();
                idd_din_alarm.objMCU = this.objMCU;
                idd_din_alarm.ReadData();
                idd_din_alarm.Show();
                this.tabControl1.TabPages.Add(page2);
                this.tabControl1.SelectedIndex = this.tabControl1.TabCount - 1;
            }
        }

        /// <summary>
        /// Find-or-create for the cnodes6 node, hosting IDD_AINTRIGGER with ReadData before Show.
        /// </summary>
        private void loadRtuFrm7(string caption)
        {
            bool flag = false;
            foreach (TabPage page in this.tabControl1.TabPages)
            {
                if (page.Text.Trim().ToUpper() == caption.Trim().ToUpper())
                {
                    flag = true;
                    this.tabControl1.SelectedTab = page;
                    break;
                }
            }
            if (!flag)
            {
                TabPage page2 = new TabPage();
                page2.AutoScroll = true;
                page2.Text = caption;
                IDD_AINTRIGGER idd_aintrigger = new IDD_AINTRIGGER();
                idd_aintrigger.FormBorderStyle = FormBorderStyle.None;
                idd_aintrigger.TopLevel = false;
                idd_aintrigger.Parent = page2;
                this.ApplyCommSet();
                idd_aintrigger.objMCU = this.objMCU;
                idd_aintrigger.ReadData();
                idd_aintrigger.Show();
                this.tabControl1.TabPages.Add(page2);
                this.tabControl1.SelectedIndex = this.tabControl1.TabCount - 1;
            }
        }

        /// <summary>
        /// Find-or-create for the cnodes7 node, hosting IDD_AIN_ALARM in the usual order.
        /// </summary>
        private void loadRtuFrm8(string caption)
        {
            bool flag = false;
            foreach (TabPage page in this.tabControl1.TabPages)
            {
                if (page.Text.Trim().ToUpper() == caption.Trim().ToUpper())
                {
                    flag = true;
                    this.tabControl1.SelectedTab = page;
                    break;
                }
            }
            if (!flag)
            {
                TabPage page2 = new TabPage();
                page2.AutoScroll = true;
                page2.Text = caption;
                IDD_AIN_ALARM idd_ain_alarm = new IDD_AIN_ALARM();
                idd_ain_alarm.FormBorderStyle = FormBorderStyle.None;
                idd_ain_alarm.TopLevel = false;
                idd_ain_alarm.Parent = page2;
                this.ApplyCommSet();
                idd_ain_alarm.objMCU = this.objMCU;
                idd_ain_alarm.ReadData();
                idd_ain_alarm.Show();
                this.tabControl1.TabPages.Add(page2);
                this.tabControl1.SelectedIndex = this.tabControl1.TabCount - 1;
            }
        }

        /// <summary>
        /// Generic cnodes8 page hosting IDD_CLK_TIMER, used for every login name outside the
        /// seven-name list.
        /// </summary>
        private void loadRtuFrm9(string caption)
        {
            bool flag = false;
            foreach (TabPage page in this.tabControl1.TabPages)
            {
                if (page.Text.Trim().ToUpper() == caption.Trim().ToUpper())
                {
                    flag = true;
                    this.tabControl1.SelectedTab = page;
                    break;
                }
            }
            if (!flag)
            {
                TabPage page2 = new TabPage();
                page2.AutoScroll = true;
                page2.Text = caption;
                IDD_CLK_TIMER idd_clk_timer = new IDD_CLK_TIMER();
                idd_clk_timer.FormBorderStyle = FormBorderStyle.None;
                idd_clk_timer.TopLevel = false;
                idd_clk_timer.Parent = page2;
                this.ApplyCommSet();
                idd_clk_timer.objMCU = this.objMCU;
                idd_clk_timer.ReadData();
                idd_clk_timer.Show();
                this.tabControl1.TabPages.Add(page2);
                this.tabControl1.SelectedIndex = this.tabControl1.TabCount - 1;
            }
        }

        /// <summary>
        /// Hosts IDD_ASSOCIATE_S17X for the seven listed login names. Unlike most loaders, ReadData
        /// runs last, after the page is added and selected, so the form is already on screen while
        /// it reads.
        /// </summary>
        private void loadAssociate_S17X(string caption)
        {
            bool flag = false;
            foreach (TabPage page in this.tabControl1.TabPages)
            {
                if (page.Text.Trim().ToUpper() == caption.Trim().ToUpper())
                {
                    flag = true;
                    this.tabControl1.SelectedTab = page;
                    break;
                }
            }
            if (!flag)
            {
                TabPage page2 = new TabPage();
                page2.AutoScroll = true;
                page2.Text = caption;
                IDD_ASSOCIATE_S17X idd_associate_s17x = new IDD_ASSOCIATE_S17X();
                idd_associate_s17x.FormBorderStyle = FormBorderStyle.None;
                idd_associate_s17x.TopLevel = false;
                idd_associate_s17x.Parent = page2;
                this.ApplyCommSet();
                idd_associate_s17x.objMCU = this.objMCU;
                idd_associate_s17x.Show();
                this.tabControl1.TabPages.Add(page2);
                this.tabControl1.SelectedIndex = this.tabControl1.TabCount - 1;
                idd_associate_s17x.ReadData();
            }
        }

        /// <summary>
        /// Find-or-create for the cnodes9 node, hosting IDD_SEC_TIMER with ReadData before Show.
        /// </summary>
        private void loadRtuFrm10(string caption)
        {
            bool flag = false;
            foreach (TabPage page in this.tabControl1.TabPages)
            {
                if (page.Text.Trim().ToUpper() == caption.Trim().ToUpper())
                {
                    flag = true;
                    this.tabControl1.SelectedTab = page;
                    break;
                }
            }
            if (!flag)
            {
                TabPage page2 = new TabPage();
                page2.AutoScroll = true;
                page2.Text = caption;
                IDD_SEC_TIMER idd_sec_timer = new IDD_SEC_TIMER();
                idd_sec_timer.FormBorderStyle = FormBorderStyle.None;
                idd_sec_timer.TopLevel = false;
                idd_sec_timer.Parent = page2;
                this.ApplyCommSet();
                idd_sec_timer.objMCU = this.objMCU;
                idd_sec_timer.ReadData();
                idd_sec_timer.Show();
                this.tabControl1.TabPages.Add(page2);
                this.tabControl1.SelectedIndex = this.tabControl1.TabCount - 1;
            }
        }

        /// <summary>
        /// Generic cnodes10 page hosting IDD_ASSOCIATE; like the S17X variant, it reads only after
        /// its tab is added and selected.
        /// </summary>
        private void loadRtuFrm11(string caption)
        {
            bool flag = false;
            foreach (TabPage page in this.tabControl1.TabPages)
            {
                if (page.Text.Trim().ToUpper() == caption.Trim().ToUpper())
                {
                    flag = true;
                    this.tabControl1.SelectedTab = page;
                    break;
                }
            }
            if (!flag)
            {
                TabPage page2 = new TabPage();
                page2.AutoScroll = true;
                page2.Text = caption;
                IDD_ASSOCIATE idd_associate = new IDD_ASSOCIATE();
                idd_associate.FormBorderStyle = FormBorderStyle.None;
                idd_associate.TopLevel = false;
                idd_associate.Parent = page2;
                this.ApplyCommSet();
                idd_associate.objMCU = this.objMCU;
                idd_associate.Show();
                this.tabControl1.TabPages.Add(page2);
                this.tabControl1.SelectedIndex = this.tabControl1.TabCount - 1;
                idd_associate.ReadData();
            }
        }

        /// <summary>
        /// Same find-or-create sequence hosting IDD_USER, with ReadData before Show.
        /// </summary>
        private void loadRtuFrm12(string caption)
        {
            bool flag = false;
            foreach (TabPage page in this.tabControl1.TabPages)
            {
                if (page.Text.Trim().ToUpper() == caption.Trim().ToUpper())
                {
                    flag = true;
                    this.tabControl1.SelectedTab = page;
                    break;
                }
            }
            if (!flag)
            {
                TabPage page2 = new TabPage();
                page2.AutoScroll = true;
                page2.Text = caption;
                IDD_USER idd_user = new IDD_USER();
                idd_user.FormBorderStyle = FormBorderStyle.None;
                idd_user.TopLevel = false;
                idd_user.Parent = page2;
                this.ApplyCommSet();
                idd_user.objMCU = this.objMCU;
                idd_user.ReadData();
                idd_user.Show();
                this.tabControl1.TabPages.Add(page2);
                this.tabControl1.SelectedIndex = this.tabControl1.TabCount - 1;
            }
        }

        /// <summary>
        /// Find-or-create for the cnodes12 node, hosting IDD_COM_COF in the usual read-then-show
        /// order.
        /// </summary>
        private void loadRtuFrm13(string caption)
        {
            bool flag = false;
            foreach (TabPage page in this.tabControl1.TabPages)
            {
                if (page.Text.Trim().ToUpper() == caption.Trim().ToUpper())
                {
                    flag = true;
                    this.tabControl1.SelectedTab = page;
                    break;
                }
            }
            if (!flag)
            {
                TabPage page2 = new TabPage();
                page2.AutoScroll = true;
                page2.Text = caption;
                IDD_COM_COF idd_com_cof = new IDD_COM_COF();
                idd_com_cof.FormBorderStyle = FormBorderStyle.None;
                idd_com_cof.TopLevel = false;
                idd_com_cof.Parent = page2;
                this.ApplyCommSet();
                idd_com_cof.objMCU = this.objMCU;
                idd_com_cof.ReadData();
                idd_com_cof.Show();
                this.tabControl1.TabPages.Add(page2);
                this.tabControl1.SelectedIndex = this.tabControl1.TabCount - 1;
            }
        }

        /// <summary>
        /// Hosts IDD_GPRS_COF_V30EN for the cnodes14 node; ReadData runs only after the tab is
        /// added and selected, as in the associate pages.
        /// </summary>
        private void loadRtuFrm15(string caption)
        {
            bool flag = false;
            foreach (TabPage page in this.tabControl1.TabPages)
            {
                if (page.Text.Trim().ToUpper() == caption.Trim().ToUpper())
                {
                    flag = true;
                    this.tabControl1.SelectedTab = page;
                    break;
                }
            }
            if (!flag)
            {
                TabPage page2 = new TabPage();
                page2.AutoScroll = true;
                page2.Text = caption;
                IDD_GPRS_COF_V30EN idd_gprs_cof = new IDD_GPRS_COF_V30EN();
                idd_gprs_cof.FormBorderStyle = FormBorderStyle.None;
                idd_gprs_cof.TopLevel = false;
                idd_gprs_cof.Parent = page2;
                this.ApplyCommSet();
                idd_gprs_cof.objMCU = this.objMCU;
                idd_gprs_cof.Show();
                this.tabControl1.TabPages.Add(page2);
                this.tabControl1.SelectedIndex = this.tabControl1.TabCount - 1;
                idd_gprs_cof.ReadData();
            }
        }

        /// <summary>
        /// Hosts IDD_NETCONFIG and fills its MainConnect and AideConnect lists according to
        /// frmLogin.name before ReadData runs, so ReadData finds both lists populated and a default
        /// already selected.
        /// </summary>
        private void loadRtuFrm16(string caption)
        {
            bool flag = false;
            foreach (TabPage page in this.tabControl1.TabPages)
            {
                if (page.Text.Trim().ToUpper() == caption.Trim().ToUpper())
                {
                    flag = true;
                    this.tabControl1.SelectedTab = page;
                    break;
                }
            }
            if (!flag)
            {
                TabPage page2 = new TabPage();
                page2.AutoScroll = true;
                page2.Text = caption;
                IDD_NETCONFIG idd_netconfig = new IDD_NETCONFIG();
                idd_netconfig.FormBorderStyle = FormBorderStyle.None;
                idd_netconfig.TopLevel = false;
                idd_netconfig.Parent = page2;
                this.ApplyCommSet();

                // S272-RTU and S273-RTU get three choices with index 1, Cellular network,
                // preselected. S275-RTU, any other name and a null name get four choices starting
                // with RJ45, with index 0 preselected.
                string name = frmLogin.name;
                if (name != null)
                {
                    if (!(name == "S272-RTU"))
                    {
                        if (name == "S273-RTU")
                        {
                            // Clearing first replaces any items the list already held, so only the
                            // choices added here remain.
                            idd_netconfig.MainConnect.Items.Clear();
                            idd_netconfig.MainConnect.Items.Add("3G");
                            idd_netconfig.MainConnect.Items.Add("Cellular network");
                            idd_netconfig.MainConnect.Items.Add("Disable");
                            idd_netconfig.MainConnect.SelectedIndex = 1;
                        }
                        else if (name == "S275-RTU")
                        {
                            idd_netconfig.MainConnect.Items.Clear();
                            idd_netconfig.MainConnect.Items.Add("RJ45");
                            idd_netconfig.MainConnect.Items.Add("3G");
                            idd_netconfig.MainConnect.Items.Add("Cellular network");
                            idd_netconfig.MainConnect.Items.Add("Disable");
                            idd_netconfig.MainConnect.SelectedIndex = 0;
                        }
                        else
                        {
                            idd_netconfig.MainConnect.Items.Clear();
                            idd_netconfig.MainConnect.Items.Add("RJ45");
                            idd_netconfig.MainConnect.Items.Add("3G");
                            idd_netconfig.MainConnect.Items.Add("Cellular network");
                            idd_netconfig.MainConnect.Items.Add("Disable");
                            idd_netconfig.MainConnect.SelectedIndex = 0;
                        }
                    }
                    else
                    {
                        idd_netconfig.MainConnect.Items.Clear();
                        idd_netconfig.MainConnect.Items.Add("3G");
                        idd_netconfig.MainConnect.Items.Add("Cellular network");
                        idd_netconfig.MainConnect.Items.Add("Disable");
                        idd_netconfig.MainConnect.SelectedIndex = 1;
                    }
                    
                }
                else
                {
                    idd_netconfig.MainConnect.Items.Clear();
                    idd_netconfig.MainConnect.Items.Add("RJ45");
                    idd_netconfig.MainConnect.Items.Add("3G");
                    idd_netconfig.MainConnect.Items.Add("Cellular network");
                    idd_netconfig.MainConnect.Items.Add("Disable");
                    idd_netconfig.MainConnect.SelectedIndex = 0;
                }
                // The same name-to-list rule is applied again to AideConnect, giving it the same
                // items and default as MainConnect.
                string str2 = frmLogin.name;
                if (str2 != null)
                {
                    if (!(str2 == "S272-RTU"))
                    {
                        if (str2 == "S273-RTU")
                        {
                            idd_netconfig.AideConnect.Items.Clear();
                            idd_netconfig.AideConnect.Items.Add("3G");
                            idd_netconfig.AideConnect.Items.Add("Cellular network");
                            idd_netconfig.AideConnect.Items.Add("Disable");
                            idd_netconfig.AideConnect.SelectedIndex = 1;
                        }
                        else if (str2 == "S275-RTU")
                        {
                            idd_netconfig.AideConnect.Items.Clear();
                            idd_netconfig.AideConnect.Items.Add("RJ45");
                            idd_netconfig.AideConnect.Items.Add("3G");
                            idd_netconfig.AideConnect.Items.Add("Cellular network");
                            idd_netconfig.AideConnect.Items.Add("Disable");
                            idd_netconfig.AideConnect.SelectedIndex = 0;
                        }
                        else
                        {
                            idd_netconfig.AideConnect.Items.Clear();
                            idd_netconfig.AideConnect.Items.Add("RJ45");
                            idd_netconfig.AideConnect.Items.Add("3G");
                            idd_netconfig.AideConnect.Items.Add("Cellular network");
                            idd_netconfig.AideConnect.Items.Add("Disable");
                            idd_netconfig.AideConnect.SelectedIndex = 0;
                        }
                    }
                    else
                    {
                        idd_netconfig.AideConnect.Items.Clear();
                        idd_netconfig.AideConnect.Items.Add("3G");
                        idd_netconfig.AideConnect.Items.Add("Cellular network");
                        idd_netconfig.AideConnect.Items.Add("Disable");
                        idd_netconfig.AideConnect.SelectedIndex = 1;
                    }
                   
                }
                else
                {
                    idd_netconfig.AideConnect.Items.Clear();
                    idd_netconfig.AideConnect.Items.Add("RJ45");
                    idd_netconfig.AideConnect.Items.Add("3G");
                    idd_netconfig.AideConnect.Items.Add("Cellular network");
                    idd_netconfig.AideConnect.Items.Add("Disable");
                    idd_netconfig.AideConnect.SelectedIndex = 0;
                }
                // objMCU is assigned only after both lists are filled, followed by the usual
                // ReadData, Show and tab selection.
                idd_netconfig.objMCU = this.objMCU;
                idd_netconfig.ReadData();
                idd_netconfig.Show();
                this.tabControl1.TabPages.Add(page2);
                this.tabControl1.SelectedIndex = this.tabControl1.TabCount - 1;
            }
        }

        /// <summary>
        /// Hosts IDD_COM_DEBUG. Unlike the others, it hands no objMCU to the form and calls no
        /// ReadData, although ApplyCommSet still runs and may replace the window's objMCU.
        /// </summary>
        private void loadRtuFrm17(string caption)
        {
            bool flag = false;
            foreach (TabPage page in this.tabControl1.TabPages)
            {
                if (page.Text.Trim().ToUpper() == caption.Trim().ToUpper())
                {
                    flag = true;
                    this.tabControl1.SelectedTab = page;
                    break;
                }
            }
            if (!flag)
            {
                TabPage page2 = new TabPage();
                page2.AutoScroll = true;
                page2.Text = caption;
                IDD_COM_DEBUG idd_com_debug = new IDD_COM_DEBUG();
                idd_com_debug.FormBorderStyle = FormBorderStyle.None;
                idd_com_debug.TopLevel = false;
                idd_com_debug.Parent = page2;
                this.ApplyCommSet();
                idd_com_debug.Show();
                this.tabControl1.TabPages.Add(page2);
                this.tabControl1.SelectedIndex = this.tabControl1.TabCount - 1;
            }
        }

        /// <summary>
        /// Find-or-create for the cnodes17 node, hosting IDD_RECORDS with ReadData before Show.
        /// </summary>
        private void loadRtuFrm18(string caption)
        {
            bool flag = false;
            foreach (TabPage page in this.tabControl1.TabPages)
            {
                if (page.Text.Trim().ToUpper() == caption.Trim().ToUpper())
                {
                    flag = true;
                    this.tabControl1.SelectedTab = page;
                    break;
                }
            }
            if (!flag)
            {
                TabPage page2 = new TabPage();
                page2.AutoScroll = true;
                page2.Text = caption;
                IDD_RECORDS idd_records = new IDD_RECORDS();
                idd_records.FormBorderStyle = FormBorderStyle.None;
                idd_records.TopLevel = false;
                idd_records.Parent = page2;
                this.ApplyCommSet();
                idd_records.objMCU = this.objMCU;
                idd_records.ReadData();
                idd_records.Show();
                this.tabControl1.TabPages.Add(page2);
                this.tabControl1.SelectedIndex = this.tabControl1.TabCount - 1;
            }
        }

        /// <summary>
        /// cnodes8 page for the seven listed login names, hosting IDD_CLK_TIMER_S17X in place of
        /// IDD_CLK_TIMER with the usual read-then-show order.
        /// </summary>
        private void LoadS17XFrm(string caption)
        {
            bool flag = false;
            foreach (TabPage page in this.tabControl1.TabPages)
            {
                if (page.Text.Trim().ToUpper() == caption.Trim().ToUpper())
                {
                    flag = true;
                    this.tabControl1.SelectedTab = page;
                    break;
                }
            }
            if (!flag)
            {
                TabPage page2 = new TabPage();
                page2.AutoScroll = true;
                page2.Text = caption;
                IDD_CLK_TIMER_S17X idd_clk_timer_s17x = new IDD_CLK_TIMER_S17X();
                idd_clk_timer_s17x.FormBorderStyle = FormBorderStyle.None;
                idd_clk_timer_s17x.TopLevel = false;
                idd_clk_timer_s17x.Parent = page2;
                this.ApplyCommSet();
                idd_clk_timer_s17x.objMCU = this.objMCU;
                idd_clk_timer_s17x.ReadData();
                idd_clk_timer_s17x.Show();
                this.tabControl1.TabPages.Add(page2);
                this.tabControl1.SelectedIndex = this.tabControl1.TabCount - 1;
            }
        }

        /// <summary>
        /// Embeds the single shared frmLogin.m_slave form instead of creating one, so each new page
        /// built here receives that same instance along with whatever state it holds. Dock Fill
        /// makes it follow the page size, and no ReadData is called.
        /// </summary>
        private void LoadSlave(string caption)
        {
            bool flag = false;
            foreach (TabPage page in this.tabControl1.TabPages)
            {
                if (page.Text.Trim().ToUpper() == caption.Trim().ToUpper())
                {
                    flag = true;
                    this.tabControl1.SelectedTab = page;
                    break;
                }
            }
            if (!flag)
            {
                TabPage page2 = new TabPage();
                page2.AutoScroll = true;
                page2.Text = caption;
                // Reassigning Parent moves the shared form onto the new page, taking it off any
                // control it was on before.
                frmLogin.m_slave.FormBorderStyle = FormBorderStyle.None;
                frmLogin.m_slave.TopLevel = false;
                frmLogin.m_slave.Parent = page2;
                frmLogin.m_slave.Dock = DockStyle.Fill;
                this.ApplyCommSet();
                frmLogin.m_slave.objMCU = this.objMCU;
                frmLogin.m_slave.Show();
                this.tabControl1.TabPages.Add(page2);
                this.tabControl1.SelectedIndex = this.tabControl1.TabCount - 1;
            }
        }

        /// <summary>
        /// Creates a new IDD_REGISTER from the MelroVo.Slave namespace whenever its tab is missing.
        /// It is docked to fill the page, given objMCU and shown without ReadData.
        /// </summary>
        private void LoadRegister(string caption)
        {
            bool flag = false;
            foreach (TabPage page in this.tabControl1.TabPages)
            {
                if (page.Text.Trim().ToUpper() == caption.Trim().ToUpper())
                {
                    flag = true;
                    this.tabControl1.SelectedTab = page;
                    break;
                }
            }
            if (!flag)
            {
                TabPage page2 = new TabPage();
                page2.AutoScroll = true;
                page2.Text = caption;
                MelroVo.Slave.IDD_REGISTER iDD_REGISTER = new MelroVo.Slave.IDD_REGISTER();
                iDD_REGISTER.FormBorderStyle = FormBorderStyle.None;
                iDD_REGISTER.TopLevel = false;
                iDD_REGISTER.Parent = page2;
                iDD_REGISTER.Dock = DockStyle.Fill;
                this.ApplyCommSet();
                iDD_REGISTER.objMCU = this.objMCU;
                iDD_REGISTER.Show();
                this.tabControl1.TabPages.Add(page2);
                this.tabControl1.SelectedIndex = this.tabControl1.TabCount - 1;
            }
        }

        /// <summary>
        /// Hosts IDD_ETHERNET_COF from the MelroVo.Dialog namespace for the cnodes18 node. It is
        /// docked to fill the page and calls ReadData before Show, like most loaders.
        /// </summary>
        private void LoadETHERNET(string caption)
        {
            bool flag = false;
            foreach (TabPage page in this.tabControl1.TabPages)
            {
                if (page.Text.Trim().ToUpper() == caption.Trim().ToUpper())
                {
                    flag = true;
                    this.tabControl1.SelectedTab = page;
                    break;
                }
            }
            if (!flag)
            {
                TabPage page2 = new TabPage();
                page2.AutoScroll = true;
                page2.Text = caption;
                MelroVo.Dialog.IDD_ETHERNET_COF iDD_ETHERNET_COF = new MelroVo.Dialog.IDD_ETHERNET_COF();
                iDD_ETHERNET_COF.FormBorderStyle = FormBorderStyle.None;
                iDD_ETHERNET_COF.TopLevel = false;
                iDD_ETHERNET_COF.Parent = page2;
                iDD_ETHERNET_COF.Dock = DockStyle.Fill;
                this.ApplyCommSet();
                iDD_ETHERNET_COF.objMCU = this.objMCU;
                iDD_ETHERNET_COF.ReadData();
                iDD_ETHERNET_COF.Show();
                this.tabControl1.TabPages.Add(page2);
                this.tabControl1.SelectedIndex = this.tabControl1.TabCount - 1;
            }
        }
    }
}
