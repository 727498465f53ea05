/*
 * Main configurator window for a cellular RTU. It has a status bar with the serial port and device
 * type, a menu for importing, exporting, factory reset and help, and a split view with a
 * navigation tree on the left and owner-drawn tabs on the right. The constructor stores the port
 * and version and opens the first page. frmRTU_Load then reads the device's UserInfo through
 * objMCU and builds the tree from one of six pairs of parallel name and caption arrays, chosen by
 * frmLogin.name; the offline view set by fsD.stype gets no tree. All tree loaders share the field
 * b, the index of the root that receives children. Closing stops the query thread when connected
 * and ends the whole application.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.Diagnostics;
using MelroVo.Properties;

namespace MelroVo
{
    public partial class frmRTU : Form
    {
        /// <summary>
        /// Pixel size of the close mark drawn on each tab; the owner-draw and mouse-down handlers
        /// rely on the same value.
        /// </summary>
        const int CLOSE_SIZE = 15;
        /// <summary>
        /// Two full-width spaces then one ASCII space; the constructor appends it to the first page
        /// key, so changing it changes that key.
        /// </summary>
        const string Space = "　　 ";

        /// <summary>
        /// Container for components that need disposal; InitializeComponent creates both image
        /// lists inside it, and Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ImageList imageList2;
        private System.Windows.Forms.StatusStrip statusStrip1;
        internal System.Windows.Forms.ToolStripStatusLabel tssCom;
        public System.Windows.Forms.ToolStripProgressBar ToolStripProgressBar1;
        internal System.Windows.Forms.ToolStripStatusLabel ToolStripStatusLabel2;
        internal System.Windows.Forms.ToolStripStatusLabel ToolStripStatusLabel3;
        internal System.Windows.Forms.ToolStripStatusLabel ToolStripStatusLabel4;
        internal System.Windows.Forms.ToolStripStatusLabel tssVersion;
        internal System.Windows.Forms.SaveFileDialog SaveFileDialog1;
        internal System.Windows.Forms.OpenFileDialog OpenFileDialog1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem loadToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem initToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 帮助ToolStripMenuItem;
        private System.Windows.Forms.SplitContainer splitContainer1;
        public System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.TabControl tabControl1;

        public static string mdPortName_1;
        public static string mdVersion_1;
        private string mdPortName;
        private string mdVersion;
        /// <summary>
        /// Device link dereferenced by frmRTU_Load whenever fsD.stype is false, so it must be
        /// assigned before the form loads in that mode.
        /// </summary>
        private RemoteMCU objMCU;
        /// <summary>
        /// Last Modbus result; frmRTU_Load overwrites it with the UserInfo read result.
        /// </summary>
        private MODBUSRESULT ret;
        /// <summary>
        /// Gates the closing sequence: the query thread is stopped and the message form shown only
        /// while this is true.
        /// </summary>
        private bool IsConnect;
        /// <summary>
        /// Index of the current top-level tree node. It is shared state, written by whichever
        /// Tree_Load method runs.
        /// </summary>
        private int b;
        /// <summary>
        /// Both states start at STOP. This ThreadState has a STOP member, so it is not
        /// System.Threading.ThreadState, which has none.
        /// </summary>
        private ThreadState thdStateCtrl = ThreadState.STOP;
        private ThreadState thdState = ThreadState.STOP;

        /// <summary>
        /// Gets or sets the port name stored by the constructor. Setting it does not refresh
        /// tssCom, which the constructor fills once.
        /// </summary>
        public string dPortName
        {
            get { return mdPortName; }
            set { mdPortName = value; }
        }

        /// <summary>
        /// Which initial page loads depends on fsD.stype. The tree itself is only filled
        /// later, in frmRTU_Load, so ExpandAll here runs before any nodes exist.
        /// </summary>
        public frmRTU(string pn, string version, int index)
        {
            // Must run first: tssCom and treeView1, used just below, are created here.
            InitializeComponent();
            this.mdPortName = pn;
            mdVersion = version;
            tssCom.Text = this.mdPortName;//状态栏显示当前串口
            // CloudIndex is reached through the type name, so it is static: every frmRTU instance
            // shares it and the last one constructed sets it.
            frmRTU.CloudIndex = index;
            // The same flag makes frmRTU_Load return before any tree is built, so this path shows
            // a single page with no navigation.
            if (fsD.stype)
            {
                loadRtuFrm17("");
            }
            else
            {
                this.treeView1.ExpandAll();
                // Space is appended, so the key passed in carries the trailing full-width padding,
                // not the bare "Parameter".
                loadRtuFrm1("Parameter" + Space);
            }
        }

        /// <summary>
        /// Reads the device info before choosing a tree layout. objMCU must already be assigned by
        /// this point or the read throws. The result stored in ret is not checked, so Product_Code
        /// is shown even when the read fails. The offline view (fsD.stype) has no device and no
        /// model: it reads nothing and builds no tree.
        /// </summary>
        private void frmRTU_Load(object sender, EventArgs e)
        {
            if (!fsD.stype)
            {
                // The preset survives only if Read throws; otherwise Read's return value replaces
                // it at once.
                ret = (MODBUSRESULT)MODBUSRESULT.UnknownError;
                ret = objMCU.UserInfo.Read();
                tssVersion.Text = "Device type:" + objMCU.UserInfo.Product_Code;
            }
            // Owner drawing hands all tab painting to tabControl1_DrawItem, hooked just below; the
            // horizontal padding of 12 widens each tab beyond its caption.
            tabControl1.DrawMode = TabDrawMode.OwnerDrawFixed;
            tabControl1.Padding = new Point(12, 4);
            // MouseDown is wired in InitializeComponent.
            tabControl1.DrawItem += new DrawItemEventHandler(tabControl1_DrawItem);
            // The title is built from the model name chosen at login.
            this.Text = frmLogin.name + " Cellular IoT RTU Configurator V1.4.3";
            if (fsD.stype)
                return;
            // The tree layout is chosen only by exact match on frmLogin.name. Any name not listed
            // falls through to the default layout at the end.
            if (frmLogin.name == "S175-RTU" || frmLogin.name == "S173-RTU" || frmLogin.name == "S174-RTU")
            {
                this.Tree_Load_S17X(this.Treenode1_Name_S17X, this.Treenode1_Text_S17X);
            }
            else if ((frmLogin.name == "S275-RTU") || (frmLogin.name == "S273-RTU") || (frmLogin.name == "S274-RTU"))
            {
                // The S27X models, their E variants and any unlisted name all share the default
                // arrays.
                this.Tree_Load(this.Treenode1_Name, this.Treenode1_Text);
            }
            else if ((frmLogin.name == "S375-RTU") || (frmLogin.name == "S373-RTU") || (frmLogin.name == "S374-RTU"))
            {
                this.Tree_Load_S37X(this.Treenode1_Name_S37X, this.Treenode1_Text_S37X);
            }
            else if ((frmLogin.name == "S475-RTU") || (frmLogin.name == "S473-RTU") || (frmLogin.name == "S474-RTU"))
            {
                this.Tree_Load_S47X(this.Treenode1_Name_S47X, this.Treenode1_Text_S47X);
            }
            else if(frmLogin.name == "S272-RTU")
            {
                // S272 and S272E have their own arrays, which lack the slave and mapping entries.
                this.Tree_Load_S272(this.Treenode1_Name_S272, this.Treenode1_Text_S272);
            }
            else if (frmLogin.name == "S372-RTU")
            {
                this.Tree_Load_S372(this.Treenode1_Name_S372, this.Treenode1_Text_S372);
            }
            else if ((frmLogin.name == "S275E-RTU") || (frmLogin.name == "S273E-RTU") || (frmLogin.name == "S274E-RTU"))
            {
                this.Tree_Load(this.Treenode1_Name, this.Treenode1_Text);
            }
            else if(frmLogin.name == "S272E-RTU")
            {
                this.Tree_Load_S272(this.Treenode1_Name_S272, this.Treenode1_Text_S272);
            }
            else if ((frmLogin.name == "S375E-RTU") || (frmLogin.name == "S373E-RTU") || (frmLogin.name == "S374E-RTU"))
            {
                this.Tree_Load_S37X(this.Treenode1_Name_S37X, this.Treenode1_Text_S37X);
            }
            else if (frmLogin.name == "S372E-RTU")
            {
                this.Tree_Load_S372(this.Treenode1_Name_S372, this.Treenode1_Text_S372);
            }
            else if ((frmLogin.name == "S475E-RTU") || (frmLogin.name == "S473E-RTU") || (frmLogin.name == "S474E-RTU"))
            {
                this.Tree_Load_S47X(this.Treenode1_Name_S47X, this.Treenode1_Text_S47X);
            }
            else 
            {
                this.Tree_Load(this.Treenode1_Name, this.Treenode1_Text);
            }
        }

        #region Trans
        //tree
        private string[] Treenode1_Name = new string[]{"nodes1", "cnodes0", "cnodes1",
														"nodes2", "cnodes2", "nodes3", "cnodes3",//do
														"nodes4", "cnodes4", "cnodes5",  "cnodes6", "cnodes7",//di
                                                        "nodes5", "cnodes8", "cnodes9","nodes6", "cnodes10",//232
														"nodes8","cnodes12",  "Slave Setting","Slave mapping List","Mapping Register",//485
														"nodes9", "cnodes14","nodes10","cnodes17"};//other
        /// <summary>
        /// Captions for Treenode1_Name, index for index: 26 entries. The group headers sit at 0, 3,
        /// 5, 7, 12, 15, 17, 19, 22 and 24, ten roots in all, matching the case labels in
        /// Tree_Load. "Slave Setting" at 19 is a root with the two mapping entries under it.
        /// </summary>
        private string[] Treenode1_Text = new string[]{"Basic Setting", "Parameter", "Alarm Numbers",
														"Output Setting", "DO", "Access Control", "Access",
														"Input Setting", "DI Setting", "DI Alarm", "AI Setting", "AI Alarm",
														"Timer Setting", "Hour Timer", "Periodic Timer","Logic Trigger Setting", "Logic Trigger",
														"RS485 Setting","Serial Port","Slave Setting","Slave mapping List","Mapping Register",
														  "Cloud Platform Setting", "Cellular network","Historical Record", "Historical Data"};
        //S17X
        private string[] Treenode1_Name_S17X = new string[] { "nodes1", "cnodes0", "cnodes1", 
														"nodes4", "cnodes6", "cnodes7",//T&H
														"nodes5", "cnodes8", "cnodes9", "nodes6", "cnodes10",//232
														"nodes8", "cnodes12", "Slave Setting","Slave mapping List","Mapping Register",//485
														"nodes9", "cnodes14" ,"nodes10", "cnodes17"};//other
        /// <summary>
        /// 20 entries with headers at 0, 3, 6, 9, 11, 13, 16 and 18. "Access Control" at index 3 is
        /// a header here, so "T&amp;H Setting" and "T&amp;H Alarm" become its children, and "Slave
        /// Setting" at 13 heads the two mapping entries.
        /// </summary>
        private string[] Treenode1_Text_S17X = new string[]{"Basic Setting", "Parameter", "Alarm Numbers",
														"Access Control",
														"T&H Setting", "T&H Alarm",
														"Timer Setting", "Hour Timer", "Periodic Timer","Logic Trigger Setting", "Logic Trigger",
														"RS485 Setting","Serial Port","Slave Setting","Slave mapping List","Mapping Register",
														  "Cloud Platform Setting", "Cellular network","Historical Record", "Historical Data"};

        //S37X
        private string[] Treenode1_Name_S37X = new string[]{"nodes1", "cnodes0", "cnodes1", 
														"nodes4", "cnodes6", "cnodes7",//T&H
														"nodes5", "cnodes8", "cnodes9", "nodes6", "cnodes10",//232
														"nodes8","cnodes12",  "Slave Setting","Slave mapping List","Mapping Register",//485
														"nodes9","cnodes14", "cnodes18","nodes10", "cnodes17"};//other
        /// <summary>
        /// 21 entries with headers at 0, 3, 6, 9, 11, 13, 16 and 19. "Cloud Platform Setting" at 16
        /// gets "Cellular network" and "Ethernet settings" as children.
        /// </summary>
        private string[] Treenode1_Text_S37X = new string[]{"Basic Setting", "Parameter", "Alarm Numbers",
														"Access Control",
														"T&H Setting", "T&H Alarm",
														"Timer Setting", "Hour Timer", "Periodic Timer","Logic Trigger Setting", "Logic Trigger",
														"RS485 Settings","Serial Port","Slave Setting","Slave mapping List","Mapping Register",
														  "Cloud Platform Setting", "Cellular network","Ethernet settings","Historical Record", "Historical Data"};

        //S47X
        private string[] Treenode1_Name_S47X = new string[]{"nodes1", "cnodes0", "cnodes1",
														"nodes2", "cnodes2", "nodes3", "cnodes3",//do
														"nodes4", "cnodes4", "cnodes5",  "cnodes6", "cnodes7",//di
                                                        "nodes5", "cnodes8", "cnodes9","nodes6", "cnodes10",//232
														"nodes8","cnodes12",  "Slave Settings","Slave mapping List","Mapping Register",//485
														"nodes9", "cnodes14","cnodes18","nodes10","cnodes17"};//other
        /// <summary>
        /// 27 entries: the default layout plus "Ethernet settings" at 24, which moves the history
        /// header to 25. The name at index 19 reads "Slave Settings" while its caption reads "Slave
        /// Setting".
        /// </summary>
        private string[] Treenode1_Text_S47X = new string[]{"Basic Setting", "Parameter", "Alarm Numbers",
														"Output Setting", "DO", "Access Control", "Access",
														"Input Setting", "DI Setting", "DI Alarm", "AI Setting", "AI Alarm",
														"Timer Setting", "Hour Timer", "Periodic Timer","Logic Trigger Setting", "Logic Trigger",
														"RS485 Setting","Serial Port","Slave Setting","Slave mapping List","Mapping Register",
														  "Cloud Platform Setting", "Cellular network","Ethernet settings","Historical Record", "Historical Data"};

        //S272
        private string[] Treenode1_Name_S272 = new string[]{"nodes1", "cnodes0", "cnodes1",
														"nodes2", "cnodes2", "nodes3", "cnodes3",//do
														"nodes4", "cnodes4", "cnodes5",  "cnodes6", "cnodes7",//di
                                                        "nodes5", "cnodes8", "cnodes9","nodes6", "cnodes10",//232
														"nodes8","cnodes12",  "nodes9", "cnodes14","nodes10","cnodes17"};//other
        /// <summary>
        /// 23 entries with nine headers at 0, 3, 5, 7, 12, 15, 17, 19 and 21; the RS485 group holds
        /// only "Serial Port".
        /// </summary>
        private string[] Treenode1_Text_S272 = new string[]{"Basic Setting", "Parameter", "Alarm Numbers",
														"Output Setting", "DO", "Access Control", "Access",
														"Input Setting", "DI Setting", "DI Alarm", "AI Setting", "AI Alarm",
														"Timer Setting", "Hour Timer", "Periodic Timer","Logic Trigger Setting", "Logic Trigger",
														"RS485 Setting","Serial Port",
														  "Cloud Platform Setting", "Cellular network","Historical Record", "Historical Data"};
        //S372
        private string[] Treenode1_Name_S372 = new string[]{"nodes1", "cnodes0", "cnodes1", 
														"nodes4", "cnodes6", "cnodes7",//T&H
                                                        "nodes5", "cnodes8", "cnodes9", "nodes6", "cnodes10",//232
														"nodes8","cnodes12","nodes9", "cnodes14", "cnodes18","nodes10", "cnodes17"};//other
        /// <summary>
        /// 18 entries with seven headers at 0, 3, 6, 9, 11, 13 and 16; "Input Setting" at 3 heads
        /// the two T&amp;H entries.
        /// </summary>
        private string[] Treenode1_Text_S372 = new string[]{"Basic Setting", "Parameter", "Alarm Numbers",
														"Input Setting", "T&H Setting", "T&H Alarm",
														"Timer Setting", "Hour Timer", "Periodic Timer","Logic Trigger Setting", "Logic Trigger",
														"RS485 Setting","Serial Port",
														  "Cloud Platform Setting", "Cellular network","Ethernet settings","Historical Record", "Historical Data"};
        #endregion
        /// <summary>
        /// Builds the tree from parallel Name/Text arrays; both must have the same length and
        /// order, since index i reads both. Indices listed in the switch become top-level nodes and
        /// set b to that node's position; every other index becomes a child of the last top-level
        /// node added. For example, with the default arrays index 3 ("Output Setting") makes root
        /// 1, and index 4 ("DO") is added under it.
        /// </summary>
        private void Tree_Load(string[] node_Name, string[] node_Text)
        {
            // The loop length comes from node_Name, so a shorter node_Text throws
            // IndexOutOfRangeException and a longer one has its tail ignored.
            for (int i = 0; i < node_Name.Length; i++)
            {
                // The case indices must match where the group headers sit in the arrays passed in.
                // Moving an entry without updating these cases attaches children to the wrong
                // group, and an array shorter than a case index simply never creates that root.
                switch (i)
                {
                    case 0:
                        this.b = 0;
                        break;
                    case 3:
                        this.b = 1;
                        break;
                    case 5:
                        this.b = 2;
                        break;
                    case 7:
                        this.b = 3;
                        break;
                    case 12:
                        this.b = 4;
                        break;
                    case 15:
                        this.b = 5;
                        break;
                    case 17:
                        this.b = 6;
                        break;
                    case 19:
                        this.b = 7;
                        break;
                    // b must equal the count of roots already added, because children are added
                    // through treeView1.Nodes[b]. Skipping or adding a header without adjusting
                    // the numbers makes that index point at the wrong root or past the end.
                    case 22:
                        this.b = 8;
                        break;
                    case 24:
                        this.b = 9;
                        break;
                    default:
                        // Model names containing "E" skip the "Cellular network" child. Contains
                        // is case-sensitive and matches an "E" anywhere in the name, not just the
                        // suffix.
                        if (frmLogin.name.Contains("E") && node_Text[i] == "Cellular network")
                            continue;

                        TreeNode nodeTreeViewSub = new TreeNode();
                        nodeTreeViewSub.Name = node_Name[i];
                        nodeTreeViewSub.Text = node_Text[i];
                        // Index 0 is always a case, so b is set before the first child is added.
                        this.treeView1.Nodes[this.b].Nodes.Add(nodeTreeViewSub);
                        // continue skips the root creation below; only the case labels leave the
                        // switch and reach it.
                        continue;
                }
                //First level node.
                TreeNode nodeTreeView = new TreeNode();
                nodeTreeView.Name = node_Name[i];
                nodeTreeView.Text = node_Text[i];
                // Appending puts this root at index b, since exactly b roots precede it when the
                // case values count up from 0 without gaps.
                this.treeView1.Nodes.Add(nodeTreeView);
            }
        }
        /// <summary>
        /// Same scheme as Tree_Load, but with group starts at 0, 3, 6, 9, 11, 13, 16 and 18 to fit
        /// the shorter S17X arrays. Unlike the other loaders, this one never drops "Cellular
        /// network" for "E" names.
        /// </summary>
        private void Tree_Load_S17X(string[] node_Name, string[] node_Text)
        {
            // With the S17X arrays this yields eight roots. For example, i = 11 ("RS485 Setting")
            // sets b = 4, and i = 12 ("Serial Port") goes under it.
            for (int i = 0; i < node_Name.Length; i++)
            {
                switch (i)
                {
                    case 0:
                        this.b = 0;
                        break;
                    case 3:
                        this.b = 1;
                        break;
                    case 6:
                        this.b = 2;
                        break;
                    case 9:
                        this.b = 3;
                        break;
                    case 11:
                        this.b = 4;
                        break;
                    case 13:
                        this.b = 5;
                        break;
                    case 16:
                        this.b = 6;
                        break;
                    case 18:
                        this.b = 7;
                        break;
                    default:
                        // With no "E" check, "Cellular network" always becomes a child of the
                        // cloud root at index 16.
                        TreeNode nodeTreeViewSub = new TreeNode();
                        nodeTreeViewSub.Name = node_Name[i];
                        nodeTreeViewSub.Text = node_Text[i];
                        this.treeView1.Nodes[this.b].Nodes.Add(nodeTreeViewSub);
                        continue;
                }
                //First level node.
                TreeNode nodeTreeView = new TreeNode();
                nodeTreeView.Name = node_Name[i];
                nodeTreeView.Text = node_Text[i];
                this.treeView1.Nodes.Add(nodeTreeView);
            }
        }
        /// <summary>
        /// Group starts at 0, 3, 6, 9, 11, 13, 16 and 19 fit the S37X arrays, whose "Cloud Platform
        /// Setting" group holds three children (indices 17, 18, 19 being child entries plus the
        /// next header offset).
        /// </summary>
        private void Tree_Load_S37X(string[] node_Name, string[] node_Text)
        {
            // For example, i = 16 sets b = 6 for "Cloud Platform Setting"; i = 17 and 18 fall to
            // default and go under Nodes[6]; i = 19 starts root 7.
            for (int i = 0; i < node_Name.Length; i++)
            {
                switch (i)
                {
                    case 0:
                        this.b = 0;
                        break;
                    case 3:
                        this.b = 1;
                        break;
                    case 6:
                        this.b = 2;
                        break;
                    case 9:
                        this.b = 3;
                        break;
                    case 11:
                        this.b = 4;
                        break;
                    case 13:
                        this.b = 5;
                        break;
                    case 16:
                        this.b = 6;
                        break;
                    case 19:
                        this.b = 7;
                        break;
                    default:
                        // For "E" names the cloud root keeps only "Ethernet settings".
                        if (frmLogin.name.Contains("E") && node_Text[i] == "Cellular network")
                            continue;
                        TreeNode nodeTreeViewSub = new TreeNode();
                        nodeTreeViewSub.Name = node_Name[i];
                        nodeTreeViewSub.Text = node_Text[i];
                        this.treeView1.Nodes[this.b].Nodes.Add(nodeTreeViewSub);
                        continue;
                }
                //First level node.
                TreeNode nodeTreeView = new TreeNode();
                nodeTreeView.Name = node_Name[i];
                nodeTreeView.Text = node_Text[i];
                this.treeView1.Nodes.Add(nodeTreeView);
            }
        }
        /// <summary>
        /// Group starts match the S47X arrays, where the cloud group has an extra Ethernet child,
        /// so the last header sits at 25 instead of 24.
        /// </summary>
        private void Tree_Load_S47X(string[] node_Name, string[] node_Text)
        {
            // Ten roots. i = 22 sets b = 8 for the cloud group, 23 and 24 are its children, and i
            // = 25 starts root 9 for history.
            for (int i = 0; i < node_Name.Length; i++)
            {
                switch (i)
                {
                    case 0:
                        this.b = 0;
                        break;
                    case 3:
                        this.b = 1;
                        break;
                    case 5:
                        this.b = 2;
                        break;
                    case 7:
                        this.b = 3;
                        break;
                    case 12:
                        this.b = 4;
                        break;
                    case 15:
                        this.b = 5;
                        break;
                    case 17:
                        this.b = 6;
                        break;
                    case 19:
                        this.b = 7;
                        break;
                    case 22:
                        this.b = 8;
                        break;
                    case 25:
                        this.b = 9;
                        break;
                    default:
                        // Same "E" filter; for those names the cloud root keeps only "Ethernet
                        // settings".
                        if (frmLogin.name.Contains("E") && node_Text[i] == "Cellular network")
                            continue;
                        TreeNode nodeTreeViewSub = new TreeNode();
                        nodeTreeViewSub.Name = node_Name[i];
                        nodeTreeViewSub.Text = node_Text[i];
                        this.treeView1.Nodes[this.b].Nodes.Add(nodeTreeViewSub);
                        continue;
                }
                //First level node.
                TreeNode nodeTreeView = new TreeNode();
                nodeTreeView.Name = node_Name[i];
                nodeTreeView.Text = node_Text[i];
                this.treeView1.Nodes.Add(nodeTreeView);
            }
        }
        /// <summary>
        /// The S272 arrays have no slave or mapping entries, so the groups after the RS485 header
        /// shift down: the cloud header is at 19 and the history header at 21.
        /// </summary>
        private void Tree_Load_S272(string[] node_Name, string[] node_Text)
        {
            // Nine roots. i = 17 sets b = 6 for "RS485 Setting", with only "Serial Port" at 18
            // under it, then i = 19 starts the cloud root.
            for (int i = 0; i < node_Name.Length; i++)
            {
                switch (i)
                {
                    case 0:
                        this.b = 0;
                        break;
                    case 3:
                        this.b = 1;
                        break;
                    case 5:
                        this.b = 2;
                        break;
                    case 7:
                        this.b = 3;
                        break;
                    case 12:
                        this.b = 4;
                        break;
                    case 15:
                        this.b = 5;
                        break;
                    case 17:
                        this.b = 6;
                        break;
                    case 19:
                        this.b = 7;
                        break;
                    case 21:
                        this.b = 8;
                        break;
                    default:
                        // "Cellular network" is the cloud group's only child in these arrays, so
                        // for "E" names that root is added with no children.
                        if (frmLogin.name.Contains("E") && node_Text[i] == "Cellular network")
                            continue;
                        TreeNode nodeTreeViewSub = new TreeNode();
                        nodeTreeViewSub.Name = node_Name[i];
                        nodeTreeViewSub.Text = node_Text[i];
                        this.treeView1.Nodes[this.b].Nodes.Add(nodeTreeViewSub);
                        continue;
                }
                //First level node.
                TreeNode nodeTreeView = new TreeNode();
                nodeTreeView.Name = node_Name[i];
                nodeTreeView.Text = node_Text[i];
                this.treeView1.Nodes.Add(nodeTreeView);
            }
        }
        /// <summary>
        /// Seven groups for S372. The cloud group runs from 13 to 15, and the history header is at
        /// 16.
        /// </summary>
        private void Tree_Load_S372(string[] node_Name, string[] node_Text)
        {
            // Seven roots. i = 13 sets b = 5 for the cloud root, 14 and 15 become its children,
            // and i = 16 starts root 6 for history.
            for (int i = 0; i < node_Name.Length; i++)
            {
                switch (i)
                {
                    case 0:
                        this.b = 0;
                        break;
                    case 3:
                        this.b = 1;
                        break;
                    case 6:
                        this.b = 2;
                        break;
                    case 9:
                        this.b = 3;
                        break;
                    case 11:
                        this.b = 4;
                        break;
                    case 13:
                        this.b = 5;
                        break;
                    case 16:
                        this.b = 6;
                        break;
                    default:
                        // For "E" names the cloud root keeps only "Ethernet settings".
                        if (frmLogin.name.Contains("E") && node_Text[i] == "Cellular network")
                            continue;
                        TreeNode nodeTreeViewSub = new TreeNode();
                        nodeTreeViewSub.Name = node_Name[i];
                        nodeTreeViewSub.Text = node_Text[i];
                        this.treeView1.Nodes[this.b].Nodes.Add(nodeTreeViewSub);
                        continue;
                }
                //First level node.
                TreeNode nodeTreeView = new TreeNode();
                nodeTreeView.Name = node_Name[i];
                nodeTreeView.Text = node_Text[i];
                this.treeView1.Nodes.Add(nodeTreeView);
            }
        }


        /// <summary>
        /// Stops the query thread only when connected, with a message form shown meanwhile.
        /// DoEvents lets that form paint before the blocking stop.
        /// </summary>
        private void frmRTU_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (IsConnect)
            {
                frmShowMsg shMsg = new frmShowMsg();
                shMsg.Msg = "System Exiting...";
                // Show(this) makes the message form owned by this one, so it stays above it while
                // the thread stops.
                shMsg.Show(this);
                Application.DoEvents();
                thdQueryDataCtrl(ThreadState.STOP, true);
                // Closed only after the stop call returns, so the message stays visible the whole
                // time.
                shMsg.Close();
            }
            // Exit closes the whole application, not just this form, because other forms may still
            // keep the message loop alive. Exit closes this form again: that call does not exit again.
            if (e.CloseReason != CloseReason.ApplicationExitCall)
                System.Windows.Forms.Application.Exit();
        }
        //打开com连接
        private void LoadDev()
        {
            ApplyCommSet();
        }

        /// <summary>
        /// Disposing components releases the two image lists created inside it. The child controls
        /// are disposed by base.Dispose through the form's Controls collection.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out all controls and wires every event handler: the menu clicks,
        /// status-strip clicks, tree AfterSelect, tab Selected and MouseDown, and this form's Load
        /// and FormClosing. The split container is added before the menu and status strips, so its
        /// Fill docking takes only the space those strips leave at the top and bottom. The tree
        /// uses imageList1, with image 0 for nodes and image 1 for the selected node.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRTU));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tssCom = new System.Windows.Forms.ToolStripStatusLabel();
            this.ToolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.ToolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.ToolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.ToolStripStatusLabel4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tssVersion = new System.Windows.Forms.ToolStripStatusLabel();
            this.SaveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.OpenFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.loadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.initToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.帮助ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.statusStrip1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.Images.AddStrip(new System.Drawing.Bitmap(48, 16)); // the three icons' art is missing: blank placeholders
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "view.ico");
            this.imageList1.Images.SetKeyName(1, "subview.ico");
            this.imageList1.Images.SetKeyName(2, "TreetestDoc.ico");
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.Images.AddStrip(new System.Drawing.Bitmap(48, 16)); // the three icons' art is missing: blank placeholders
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "view.ico");
            this.imageList2.Images.SetKeyName(1, "subview.ico");
            this.imageList2.Images.SetKeyName(2, "TreetestDoc.ico");
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tssCom,
            this.ToolStripProgressBar1,
            this.ToolStripStatusLabel2,
            this.ToolStripStatusLabel3,
            this.ToolStripStatusLabel4,
            this.tssVersion});
            this.statusStrip1.Location = new System.Drawing.Point(0, 896);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 16, 0);
            this.statusStrip1.Size = new System.Drawing.Size(1227, 29);
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            this.statusStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.statusStrip1_ItemClicked);
            // 
            // tssCom
            // 
            this.tssCom.Name = "tssCom";
            this.tssCom.Size = new System.Drawing.Size(55, 24);
            this.tssCom.Text = "COM1";
            // 
            // ToolStripProgressBar1
            // 
            this.ToolStripProgressBar1.Name = "ToolStripProgressBar1";
            this.ToolStripProgressBar1.Size = new System.Drawing.Size(117, 23);
            this.ToolStripProgressBar1.Value = 50;
            // 
            // ToolStripStatusLabel2
            // 
            this.ToolStripStatusLabel2.Name = "ToolStripStatusLabel2";
            this.ToolStripStatusLabel2.Size = new System.Drawing.Size(73, 24);
            this.ToolStripStatusLabel2.Text = "                ";
            // 
            // ToolStripStatusLabel3
            // 
            this.ToolStripStatusLabel3.Name = "ToolStripStatusLabel3";
            this.ToolStripStatusLabel3.Size = new System.Drawing.Size(0, 24);
            // 
            // ToolStripStatusLabel4
            // 
            this.ToolStripStatusLabel4.Name = "ToolStripStatusLabel4";
            this.ToolStripStatusLabel4.Size = new System.Drawing.Size(261, 24);
            this.ToolStripStatusLabel4.Text = "                                                               ";
            // 
            // tssVersion
            // 
            this.tssVersion.Name = "tssVersion";
            this.tssVersion.Size = new System.Drawing.Size(61, 24);
            this.tssVersion.Text = "Model:";
            // 
            // SaveFileDialog1
            // 
            this.SaveFileDialog1.Filter = "所有文件(*.*)|";
            // 
            // OpenFileDialog1
            // 
            this.OpenFileDialog1.Filter = "所有文件(*.*)|";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadToolStripMenuItem,
            this.exportToolStripMenuItem,
            this.initToolStripMenuItem,
            this.帮助ToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Padding = new System.Windows.Forms.Padding(7, 3, 0, 3);
            this.menuStrip1.Size = new System.Drawing.Size(1227, 30);
            this.menuStrip1.TabIndex = 4;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // loadToolStripMenuItem
            // 
            this.loadToolStripMenuItem.Image = Resources.Export;
            this.loadToolStripMenuItem.Name = "loadToolStripMenuItem";
            this.loadToolStripMenuItem.Size = new System.Drawing.Size(217, 24);
            this.loadToolStripMenuItem.Text = "Import Configuration file";
            this.loadToolStripMenuItem.Click += new System.EventHandler(this.loadToolStripMenuItem_Click_1);
            // 
            // exportToolStripMenuItem
            // 
            this.exportToolStripMenuItem.Image = Resources.Import;
            this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
            this.exportToolStripMenuItem.Size = new System.Drawing.Size(218, 24);
            this.exportToolStripMenuItem.Text = "Export Configuration File";
            this.exportToolStripMenuItem.Click += new System.EventHandler(this.exportToolStripMenuItem_Click_1);
            // 
            // initToolStripMenuItem
            // 
            this.initToolStripMenuItem.Image = Resources.Flip;
            this.initToolStripMenuItem.Name = "initToolStripMenuItem";
            this.initToolStripMenuItem.Size = new System.Drawing.Size(136, 24);
            this.initToolStripMenuItem.Text = "Factory Reset";
            this.initToolStripMenuItem.Click += new System.EventHandler(this.initToolStripMenuItem_Click_1);
            // 
            // 帮助ToolStripMenuItem
            // 
            this.帮助ToolStripMenuItem.Image = Resources.Help_book;
            this.帮助ToolStripMenuItem.Name = "帮助ToolStripMenuItem";
            this.帮助ToolStripMenuItem.Size = new System.Drawing.Size(72, 24);
            this.帮助ToolStripMenuItem.Text = "Help";
            this.帮助ToolStripMenuItem.Click += new System.EventHandler(this.帮助ToolStripMenuItem_Click_1);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 30);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.treeView1);
            this.splitContainer1.Panel2.Controls.Add(this.tabControl1);
            this.splitContainer1.Size = new System.Drawing.Size(1227, 866);
            this.splitContainer1.SplitterDistance = 204;
            this.splitContainer1.TabIndex = 9;
            // 
            // treeView1
            // 
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.treeView1.ImageIndex = 0;
            this.treeView1.ImageList = this.imageList1;
            this.treeView1.Location = new System.Drawing.Point(0, 0);
            this.treeView1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.treeView1.Name = "treeView1";
            this.treeView1.SelectedImageIndex = 1;
            this.treeView1.Size = new System.Drawing.Size(204, 866);
            this.treeView1.TabIndex = 7;
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            // 
            // tabControl1
            // 
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1019, 866);
            this.tabControl1.TabIndex = 8;
            this.tabControl1.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabControl1_Selected);
            this.tabControl1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tabControl1_MouseDown);
            // 
            // frmRTU
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1227, 925);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.statusStrip1);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frmRTU";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " ";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmRTU_FormClosing);
            this.Load += new System.EventHandler(this.frmRTU_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
