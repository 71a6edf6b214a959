/*
 * Drives the wizard's settings logic without a form: the control's result calls, BasicPage's
 * static service calls, and the silent and apply runs of SilentDo and VNPDo. Each test starts from
 * an empty sandbox and default page statics, with the three service flags set the way the host
 * program sets them. Results are checked in the registry, in the order and content of the settings
 * XML, in the media categories and in the folder watcher list. The Japanese theories switch the UI
 * culture, and Dispose puts the culture back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Win32;
using Xunit;

namespace Sony.PELVOVAN.Utility.Entertainment.SettingWizard.Tests
{
    /// <summary>J9-J13: the calls that read or apply the settings without a window.</summary>
    public class NoWindowTests : IDisposable
    {
        /// <summary>
        /// Captured when the instance is built, before any test changes the culture, so Dispose can
        /// restore the culture the runner had.
        /// </summary>
        private readonly System.Globalization.CultureInfo m_culture = System.Threading.Thread.CurrentThread.CurrentUICulture;
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own control, which
        /// Dispose releases.
        /// </summary>
        private readonly SengokuControl m_control = new SengokuControl();

        /// <summary>Like a calling program: a control with the services marked as started.</summary>
        public NoWindowTests()
        {
            // Reset runs before ResetStatics and the flags, so whatever the previous test left,
            // each test starts with an empty registry, no settings files and default page statics.
            Sandbox.Reset();
            Wizard.ResetStatics();
            // Marks the services as started, as the host does, so that saves through them are
            // allowed; ApplyingFailsWhenASaveFails clears one of these flags.
            m_control.IAzMgrInit = true;
            m_control.INSMgrInit = true;
            m_control.IAsyncInit = true;
        }

        public void Dispose()
        {
            // The culture goes back first and the sandbox is emptied last, after the control is
            // released.
            System.Threading.Thread.CurrentThread.CurrentUICulture = m_culture;
            m_control.Dispose();
            Sandbox.Reset();
        }

        private static void Japanese(bool japanese)
        {
            // Only the UI culture changes; the tests that pass true expect the TV features, which
            // the en-US runs leave out.
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(japanese ? "ja-JP" : "en-US");
        }

        private static bool MediaCategory(int id)
        {
            bool enabled = false;
            // The state comes back through the ref argument, so it starts false, and a call that
            // leaves it untouched reads as off.
            BasicPage.GetAlzMediaCategory(id, ref enabled);
            return enabled;
        }

        private static string[] Elements(string file)
        {
            // Gives the root's child names in document order, so the tests can compare the order
            // of the page elements and not only whether they are present.
            return System.Xml.Linq.XDocument.Load(file).Root.Elements().Select(e => e.Name.LocalName).ToArray();
        }

        [Fact]
        public void TheSavedResultIsTheEndSettingValue()
        {
            // The test expects Failure before any run; a silent run with empty folder lists then
            // writes its end value, which reads back as Cancel.
            Assert.Equal(ReturnValue.Failure, m_control.GetSengokuMisogiSettingResult("Viewer"));
            SilentDo.DoSilent(new List<string>(), new List<string>());
            Assert.Equal(ReturnValue.Cancel, m_control.GetSengokuMisogiSettingResult("Viewer"));
        }

        [Fact]
        public void TheResultIsRecordedUnderTheApplicationOrTheDefaultName()
        {
            // With AppName unset the value is expected under the key named Application.xml, and
            // after AppName is set it goes under Viewer; both keys share one HKCU root.
            m_control.WriteReturnValueToRegistry(3);
            m_control.AppName = "Viewer";
            m_control.WriteReturnValueToRegistry(2);
            const string root = @"SOFTWARE\Sony Corporation\PELVOVAN Original Function Setting\";
            Assert.Equal(3, Registry.CurrentUser.OpenSubKey(root + "Application.xml").GetValue("ReturnValue"));
            Assert.Equal(2, Registry.CurrentUser.OpenSubKey(root + "Viewer").GetValue("ReturnValue"));
            Assert.Equal(2, new SettingDataManager().ReadReturnValueFromRegistry("Viewer"));
        }

        [Fact]
        public void SetSengokuMisogiLoadsTheSavedSettingPages()
        {
            // The enabled music category together with the music import is what should make the
            // reloaded MusicPage come back selected, while the photo page, with no category
            // enabled, reads as not used.
            BasicPage.SetAlzMediaCategory((int)SettingWizard.MediaCategory.MediaCategory_Music, true);
            Sandbox.SetLocal(Wizard.Import, "Music", 1);
            m_control.SetSengokuMisogi(null);

            BasicPage[] pages = Wizard.Field<BasicPage[]>(m_control, "m_Pages");
            // Seven pages in this order put MusicPage at index 3 and PhotoPage at index 4, the
            // indexes cast below.
            Assert.Equal(new[] { typeof(MatureManager), typeof(EpgPage), typeof(CmPage), typeof(MusicPage), typeof(PhotoPage),
                typeof(EpgRegionPage), typeof(NetManagerPage) }, pages.Select(p => p.GetType()));
            Assert.True(((MusicPage)pages[3]).SelectUse);
            Assert.False(((PhotoPage)pages[4]).SelectUse);
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void SilentInstallSetsEveryAvailableFeatureAndWritesTheSettingsFile(bool japanese)
        {
            Japanese(japanese);
            Wizard.SeedCapabilities(tv: true);
            // Proxy type 2 with this address and port is expected to come out as Address and Port
            // elements in Application.xml.
            BasicPage.SetINSMgrProxyType(2);
            BasicPage.SetINSMgrProxyAddress("proxy.example");
            BasicPage.SetINSMgrProxyPort(8080);
            BasicPage.SetINSMgrEPGArea("北海道");
            string photos = Path.Combine(Path.GetTempPath(), "settingwizard-tests", "photos");

            // Only the second list is filled, with one photo folder, which is then expected in the
            // folder watcher list.
            SilentDo.DoSilent(new List<string>(), new List<string> { photos });

            Assert.True(MediaCategory((int)SettingWizard.MediaCategory.MediaCategory_StillImage));
            Assert.True(MediaCategory((int)SettingWizard.MediaCategory.MediaCategory_Music));
            // The TV category is on only under ja-JP, even though TV capabilities were seeded in
            // both runs.
            Assert.Equal(japanese, MediaCategory((int)SettingWizard.MediaCategory.MediaCategory_TV));
            Assert.Contains(photos, ReadAppName.GetFWLists());
            // Example: under ja-JP the expected order is StartSetting, MatureManager, EpgData,
            // CmData, PhotoData, MusicData, EndSetting, NetManager, EpgRegion; under en-US the
            // three TV elements drop out.
            string[] tv = japanese ? new[] { "MatureManager", "EpgData", "CmData" } : new string[0];
            Assert.Equal(new[] { "StartSetting" }.Concat(tv).Concat(new[] { "PhotoData", "MusicData", "EndSetting", "NetManager", "EpgRegion" }),
                Elements(Sandbox.ApplicationXml));
            string xml = File.ReadAllText(Sandbox.ApplicationXml);
            Assert.Contains("<Address>proxy.example</Address>", xml);
            Assert.Contains("<Port>8080</Port>", xml);
            Assert.Contains("<EpgRegion Change=\"True\" Setting=\"北海道\" />", xml);
        }

        [Theory]
        [InlineData("AlzMgrEPG", new[] { "MatureManager", "EpgData" })]
        [InlineData("NSMgrCM", new[] { "MatureManager", "CmData" })]
        [InlineData("AlzMgrSceneTV", new[] { "MatureManager" })]
        public void SilentInstallWritesTheTvPagesOfTheCapabilities(string capability, string[] pages)
        {
            Japanese(true);
            Sandbox.SetLocal(Wizard.Import, "RecordedTVDigital", 1);
            Sandbox.SetLocal(Wizard.Capability, capability, 1);

            SilentDo.DoSilent(new List<string>(), new List<string>());

            // Only the pages that the one capability brings may follow StartSetting, and then
            // EndSetting. Example: AlzMgrEPG gives StartSetting, MatureManager, EpgData,
            // EndSetting, so EndSetting sits at index 2 + 1 = 3.
            Assert.Equal(pages, Elements(Sandbox.Application2Xml).Skip(1).Take(pages.Length));
            Assert.Equal("EndSetting", Elements(Sandbox.Application2Xml)[pages.Length + 1]);
        }

        [Fact]
        public void ApplyingSkipsFeaturesAlreadyChosen()
        {
            Wizard.SeedCapabilities(tv: false);
            // Marks PhotoData as already chosen, so applying is expected to leave the photo
            // category off while it still enables music and registers the music folder.
            Sandbox.SaveChanged("PhotoData");
            string music = Path.Combine(Path.GetTempPath(), "settingwizard-tests", "music");

            Assert.Equal(ReturnValue.Success, VNPDo.DoVNP(new List<string> { music }, new List<string>()));
            Assert.True(MediaCategory((int)SettingWizard.MediaCategory.MediaCategory_Music));
            Assert.False(MediaCategory((int)SettingWizard.MediaCategory.MediaCategory_StillImage));
            Assert.Contains(music, ReadAppName.GetFWLists());
        }

        [Fact]
        public void ApplyingFailsWhenASaveFails()
        {
            Wizard.SeedCapabilities(tv: false);
            // The test expects that clearing the async flag on this control is enough for the
            // static DoVNP to return Failure.
            m_control.IAsyncInit = false;
            Assert.Equal(ReturnValue.Failure, VNPDo.DoVNP(new List<string>(), new List<string>()));
        }

        [Theory]
        [InlineData("AlzMgrEPG", true, false)]
        [InlineData("NSMgrCM", false, true)]
        public void ApplyingTurnsTheTvServicesOffForTheQualifyingPages(string capability, bool epg, bool cm)
        {
            Japanese(true);
            Sandbox.SetLocal(Wizard.Import, "RecordedTVDigital", 1);
            Sandbox.SetLocal(Wizard.Capability, capability, 1);
            // Both services start on, so the assertions show which one applying turned off:
            // AlzMgrEPG is expected to turn EPG off and leave CM on, and NSMgrCM the reverse.
            BasicPage.SetINSMgrServiceEnable((int)INSService.INS_Epg, true);
            BasicPage.SetINSMgrServiceEnable((int)INSService.INS_CM, true);

            Assert.Equal(ReturnValue.Success, VNPDo.DoVNP(new List<string>(), new List<string>()));
            bool epgOn = false, cmOn = false;
            BasicPage.GetINSMgrServiceEnable((int)INSService.INS_Epg, ref epgOn);
            BasicPage.GetINSMgrServiceEnable((int)INSService.INS_CM, ref cmOn);
            Assert.Equal(!epg, epgOn);
            Assert.Equal(!cm, cmOn);
            // The digital TV import is expected to enable the ARIB TV category for either
            // capability.
            Assert.True(MediaCategory((int)SettingWizard.MediaCategory.MediaCategory_ARIBTV));
        }
    }
}
