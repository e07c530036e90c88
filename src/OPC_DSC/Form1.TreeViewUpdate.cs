/*
 * Refreshes the form's tree view from the live OPCInterface model. Node 0 holds the settings
 * lines, and each subsystem has its own top-level node, whose children are its panel tags, then
 * one node per partition and one node per zone. The method moves itself onto the UI thread through
 * Invoke, and it returns early when there is no license, when the demo has expired or when the
 * window is minimized. Only expanded nodes have their child text rebuilt, and each text is written
 * only when it differs from the string just computed. A running counter, iTAG, numbers the tags in
 * walk order and checks each one against licenceNumTAGS, so the visiting order here must match the
 * order in which the tree was built.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO.Ports;

namespace OPC_DSC
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Assumes the tree already has the layout this walk expects: Nodes[0] with at least four
        /// children, a top-level node at 1 + i for each subsystem visited, and under each subsystem
        /// its panel tags, then its partitions and then its zones, in list order. Nothing here
        /// creates or removes nodes. A node that is missing makes a TreeNodeCollection indexer
        /// throw ArgumentOutOfRangeException instead of being skipped, so any change to the tree
        /// builder must be matched here index for index.
        /// </summary>
        private void OPC_TreeView_Update()
        {
            // intCounterCL indexes the direct children of one subsystem node. It keeps climbing
            // from the panel tags into the partition nodes and then the zone nodes. intCounterItem
            // indexes the children inside a single partition or zone node and starts again at 0
            // for each one.
            int intSizeList;
            int intCounterCL = 0;
            int intCounterItem = 0;
            bool isNodeExpanded = false;
            int iSUBSYSTEM = 0;
            // The partition and zone counts are read once per subsystem, in the for initializers
            // below. The loop bounds therefore use the list sizes seen when each loop begins.
            int intNumberPartition;
            int b;
            int j;
            int intNumberZone;

            // iTAG is declared outside the subsystem loop, so its count carries on from one
            // subsystem to the next instead of restarting. On a Licensed install, values show only
            // while the running count is below licenceNumTAGS.
            uint iTAG = 0;

            // With no license, or with an expired demo, nothing is refreshed, not even the
            // settings node, so every node keeps the text it had before. Any license state that is
            // neither demo-running nor Licensed passes this check, and then each tag below falls
            // into its not-licensed branch.
            if ((OPC_LicenseState == LicenseState.DEMOversionExpired) || (OPC_LicenseState == LicenseState.none))
            {
                return;
            }
            
            // WinForms controls must only be touched on the thread that created them.
            // InvokeRequired is true on any other thread, and Invoke then runs this same method on
            // the UI thread and blocks the caller until it finishes. The return that follows stops
            // the off-thread call from going on to touch the tree itself.
            if (GUI_treeView.InvokeRequired)
            {
                // The re-entered call starts again from the top, so the license check is evaluated
                // a second time, on the UI thread, before any node is read.
                GUI_treeView.Invoke(new DelegateOPC_TreeViewUpdate(OPC_TreeView_Update));
                return;
            }

            // A minimized window skips the whole walk. The text is brought up to date only by a
            // later call made after the window is restored, since nothing here records that an
            // update was skipped.
            if (WindowState == FormWindowState.Minimized)
            {
                return;
            }

            // The settings lines sit at fixed children 0 to 3 of node 0, so the settings node must
            // be built with these four lines first and in this order. They are refreshed only
            // while node 0 is expanded, so a collapsed settings node keeps its old text until the
            // user opens it and the next call runs.
            isNodeExpanded = GUI_treeView.Nodes[0].IsExpanded;
            if (isNodeExpanded == true)
            {
                // Each line is rebuilt from the live value and compared with the node's current
                // text before any write. An unchanged value therefore never writes to the node.
                // The compared string and the written string must be built identically, or the
                // node would be rewritten on every call.
                if (GUI_treeView.Nodes[0].Nodes[0].Text != "ReconnectionFrequency[s]: <" + OPCInterface.objSettings.intReconnectionFrequency + ">")
                {
                    GUI_treeView.Nodes[0].Nodes[0].Text = "ReconnectionFrequency[s]: <" + OPCInterface.objSettings.intReconnectionFrequency + ">";
                }
                if (GUI_treeView.Nodes[0].Nodes[1].Text != "System_status_update[s]: <" + OPCInterface.objSettings.intStatusUpdate_s + ">")
                {
                    GUI_treeView.Nodes[0].Nodes[1].Text = "System_status_update[s]: <" + OPCInterface.objSettings.intStatusUpdate_s + ">";
                }
                // This line reads intNumberSUBSYSTEMMaxConfigured from objOPC_Property, while the
                // two lines above read objSettings and the line below reads dateXMLUploaded
                // directly from OPCInterface.
                if (GUI_treeView.Nodes[0].Nodes[2].Text != "Maximum_number_SUBSYSTEM: <" + OPCInterface.objOPC_Property.intNumberSUBSYSTEMMaxConfigured + ">")
                {
                    GUI_treeView.Nodes[0].Nodes[2].Text = "Maximum_number_SUBSYSTEM: <" + OPCInterface.objOPC_Property.intNumberSUBSYSTEMMaxConfigured + ">";
                }
                if (GUI_treeView.Nodes[0].Nodes[3].Text != "Date_XML_Upload: <" + OPCInterface.dateXMLUploaded.ToString() + ">")
                {
                    GUI_treeView.Nodes[0].Nodes[3].Text = "Date_XML_Upload: <" + OPCInterface.dateXMLUploaded.ToString() + ">";
                }
            }

            // The list count is read once before the loop. Subsystem i maps to top-level node 1 +
            // i because node 0 is the settings node, so the tree needs one top-level node for each
            // subsystem the loop reaches.
            intSizeList = OPCInterface.listSUBSYSTEM.Count;
            for (iSUBSYSTEM = 0; iSUBSYSTEM < intSizeList; iSUBSYSTEM++)
            {
                // Index 0 never triggers the break, so the first subsystem is refreshed even when
                // it is NotConfigured. For any later index, the first NotConfigured entry ends the
                // loop, and configured entries after it are not refreshed in this call. For
                // example, with entries configured, configured, not configured, configured,
                // subsystems 0 and 1 are refreshed and the loop stops at 2.
                if ((OPCInterface.listSUBSYSTEM[iSUBSYSTEM].ConfiguredFromXML == SUBSYSTEMConfigured.NotConfigured) && (iSUBSYSTEM != 0))
                {
                    // Because this is a break and not a continue, every later subsystem node keeps
                    // the icon and text it had before, and nothing further runs in this call.
                    break;
                }

                //NOTE: iTAG is used to identify of license allowed to show/update tag's value
                
                //ConfiguredFromXML d0
                //1 tag here
                //e.g.,
                //<Subsystem_0:Configured>True</Subsystem_0:Configured>
                intCounterCL = 0;
                // The subsystem's expanded state is read before anything else. Its icon is updated
                // on every visit, expanded or collapsed, and is chosen from ConnectionState alone:
                // Disconnected selects Config._ICON_GREEN and every other state selects
                // Config._ICON_RED.
                isNodeExpanded = GUI_treeView.Nodes[1 + iSUBSYSTEM].IsExpanded;
                if (OPCInterface.listSUBSYSTEM[iSUBSYSTEM].ConnectionState == SUBSYSTEMConnectionState.Disconnected)
                {
                    GUI_treeView.Nodes[1 + iSUBSYSTEM].ImageIndex = Config._ICON_GREEN;
                }
                else
                {
                    GUI_treeView.Nodes[1 + iSUBSYSTEM].ImageIndex = Config._ICON_RED;
                }

                // A collapsed subsystem leaves all of its child nodes alone, including its
                // partition and zone nodes, whose icons and texts stay as they were.
                if (isNodeExpanded == true)
                {
                    //d0:Configured
                    if ((OPC_LicenseState == LicenseState.DEMOversionRunning) || ((iTAG < licenceNumTAGS) && (OPC_LicenseState == LicenseState.Licensed)))
                    {
                        // Every tag block below uses the same rule. A running demo shows the value
                        // whatever iTAG is. A Licensed install shows the value only while this
                        // tag's iTAG is below licenceNumTAGS, and any other case writes the fixed
                        // not-licensed text. The test reads iTAG before the increment, so a limit
                        // of N admits tags 0 to N-1, exactly N tags.
                        if (GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text != "Configured: <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[iSUBSYSTEM].ConfiguredFromXML) + "   " + OPCInterface.listSUBSYSTEM[iSUBSYSTEM].ConfiguredFromXML + ">")
                        {
                            // Convert.ToInt16 on an enum gives its underlying number, and string
                            // concatenation of the same enum gives its member name. The text
                            // therefore reads as the number, three spaces, then the name, all
                            // inside angle brackets. An enum whose value does not fit in Int16
                            // would make Convert.ToInt16 throw OverflowException.
                            GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text = "Configured: <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[iSUBSYSTEM].ConfiguredFromXML) + "   " + OPCInterface.listSUBSYSTEM[iSUBSYSTEM].ConfiguredFromXML + ">";
                        }
                    }
                    else if (GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text != "Configured: <not licensed>")
                    {
                        // The not-licensed text is compared before it is written too, so a node
                        // past the license limit is written once and then left alone on later
                        // calls.
                        GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text = "Configured: <not licensed>";
                    }
                    // iTAG and intCounterCL both advance whether the value or the not-licensed
                    // text was shown. Later tags are therefore numbered by their position in the
                    // walk, not by how many tags were licensed before them.
                    iTAG++;
                    intCounterCL++;
            
                    //d0:ID (z0)
                    //1 tag here
                    //e.g.,
                    //<Subsystem_0:ID>0</Subsystem_0:ID>
                    if ((OPC_LicenseState == LicenseState.DEMOversionRunning) || ((iTAG < licenceNumTAGS) && (OPC_LicenseState == LicenseState.Licensed)))
                    {
                        // With licenceNumTAGS = 1 on a Licensed install and subsystem 0 expanded,
                        // Configured (iTAG 0) shows its value, and this ID line (iTAG 1) already
                        // shows the not-licensed text. ID has no enum name part, so its compare
                        // uses the shorter single-value format.
                        if (GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text != "ID: <" + OPCInterface.listSUBSYSTEM[iSUBSYSTEM].intID.ToString() + ">")
                        {
                            GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text = "ID: <" + OPCInterface.listSUBSYSTEM[iSUBSYSTEM].intID.ToString() + ">";
                        }
                    }
                    else if (GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text != "ID: <not licensed>")
                    {
                        GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text = "ID: <not licensed>";
                    }
                    iTAG++;
                    intCounterCL++;

                    //d0:Description (z1)
                    //1 tag here
                    //e.g.,
                    //<Subsystem_0:Description>main panel</Subsystem_0:Description>
                    if ((OPC_LicenseState == LicenseState.DEMOversionRunning) || ((iTAG < licenceNumTAGS) && (OPC_LicenseState == LicenseState.Licensed)))
                    {
                        // The description is inserted as it stands. String concatenation treats a
                        // null as empty, so a null description shows as an empty pair of angle
                        // brackets and causes no exception here.
                        if (GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text != "Description: <" + OPCInterface.listSUBSYSTEM[iSUBSYSTEM].strDescription + ">")
                        {
                            GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text = "Description: <" + OPCInterface.listSUBSYSTEM[iSUBSYSTEM].strDescription + ">";
                        }
                    }
                    else if (GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text != "Description: <not licensed>")
                    {
                        GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text = "Description: <not licensed>";
                    }
                    iTAG++;
                    intCounterCL++;
                    
            
                    //d0:SerialPortState
                    //1 tag here
                    //e.g.,
                    //<Subsystem_0:SerialPortState>1</Subsystem_0:SerialPortState>
                    if ((OPC_LicenseState == LicenseState.DEMOversionRunning) || ((iTAG < licenceNumTAGS) && (OPC_LicenseState == LicenseState.Licensed)))
                    {
                        // SerialPortState is child 3 on every module, because no module-specific
                        // tag comes before PanelAux. The seven tags common to every panel always
                        // take children and tags 0 to 6.
                        if (GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text != "SerialPortState: <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[iSUBSYSTEM].SerialPortState) + "   " + OPCInterface.listSUBSYSTEM[iSUBSYSTEM].SerialPortState + ">")
                        {
                            GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text = "SerialPortState: <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[iSUBSYSTEM].SerialPortState) + "   " + OPCInterface.listSUBSYSTEM[iSUBSYSTEM].SerialPortState + ">";
                        }
                    }
                    else if (GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text != "SerialPortState: <not licensed>")
                    {
                        GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text = "SerialPortState: <not licensed>";
                    } 
                    iTAG++;
                    intCounterCL++;

                    //d0:ConnectionState
                    //1 tag here
                    //e.g.,
                    //<Subsystem_0:ConnectionState>1</Subsystem_0:ConnectionState>
                    if ((OPC_LicenseState == LicenseState.DEMOversionRunning) || ((iTAG < licenceNumTAGS) && (OPC_LicenseState == LicenseState.Licensed)))
                    {
                        // ConnectionState drives both this line and the subsystem icon set above.
                        // Both therefore change on the same call after the state changes, though
                        // this line only while the subsystem is expanded.
                        if (GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text != "ConnectionState: <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[iSUBSYSTEM].ConnectionState) + "   " + OPCInterface.listSUBSYSTEM[iSUBSYSTEM].ConnectionState + ">")
                        {
                            GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text = "ConnectionState: <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[iSUBSYSTEM].ConnectionState) + "   " + OPCInterface.listSUBSYSTEM[iSUBSYSTEM].ConnectionState + ">";
                        }
                    }
                    else if (GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text != "ConnectionState: <not licensed>")
                    {
                        GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text = "ConnectionState: <not licensed>";
                    }
                    iTAG++;
                    intCounterCL++;

                    //d0:PannelBatteryState
                    //1 tag here
                    //e.g.,
                    //<Subsystem_0:PannelBatteryState>0</Subsystem_0:PannelBatteryState>
                    if ((OPC_LicenseState == LicenseState.DEMOversionRunning) || ((iTAG < licenceNumTAGS) && (OPC_LicenseState == LicenseState.Licensed)))
                    {
                        // PannelBatteryState and PannelACState are children 5 and 6 on every
                        // module, the last of the seven common tags. The property names are
                        // spelled this way in the model, and the labels use the same spelling.
                        if (GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text != "PannelBatteryState: <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[iSUBSYSTEM].PannelBatteryState) + "   " + OPCInterface.listSUBSYSTEM[iSUBSYSTEM].PannelBatteryState + ">")
                        {
                            GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text = "PannelBatteryState: <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[iSUBSYSTEM].PannelBatteryState) + "   " + OPCInterface.listSUBSYSTEM[iSUBSYSTEM].PannelBatteryState + ">";
                        }
                    }
                    else if (GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text != "PannelBatteryState: <not licensed>")
                    {
                        GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text = "PannelBatteryState: <not licensed>";
                    }
                    iTAG++;
                    intCounterCL++;

                    //d0:PannelACState
                    //1 tag here
                    //e.g.,
                    //<Subsystem_0:PannelACState>0</Subsystem_0:PannelACState>
                    if ((OPC_LicenseState == LicenseState.DEMOversionRunning) || ((iTAG < licenceNumTAGS) && (OPC_LicenseState == LicenseState.Licensed)))
                    {
                        if (GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text != "PannelACState: <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[iSUBSYSTEM].PannelACState) + "   " + OPCInterface.listSUBSYSTEM[iSUBSYSTEM].PannelACState + ">")
                        {
                            GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text = "PannelACState: <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[iSUBSYSTEM].PannelACState) + "   " + OPCInterface.listSUBSYSTEM[iSUBSYSTEM].PannelACState + ">";
                        }
                    }
                    else if (GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text != "PannelACState: <not licensed>")
                    {
                        GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text = "PannelACState: <not licensed>";
                    }
                    // At this point intCounterCL is 7 on every module, which is the index PanelAux
                    // takes on PC4401.
                    iTAG++;
                    intCounterCL++;

                    //d0:PanelAux (only PC4401)
                    //1 tag here
                    //e.g.,
                    //<Subsystem_0:PanelAux>0</Subsystem_0:PanelAux>
                    if (OPCInterface.listSUBSYSTEM[iSUBSYSTEM].DataInterfaceModule == SUBSYSTEMDataInterfaceModule.PC4401)
                    {
                        // PanelAux is child 7 only on PC4401 panels. For IT100 this block is
                        // skipped and neither counter moves, so SystemBellState lands at child 7
                        // and iTAG 7 instead of 8. The tree builder must add the same conditional
                        // child, or every later index under this subsystem would be off by one.
                        if ((OPC_LicenseState == LicenseState.DEMOversionRunning) || ((iTAG < licenceNumTAGS) && (OPC_LicenseState == LicenseState.Licensed)))
                        {
                            if (GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text != "PanelAux: <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[iSUBSYSTEM].PanelAux) + "   " + OPCInterface.listSUBSYSTEM[iSUBSYSTEM].PanelAux + ">")
                            {
                                GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text = "PanelAux: <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[iSUBSYSTEM].PanelAux) + "   " + OPCInterface.listSUBSYSTEM[iSUBSYSTEM].PanelAux + ">";
                            }
                        }
                        else if (GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text != "PanelAux: <not licensed>")
                        {
                            GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text = "PanelAux: <not licensed>";
                        }
                        iTAG++;
                        intCounterCL++;
                    }

                    //d0:SystemBellState
                    //1 tag here
                    //e.g.,
                    //<Subsystem_0:SystemBellState>0</Subsystem_0:SystemBellState>
                    if ((OPC_LicenseState == LicenseState.DEMOversionRunning) || ((iTAG < licenceNumTAGS) && (OPC_LicenseState == LicenseState.Licensed)))
                    {
                        // SystemBellState is child and tag 8 on PC4401 and 7 on IT100. With
                        // licenceNumTAGS = 8, the check 8 < 8 fails on PC4401, which shows the
                        // not-licensed text, while IT100 passes 7 < 8 and shows the value.
                        if (GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text != "SystemBellState: <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[iSUBSYSTEM].SystemBellState) + "   " + OPCInterface.listSUBSYSTEM[iSUBSYSTEM].SystemBellState + ">")
                        {
                            GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text = "SystemBellState: <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[iSUBSYSTEM].SystemBellState) + "   " + OPCInterface.listSUBSYSTEM[iSUBSYSTEM].SystemBellState + ">";
                        }
                    }
                    else if (GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text != "SystemBellState: <not licensed>")
                    {
                        GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text = "SystemBellState: <not licensed>";
                    }
                    iTAG++;
                    intCounterCL++;

                    //d0:TLMLine1State
                    //1 tag here
                    //e.g.,
                    //<Subsystem_0:TLMLine1State>1</Subsystem_0:TLMLine1State>
                    if ((OPC_LicenseState == LicenseState.DEMOversionRunning) || ((iTAG < licenceNumTAGS) && (OPC_LicenseState == LicenseState.Licensed)))
                    {
                        // TLMLine1State and TLMLine2State follow at indexes 9 and 10 on PC4401, or
                        // 8 and 9 on IT100.
                        if (GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text != "TLMLine1State: <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[iSUBSYSTEM].TLMLine1State) + "   " + OPCInterface.listSUBSYSTEM[iSUBSYSTEM].TLMLine1State + ">")
                        {
                            GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text = "TLMLine1State: <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[iSUBSYSTEM].TLMLine1State) + "   " + OPCInterface.listSUBSYSTEM[iSUBSYSTEM].TLMLine1State + ">";
                        }
                    }
                    else if (GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text != "TLMLine1State: <not licensed>")
                    {
                        GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text = "TLMLine1State: <not licensed>";
                    }
                    iTAG++;
                    intCounterCL++;

                    //d0:TLMLine2State
                    //1 tag here
                    //e.g.,
                    //<Subsystem_0:TLMLine2State>0</Subsystem_0:TLMLine2State>
                    if ((OPC_LicenseState == LicenseState.DEMOversionRunning) || ((iTAG < licenceNumTAGS) && (OPC_LicenseState == LicenseState.Licensed)))
                    {
                        if (GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text != "TLMLine2State: <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[iSUBSYSTEM].TLMLine2State) + "   " + OPCInterface.listSUBSYSTEM[iSUBSYSTEM].TLMLine2State + ">")
                        {
                            GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text = "TLMLine2State: <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[iSUBSYSTEM].TLMLine2State) + "   " + OPCInterface.listSUBSYSTEM[iSUBSYSTEM].TLMLine2State + ">";
                        }
                    }
                    else if (GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text != "TLMLine2State: <not licensed>")
                    {
                        GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text = "TLMLine2State: <not licensed>";
                    }
                    iTAG++;
                    intCounterCL++;

                    //d0:GeneralSystemTamperState
                    //1 tag here
                    //e.g.,
                    //<Subsystem_0:GeneralSystemTamperState>1</Subsystem_0:GeneralSystemTamperState>
                    if ((OPC_LicenseState == LicenseState.DEMOversionRunning) || ((iTAG < licenceNumTAGS) && (OPC_LicenseState == LicenseState.Licensed)))
                    {
                        // GeneralSystemTamperState closes the four tags common to both modules
                        // that come after PanelAux. It sits at index 11 on PC4401 and 10 on IT100.
                        if (GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text != "GeneralSystemTamperState: <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[iSUBSYSTEM].GeneralSystemTamperState) + "   " + OPCInterface.listSUBSYSTEM[iSUBSYSTEM].GeneralSystemTamperState + ">")
                        {
                            GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text = "GeneralSystemTamperState: <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[iSUBSYSTEM].GeneralSystemTamperState) + "   " + OPCInterface.listSUBSYSTEM[iSUBSYSTEM].GeneralSystemTamperState + ">";
                        }
                    }
                    else if (GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text != "GeneralSystemTamperState: <not licensed>")
                    {
                        GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text = "GeneralSystemTamperState: <not licensed>";
                    }
                    iTAG++;
                    intCounterCL++;

                    // GeneralSystemTrouble and GeneralModuleCom exist only for PC4401 panels. Both
                    // counters move only inside this block.
                    if (OPCInterface.listSUBSYSTEM[iSUBSYSTEM].DataInterfaceModule == SUBSYSTEMDataInterfaceModule.PC4401)
                    {
                        //d0:GeneralSystemTrouble
                        //1 tag here
                        //e.g.,
                        //<Subsystem_0:GeneralSystemTrouble>1</Subsystem_0:GeneralSystemTrouble>
                        if ((OPC_LicenseState == LicenseState.DEMOversionRunning) || ((iTAG < licenceNumTAGS) && (OPC_LicenseState == LicenseState.Licensed)))
                        {
                            // On PC4401, GeneralSystemTrouble and GeneralModuleCom take indexes 12
                            // and 13, directly after GeneralSystemTamperState.
                            if (GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text != "GeneralSystemTrouble: <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[iSUBSYSTEM].GeneralSystemTrouble) + "   " + OPCInterface.listSUBSYSTEM[iSUBSYSTEM].GeneralSystemTrouble + ">")
                            {
                                GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text = "GeneralSystemTrouble: <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[iSUBSYSTEM].GeneralSystemTrouble) + "   " + OPCInterface.listSUBSYSTEM[iSUBSYSTEM].GeneralSystemTrouble + ">";
                            }
                        }
                        else if (GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text != "GeneralSystemTrouble: <not licensed>")
                        {
                            GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text = "GeneralSystemTrouble: <not licensed>";
                        }
                        iTAG++;
                        intCounterCL++;

                        //d0:GeneralModuleCom
                        //1 tag here
                        //e.g.,
                        //<Subsystem_0:GeneralModuleCom>0</Subsystem_0:GeneralModuleCom>
                        if ((OPC_LicenseState == LicenseState.DEMOversionRunning) || ((iTAG < licenceNumTAGS) && (OPC_LicenseState == LicenseState.Licensed)))
                        {
                            if (GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text != "GeneralModuleCom: <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[iSUBSYSTEM].GeneralModuleCom) + "   " + OPCInterface.listSUBSYSTEM[iSUBSYSTEM].GeneralModuleCom + ">")
                            {
                                GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text = "GeneralModuleCom: <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[iSUBSYSTEM].GeneralModuleCom) + "   " + OPCInterface.listSUBSYSTEM[iSUBSYSTEM].GeneralModuleCom + ">";
                            }
                        }
                        else if (GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text != "GeneralModuleCom: <not licensed>")
                        {
                            GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text = "GeneralModuleCom: <not licensed>";
                        }
                        iTAG++;
                        intCounterCL++;
                    }

                    //d0:WirelessKeyBatteryState
                    //1 tag here
                    //e.g.,
                    //<Subsystem_0:WirelessKeyBatteryState>0</Subsystem_0:WirelessKeyBatteryState>
                    if ((OPC_LicenseState == LicenseState.DEMOversionRunning) || ((iTAG < licenceNumTAGS) && (OPC_LicenseState == LicenseState.Licensed)))
                    {
                        // WirelessKeyBatteryState is index 14 on PC4401, after its two module-only
                        // tags, and 11 on IT100. HandheldKeypadBatteryState follows at 15 or 12.
                        if (GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text != "WirelessKeyBatteryState: <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[iSUBSYSTEM].WirelessKeyBatteryState) + "   " + OPCInterface.listSUBSYSTEM[iSUBSYSTEM].WirelessKeyBatteryState + ">")
                        {
                            GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text = "WirelessKeyBatteryState: <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[iSUBSYSTEM].WirelessKeyBatteryState) + "   " + OPCInterface.listSUBSYSTEM[iSUBSYSTEM].WirelessKeyBatteryState + ">";
                        }
                    }
                    else if (GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text != "WirelessKeyBatteryState: <not licensed>")
                    {
                        GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text = "WirelessKeyBatteryState: <not licensed>";
                    }
                    iTAG++;
                    intCounterCL++;

                    //d0:HandheldKeypadBatteryState
                    //1 tag here
                    //e.g.,
                    //<Subsystem_0:HandheldKeypadBatteryState>0</Subsystem_0:HandheldKeypadBatteryState>
                    if ((OPC_LicenseState == LicenseState.DEMOversionRunning) || ((iTAG < licenceNumTAGS) && (OPC_LicenseState == LicenseState.Licensed)))
                    {
                        if (GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text != "HandheldKeypadBatteryState: <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[iSUBSYSTEM].HandheldKeypadBatteryState) + "   " + OPCInterface.listSUBSYSTEM[iSUBSYSTEM].HandheldKeypadBatteryState + ">")
                        {
                            GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text = "HandheldKeypadBatteryState: <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[iSUBSYSTEM].HandheldKeypadBatteryState) + "   " + OPCInterface.listSUBSYSTEM[iSUBSYSTEM].HandheldKeypadBatteryState + ">";
                        }
                    }
                    else if (GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text != "HandheldKeypadBatteryState: <not licensed>")
                    {
                        GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text = "HandheldKeypadBatteryState: <not licensed>";
                    }
                    // After this increment, intCounterCL and iTAG have moved 16 places on PC4401
                    // and 13 on IT100 for this subsystem. From here the two modules take different
                    // module-only blocks.
                    iTAG++;
                    intCounterCL++;

                    // AuxiliaryInputAlarm, HomeAutomation and FireState exist only on IT100
                    // panels, at indexes 13, 14 and 15. A PC4401 panel skips this block and goes
                    // straight to its six wire-smoke, Combus, ground and waterflow tags, which
                    // start at 16.
                    if (OPCInterface.listSUBSYSTEM[iSUBSYSTEM].DataInterfaceModule == SUBSYSTEMDataInterfaceModule.IT100)
                    {
                        //d0:AuxiliaryInputAlarm
                        //1 tag here
                        //e.g.,
                        //<Subsystem_0:AuxiliaryInputAlarm>0</Subsystem_0:AuxiliaryInputAlarm>
                        if ((OPC_LicenseState == LicenseState.DEMOversionRunning) || ((iTAG < licenceNumTAGS) && (OPC_LicenseState == LicenseState.Licensed)))
                        {
                            // The same value-or-not-licensed rule applies here. On an IT100 panel
                            // with licenceNumTAGS = 14, AuxiliaryInputAlarm (13) shows its value
                            // and HomeAutomation (14) shows the not-licensed text.
                            if (GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text != "AuxiliaryInputAlarm: <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[iSUBSYSTEM].AuxiliaryInputAlarm) + "   " + OPCInterface.listSUBSYSTEM[iSUBSYSTEM].AuxiliaryInputAlarm + ">")
                            {
                                GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text = "AuxiliaryInputAlarm: <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[iSUBSYSTEM].AuxiliaryInputAlarm) + "   " + OPCInterface.listSUBSYSTEM[iSUBSYSTEM].AuxiliaryInputAlarm + ">";
                            }
                        }
                        else if (GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text != "AuxiliaryInputAlarm: <not licensed>")
                        {
                            GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text = "AuxiliaryInputAlarm: <not licensed>";
                        }
                        iTAG++;
                        intCounterCL++;

                        //d0:HomeAutomation
                        //1 tag here
                        //e.g.,
                        //<Subsystem_0:HomeAutomation>0</Subsystem_0:HomeAutomation>
                        if ((OPC_LicenseState == LicenseState.DEMOversionRunning) || ((iTAG < licenceNumTAGS) && (OPC_LicenseState == LicenseState.Licensed)))
                        {
                            if (GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text != "HomeAutomation: <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[iSUBSYSTEM].HomeAutomation) + "   " + OPCInterface.listSUBSYSTEM[iSUBSYSTEM].HomeAutomation + ">")
                            {
                                GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text = "HomeAutomation: <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[iSUBSYSTEM].HomeAutomation) + "   " + OPCInterface.listSUBSYSTEM[iSUBSYSTEM].HomeAutomation + ">";
                            }
                        }
                        else if (GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text != "HomeAutomation: <not licensed>")
                        {
                            GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text = "HomeAutomation: <not licensed>";
                        }
                        iTAG++;
                        intCounterCL++;

                        //d0:FireState
                        //1 tag here
                        //e.g.,
                        //<Subsystem_0:FireState>0</Subsystem_0:FireState>
                        if ((OPC_LicenseState == LicenseState.DEMOversionRunning) || ((iTAG < licenceNumTAGS) && (OPC_LicenseState == LicenseState.Licensed)))
                        {
                            // FireState closes the IT100-only block at index 15, so on IT100
                            // DuressAlarm starts at 16.
                            if (GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text != "FireState: <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[iSUBSYSTEM].FireState) + "   " + OPCInterface.listSUBSYSTEM[iSUBSYSTEM].FireState + ">")
                            {
                                GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text = "FireState: <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[iSUBSYSTEM].FireState) + "   " + OPCInterface.listSUBSYSTEM[iSUBSYSTEM].FireState + ">";
                            }
                        }
                        else if (GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text != "FireState: <not licensed>")
                        {
                            GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text = "FireState: <not licensed>";
                        }
                        iTAG++;
                        intCounterCL++;
                    }

                    // The six wire smoke, Combus, ground and waterflow tags exist only for PC4401
                    // panels. Counting panel-level tags gives 7 common ones before PanelAux, then
                    // a few module-specific ones, then 6 more at the end. That totals 28 for PC4401
                    // (7+1+4+2+2+6+6) and 22 for IT100 (7+4+2+3+6). So the first partition node
                    // sits at child 28 or 22.
                    if (OPCInterface.listSUBSYSTEM[iSUBSYSTEM].DataInterfaceModule == SUBSYSTEMDataInterfaceModule.PC4401)
                    {
                        //d0:WireSmokeAlarmState
                        //1 tag here
                        //e.g.,
                        //<Subsystem_0:WireSmokeAlarmState>0</Subsystem_0:WireSmokeAlarmState>
                        if ((OPC_LicenseState == LicenseState.DEMOversionRunning) || ((iTAG < licenceNumTAGS) && (OPC_LicenseState == LicenseState.Licensed)))
                        {
                            // The six PC4401-only tags in this block run from index 16 to 21:
                            // WireSmokeAlarmState, WireSmokeTroubleState, CombusState, Ground,
                            // WaterflowAlarm and WaterflowTrouble.
                            if (GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text != "WireSmokeAlarmState: <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[iSUBSYSTEM].WireSmokeAlarmState) + "   " + OPCInterface.listSUBSYSTEM[iSUBSYSTEM].WireSmokeAlarmState + ">")
                            {
                                GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text = "WireSmokeAlarmState: <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[iSUBSYSTEM].WireSmokeAlarmState) + "   " + OPCInterface.listSUBSYSTEM[iSUBSYSTEM].WireSmokeAlarmState + ">";
                            }
                        }
                        else if (GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text != "WireSmokeAlarmState: <not licensed>")
                        {
                            GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text = "WireSmokeAlarmState: <not licensed>";
                        }
                        iTAG++;
                        intCounterCL++;

                        //d0:WireSmokeTroubleState
                        //1 tag here
                        //e.g.,
                        //<Subsystem_0:WireSmokeTroubleState>0</Subsystem_0:WireSmokeTroubleState>
                        if ((OPC_LicenseState == LicenseState.DEMOversionRunning) || ((iTAG < licenceNumTAGS) && (OPC_LicenseState == LicenseState.Licensed)))
                        {
                            if (GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text != "WireSmokeTroubleState: <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[iSUBSYSTEM].WireSmokeTroubleState) + "   " + OPCInterface.listSUBSYSTEM[iSUBSYSTEM].WireSmokeTroubleState + ">")
                            {
                                GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text = "WireSmokeTroubleState: <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[iSUBSYSTEM].WireSmokeTroubleState) + "   " + OPCInterface.listSUBSYSTEM[iSUBSYSTEM].WireSmokeTroubleState + ">";
                            }
                        }
                        else if (GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text != "WireSmokeTroubleState: <not licensed>")
                        {
                            GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text = "WireSmokeTroubleState: <not licensed>";
                        }
                        iTAG++;
                        intCounterCL++;

                        //d0:CombusState
                        //1 tag here
                        //e.g.,
                        //<Subsystem_0:CombusState>1</Subsystem_0:CombusState>
                        if ((OPC_LicenseState == LicenseState.DEMOversionRunning) || ((iTAG < licenceNumTAGS) && (OPC_LicenseState == LicenseState.Licensed)))
                        {
                            if (GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text != "CombusState: <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[iSUBSYSTEM].CombusState) + "   " + OPCInterface.listSUBSYSTEM[iSUBSYSTEM].CombusState + ">")
                            {
                                GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text = "CombusState: <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[iSUBSYSTEM].CombusState) + "   " + OPCInterface.listSUBSYSTEM[iSUBSYSTEM].CombusState + ">";
                            }
                        }
                        else if (GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text != "CombusState: <not licensed>")
                        {
                            GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text = "CombusState: <not licensed>";
                        }
                        iTAG++;
                        intCounterCL++;

                        //d0:Ground
                        //1 tag here
                        //e.g.,
                        //<Subsystem_0:Ground>1</Subsystem_0:Ground>
                        if ((OPC_LicenseState == LicenseState.DEMOversionRunning) || ((iTAG < licenceNumTAGS) && (OPC_LicenseState == LicenseState.Licensed)))
                        {
                            // Ground is index 19 on PC4401. The blank line inside this block has
                            // no effect.
                            if (GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text != "Ground: <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[iSUBSYSTEM].Ground) + "   " + OPCInterface.listSUBSYSTEM[iSUBSYSTEM].Ground + ">")
                            {

                                GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text = "Ground: <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[iSUBSYSTEM].Ground) + "   " + OPCInterface.listSUBSYSTEM[iSUBSYSTEM].Ground + ">";
                            }
                        }
                        else if (GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text != "Ground: <not licensed>")
                        {
                            GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text = "Ground: <not licensed>";
                        }
                        iTAG++;
                        intCounterCL++;

                        //d0:WaterflowAlarm
                        //1 tag here
                        //e.g.,
                        //<Subsystem_0:WaterflowAlarm>0</Subsystem_0:WaterflowAlarm>
                        if ((OPC_LicenseState == LicenseState.DEMOversionRunning) || ((iTAG < licenceNumTAGS) && (OPC_LicenseState == LicenseState.Licensed)))
                        {
                            if (GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text != "WaterflowAlarm: <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[iSUBSYSTEM].WaterflowAlarm) + "   " + OPCInterface.listSUBSYSTEM[iSUBSYSTEM].WaterflowAlarm + ">")
                            {
                                GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text = "WaterflowAlarm: <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[iSUBSYSTEM].WaterflowAlarm) + "   " + OPCInterface.listSUBSYSTEM[iSUBSYSTEM].WaterflowAlarm + ">";
                            }
                        }
                        else if (GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text != "WaterflowAlarm: <not licensed>")
                        {
                            GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text = "WaterflowAlarm: <not licensed>";
                        } 
                        iTAG++;
                        intCounterCL++;

                        //d0:WaterflowTrouble
                        //1 tag here
                        //e.g.,
                        //<Subsystem_0:WaterflowTrouble>0</Subsystem_0:WaterflowTrouble>
                        if ((OPC_LicenseState == LicenseState.DEMOversionRunning) || ((iTAG < licenceNumTAGS) && (OPC_LicenseState == LicenseState.Licensed)))
                        {
                            if (GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text != "WaterflowTrouble: <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[iSUBSYSTEM].WaterflowTrouble) + "   " + OPCInterface.listSUBSYSTEM[iSUBSYSTEM].WaterflowTrouble + ">")
                            {
                                GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text = "WaterflowTrouble: <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[iSUBSYSTEM].WaterflowTrouble) + "   " + OPCInterface.listSUBSYSTEM[iSUBSYSTEM].WaterflowTrouble + ">";
                            }
                        }
                        else if (GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text != "WaterflowTrouble: <not licensed>")
                        {
                            GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text = "WaterflowTrouble: <not licensed>";
                        }
                        // After WaterflowTrouble, both PC4401 counters stand at 22, the index
                        // where DuressAlarm begins. On IT100 the counters reach this point at 16.
                        iTAG++;
                        intCounterCL++;
                    }

                    //d0:DuressAlarm
                    //1 tag here
                    //e.g.,
                    //<Subsystem_0:DuressAlarm>0</Subsystem_0:DuressAlarm>
                    if ((OPC_LicenseState == LicenseState.DEMOversionRunning) || ((iTAG < licenceNumTAGS) && (OPC_LicenseState == LicenseState.Licensed)))
                    {
                        // DuressAlarm opens the six tags at the end of the panel list that are
                        // common to both modules. It sits at index 22 on PC4401 and 16 on IT100.
                        if (GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text != "DuressAlarm: <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[iSUBSYSTEM].DuressAlarm) + "   " + OPCInterface.listSUBSYSTEM[iSUBSYSTEM].DuressAlarm + ">")
                        {
                            GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text = "DuressAlarm: <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[iSUBSYSTEM].DuressAlarm) + "   " + OPCInterface.listSUBSYSTEM[iSUBSYSTEM].DuressAlarm + ">";
                        }
                    }
                    else if (GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text != "DuressAlarm: <not licensed>")
                    {
                        GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text = "DuressAlarm: <not licensed>";
                    }
                    iTAG++;
                    intCounterCL++;

                    //d0:FireKey
                    //1 tag here
                    //e.g.,
                    //<Subsystem_0:FireKey>0</Subsystem_0:FireKey>
                    if ((OPC_LicenseState == LicenseState.DEMOversionRunning) || ((iTAG < licenceNumTAGS) && (OPC_LicenseState == LicenseState.Licensed)))
                    {
                        if (GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text != "FireKey: <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[iSUBSYSTEM].FireKey) + "   " + OPCInterface.listSUBSYSTEM[iSUBSYSTEM].FireKey + ">")
                        {
                            GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text = "FireKey: <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[iSUBSYSTEM].FireKey) + "   " + OPCInterface.listSUBSYSTEM[iSUBSYSTEM].FireKey + ">";
                        }
                    }
                    else if (GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text != "FireKey: <not licensed>")
                    {
                        GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text = "FireKey: <not licensed>";
                    }
                    iTAG++;
                    intCounterCL++;

                    //d0:AuxiliaryKey
                    //1 tag here
                    //e.g.,
                    //<Subsystem_0:AuxiliaryKey>0</Subsystem_0:AuxiliaryKey>
                    if ((OPC_LicenseState == LicenseState.DEMOversionRunning) || ((iTAG < licenceNumTAGS) && (OPC_LicenseState == LicenseState.Licensed)))
                    {
                        // With licenceNumTAGS = 20 on an expanded IT100 subsystem 0, DuressAlarm
                        // (16), FireKey (17), AuxiliaryKey (18) and PanicKey (19) show values.
                        // LastUpdate (20) and Command (21) show the not-licensed text.
                        if (GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text != "AuxiliaryKey: <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[iSUBSYSTEM].AuxiliaryKey) + "   " + OPCInterface.listSUBSYSTEM[iSUBSYSTEM].AuxiliaryKey + ">")
                        {
                            GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text = "AuxiliaryKey: <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[iSUBSYSTEM].AuxiliaryKey) + "   " + OPCInterface.listSUBSYSTEM[iSUBSYSTEM].AuxiliaryKey + ">";
                        }
                    }
                    else if (GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text != "AuxiliaryKey: <not licensed>")
                    {
                        GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text = "AuxiliaryKey: <not licensed>";
                    }
                    iTAG++;
                    intCounterCL++;

                    //d0:PanicKey
                    //1 tag here
                    //e.g.,
                    //<Subsystem_0:PanicKey>0</Subsystem_0:PanicKey>
                    if ((OPC_LicenseState == LicenseState.DEMOversionRunning) || ((iTAG < licenceNumTAGS) && (OPC_LicenseState == LicenseState.Licensed)))
                    {
                        if (GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text != "PanicKey: <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[iSUBSYSTEM].PanicKey) + "   " + OPCInterface.listSUBSYSTEM[iSUBSYSTEM].PanicKey + ">")
                        {
                            GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text = "PanicKey: <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[iSUBSYSTEM].PanicKey) + "   " + OPCInterface.listSUBSYSTEM[iSUBSYSTEM].PanicKey + ">";
                        }
                    }
                    else if (GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text != "PanicKey: <not licensed>")
                    {
                        GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text = "PanicKey: <not licensed>";
                    }
                    iTAG++;
                    intCounterCL++;

                    //d0:LastUpdate
                    //1 tag here
                    //e.g.,
                    //<Subsystem_0:LastUpdate>2014-09-08T15:32:07.138</Subsystem_0:LastUpdate>
                    if ((OPC_LicenseState == LicenseState.DEMOversionRunning) || ((iTAG < licenceNumTAGS) && (OPC_LicenseState == LicenseState.Licensed)))
                    {
                        // dateLastUpdate is shown through its parameterless ToString. The compare
                        // and the write each call it, so the node changes whenever that text
                        // changes. Unlike the enum lines, no numeric part is put in front.
                        if (GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text != "LastUpdate: <" + OPCInterface.listSUBSYSTEM[iSUBSYSTEM].dateLastUpdate.ToString() + ">")
                        {
                            GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text = "LastUpdate: <" + OPCInterface.listSUBSYSTEM[iSUBSYSTEM].dateLastUpdate.ToString() + ">";
                        }
                    }
                    else if (GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text != "LastUpdate: <not licensed>")
                    {
                        GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text = "LastUpdate: <not licensed>";
                    }
                    iTAG++;
                    intCounterCL++;

                    //d0:Command
                    //1 tag here
                    //e.g.,
                    //<Subsystem_0:Command>0</Subsystem_0:Command>
                    if ((OPC_LicenseState == LicenseState.DEMOversionRunning) || ((iTAG < licenceNumTAGS) && (OPC_LicenseState == LicenseState.Licensed)))
                    {
                        // The subsystem Command line shows only Command.ToString(), while the
                        // partition and zone Command lines below also put a number in front. Each
                        // compare string has to match the write string of its own block, not a
                        // shared format.
                        if (GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text != "Command: <" + OPCInterface.listSUBSYSTEM[iSUBSYSTEM].Command.ToString() + ">")
                        {
                            GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text = "Command: <" + OPCInterface.listSUBSYSTEM[iSUBSYSTEM].Command.ToString() + ">";
                        }
                    }
                    else if (GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text != "Command: <not licensed>")
                    {
                        GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Text = "Command: <not licensed>";
                    }
                    iTAG++;
                    intCounterCL++;

                    // Partition nodes follow the panel tags as direct children of the subsystem
                    // node, in listPartition order. When the list is empty, this loop does nothing
                    // and the zones start at the child index reached after the panel tags.
                    for (intNumberPartition = OPCInterface.listSUBSYSTEM[iSUBSYSTEM].listPartition.Count, j = 0; j < intNumberPartition; j++)
                    {
                        // intCounterItem restarts for each partition because it indexes that
                        // partition node's own children, while intCounterCL keeps pointing at the
                        // partition node itself.
                        intCounterItem = 0;
                        // isNodeExpanded is reused here. The subsystem's value was already used by
                        // the enclosing if, so overwriting it has no effect on the rest of the
                        // subsystem.
                        isNodeExpanded = GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].IsExpanded;
                        // The partition icon is set on every visited partition node, expanded or
                        // collapsed, on every call.
                        GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].ImageIndex = Config._ICON_PARTITION;

                        // Expanded partitions rewrite their children. Collapsed ones only move
                        // iTAG forward by the same count, so the partitions and zones after them
                        // keep the same tag numbers either way.
                        if (isNodeExpanded == true)
                        {
                            //d0 (z13) p4:Ready
                            //1 tag here
                            //e.g.,
                            //<a_3:Ready>1</a_3:Ready>
                            if ((OPC_LicenseState == LicenseState.DEMOversionRunning) || ((iTAG < licenceNumTAGS) && (OPC_LicenseState == LicenseState.Licensed)))
                            {
                                // Ready, Alarm and Arm are children 0, 1 and 2 of every partition
                                // node. On IT100 the first partition counts from 22, so Ready,
                                // Alarm and Arm are tags 22, 23 and 24.
                                if (GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Nodes[intCounterItem].Text != "Ready: <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[iSUBSYSTEM].listPartition[j].ready) + "   " + OPCInterface.listSUBSYSTEM[iSUBSYSTEM].listPartition[j].ready + ">")
                                {
                                    GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Nodes[intCounterItem].Text = "Ready: <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[iSUBSYSTEM].listPartition[j].ready) + "   " + OPCInterface.listSUBSYSTEM[iSUBSYSTEM].listPartition[j].ready + ">";
                                }
                            }
                            else if (GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Nodes[intCounterItem].Text != "Ready: <not licensed>")
                            {
                                GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Nodes[intCounterItem].Text = "Ready: <not licensed>";
                            }
                            // Each partition tag takes the next iTAG, so on a Licensed install the
                            // partitions and zones later in the lists are the first to pass the
                            // limit and show the not-licensed text.
                            iTAG++;
                            intCounterItem++;

                            //d0 (z13) p4:Alarm
                            //1 tag here
                            //e.g.,
                            //<a_3:Alarm>0</a_3:Alarm>
                            if ((OPC_LicenseState == LicenseState.DEMOversionRunning) || ((iTAG < licenceNumTAGS) && (OPC_LicenseState == LicenseState.Licensed)))
                            {
                                if (GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Nodes[intCounterItem].Text != "Alarm: <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[iSUBSYSTEM].listPartition[j].alarm) + "   " + OPCInterface.listSUBSYSTEM[iSUBSYSTEM].listPartition[j].alarm + ">")
                                {
                                    GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Nodes[intCounterItem].Text = "Alarm: <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[iSUBSYSTEM].listPartition[j].alarm) + "   " + OPCInterface.listSUBSYSTEM[iSUBSYSTEM].listPartition[j].alarm + ">";
                                }
                            }
                            else if (GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Nodes[intCounterItem].Text != "Alarm: <not licensed>")
                            {
                                GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Nodes[intCounterItem].Text = "Alarm: <not licensed>";
                            }
                            iTAG++;
                            intCounterItem++;

                            //d0 (z13) p4:Arm
                            //1 tag here
                            //e.g.,
                            //<a_3:Arm>0</a_3:Arm>
                            if ((OPC_LicenseState == LicenseState.DEMOversionRunning) || ((iTAG < licenceNumTAGS) && (OPC_LicenseState == LicenseState.Licensed)))
                            {
                                if (GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Nodes[intCounterItem].Text != "Arm: <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[iSUBSYSTEM].listPartition[j].arm) + "   " + OPCInterface.listSUBSYSTEM[iSUBSYSTEM].listPartition[j].arm + ">")
                                {
                                    GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Nodes[intCounterItem].Text = "Arm: <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[iSUBSYSTEM].listPartition[j].arm) + "   " + OPCInterface.listSUBSYSTEM[iSUBSYSTEM].listPartition[j].arm + ">";
                                }
                            }
                            else if (GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Nodes[intCounterItem].Text != "Arm: <not licensed>")
                            {
                                GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Nodes[intCounterItem].Text = "Arm: <not licensed>";
                            }
                            iTAG++;
                            intCounterItem++;

                            if (OPCInterface.listSUBSYSTEM[iSUBSYSTEM].DataInterfaceModule == SUBSYSTEMDataInterfaceModule.IT100)
                            {
                                //d0 (z13) p4:Trouble
                                //1 tag here
                                //e.g.,
                                //<a_3:Trouble>0</a_3:Trouble>
                                if ((OPC_LicenseState == LicenseState.DEMOversionRunning) || ((iTAG < licenceNumTAGS) && (OPC_LicenseState == LicenseState.Licensed)))
                                {
                                    // Trouble is child 3 only on IT100 partitions, which moves
                                    // Command to child 4. On other modules Command is child 3.
                                    // With licenceNumTAGS = 25 and the first IT100 partition open,
                                    // Ready to Arm (22 to 24) show values, and Trouble (25) and
                                    // Command (26) show the not-licensed text.
                                    if (GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Nodes[intCounterItem].Text != "Trouble: <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[iSUBSYSTEM].listPartition[j].trouble) + "   " + OPCInterface.listSUBSYSTEM[iSUBSYSTEM].listPartition[j].trouble + ">")
                                    {
                                        GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Nodes[intCounterItem].Text = "Trouble: <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[iSUBSYSTEM].listPartition[j].trouble) + "   " + OPCInterface.listSUBSYSTEM[iSUBSYSTEM].listPartition[j].trouble + ">";
                                    }
                                }
                                else if (GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Nodes[intCounterItem].Text != "Trouble: <not licensed>")
                                {
                                    GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Nodes[intCounterItem].Text = "Trouble: <not licensed>";
                                }
                                iTAG++;
                                intCounterItem++;
                            }

                            //d0 (z13) p4:Command
                            //1 tag here
                            //e.g.,
                            //<a_3:Command>0</a_3:Command>
                            if ((OPC_LicenseState == LicenseState.DEMOversionRunning) || ((iTAG < licenceNumTAGS) && (OPC_LicenseState == LicenseState.Licensed)))
                            {
                                // Command is the last child of every partition. After it,
                                // intCounterItem equals the partition's child count: 5 on IT100
                                // and 4 on other modules.
                                if (GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Nodes[intCounterItem].Text != "Command: <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[iSUBSYSTEM].listPartition[j].Command) + "   " + OPCInterface.listSUBSYSTEM[iSUBSYSTEM].listPartition[j].Command + ">")
                                {

                                    GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Nodes[intCounterItem].Text = "Command: <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[iSUBSYSTEM].listPartition[j].Command) + "   " + OPCInterface.listSUBSYSTEM[iSUBSYSTEM].listPartition[j].Command + ">";
                                }
                            }
                            else if (GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Nodes[intCounterItem].Text != "Command: <not licensed>")
                            {
                                GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Nodes[intCounterItem].Text = "Command: <not licensed>";
                            }
                            iTAG++;
                            intCounterItem++;
                        }
                        else
                        {
                            // These skip sizes must equal the number of tags the open branch above
                            // counts: 5 for IT100 and 4 otherwise. A change to one branch needs
                            // the same change to the other. For example, with licenceNumTAGS = 30
                            // and an open PC4401 panel, the first partition starts at iTAG 28. Ready
                            // (28) and Alarm (29) show values, and Arm (30) and Command (31) show
                            // "not licensed", whether the partition is open or not.
                            if (OPCInterface.listSUBSYSTEM[iSUBSYSTEM].DataInterfaceModule == SUBSYSTEMDataInterfaceModule.IT100)
                            {
                                //Ready, Alarm, Arm, Trouble, Command
                                iTAG += 5;
                            }
                            else
                            {
                                //Ready, Alarm, Arm, Command
                                iTAG += 4;
                            }
                        }

                        // intCounterCL moves to the next sibling whether the partition was open or
                        // not, so the walk reaches each partition node in turn and then the first
                        // zone node.
                        intCounterCL++;
                    }

                    // Zone nodes follow all partition nodes under the same subsystem. The first
                    // zone's child index is therefore the panel tag count plus the partition
                    // count. For example, an IT100 panel with 2 partitions puts zone 0 at child 22
                    // + 2 = 24.
                    for (intNumberZone = OPCInterface.listSUBSYSTEM[iSUBSYSTEM].listZone.Count, b = 0; b < intNumberZone; b++)
                    {
                        // intCounterItem restarts for each zone node, as it does in the partition
                        // loop, while intCounterCL points at the zone node.
                        intCounterItem = 0;
                        isNodeExpanded = GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].IsExpanded;
                        // Each zone node gets the zone icon on every visit, expanded or collapsed.
                        GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].ImageIndex = Config._ICON_ZONE;

                        // Continuing the IT100 example, with 2 partitions of 5 tags each counted
                        // from 22, the partitions use tags 22 to 31. Zone 0 then starts at tag 32
                        // whether those partitions were open or collapsed.
                        if (isNodeExpanded == true)
                        {
                            //d0 (z14) p5:Open
                            //1 tag here
                            //e.g.,
                            //<a_3:Open>1</a_3:Open>
                            if ((OPC_LicenseState == LicenseState.DEMOversionRunning) || ((iTAG < licenceNumTAGS) && (OPC_LicenseState == LicenseState.Licensed)))
                            {
                                // The zone children use their own intCounterItem from 0. The fixed
                                // order is Open, Alarm, Tamper, Fault, then four PC4401-only items,
                                // then Command.
                                if (GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Nodes[intCounterItem].Text != "Open: <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[iSUBSYSTEM].listZone[b].Open) + "   " + OPCInterface.listSUBSYSTEM[iSUBSYSTEM].listZone[b].Open + ">")
                                {
                                    GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Nodes[intCounterItem].Text = "Open: <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[iSUBSYSTEM].listZone[b].Open) + "   " + OPCInterface.listSUBSYSTEM[iSUBSYSTEM].listZone[b].Open + ">";
                                }
                            }
                            else if (GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Nodes[intCounterItem].Text != "Open: <not licensed>")
                            {
                                GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Nodes[intCounterItem].Text = "Open: <not licensed>";
                            }
                            iTAG++;
                            intCounterItem++;

                            //d0 (z14) p5:Alarm
                            //1 tag here
                            //e.g.,
                            //<a_3:Alarm>0</a_3:Alarm>
                            if ((OPC_LicenseState == LicenseState.DEMOversionRunning) || ((iTAG < licenceNumTAGS) && (OPC_LicenseState == LicenseState.Licensed)))
                            {
                                // Open, Alarm, Tamper and Fault are children 0 to 3 of a zone node
                                // on every module. The zone's Alarm label reuses the partition
                                // wording, but each label sits under its own parent node.
                                if (GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Nodes[intCounterItem].Text != "Alarm: <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[iSUBSYSTEM].listZone[b].Alarm) + "   " + OPCInterface.listSUBSYSTEM[iSUBSYSTEM].listZone[b].Alarm + ">")
                                {

                                    GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Nodes[intCounterItem].Text = "Alarm: <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[iSUBSYSTEM].listZone[b].Alarm) + "   " + OPCInterface.listSUBSYSTEM[iSUBSYSTEM].listZone[b].Alarm + ">";
                                }
                            }
                            else if (GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Nodes[intCounterItem].Text != "Alarm: <not licensed>")
                            {
                                GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Nodes[intCounterItem].Text = "Alarm: <not licensed>";
                            }
                            iTAG++;
                            intCounterItem++;

                            //d0 (z14) p5:Tamper
                            //1 tag here
                            //e.g.,
                            //<a_3:Tamper>0</a_3:Tamper>
                            if ((OPC_LicenseState == LicenseState.DEMOversionRunning) || ((iTAG < licenceNumTAGS) && (OPC_LicenseState == LicenseState.Licensed)))
                            {
                                if (GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Nodes[intCounterItem].Text != "Tamper: <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[iSUBSYSTEM].listZone[b].Tamper) + "   " + OPCInterface.listSUBSYSTEM[iSUBSYSTEM].listZone[b].Tamper + ">")
                                {
                                    GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Nodes[intCounterItem].Text = "Tamper: <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[iSUBSYSTEM].listZone[b].Tamper) + "   " + OPCInterface.listSUBSYSTEM[iSUBSYSTEM].listZone[b].Tamper + ">";
                                }
                            }
                            else if (GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Nodes[intCounterItem].Text != "Tamper: <not licensed>")
                            {
                                GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Nodes[intCounterItem].Text = "Tamper: <not licensed>";
                            }
                            iTAG++;
                            intCounterItem++;

                            //d0 (z14) p5:Fault
                            //1 tag here
                            //e.g.,
                            //<a_3:Fault>0</a_3:Fault>
                            if ((OPC_LicenseState == LicenseState.DEMOversionRunning) || ((iTAG < licenceNumTAGS) && (OPC_LicenseState == LicenseState.Licensed)))
                            {
                                // After Fault, intCounterItem is 4 on every module, and the module
                                // test below decides whether Command takes child 4 or child 8.
                                if (GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Nodes[intCounterItem].Text != "Fault: <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[iSUBSYSTEM].listZone[b].Fault) + "   " + OPCInterface.listSUBSYSTEM[iSUBSYSTEM].listZone[b].Fault + ">")
                                {
                                    GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Nodes[intCounterItem].Text = "Fault: <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[iSUBSYSTEM].listZone[b].Fault) + "   " + OPCInterface.listSUBSYSTEM[iSUBSYSTEM].listZone[b].Fault + ">";
                                }
                            }
                            else if (GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Nodes[intCounterItem].Text != "Fault: <not licensed>")
                            {
                                GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Nodes[intCounterItem].Text = "Fault: <not licensed>";
                            }
                            iTAG++;
                            intCounterItem++;

                            // Battery, DoorForcedState, DoorOpenAlarmState and Bypass exist only
                            // for PC4401 zones.
                            if (OPCInterface.listSUBSYSTEM[iSUBSYSTEM].DataInterfaceModule == SUBSYSTEMDataInterfaceModule.PC4401)
                            {
                                //d0 (z14) p5:Battery
                                //1 tag here
                                //e.g.,
                                //<a_3:Battery>0</a_3:Battery>
                                if ((OPC_LicenseState == LicenseState.DEMOversionRunning) || ((iTAG < licenceNumTAGS) && (OPC_LicenseState == LicenseState.Licensed)))
                                {
                                    // The labels Battery, DoorOpenAlarmState and Bypass differ
                                    // from the fields they read: BatteryState,
                                    // DoorOpenTooLongState and BypassState. Only the label text
                                    // enters the compare, so changing a label means editing all
                                    // four strings of its block: the compare, the write, the
                                    // not-licensed compare and the not-licensed write.
                                    if (GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Nodes[intCounterItem].Text != "Battery: <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[iSUBSYSTEM].listZone[b].BatteryState) + "   " + OPCInterface.listSUBSYSTEM[iSUBSYSTEM].listZone[b].BatteryState + ">")
                                    {

                                        GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Nodes[intCounterItem].Text = "Battery: <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[iSUBSYSTEM].listZone[b].BatteryState) + "   " + OPCInterface.listSUBSYSTEM[iSUBSYSTEM].listZone[b].BatteryState + ">";
                                    }
                                }
                                else if (GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Nodes[intCounterItem].Text != "Battery: <not licensed>")
                                {
                                    GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Nodes[intCounterItem].Text = "Battery: <not licensed>";
                                }
                                iTAG++;
                                intCounterItem++;

                                //d0 (z14) p5:DoorForcedState
                                //1 tag here
                                //e.g.,
                                //<a_3:DoorForcedState>0</a_3:DoorForcedState>
                                if ((OPC_LicenseState == LicenseState.DEMOversionRunning) || ((iTAG < licenceNumTAGS) && (OPC_LicenseState == LicenseState.Licensed)))
                                {
                                    // These four PC4401-only children take indexes 4 to 7. That
                                    // puts the zone Command at child 8 on PC4401 and at child 4 on
                                    // IT100.
                                    if (GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Nodes[intCounterItem].Text != "DoorForcedState: <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[iSUBSYSTEM].listZone[b].DoorForcedState) + "   " + OPCInterface.listSUBSYSTEM[iSUBSYSTEM].listZone[b].DoorForcedState + ">")
                                    {
                                        GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Nodes[intCounterItem].Text = "DoorForcedState: <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[iSUBSYSTEM].listZone[b].DoorForcedState) + "   " + OPCInterface.listSUBSYSTEM[iSUBSYSTEM].listZone[b].DoorForcedState + ">";
                                    }
                                }
                                else if (GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Nodes[intCounterItem].Text != "DoorForcedState: <not licensed>")
                                {
                                    GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Nodes[intCounterItem].Text = "DoorForcedState: <not licensed>";
                                }
                                iTAG++;
                                intCounterItem++;

                                //d0 (z14) p5:DoorOpenAlarmState
                                //1 tag here
                                //e.g.,
                                //<a_3:DoorOpenAlarmState>0</a_3:DoorOpenAlarmState>
                                if ((OPC_LicenseState == LicenseState.DEMOversionRunning) || ((iTAG < licenceNumTAGS) && (OPC_LicenseState == LicenseState.Licensed)))
                                {
                                    if (GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Nodes[intCounterItem].Text != "DoorOpenAlarmState: <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[iSUBSYSTEM].listZone[b].DoorOpenTooLongState) + "   " + OPCInterface.listSUBSYSTEM[iSUBSYSTEM].listZone[b].DoorOpenTooLongState + ">")
                                    {

                                        GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Nodes[intCounterItem].Text = "DoorOpenAlarmState: <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[iSUBSYSTEM].listZone[b].DoorOpenTooLongState) + "   " + OPCInterface.listSUBSYSTEM[iSUBSYSTEM].listZone[b].DoorOpenTooLongState + ">";
                                    }
                                }
                                else if (GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Nodes[intCounterItem].Text != "DoorOpenAlarmState: <not licensed>")
                                {
                                    GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Nodes[intCounterItem].Text = "DoorOpenAlarmState: <not licensed>";
                                }
                                iTAG++;
                                intCounterItem++;

                                //d0 (z14) p5:Bypass
                                //1 tag here
                                //e.g.,
                                //<a_3:Bypass>0</a_3:Bypass>
                                if ((OPC_LicenseState == LicenseState.DEMOversionRunning) || ((iTAG < licenceNumTAGS) && (OPC_LicenseState == LicenseState.Licensed)))
                                {
                                    if (GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Nodes[intCounterItem].Text != "Bypass: <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[iSUBSYSTEM].listZone[b].BypassState) + "   " + OPCInterface.listSUBSYSTEM[iSUBSYSTEM].listZone[b].BypassState + ">")
                                    {

                                        // With licenceNumTAGS = 40 on a PC4401 panel whose one
                                        // partition is open at tags 28 to 31, zone 0 counts from
                                        // 32. Open to Fault are tags 32 to 35 and Battery to
                                        // Bypass are 36 to 39, all shown. Command, at 40, shows
                                        // the not-licensed text.
                                        GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Nodes[intCounterItem].Text = "Bypass: <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[iSUBSYSTEM].listZone[b].BypassState) + "   " + OPCInterface.listSUBSYSTEM[iSUBSYSTEM].listZone[b].BypassState + ">";
                                    }
                                }
                                else if (GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Nodes[intCounterItem].Text != "Bypass: <not licensed>")
                                {
                                    GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Nodes[intCounterItem].Text = "Bypass: <not licensed>";
                                }
                                iTAG++;
                                intCounterItem++;
                            }

                            //d0 (z14) p5:Command
                            //1 tag here
                            //e.g.,
                            //<a_3:Command>0</a_3:Command>
                            if ((OPC_LicenseState == LicenseState.DEMOversionRunning) || ((iTAG < licenceNumTAGS) && (OPC_LicenseState == LicenseState.Licensed)))
                            {
                                // Command is the last zone child. After it, intCounterItem equals
                                // the zone's child count, 9 on PC4401 and 5 on IT100, which
                                // matches the skip sizes used by the collapsed branch.
                                if (GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Nodes[intCounterItem].Text != "Command: <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[iSUBSYSTEM].listZone[b].Command) + "   " + OPCInterface.listSUBSYSTEM[iSUBSYSTEM].listZone[b].Command + ">")
                                {

                                    GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Nodes[intCounterItem].Text = "Command: <" + Convert.ToInt16(OPCInterface.listSUBSYSTEM[iSUBSYSTEM].listZone[b].Command) + "   " + OPCInterface.listSUBSYSTEM[iSUBSYSTEM].listZone[b].Command + ">";
                                }
                            }
                            else if (GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Nodes[intCounterItem].Text != "Command: <not licensed>")
                            {
                                GUI_treeView.Nodes[1 + iSUBSYSTEM].Nodes[intCounterCL].Nodes[intCounterItem].Text = "Command: <not licensed>";
                            }
                            iTAG++;
                            intCounterItem++;
                        }
                        else
                        {
                            // The collapsed-zone skip tests for IT100, while the open branch tests
                            // for PC4401. The two agree only while these are the only two modules: 5
                            // tags for IT100 and 9 for PC4401 (4 common, 4 PC4401-only, plus Command).
                            if (OPCInterface.listSUBSYSTEM[iSUBSYSTEM].DataInterfaceModule == SUBSYSTEMDataInterfaceModule.IT100)
                            {
                                //Open, Alarm, Tamper, Fault, Command
                                iTAG += 5;
                            }
                            else
                            {
                                //Open, Alarm, Tamper, Fault, Battery, DoorForcedState, DoorOpenAlarmState, Bypass, Command
                                iTAG += 9;
                            }
                        }

                        // intCounterCL advances once per zone. After the last zone it equals the
                        // number of children this walk touches under the subsystem node. For IT100
                        // with 2 partitions and 3 zones, that is 22 + 2 + 3 = 27.
                        intCounterCL++;
                    }
                }
            }
        }
    }
}
