/*
 * Checks the page list and start-page text a Wizard builds when shown, in Japanese and
 * non-Japanese modes, with TV capabilities seeded or not. Each test seeds capabilities and local
 * values first, then constructs and shows the Wizard, then reads pages and labels. Controls are
 * found by field name through Wizard.Field, so renaming a control breaks these lookups.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Sony.PELVOVAN.Utility.Entertainment.SettingWizard.Tests
{
    /// <summary>J1 and J2: the page list the wizard builds when it opens.</summary>
    public class WizardPageListTests : IDisposable
    {
        public WizardPageListTests()
        {
            // xUnit makes a new instance per test, so this reset and the one in Dispose keep
            // seeded values from reaching other tests.
            Sandbox.Reset();
        }

        public void Dispose()
        {
            Sandbox.Reset();
        }

        private static string StartText(Wizard wizard)
        {
            // The description is a Label even though its field is named textBoxDesc.
            return Wizard.Field<Label>(wizard.Page<StartPage>(), "textBoxDesc").Text;
        }

        [Fact]
        public void WithoutJapaneseOnlyPhotoAndMusicPagesShow()
        {
            Wizard.SeedCapabilities(tv: true);
            using (Wizard wizard = new Wizard(japanese: false).Show())
            {
                // TV is seeded, yet non-Japanese mode shows no TV pages.
                Assert.Equal(new[] { typeof(StartPage), typeof(PhotoPage), typeof(MusicPage), typeof(EndPage) },
                    wizard.Pages.Select(p => p.GetType()));
                // Without an application name, the start text is TEXT11, then a description for
                // the page mix, then TEXT12.
                Assert.Equal(StringTable.START_PAGE_TEXT11 + StringTable.START_PAGE_DESCRIPTION3 + StringTable.START_PAGE_TEXT12,
                    StartText(wizard));
            }
        }

        [Fact]
        public void UnderJapaneseTheTvPagesShowWithTheRegionAndProxyPagesAfterTheEnd()
        {
            Wizard.SeedCapabilities(tv: true);
            Sandbox.SetLocal(Wizard.Capability + @"\Application\RecordedTVAnalog", "z", "Zeta Recorder");
            Sandbox.SetLocal(Wizard.Capability + @"\Application\RecordedTVAnalog", "a", "alpha viewer");
            using (Wizard wizard = new Wizard(japanese: true).Show())
            {
                // NetManagerPage and EpgRegionPage are listed after EndPage.
                Assert.Equal(new[] { typeof(StartPage), typeof(MatureManager), typeof(EpgPage), typeof(CmPage),
                    typeof(PhotoPage), typeof(MusicPage), typeof(EndPage), typeof(NetManagerPage), typeof(EpgRegionPage) },
                    wizard.Pages.Select(p => p.GetType()));
                Assert.Equal(StringTable.START_PAGE_TEXT11 + StringTable.START_PAGE_DESCRIPTION1 + StringTable.START_PAGE_TEXT12,
                    StartText(wizard));
                // One Next moves from StartPage to MatureManager, the second page in the list.
                wizard.Next();
                Assert.Equal("alpha viewer\nZeta Recorder", Wizard.Field<Label>(wizard.Page<MatureManager>(), "labelMature").Text);
            }
        }

        [Fact]
        public void TheApplicationNameReplacesThePageMixInTheStartText()
        {
            Wizard.SeedCapabilities(tv: false);
            using (Wizard wizard = new Wizard(japanese: false, appName: "Viewer").Show())
            {
                // An appName switches the text to TEXT21 and TEXT22 around the name, with no
                // description in between.
                Assert.Equal(StringTable.START_PAGE_TEXT21 + "Viewer" + StringTable.START_PAGE_TEXT22, StartText(wizard));
            }
        }

        [Fact]
        public void NothingToSetClosesTheFormAtOnceWithSuccess()
        {
            // No capabilities are seeded, so there is nothing to set.
            using (Wizard wizard = new Wizard(japanese: true).Show())
            {
                Assert.True(wizard.Control.ControlExit);
                // Either state counts as closed, because the form may be hidden or disposed.
                Assert.True(wizard.Form.IsDisposed || !wizard.Form.Visible);
                Assert.Equal(ReturnValue.Success, wizard.Control.m_rvCode);
            }
        }
    }
}
