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
        private const string Guid1 = "476A8926-B837-4D3E-96C6-3238FA0B7BC1";
        private readonly string folder = Path.Combine(Path.GetTempPath(), "opc-dsc-licence-" + Guid.NewGuid().ToString("N"));

        public LicenceDialogsTests() { Directory.CreateDirectory(folder); }

        public void Dispose() { Directory.Delete(folder, true); }

        private static Form_ViewLicense NewView() { return new Form_ViewLicense(Guid1, Guid1, "OPC-DSC", "1.0.2.0"); }

        private static Form_ProductActivation NewActivation()
        {
            Form_ProductActivation form = new Form_ProductActivation(Guid1, Guid1, "OPC-DSC", "1.0.2.0");
            form.Show();
            return form;
        }

        private static T Get<T>(object o, string field)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (f != null) return (T)f.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, field);
        }

        private static void Click(Form form, string button) { Get<Button>(form, button).PerformClick(); }

        /// <summary>Runs act and answers what it opens: each message box with answer (returning
        /// "caption: text" of each), Mono's file dialog by typing fileName and pressing its button.
        /// After 10 s any modal window left is cancelled, so a test fails instead of hanging.</summary>
        private static List<string> Answering(Action act, DialogResult answer = DialogResult.OK, FileDialog fileDialog = null, string fileName = null)
        {
            List<string> messages = new List<string>();
            HashSet<Form> answered = new HashSet<Form>();
            DateTime deadline = DateTime.Now.AddSeconds(10);
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += delegate
            {
                bool late = DateTime.Now > deadline;
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && (late || !answered.Contains(f))).ToArray())
                {
                    if (late && f.Modal)
                        f.DialogResult = DialogResult.Cancel;
                    else if (f.GetType().Name == "MessageBoxForm")
                    {
                        answered.Add(f);
                        messages.Add(f.Text + ": " + Get<string>(f, "msgbox_text"));
                        f.DialogResult = answer;
                    }
                    else if (fileDialog != null && f == Get<Form>(fileDialog, "form"))
                    {
                        answered.Add(f);
                        Get<ComboBox>(fileDialog, "fileNameComboBox").Text = fileName;
                        // Pressed after this tick, so the timer is free to answer what FileOk shows.
                        f.BeginInvoke((Action)Get<Button>(fileDialog, "openSaveButton").PerformClick);
                    }
                }
            };
            timer.Start();
            try { act(); }
            finally { timer.Dispose(); }
            return messages;
        }

        [Fact]
        public void LicenceViewShowsTheDemoTextAndNoTagsOrControlUnits()
        {
            using (Form_ViewLicense view = NewView())
            {
                view.Show();

                Assert.Equal("OPC-DSC", Get<Label>(view, "label_Title").Text);
                Assert.Equal("This product is currently in DEMO version.", Get<TextBox>(view, "textBox_License").Text);
                Assert.Equal("0", Get<TextBox>(view, "textBox_License_MaxCamera").Text);
                Assert.Equal("0", Get<TextBox>(view, "textBox_License_MaxGateway").Text);
                Assert.Equal(0, view.getLicenseMaxCamere());
            }
        }

        [Fact]
        public void GeneratingFillsInTheUserCodeOfThisMachine()
        {
            using (Form_ProductActivation form = NewActivation())
            {
                Click(form, "button_GenerateNewUserCode");

                StringBuilder thisMachine = new StringBuilder();
                S4SGenCodeInfo_DLL.GetVlaueKey(thisMachine);
                Assert.Matches("^[0-9A-F]{4}(-[0-9A-F]{4}){4}$", Get<TextBox>(form, "textBox_UserCode").Text);
                Assert.Equal(thisMachine.ToString(), Get<TextBox>(form, "textBox_UserCode").Text);
                Assert.False(Get<Button>(form, "button_GenerateNewUserCode").Enabled);
            }
        }

        [Fact]
        public void SavingWritesTheRequestWithTheFieldsAndPlaceholdersForTheEmptyOnes()
        {
            string path = Path.Combine(folder, "request.txt");
            using (Form_ProductActivation form = NewActivation())
            {
                Get<TextBox>(form, "textBox_UserName").Text = "Ada Lovelace";
                Get<NumericUpDown>(form, "numericUpDown_MaxCameraOPC").Value = 250;
                Get<NumericUpDown>(form, "numericUpDownCentral").Value = 3;

                // No code yet: the dialog makes one, asks whether to go on, then offers the file dialog.
                List<string> messages = Answering(() => Click(form, "button_SaveUserCode"), DialogResult.Yes,
                    Get<SaveFileDialog>(form, "saveFileDialog_UserCode"), path);

                Assert.Equal(new[] { "Attention: No User Code has been generated. It was automatically generated a new User Code. Do you want to send the new User Code?" }, messages);
                string[] lines = File.ReadAllText(path).Split('\n');
                Assert.Equal(new[] { "Client Information", ">User name: Ada Lovelace", ">Organization: Please insert Organization",
                    "E-Mail: Please insert E-mail", "License Details", ">Product Name: OPC-DSC", ">Product Version: 1.0.2.0",
                    ">User Code: " + Get<TextBox>(form, "textBox_UserCode").Text, "", "Request License  <OPC-Server>:",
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
                Click(form, "button_GenerateNewUserCode");

                List<string> messages = Answering(() => Click(form, "button_SendUserCodeEMail"));

                Assert.Equal(new[] { "Error: Open email" }, messages);
                Assert.False(form.Visible);
            }
        }

        [Fact]
        public void LoadingALicenceFileIsRefusedAndActivatesNothing()
        {
            string path = Path.Combine(folder, "licence.s4s");
            File.WriteAllText(path, new string('7', 96));
            using (Form_ProductActivation form = NewActivation())
            {
                List<string> messages = Answering(() => Click(form, "button_LoadNewLicense"), DialogResult.OK,
                    Get<OpenFileDialog>(form, "openFileDialog_S4SLicense"), path);

                Assert.Equal(new[] { "Error: Unauthorized Access - Activate S4S License." }, messages);
                Assert.True(form.Visible);
                Assert.Null(Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Classes\CLSID\{" + Guid1 + @"}\Key"));
            }
        }

        /// <summary>The notice's three blank images, told apart by colour: 0 information, 1 warning, 2 error.</summary>
        private static readonly Color[] IconColours = { Color.Blue, Color.Yellow, Color.Red };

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
            Assert.Equal(IconColours[index].ToArgb(), ((Bitmap)notice.pictureBoxIcon.Image).GetPixel(8, 8).ToArgb());
        }

        [Fact]
        public void DemoStartNoticeWarnsWithoutButtonsAndClosesItself()
        {
            using (Form_ViewLicense view = NewView())
            using (Message notice = new Message(true, view))
            {
                ColourIcons(notice);
                notice.setLayout_DEMOversionStart();
                System.Windows.Forms.Timer expiry = Get<System.Windows.Forms.Timer>(notice, "timer_Expired");
                Assert.True(expiry.Enabled);
                Assert.Equal(Message._INTERVAL_TIMER_EXPIRED_TO_CLOSE_MS, expiry.Interval);
                expiry.Interval = 100;
                notice.Show();

                Assert.Equal("Some required OPC-DSC licenses are not installed.", notice.label_Text1.Text);
                Assert.Equal("OPC-Server will run in DEMO version for 2 hour.", notice.label_Text2.Text);
                Assert.False(notice.button_OK.Visible);
                AssertIcon(notice, 1);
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
                Assert.True(Get<Button>(notice, "GUI_button_ViewLicense").Visible);
                AssertIcon(notice, 2);
                Assert.True(view.TopMost);
                Assert.False(Get<System.Windows.Forms.Timer>(notice, "timer_Expired").Enabled);
            }
        }
    }
}
