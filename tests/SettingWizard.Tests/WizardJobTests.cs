/*
 * Runs whole wizard jobs on a shown form through the Wizard host: stepping between the TV pages,
 * the proxy dialog's OK and Cancel, finishing, cancelling, the relaunch without rights and the
 * content folder button. Every test starts from an empty sandbox with all capabilities, TV
 * included, seeded and the SETTINGWIZARD_STUBS folder recreated. Message boxes are answered ahead
 * of time with Wizard.Answer, and files written by other processes are awaited with
 * Wizard.WaitForFile. Results are read from the pages, the control's exit state and result, the
 * registry, the settings files and the folder watcher list.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace Sony.PELVOVAN.Utility.Entertainment.SettingWizard.Tests
{
    /// <summary>J3-J8: stepping, the proxy dialog, finishing, cancelling, relaunching and the folder tool.</summary>
    public class WizardJobTests : IDisposable
    {
        /// <summary>
        /// Read once when the class loads; the relaunch script and the folder tool write their
        /// output into this folder.
        /// </summary>
        private static readonly string Stubs = Environment.GetEnvironmentVariable("SETTINGWIZARD_STUBS");

        public WizardJobTests()
        {
            Sandbox.Reset();
            // Reset deletes this folder, so it is created again before each test.
            Directory.CreateDirectory(Stubs);
            Wizard.SeedCapabilities(tv: true);
        }

        public void Dispose()
        {
            Sandbox.Reset();
        }

        private static void ChooseRegion(Wizard wizard)
        {
            // Index 1 rather than 0, since 0 may hold the EPGREG_NOTSELECT placeholder that the
            // next test expects to be gone after the step.
            wizard.Page<EpgRegionPage>().comboBox.SelectedIndex = 1;
        }

        [Fact]
        public void DecliningTheMaturePageLocksEpgAndCmAtNotUse()
        {
            using (Wizard wizard = new Wizard(japanese: true).Show())
            {
                // With rights given, the first Next goes from StartPage to MatureManager; the
                // second, after declining, is expected to land on EpgPage.
                wizard.Next();
                Assert.Equal(typeof(MatureManager), wizard.CurrentPage);
                wizard.Page<MatureManager>().SelectUse = false;
                wizard.Next();

                Assert.Equal(typeof(EpgPage), wizard.CurrentPage);
                Assert.False(wizard.Page<EpgPage>().SelectUse);
                Assert.False(wizard.Page<EpgPage>().setDisable);
                Assert.False(wizard.Page<CmPage>().SelectUse);
                // The region page is expected to sit inside EpgPage, two parents up.
                Assert.Same(wizard.Page<EpgPage>(), wizard.Page<EpgRegionPage>().Parent.Parent);
            }
        }

        [Fact]
        public void EpgWithARegionStepsOnAndDropsThePlaceholder()
        {
            using (Wizard wizard = new Wizard(japanese: true).Show())
            {
                wizard.Next();
                wizard.Next();
                ChooseRegion(wizard);
                // Start, MatureManager, EpgPage, and with a region chosen the third Next is
                // expected to reach CmPage.
                wizard.Next();

                Assert.Equal(typeof(CmPage), wizard.CurrentPage);
                Assert.NotEqual(StringTable.EPGREG_NOTSELECT, wizard.Page<EpgRegionPage>().comboBox.Items[0]);
            }
        }

        [Fact]
        public void EpgWithoutARegionShowsANoticeAndStays()
        {
            using (Wizard wizard = new Wizard(japanese: true).Show())
            {
                wizard.Next();
                wizard.Next();
                // Set before Next, because the notice is modal and blocks until the timer answers
                // it.
                Wizard.Answer(DialogResult.OK);
                wizard.Next();

                Assert.Equal(typeof(EpgPage), wizard.CurrentPage);
            }
        }

        [Fact]
        public void BackFromCmReturnsToEpg()
        {
            using (Wizard wizard = new Wizard(japanese: true).Show())
            {
                wizard.Next();
                wizard.Next();
                ChooseRegion(wizard);
                wizard.Next();
                wizard.Back();

                Assert.Equal(typeof(EpgPage), wizard.CurrentPage);
            }
        }

        private static Form ProxyDialog(NetManagerPage page)
        {
            // Closed like the modal dialog of the proxy button: hidden, not disposed.
            Form dialog = new Form();
            // Cancelling the close and hiding keeps the dialog and the page alive after OK or
            // Cancel, so the page's values can still be read and the page can be moved into a
            // second dialog.
            dialog.FormClosing += delegate(object sender, FormClosingEventArgs e)
            {
                e.Cancel = true;
                dialog.Hide();
            };
            page.Dock = DockStyle.Fill;
            dialog.Controls.Add(page);
            dialog.Show();
            return dialog;
        }

        [Fact]
        public void ProxyDialogKeepsAValidManualProxyOnOkAndRestoresItOnCancel()
        {
            NetManagerPage page = new NetManagerPage();
            Form dialog = ProxyDialog(page);
            RadioButton byHand = Wizard.Field<RadioButton>(page, "radioButtonByHand");
            TextBox address = Wizard.Field<TextBox>(page, "textBoxAddr");
            TextBox port = Wizard.Field<TextBox>(page, "textBoxPort");

            byHand.Checked = true;
            Assert.False(page.buttonOK.Enabled);
            address.Text = "proxy.example";
            // 70000 is above the largest port number, 65535; the test expects the text to be
            // cleared and OK to stay disabled.
            port.Text = "70000";
            Assert.Equal(string.Empty, port.Text);
            Assert.False(page.buttonOK.Enabled);
            port.Text = "8080";
            Assert.True(page.buttonOK.Enabled);
            page.buttonOK.PerformClick();
            Assert.False(dialog.Visible);
            Assert.Equal("proxy.example", page.Addr);
            Assert.Equal("8080", page.Port);

            dialog = ProxyDialog(page);
            // The second round changes the choice and the address and then cancels; the values
            // accepted by the earlier OK must come back.
            Wizard.Field<RadioButton>(page, "radioButtonNoUse").Checked = true;
            address.Text = "other.example";
            Wizard.Field<Button>(page, "buttonCancle").PerformClick();
            Assert.True(byHand.Checked);
            Assert.Equal("proxy.example", address.Text);
            Assert.Equal("8080", port.Text);
            // Disposing the dialog also disposes the page it contains.
            dialog.Dispose();
        }

        [Fact]
        public void FinishingSavesEveryPageAndClosesWithSuccess()
        {
            using (Wizard wizard = new Wizard(japanese: true).Show())
            {
                wizard.Next();
                wizard.Next();
                ChooseRegion(wizard);
                string region = wizard.Page<EpgRegionPage>().comboBox.Text;
                while (wizard.CurrentPage != typeof(EndPage))
                {
                    wizard.Next();
                }
                // The Next on EndPage is the one that finishes the wizard.
                wizard.Next();

                Assert.True(wizard.Control.ControlExit);
                Assert.Equal(ReturnValue.Success, wizard.Control.m_rvCode);
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(BasicPage.EPGREGION_PATH))
                {
                    Assert.Equal(region, key.GetValue(BasicPage.EPGREGION_STRING));
                }
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Sony Corporation\PELVOVAN Original Function Setting\Application.xml"))
                {
                    // AppName was left null, so the result is expected under the Application.xml
                    // key, with Success stored as 0.
                    Assert.Equal(0, key.GetValue("ReturnValue"));
                }
                // After finishing, both settings files are expected to hold the same text.
                Assert.Equal(File.ReadAllText(Sandbox.Application2Xml), File.ReadAllText(Sandbox.ApplicationXml));
                Assert.Equal("True", new SettingDataManager().ReadXmlAttrib("EpgData", "Setting"));
                Assert.Equal(region, new SettingDataManager().ReadXmlAttrib("EpgRegion", "Setting"));
                EpgPage epg = new EpgPage();
                epg.SetOldSetting();
                Assert.True(epg.SelectUse);
                // No music folder was chosen, yet the user's music folder is expected in the
                // folder watcher list.
                Assert.Contains(Environment.GetFolderPath(Environment.SpecialFolder.MyMusic), ReadAppName.GetFWLists());
            }
        }

        [Fact]
        public void CancellingAsksAndClosesOnYesWithTheEndPageAtCancel()
        {
            using (Wizard wizard = new Wizard(japanese: false).Show())
            {
                // No keeps the wizard open; Yes then ends it, with the end page's SettingComplete
                // set to Cancel.
                Wizard.Answer(DialogResult.No);
                wizard.Control.buttonCancel.PerformClick();
                Application.DoEvents();
                Assert.True(wizard.Form.Visible);

                Wizard.Answer(DialogResult.Yes);
                wizard.Control.buttonCancel.PerformClick();
                Assert.True(wizard.Control.ControlExit);
                Assert.Equal(ReturnValue.Cancel, wizard.Page<EndPage>().SettingComplete);
            }
        }

        private static string FolderPathXml
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "FolderPath.xml"); }
        }

        [Fact]
        public void NextOnTheStartPageWithoutRightsRelaunchesThroughTheSetupHelper()
        {
            string helper = Path.Combine(Application.StartupPath, "settingwizardsetup.exe");
            // The helper is a shell script that writes each argument it receives on its own line
            // to relaunch.txt; $@ leaves out the script's own name, so args[0] is the first
            // argument passed.
            File.WriteAllText(helper, "#!/bin/sh\nprintf '%s\\n' \"$@\" > \"$SETTINGWIZARD_STUBS/relaunch.txt\"\n");
            try
            {
                // The helper is started as a file, so it needs the execute bit.
                System.Diagnostics.Process.Start("chmod", "+x \"" + helper + "\"").WaitForExit();
                using (Wizard wizard = new Wizard(japanese: false, purview: false, appName: "My \"App\"").Show())
                {
                    wizard.Next();

                    Assert.True(wizard.Control.ControlExit);
                    Assert.True(wizard.Control.m_Twice);
                    // Expected: the executable name; -a with the embedded quotes removed (My "App"
                    // becomes -aMy App); five fixed flags; -p with two signed three-digit hex
                    // numbers; -u with the user name; -i; and -x last, which the host reads as
                    // started with rights.
                    string[] args = Wizard.WaitForFile(Path.Combine(Stubs, "relaunch.txt")).Split('\n');
                    Assert.Equal(Path.GetFileName(Application.ExecutablePath), args[0]);
                    Assert.Equal(new[] { "-aMy App", "-d31", "-f0", "-h0", "-cd" }, args.Skip(1).Take(5));
                    Assert.Matches(@"^-p[+-][0-9a-f]{3}[+-][0-9a-f]{3}$", args[6]);
                    Assert.Equal("-u" + Environment.UserName, args[7]);
                    Assert.StartsWith("-i", args[8]);
                    Assert.Equal("-x", args[9]);
                    // The relaunch is also expected to write FolderPath.xml with the music folder
                    // under SETTINGWIZARD_STUBS.
                    Assert.Contains("<MusicFolder>" + Path.Combine(Stubs, "folders", "Public", "Music"), File.ReadAllText(FolderPathXml));
                }
            }
            finally
            {
                // Deleted in finally so that later tests find no helper;
                // WithoutTheSetupHelperTheWizardStaysAndDropsTheFolderList depends on that.
                File.Delete(helper);
            }
        }

        [Fact]
        public void WithoutTheSetupHelperTheWizardStaysAndDropsTheFolderList()
        {
            using (Wizard wizard = new Wizard(japanese: false, purview: false).Show())
            {
                wizard.Next();

                // With no helper to start, the control is expected not to exit, to stay on
                // StartPage and to leave no FolderPath.xml behind.
                Assert.False(wizard.Control.ControlExit);
                Assert.Equal(typeof(StartPage), wizard.CurrentPage);
                Assert.False(File.Exists(FolderPathXml));
            }
        }

        [Fact]
        public void TheFolderButtonStartsTheContentFolderTool()
        {
            // Five folders up from the test output folder; the tool's path is registered under
            // BasicPage's VCFS key before the wizard is built.
            string tool = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/contentfoldersetting"));
            Sandbox.SetLocal(BasicPage.VCFS_PATH, BasicPage.VCFS_KEY_NAME, tool);
            using (Wizard wizard = new Wizard(japanese: false).Show())
            {
                wizard.Next();
                // In English no TV pages are built, so the first Next from StartPage is expected
                // to land on PhotoPage.
                Assert.Equal(typeof(PhotoPage), wizard.CurrentPage);
                Wizard.Field<Button>(wizard.Page<PhotoPage>(), "buttonFolder").PerformClick();

                // The tool runs as its own process and logs to the SETTINGWIZARD_STUBS folder, so
                // the test waits for the log file.
                Assert.StartsWith("content folder setting started", Wizard.WaitForFile(Path.Combine(Stubs, "contentfoldersetting.log")));
            }
        }
    }
}
