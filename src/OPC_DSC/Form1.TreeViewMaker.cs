/*
 * Rebuilds the configuration tree view from the shared OPCInterface state. It makes a SETTINGS
 * root with four leaves, then one SUBSYSTEM root for each entry of listSUBSYSTEM. Each subsystem
 * root holds its own status leaves, one group per partition and one group per zone. Every leaf
 * node is also stored into OPCInterface.listTags at a single running index, so entry j ends up
 * holding the node built for the j-th leaf in this traversal order. Which leaves a subsystem,
 * partition or zone gets depends on whether its DataInterfaceModule is PC4401 or IT100. Calls from
 * a non-UI thread are first marshalled onto the control's thread, and the outcome is written to
 * the log through OPC_LOG.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;

namespace OPC_DSC
{
    public partial class Form1 : Form
    {

        #region Methods GUI Tree View

        /// <summary>
        /// Takes no arguments and reads everything from OPCInterface and XMLInterface. It can be
        /// called repeatedly: the tree is cleared first, and each listTags slot gets a fresh node,
        /// which drops its link to the node from the previous build. listTags must already hold at
        /// least as many entries as the leaves produced here, which is 4 plus the per-subsystem
        /// totals. An index past its end throws, and the catch at the bottom turns that into an
        /// error log entry.
        /// </summary>
        private void OPC_TreeView_Maker()
        {
            // WinForms controls may only be touched from the thread that created them, and
            // InvokeRequired is true when this runs on any other thread.
            if (this.GUI_treeView.InvokeRequired)
            {
                // Invoke runs this same method synchronously on the UI thread and waits for it.
                // There InvokeRequired is false, so the else branch does the work, and its own
                // try/catch handles failures, so they do not come back through Invoke.
                this.GUI_treeView.Invoke(new DelegateOPC_TreeViewMaker(OPC_TreeView_Maker));
            }
            else
            {
                // Any exception, such as an out-of-range listTags index or a null element in one
                // of the lists, ends the build at that point.
                try
                {
                    // Clearing first makes every call a full rebuild rather than an append.
                    // Without it, each call would add another SETTINGS root and another set of
                    // SUBSYSTEM roots.
                    GUI_treeView.Nodes.Clear();
                    // Every ImageIndex below is cast from enumImageTree and indexes into this
                    // image list, so the enum's values must match the image positions in
                    // GUI_imageList_Tree_Icons for the right icons to appear.
                    GUI_treeView.ImageList = GUI_imageList_Tree_Icons;


                    // The status label is set to Loaded before any node is built, so it reads
                    // Loaded even when the build later fails into the catch.
                    GUI_label_StatusPathConfiguration.ForeColor = Color.Chartreuse;
                    GUI_label_StatusPathConfiguration.Text = "Loaded";


                    // These are three cursor variables: newNode for the SETTINGS root, subNode for
                    // the current SUBSYSTEM root and subSubNode for the current partition or zone
                    // group. Each is assigned a new node before its first use, so the default null
                    // values are never dereferenced.
                    TreeNode newNode = default(TreeNode);
                    TreeNode subNode = default(TreeNode);
                    TreeNode subSubNode = default(TreeNode);

                    // The path is read once from the shared XMLInterface field and used both as
                    // the label text and as its tooltip, so the full text is also available on
                    // hover.
                    string PathConfiguration = XMLInterface.strPathXMLFile;

                    // A null path leaves the label blank, because assigning null to Label.Text
                    // shows an empty string.
                    GUI_label_PathConfiguration.Text = PathConfiguration;

                    GUI_toolTip1.SetToolTip(GUI_label_PathConfiguration, PathConfiguration);

                    

                    // j is the running leaf index into OPCInterface.listTags and is never reset
                    // inside the loops. After the four settings leaves it is 4 at SUBSYSTEM_1's
                    // first leaf, and it keeps counting across all subsystems, partitions and
                    // zones.
                    int j = 0;

                    // SETTINGS is added right after Clear, before any subsystem root, so it is
                    // always the first top-level node.
                    newNode = new TreeNode();
                    newNode.Text = "SETTINGS";
                    GUI_treeView.Nodes.Add(newNode);
                    newNode.ImageIndex = (int)enumImageTree.Settings;

                    //GENERAL SETTINGS          
                    OPCInterface.listTags[j].treeNode = new TreeNode();
                    // The settings leaves take listTags entries 0 to 3 in this order. Each leaf is
                    // added under newNode, not at top level, and like every leaf its value is
                    // embedded in the label as Name <value>.
                    OPCInterface.listTags[j].treeNode.Text = "ReconnectionFrequency[s] <" + OPCInterface.objSettings.intReconnectionFrequency.ToString() + ">";
                    OPCInterface.listTags[j].treeNode.ImageIndex = (int)enumImageTree.Signal;
                    newNode.Nodes.Add(OPCInterface.listTags[j].treeNode);
                    j++;

                    OPCInterface.listTags[j].treeNode = new TreeNode();
                    // This is entry 1; like entry 0 it uses the Signal icon, while entries 2 and 3
                    // use Process.
                    OPCInterface.listTags[j].treeNode.Text = "System_status_update[s] <" + OPCInterface.objSettings.intStatusUpdate_s.ToString() + ">";
                    OPCInterface.listTags[j].treeNode.ImageIndex = (int)enumImageTree.Signal;
                    newNode.Nodes.Add(OPCInterface.listTags[j].treeNode);
                    j++;

                    //2.2.- Handle number of "SUBSYSTEM"
                    OPCInterface.listTags[j].treeNode = new TreeNode();
                    // Entry 2 shows the configured maximum from objOPC_Property. The subsystem
                    // loop below takes its count from listSUBSYSTEM.Count instead, not from this
                    // value.
                    OPCInterface.listTags[j].treeNode.Text = "Maximum_number_SUBSYSTEM <" + OPCInterface.objOPC_Property.intNumberSUBSYSTEMMaxConfigured.ToString() + ">";
                    OPCInterface.listTags[j].treeNode.ImageIndex = (int)enumImageTree.Process;
                    newNode.Nodes.Add(OPCInterface.listTags[j].treeNode);
                    j++;
            
                    //4.- Date last upload .xml
                    OPCInterface.listTags[j].treeNode = new TreeNode();
                    // Entry 3 converts the upload date with ToString; for a DateTime, the text
                    // follows the current culture's date format.
                    OPCInterface.listTags[j].treeNode.Text = "Date_XML_Upload <" + OPCInterface.dateXMLUploaded.ToString() + ">";
                    OPCInterface.listTags[j].treeNode.ImageIndex = (int)enumImageTree.Process;
                    newNode.Nodes.Add(OPCInterface.listTags[j].treeNode);
                    j++;



                    // Count is read once before the loop. An empty list leaves only the SETTINGS
                    // root, and j stops at 4.
                    int intNumberSubsystem = OPCInterface.listSUBSYSTEM.Count;

                    // SUBSYSTEM LIST
                    for (int i = 0; i < intNumberSubsystem; i++)
                    {
                        subNode = new TreeNode();
                        // Roots are numbered by list position, not by intID. For example, i = 0
                        // gives SUBSYSTEM_1 and i = 2 gives SUBSYSTEM_3, whatever ID those entries
                        // carry.
                        subNode.Text = string.Format("{0}_{1}", "SUBSYSTEM", (i + 1));
                        // Each subsystem root is added at top level beside SETTINGS, not under it.
                        GUI_treeView.Nodes.Add(subNode);
                        subNode.ImageIndex = (int)enumImageTree.SUBSYSTEM;



                        //1.1.- Subsystem is configured => (1)
                        OPCInterface.listTags[j].treeNode = new TreeNode();
                        // Convert.ToInt16 gives the numeric form of the value, and concatenation
                        // appends its own text. A bool true therefore reads Configured <1   True>
                        // and false reads Configured <0   False>; this leaf and SerialPortState
                        // put three spaces between the two forms, the others two.
                        OPCInterface.listTags[j].treeNode.Text = "Configured <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[i].ConfiguredFromXML) + "   " + OPCInterface.listSUBSYSTEM[i].ConfiguredFromXML + ">";
                        OPCInterface.listTags[j].treeNode.ImageIndex = (int)enumImageTree.Process;
                        subNode.Nodes.Add(OPCInterface.listTags[j].treeNode);
                        j++;

                        //1.2.- Subsystem["i"] => "ID"
                        OPCInterface.listTags[j].treeNode = new TreeNode();
                        // ID and Description are shown only as their own text, with no numeric
                        // prefix. A null Description concatenates as empty and gives Description
                        // <>.
                        OPCInterface.listTags[j].treeNode.Text = "ID <" + OPCInterface.listSUBSYSTEM[i].intID + ">";
                        OPCInterface.listTags[j].treeNode.ImageIndex = (int)enumImageTree.Process;
                        subNode.Nodes.Add(OPCInterface.listTags[j].treeNode);
                        j++;

                        //1.3.- Subsystem["i"] => "Description"
                        OPCInterface.listTags[j].treeNode = new TreeNode();
                        OPCInterface.listTags[j].treeNode.Text = "Description <" + OPCInterface.listSUBSYSTEM[i].strDescription + ">";
                        OPCInterface.listTags[j].treeNode.ImageIndex = (int)enumImageTree.Process;
                        subNode.Nodes.Add(OPCInterface.listTags[j].treeNode);
                        j++;

                        //1.9.- Subsystem["i"] => "SerialPortState"
                        OPCInterface.listTags[j].treeNode = new TreeNode();
                        // From here on each block creates a new node into listTags[j], labels it
                        // Name <number  text>, sets the Process icon, adds it under the subsystem
                        // root and then increments j. Each block uses exactly one listTags entry,
                        // so inserting or reordering a block shifts the entry of every later leaf.
                        OPCInterface.listTags[j].treeNode.Text = "SerialPortState <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[i].SerialPortState) + "   " + OPCInterface.listSUBSYSTEM[i].SerialPortState + ">";
                        OPCInterface.listTags[j].treeNode.ImageIndex = (int)enumImageTree.Process;
                        subNode.Nodes.Add(OPCInterface.listTags[j].treeNode);
                        j++;

                        //1.10.- Subsystem["i"] => "ConnectionState"
                        OPCInterface.listTags[j].treeNode = new TreeNode();
                        OPCInterface.listTags[j].treeNode.Text = "ConnectionState <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[i].ConnectionState) + "  " + OPCInterface.listSUBSYSTEM[i].ConnectionState + ">";
                        OPCInterface.listTags[j].treeNode.ImageIndex = (int)enumImageTree.Process;
                        subNode.Nodes.Add(OPCInterface.listTags[j].treeNode);
                        j++;


                        //1.11.- Subsystem["i"] => "PannelBatteryState"
                        OPCInterface.listTags[j].treeNode = new TreeNode();
                        // The label text is the field name followed by its value in both forms, so
                        // the spelling matches PannelBatteryState as it stands.
                        OPCInterface.listTags[j].treeNode.Text = "PannelBatteryState <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[i].PannelBatteryState) + "  " + OPCInterface.listSUBSYSTEM[i].PannelBatteryState + ">";
                        OPCInterface.listTags[j].treeNode.ImageIndex = (int)enumImageTree.Process;
                        subNode.Nodes.Add(OPCInterface.listTags[j].treeNode);
                        j++;

                        //1.12.- Subsystem["i"] => "PannelACState"
                        OPCInterface.listTags[j].treeNode = new TreeNode();
                        OPCInterface.listTags[j].treeNode.Text = "PannelACState <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[i].PannelACState) + "  " + OPCInterface.listSUBSYSTEM[i].PannelACState + ">";
                        OPCInterface.listTags[j].treeNode.ImageIndex = (int)enumImageTree.Process;
                        subNode.Nodes.Add(OPCInterface.listTags[j].treeNode);
                        j++;



                        //1.14.- Subsystem["i"] => "PanelAux"
                        if (OPCInterface.listSUBSYSTEM[i].DataInterfaceModule == SUBSYSTEMDataInterfaceModule.PC4401)
                        {
                            // PanelAux is added only for PC4401. For any other module j does not
                            // advance here, so every later leaf of that subsystem takes an entry
                            // one lower than it would under PC4401.
                            OPCInterface.listTags[j].treeNode = new TreeNode();
                            OPCInterface.listTags[j].treeNode.Text = "PanelAux <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[i].PanelAux) + "  " + OPCInterface.listSUBSYSTEM[i].PanelAux + ">";
                            OPCInterface.listTags[j].treeNode.ImageIndex = (int)enumImageTree.Process;
                            subNode.Nodes.Add(OPCInterface.listTags[j].treeNode);
                            j++;
                        }



                        //1.15.- Subsystem["i"] => "SystemBellState"
                        OPCInterface.listTags[j].treeNode = new TreeNode();
                        // SystemBellState and the next three leaves, up to
                        // GeneralSystemTamperState, are added for every module type.
                        OPCInterface.listTags[j].treeNode.Text = "SystemBellState <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[i].SystemBellState) + "  " + OPCInterface.listSUBSYSTEM[i].SystemBellState + ">";
                        OPCInterface.listTags[j].treeNode.ImageIndex = (int)enumImageTree.Process;
                        subNode.Nodes.Add(OPCInterface.listTags[j].treeNode);
                        j++;

                        //1.16.- Subsystem["i"] => "TLMLine1State"
                        OPCInterface.listTags[j].treeNode = new TreeNode();
                        OPCInterface.listTags[j].treeNode.Text = "TLMLine1State <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[i].TLMLine1State) + "  " + OPCInterface.listSUBSYSTEM[i].TLMLine1State + ">";
                        OPCInterface.listTags[j].treeNode.ImageIndex = (int)enumImageTree.Process;
                        subNode.Nodes.Add(OPCInterface.listTags[j].treeNode);
                        j++;

                        //1.17.- Subsystem["i"] => "TLMLine2State"
                        OPCInterface.listTags[j].treeNode = new TreeNode();
                        OPCInterface.listTags[j].treeNode.Text = "TLMLine2State <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[i].TLMLine2State) + "  " + OPCInterface.listSUBSYSTEM[i].TLMLine2State + ">";
                        OPCInterface.listTags[j].treeNode.ImageIndex = (int)enumImageTree.Process;
                        subNode.Nodes.Add(OPCInterface.listTags[j].treeNode);
                        j++;

                        //1.39.-  General System Tamper Alarm => (1)
                        OPCInterface.listTags[j].treeNode = new TreeNode();
                        OPCInterface.listTags[j].treeNode.Text = "GeneralSystemTamperState <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[i].GeneralSystemTamperState) + "  " + OPCInterface.listSUBSYSTEM[i].GeneralSystemTamperState + ">";
                        OPCInterface.listTags[j].treeNode.ImageIndex = (int)enumImageTree.Process;
                        subNode.Nodes.Add(OPCInterface.listTags[j].treeNode);
                        j++;

                        //1.49.-  General System Trouble (1)
                        //1.50.-  General Module Comm Trouble Status (1)
                        if (OPCInterface.listSUBSYSTEM[i].DataInterfaceModule == SUBSYSTEMDataInterfaceModule.PC4401)
                        {
                            // These two PC4401-only leaves, together with PanelAux and the six
                            // fire and waterflow leaves further down, make the nine
                            // subsystem-level leaves that other modules skip.
                            OPCInterface.listTags[j].treeNode = new TreeNode();
                            OPCInterface.listTags[j].treeNode.Text = "GeneralSystemTrouble <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[i].GeneralSystemTrouble) + "  " + OPCInterface.listSUBSYSTEM[i].GeneralSystemTrouble + ">";
                            OPCInterface.listTags[j].treeNode.ImageIndex = (int)enumImageTree.Process;
                            subNode.Nodes.Add(OPCInterface.listTags[j].treeNode);
                            j++;

                            OPCInterface.listTags[j].treeNode = new TreeNode();
                            OPCInterface.listTags[j].treeNode.Text = "GeneralModuleCom <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[i].GeneralModuleCom) + "  " + OPCInterface.listSUBSYSTEM[i].GeneralModuleCom + ">";
                            OPCInterface.listTags[j].treeNode.ImageIndex = (int)enumImageTree.Process;
                            subNode.Nodes.Add(OPCInterface.listTags[j].treeNode);
                            j++;
                        }


                        //1.19.- Subsystem["i"] => "WirelessKeyBatteryState"
                        OPCInterface.listTags[j].treeNode = new TreeNode();
                        // Both battery leaves are added for every module type.
                        OPCInterface.listTags[j].treeNode.Text = "WirelessKeyBatteryState <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[i].WirelessKeyBatteryState) + "  " + OPCInterface.listSUBSYSTEM[i].WirelessKeyBatteryState + ">";
                        OPCInterface.listTags[j].treeNode.ImageIndex = (int)enumImageTree.Process;
                        subNode.Nodes.Add(OPCInterface.listTags[j].treeNode);
                        j++;

                        //1.20.- Subsystem["i"] => "HandheldKeypadBatteryState"
                        OPCInterface.listTags[j].treeNode = new TreeNode();
                        OPCInterface.listTags[j].treeNode.Text = "HandheldKeypadBatteryState <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[i].HandheldKeypadBatteryState) + "  " + OPCInterface.listSUBSYSTEM[i].HandheldKeypadBatteryState + ">";
                        OPCInterface.listTags[j].treeNode.ImageIndex = (int)enumImageTree.Process;
                        subNode.Nodes.Add(OPCInterface.listTags[j].treeNode);
                        j++;


                        //1.23.- Subsystem["i"] => "AuxiliaryInputAlarm"
                        //1.24.- Subsystem["i"] => "HomeAutomation"
                        //1.25.- Subsystem["i"] => "FireState"
                        if (OPCInterface.listSUBSYSTEM[i].DataInterfaceModule == SUBSYSTEMDataInterfaceModule.IT100)
                        {
                            // These three leaves are added for IT100 only and are the only
                            // subsystem-level leaves specific to it. A PC4401 subsystem never gets
                            // AuxiliaryInputAlarm, HomeAutomation or FireState nodes.
                            OPCInterface.listTags[j].treeNode = new TreeNode();
                            OPCInterface.listTags[j].treeNode.Text = "AuxiliaryInputAlarm <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[i].AuxiliaryInputAlarm) + "  " + OPCInterface.listSUBSYSTEM[i].AuxiliaryInputAlarm + ">";
                            OPCInterface.listTags[j].treeNode.ImageIndex = (int)enumImageTree.Process;
                            subNode.Nodes.Add(OPCInterface.listTags[j].treeNode);
                            j++;

                            OPCInterface.listTags[j].treeNode = new TreeNode();
                            OPCInterface.listTags[j].treeNode.Text = "HomeAutomation <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[i].HomeAutomation) + "  " + OPCInterface.listSUBSYSTEM[i].HomeAutomation + ">";
                            OPCInterface.listTags[j].treeNode.ImageIndex = (int)enumImageTree.Process;
                            subNode.Nodes.Add(OPCInterface.listTags[j].treeNode);
                            j++;


                            OPCInterface.listTags[j].treeNode = new TreeNode();
                            OPCInterface.listTags[j].treeNode.Text = "FireState <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[i].FireState) + "  " + OPCInterface.listSUBSYSTEM[i].FireState + ">";
                            OPCInterface.listTags[j].treeNode.ImageIndex = (int)enumImageTree.Process;
                            subNode.Nodes.Add(OPCInterface.listTags[j].treeNode);
                            j++;
                        }



                        //1.53.- Subsystem["i"] => "WireSmokeAlarmState"
                        //1.54.- Subsystem["i"] => "WireSmokeTroubleState"
                        //1.56.- Subsystem["i"] => "CombusState"
                        //1.61.- Subsystem["i"] => "Ground"
                        //1.62.- Subsystem["i"] => "WaterflowAlarm"
                        //1.63.- Subsystem["i"] => "WaterflowTrouble"
                        if (OPCInterface.listSUBSYSTEM[i].DataInterfaceModule == SUBSYSTEMDataInterfaceModule.PC4401)
                        {
                            // There are six PC4401-only leaves in a row here. A module that is
                            // neither PC4401 nor IT100 gets none of the conditional blocks, only
                            // the common leaves.
                            OPCInterface.listTags[j].treeNode = new TreeNode();
                            OPCInterface.listTags[j].treeNode.Text = "WireSmokeAlarmState <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[i].WireSmokeAlarmState) + "  " + OPCInterface.listSUBSYSTEM[i].WireSmokeAlarmState + ">";
                            OPCInterface.listTags[j].treeNode.ImageIndex = (int)enumImageTree.Process;
                            subNode.Nodes.Add(OPCInterface.listTags[j].treeNode);
                            j++;

                            OPCInterface.listTags[j].treeNode = new TreeNode();
                            OPCInterface.listTags[j].treeNode.Text = "WireSmokeTroubleState <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[i].WireSmokeTroubleState) + "  " + OPCInterface.listSUBSYSTEM[i].WireSmokeTroubleState + ">";
                            OPCInterface.listTags[j].treeNode.ImageIndex = (int)enumImageTree.Process;
                            subNode.Nodes.Add(OPCInterface.listTags[j].treeNode);
                            j++;

                            OPCInterface.listTags[j].treeNode = new TreeNode();
                            OPCInterface.listTags[j].treeNode.Text = "CombusState <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[i].CombusState) + "  " + OPCInterface.listSUBSYSTEM[i].CombusState + ">";
                            OPCInterface.listTags[j].treeNode.ImageIndex = (int)enumImageTree.Process;
                            subNode.Nodes.Add(OPCInterface.listTags[j].treeNode);
                            j++;

                            OPCInterface.listTags[j].treeNode = new TreeNode();
                            OPCInterface.listTags[j].treeNode.Text = "Ground <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[i].Ground) + "  " + OPCInterface.listSUBSYSTEM[i].Ground + ">";
                            OPCInterface.listTags[j].treeNode.ImageIndex = (int)enumImageTree.Process;
                            subNode.Nodes.Add(OPCInterface.listTags[j].treeNode);
                            j++;

                            OPCInterface.listTags[j].treeNode = new TreeNode();
                            OPCInterface.listTags[j].treeNode.Text = "WaterflowAlarm <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[i].WaterflowAlarm) + "  " + OPCInterface.listSUBSYSTEM[i].WaterflowAlarm + ">";
                            OPCInterface.listTags[j].treeNode.ImageIndex = (int)enumImageTree.Process;
                            subNode.Nodes.Add(OPCInterface.listTags[j].treeNode);
                            j++;

                            OPCInterface.listTags[j].treeNode = new TreeNode();
                            OPCInterface.listTags[j].treeNode.Text = "WaterflowTrouble <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[i].WaterflowTrouble) + "  " + OPCInterface.listSUBSYSTEM[i].WaterflowTrouble + ">";
                            OPCInterface.listTags[j].treeNode.ImageIndex = (int)enumImageTree.Process;
                            subNode.Nodes.Add(OPCInterface.listTags[j].treeNode);
                            j++;
                        }


                        //1.81.- Subsystem["i"] => "DuressAlarm"
                        OPCInterface.listTags[j].treeNode = new TreeNode();
                        // Duress and the three key leaves are added for every module type.
                        OPCInterface.listTags[j].treeNode.Text = "DuressAlarm <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[i].DuressAlarm) + "  " + OPCInterface.listSUBSYSTEM[i].DuressAlarm + ">";
                        OPCInterface.listTags[j].treeNode.ImageIndex = (int)enumImageTree.Process;
                        subNode.Nodes.Add(OPCInterface.listTags[j].treeNode);
                        j++;

                        //1.82.- Subsystem["i"] => "FireKey"
                        OPCInterface.listTags[j].treeNode = new TreeNode();
                        OPCInterface.listTags[j].treeNode.Text = "FireKey <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[i].FireKey) + "  " + OPCInterface.listSUBSYSTEM[i].FireKey + ">";
                        OPCInterface.listTags[j].treeNode.ImageIndex = (int)enumImageTree.Process;
                        subNode.Nodes.Add(OPCInterface.listTags[j].treeNode);
                        j++;

                        //1.83.- Subsystem["i"] => "AuxiliaryKey"
                        OPCInterface.listTags[j].treeNode = new TreeNode();
                        OPCInterface.listTags[j].treeNode.Text = "AuxiliaryKey <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[i].AuxiliaryKey) + "  " + OPCInterface.listSUBSYSTEM[i].AuxiliaryKey + ">";
                        OPCInterface.listTags[j].treeNode.ImageIndex = (int)enumImageTree.Process;
                        subNode.Nodes.Add(OPCInterface.listTags[j].treeNode);
                        j++;

                        //1.84.- Subsystem["i"] => "PanicKey"
                        OPCInterface.listTags[j].treeNode = new TreeNode();
                        OPCInterface.listTags[j].treeNode.Text = "PanicKey <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[i].PanicKey) + "  " + OPCInterface.listSUBSYSTEM[i].PanicKey + ">";
                        OPCInterface.listTags[j].treeNode.ImageIndex = (int)enumImageTree.Process;
                        subNode.Nodes.Add(OPCInterface.listTags[j].treeNode);
                        j++;




                        //1.213.- Subsystem["i"] => "dateLastUpdate"
                        OPCInterface.listTags[j].treeNode = new TreeNode();
                        // dateLastUpdate is shown only through its own ToString, with no numeric
                        // form.
                        OPCInterface.listTags[j].treeNode.Text = "LastUpdate <" + OPCInterface.listSUBSYSTEM[i].dateLastUpdate + ">";
                        OPCInterface.listTags[j].treeNode.ImageIndex = (int)enumImageTree.Process;
                        subNode.Nodes.Add(OPCInterface.listTags[j].treeNode);
                        j++;


                        //1.422.- Subsystem["i"] => "Command"
                        OPCInterface.listTags[j].treeNode = new TreeNode();
                        // Subsystem Command is concatenated directly without Convert.ToInt16, so
                        // it shows only its text. It takes the Signal icon, as every Command leaf
                        // does.
                        OPCInterface.listTags[j].treeNode.Text = "Command <" + OPCInterface.listSUBSYSTEM[i].Command + ">";
                        OPCInterface.listTags[j].treeNode.ImageIndex = (int)enumImageTree.Signal;
                        subNode.Nodes.Add(OPCInterface.listTags[j].treeNode);
                        j++;


                        //
                        //II.- PARTITION "k"
                        //
                        int intNumberPartition = OPCInterface.listSUBSYSTEM[i].listPartition.Count;

                        // Partition leaves come after all subsystem-level leaves, and zone leaves
                        // come after all partitions. Each partition has 4 leaves (Ready, Alarm,
                        // Arm, Command), plus Trouble for IT100, making 5. For example, a PC4401
                        // subsystem with 2 partitions and 8 zones takes 28 + 2×4 + 8×9 = 108
                        // slots. An IT100 subsystem with 1 partition and 4 zones takes 22 + 5 +
                        // 4×5 = 47 slots. An empty partition or zone list adds no group nodes and
                        // no slots.
                        for (int k = 0; k < intNumberPartition; k++)
                        {
                            // Partition groups are numbered by list position, so k = 0 gives
                            // PARTITION_1. Group nodes are not stored in listTags and do not
                            // advance j; only their leaves do.
                            subSubNode = new TreeNode();
                            subSubNode.Text = string.Format("{0}_{1}", "PARTITION", (k + 1));
                            subNode.Nodes.Add(subSubNode);
                            subSubNode.ImageIndex = (int)enumImageTree.Partition;




                            //2.1.- Partition["k"] => "Ready"
                            OPCInterface.listTags[j].treeNode = new TreeNode();
                            // Partition fields are read through listPartition[k] with lower-case
                            // names, and their leaves go under the partition group rather than the
                            // subsystem root.
                            OPCInterface.listTags[j].treeNode.Text = "Ready <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[i].listPartition[k].ready) + "  " + OPCInterface.listSUBSYSTEM[i].listPartition[k].ready + ">";
                            OPCInterface.listTags[j].treeNode.ImageIndex = (int)enumImageTree.Process;
                            subSubNode.Nodes.Add(OPCInterface.listTags[j].treeNode);
                            j++;



                            //2.2.- Partition["k"] => "Alarm"
                            OPCInterface.listTags[j].treeNode = new TreeNode();
                            // The partition Alarm leaf has the same label text as the zone Alarm
                            // leaves. Only the parent group and the listTags entry tell which
                            // level a node belongs to.
                            OPCInterface.listTags[j].treeNode.Text = "Alarm <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[i].listPartition[k].alarm) + "  " + OPCInterface.listSUBSYSTEM[i].listPartition[k].alarm + ">";
                            OPCInterface.listTags[j].treeNode.ImageIndex = (int)enumImageTree.Process;
                            subSubNode.Nodes.Add(OPCInterface.listTags[j].treeNode);
                            j++;

                            OPCInterface.listTags[j].treeNode = new TreeNode();
                            // Arm is the third partition leaf for every module type.
                            OPCInterface.listTags[j].treeNode.Text = "Arm <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[i].listPartition[k].arm) + "  " + OPCInterface.listSUBSYSTEM[i].listPartition[k].arm + ">";
                            OPCInterface.listTags[j].treeNode.ImageIndex = (int)enumImageTree.Process;
                            subSubNode.Nodes.Add(OPCInterface.listTags[j].treeNode);
                            j++;


                            // Trouble is the only module-dependent partition leaf and is added for
                            // IT100 only. Because it sits between Arm and Command, an IT100
                            // partition's Command takes its fifth slot instead of the fourth.
                            if (OPCInterface.listSUBSYSTEM[i].DataInterfaceModule == SUBSYSTEMDataInterfaceModule.IT100)
                            {
                                OPCInterface.listTags[j].treeNode = new TreeNode();
                                OPCInterface.listTags[j].treeNode.Text = "Trouble <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[i].listPartition[k].trouble) + "  " + OPCInterface.listSUBSYSTEM[i].listPartition[k].trouble + ">";
                                OPCInterface.listTags[j].treeNode.ImageIndex = (int)enumImageTree.Process;
                                subSubNode.Nodes.Add(OPCInterface.listTags[j].treeNode);
                                j++;
                            }


                            //2.4.- Partition["k"] => "Command"
                            OPCInterface.listTags[j].treeNode = new TreeNode();
                            // Unlike the subsystem Command, this label shows the numeric form
                            // first. If the value is numeric and outside the Int16 range,
                            // Convert.ToInt16 throws OverflowException and the build ends in the
                            // catch.
                            OPCInterface.listTags[j].treeNode.Text = "Command <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[i].listPartition[k].Command) + "  " + OPCInterface.listSUBSYSTEM[i].listPartition[k].Command + ">";
                            OPCInterface.listTags[j].treeNode.ImageIndex = (int)enumImageTree.Signal;
                            subSubNode.Nodes.Add(OPCInterface.listTags[j].treeNode);
                            j++;
                        }

                        //
                        //III.- ZONE Vector
                        //
                        int intNumberZone = OPCInterface.listSUBSYSTEM[i].listZone.Count;

                        // Zone groups are added under the subsystem after all its partition
                        // groups. They reuse the Partition icon. Each zone has 5 leaves (Open,
                        // Alarm, Tamper, Fault, Command), or 9 for PC4401.
                        for (int l = 0; l < intNumberZone; l++)
                        {
                            // Zones are numbered by list position as well, so l = 0 gives ZONE_1.
                            // They come after all of the subsystem's partition groups.
                            subSubNode = new TreeNode();
                            subSubNode.Text = string.Format("{0}_{1}", "ZONE", (l + 1));
                            subNode.Nodes.Add(subSubNode);
                            subSubNode.ImageIndex = (int)enumImageTree.Partition;



                            //3.1.- Zone["l"] => "Open"
                            OPCInterface.listTags[j].treeNode = new TreeNode();
                            // Open, Alarm, Tamper and Fault are added for every module type and
                            // come first in each zone group.
                            OPCInterface.listTags[j].treeNode.Text = "Open <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[i].listZone[l].Open) + "  " + OPCInterface.listSUBSYSTEM[i].listZone[l].Open + ">";
                            OPCInterface.listTags[j].treeNode.ImageIndex = (int)enumImageTree.Process;
                            subSubNode.Nodes.Add(OPCInterface.listTags[j].treeNode);
                            j++;


                            //3.2.- Zone["l"] => "Alarm"
                            OPCInterface.listTags[j].treeNode = new TreeNode();
                            // Zone fields are read through listZone[l] with capitalised names,
                            // unlike the lower-case partition fields.
                            OPCInterface.listTags[j].treeNode.Text = "Alarm <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[i].listZone[l].Alarm) + "  " + OPCInterface.listSUBSYSTEM[i].listZone[l].Alarm + ">";
                            OPCInterface.listTags[j].treeNode.ImageIndex = (int)enumImageTree.Process;
                            subSubNode.Nodes.Add(OPCInterface.listTags[j].treeNode);
                            j++;


                            //3.3.- Zone["l"] => "Tamper"
                            OPCInterface.listTags[j].treeNode = new TreeNode();
                            OPCInterface.listTags[j].treeNode.Text = "Tamper <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[i].listZone[l].Tamper) + "  " + OPCInterface.listSUBSYSTEM[i].listZone[l].Tamper + ">";
                            OPCInterface.listTags[j].treeNode.ImageIndex = (int)enumImageTree.Process;
                            subSubNode.Nodes.Add(OPCInterface.listTags[j].treeNode);
                            j++;


                            //3.4.- Zone["l"] => "Fault"
                            OPCInterface.listTags[j].treeNode = new TreeNode();
                            OPCInterface.listTags[j].treeNode.Text = "Fault <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[i].listZone[l].Fault) + "  " + OPCInterface.listSUBSYSTEM[i].listZone[l].Fault + ">";
                            OPCInterface.listTags[j].treeNode.ImageIndex = (int)enumImageTree.Process;
                            subSubNode.Nodes.Add(OPCInterface.listTags[j].treeNode);
                            j++;


                            //3.10.- Zone["l"] => "BatteryState"
                            //3.13.- Zone["l"] => "DoorForcedState"
                            //3.14.- Zone["l"] => "DoorOpenAlarmState"
                            //3.16.- Zone["l"] => "BypassState"
                            if (OPCInterface.listSUBSYSTEM[i].DataInterfaceModule == SUBSYSTEMDataInterfaceModule.PC4401)
                            {

                                // These are four PC4401-only zone leaves; the label Battery takes
                                // its value from BatteryState.
                                OPCInterface.listTags[j].treeNode = new TreeNode();
                                OPCInterface.listTags[j].treeNode.Text = "Battery <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[i].listZone[l].BatteryState) + "  " + OPCInterface.listSUBSYSTEM[i].listZone[l].BatteryState + ">";
                                OPCInterface.listTags[j].treeNode.ImageIndex = (int)enumImageTree.Process;
                                subSubNode.Nodes.Add(OPCInterface.listTags[j].treeNode);
                                j++;



                                OPCInterface.listTags[j].treeNode = new TreeNode();
                                OPCInterface.listTags[j].treeNode.Text = "DoorForcedState <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[i].listZone[l].DoorForcedState) + "  " + OPCInterface.listSUBSYSTEM[i].listZone[l].DoorForcedState + ">";
                                OPCInterface.listTags[j].treeNode.ImageIndex = (int)enumImageTree.Process;
                                subSubNode.Nodes.Add(OPCInterface.listTags[j].treeNode);
                                j++;


                                OPCInterface.listTags[j].treeNode = new TreeNode();
                                // The label reads DoorOpenAlarmState, but the value comes from the
                                // DoorOpenTooLongState field, so a search for either name finds
                                // only one side.
                                OPCInterface.listTags[j].treeNode.Text = "DoorOpenAlarmState <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[i].listZone[l].DoorOpenTooLongState) + "  " + OPCInterface.listSUBSYSTEM[i].listZone[l].DoorOpenTooLongState + ">";
                                OPCInterface.listTags[j].treeNode.ImageIndex = (int)enumImageTree.Process;
                                subSubNode.Nodes.Add(OPCInterface.listTags[j].treeNode);
                                j++;


                                OPCInterface.listTags[j].treeNode = new TreeNode();
                                // For PC4401, Bypass is the eighth leaf of the zone, just before
                                // Command.
                                OPCInterface.listTags[j].treeNode.Text = "Bypass <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[i].listZone[l].BypassState) + "  " + OPCInterface.listSUBSYSTEM[i].listZone[l].BypassState + ">";
                                OPCInterface.listTags[j].treeNode.ImageIndex = (int)enumImageTree.Process;
                                subSubNode.Nodes.Add(OPCInterface.listTags[j].treeNode);
                                j++;
                            }


                            //3.19.- Zone["l"] => "Command"
                            OPCInterface.listTags[j].treeNode = new TreeNode();
                            // Zone Command closes each zone group with the Signal icon, and its
                            // listTags entry is the last one written for that zone.
                            OPCInterface.listTags[j].treeNode.Text = "Command <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[i].listZone[l].Command) + "  " + OPCInterface.listSUBSYSTEM[i].listZone[l].Command + ">";
                            OPCInterface.listTags[j].treeNode.ImageIndex = (int)enumImageTree.Signal;
                            subSubNode.Nodes.Add(OPCInterface.listTags[j].treeNode);
                            j++;
                        }
                    }





                    // This entry is logged only when every subsystem, partition and zone has been
                    // processed without an exception.
                    OPC_LOG(enumImageLOG.Info, "OPC Server", "OPC GUI - Tree View created successfully");


                }
                catch (Exception)
                {
                    // The exception is discarded, so the log records only that the build failed.
                    // The nodes added before the failure stay in the tree, and the status label
                    // still reads Loaded.
                    OPC_LOG(enumImageLOG.Error, "OPC Server", "OPC GUI - Tree View no created");
                }
            }
        }

        #endregion
    }
}
