// Stand-in for the folder watcher COM server (SonyVzFw.FolderWatcherClass), which exists only on
// the machines the wizard was written for. It keeps the registered folders in a text file, one
// line each: state, priority, application and folder, separated by tabs. The file is
// folderwatcher.txt in the folder named by SETTINGWIZARD_STUBS (default ~/.settingwizard-stubs).
using System;
using System.Collections.Generic;
using System.IO;

namespace SonyVzFw
{
    public class FolderWatcherClass
    {
        private const int StateRegistered = 0;
        private const int StateRefreshed = 1;

        private static string StateFile
        {
            get
            {
                string dir = Environment.GetEnvironmentVariable("SETTINGWIZARD_STUBS");
                if (string.IsNullOrEmpty(dir))
                {
                    dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".settingwizard-stubs");
                }
                Directory.CreateDirectory(dir);
                return Path.Combine(dir, "folderwatcher.txt");
            }
        }

        private static List<string[]> Load()
        {
            List<string[]> entries = new List<string[]>();
            if (File.Exists(StateFile))
            {
                foreach (string line in File.ReadAllLines(StateFile))
                {
                    string[] fields = line.Split('\t');
                    if (fields.Length == 4)
                    {
                        entries.Add(fields);
                    }
                }
            }
            return entries;
        }

        private static void Save(List<string[]> entries)
        {
            List<string> lines = new List<string>();
            foreach (string[] fields in entries)
            {
                lines.Add(string.Join("\t", fields));
            }
            File.WriteAllLines(StateFile, lines);
        }

        private static int Find(List<string[]> entries, string folder)
        {
            return entries.FindIndex(e => string.Equals(e[3], folder, StringComparison.OrdinalIgnoreCase));
        }

        public void GetStatusCount(out int count)
        {
            count = Load().Count;
        }

        public void GetStatus(int index, out string path, out string app, out int priority, out int state)
        {
            string[] entry = Load()[index];
            state = int.Parse(entry[0]);
            priority = int.Parse(entry[1]);
            app = entry[2];
            path = entry[3];
        }

        /// <summary>Returns 0 when the folder is newly registered and 1 when it already was.</summary>
        public int RegisterFolder(string app, string folder, int priority)
        {
            List<string[]> entries = Load();
            if (Find(entries, folder) >= 0)
            {
                return 1;
            }
            entries.Add(new string[] { StateRegistered.ToString(), priority.ToString(), app, folder });
            Save(entries);
            return 0;
        }

        public void RefreshFolder(string app, string folder, int priority)
        {
            List<string[]> entries = Load();
            int index = Find(entries, folder);
            if (index < 0)
            {
                throw new ArgumentException("folder is not registered: " + folder);
            }
            entries[index] = new string[] { StateRefreshed.ToString(), priority.ToString(), app, folder };
            Save(entries);
        }
    }
}
