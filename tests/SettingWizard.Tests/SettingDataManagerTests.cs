/*
 * Checks the round trip of SettingDataManager: a file written through its write calls is read back
 * by ReadXmlAttrib and CheckUserData, and a missing file reads as Failure and empty strings. Each
 * test starts from an empty sandbox, so no settings file is left over from another test.
 */
using System.IO;
using Xunit;

namespace Sony.PELVOVAN.Utility.Entertainment.SettingWizard.Tests
{
    public class SettingDataManagerTests
    {
        public SettingDataManagerTests()
        {
            Sandbox.Reset();
        }

        /// <summary>
        /// Arguments come in name, value pairs for the EndSetting element, so an odd count would
        /// index past the end of the array.
        /// </summary>
        private static void WriteFile(params string[] endSettingAttributes)
        {
            SettingDataManager manager = new SettingDataManager();
            // The argument is a name that nothing else uses, and the file is still read from
            // Application2Xml.
            Assert.True(manager.InitializeWriteManager("ignored"));
            Assert.True(manager.StartWriteElement("EpgData"));
            // The array form writes several attributes at once, paired by position: Change=True
            // and Setting=False.
            Assert.True(manager.WriteAttribute(new[] { "Change", "Setting" }, new[] { "True", "False" }));
            Assert.True(manager.EndWriteElement());
            manager.StartWriteElement("EndSetting");
            for (int i = 0; i < endSettingAttributes.Length; i += 2)
            {
                manager.WriteAttribute(endSettingAttributes[i], endSettingAttributes[i + 1]);
            }
            manager.EndWriteElement();
            Assert.True(manager.CloseWriteManager());
        }

        [Fact]
        public void WrittenSettingsAreReadBack()
        {
            WriteFile("Setting", "1");

            string xml = File.ReadAllText(Sandbox.Application2Xml);
            // The file is expected to begin with the root element, with no XML declaration ahead
            // of it.
            Assert.StartsWith("<Application.xml>", xml);
            SettingDataManager reader = new SettingDataManager();
            Assert.Equal("True", reader.ReadXmlAttrib("EpgData", "Change"));
            Assert.Equal("False", reader.ReadXmlAttrib("EpgData", "Setting"));
            // An element that was never written reads as an empty string, not null.
            Assert.Equal(string.Empty, reader.ReadXmlAttrib("CmData", "Change"));
            // With Setting=1 as the only attribute on EndSetting, the test expects Cancel,
            // whatever application name is passed.
            Assert.Equal(ReturnValue.Cancel, reader.CheckUserData("any", "Setting"));
        }

        [Fact]
        public void CheckUserDataReadsOnlyALeadingSettingAttribute()
        {
            // Setting=0 comes after another attribute here, and the test expects it not to be
            // found.
            WriteFile("Other", "x", "Setting", "0");
            Assert.Equal(ReturnValue.Failure, new SettingDataManager().CheckUserData(null, "Setting"));
        }

        [Fact]
        public void MissingFileReadsAsFailureAndEmpty()
        {
            SettingDataManager reader = new SettingDataManager();
            Assert.Equal(ReturnValue.Failure, reader.CheckUserData(null, "Setting"));
            Assert.Equal(string.Empty, reader.ReadXmlAttrib("EpgData", "Change"));
        }
    }
}
