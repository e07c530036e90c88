using System;

namespace OPC_DSC
{
    /// <summary>
    /// Text form of the SETTINGS element of the XML file; the defaults are Config's
    /// _XML_DEFAULT_SETTINGS_* values.
    /// </summary>
    internal class XML_Settings
    {
        public string strReconnectionFrequency;
        public string strStatusUpdate_s;
        public string strNumPOLLmsgNoAck;
        public enumLOGdetail DetailLog;

        public XML_Settings()
        {
            strReconnectionFrequency = Config._XML_DEFAULT_SETTINGS_RECONNECTION_FREQUENCY;
            strStatusUpdate_s = Config._XML_DEFAULT_SETTINGS_SYSTEM_STATUS_UPDATE;
            strNumPOLLmsgNoAck = Config._XML_DEFAULT_SETTINGS__NUM_RETRY_POLLING;
            DetailLog = (enumLOGdetail)Convert.ToInt32(Config._XML_DEFAULT_SETTINGS_DETAIL_LOG);
        }

        /// <summary>
        /// DETAIL_LOG as written in the XML file: "1" LOW, "2" MEDIUM, "3" HIGH.
        /// </summary>
        public string getLOGDetail()
        {
            switch (DetailLog)
            {
                case enumLOGdetail.Medium: return Config._LOG_MEDIUM_VALUE;
                case enumLOGdetail.High: return Config._LOG_HIGH_VALUE;
                default: return Config._LOG_LOW_VALUE;
            }
        }
    }
}
