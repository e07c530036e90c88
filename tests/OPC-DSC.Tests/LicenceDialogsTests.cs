/*
 * Drives the licence view, the product activation dialog and the DEMO notice through their own
 * controls. It reaches their private fields by name through MainWindow.Get. Each test instance
 * makes its own temporary folder in the constructor and deletes it in Dispose, so request and
 * licence files never meet another test's. Message boxes and file dialogs opened by a click are
 * answered by MainWindow.Answering, whose timer keeps ticking inside the modal loop and reports
 * every message it answered as "caption: text". Before laying out, the notice tests replace the
 * notice's icons with solid colours, so the icon chosen can be read back as a pixel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using ProductActivation;
using S4SGenCodeInfoLibrary;
using Xunit;

namespace OPC_DSC.Tests
{
    /// <summary>
    /// The licence view, the activation dialog and the DEMO notice, driven as the user drives them.
    /// The modal dialogs they open (message boxes, Mono's file dialogs) are answered from a timer
    /// on the test's thread, which their modal loop keeps ticking.
    /// </summary>
    [Collection("WinForms")]
    public class LicenceDialogsTests : IDisposable
    {
        /// <summary>
        /// One GUID is passed as both identifier arguments of every dialog. The loading test also
        /// builds the CLSID registry path from it.
        /// </summary>
        private const string Guid1 = "476A8926-B837-4D3E-96C6-3238FA0B7BC1";
        /// <summary>
        /// The N format gives 32 hex digits without dashes, so each test instance gets a distinct
        /// folder name under the temp directory.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "opc-dsc-licence-" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// The folder must exist before a file dialog is told to save into it.
        /// </summary>
        public LicenceDialogsTests() { Directory.CreateDirectory(folder); }

        /// <summary>
        /// The recursive delete also removes request.txt and licence.s4s written during the test.
        /// </summary>
        public void Dispose() { Directory.Delete(folder, true); }

        /// <summary>
        /// Left unshown here: the licence test shows it itself, and the notice tests only need it
        /// as the form passed to Message.
        /// </summary>
        private static Form_ViewLicense NewView() { return new Form_ViewLicense(Guid1, Guid1, "OPC-DSC", "1.0.2.0"); }

        /// <summary>
        /// Shown at once, because WinForms' PerformClick does nothing on a control that cannot be
        /// selected, and a control on a hidden form cannot be. The error test then reads Visible to
        /// see whether the dialog closed.
        /// </summary>
        private static Form_ProductActivation NewActivation()
        {
            Form_ProductActivation form = new Form_ProductActivation(Guid1, Guid1, "OPC-DSC", "1.0.2.0");
            form.Show();
            return form;
        }

        /// <summary>
        /// The button is fetched by field name, so a renamed field throws MissingFieldException
        /// instead of clicking nothing.
        /// </summary>
        private static void Click(Form form, string button) { MainWindow.Get<Button>(form, button).PerformClick(); }

        /// <summary>
        /// With no licence installed, the view shows the DEMO text, zero for both maxima, and
        /// getLicenseMaxCamere returns 0.
        /// </summary>
        [Fact]
        public void LicenceViewShowsTheDemoTextAndNoTagsOrControlUnits()
        {
            using (Form_ViewLicense view = NewView())
            {
                view.Show();

                Assert.Equal("OPC-DSC", MainWindow.Get<Label>(view, "label_Title").Text);
                Assert.Equal("This product is currently in DEMO version.", MainWindow.Get<TextBox>(view, "textBox_License").Text);
                Assert.Equal("0", MainWindow.Get<TextBox>(view, "textBox_License_MaxCamera").Text);
                Assert.Equal("0", MainWindow.Get<TextBox>(view, "textBox_License_MaxGateway").Text);
                Assert.Equal(0, view.getLicenseMaxCamere());
            }
        }

        [Fact]
        public void GeneratingFillsInTheUserCodeOfThisMachine()
        {
            using (Form_ProductActivation form = NewActivation())
            {
                // Generating the user code opens no dialog, so no Answering is needed.
                Click(form, "button_GenerateNewUserCode");

                StringBuilder thisMachine = new StringBuilder();
                // The library fills the builder with this machine's code, the same value the
                // dialog is expected to show.
                S4SGenCodeInfo_DLL.GetVlaueKey(thisMachine);
                // Five groups of four upper-case hex digits joined by dashes: 24 characters in
                // all.
                Assert.Matches("^[0-9A-F]{4}(-[0-9A-F]{4}){4}$", MainWindow.Get<TextBox>(form, "textBox_UserCode").Text);
                Assert.Equal(thisMachine.ToString(), MainWindow.Get<TextBox>(form, "textBox_UserCode").Text);
                // After one generation the button is disabled, so the code cannot be regenerated
                // from this dialog.
                Assert.False(MainWindow.Get<Button>(form, "button_GenerateNewUserCode").Enabled);
            }
        }

        [Fact]
        public void SavingWritesTheRequestWithTheFieldsAndPlaceholdersForTheEmptyOnes()
        {
            string path = Path.Combine(folder, "request.txt");
            using (Form_ProductActivation form = NewActivation())
            {
                // Organization and E-mail are left empty so that the request file carries their
                // placeholder texts.
                MainWindow.Get<TextBox>(form, "textBox_UserName").Text = "Ada Lovelace";
                MainWindow.Get<NumericUpDown>(form, "numericUpDown_MaxCameraOPC").Value = 250;
                MainWindow.Get<NumericUpDown>(form, "numericUpDownCentral").Value = 3;

                // No code yet: the dialog makes one, asks whether to go on, then offers the file dialog.
                List<string> messages = MainWindow.Answering(() => Click(form, "button_SaveUserCode"), DialogResult.Yes,
                    MainWindow.Get<SaveFileDialog>(form, "saveFileDialog_UserCode"), path);

                // Exactly one message box is expected; Answering answers it Yes, which leads to
                // the save dialog, and types path into that.
                Assert.Equal(new[] { "Attention: No User Code has been generated. It was automatically generated a new User Code. Do you want to send the new User Code?" }, messages);
                // Splitting on '\n' alone only matches if each line ends in a bare line feed. The
                // last element, with its trailing space and no empty entry after it, shows that
                // the file has no final newline.
                string[] lines = File.ReadAllText(path).Split('\n');
                // The user code is read back from the text box, because the save generated it. The
                // 250 and 3 come from the two NumericUpDown values set above.
                Assert.Equal(new[] { "Client Information", ">User name: Ada Lovelace", ">Organization: Please insert Organization",
                    "E-Mail: Please insert E-mail", "License Details", ">Product Name: OPC-DSC", ">Product Version: 1.0.2.0",
                    ">User Code: " + MainWindow.Get<TextBox>(form, "textBox_UserCode").Text, "", "Request License  <OPC-Server>:",
                    "-Max. number Tags: 250", "-Max. number Control Unit Defined: 3 " }, lines);
            }
        }

        [Fact]
        public void SendingWithNoMailProgramShowsTheDialogsErrorAndClosesIt()
        {
            // Debian's Mono 6.8 runs no program for a mailto: URI (it finds xdg-open but never
            // starts it), so Process.Start fails here as it does on a machine without a mail program.
            using (Form_ProductActivation form = NewActivation())
            {
                // A code is generated first, so that sending skips the no-code question and goes
                // straight to opening mail.
                Click(form, "button_GenerateNewUserCode");

                // Default answer OK: the only box expected is the error, and it needs just
                // acknowledging.
                List<string> messages = MainWindow.Answering(() => Click(form, "button_SendUserCodeEMail"));

                Assert.Equal(new[] { "Error: Open email" }, messages);
                // The dialog closes itself after the error.
                Assert.False(form.Visible);
            }
        }

        [Fact]
        public void LoadingALicenceFileIsRefusedAndActivatesNothing()
        {
            string path = Path.Combine(folder, "licence.s4s");
            // 96 identical characters: a file the dialog must refuse.
            File.WriteAllText(path, new string('7', 96));
            using (Form_ProductActivation form = NewActivation())
            {
                // OK answers the open-file dialog, and path is typed into it.
                List<string> messages = MainWindow.Answering(() => Click(form, "button_LoadNewLicense"), DialogResult.OK,
                    MainWindow.Get<OpenFileDialog>(form, "openFileDialog_S4SLicense"), path);

                Assert.Equal(new[] { "Error: Unauthorized Access - Activate S4S License." }, messages);
                // Unlike the send error, a refused licence leaves the dialog open.
                Assert.True(form.Visible);
                // OpenSubKey returns null for a key that does not exist, so this shows nothing was
                // written under the product's CLSID.
                Assert.Null(Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Classes\CLSID\{" + Guid1 + @"}\Key"));
            }
        }

        /// <summary>The notice's three blank images, told apart by colour: 0 information, 1 warning, 2 error.</summary>
        private static readonly Color[] IconColours = { Color.Blue, Color.Yellow, Color.Red };

        /// <summary>
        /// Three images are checked first, so a change to the notice's image list fails here rather
        /// than shifting the colours. Then they are replaced in index order, so that image i is
        /// IconColours[i].
        /// </summary>
        private static void ColourIcons(Message notice)
        {
            Assert.Equal(3, notice.imageListIcon.Images.Count);
            notice.imageListIcon.Images.Clear();
            foreach (Color colour in IconColours)
            {
                Bitmap image = new Bitmap(16, 16);
                using (Graphics g = Graphics.FromImage(image)) g.Clear(colour);
                notice.imageListIcon.Images.Add(image);
            }
        }

        private static void AssertIcon(Message notice, int index)
        {
            // The centre pixel (8,8) is compared by ARGB value, because Color equality also
            // compares names, and a pixel read back is never a named colour.
            Assert.Equal(IconColours[index].ToArgb(), ((Bitmap)notice.pictureBoxIcon.Image).GetPixel(8, 8).ToArgb());
        }

        [Fact]
        public void DemoStartNoticeWarnsWithoutButtonsAndClosesItself()
        {
            using (Form_ViewLicense view = NewView())
            using (Message notice = new Message(true, view))
            {
                ColourIcons(notice);
                // Laying out the DEMO-start notice is what enables its expiry timer.
                notice.setLayout_DEMOversionStart();
                System.Windows.Forms.Timer expiry = MainWindow.Get<System.Windows.Forms.Timer>(notice, "timer_Expired");
                Assert.True(expiry.Enabled);
                // The interval is checked against the constant, then cut to 100 ms so the
                // self-close happens within the pumping loop below.
                Assert.Equal(Message._INTERVAL_TIMER_EXPIRED_TO_CLOSE_MS, expiry.Interval);
                expiry.Interval = 100;
                notice.Show();

                Assert.Equal("Some required OPC-DSC licenses are not installed.", notice.label_Text1.Text);
                Assert.Equal("OPC-Server will run in DEMO version for 2 hour.", notice.label_Text2.Text);
                Assert.False(notice.button_OK.Visible);
                // Index 1, yellow: the warning icon.
                AssertIcon(notice, 1);
                // Pumps messages for up to 100 × 20 ms ≈ 2 s so the notice's timer can fire, and
                // stops as soon as the notice hides.
                for (int i = 0; i < 100 && notice.Visible; i++) { Application.DoEvents(); Thread.Sleep(20); }
                Assert.False(notice.Visible);
            }
        }

        [Fact]
        public void ExpiredNoticeShowsTheErrorWithItsButtonsAndRaisesTheLicenceView()
        {
            using (Form_ViewLicense view = NewView())
            using (Message notice = new Message(false, view))
            {
                ColourIcons(notice);
                notice.setLayout_DEMOversionExpired();
                notice.Show();

                Assert.Equal("DEMO version timeout has expired.", notice.label_Text1.Text);
                Assert.Equal("OPC-Server is shutting down.", notice.label_Text2.Text);
                Assert.True(notice.button_OK.Visible);
                Assert.True(MainWindow.Get<Button>(notice, "GUI_button_ViewLicense").Visible);
                // Index 2, red: the error icon.
                AssertIcon(notice, 2);
                // The expired layout puts the licence view on top.
                Assert.True(view.TopMost);
                // No expiry timer runs, so this notice stays until the user acts.
                Assert.False(MainWindow.Get<System.Windows.Forms.Timer>(notice, "timer_Expired").Enabled);
            }
        }
    }
}
