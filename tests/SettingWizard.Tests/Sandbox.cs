using System;
using System.IO;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Sony.PELVOVAN.Utility.Entertainment.SettingWizard.Tests
{
    /// <summary>
    /// What the tests touch: HKLM (MONO_REGISTRY_PATH), HKCU and the local data folder (HOME) and
    /// the stand-ins' state, all set by test.runsettings, and the settings files under the common
    /// application data folder, deleted here.
    /// </summary>
    internal static class Sandbox
    {
        public static readonly string UserDataFolder = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
            "Sony Corporation", "PELVOVAN Original Function Setting", "UserData");

        public static string Application2Xml { get { return Path.Combine(UserDataFolder, "Application2.xml"); } }
        public static string ApplicationXml { get { return Path.Combine(UserDataFolder, "Application.xml"); } }

        /// <summary>Empties the registry, the home folder, the stand-ins' state and the settings files.</summary>
        public static void Reset()
        {
            // The registry is emptied through its own calls, which keep Mono's cache of open keys right.
            Registry.LocalMachine.DeleteSubKeyTree("SOFTWARE", false);
            Registry.CurrentUser.DeleteSubKeyTree("SOFTWARE", false);
            foreach (string variable in new[] { "MONO_REGISTRY_PATH", "SETTINGWIZARD_STUBS", "HOME" })
            {
                Assert.StartsWith("/tmp/settingwizard-tests/", Environment.GetEnvironmentVariable(variable));
            }
            DeleteFolder(Environment.GetEnvironmentVariable("SETTINGWIZARD_STUBS"));
            Directory.CreateDirectory(Environment.GetEnvironmentVariable("HOME"));
            foreach (string dir in Directory.GetDirectories(Environment.GetEnvironmentVariable("HOME")))
            {
                if (Path.GetFileName(dir) != ".mono")
                {
                    DeleteFolder(dir);
                }
            }
            DeleteFolder(Path.GetDirectoryName(UserDataFolder));
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData));
        }

        private static void DeleteFolder(string dir)
        {
            if (Directory.Exists(dir))
            {
                Directory.Delete(dir, true);
            }
        }

        /// <summary>Writes a settings file in which one page is marked chosen (Change TRUE).</summary>
        public static void SaveChanged(string element)
        {
            SettingDataManager manager = new SettingDataManager();
            manager.InitializeWriteManager(null);
            manager.StartWriteElement(element);
            manager.WriteAttribute("Change", "TRUE");
            manager.EndWriteElement();
            manager.CloseWriteManager();
        }

        public static void SetLocal(string path, string name, object value)
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(path))
            {
                key.SetValue(name, value);
            }
        }
    }
}
