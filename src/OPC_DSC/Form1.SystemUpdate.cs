/*
 * Handles an OPC command that changes how often the status timer fires: the timer is paused, the
 * new period in seconds is range-checked and applied, then the timer restarts and the OPC tag and
 * tree view show the period now in effect.
 */
using System;
using System.Windows.Forms;
using System.Net.Sockets;

using S4SGenCodeInfoLibrary;

namespace OPC_DSC
{
    public partial class Form1 : Form
    {
        #region S4S_OPC_Comm_Control

        public void OPC_CommandChangeSystemUpdate(int NewValue)
        {
            try
            {
                //Stop Task
                GUI_Timer_Status.Stop();
                // Both bounds are inclusive; an out-of-range value keeps the previous setting.
                if (NewValue >= Config._NUM_MIN_SUBSYSTEM_SYSTEM_STATUS_UPDATE && NewValue <= Config._NUM_MAX_SUBSYSTEM_SYSTEM_STATUS_UPDATE)
                {
                    // Logged before the assignment so the message holds both old and new periods.
                    OPC_LOG(enumImageLOG.Attention, "OPC Server", "COMMAND: Change Status Update from " + OPCInterface.objSettings.intStatusUpdate_s + "s to " + NewValue + "s.");
                    OPCInterface.objSettings.intStatusUpdate_s = NewValue;
                    // Seconds become milliseconds, so 5 gives 5000.
                    GUI_Timer_Status.Interval = (OPCInterface.objSettings.intStatusUpdate_s) * (1000);
                }
                else
                {
                    OPC_LOG(enumImageLOG.Error, "OPC Server", "COMMAND failed: Status Update is without range. Value [" + NewValue + "] range [" + Config._NUM_MIN_SUBSYSTEM_SYSTEM_STATUS_UPDATE + " to " + Config._NUM_MAX_SUBSYSTEM_SYSTEM_STATUS_UPDATE.ToString() + "].");
                }

            }
            catch (Exception)
            {
                OPC_LOG(enumImageLOG.Error, "OPC Server", "COMMAND failed: Status Update is without range. Value [" + NewValue + "] range [" + Config._NUM_MIN_SUBSYSTEM_SYSTEM_STATUS_UPDATE + " to " + Config._NUM_MAX_SUBSYSTEM_SYSTEM_STATUS_UPDATE.ToString() + "].");
            }
            //Start Task
            if (OPCInterface.objSettings.intStatusUpdate_s != -1)
            {
                // A stored period of -1 leaves the timer stopped; otherwise it restarts even after
                // a rejected change, using the old interval.
                GUI_Timer_Status.Start();
            }
            //Update OPC Tags
            OPC_TAG_Update(OPCInterface.objSettings.indexTAG_intStatusUpdate_s, OPCInterface.objSettings.intStatusUpdate_s);
            // The tag above got the stored period, so a rejected request republishes the unchanged
            // value.
            OPC_TreeView_Update();
        }

        #endregion
    }
}
