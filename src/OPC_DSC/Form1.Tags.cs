/*
 * Publishes the configuration and live state of the loaded subsystems, with their partitions and
 * zones, as OPC server tags, through one walk that runs in two modes. On creation it reserves a
 * fixed number of slots per configured subsystem, fills listTags and TagHandle, registers each tag
 * with CreateTag and stores the tag's index back on the settings, subsystem, partition or zone
 * object. On refresh it repeats the same walk and calls UpdateTag on the handle at each position.
 * Both modes share one running index, so refresh reaches the right handles only while the
 * subsystems, their module types and their partition and zone counts match the creation pass.
 * During refresh, tags from index 4 on carry real values only while a demo runs or within the
 * licensed tag count, and fallback values otherwise; OPC_Tags_Update starts a refresh, and
 * OPC_TAG_Update pushes one value to one tag index under the same licence rule.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using WtOPCsvr_Library;

namespace OPC_DSC
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Create and update OPC tags
        /// </summary>
        private void OPC_Tags_Maker(bool _isCreation, bool _isAllTagUpdate)
        {
            // Either state ends the method before any tag is touched, so neither creation nor
            // refresh publishes anything. Every other licence state, such as Licensed or
            // DEMOversionRunning, goes on to the walk, where the finer licence test is applied per
            // tag during refresh.
            if (OPC_LicenseState == LicenseState.DEMOversionExpired ||
                OPC_LicenseState == LicenseState.none) return;

            // indexTag is the one cursor shared by both modes: each tag block uses it for
            // listTags, TagHandle and the owning object's indexTAG field, then steps it by one.
            // Creation and refresh must therefore visit tags in exactly the same order and skip
            // exactly the same ones, or every later handle is off by the difference.
            int indexTag = 0;
            // tag holds the current name prefix, first the settings group and then one subsystem
            // group per slot. It is only assigned on creation; refresh never builds names, because
            // UpdateTag addresses each tag by its handle.
            string tag = "";
            // Full name handed to CreateTag: the current prefix followed by the leaf text, such as
            // "SETTINGS" plus the delimiter plus "ReconnectionFrequency[s]".
            string tagFinal = "";

            int propNumberSUBSYSTEMMaxConfigured = OPCInterface.objOPC_Property.intNumberSUBSYSTEMMaxConfigured;

            //block : set arrays
            if (_isCreation)
            {
                //Set OPC server information
                WtOPCsvr_DLL.SetVendorInfo("BRADATO OPC Server - DSC");
                //Calculs the size of the OPC TAG arrays
                int tagsCount = Config._NUM_TAGs_SETTINGS;// Always : DSC Settings (ReconnectionFrequency + Update frequency) + DSC_NumberOfSUBSYSTEMToConfigure + XMLUploaded(date)
                int tagsSUBSYSTEMCount = 0;
                // Each subsystem slot is sized by its own module type, as the creation below walks
                // it; a slot past the loaded list becomes a placeholder, sized as PC4401. For
                // example, IT-100 then PC4401 with a maximum of 2 gives 4 + 387 + 1222 = 1613 slots.
                for (int j = 0; j < OPCInterface.objOPC_Property.intNumberSUBSYSTEMMaxConfigured; j++)
                {
                    // The test runs per slot position, so the order of listSUBSYSTEM decides each
                    // share: slot 1 is sized by listSUBSYSTEM[1], not by how many PC4401 entries
                    // the list holds. With a configured maximum of 0 the loop does not run and
                    // only the settings tags are reserved.
                    if (j >= OPCInterface.listSUBSYSTEM.Count || OPCInterface.listSUBSYSTEM[j].DataInterfaceModule == SUBSYSTEMDataInterfaceModule.PC4401)
                    {
                        // A fixed share, not a count of the tags the walk will make: a PC4401
                        // subsystem uses 28 subsystem-level tags plus 4 per partition and 9 per
                        // zone. Only the total across all slots is bounded, by OPC_TagCount.
                        tagsSUBSYSTEMCount = tagsSUBSYSTEMCount + 1222;
                    }
                    else
                    {
                        // The share for any module other than PC4401. An IT-100 subsystem uses 22
                        // subsystem-level tags plus 5 per partition and 5 per zone; a module that
                        // is neither gets only the 19 tags every module shares, plus 4 per
                        // partition and 5 per zone.
                        tagsSUBSYSTEMCount = tagsSUBSYSTEMCount + 387;
                    }
                }
                // OPC_TagCount is the capacity of both listTags and TagHandle. The walk indexes
                // both with indexTag, so running past this total throws
                // ArgumentOutOfRangeException from the list or IndexOutOfRangeException from the
                // array.
                OPC_TagCount = tagsCount + tagsSUBSYSTEMCount;

                // Creation expects listTags to start empty: entries are appended here but then
                // addressed from index 0 on, so any entries left from before would be the ones
                // receiving intIndexTags and the tag metadata below.
                for (int i = 0; i < OPC_TagCount; i++)
                {
                    OPCInterface.listTags.Add(new TagsProperty());
                    // intIndexTags equals the entry's own position, which is also the TagHandle
                    // slot of the same tag, since both are written at the same indexTag during the
                    // walk.
                    OPCInterface.listTags[i].intIndexTags = i;
                }

                // One handle per reserved slot. Slots after the last created tag keep the array's
                // default of 0, because only the walk's CreateTag calls fill entries.
                TagHandle = new UInt32[OPC_TagCount];
                if (TagHandle == null)
                {
                    MessageBox.Show("Memory Allocation Error", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            
            // A second creation-only step: the delimiter is cached in OPC_Delimiter here and
            // reused for every subsystem, partition and zone prefix built later in the walk.
            if (_isCreation)
            {
                OPC_Delimiter = OPCInterface.objOPC_Property.strDelimiter;
                // With a delimiter of "." the settings tags come out as names such as
                // "SETTINGS.ReconnectionFrequency[s]" and "SETTINGS.Date_XML_Upload".
                tag = "SETTINGS" + this.OPC_Delimiter;
            }
            //block : manage "PC4401 & IT-100)
            #region
            //manage : TAG_ReconnectionFrequency
            if (_isCreation)
            {
                // Index 0 in every layout: the settings block is always walked first, so the
                // reconnection frequency sits at 0, the update frequency at 1, the maximum count
                // at 2 and the XML date at 3.
                OPCInterface.listTags[indexTag].enumIsWrite = TypeTAG.CommandSettingsReconnection;
                // The -1 values record that a settings tag belongs to no subsystem, partition or
                // zone and to no input or output; subsystem tags later put their slot index in
                // indexSUBSYSTEM instead.
                OPCInterface.listTags[indexTag].indexSUBSYSTEM = -1;
                OPCInterface.listTags[indexTag].indexEntity = -1;
                OPCInterface.listTags[indexTag].intOutput = -1;
                OPCInterface.listTags[indexTag].intInput = -1;
                // The settings object keeps the index of its tag; since this block always comes
                // first the stored value is 0.
                OPCInterface.objSettings.indexTAG_intReconnectionFrequency = indexTag;
                tagFinal = tag + "ReconnectionFrequency[s]";
                // Read from objSettings when the tag is created; the refresh branch reads the
                // field again on every pass, so a changed frequency reaches the tag at the next
                // refresh.
                int valueInt = OPCInterface.objSettings.intReconnectionFrequency;
                // Created with the last argument true, alongside the CommandSettingsReconnection
                // type set above, while the maximum-count and XML-date tags pass false.
                TagHandle[indexTag] = WtOPCsvr_DLL.CreateTag(tagFinal, valueInt, WtOPCsvr_DLL.OPC_QUALITY_GOOD, true);
                indexTag = indexTag + 1;
            }
            else
            {
                // Settings tags are refreshed on every pass without a licence test: only tags from
                // index 4 on are subject to the gate used for subsystem tags.
                int valueInt = OPCInterface.objSettings.intReconnectionFrequency;
                WtOPCsvr_DLL.UpdateTag(TagHandle[indexTag], valueInt, WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                indexTag = indexTag + 1;
            }

            //manage : TAG_UpdateFrequency
            if (_isCreation)
            {
                // Index 1, typed CommandSettingsSystemStatus and created with the same true flag
                // as the reconnection tag at index 0.
                OPCInterface.listTags[indexTag].enumIsWrite = TypeTAG.CommandSettingsSystemStatus;
                OPCInterface.listTags[indexTag].indexSUBSYSTEM = -1;
                OPCInterface.listTags[indexTag].indexEntity = -1;
                OPCInterface.listTags[indexTag].intOutput = -1;
                OPCInterface.listTags[indexTag].intInput = -1;
                // The settings object stores 1 here, its second tag index.
                OPCInterface.objSettings.indexTAG_intStatusUpdate_s = indexTag;
                tagFinal = tag + "System_status_update[s]";
                int valueInt = OPCInterface.objSettings.intStatusUpdate_s;
                TagHandle[indexTag] = WtOPCsvr_DLL.CreateTag(tagFinal, valueInt, WtOPCsvr_DLL.OPC_QUALITY_GOOD, true);
                indexTag = indexTag + 1;
            }
            else
            {
                int valueInt = OPCInterface.objSettings.intStatusUpdate_s;
                WtOPCsvr_DLL.UpdateTag(TagHandle[indexTag], valueInt, WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                indexTag = indexTag + 1;
            }

            //manage : TAG_NumberSUBSYSTEMMax
            if (_isCreation)
            {
                // Index 2: the configured maximum of subsystem slots, published with NoCommandTag
                // and the false flag.
                OPCInterface.listTags[indexTag].enumIsWrite = TypeTAG.NoCommandTag;
                OPCInterface.listTags[indexTag].indexSUBSYSTEM = -1;
                OPCInterface.listTags[indexTag].indexEntity = -1;
                OPCInterface.listTags[indexTag].intOutput = -1;
                OPCInterface.listTags[indexTag].intInput = -1;
                OPCInterface.objOPC_Property.indexTAG_intNumberSUBSYSTEMMaxConfigured = indexTag;
                tagFinal = tag + "Maximum_number_SUBSYSTEM";
                // Sent as Int16 on both creation and refresh, matching the type the tag was
                // created with.
                Int16 valueInt16 = OPCInterface.objOPC_Property.intNumberSUBSYSTEMMaxConfigured;
                TagHandle[indexTag] = WtOPCsvr_DLL.CreateTag(tagFinal, valueInt16, WtOPCsvr_DLL.OPC_QUALITY_GOOD, false);
                indexTag = indexTag + 1;
            }
            else
            {
                // Refresh republishes the current maximum, which can differ from the one the tag
                // list was sized with; the reserved slots themselves stay as they were at
                // creation.
                Int16 valueInt16 = OPCInterface.objOPC_Property.intNumberSUBSYSTEMMaxConfigured;
                WtOPCsvr_DLL.UpdateTag(TagHandle[indexTag], valueInt16, WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                indexTag = indexTag + 1;
            }

            //manage : TAG_DateXMLUploaded
            if (_isCreation)
            {
                // Index 3, the last settings tag. Subsystem tags start at index 4, which is the
                // offset the licence tests subtract.
                OPCInterface.listTags[indexTag].enumIsWrite = TypeTAG.NoCommandTag;
                OPCInterface.listTags[indexTag].indexSUBSYSTEM = -1;
                OPCInterface.listTags[indexTag].indexEntity = -1;
                OPCInterface.listTags[indexTag].intOutput = -1;
                OPCInterface.listTags[indexTag].intInput = -1;
                OPCInterface.indexTAG_dateXMLUploaded = indexTag;
                tagFinal = tag + "Date_XML_Upload";
                // Published as the text of its ToString on both paths, so this is a string tag.
                string valueStr = OPCInterface.dateXMLUploaded.ToString();
                TagHandle[indexTag] = WtOPCsvr_DLL.CreateTag(tagFinal, valueStr, WtOPCsvr_DLL.OPC_QUALITY_GOOD, false);
                indexTag = indexTag + 1;
            }
            else
            {
                string valueStr = OPCInterface.dateXMLUploaded.ToString();
                WtOPCsvr_DLL.UpdateTag(TagHandle[indexTag], valueStr, WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                indexTag = indexTag + 1;
            }
            #endregion

            //block SUBSYSTEM manager
            int indexMaxToManage = 0;
            //determine number of SUBSYSTEM to manage
            if (_isCreation || _isAllTagUpdate)
            {
                // On creation this value becomes the loop bound below, one pass per configured
                // slot whether or not a subsystem is loaded for it.
                indexMaxToManage = OPCInterface.objOPC_Property.intNumberSUBSYSTEMMaxConfigured;
            }
            else
            {
                if (OPCInterface.listSUBSYSTEM.Count <= propNumberSUBSYSTEMMaxConfigured) indexMaxToManage = OPCInterface.listSUBSYSTEM.Count;
                else indexMaxToManage = propNumberSUBSYSTEMMaxConfigured;
            }
            // Set per slot inside the loop: true sends the loaded subsystem's fields, false sends
            // the fallback values such as NotConfigured, -1 or "Unknown".
            bool isSUBSYSTEMInstanciated = true;
            int maxSUBSYSTEMToManage = 0;
            if (_isCreation)
            {
                // Creation walks every configured slot, so each one gets its tags even without a
                // loaded subsystem; a maximum of 3 with one loaded subsystem walks slots 0, 1 and
                // 2, and slots 1 and 2 get empty subsystems.
                maxSUBSYSTEMToManage = indexMaxToManage;
            }
            else
            {
                // Refresh walks the smaller of the XML subsystem count and the XML maximum parsed
                // from text: with 3 XML subsystems and a maximum of "2" it walks 2 slots. A null
                // text converts to 0, so nothing past the settings is refreshed; non-numeric text
                // throws FormatException.
                if (XMLInterface.listSUBSYSTEM.Count <= Convert.ToInt16(XMLInterface.objOPC_Property.strNumberSUBSYSTEMMaxConfigured))
                    maxSUBSYSTEMToManage = XMLInterface.listSUBSYSTEM.Count;
                else
                    maxSUBSYSTEMToManage = Convert.ToInt16(XMLInterface.objOPC_Property.strNumberSUBSYSTEMMaxConfigured);
            }
            // Each pass emits one slot's tags in a fixed order: the subsystem-level tags, then all
            // its partitions, then all its zones, so the next slot starts right after this slot's
            // last zone tag. A refresh that walks fewer slots updates a leading run of the tags
            // and leaves the rest unchanged.
            for (int indexSUBSYSTEM = 0; indexSUBSYSTEM < maxSUBSYSTEMToManage; indexSUBSYSTEM++)
            {
                // A slot past the loaded list is marked as not instantiated and gets placeholder
                // values such as NotConfigured, -1 or "Unknown" rather than panel data. Its
                // placeholder subsystem (no partitions, no zones) is added to the list, to hold
                // the slot's tag indexes.
                if (indexSUBSYSTEM < OPCInterface.listSUBSYSTEM.Count)
                {
                    // Also true for an empty subsystem appended by an earlier creation pass, since
                    // it now lies inside the list; its own field values are then what refresh
                    // publishes.
                    isSUBSYSTEMInstanciated = true;
                }
                else
                {
                    isSUBSYSTEMInstanciated = false;
                    // The new subsystem lands exactly at position indexSUBSYSTEM, because slots
                    // are walked in order and each earlier missing slot was appended on its own
                    // pass; the indexing that follows relies on this.
                    OPCInterface.listSUBSYSTEM.Add(new OPC_SUBSYSTEM());
                }

                //block : manage SUBSYSTEM <> PC4401 & IT-100)
                #region
                //genere tag id (SUBSYSTEM is the name of the group)
                if (_isCreation) tag = string.Format("{0}_{1}{2}", "SUBSYSTEM", (indexSUBSYSTEM + 1).ToString(), OPC_Delimiter);
                //manage : TAG_Configured
                if (_isCreation)
                {
                    // First tag of a slot, index 4 for slot 0. Subsystem tags record
                    // indexSUBSYSTEM as owner and -1 for entity, output and input, because they
                    // belong to no partition or zone.
                    OPCInterface.listTags[indexTag].enumIsWrite = TypeTAG.NoCommandTag;
                    OPCInterface.listTags[indexTag].indexSUBSYSTEM = indexSUBSYSTEM;
                    OPCInterface.listTags[indexTag].indexEntity = -1;
                    OPCInterface.listTags[indexTag].intOutput = -1;
                    OPCInterface.listTags[indexTag].intInput = -1;
                    // The subsystem object remembers where its Configured tag lives; an empty
                    // subsystem stores the index of a tag that carries fallback values.
                    OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].indexTAG_ConfiguredFromXML = indexTag;
                    tagFinal = tag + "Configured";
                    Int16 valueInt16;
                    // No licence test on creation: every instantiated slot starts with its real
                    // values, and the licence gate only takes effect from the first refresh on.
                    if (isSUBSYSTEMInstanciated)
                    {
                        // Converted to its number with Convert.ToInt16, the conversion every state
                        // tag in the walk uses; a value beyond the Int16 range would throw
                        // OverflowException.
                        valueInt16 = Convert.ToInt16(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].ConfiguredFromXML);
                    }
                    else
                    {
                        // NotConfigured marks a slot with no loaded subsystem. The slot's other
                        // tags fall back to their state's Unknown, to -1 for the ID and to
                        // "Unknown" for the texts.
                        valueInt16 = Convert.ToInt16(SUBSYSTEMConfigured.NotConfigured);
                    }
                    // Read-only like most state tags: the last argument is false.
                    TagHandle[indexTag] = WtOPCsvr_DLL.CreateTag(tagFinal, valueInt16, WtOPCsvr_DLL.OPC_QUALITY_GOOD, false);
                    indexTag = indexTag + 1;
                }
                else
                {
                    Int16 valueInt16;
                    // The licence gate repeated for every refreshed subsystem, partition and zone
                    // tag: real values only for an instantiated slot while a demo runs, or when
                    // licensed and indexTag - 4 is below licenceNumTAGS. Subtracting 4 skips the
                    // settings tags, so with licenceNumTAGS = 20 indexes 4 to 23 carry real data
                    // and 24 onwards fall back.
                    if (isSUBSYSTEMInstanciated && ((this.OPC_LicenseState == LicenseState.DEMOversionRunning) || (((indexTag - 4) < this.licenceNumTAGS) && (this.OPC_LicenseState == LicenseState.Licensed))))
                    {
                        valueInt16 = Convert.ToInt16(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].ConfiguredFromXML);
                    }
                    else
                    {
                        // A gated tag still gets an update, with NotConfigured, so its value is
                        // overwritten rather than left at the last real state.
                        valueInt16 = Convert.ToInt16(SUBSYSTEMConfigured.NotConfigured);
                    }
                    WtOPCsvr_DLL.UpdateTag(TagHandle[indexTag], valueInt16, WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                    indexTag = indexTag + 1;
                }

                //manage : TAG_ID
                if (_isCreation)
                {
                    // Index 5 for slot 0. The ID goes out as a plain Int16 with no conversion, and
                    // -1 for an empty slot.
                    OPCInterface.listTags[indexTag].enumIsWrite = TypeTAG.NoCommandTag;
                    OPCInterface.listTags[indexTag].indexSUBSYSTEM = indexSUBSYSTEM;
                    OPCInterface.listTags[indexTag].indexEntity = -1;
                    OPCInterface.listTags[indexTag].intOutput = -1;
                    OPCInterface.listTags[indexTag].intInput = -1;
                    OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].indexTAG_intID = indexTag;
                    tagFinal = tag + "ID";
                    Int16 valueInt16;
                    if (isSUBSYSTEMInstanciated)
                    {
                        valueInt16 = OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].intID;
                    }
                    else
                    {
                        // -1 is the ID sent for a slot with no loaded subsystem.
                        valueInt16 = -1;
                    }
                    TagHandle[indexTag] = WtOPCsvr_DLL.CreateTag(tagFinal, valueInt16, WtOPCsvr_DLL.OPC_QUALITY_GOOD, false);
                    indexTag = indexTag + 1;
                }
                else
                {
                    Int16 valueInt16;
                    if (isSUBSYSTEMInstanciated && ((this.OPC_LicenseState == LicenseState.DEMOversionRunning) || (((indexTag - 4) < this.licenceNumTAGS) && (this.OPC_LicenseState == LicenseState.Licensed))))
                    {
                        // Refresh also sends the ID unconverted; an empty slot or a gated tag
                        // reads -1 instead of a real ID.
                        valueInt16 = OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].intID;
                    }
                    else
                    {
                        valueInt16 = -1;
                    }
                    WtOPCsvr_DLL.UpdateTag(TagHandle[indexTag], valueInt16, WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                    indexTag = indexTag + 1;
                }

                //manage : TAG_Description
                if (_isCreation)
                {
                    // Index 6 for slot 0. A text tag, so its fallback is the string "Unknown"
                    // rather than an enum state.
                    OPCInterface.listTags[indexTag].enumIsWrite = TypeTAG.NoCommandTag;
                    OPCInterface.listTags[indexTag].indexSUBSYSTEM = indexSUBSYSTEM;
                    OPCInterface.listTags[indexTag].indexEntity = -1;
                    OPCInterface.listTags[indexTag].intOutput = -1;
                    OPCInterface.listTags[indexTag].intInput = -1;
                    OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].indexTAG_strDescription = indexTag;
                    tagFinal = tag + "Description";
                    String valueStr;
                    if (isSUBSYSTEMInstanciated)
                    {
                        valueStr = OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].strDescription;
                    }
                    else
                    {
                        valueStr = "Unknown";
                    }
                    TagHandle[indexTag] = WtOPCsvr_DLL.CreateTag(tagFinal, valueStr, WtOPCsvr_DLL.OPC_QUALITY_GOOD, false);
                    indexTag = indexTag + 1;
                }
                else
                {
                    String valueStr;
                    if (isSUBSYSTEMInstanciated && ((this.OPC_LicenseState == LicenseState.DEMOversionRunning) || (((indexTag - 4) < this.licenceNumTAGS) && (this.OPC_LicenseState == LicenseState.Licensed))))
                    {
                        valueStr = OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].strDescription;
                    }
                    else
                    {
                        // A gated or empty-slot description becomes "Unknown" on refresh,
                        // overwriting the text set at creation.
                        valueStr = "Unknown";
                    }
                    WtOPCsvr_DLL.UpdateTag(TagHandle[indexTag], valueStr, WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                    indexTag = indexTag + 1;
                }

                //manage : TAG_SerialPortState
                if (_isCreation)
                {
                    // Index 7 for slot 0: serial port state, read-only.
                    OPCInterface.listTags[indexTag].enumIsWrite = TypeTAG.NoCommandTag;
                    OPCInterface.listTags[indexTag].indexSUBSYSTEM = indexSUBSYSTEM;
                    OPCInterface.listTags[indexTag].indexEntity = -1;
                    OPCInterface.listTags[indexTag].intOutput = -1;
                    OPCInterface.listTags[indexTag].intInput = -1;
                    OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].indexTAG_SerialPortState = indexTag;
                    tagFinal = tag + "SerialPortState";
                    Int16 valueInt16;
                    if (isSUBSYSTEMInstanciated)
                    {
                        valueInt16 = Convert.ToInt16(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].SerialPortState);
                    }
                    else
                    {
                        // The fallback Unknown is converted exactly like the live state, so
                        // clients see both on one numeric scale.
                        valueInt16 = Convert.ToInt16(SUBSYSTEMSerialPortState.Unknown);
                    }
                    TagHandle[indexTag] = WtOPCsvr_DLL.CreateTag(tagFinal, valueInt16, WtOPCsvr_DLL.OPC_QUALITY_GOOD, false);
                    indexTag = indexTag + 1;
                }
                else
                {
                    Int16 valueInt16;
                    if (isSUBSYSTEMInstanciated && ((this.OPC_LicenseState == LicenseState.DEMOversionRunning) || (((indexTag - 4) < this.licenceNumTAGS) && (this.OPC_LicenseState == LicenseState.Licensed))))
                    {
                        valueInt16 = Convert.ToInt16(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].SerialPortState);
                    }
                    else
                    {
                        valueInt16 = Convert.ToInt16(SUBSYSTEMSerialPortState.Unknown);
                    }
                    WtOPCsvr_DLL.UpdateTag(TagHandle[indexTag], valueInt16, WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                    indexTag = indexTag + 1;
                }

                //manage : TAG_ConnectionState
                if (_isCreation)
                {
                    // Index 8 for slot 0 and the first writable subsystem tag: typed
                    // CommandSUBSYSTEMConnection and created with the last argument true, unlike
                    // the read-only state tags before it.
                    OPCInterface.listTags[indexTag].enumIsWrite = TypeTAG.CommandSUBSYSTEMConnection;
                    OPCInterface.listTags[indexTag].indexSUBSYSTEM = indexSUBSYSTEM;
                    OPCInterface.listTags[indexTag].indexEntity = -1;
                    OPCInterface.listTags[indexTag].intOutput = -1;
                    OPCInterface.listTags[indexTag].intInput = -1;
                    OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].indexTAG_ConnectionState = indexTag;
                    tagFinal = tag + "ConnectionState";
                    Int16 valueInt16;
                    if (isSUBSYSTEMInstanciated)
                    {
                        valueInt16 = Convert.ToInt16(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].ConnectionState);
                    }
                    else
                    {
                        valueInt16 = Convert.ToInt16(SUBSYSTEMConnectionState.Unknown);
                    }
                    TagHandle[indexTag] = WtOPCsvr_DLL.CreateTag(tagFinal, valueInt16, WtOPCsvr_DLL.OPC_QUALITY_GOOD, true);
                    indexTag = indexTag + 1;
                }
                else
                {
                    Int16 valueInt16;
                    if (isSUBSYSTEMInstanciated && ((this.OPC_LicenseState == LicenseState.DEMOversionRunning) || (((indexTag - 4) < this.licenceNumTAGS) && (this.OPC_LicenseState == LicenseState.Licensed))))
                    {
                        valueInt16 = Convert.ToInt16(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].ConnectionState);
                    }
                    else
                    {
                        valueInt16 = Convert.ToInt16(SUBSYSTEMConnectionState.Unknown);
                    }
                    // Refresh writes the subsystem's current ConnectionState over this writable
                    // tag, or Unknown when gated, so a value a client wrote is replaced by
                    // whatever the field holds at that moment.
                    WtOPCsvr_DLL.UpdateTag(TagHandle[indexTag], valueInt16, WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                    indexTag = indexTag + 1;
                }

                //manage : TAG_PannelBatteryState
                if (_isCreation)
                {
                    // Index 9 for slot 0. The published leaf is "PannelBatteryState", spelled as
                    // in tagFinal, and the index is kept in indexTAG_PannelBatteryState.
                    OPCInterface.listTags[indexTag].enumIsWrite = TypeTAG.NoCommandTag;
                    OPCInterface.listTags[indexTag].indexSUBSYSTEM = indexSUBSYSTEM;
                    OPCInterface.listTags[indexTag].indexEntity = -1;
                    OPCInterface.listTags[indexTag].intOutput = -1;
                    OPCInterface.listTags[indexTag].intInput = -1;
                    OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].indexTAG_PannelBatteryState = indexTag;
                    tagFinal = tag + "PannelBatteryState";
                    Int16 valueInt16;
                    if (isSUBSYSTEMInstanciated)
                    {
                        valueInt16 = Convert.ToInt16(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].PannelBatteryState);
                    }
                    else
                    {
                        valueInt16 = Convert.ToInt16(SUBSYSTEMPanelBattery.Unknown);
                    }
                    TagHandle[indexTag] = WtOPCsvr_DLL.CreateTag(tagFinal, valueInt16, WtOPCsvr_DLL.OPC_QUALITY_GOOD, false);
                    indexTag = indexTag + 1;
                }
                else
                {
                    Int16 valueInt16;
                    if (isSUBSYSTEMInstanciated && ((this.OPC_LicenseState == LicenseState.DEMOversionRunning) || (((indexTag - 4) < this.licenceNumTAGS) && (this.OPC_LicenseState == LicenseState.Licensed))))
                    {
                        valueInt16 = Convert.ToInt16(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].PannelBatteryState);
                    }
                    else
                    {
                        valueInt16 = Convert.ToInt16(SUBSYSTEMPanelBattery.Unknown);
                    }
                    // Same Int16 conversion as on creation; only the source changes with the gate,
                    // the live field or SUBSYSTEMPanelBattery.Unknown.
                    WtOPCsvr_DLL.UpdateTag(TagHandle[indexTag], valueInt16, WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                    indexTag = indexTag + 1;
                }

                //manage : TAG_PannelACState
                if (_isCreation)
                {
                    // Index 10 for slot 0, the last tag every module gets before the first
                    // module-specific block.
                    OPCInterface.listTags[indexTag].enumIsWrite = TypeTAG.NoCommandTag;
                    OPCInterface.listTags[indexTag].indexSUBSYSTEM = indexSUBSYSTEM;
                    OPCInterface.listTags[indexTag].indexEntity = -1;
                    OPCInterface.listTags[indexTag].intOutput = -1;
                    OPCInterface.listTags[indexTag].intInput = -1;
                    OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].indexTAG_PannelACState = indexTag;
                    tagFinal = tag + "PannelACState";
                    Int16 valueInt16;
                    if (isSUBSYSTEMInstanciated)
                    {
                        valueInt16 = Convert.ToInt16(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].PannelACState);
                    }
                    else
                    {
                        valueInt16 = Convert.ToInt16(SUBSYSTEMPanelAC.Unknown);
                    }
                    TagHandle[indexTag] = WtOPCsvr_DLL.CreateTag(tagFinal, valueInt16, WtOPCsvr_DLL.OPC_QUALITY_GOOD, false);
                    indexTag = indexTag + 1;
                }
                else
                {
                    Int16 valueInt16;
                    if (isSUBSYSTEMInstanciated && ((this.OPC_LicenseState == LicenseState.DEMOversionRunning) || (((indexTag - 4) < this.licenceNumTAGS) && (this.OPC_LicenseState == LicenseState.Licensed))))
                    {
                        valueInt16 = Convert.ToInt16(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].PannelACState);
                    }
                    else
                    {
                        valueInt16 = Convert.ToInt16(SUBSYSTEMPanelAC.Unknown);
                    }
                    WtOPCsvr_DLL.UpdateTag(TagHandle[indexTag], valueInt16, WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                    indexTag = indexTag + 1;
                }
                #endregion

                //block : manage only PC4401 (skip IT-100)
                #region
                if (OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].DataInterfaceModule == SUBSYSTEMDataInterfaceModule.PC4401)
                {
                    //manage : TAG_PanelAux
                    if (_isCreation)
                    {
                        // PC4401 only: with a PC4401 in slot 0 PanelAux is index 11, while an
                        // IT-100 skips it and its SystemBellState takes index 11 instead.
                        OPCInterface.listTags[indexTag].enumIsWrite = TypeTAG.NoCommandTag;
                        OPCInterface.listTags[indexTag].indexSUBSYSTEM = indexSUBSYSTEM;
                        OPCInterface.listTags[indexTag].indexEntity = -1;
                        OPCInterface.listTags[indexTag].intOutput = -1;
                        OPCInterface.listTags[indexTag].intInput = -1;
                        OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].indexTAG_PanelAux = indexTag;
                        tagFinal = tag + "PanelAux";
                        Int16 valueInt16;
                        if (isSUBSYSTEMInstanciated)
                        {
                            valueInt16 = Convert.ToInt16(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].PanelAux);
                        }
                        else
                        {
                            valueInt16 = Convert.ToInt16(SUBSYSTEMPanelAux.Unknown);
                        }
                        TagHandle[indexTag] = WtOPCsvr_DLL.CreateTag(tagFinal, valueInt16, WtOPCsvr_DLL.OPC_QUALITY_GOOD, false);
                        indexTag = indexTag + 1;
                    }
                    else
                    {
                        // The module test also runs on refresh, so a subsystem whose
                        // DataInterfaceModule differs from what it was at creation shifts indexTag
                        // for every later tag of the walk.
                        Int16 valueInt16;
                        if (isSUBSYSTEMInstanciated && ((this.OPC_LicenseState == LicenseState.DEMOversionRunning) || (((indexTag - 4) < this.licenceNumTAGS) && (this.OPC_LicenseState == LicenseState.Licensed))))
                        {
                            valueInt16 = Convert.ToInt16(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].PanelAux);
                        }
                        else
                        {
                            valueInt16 = Convert.ToInt16(SUBSYSTEMPanelAux.Unknown);
                        }
                        WtOPCsvr_DLL.UpdateTag(TagHandle[indexTag], valueInt16, WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                        indexTag = indexTag + 1;
                    }
                }
                #endregion

                //block : manage PC4401 & IT-100
                #region
                //manage : TAG_SystemBellState
                if (_isCreation)
                {
                    // Shared by all modules again: SystemBellState is index 12 after a PC4401
                    // header start and 11 after an IT-100 one.
                    OPCInterface.listTags[indexTag].enumIsWrite = TypeTAG.NoCommandTag;
                    OPCInterface.listTags[indexTag].indexSUBSYSTEM = indexSUBSYSTEM;
                    OPCInterface.listTags[indexTag].indexEntity = -1;
                    OPCInterface.listTags[indexTag].intOutput = -1;
                    OPCInterface.listTags[indexTag].intInput = -1;
                    OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].indexTAG_SystemBellState = indexTag;
                    tagFinal = tag + "SystemBellState";
                    Int16 valueInt16;
                    if (isSUBSYSTEMInstanciated)
                    {
                        valueInt16 = Convert.ToInt16(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].SystemBellState);
                    }
                    else
                    {
                        valueInt16 = Convert.ToInt16(SUBSYSTEMSystemBell.Unknown);
                    }
                    TagHandle[indexTag] = WtOPCsvr_DLL.CreateTag(tagFinal, valueInt16, WtOPCsvr_DLL.OPC_QUALITY_GOOD, false);
                    indexTag = indexTag + 1;
                }
                else
                {
                    Int16 valueInt16;
                    if (isSUBSYSTEMInstanciated && ((this.OPC_LicenseState == LicenseState.DEMOversionRunning) || (((indexTag - 4) < this.licenceNumTAGS) && (this.OPC_LicenseState == LicenseState.Licensed))))
                    {
                        valueInt16 = Convert.ToInt16(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].SystemBellState);
                    }
                    else
                    {
                        valueInt16 = Convert.ToInt16(SUBSYSTEMPanelAC.Unknown);
                    }
                    WtOPCsvr_DLL.UpdateTag(TagHandle[indexTag], valueInt16, WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                    indexTag = indexTag + 1;
                }

                //manage : TAG_TLMLine1State
                if (_isCreation)
                {
                    // TLMLine1State: index 13 with a PC4401 in slot 0, 12 with an IT-100.
                    OPCInterface.listTags[indexTag].enumIsWrite = TypeTAG.NoCommandTag;
                    OPCInterface.listTags[indexTag].indexSUBSYSTEM = indexSUBSYSTEM;
                    OPCInterface.listTags[indexTag].indexEntity = -1;
                    OPCInterface.listTags[indexTag].intOutput = -1;
                    OPCInterface.listTags[indexTag].intInput = -1;
                    OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].indexTAG_TLMLine1State = indexTag;
                    tagFinal = tag + "TLMLine1State";
                    Int16 valueInt16;
                    if (isSUBSYSTEMInstanciated)
                    {
                        valueInt16 = Convert.ToInt16(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].TLMLine1State);
                    }
                    else
                    {
                        valueInt16 = Convert.ToInt16(SUBSYSTEMTLMLine.Unknown);
                    }
                    TagHandle[indexTag] = WtOPCsvr_DLL.CreateTag(tagFinal, valueInt16, WtOPCsvr_DLL.OPC_QUALITY_GOOD, false);
                    indexTag = indexTag + 1;
                }
                else
                {
                    Int16 valueInt16;
                    if (isSUBSYSTEMInstanciated && ((this.OPC_LicenseState == LicenseState.DEMOversionRunning) || (((indexTag - 4) < this.licenceNumTAGS) && (this.OPC_LicenseState == LicenseState.Licensed))))
                    {
                        valueInt16 = Convert.ToInt16(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].TLMLine1State);
                    }
                    else
                    {
                        valueInt16 = Convert.ToInt16(SUBSYSTEMTLMLine.Unknown);
                    }
                    WtOPCsvr_DLL.UpdateTag(TagHandle[indexTag], valueInt16, WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                    indexTag = indexTag + 1;
                }

                //manage : TAG_TLMLine2State
                if (_isCreation)
                {
                    OPCInterface.listTags[indexTag].enumIsWrite = TypeTAG.NoCommandTag;
                    OPCInterface.listTags[indexTag].indexSUBSYSTEM = indexSUBSYSTEM;
                    OPCInterface.listTags[indexTag].indexEntity = -1;
                    OPCInterface.listTags[indexTag].intOutput = -1;
                    OPCInterface.listTags[indexTag].intInput = -1;
                    OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].indexTAG_TLMLine2State = indexTag;
                    tagFinal = tag + "TLMLine2State";
                    Int16 valueInt16;
                    if (isSUBSYSTEMInstanciated)
                    {
                        valueInt16 = Convert.ToInt16(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].TLMLine2State);
                    }
                    else
                    {
                        valueInt16 = Convert.ToInt16(SUBSYSTEMTLMLine.Unknown);
                    }
                    TagHandle[indexTag] = WtOPCsvr_DLL.CreateTag(tagFinal, valueInt16, WtOPCsvr_DLL.OPC_QUALITY_GOOD, false);
                    indexTag = indexTag + 1;
                }
                else
                {
                    Int16 valueInt16;
                    if (isSUBSYSTEMInstanciated && ((this.OPC_LicenseState == LicenseState.DEMOversionRunning) || (((indexTag - 4) < this.licenceNumTAGS) && (this.OPC_LicenseState == LicenseState.Licensed))))
                    {
                        valueInt16 = Convert.ToInt16(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].TLMLine2State);
                    }
                    else
                    {
                        valueInt16 = Convert.ToInt16(SUBSYSTEMTLMLine.Unknown);
                    }
                    WtOPCsvr_DLL.UpdateTag(TagHandle[indexTag], valueInt16, WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                    indexTag = indexTag + 1;
                }

                //manage : TAG_GeneralSystemTamperState
                if (_isCreation)
                {
                    OPCInterface.listTags[indexTag].enumIsWrite = TypeTAG.NoCommandTag;
                    OPCInterface.listTags[indexTag].indexSUBSYSTEM = indexSUBSYSTEM;
                    OPCInterface.listTags[indexTag].indexEntity = -1;
                    OPCInterface.listTags[indexTag].intOutput = -1;
                    OPCInterface.listTags[indexTag].intInput = -1;
                    // GeneralSystemTamperState ends this shared run at index 15 for a PC4401 in
                    // slot 0 or 14 for an IT-100.
                    OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].indexTAG_GeneralSystemTamperState = indexTag;
                    tagFinal = tag + "GeneralSystemTamperState";
                    Int16 valueInt16;
                    if (isSUBSYSTEMInstanciated)
                    {
                        valueInt16 = Convert.ToInt16(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].GeneralSystemTamperState);
                    }
                    else
                    {
                        valueInt16 = Convert.ToInt16(SUBSYSTEMGeneralSystemTamper.Unknown);
                    }
                    TagHandle[indexTag] = WtOPCsvr_DLL.CreateTag(tagFinal, valueInt16, WtOPCsvr_DLL.OPC_QUALITY_GOOD, false);
                    indexTag = indexTag + 1;
                }
                else
                {
                    Int16 valueInt16;
                    if (isSUBSYSTEMInstanciated && ((this.OPC_LicenseState == LicenseState.DEMOversionRunning) || (((indexTag - 4) < this.licenceNumTAGS) && (this.OPC_LicenseState == LicenseState.Licensed))))
                    {
                        valueInt16 = Convert.ToInt16(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].GeneralSystemTamperState);
                    }
                    else
                    {
                        valueInt16 = Convert.ToInt16(SUBSYSTEMGeneralSystemTamper.Unknown);
                    }
                    WtOPCsvr_DLL.UpdateTag(TagHandle[indexTag], valueInt16, WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                    indexTag = indexTag + 1;
                }
                #endregion

                //block : manage PC4401 only (skip IT-100)
                #region
                if (OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].DataInterfaceModule == SUBSYSTEMDataInterfaceModule.PC4401)
                {
                    //manage : TAG_GeneralSystemTrouble
                    if (_isCreation)
                    {
                        // PC4401 only: GeneralSystemTrouble is index 16 with a PC4401 in slot 0;
                        // IT-100 and any other module skip it.
                        OPCInterface.listTags[indexTag].enumIsWrite = TypeTAG.NoCommandTag;
                        OPCInterface.listTags[indexTag].indexSUBSYSTEM = indexSUBSYSTEM;
                        OPCInterface.listTags[indexTag].indexEntity = -1;
                        OPCInterface.listTags[indexTag].intOutput = -1;
                        OPCInterface.listTags[indexTag].intInput = -1;
                        OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].indexTAG_GeneralSystemTrouble = indexTag;
                        tagFinal = tag + "GeneralSystemTrouble";
                        Int16 valueInt16;
                        if (isSUBSYSTEMInstanciated)
                        {
                            valueInt16 = Convert.ToInt16(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].GeneralSystemTrouble);
                        }
                        else
                        {
                            valueInt16 = Convert.ToInt16(SUBSYSTEMGeneralSystemTrouble.Unknown);
                        }
                        TagHandle[indexTag] = WtOPCsvr_DLL.CreateTag(tagFinal, valueInt16, WtOPCsvr_DLL.OPC_QUALITY_GOOD, false);
                        indexTag = indexTag + 1;
                    }
                    else
                    {
                        Int16 valueInt16;
                        if (isSUBSYSTEMInstanciated && ((this.OPC_LicenseState == LicenseState.DEMOversionRunning) || (((indexTag - 4) < this.licenceNumTAGS) && (this.OPC_LicenseState == LicenseState.Licensed))))
                        {
                            valueInt16 = Convert.ToInt16(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].GeneralSystemTrouble);
                        }
                        else
                        {
                            valueInt16 = Convert.ToInt16(SUBSYSTEMGeneralSystemTrouble.Unknown);
                        }
                        WtOPCsvr_DLL.UpdateTag(TagHandle[indexTag], valueInt16, WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                        // With a PC4401 in slot 0 and licenceNumTAGS = 12, this index 16 gives 16
                        // - 4 = 12, which is not below 12, so refresh sends Unknown here while
                        // index 15 still gets real data.
                        indexTag = indexTag + 1;
                    }

                    //manage : TAG_GeneralModuleCom
                    if (_isCreation)
                    {
                        OPCInterface.listTags[indexTag].enumIsWrite = TypeTAG.NoCommandTag;
                        OPCInterface.listTags[indexTag].indexSUBSYSTEM = indexSUBSYSTEM;
                        OPCInterface.listTags[indexTag].indexEntity = -1;
                        OPCInterface.listTags[indexTag].intOutput = -1;
                        OPCInterface.listTags[indexTag].intInput = -1;
                        // GeneralModuleCom, index 17 with a PC4401 in slot 0; with PanelAux and
                        // GeneralSystemTrouble it is one of three PC4401-only tags placed before
                        // the wireless battery pair.
                        OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].indexTAG_GeneralModuleCom = indexTag;
                        tagFinal = tag + "GeneralModuleCom";
                        Int16 valueInt16;
                        if (isSUBSYSTEMInstanciated)
                        {
                            valueInt16 = Convert.ToInt16(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].GeneralModuleCom);
                        }
                        else
                        {
                            valueInt16 = Convert.ToInt16(SUBSYSTEMGeneralModuleCom.Unknown);
                        }
                        TagHandle[indexTag] = WtOPCsvr_DLL.CreateTag(tagFinal, valueInt16, WtOPCsvr_DLL.OPC_QUALITY_GOOD, false);
                        indexTag = indexTag + 1;
                    }
                    else
                    {
                        Int16 valueInt16;
                        if (isSUBSYSTEMInstanciated && ((this.OPC_LicenseState == LicenseState.DEMOversionRunning) || (((indexTag - 4) < this.licenceNumTAGS) && (this.OPC_LicenseState == LicenseState.Licensed))))
                        {
                            valueInt16 = Convert.ToInt16(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].GeneralModuleCom);
                        }
                        else
                        {
                            valueInt16 = Convert.ToInt16(SUBSYSTEMGeneralModuleCom.Unknown);
                        }
                        WtOPCsvr_DLL.UpdateTag(TagHandle[indexTag], valueInt16, WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                        indexTag = indexTag + 1;
                    }
                }
                #endregion

                //block : manage PC4401 & IT-100
                #region
                //manage : TAG_WirelessKeyBatteryState
                if (_isCreation)
                {
                    // Shared again: WirelessKeyBatteryState is index 18 after a PC4401 header
                    // start and 15 after an IT-100 one.
                    OPCInterface.listTags[indexTag].enumIsWrite = TypeTAG.NoCommandTag;
                    OPCInterface.listTags[indexTag].indexSUBSYSTEM = indexSUBSYSTEM;
                    OPCInterface.listTags[indexTag].indexEntity = -1;
                    OPCInterface.listTags[indexTag].intOutput = -1;
                    OPCInterface.listTags[indexTag].intInput = -1;
                    OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].indexTAG_WirelessKeyBatteryState = indexTag;
                    tagFinal = tag + "WirelessKeyBatteryState";
                    Int16 valueInt16;
                    if (isSUBSYSTEMInstanciated)
                    {
                        valueInt16 = Convert.ToInt16(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].WirelessKeyBatteryState);
                    }
                    else
                    {
                        valueInt16 = Convert.ToInt16(SUBSYSTEMWirelessKeyLowBattery.Unknown);
                    }
                    TagHandle[indexTag] = WtOPCsvr_DLL.CreateTag(tagFinal, valueInt16, WtOPCsvr_DLL.OPC_QUALITY_GOOD, false);
                    indexTag = indexTag + 1;
                }
                else
                {
                    Int16 valueInt16;
                    if (isSUBSYSTEMInstanciated && ((this.OPC_LicenseState == LicenseState.DEMOversionRunning) || (((indexTag - 4) < this.licenceNumTAGS) && (this.OPC_LicenseState == LicenseState.Licensed))))
                    {
                        valueInt16 = Convert.ToInt16(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].WirelessKeyBatteryState);
                    }
                    else
                    {
                        valueInt16 = Convert.ToInt16(SUBSYSTEMWirelessKeyLowBattery.Unknown);
                    }
                    WtOPCsvr_DLL.UpdateTag(TagHandle[indexTag], valueInt16, WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                    indexTag = indexTag + 1;
                }
                
                //manage : TAG_HandheldKeypadBatteryState
                if (_isCreation)
                {
                    // HandheldKeypadBatteryState follows at 19 or 16, the last tag before the
                    // IT-100-only block.
                    OPCInterface.listTags[indexTag].enumIsWrite = TypeTAG.NoCommandTag;
                    OPCInterface.listTags[indexTag].indexSUBSYSTEM = indexSUBSYSTEM;
                    OPCInterface.listTags[indexTag].indexEntity = -1;
                    OPCInterface.listTags[indexTag].intOutput = -1;
                    OPCInterface.listTags[indexTag].intInput = -1;
                    OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].indexTAG_HandheldKeypadBatteryState = indexTag;
                    tagFinal = tag + "HandheldKeypadBatteryState";
                    Int16 valueInt16;
                    if (isSUBSYSTEMInstanciated)
                    {
                        valueInt16 = Convert.ToInt16(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].HandheldKeypadBatteryState);
                    }
                    else
                    {
                        valueInt16 = Convert.ToInt16(SUBSYSTEMHandheldKeypadLowBattery.Unknown);
                    }
                    TagHandle[indexTag] = WtOPCsvr_DLL.CreateTag(tagFinal, valueInt16, WtOPCsvr_DLL.OPC_QUALITY_GOOD, false);
                    indexTag = indexTag + 1;
                }
                else
                {
                    Int16 valueInt16;
                    if (isSUBSYSTEMInstanciated && ((this.OPC_LicenseState == LicenseState.DEMOversionRunning) || (((indexTag - 4) < this.licenceNumTAGS) && (this.OPC_LicenseState == LicenseState.Licensed))))
                    {
                        valueInt16 = Convert.ToInt16(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].HandheldKeypadBatteryState);
                    }
                    else
                    {
                        valueInt16 = Convert.ToInt16(SUBSYSTEMHandheldKeypadLowBattery.Unknown);
                    }
                    WtOPCsvr_DLL.UpdateTag(TagHandle[indexTag], valueInt16, WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                    indexTag = indexTag + 1;
                }
                #endregion

                //block : manage IT-100 only (skip it50)
                #region
                if (OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].DataInterfaceModule == SUBSYSTEMDataInterfaceModule.IT100)
                {
                    //manage : TAG_AuxiliaryInputAlarm
                    if (_isCreation)
                    {
                        // IT-100 only, as the test is equality with IT100: AuxiliaryInputAlarm
                        // takes index 17 with an IT-100 in slot 0. A PC4401 skips these three
                        // tags, one reason its header has 28 tags against 22.
                        OPCInterface.listTags[indexTag].enumIsWrite = TypeTAG.NoCommandTag;
                        OPCInterface.listTags[indexTag].indexSUBSYSTEM = indexSUBSYSTEM;
                        OPCInterface.listTags[indexTag].indexEntity = -1;
                        OPCInterface.listTags[indexTag].intOutput = -1;
                        OPCInterface.listTags[indexTag].intInput = -1;
                        OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].indexTAG_AuxiliaryInputAlarm = indexTag;
                        tagFinal = tag + "AuxiliaryInputAlarm";
                        Int16 valueInt16;
                        if (isSUBSYSTEMInstanciated)
                        {
                            valueInt16 = Convert.ToInt16(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].AuxiliaryInputAlarm);
                        }
                        else
                        {
                            valueInt16 = Convert.ToInt16(SUBSYSTEMAuxiliaryInputAlarm.Unknown);
                        }
                        TagHandle[indexTag] = WtOPCsvr_DLL.CreateTag(tagFinal, valueInt16, WtOPCsvr_DLL.OPC_QUALITY_GOOD, false);
                        indexTag = indexTag + 1;
                    }
                    else
                    {
                        Int16 valueInt16;
                        if (isSUBSYSTEMInstanciated && ((this.OPC_LicenseState == LicenseState.DEMOversionRunning) || (((indexTag - 4) < this.licenceNumTAGS) && (this.OPC_LicenseState == LicenseState.Licensed))))
                        {
                            valueInt16 = Convert.ToInt16(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].AuxiliaryInputAlarm);
                        }
                        else
                        {
                            valueInt16 = Convert.ToInt16(SUBSYSTEMAuxiliaryInputAlarm.Unknown);
                        }
                        WtOPCsvr_DLL.UpdateTag(TagHandle[indexTag], valueInt16, WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                        // With an IT-100 in slot 0 and licenceNumTAGS = 13, 17 - 4 = 13 is not
                        // below 13, so refresh sends SUBSYSTEMAuxiliaryInputAlarm.Unknown here.
                        indexTag = indexTag + 1;
                    }

                    //manage : TAG_HomeAutomation
                    if (_isCreation)
                    {
                        // HomeAutomation, index 18 with an IT-100 in slot 0.
                        OPCInterface.listTags[indexTag].enumIsWrite = TypeTAG.NoCommandTag;
                        OPCInterface.listTags[indexTag].indexSUBSYSTEM = indexSUBSYSTEM;
                        OPCInterface.listTags[indexTag].indexEntity = -1;
                        OPCInterface.listTags[indexTag].intOutput = -1;
                        OPCInterface.listTags[indexTag].intInput = -1;
                        OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].indexTAG_HomeAutomation = indexTag;
                        tagFinal = tag + "HomeAutomation";
                        Int16 valueInt16;
                        if (isSUBSYSTEMInstanciated)
                        {
                            valueInt16 = Convert.ToInt16(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].HomeAutomation);
                        }
                        else
                        {
                            valueInt16 = Convert.ToInt16(SUBSYSTEMHomeAutomation.Unknown);
                        }
                        TagHandle[indexTag] = WtOPCsvr_DLL.CreateTag(tagFinal, valueInt16, WtOPCsvr_DLL.OPC_QUALITY_GOOD, false);
                        indexTag = indexTag + 1;
                    }
                    else
                    {
                        Int16 valueInt16;
                        if (isSUBSYSTEMInstanciated && ((this.OPC_LicenseState == LicenseState.DEMOversionRunning) || (((indexTag - 4) < this.licenceNumTAGS) && (this.OPC_LicenseState == LicenseState.Licensed))))
                        {
                            valueInt16 = Convert.ToInt16(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].HomeAutomation);
                        }
                        else
                        {
                            valueInt16 = Convert.ToInt16(SUBSYSTEMHomeAutomation.Unknown);
                        }
                        WtOPCsvr_DLL.UpdateTag(TagHandle[indexTag], valueInt16, WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                        indexTag = indexTag + 1;
                    }

                    //manage : TAG_FireState
                    if (_isCreation)
                    {
                        // FireState, index 19 with an IT-100 in slot 0, the last IT-100-only
                        // subsystem tag; the walk then skips both PC4401 blocks and goes on with
                        // DuressAlarm at 20.
                        OPCInterface.listTags[indexTag].enumIsWrite = TypeTAG.NoCommandTag;
                        OPCInterface.listTags[indexTag].indexSUBSYSTEM = indexSUBSYSTEM;
                        OPCInterface.listTags[indexTag].indexEntity = -1;
                        OPCInterface.listTags[indexTag].intOutput = -1;
                        OPCInterface.listTags[indexTag].intInput = -1;
                        OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].indexTAG_FireState = indexTag;
                        tagFinal = tag + "FireState";
                        Int16 valueInt16;
                        if (isSUBSYSTEMInstanciated)
                        {
                            valueInt16 = Convert.ToInt16(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].FireState);
                        }
                        else
                        {
                            valueInt16 = Convert.ToInt16(SUBSYSTEMFireState.Unknown);
                        }
                        TagHandle[indexTag] = WtOPCsvr_DLL.CreateTag(tagFinal, valueInt16, WtOPCsvr_DLL.OPC_QUALITY_GOOD, false);
                        indexTag = indexTag + 1;
                    }
                    else
                    {
                        Int16 valueInt16;
                        if (isSUBSYSTEMInstanciated && ((this.OPC_LicenseState == LicenseState.DEMOversionRunning) || (((indexTag - 4) < this.licenceNumTAGS) && (this.OPC_LicenseState == LicenseState.Licensed))))
                        {
                            valueInt16 = Convert.ToInt16(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].FireState);
                        }
                        else
                        {
                            valueInt16 = Convert.ToInt16(SUBSYSTEMFireState.Unknown);
                        }
                        WtOPCsvr_DLL.UpdateTag(TagHandle[indexTag], valueInt16, WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                        indexTag = indexTag + 1;
                    }
                }
                #endregion

                //block : manage PC4401 only (skip IT-100)
                #region
                if (OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].DataInterfaceModule == SUBSYSTEMDataInterfaceModule.PC4401)
                {
                    //manage : TAG_WireSmokeAlarmState
                    if (_isCreation)
                    {
                        // PC4401 only: WireSmokeAlarmState is index 20 with a PC4401 in slot 0,
                        // right after HandheldKeypadBatteryState at 19, since the IT-100 block was
                        // skipped.
                        OPCInterface.listTags[indexTag].enumIsWrite = TypeTAG.NoCommandTag;
                        OPCInterface.listTags[indexTag].indexSUBSYSTEM = indexSUBSYSTEM;
                        OPCInterface.listTags[indexTag].indexEntity = -1;
                        OPCInterface.listTags[indexTag].intOutput = -1;
                        OPCInterface.listTags[indexTag].intInput = -1;
                        OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].indexTAG_WireSmokeAlarmState = indexTag;
                        tagFinal = tag + "WireSmokeAlarmState";
                        Int16 valueInt16;
                        if (isSUBSYSTEMInstanciated)
                        {
                            valueInt16 = Convert.ToInt16(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].WireSmokeAlarmState);
                        }
                        else
                        {
                            // SUBSYSTEM2WireSmokeAlarmState.Unknown is the fallback on both paths
                            // for this tag.
                            valueInt16 = Convert.ToInt16(SUBSYSTEM2WireSmokeAlarmState.Unknown);
                        }
                        TagHandle[indexTag] = WtOPCsvr_DLL.CreateTag(tagFinal, valueInt16, WtOPCsvr_DLL.OPC_QUALITY_GOOD, false);
                        indexTag = indexTag + 1;
                    }
                    else
                    {
                        Int16 valueInt16;
                        if (isSUBSYSTEMInstanciated && ((this.OPC_LicenseState == LicenseState.DEMOversionRunning) || (((indexTag - 4) < this.licenceNumTAGS) && (this.OPC_LicenseState == LicenseState.Licensed))))
                        {
                            valueInt16 = Convert.ToInt16(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].WireSmokeAlarmState);
                        }
                        else
                        {
                            valueInt16 = Convert.ToInt16(SUBSYSTEM2WireSmokeAlarmState.Unknown);
                        }
                        WtOPCsvr_DLL.UpdateTag(TagHandle[indexTag], valueInt16, WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                        indexTag = indexTag + 1;
                    }

                    //manage : TAG_WireSmokeTroubleState
                    if (_isCreation)
                    {
                        // WireSmokeTroubleState, index 21 with a PC4401 in slot 0.
                        OPCInterface.listTags[indexTag].enumIsWrite = TypeTAG.NoCommandTag;
                        OPCInterface.listTags[indexTag].indexSUBSYSTEM = indexSUBSYSTEM;
                        OPCInterface.listTags[indexTag].indexEntity = -1;
                        OPCInterface.listTags[indexTag].intOutput = -1;
                        OPCInterface.listTags[indexTag].intInput = -1;
                        OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].indexTAG_WireSmokeTroubleState = indexTag;
                        tagFinal = tag + "WireSmokeTroubleState";
                        Int16 valueInt16;
                        if (isSUBSYSTEMInstanciated)
                        {
                            valueInt16 = Convert.ToInt16(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].WireSmokeTroubleState);
                        }
                        else
                        {
                            valueInt16 = Convert.ToInt16(SUBSYSTEM2WireSmokeTroubleState.Unknown);
                        }
                        TagHandle[indexTag] = WtOPCsvr_DLL.CreateTag(tagFinal, valueInt16, WtOPCsvr_DLL.OPC_QUALITY_GOOD, false);
                        indexTag = indexTag + 1;
                    }
                    else
                    {
                        Int16 valueInt16;
                        if (isSUBSYSTEMInstanciated && ((this.OPC_LicenseState == LicenseState.DEMOversionRunning) || (((indexTag - 4) < this.licenceNumTAGS) && (this.OPC_LicenseState == LicenseState.Licensed))))
                        {
                            valueInt16 = Convert.ToInt16(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].WireSmokeTroubleState);
                        }
                        else
                        {
                            valueInt16 = Convert.ToInt16(SUBSYSTEM2WireSmokeTroubleState.Unknown);
                        }
                        WtOPCsvr_DLL.UpdateTag(TagHandle[indexTag], valueInt16, WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                        indexTag = indexTag + 1;
                    }

                    //manage : TAG_CombusState
                    if (_isCreation)
                    {
                        // CombusState, index 22 with a PC4401 in slot 0; it ends the first of two
                        // PC4401-only blocks that follow one another, so the walk treats them as
                        // one run of six tags.
                        OPCInterface.listTags[indexTag].enumIsWrite = TypeTAG.NoCommandTag;
                        OPCInterface.listTags[indexTag].indexSUBSYSTEM = indexSUBSYSTEM;
                        OPCInterface.listTags[indexTag].indexEntity = -1;
                        OPCInterface.listTags[indexTag].intOutput = -1;
                        OPCInterface.listTags[indexTag].intInput = -1;
                        OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].indexTAG_CombusState = indexTag;
                        tagFinal = tag + "CombusState";
                        Int16 valueInt16;
                        if (isSUBSYSTEMInstanciated)
                        {
                            valueInt16 = Convert.ToInt16(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].CombusState);
                        }
                        else
                        {
                            valueInt16 = Convert.ToInt16(SUBSYSTEMCombusState.Unknown);
                        }
                        TagHandle[indexTag] = WtOPCsvr_DLL.CreateTag(tagFinal, valueInt16, WtOPCsvr_DLL.OPC_QUALITY_GOOD, false);
                        indexTag = indexTag + 1;
                    }
                    else
                    {
                        Int16 valueInt16;
                        if (isSUBSYSTEMInstanciated && ((this.OPC_LicenseState == LicenseState.DEMOversionRunning) || (((indexTag - 4) < this.licenceNumTAGS) && (this.OPC_LicenseState == LicenseState.Licensed))))
                        {
                            valueInt16 = Convert.ToInt16(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].CombusState);
                        }
                        else
                        {
                            valueInt16 = Convert.ToInt16(SUBSYSTEMCombusState.Unknown);
                        }
                        WtOPCsvr_DLL.UpdateTag(TagHandle[indexTag], valueInt16, WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                        indexTag = indexTag + 1;
                    }
                }
                #endregion

                //block : manage PC4401 only (skip IT-100)
                #region
                if (OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].DataInterfaceModule == SUBSYSTEMDataInterfaceModule.PC4401)
                {
                    //manage : TAG_Ground
                    if (_isCreation)
                    {
                        // Ground, index 23 with a PC4401 in slot 0. With licenceNumTAGS = 20 this
                        // is the last tag of slot 0 that refresh fills with real data, since 23 -
                        // 4 = 19 is below 20.
                        OPCInterface.listTags[indexTag].enumIsWrite = TypeTAG.NoCommandTag;
                        OPCInterface.listTags[indexTag].indexSUBSYSTEM = indexSUBSYSTEM;
                        OPCInterface.listTags[indexTag].indexEntity = -1;
                        OPCInterface.listTags[indexTag].intOutput = -1;
                        OPCInterface.listTags[indexTag].intInput = -1;
                        OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].indexTAG_Ground = indexTag;
                        tagFinal = tag + "Ground";
                        Int16 valueInt16;
                        if (isSUBSYSTEMInstanciated)
                        {
                            valueInt16 = Convert.ToInt16(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].Ground);
                        }
                        else
                        {
                            valueInt16 = Convert.ToInt16(SUBSYSTEMGround.Unknown);
                        }
                        TagHandle[indexTag] = WtOPCsvr_DLL.CreateTag(tagFinal, valueInt16, WtOPCsvr_DLL.OPC_QUALITY_GOOD, false);
                        indexTag = indexTag + 1;
                    }
                    else
                    {
                        Int16 valueInt16;
                        if (isSUBSYSTEMInstanciated && ((this.OPC_LicenseState == LicenseState.DEMOversionRunning) || (((indexTag - 4) < this.licenceNumTAGS) && (this.OPC_LicenseState == LicenseState.Licensed))))
                        {
                            valueInt16 = Convert.ToInt16(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].Ground);
                        }
                        else
                        {
                            valueInt16 = Convert.ToInt16(SUBSYSTEMGround.Unknown);
                        }
                        WtOPCsvr_DLL.UpdateTag(TagHandle[indexTag], valueInt16, WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                        indexTag = indexTag + 1;
                    }

                    //manage : TAG_WaterflowAlarm
                    if (_isCreation)
                    {
                        // WaterflowAlarm, index 24 with a PC4401 in slot 0; with licenceNumTAGS =
                        // 20 refresh sends SUBSYSTEMWaterflowAlarm.Unknown here, because 24 - 4 =
                        // 20 is not below 20.
                        OPCInterface.listTags[indexTag].enumIsWrite = TypeTAG.NoCommandTag;
                        OPCInterface.listTags[indexTag].indexSUBSYSTEM = indexSUBSYSTEM;
                        OPCInterface.listTags[indexTag].indexEntity = -1;
                        OPCInterface.listTags[indexTag].intOutput = -1;
                        OPCInterface.listTags[indexTag].intInput = -1;
                        OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].indexTAG_WaterflowAlarm = indexTag;
                        tagFinal = tag + "WaterflowAlarm";
                        Int16 valueInt16;
                        if (isSUBSYSTEMInstanciated)
                        {
                            valueInt16 = Convert.ToInt16(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].WaterflowAlarm);
                        }
                        else
                        {
                            valueInt16 = Convert.ToInt16(SUBSYSTEMWaterflowAlarm.Unknown);
                        }
                        TagHandle[indexTag] = WtOPCsvr_DLL.CreateTag(tagFinal, valueInt16, WtOPCsvr_DLL.OPC_QUALITY_GOOD, false);
                        indexTag = indexTag + 1;
                    }
                    else
                    {
                        Int16 valueInt16;
                        if (isSUBSYSTEMInstanciated && ((this.OPC_LicenseState == LicenseState.DEMOversionRunning) || (((indexTag - 4) < this.licenceNumTAGS) && (this.OPC_LicenseState == LicenseState.Licensed))))
                        {
                            valueInt16 = Convert.ToInt16(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].WaterflowAlarm);
                        }
                        else
                        {
                            valueInt16 = Convert.ToInt16(SUBSYSTEMWaterflowAlarm.Unknown);
                        }
                        WtOPCsvr_DLL.UpdateTag(TagHandle[indexTag], valueInt16, WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                        indexTag = indexTag + 1;
                    }

                    //manage : TAG_WaterflowTrouble
                    if (_isCreation)
                    {
                        // WaterflowTrouble, index 25 with a PC4401 in slot 0, the last PC4401-only
                        // subsystem tag.
                        OPCInterface.listTags[indexTag].enumIsWrite = TypeTAG.NoCommandTag;
                        OPCInterface.listTags[indexTag].indexSUBSYSTEM = indexSUBSYSTEM;
                        OPCInterface.listTags[indexTag].indexEntity = -1;
                        OPCInterface.listTags[indexTag].intOutput = -1;
                        OPCInterface.listTags[indexTag].intInput = -1;
                        OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].indexTAG_WaterflowTrouble = indexTag;
                        tagFinal = tag + "WaterflowTrouble";
                        Int16 valueInt16;
                        if (isSUBSYSTEMInstanciated)
                        {
                            valueInt16 = Convert.ToInt16(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].WaterflowTrouble);
                        }
                        else
                        {
                            valueInt16 = Convert.ToInt16(SUBSYSTEMWaterflowTrouble.Unknown);
                        }
                        TagHandle[indexTag] = WtOPCsvr_DLL.CreateTag(tagFinal, valueInt16, WtOPCsvr_DLL.OPC_QUALITY_GOOD, false);
                        indexTag = indexTag + 1;
                    }
                    else
                    {
                        Int16 valueInt16;
                        if (isSUBSYSTEMInstanciated && ((this.OPC_LicenseState == LicenseState.DEMOversionRunning) || (((indexTag - 4) < this.licenceNumTAGS) && (this.OPC_LicenseState == LicenseState.Licensed))))
                        {
                            valueInt16 = Convert.ToInt16(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].WaterflowTrouble);
                        }
                        else
                        {
                            valueInt16 = Convert.ToInt16(SUBSYSTEMWaterflowTrouble.Unknown);
                        }
                        WtOPCsvr_DLL.UpdateTag(TagHandle[indexTag], valueInt16, WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                        indexTag = indexTag + 1;
                    }
                }
                #endregion

                //block : manage ALL
                #region
                //manage : TAG_DuressAlarm
                if (_isCreation)
                {
                    // From here every module gets the same tags: DuressAlarm is index 26 after a
                    // PC4401 header start and 20 after an IT-100 one, typed
                    // CommandSUBSYSTEMDuressAlarm and created writable with true.
                    OPCInterface.listTags[indexTag].enumIsWrite = TypeTAG.CommandSUBSYSTEMDuressAlarm;
                    OPCInterface.listTags[indexTag].indexSUBSYSTEM = indexSUBSYSTEM;
                    OPCInterface.listTags[indexTag].indexEntity = -1;
                    OPCInterface.listTags[indexTag].intOutput = -1;
                    OPCInterface.listTags[indexTag].intInput = -1;
                    OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].indexTAG_DuressAlarm = indexTag;
                    tagFinal = tag + "DuressAlarm";
                    Int16 valueInt16;
                    if (isSUBSYSTEMInstanciated)
                    {
                        valueInt16 = Convert.ToInt16(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].DuressAlarm);
                    }
                    else
                    {
                        valueInt16 = Convert.ToInt16(SUBSYSTEMDuressAlarm.Unknown);
                    }
                    TagHandle[indexTag] = WtOPCsvr_DLL.CreateTag(tagFinal, valueInt16, WtOPCsvr_DLL.OPC_QUALITY_GOOD, true);
                    indexTag = indexTag + 1;
                }
                else
                {
                    Int16 valueInt16;
                    if (isSUBSYSTEMInstanciated && ((this.OPC_LicenseState == LicenseState.DEMOversionRunning) || (((indexTag - 4) < this.licenceNumTAGS) && (this.OPC_LicenseState == LicenseState.Licensed))))
                    {
                        valueInt16 = Convert.ToInt16(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].DuressAlarm);
                    }
                    else
                    {
                        valueInt16 = Convert.ToInt16(SUBSYSTEMDuressAlarm.Unknown);
                    }
                    WtOPCsvr_DLL.UpdateTag(TagHandle[indexTag], valueInt16, WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                    // Refresh writes the stored DuressAlarm back over this writable tag on every
                    // pass, or Unknown when gated.
                    indexTag = indexTag + 1;
                }
                //manage : TAG_FireKey
                if (_isCreation)
                {
                    // FireKey, writable with CommandSUBSYSTEMFireKey; index 27 after a PC4401
                    // header start or 21 after an IT-100 one.
                    OPCInterface.listTags[indexTag].enumIsWrite = TypeTAG.CommandSUBSYSTEMFireKey;
                    OPCInterface.listTags[indexTag].indexSUBSYSTEM = indexSUBSYSTEM;
                    OPCInterface.listTags[indexTag].indexEntity = -1;
                    OPCInterface.listTags[indexTag].intOutput = -1;
                    OPCInterface.listTags[indexTag].intInput = -1;
                    OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].indexTAG_FireKey = indexTag;
                    tagFinal = tag + "FireKey";
                    Int16 valueInt16;
                    if (isSUBSYSTEMInstanciated)
                    {
                        valueInt16 = Convert.ToInt16(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].FireKey);
                    }
                    else
                    {
                        valueInt16 = Convert.ToInt16(SUBSYSTEMFireKey.Unknown);
                    }
                    TagHandle[indexTag] = WtOPCsvr_DLL.CreateTag(tagFinal, valueInt16, WtOPCsvr_DLL.OPC_QUALITY_GOOD, true);
                    indexTag = indexTag + 1;
                }
                else
                {
                    Int16 valueInt16;
                    if (isSUBSYSTEMInstanciated && ((this.OPC_LicenseState == LicenseState.DEMOversionRunning) || (((indexTag - 4) < this.licenceNumTAGS) && (this.OPC_LicenseState == LicenseState.Licensed))))
                    {
                        valueInt16 = Convert.ToInt16(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].FireKey);
                    }
                    else
                    {
                        valueInt16 = Convert.ToInt16(SUBSYSTEMFireKey.Unknown);
                    }
                    WtOPCsvr_DLL.UpdateTag(TagHandle[indexTag], valueInt16, WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                    indexTag = indexTag + 1;
                }

                //manage : TAG_AuxiliaryKey
                if (_isCreation)
                {
                    // AuxiliaryKey, index 28 or 22, also writable.
                    OPCInterface.listTags[indexTag].enumIsWrite = TypeTAG.CommandSUBSYSTEMAuxiliaryKey;
                    OPCInterface.listTags[indexTag].indexSUBSYSTEM = indexSUBSYSTEM;
                    OPCInterface.listTags[indexTag].indexEntity = -1;
                    OPCInterface.listTags[indexTag].intOutput = -1;
                    OPCInterface.listTags[indexTag].intInput = -1;
                    OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].indexTAG_AuxiliaryKey = indexTag;
                    tagFinal = tag + "AuxiliaryKey";
                    Int16 valueInt16;
                    if (isSUBSYSTEMInstanciated)
                    {
                        valueInt16 = Convert.ToInt16(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].AuxiliaryKey);
                    }
                    else
                    {
                        valueInt16 = Convert.ToInt16(SUBSYSTEMAuxiliaryKey.Unknown);
                    }
                    TagHandle[indexTag] = WtOPCsvr_DLL.CreateTag(tagFinal, valueInt16, WtOPCsvr_DLL.OPC_QUALITY_GOOD, true);
                    indexTag = indexTag + 1;
                }
                else
                {
                    Int16 valueInt16;
                    if (isSUBSYSTEMInstanciated && ((this.OPC_LicenseState == LicenseState.DEMOversionRunning) || (((indexTag - 4) < this.licenceNumTAGS) && (this.OPC_LicenseState == LicenseState.Licensed))))
                    {
                        valueInt16 = Convert.ToInt16(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].AuxiliaryKey);
                    }
                    else
                    {
                        valueInt16 = Convert.ToInt16(SUBSYSTEMAuxiliaryKey.Unknown);
                    }
                    WtOPCsvr_DLL.UpdateTag(TagHandle[indexTag], valueInt16, WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                    indexTag = indexTag + 1;
                }

                //manage : TAG_PanicKey
                if (_isCreation)
                {
                    // PanicKey, index 29 or 23, the last of the four writable key tags.
                    OPCInterface.listTags[indexTag].enumIsWrite = TypeTAG.CommandSUBSYSTEMPanicKey;
                    OPCInterface.listTags[indexTag].indexSUBSYSTEM = indexSUBSYSTEM;
                    OPCInterface.listTags[indexTag].indexEntity = -1;
                    OPCInterface.listTags[indexTag].intOutput = -1;
                    OPCInterface.listTags[indexTag].intInput = -1;
                    OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].indexTAG_PanicKey = indexTag;
                    tagFinal = tag + "PanicKey";
                    Int16 valueInt16;
                    if (isSUBSYSTEMInstanciated)
                    {
                        valueInt16 = Convert.ToInt16(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].PanicKey);
                    }
                    else
                    {
                        valueInt16 = Convert.ToInt16(SUBSYSTEMPanicKey.Unknown);
                    }
                    TagHandle[indexTag] = WtOPCsvr_DLL.CreateTag(tagFinal, valueInt16, WtOPCsvr_DLL.OPC_QUALITY_GOOD, true);
                    indexTag = indexTag + 1;
                }
                else
                {
                    Int16 valueInt16;
                    if (isSUBSYSTEMInstanciated && ((this.OPC_LicenseState == LicenseState.DEMOversionRunning) || (((indexTag - 4) < this.licenceNumTAGS) && (this.OPC_LicenseState == LicenseState.Licensed))))
                    {
                        valueInt16 = Convert.ToInt16(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].PanicKey);
                    }
                    else
                    {
                        valueInt16 = Convert.ToInt16(SUBSYSTEMPanicKey.Unknown);
                    }
                    WtOPCsvr_DLL.UpdateTag(TagHandle[indexTag], valueInt16, WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                    indexTag = indexTag + 1;
                }

                //manage : TAG_DateLastUpdate
                if (_isCreation)
                {
                    // LastUpdate, index 30 or 24. The index is stored in indexTAG_dateLastUpdate
                    // while the published leaf is "LastUpdate".
                    OPCInterface.listTags[indexTag].enumIsWrite = TypeTAG.NoCommandTag;
                    OPCInterface.listTags[indexTag].indexSUBSYSTEM = indexSUBSYSTEM;
                    OPCInterface.listTags[indexTag].indexEntity = -1;
                    OPCInterface.listTags[indexTag].intOutput = -1;
                    OPCInterface.listTags[indexTag].intInput = -1;
                    OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].indexTAG_dateLastUpdate = indexTag;
                    tagFinal = tag + "LastUpdate";
                    String valueStr;
                    if (isSUBSYSTEMInstanciated)
                    {
                        // Sent as the text of dateLastUpdate.ToString(), so this is a string tag
                        // like Description, and the fallback "Unknown" keeps that type.
                        valueStr = OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].dateLastUpdate.ToString();
                    }
                    else
                    {
                        valueStr = "Unknown";
                    }
                    TagHandle[indexTag] = WtOPCsvr_DLL.CreateTag(tagFinal, valueStr, WtOPCsvr_DLL.OPC_QUALITY_GOOD, false);
                    indexTag = indexTag + 1;
                }
                else
                {
                    String valueStr;
                    if (isSUBSYSTEMInstanciated && ((this.OPC_LicenseState == LicenseState.DEMOversionRunning) || (((indexTag - 4) < this.licenceNumTAGS) && (this.OPC_LicenseState == LicenseState.Licensed))))
                    {
                        valueStr = OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].dateLastUpdate.ToString();
                    }
                    else
                    {
                        valueStr = "Unknown";
                    }
                    WtOPCsvr_DLL.UpdateTag(TagHandle[indexTag], valueStr, WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                    // Refresh reads dateLastUpdate again on each pass, so the tag follows the
                    // field.
                    indexTag = indexTag + 1;
                }

                //manage : TAG_Command
                if (_isCreation)
                {
                    // Command, index 31 or 25, the last subsystem-level tag: a PC4401 header spans
                    // indexes 4 to 31 (28 tags), an IT-100 header 4 to 25 (22 tags).
                    OPCInterface.listTags[indexTag].enumIsWrite = TypeTAG.CommandSUBSYSTEMCommand;
                    OPCInterface.listTags[indexTag].indexSUBSYSTEM = indexSUBSYSTEM;
                    OPCInterface.listTags[indexTag].indexEntity = -1;
                    OPCInterface.listTags[indexTag].intOutput = -1;
                    OPCInterface.listTags[indexTag].intInput = -1;
                    OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].indexTAG_Command = indexTag;
                    tagFinal = tag + "Command";
                    Int16 valueInt16;
                    if (isSUBSYSTEMInstanciated)
                    {
                        valueInt16 = Convert.ToInt16(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].Command);
                    }
                    else
                    {
                        valueInt16 = Convert.ToInt16(SUBSYSTEMCommand.Unknown);
                    }
                    TagHandle[indexTag] = WtOPCsvr_DLL.CreateTag(tagFinal, valueInt16, WtOPCsvr_DLL.OPC_QUALITY_GOOD, true);
                    indexTag = indexTag + 1;
                }
                else
                {
                    Int16 valueInt16;
                    if (isSUBSYSTEMInstanciated && ((this.OPC_LicenseState == LicenseState.DEMOversionRunning) || (((indexTag - 4) < this.licenceNumTAGS) && (this.OPC_LicenseState == LicenseState.Licensed))))
                    {
                        valueInt16 = Convert.ToInt16(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].Command);
                    }
                    else
                    {
                        valueInt16 = Convert.ToInt16(SUBSYSTEMCommand.Unknown);
                    }
                    WtOPCsvr_DLL.UpdateTag(TagHandle[indexTag], valueInt16, WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                    indexTag = indexTag + 1;
                }
                #endregion

                //block : PARTITION manager
                for (int indexPartition = 0; indexPartition < OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listPartition.Count; indexPartition++)
                {
                    // tagP is the partition prefix; like tag it is only filled on creation.
                    string tagP = "";
                    // Both tests hold on each pass of this loop, as the slot exists and the loop
                    // bound is the partition count, so partition tags publish each partition's own
                    // values, gated only by the licence on refresh.
                    if ((indexSUBSYSTEM < OPCInterface.listSUBSYSTEM.Count) && (indexPartition < OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listPartition.Count))
                    {
                        isSUBSYSTEMInstanciated = true;
                    }
                    else
                    {
                        isSUBSYSTEMInstanciated = false;
                    }
                    //genere tag id
                    if (_isCreation) tagP = string.Format("{0}{1}_{2}{3}", tag, "PARTITION", (indexPartition + 1).ToString(), OPC_Delimiter);
                    //manage : TAG_Ready
                    if (_isCreation)
                    {
                        // First partition tag: partition 1's Ready is index 32 after a PC4401
                        // header and 26 after an IT-100 one. indexEntity keeps the 0-based
                        // indexPartition while the name uses indexPartition + 1, as in
                        // "SUBSYSTEM_1.PARTITION_1.Ready" with a "." delimiter.
                        OPCInterface.listTags[indexTag].enumIsWrite = TypeTAG.NoCommandTag;
                        OPCInterface.listTags[indexTag].indexSUBSYSTEM = indexSUBSYSTEM;
                        OPCInterface.listTags[indexTag].indexEntity = indexPartition;
                        OPCInterface.listTags[indexTag].intOutput = -1;
                        OPCInterface.listTags[indexTag].intInput = -1;
                        // The partition object keeps its own tag indexes, separate from the
                        // subsystem's.
                        OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listPartition[indexPartition].indexTAG_ready = indexTag;
                        tagFinal = tagP + "Ready";
                        Int16 valueInt16;
                        if (isSUBSYSTEMInstanciated)
                        {
                            valueInt16 = Convert.ToInt16(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listPartition[indexPartition].ready);
                        }
                        else
                        {
                            valueInt16 = Convert.ToInt16(PartitionReadyState.Unknown);
                        }
                        TagHandle[indexTag] = WtOPCsvr_DLL.CreateTag(tagFinal, valueInt16, WtOPCsvr_DLL.OPC_QUALITY_GOOD, false);
                        indexTag = indexTag + 1;
                    }
                    else
                    {
                        Int16 valueInt16;
                        // The gate uses each partition tag's own index, so in a large panel later
                        // partitions fall past the licensed count before earlier ones.
                        if (isSUBSYSTEMInstanciated && ((this.OPC_LicenseState == LicenseState.DEMOversionRunning) || (((indexTag - 4) < this.licenceNumTAGS) && (this.OPC_LicenseState == LicenseState.Licensed))))
                        {
                            valueInt16 = Convert.ToInt16(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listPartition[indexPartition].ready);
                        }
                        else
                        {
                            valueInt16 = Convert.ToInt16(PartitionReadyState.Unknown);
                        }
                        WtOPCsvr_DLL.UpdateTag(TagHandle[indexTag], valueInt16, WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                        indexTag = indexTag + 1;
                    }

                    //manage : TAG_Alarm
                    if (_isCreation)
                    {
                        // Alarm is writable on partitions, typed CommandPartitionAlarm and created
                        // with true, but read-only on zones.
                        OPCInterface.listTags[indexTag].enumIsWrite = TypeTAG.CommandPartitionAlarm;
                        OPCInterface.listTags[indexTag].indexSUBSYSTEM = indexSUBSYSTEM;
                        OPCInterface.listTags[indexTag].indexEntity = indexPartition;
                        OPCInterface.listTags[indexTag].intOutput = -1;
                        OPCInterface.listTags[indexTag].intInput = -1;
                        OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listPartition[indexPartition].indexTAG_alarm = indexTag;
                        tagFinal = tagP + "Alarm";
                        Int16 valueInt16;
                        if (isSUBSYSTEMInstanciated)
                        {
                            valueInt16 = Convert.ToInt16(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listPartition[indexPartition].alarm);
                        }
                        else
                        {
                            valueInt16 = Convert.ToInt16(PartitionAlarmState.Unknown);
                        }
                        TagHandle[indexTag] = WtOPCsvr_DLL.CreateTag(tagFinal, valueInt16, WtOPCsvr_DLL.OPC_QUALITY_GOOD, true);
                        indexTag = indexTag + 1;
                    }
                    else
                    {
                        Int16 valueInt16;
                        if (isSUBSYSTEMInstanciated && ((this.OPC_LicenseState == LicenseState.DEMOversionRunning) || (((indexTag - 4) < this.licenceNumTAGS) && (this.OPC_LicenseState == LicenseState.Licensed))))
                        {
                            valueInt16 = Convert.ToInt16(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listPartition[indexPartition].alarm);
                        }
                        else
                        {
                            valueInt16 = Convert.ToInt16(PartitionAlarmState.Unknown);
                        }
                        WtOPCsvr_DLL.UpdateTag(TagHandle[indexTag], valueInt16, WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                        indexTag = indexTag + 1;
                    }

                    //manage : TAG_Arm
                    if (_isCreation)
                    {
                        // Arm, writable with CommandPartitionArm; index 34 for partition 1 after a
                        // PC4401 header, 28 after an IT-100 one.
                        OPCInterface.listTags[indexTag].enumIsWrite = TypeTAG.CommandPartitionArm;
                        OPCInterface.listTags[indexTag].indexSUBSYSTEM = indexSUBSYSTEM;
                        OPCInterface.listTags[indexTag].indexEntity = indexPartition;
                        OPCInterface.listTags[indexTag].intOutput = -1;
                        OPCInterface.listTags[indexTag].intInput = -1;
                        OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listPartition[indexPartition].indexTAG_arm = indexTag;
                        tagFinal = tagP + "Arm";
                        Int16 valueInt16;
                        if (isSUBSYSTEMInstanciated)
                        {
                            valueInt16 = Convert.ToInt16(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listPartition[indexPartition].arm);
                        }
                        else
                        {
                            valueInt16 = Convert.ToInt16(PartitionArmState.Unknown);
                        }
                        TagHandle[indexTag] = WtOPCsvr_DLL.CreateTag(tagFinal, valueInt16, WtOPCsvr_DLL.OPC_QUALITY_GOOD, true);
                        indexTag = indexTag + 1;
                    }
                    else
                    {
                        Int16 valueInt16;
                        if (isSUBSYSTEMInstanciated && ((this.OPC_LicenseState == LicenseState.DEMOversionRunning) || (((indexTag - 4) < this.licenceNumTAGS) && (this.OPC_LicenseState == LicenseState.Licensed))))
                        {
                            valueInt16 = Convert.ToInt16(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listPartition[indexPartition].arm);
                        }
                        else
                        {
                            valueInt16 = Convert.ToInt16(PartitionArmState.Unknown);
                        }
                        WtOPCsvr_DLL.UpdateTag(TagHandle[indexTag], valueInt16, WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                        indexTag = indexTag + 1;
                    }

                    //block : manage IT100 only
                    #region
                    if (OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].DataInterfaceModule == SUBSYSTEMDataInterfaceModule.IT100)
                    {
                        //manage : TAG_Trouble
                        if (_isCreation)
                        {
                            // IT-100 only: Trouble is index 29 for partition 1 after an IT-100
                            // header, which is why an IT-100 partition takes 5 tags against 4 for
                            // other modules.
                            OPCInterface.listTags[indexTag].enumIsWrite = TypeTAG.NoCommandTag;
                            OPCInterface.listTags[indexTag].indexSUBSYSTEM = indexSUBSYSTEM;
                            OPCInterface.listTags[indexTag].indexEntity = indexPartition;
                            OPCInterface.listTags[indexTag].intOutput = -1;
                            OPCInterface.listTags[indexTag].intInput = -1;
                            OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listPartition[indexPartition].indexTAG_trouble = indexTag;
                            tagFinal = tagP + "Trouble";
                            Int16 valueInt16;
                            if (isSUBSYSTEMInstanciated)
                            {
                                valueInt16 = Convert.ToInt16(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listPartition[indexPartition].trouble);
                            }
                            else
                            {
                                valueInt16 = Convert.ToInt16(PartitionTroubleState.Unknown);
                            }
                            TagHandle[indexTag] = WtOPCsvr_DLL.CreateTag(tagFinal, valueInt16, WtOPCsvr_DLL.OPC_QUALITY_GOOD, true);
                            indexTag = indexTag + 1;
                        }
                        else
                        {
                            Int16 valueInt16;
                            if (isSUBSYSTEMInstanciated && ((this.OPC_LicenseState == LicenseState.DEMOversionRunning) || (((indexTag - 4) < this.licenceNumTAGS) && (this.OPC_LicenseState == LicenseState.Licensed))))
                            {
                                valueInt16 = Convert.ToInt16(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listPartition[indexPartition].trouble);
                            }
                            else
                            {
                                valueInt16 = Convert.ToInt16(PartitionTroubleState.Unknown);
                            }
                            WtOPCsvr_DLL.UpdateTag(TagHandle[indexTag], valueInt16, WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                            indexTag = indexTag + 1;
                        }
                    }
                    #endregion

                    //manage : TAG_Command
                    if (_isCreation)
                    {
                        // Command ends each partition: index 35 for partition 1 after a PC4401
                        // header, 30 after an IT-100 one; partition 2 then starts at 36 or 31.
                        OPCInterface.listTags[indexTag].enumIsWrite = TypeTAG.CommandPartitionCommand;
                        OPCInterface.listTags[indexTag].indexSUBSYSTEM = indexSUBSYSTEM;
                        OPCInterface.listTags[indexTag].indexEntity = indexPartition;
                        OPCInterface.listTags[indexTag].intOutput = -1;
                        OPCInterface.listTags[indexTag].intInput = -1;
                        OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listPartition[indexPartition].indexTAG_Command = indexTag;
                        tagFinal = tagP + "Command";
                        Int16 valueInt16;
                        if (isSUBSYSTEMInstanciated)
                        {
                            valueInt16 = Convert.ToInt16(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listPartition[indexPartition].Command);
                        }
                        else
                        {
                            valueInt16 = Convert.ToInt16(PartitionCommand.Unknown);
                        }
                        TagHandle[indexTag] = WtOPCsvr_DLL.CreateTag(tagFinal, valueInt16, WtOPCsvr_DLL.OPC_QUALITY_GOOD, true);
                        indexTag = indexTag + 1;
                    }
                    else
                    {
                        Int16 valueInt16;
                        if (isSUBSYSTEMInstanciated && ((this.OPC_LicenseState == LicenseState.DEMOversionRunning) || (((indexTag - 4) < this.licenceNumTAGS) && (this.OPC_LicenseState == LicenseState.Licensed))))
                        {
                            valueInt16 = Convert.ToInt16(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listPartition[indexPartition].Command);
                        }
                        else
                        {
                            valueInt16 = Convert.ToInt16(PartitionCommand.Unknown);
                        }
                        WtOPCsvr_DLL.UpdateTag(TagHandle[indexTag], valueInt16, WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                        indexTag = indexTag + 1;
                    }
                }

                //block : manage ZONE (block EXPAND)
                for (int indexZone= 0; indexZone < OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone.Count; indexZone++)
                {
                    // tagZ is the zone prefix, built only on creation, such as
                    // "SUBSYSTEM_1.ZONE_3." for zone index 2 with a "." delimiter.
                    string tagZ = "";
                    // As with partitions, both tests hold inside this loop, so zone tags publish
                    // each zone's own state, subject only to the licence gate on refresh.
                    if ((indexSUBSYSTEM < OPCInterface.listSUBSYSTEM.Count) && (indexZone < OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone.Count))
                    {
                        isSUBSYSTEMInstanciated = true;
                    }
                    else
                    {
                        isSUBSYSTEMInstanciated = false;
                    }
                    //genere tag id
                    if (_isCreation) tagZ = string.Format("{0}{1}_{2}{3}", tag, "ZONE", (indexZone + 1).ToString(), OPC_Delimiter);
                    //manage : TAG_Open
                    if (_isCreation)
                    {
                        // Zones come after all of a slot's partitions: with a PC4401 and 2
                        // partitions, zone 1's Open is index 32 + 2 × 4 = 40; with an IT-100 and 2
                        // partitions it is 26 + 2 × 5 = 36. indexEntity holds the 0-based zone
                        // index.
                        OPCInterface.listTags[indexTag].enumIsWrite = TypeTAG.NoCommandTag;
                        OPCInterface.listTags[indexTag].indexSUBSYSTEM = indexSUBSYSTEM;
                        OPCInterface.listTags[indexTag].indexEntity = indexZone;
                        OPCInterface.listTags[indexTag].intOutput = -1;
                        OPCInterface.listTags[indexTag].intInput = -1;
                        OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[indexZone].indexTAG_Open = indexTag;
                        tagFinal = tagZ + "Open";
                        Int16 valueInt16;
                        if (isSUBSYSTEMInstanciated)
                        {
                            valueInt16 = Convert.ToInt16(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[indexZone].Open);
                        }
                        else
                        {
                            valueInt16 = Convert.ToInt16(ZoneOpenState.Unknown);
                        }
                        TagHandle[indexTag] = WtOPCsvr_DLL.CreateTag(tagFinal, valueInt16, WtOPCsvr_DLL.OPC_QUALITY_GOOD, false);
                        indexTag = indexTag + 1;
                    }
                    else
                    {
                        Int16 valueInt16;
                        if (isSUBSYSTEMInstanciated && ((this.OPC_LicenseState == LicenseState.DEMOversionRunning) || (((indexTag - 4) < this.licenceNumTAGS) && (this.OPC_LicenseState == LicenseState.Licensed))))
                        {
                            valueInt16 = Convert.ToInt16(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[indexZone].Open);
                        }
                        else
                        {
                            valueInt16 = Convert.ToInt16(ZoneOpenState.Unknown);
                        }
                        WtOPCsvr_DLL.UpdateTag(TagHandle[indexTag], valueInt16, WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                        // Zone tags are the last tags of a slot, so under a licence count they are
                        // the first of that slot to fall back to Unknown.
                        indexTag = indexTag + 1;
                    }

                    //manage : TAG_Alarm
                    if (_isCreation)
                    {
                        // Zone Alarm is read-only, NoCommandTag with false, unlike the writable
                        // partition Alarm.
                        OPCInterface.listTags[indexTag].enumIsWrite = TypeTAG.NoCommandTag;
                        OPCInterface.listTags[indexTag].indexSUBSYSTEM = indexSUBSYSTEM;
                        OPCInterface.listTags[indexTag].indexEntity = indexZone;
                        OPCInterface.listTags[indexTag].intOutput = -1;
                        OPCInterface.listTags[indexTag].intInput = -1;
                        OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[indexZone].indexTAG_Alarm = indexTag;
                        tagFinal = tagZ + "Alarm";
                        Int16 valueInt16;
                        if (isSUBSYSTEMInstanciated)
                        {
                            valueInt16 = Convert.ToInt16(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[indexZone].Alarm);
                        }
                        else
                        {
                            valueInt16 = Convert.ToInt16(ZoneAlarmState.Unknown);
                        }
                        TagHandle[indexTag] = WtOPCsvr_DLL.CreateTag(tagFinal, valueInt16, WtOPCsvr_DLL.OPC_QUALITY_GOOD, false);
                        indexTag = indexTag + 1;
                    }
                    else
                    {
                        Int16 valueInt16;
                        if (isSUBSYSTEMInstanciated && ((this.OPC_LicenseState == LicenseState.DEMOversionRunning) || (((indexTag - 4) < this.licenceNumTAGS) && (this.OPC_LicenseState == LicenseState.Licensed))))
                        {
                            valueInt16 = Convert.ToInt16(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[indexZone].Alarm);
                        }
                        else
                        {
                            valueInt16 = Convert.ToInt16(ZoneAlarmState.Unknown);
                        }
                        WtOPCsvr_DLL.UpdateTag(TagHandle[indexTag], valueInt16, WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                        indexTag = indexTag + 1;
                    }

                    //manage : TAG_Tamper
                    if (_isCreation)
                    {
                        // Tamper, the third of the four state tags every zone gets.
                        OPCInterface.listTags[indexTag].enumIsWrite = TypeTAG.NoCommandTag;
                        OPCInterface.listTags[indexTag].indexSUBSYSTEM = indexSUBSYSTEM;
                        OPCInterface.listTags[indexTag].indexEntity = indexZone;
                        OPCInterface.listTags[indexTag].intOutput = -1;
                        OPCInterface.listTags[indexTag].intInput = -1;
                        OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[indexZone].indexTAG_Tamper = indexTag;
                        tagFinal = tagZ + "Tamper";
                        Int16 valueInt16;
                        if (isSUBSYSTEMInstanciated)
                        {
                            valueInt16 = Convert.ToInt16(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[indexZone].Tamper);
                        }
                        else
                        {
                            valueInt16 = Convert.ToInt16(ZoneTamperState.Unknown);
                        }
                        TagHandle[indexTag] = WtOPCsvr_DLL.CreateTag(tagFinal, valueInt16, WtOPCsvr_DLL.OPC_QUALITY_GOOD, false);
                        indexTag = indexTag + 1;
                    }
                    else
                    {
                        Int16 valueInt16;
                        if (isSUBSYSTEMInstanciated && ((this.OPC_LicenseState == LicenseState.DEMOversionRunning) || (((indexTag - 4) < this.licenceNumTAGS) && (this.OPC_LicenseState == LicenseState.Licensed))))
                        {
                            valueInt16 = Convert.ToInt16(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[indexZone].Tamper);
                        }
                        else
                        {
                            valueInt16 = Convert.ToInt16(ZoneTamperState.Unknown);
                        }
                        WtOPCsvr_DLL.UpdateTag(TagHandle[indexTag], valueInt16, WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                        indexTag = indexTag + 1;
                    }

                    //manage : TAG_Fault
                    if (_isCreation)
                    {
                        // Fault ends the shared zone states; an IT-100 or other module then goes
                        // straight to Command, so its zones take 5 tags each.
                        OPCInterface.listTags[indexTag].enumIsWrite = TypeTAG.NoCommandTag;
                        OPCInterface.listTags[indexTag].indexSUBSYSTEM = indexSUBSYSTEM;
                        OPCInterface.listTags[indexTag].indexEntity = indexZone;
                        OPCInterface.listTags[indexTag].intOutput = -1;
                        OPCInterface.listTags[indexTag].intInput = -1;
                        OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[indexZone].indexTAG_Fault = indexTag;
                        tagFinal = tagZ + "Fault";
                        Int16 valueInt16;
                        if (isSUBSYSTEMInstanciated)
                        {
                            valueInt16 = Convert.ToInt16(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[indexZone].Fault);
                        }
                        else
                        {
                            valueInt16 = Convert.ToInt16(ZoneFaultState.Unknown);
                        }
                        TagHandle[indexTag] = WtOPCsvr_DLL.CreateTag(tagFinal, valueInt16, WtOPCsvr_DLL.OPC_QUALITY_GOOD, false);
                        indexTag = indexTag + 1;
                    }
                    else
                    {
                        Int16 valueInt16;
                        if (isSUBSYSTEMInstanciated && ((this.OPC_LicenseState == LicenseState.DEMOversionRunning) || (((indexTag - 4) < this.licenceNumTAGS) && (this.OPC_LicenseState == LicenseState.Licensed))))
                        {
                            valueInt16 = Convert.ToInt16(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[indexZone].Fault);
                        }
                        else
                        {
                            valueInt16 = Convert.ToInt16(ZoneFaultState.Unknown);
                        }
                        WtOPCsvr_DLL.UpdateTag(TagHandle[indexTag], valueInt16, WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                        indexTag = indexTag + 1;
                    }

                    //block : manage TAG PC4401 ONLY
                    #region
                    if (OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].DataInterfaceModule == SUBSYSTEMDataInterfaceModule.PC4401)
                    {
                        //manage : TAG_BatteryState
                        if (_isCreation)
                        {
                            // PC4401 only: four more tags per zone, giving 9 per zone. The leaf is
                            // "Battery" though the index is kept in indexTAG_BatteryState.
                            OPCInterface.listTags[indexTag].enumIsWrite = TypeTAG.NoCommandTag;
                            OPCInterface.listTags[indexTag].indexSUBSYSTEM = indexSUBSYSTEM;
                            OPCInterface.listTags[indexTag].indexEntity = indexZone;
                            OPCInterface.listTags[indexTag].intOutput = -1;
                            OPCInterface.listTags[indexTag].intInput = -1;
                            OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[indexZone].indexTAG_BatteryState = indexTag;
                            tagFinal = tagZ + "Battery";
                            Int16 valueInt16;
                            if (isSUBSYSTEMInstanciated)
                            {
                                valueInt16 = Convert.ToInt16(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[indexZone].BatteryState);
                            }
                            else
                            {
                                valueInt16 = Convert.ToInt16(ZoneBatteryState.Unknown);
                            }
                            TagHandle[indexTag] = WtOPCsvr_DLL.CreateTag(tagFinal, valueInt16, WtOPCsvr_DLL.OPC_QUALITY_GOOD, false);
                            indexTag = indexTag + 1;
                        }
                        else
                        {
                            Int16 valueInt16;
                            if (isSUBSYSTEMInstanciated && ((this.OPC_LicenseState == LicenseState.DEMOversionRunning) || (((indexTag - 4) < this.licenceNumTAGS) && (this.OPC_LicenseState == LicenseState.Licensed))))
                            {
                                valueInt16 = Convert.ToInt16(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[indexZone].BatteryState);
                            }
                            else
                            {
                                valueInt16 = Convert.ToInt16(ZoneBatteryState.Unknown);
                            }
                            WtOPCsvr_DLL.UpdateTag(TagHandle[indexTag], valueInt16, WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                            indexTag = indexTag + 1;
                        }

                        //manage : TAG_DoorForcedState
                        if (_isCreation)
                        {
                            // DoorForcedState, the second PC4401-only zone tag.
                            OPCInterface.listTags[indexTag].enumIsWrite = TypeTAG.NoCommandTag;
                            OPCInterface.listTags[indexTag].indexSUBSYSTEM = indexSUBSYSTEM;
                            OPCInterface.listTags[indexTag].indexEntity = indexZone;
                            OPCInterface.listTags[indexTag].intOutput = -1;
                            OPCInterface.listTags[indexTag].intInput = -1;
                            OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[indexZone].indexTAG_DoorForcedState = indexTag;
                            tagFinal = tagZ + "DoorForcedState";
                            Int16 valueInt16;
                            if (isSUBSYSTEMInstanciated)
                            {
                                valueInt16 = Convert.ToInt16(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[indexZone].DoorForcedState);
                            }
                            else
                            {
                                valueInt16 = Convert.ToInt16(ZoneDoorForcedState.Unknown);
                            }
                            TagHandle[indexTag] = WtOPCsvr_DLL.CreateTag(tagFinal, valueInt16, WtOPCsvr_DLL.OPC_QUALITY_GOOD, false);
                            indexTag = indexTag + 1;
                        }
                        else
                        {
                            Int16 valueInt16;
                            if (isSUBSYSTEMInstanciated && ((this.OPC_LicenseState == LicenseState.DEMOversionRunning) || (((indexTag - 4) < this.licenceNumTAGS) && (this.OPC_LicenseState == LicenseState.Licensed))))
                            {
                                valueInt16 = Convert.ToInt16(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[indexZone].DoorForcedState);
                            }
                            else
                            {
                                valueInt16 = Convert.ToInt16(ZoneDoorForcedState.Unknown);
                            }
                            WtOPCsvr_DLL.UpdateTag(TagHandle[indexTag], valueInt16, WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                            indexTag = indexTag + 1;
                        }

                        //manage : TAG_DoorOpenAlarmState
                        if (_isCreation)
                        {
                            OPCInterface.listTags[indexTag].enumIsWrite = TypeTAG.NoCommandTag;
                            OPCInterface.listTags[indexTag].indexSUBSYSTEM = indexSUBSYSTEM;
                            OPCInterface.listTags[indexTag].indexEntity = indexZone;
                            OPCInterface.listTags[indexTag].intOutput = -1;
                            OPCInterface.listTags[indexTag].intInput = -1;
                            // The published leaf is "DoorOpenAlarmState" while the index and the
                            // value use the DoorOpenTooLongState members; a search for only one of
                            // the two names finds half of the link.
                            OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[indexZone].indexTAG_DoorOpenTooLongState = indexTag;
                            tagFinal = tagZ + "DoorOpenAlarmState";
                            Int16 valueInt16;
                            if (isSUBSYSTEMInstanciated)
                            {
                                valueInt16 = Convert.ToInt16(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[indexZone].DoorOpenTooLongState);
                            }
                            else
                            {
                                valueInt16 = Convert.ToInt16(ZoneDoorOpenTooLongState.Unknown);
                            }
                            TagHandle[indexTag] = WtOPCsvr_DLL.CreateTag(tagFinal, valueInt16, WtOPCsvr_DLL.OPC_QUALITY_GOOD, false);
                            indexTag = indexTag + 1;
                        }
                        else
                        {
                            Int16 valueInt16;
                            if (isSUBSYSTEMInstanciated && ((this.OPC_LicenseState == LicenseState.DEMOversionRunning) || (((indexTag - 4) < this.licenceNumTAGS) && (this.OPC_LicenseState == LicenseState.Licensed))))
                            {
                                valueInt16 = Convert.ToInt16(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[indexZone].DoorOpenTooLongState);
                            }
                            else
                            {
                                valueInt16 = Convert.ToInt16(ZoneDoorOpenTooLongState.Unknown);
                            }
                            WtOPCsvr_DLL.UpdateTag(TagHandle[indexTag], valueInt16, WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                            indexTag = indexTag + 1;
                        }

                        //manage : TAG_Bypass
                        if (_isCreation)
                        {
                            // Bypass is writable and exists only for PC4401 zones.
                            OPCInterface.listTags[indexTag].enumIsWrite = TypeTAG.CommandZoneBypass;
                            OPCInterface.listTags[indexTag].indexSUBSYSTEM = indexSUBSYSTEM;
                            OPCInterface.listTags[indexTag].indexEntity = indexZone;
                            OPCInterface.listTags[indexTag].intOutput = -1;
                            OPCInterface.listTags[indexTag].intInput = -1;
                            // The index goes into indexTAG_BypassState, while the leaf published
                            // is "Bypass".
                            OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[indexZone].indexTAG_BypassState = indexTag;
                            tagFinal = tagZ + "Bypass";
                            Int16 valueInt16;
                            if (isSUBSYSTEMInstanciated)
                            {
                                valueInt16 = Convert.ToInt16(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[indexZone].BypassState);
                            }
                            else
                            {
                                valueInt16 = Convert.ToInt16(ZoneBypassState.Unknown);
                            }
                            TagHandle[indexTag] = WtOPCsvr_DLL.CreateTag(tagFinal, valueInt16, WtOPCsvr_DLL.OPC_QUALITY_GOOD, true);
                            indexTag = indexTag + 1;
                        }
                        else
                        {
                            Int16 valueInt16;
                            if (isSUBSYSTEMInstanciated && ((this.OPC_LicenseState == LicenseState.DEMOversionRunning) || (((indexTag - 4) < this.licenceNumTAGS) && (this.OPC_LicenseState == LicenseState.Licensed))))
                            {
                                valueInt16 = Convert.ToInt16(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[indexZone].BypassState);
                            }
                            else
                            {
                                valueInt16 = Convert.ToInt16(ZoneBypassState.Unknown);
                            }
                            WtOPCsvr_DLL.UpdateTag(TagHandle[indexTag], valueInt16, WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                            // As with the other writable tags, refresh writes BypassState back
                            // over the tag each pass, or Unknown when gated.
                            indexTag = indexTag + 1;
                        }
                    }
                    #endregion

                    //manage TAG ALL
                    #region
                    //manage : TAG_Command
                    if (_isCreation)
                    {
                        // Command ends every zone and is writable for all modules. For a PC4401
                        // with 2 partitions and 3 zones the last zone's Command is index 31 + 8 +
                        // 27 = 66, so the next slot starts at 67.
                        OPCInterface.listTags[indexTag].enumIsWrite = TypeTAG.CommandZoneCommand;
                        OPCInterface.listTags[indexTag].indexSUBSYSTEM = indexSUBSYSTEM;
                        OPCInterface.listTags[indexTag].indexEntity = indexZone;
                        OPCInterface.listTags[indexTag].intOutput = -1;
                        OPCInterface.listTags[indexTag].intInput = -1;
                        OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[indexZone].indexTAG_Command = indexTag;
                        tagFinal = tagZ + "Command";
                        Int16 valueInt16;
                        if (isSUBSYSTEMInstanciated)
                        {
                            valueInt16 = Convert.ToInt16(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[indexZone].Command);
                        }
                        else
                        {
                            valueInt16 = Convert.ToInt16(ZoneCommand.Unknown);
                        }
                        TagHandle[indexTag] = WtOPCsvr_DLL.CreateTag(tagFinal, valueInt16, WtOPCsvr_DLL.OPC_QUALITY_GOOD, true);
                        indexTag = indexTag + 1;
                    }
                    else
                    {
                        Int16 valueInt16;
                        if (isSUBSYSTEMInstanciated && ((this.OPC_LicenseState == LicenseState.DEMOversionRunning) || (((indexTag - 4) < this.licenceNumTAGS) && (this.OPC_LicenseState == LicenseState.Licensed))))
                        {
                            valueInt16 = Convert.ToInt16(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[indexZone].Command);
                        }
                        else
                        {
                            valueInt16 = Convert.ToInt16(ZoneCommand.Unknown);
                        }
                        WtOPCsvr_DLL.UpdateTag(TagHandle[indexTag], valueInt16, WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                        // The indexTag left after this step of the last zone is the index of the
                        // next slot's Configured tag.
                        indexTag = indexTag + 1;
                    }
                    #endregion
                }

            }//end of SUBSYSTEM loop

            if (_isCreation)
            {
                // OPC_numberTag is the number of tags actually created, which can be below
                // OPC_TagCount, because each slot's share is fixed while the walk stops after the
                // last real tag; one PC4401 slot with 2 partitions and 3 zones creates 67 tags
                // against the 1222 reserved for it plus the settings.
                OPC_numberTag = indexTag;
                OPC_StartTime = DateTime.Now;
                // The fields are joined without zero padding, so a start at 9:05:03 shows as
                // "(9:5:3)".
                GUI_dataGridViewStatistics.Rows[1].Cells[1].Value = OPC_StartTime.Year + "/" + OPC_StartTime.Month + "/" + OPC_StartTime.Day +
                    " (" + OPC_StartTime.Hour + ":" + OPC_StartTime.Minute + ":" + OPC_StartTime.Second + ")";
                // Logged only after every tag and every stored index exist, with the created
                // count.
                OPC_LOG(enumImageLOG.Info, "OPC Server", "OPC TAG(s) created successfully:(" + OPC_numberTag + " tags)");
                GUI_dataGridViewStatistics.Rows[0].Cells[1].Value = OPC_numberTag;
                // Called last, after the walk has filled every tag index on the settings,
                // subsystem, partition and zone objects.
                OPC_TreeView_Maker();
            }
            else
            {
                // On refresh indexTag ends at the number of tags walked this pass; a refresh with
                // no XML subsystems walks only the settings, giving "Active tags: 4 of 67" after
                // the creation example above.
                OPC_numberTagUsed = indexTag;
                // The status text is left as it was while OPC_isIconTrayState is true.
                if (!OPC_isIconTrayState) GUI_toolStripStatusLabelTagUsed.Text = "Active tags: " + OPC_numberTagUsed + " of " + OPC_numberTag;
            }


        }//end of method

        /// <summary>
        /// Refresh of the OPC tags: the refresh side of OPC_Tags_Maker.
        /// </summary>
        private void OPC_Tags_Update(bool _isAllTagUpdate)
        {
            // Refresh only: it relies on TagHandle and the stored tag indexes from an earlier
            // creation pass; with TagHandle still null, the first UpdateTag call throws
            // NullReferenceException unless the licence state stops the walk first.
            OPC_Tags_Maker(false, _isAllTagUpdate);
        }

        /// <summary>
        /// Publishes one value on the tag of index _indexTag, as OPC_Tags_Maker publishes it on
        /// refresh: enum states as Int16, settings as int, dates and texts as text, and values of
        /// the subsystems only while a demo runs or the tag falls within the licensed count.
        /// </summary>
        private void OPC_TAG_Update(int _indexTag, object _value)
        {
            // Same licence stop as the bulk walk: nothing is sent with an expired demo or with no
            // licence.
            if (OPC_LicenseState == LicenseState.DEMOversionExpired ||
                OPC_LicenseState == LicenseState.none) return;
            // -1: the tag was never created.
            if (TagHandle == null || _indexTag < 0 || _indexTag >= TagHandle.Length) return;
            // Settings tags at indexes 0 to 3 always pass; from index 4 on the walk's gate
            // applies, but a gated tag keeps its last value here instead of receiving a fallback.
            // With licenceNumTAGS = 20, a call for index 24 returns without an update.
            if (_indexTag >= 4 && !((this.OPC_LicenseState == LicenseState.DEMOversionRunning) || (((_indexTag - 4) < this.licenceNumTAGS) && (this.OPC_LicenseState == LicenseState.Licensed)))) return;

            // valueTag follows the types the walk sends: Int16 for states, int for the settings
            // frequencies, text for anything else. A null _value fails every type test and reaches
            // ToString, which throws NullReferenceException.
            object valueTag;
            // Convert.ToInt16 on an enum takes its underlying number and throws OverflowException
            // if it does not fit Int16, the same conversion the walk uses for state tags; a bool,
            // by contrast, falls through to its text "True" or "False".
            if (_value is Enum) valueTag = Convert.ToInt16(_value);
            else if (_value is int || _value is Int16 || _value is string) valueTag = _value;
            else valueTag = _value.ToString();

            // Quality is reported as OPC_QUALITY_GOOD on every update, as in the walk.
            WtOPCsvr_DLL.UpdateTag(TagHandle[_indexTag], valueTag, WtOPCsvr_DLL.OPC_QUALITY_GOOD);
        }
    }//end of class
}//end of namespace
