using System;

namespace OPC_DSC
{
    /// <summary>
    /// Typed form of XML_Settings, built from its strings; each value sits beside the index of the
    /// tag that exposes it (-1 until the tag is created).
    /// </summary>
    internal class OPC_Settings
    {
        public int intReconnectionFrequency;
        public int indexTAG_intReconnectionFrequency;
        public int intStatusUpdate_s;
        public int indexTAG_intStatusUpdate_s;
        public int intNumPOLLmsgNoAck;

        public OPC_Settings(string _strReconnectionFrequency, string _strStatusUpdate_s, string _strNumPOLLmsgNoAck)
        {
            intReconnectionFrequency = Convert.ToInt32(_strReconnectionFrequency);
            indexTAG_intReconnectionFrequency = -1;
            intStatusUpdate_s = Convert.ToInt32(_strStatusUpdate_s);
            indexTAG_intStatusUpdate_s = -1;
            intNumPOLLmsgNoAck = Convert.ToInt32(_strNumPOLLmsgNoAck);
        }
    }
}
