/*
 * Checks the rules behind the wizard's page list and its saved results. The tests cover which TV
 * pages the individual capability flags enable, how a saved change hides its page unless
 * ForceSteps names that step, and which Setting attributes finishing writes. Each test resets the
 * Sandbox before and after it runs.
 */
using System;
using System.Linq;
using Xunit;

namespace Sony.PELVOVAN.Utility.Entertainment.SettingWizard.Tests
{
    /// <summary>The rules the wizard's page list and its saved settings rest on.</summary>
    public class WizardRuleTests : IDisposable
    {
        public WizardRuleTests()
        {
            Sandbox.Reset();
        }

        public void Dispose()
        {
            Sandbox.Reset();
        }

        private static Type[] PagesOf(Wizard wizard)
        {
            return wizard.Pages.Select(p => p.GetType()).ToArray();
        }

        [Fact]
        public void TvPagesFollowTheCapabilityConditions()
        {
            Wizard.SeedCapabilities(tv: false);
            // The flags are set one by one on top of a capability seed with no TV.
            Sandbox.SetLocal(Wizard.Capability, "AlzMgrEPG", 1);
            Sandbox.SetLocal(Wizard.Capability, "NSMgrCM", 1);
            using (Wizard wizard = new Wizard(japanese: true).Show())
            {
                // EPG analysis without recorded TV shows no EPG page; the CM service alone shows the
                // CM page, with its proxy page, but not the mature page.
                Assert.Equal(new[] { typeof(StartPage), typeof(CmPage), typeof(PhotoPage), typeof(MusicPage),
                    typeof(EndPage), typeof(NetManagerPage) }, PagesOf(wizard));
            }
        }

        [Fact]
        public void ASavedChangeHidesItsPageUnlessTheStepIsForced()
        {
            Wizard.SeedCapabilities(tv: true);
            // EpgData is marked as changed before the wizard opens, which removes both EpgPage and
            // EpgRegionPage.
            Sandbox.SaveChanged("EpgData");

            using (Wizard wizard = new Wizard(japanese: true).Show())
            {
                Assert.DoesNotContain(typeof(EpgPage), PagesOf(wizard));
                Assert.DoesNotContain(typeof(EpgRegionPage), PagesOf(wizard));
            }
            // This wizard is not shown on construction, so ForceSteps can be set before Show
            // builds the page list.
            using (Wizard wizard = new Wizard(japanese: true))
            {
                wizard.Control.ForceSteps = WizardType.EpgData;
                wizard.Show();
                Assert.Contains(typeof(EpgPage), PagesOf(wizard));
            }
        }

        [Fact]
        public void FinishingWithoutAnApplicationNameLogsThePagesNotShown()
        {
            Wizard.SeedCapabilities(tv: true);
            using (Wizard wizard = new Wizard(japanese: false).Show())
            {
                // This loop walks forward until EndPage is current, and the next call finishes the
                // wizard.
                while (wizard.CurrentPage != typeof(EndPage))
                {
                    wizard.Next();
                }
                wizard.Next();

                // A fresh reader checks what finishing wrote: "True" for the photo page that was
                // shown, "False" for the mature and CM pages, which non-Japanese mode never shows.
                SettingDataManager reader = new SettingDataManager();
                Assert.Equal("True", reader.ReadXmlAttrib("PhotoData", "Setting"));
                Assert.Equal("False", reader.ReadXmlAttrib("MatureManager", "Setting"));
                Assert.Equal("False", reader.ReadXmlAttrib("CmData", "Setting"));
            }
        }
    }
}
