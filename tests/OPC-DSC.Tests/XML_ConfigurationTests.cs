/*
 * Checks how XML_Interface loads Configure.xml, using a temporary folder for each test. Each test
 * writes a file or leaves it absent, then calls LoadFrom, which sets the path before loadXML runs.
 * It then checks the file left on disk, the typed objSettings, objOPC_Property and listSUBSYSTEM,
 * or both. The cases are: a missing file, values out of range, missing attributes, and more
 * subsystems than the configured maximum.
 */
using System;
using System.IO;
using System.Xml;
using Xunit;

namespace OPC_DSC.Tests
{
    /// <summary>
    /// Configure.xml read through XML_Interface and turned into the typed settings, as
    /// Form1.OPC_Update_XMLdata_to_OPCdata joins them.
    /// </summary>
    public class XML_ConfigurationTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance of the class for each test, so each test gets its own
        /// GUID-named folder and no test sees another's Configure.xml.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "opc-dsc-xml-" + Guid.NewGuid().ToString("N"));

        public XML_ConfigurationTests() { Directory.CreateDirectory(folder); }

        /// <summary>
        /// The delete is recursive because loadXML may create or rewrite Configure.xml inside the
        /// folder.
        /// </summary>
        public void Dispose() { Directory.Delete(folder, true); }

        private XML_Interface LoadFrom(string path)
        {
            XML_Interface xml = new XML_Interface();
            // The path has to be set before loadXML, because loadXML reads from it and creates or
            // rewrites the file there.
            xml.strPathXMLFile = path;
            xml.loadXML();
            return xml;
        }

        private string WriteFile(string body)
        {
            string path = Path.Combine(folder, "Configure.xml");
            // Wraps the given elements in the Configurator root and always uses the file name
            // Configure.xml, so each test supplies only the child elements.
            File.WriteAllText(path, "<?xml version=\"1.0\"?>\n<Configurator>\n" + body + "\n</Configurator>\n");
            return path;
        }

        /// <summary>
        /// Gives every OPC_PROTOCOL attribute. Its Maximum_number_SUBSYSTEM of 2 is the cap that
        /// the last test relies on.
        /// </summary>
        private const string AllOpcProperty = "<OPC_PROTOCOL Delimiter=\".\" OPC_name=\"N\" OPC_description=\"D\" Maximum_number_SUBSYSTEM=\"2\" />";

        [Fact]
        public void MissingFileIsCreatedWithTheDefaultsAndReadBack()
        {
            // No file is written here, so loadXML must create one with defaults and then read it
            // back.
            string path = Path.Combine(folder, "Configure.xml");

            XML_Interface xml = LoadFrom(path);

            Assert.True(File.Exists(path));
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            XmlElement settings = (XmlElement)doc.SelectSingleNode("/Configurator/SETTINGS");
            Assert.Equal("3", settings.GetAttribute("RECONNECTION_FREQUENCY"));
            Assert.Equal("60", settings.GetAttribute("SYSTEM_STATUS_UPDATE"));
            Assert.Equal("3", settings.GetAttribute("NUM_RETRY_POLLING"));
            Assert.Equal("1", settings.GetAttribute("DETAIL_LOG"));
            // The default maximum is 1, which is why exactly one subsystem, on COM1, is expected
            // below.
            Assert.Equal("1", ((XmlElement)doc.SelectSingleNode("/Configurator/OPC_PROTOCOL")).GetAttribute("Maximum_number_SUBSYSTEM"));

            Assert.Equal("3", xml.objSettings.strReconnectionFrequency);
            Assert.Equal("60", xml.objSettings.strStatusUpdate_s);
            // The DETAIL_LOG attribute "1" written to the file reads back as enumLOGdetail.Low.
            Assert.Equal(enumLOGdetail.Low, xml.objSettings.DetailLog);
            Assert.Equal("BRADATO.OPC-DSC", xml.objOPC_Property.strOPC_name);
            XML_SUBSYSTEM subsystem = Assert.Single(xml.listSUBSYSTEM);
            Assert.Equal("COM1", subsystem.strSerialPort_portName);
            Assert.Equal("0", subsystem.strDataInterfaceModule);
        }

        [Fact]
        public void ValuesOutOfRangeComeBackAsTheReplacements()
        {
            // Each attribute is outside what the loader accepts. For example,
            // RECONNECTION_FREQUENCY 0 comes back as 3 and SYSTEM_STATUS_UPDATE 2 comes back as
            // 60.
            string path = WriteFile(
                "<SETTINGS RECONNECTION_FREQUENCY=\"0\" SYSTEM_STATUS_UPDATE=\"2\" NUM_RETRY_POLLING=\"99\" DETAIL_LOG=\"3\" />\n" +
                "<OPC_PROTOCOL Delimiter=\".\" OPC_name=\"N\" OPC_description=\"D\" Maximum_number_SUBSYSTEM=\"20\" />\n" +
                "<SUBSYSTEM ID=\"-4\" Description=\"S\" DataInterfaceModule=\"1\" UserCode=\"1234567\" BaudRate=\"x\" Parity=\"Bad\" StopBits=\"Three\" DataBits=\"9\" PortName=\"/dev/ttyS20\" />");

            XML_Interface xml = LoadFrom(path);

            Assert.Equal("3", xml.objSettings.strReconnectionFrequency);
            Assert.Equal("60", xml.objSettings.strStatusUpdate_s);
            Assert.Equal("3", xml.objSettings.strNumPOLLmsgNoAck);
            // DETAIL_LOG 3 is not put back to the default of 1; it reads as High.
            Assert.Equal(enumLOGdetail.High, xml.objSettings.DetailLog);
            // A Maximum_number_SUBSYSTEM of 20 comes back as 10.
            Assert.Equal("10", xml.objOPC_Property.strNumberSUBSYSTEMMaxConfigured);
            XML_SUBSYSTEM subsystem = Assert.Single(xml.listSUBSYSTEM);
            // ID -4 becomes 1, the seven-digit UserCode comes back as 1234, and the bad serial
            // values become 9600, None, One and 8.
            Assert.Equal("1", subsystem.strID);
            Assert.Equal("1", subsystem.strDataInterfaceModule);
            Assert.Equal("1234", subsystem.strUserCode);
            Assert.Equal("9600", subsystem.strSerialPort_baudRate);
            Assert.Equal("None", subsystem.strSerialPort_parity);
            Assert.Equal("One", subsystem.strSerialPort_stopBits);
            Assert.Equal("8", subsystem.strSerialPort_dataBits);
            // A port name that is not COM-style is kept as written.
            Assert.Equal("/dev/ttyS20", subsystem.strSerialPort_portName);
        }

        [Fact]
        public void FileLackingAttributesIsRewrittenWhole()
        {
            // SETTINGS has one attribute, there is no OPC_PROTOCOL, and the subsystem lacks serial
            // settings.
            string path = WriteFile(
                "<SETTINGS RECONNECTION_FREQUENCY=\"7\" />\n" +
                "<SUBSYSTEM ID=\"1\" PortName=\"COM3\" />");

            LoadFrom(path);

            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            XmlElement settings = (XmlElement)doc.SelectSingleNode("/Configurator/SETTINGS");
            // The existing value 7 survives the rewrite, while the missing attributes are filled
            // with their defaults.
            Assert.Equal("7", settings.GetAttribute("RECONNECTION_FREQUENCY"));
            Assert.Equal("60", settings.GetAttribute("SYSTEM_STATUS_UPDATE"));
            Assert.Equal("3", settings.GetAttribute("NUM_RETRY_POLLING"));
            Assert.Equal("1", settings.GetAttribute("DETAIL_LOG"));
            Assert.Equal("BRADATO.OPC-DSC", ((XmlElement)doc.SelectSingleNode("/Configurator/OPC_PROTOCOL")).GetAttribute("OPC_name"));
            XmlElement subsystem = (XmlElement)doc.SelectSingleNode("/Configurator/SUBSYSTEM");
            Assert.Equal("COM3", subsystem.GetAttribute("PortName"));
            Assert.Equal("9600", subsystem.GetAttribute("BaudRate"));
        }

        [Fact]
        public void SubsystemsBeyondTheMaximumAreNotRead()
        {
            // AllOpcProperty caps subsystems at 2, but three are listed.
            string path = WriteFile(
                "<SETTINGS RECONNECTION_FREQUENCY=\"5\" SYSTEM_STATUS_UPDATE=\"60\" NUM_RETRY_POLLING=\"3\" DETAIL_LOG=\"1\" />\n" +
                AllOpcProperty + "\n" +
                "<SUBSYSTEM ID=\"1\" PortName=\"COM1\" />\n<SUBSYSTEM ID=\"2\" PortName=\"COM2\" />\n<SUBSYSTEM ID=\"3\" PortName=\"COM3\" />");

            XML_Interface xml = LoadFrom(path);

            // Only the first two are read, in document order.
            Assert.Equal(new[] { "COM1", "COM2" }, xml.listSUBSYSTEM.ConvertAll(s => s.strSerialPort_portName).ToArray());
        }
    }
}
