/*
 * Holds the shared state of an OPC interface: its tags, subsystems, settings, property object, XML
 * file path and upload date, and host name and address. The constructor creates empty lists and
 * blank strings. The settings, the property object, the upload date and the host IP array keep
 * their default values until assigned elsewhere.
 */
using System;
using System.Collections.Generic;
using System.Net;

namespace OPC_DSC
{
    class OPC_Interface
    {
        public List<TagsProperty> listTags;
        public List<OPC_SUBSYSTEM> listSUBSYSTEM;
        public OPC_Settings objSettings;
        public OPC_Property objOPC_Property;
        public DateTime dateXMLUploaded;
        public int indexTAG_dateXMLUploaded;
        public string strPathXMLFile;

        public string HostName;
        public string HostIPaddress;
        public IPAddress[] HostIP;

        public OPC_Interface()
        {       
            this.listTags = new List<TagsProperty>();
            this.listSUBSYSTEM = new List<OPC_SUBSYSTEM>();
            this.strPathXMLFile = String.Empty;

            this.HostName = String.Empty;
            this.HostIPaddress = String.Empty;
            // Starts at -1, which no list position can hold, until a tag index is stored here.
            this.indexTAG_dateXMLUploaded = -1;
        }

        public int getNumberSUBSYSTEMConfigured()
        {
            int counter = 0;
            // Counts only the subsystems configured from XML. An empty list gives 0.
            for(int index=0; index < this.listSUBSYSTEM.Count; index++)
            {
                if (this.listSUBSYSTEM[index].ConfiguredFromXML == SUBSYSTEMConfigured.Configured)
                {
                    counter++;
                }
            }
            return (counter);
        }
    }
}
