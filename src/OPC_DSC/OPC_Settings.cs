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
        public int intStatusUpdate_ms;
        public int indexTAG_intStatusUpdate_ms;
        public int intNumPOLLmsgNoAck;

        public OPC_Settings(string _strReconnectionFrequency, string _strStatusUpdate_ms, string _strNumPOLLmsgNoAck)
        {
            intReconnectionFrequency = Convert.ToInt32(_strReconnectionFrequency);
            indexTAG_intReconnectionFrequency = -1;
            intStatusUpdate_ms = Convert.ToInt32(_strStatusUpdate_ms);
            indexTAG_intStatusUpdate_ms = -1;
            intNumPOLLmsgNoAck = Convert.ToInt32(_strNumPOLLmsgNoAck);
        }
    }
}
