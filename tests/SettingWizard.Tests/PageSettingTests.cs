/*
 * Checks that what a page saves through the services is what a new page of the same kind reads
 * back, that a save fails without the service manager, and that a saved manual proxy appears in a
 * new wizard. The constructor sets BasicPage's static service flags directly, not through a
 * control, after it clears the sandbox and the page statics and seeds every capability, TV
 * included.
 */
using System;
using Xunit;

namespace Sony.PELVOVAN.Utility.Entertainment.SettingWizard.Tests
{
    /// <summary>What a page saves through the services is what a new page of its kind reads back.</summary>
    public class PageSettingTests : IDisposable
    {
        public PageSettingTests()
        {
            Sandbox.Reset();
            Wizard.ResetStatics();
            Wizard.SeedCapabilities(tv: true);
            BasicPage.m_bIAzMgrInited = true;
            BasicPage.m_bINSMgrInited = true;
            BasicPage.m_bIAsyncInited = true;
        }

        public void Dispose()
        {
            Sandbox.Reset();
        }

        [Theory]
        [InlineData(typeof(MatureManager))]
        [InlineData(typeof(EpgPage))]
        [InlineData(typeof(CmPage))]
        [InlineData(typeof(PhotoPage))]
        [InlineData(typeof(MusicPage))]
        public void TheSavedChoiceIsReadBack(Type kind)
        {
            // Both values are tried in turn, so a page that always saves or always reads one fixed
            // value fails on one of the two passes.
            foreach (bool use in new[] { true, false })
            {
                ChoosePage page = (ChoosePage)Activator.CreateInstance(kind);
                page.SelectUse = use;
                Assert.True(page.SaveSetting(false));

                ChoosePage again = (ChoosePage)Activator.CreateInstance(kind);
                // The new page starts at the opposite value, so SetOldSetting has to overwrite it
                // for the assertion to pass.
                again.SelectUse = !use;
                again.SetOldSetting();
                Assert.Equal(use, again.SelectUse);
            }
        }

        [Fact]
        public void WithoutTheServiceManagerTheSaveFails()
        {
            // Only the service manager flag is cleared; the test expects EpgPage to report failure
            // and to leave m_bIsChanged false.
            BasicPage.m_bINSMgrInited = false;
            EpgPage page = new EpgPage();
            page.SelectUse = true;
            Assert.False(page.SaveSetting(false));
            Assert.False(page.m_bIsChanged);
        }

        [Fact]
        public void TheManualProxyIsSavedAndShownByTheNextWizard()
        {
            NetManagerPage proxy = new NetManagerPage();
            proxy.HandUse = true;
            proxy.Addr = "proxy.example";
            proxy.Port = "8080";
            Assert.True(proxy.SaveSetting(false));

            // A shown Japanese wizard is expected to load the saved proxy into its own
            // NetManagerPage; the by-hand radio button is private, so it is read through Field.
            using (Wizard wizard = new Wizard(japanese: true).Show())
            {
                NetManagerPage shown = wizard.Page<NetManagerPage>();
                Assert.True(Wizard.Field<System.Windows.Forms.RadioButton>(shown, "radioButtonByHand").Checked);
                Assert.Equal("proxy.example", shown.Addr);
                Assert.Equal("8080", shown.Port);
            }
        }
    }
}
