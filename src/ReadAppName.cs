/*
 * Reads application names and paths from local machine registry keys and registers media folders
 * with a folder-watcher object. GetAppName turns each value of a key into a display name,
 * resolving '@' references through the native GetString export and dropping case-insensitive
 * duplicates. CompareAppName merges two such arrays, and MakeAppNameInOrder sorts a list by first
 * letter. RegeditFolder owns the shared state in m_ComPtrFW and m_bVEPEnable: it creates the
 * watcher on first use, asks GetFWLists for the folders already watched, drops selected folders
 * lying under them, and then registers and refreshes the rest with retries. Most methods swallow
 * exceptions and report failure as null, empty text or an unchanged argument.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Microsoft.Win32;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Sony.PELVOVAN.Utility.Entertainment.SettingWizard
{
    public static class ReadAppName
    {
        /// <summary>
        /// Priority levels passed as ints to the watcher; this class only ever sends the low level,
        /// whose value is 1.
        /// </summary>
        private enum _vzfw_priority
        {
            vzfwPriorityLowest = 0,
            vzfwPriorityLow,
            vzfwPriorityNormal,
            vzfwPriorityHigh,
            vzfwPriorityHighest
        };

        /// 
        /// Combine the App name of EXE path App name and set to SONY Media Engine
        /// 
        /// first  name of list
        /// second name of list
        /// name
        public static string[] CompareAppName(string[] NamesA, string[] NamesB)
        {
            // Keeps all of NamesA in order, duplicates within it included, then appends each
            // NamesB entry that no NamesA entry equals by culture-sensitive CompareTo. Example: A
            // = {x, y} and B = {y, z} give {x, y, z}, while B = {z, z} would add z twice.
            try
            {
                if (NamesA != null && NamesB != null)
                {
                    // Two empty arrays give null rather than an empty array, and when only one is
                    // empty the other array itself is returned, not a copy.
                    if (NamesA.Length == 0 && NamesB.Length == 0)
                        return null;
                    else if (NamesA.Length == 0)
                        return NamesB;
                    else if (NamesB.Length == 0)
                        return NamesA;

                    string[] temAppName = new string[NamesA.Length + NamesB.Length];
                    int tmpCount = 0;
                    bool bFind = false;
                    for (int i = 0; i < NamesA.Length; i++)
                    {
                        temAppName[i] = NamesA[i];
                        tmpCount++;
                    }
                    for (int j = 0; j < NamesB.Length; j++)
                    {
                        bFind = false;
                        for (int k = 0; k < NamesA.Length; k++)
                        {
                            // Null entries in A are skipped here, while a null entry in B never
                            // compares equal and so is always appended.
                            if (NamesA[k] != null)
                            {
                                if (NamesA[k].CompareTo(NamesB[j]) == 0)
                                {
                                    bFind = true;
                                    break;
                                }
                            }
                        }
                        if (bFind == false)
                        {
                            temAppName[tmpCount] = NamesB[j];
                            tmpCount++;
                        }
                    }
                    string[] testAppName = new string[tmpCount];
                    for (int j = 0; j < tmpCount; j++)
                    {
                        testAppName[j] = temAppName[j];
                    }
                    return testAppName;
                }
                else
                {
                    // With either side null the other array is returned unchanged, which is null
                    // when both are null.
                    if (NamesA == null)
                        return NamesB;
                    else
                        return NamesA;
                }
            }
            catch
            {
                return null;
            }
        }

        /// 
        /// Order by app name
        /// 
        /// App name
        /// Order by app name
        public static List<string> MakeAppNameInOrder(List<string> temList)
        {
            // Bubble sort in place that compares only the lowercased first character, so names
            // sharing a first letter keep their relative order, and the same list instance is
            // returned. Example: {b2, a, b1} becomes {a, b2, b1} once the first pass swaps a
            // forward.
            if (temList != null)
            {
                string tmp = string.Empty;
                for (int j = 0; j < temList.Count; j++)
                {
                    // A null or empty entry throws inside a pass; the catch drops the rest of that
                    // pass only, and the outer loop goes on with the next j.
                    try
                    {
                        for (int i = temList.Count - 2; i >= j; i--)
                        {
                            char f1, f2;
                            string s1 = temList[i + 1].ToLower();
                            string s2 = temList[i].ToLower();
                            f1 = s1[0];
                            f2 = s2[0];

                            if (f1 < f2)
                            {
                                tmp = temList[i + 1];
                                temList[i + 1] = temList[i];
                                temList[i] = tmp;
                            }
                        }
                    }
                    catch
                    {
                    }
                }
            }
            return temList;
        }

        /// 
        /// read registry App name of PELVOVAN Media Setting Power2Go Picture 
        /// 
        /// registry path
        /// App name
        public static string[] GetAppName(string Path)
        {
            // Returns the distinct display names of every value under the key at Path, or null
            // when the key is missing or an error escapes the per-value handling.
            RegistryKey key = null;

            string[] appName;
            string[] appReName;
            string pathName;
            bool bsame = false;
            int iAarry = 0;
            try
            {
                // A missing key gives null here, so the next line throws and the outer catch leads
                // to the null return.
                key = Registry.LocalMachine.OpenSubKey(Path, false);
                appName = key.GetValueNames();
                appReName = new string[appName.Length];
                for (int i = 0; i < appName.Length; i++)
                {
                    pathName = key.GetValue(appName[i]).ToString();
                    // Data containing '@' is taken as an indirect string: the resource id is the
                    // text after the last '-', and the file path lies between the first and last
                    // double quotes, so for @"C:\a.dll",-101 the id is 101 and the path is
                    // C:\a.dll.
                    if (pathName.Contains("@"))
                    {
                        try
                        {
                            //Take out  name and label
                            int length = pathName.LastIndexOf("-") + 1;
                            string Name = pathName.Substring(length, pathName.Length - length);
                            int nameID = int.Parse(Name);
                            length = pathName.IndexOf("\"") + 1;

                            string ResName = pathName.Substring(length, pathName.LastIndexOf("\"") - length);
                            FileInfo info = new FileInfo(ResName);
                            // A missing file, a non-numeric id or malformed quotes skip only this
                            // value through continue, leaving the other values to be read.
                            if (info.Exists)
                            {
                                StringBuilder sb = new StringBuilder(256);

                                // When the native lookup returns false, pathName keeps the raw '@'
                                // text, and that text is stored as the name.
                                if (GetString(ResName, nameID, sb))
                                {
                                    pathName = sb.ToString();
                                }
                                if (string.IsNullOrEmpty(pathName))
                                {
                                    continue;
                                }
                            }
                            else
                            {
                                continue;
                            }
                        }
                        catch
                        {
                            continue;
                        }

                    }
                    // The first value is kept without a duplicate check; each later value is
                    // compared with every name kept so far.
                    if (i == 0)
                    {
                        appReName[iAarry] = pathName;
                        iAarry++;
                    }
                    else
                    {
                        //Judge and eliminate the same name
                        for (int j = 0; j < iAarry; j++)
                        {
                            bsame = false;

                            // Comparison is on upper-cased text, so 'Viewer' and 'VIEWER' count as
                            // one name, and the first spelling read is the one kept.
                            if (appReName[j].ToUpper().CompareTo(pathName.ToUpper()) == 0)
                            {
                                bsame = true;
                                break;
                            }
                        }
                        if (bsame == false)
                        {
                            appReName[iAarry] = pathName;
                            iAarry++;
                        }
                    }
                }

                // Copies only the filled slots, so skipped and duplicate values leave no null gaps
                // in the result.
                string[] _AppName = new string[iAarry];
                for (int i = 0; i < iAarry; i++)
                {
                    _AppName[i] = appReName[i];

                }
                if (key != null)
                {
                    key.Close();
                }
                return _AppName;
            }
            catch (Exception ex)
            {
                Console.Write(ex.ToString());
            }

            if (key != null)
            {
                key.Close();
            }
            // Both branches return null, so an error after the key opens discards any names
            // gathered so far.
            if (iAarry == 0)
            {
                return null;
            }
            else
            {
                return null;
            }
        }

        /// 
        /// read registry to VC|FW storage path
        /// 
        /// path
        /// name
        /// if has value  != null
        public static void GetVCFSPath(string Path, string KeyName, ref string AppPath)
        {
            RegistryKey key = null;

            // The key is opened outside the try, so an error from OpenSubKey reaches the caller;
            // inside, a missing value makes ToString throw, which is swallowed and leaves AppPath
            // as the caller passed it.
            key = Registry.LocalMachine.OpenSubKey(Path, false);
            try
            {
                if (key != null)
                {
                    AppPath = key.GetValue(KeyName).ToString();
                }

            }
            catch
            {
            }
            if (key != null)
            {
                key.Close();
            }
        }

        /// 
        /// obtain installed content aggregation application names
        /// 
        /// 
        public static string[] GetSengokuName()
        {
            RegistryKey key = null;
            RegistryKey key1 = null;
            RegistryKey key2 = null;
            // Returns null when the service key is missing; otherwise returns a two-slot array
            // whose slot 0 or slot 1 stays null when its own key is missing, so callers can tell
            // by position which name applies.
            string[] szSenkouName = null;
            string sPath = "SOFTWARE\\Sony Corporation\\PELVOVAN MC Contents Aggregation Service";
            string sPath1 = "SOFTWARE\\Sony Corporation\\Emotional Player";
            string sPath2 = "SOFTWARE\\Sony Corporation\\PELVOVAN Media\\App";
            key = Registry.LocalMachine.OpenSubKey(sPath, false);
            // The player and media keys are read, and closed, only when the service key exists.
            key1 = key == null ? null : Registry.LocalMachine.OpenSubKey(sPath1, false);
            key2 = key == null ? null : Registry.LocalMachine.OpenSubKey(sPath2, false);

            try
            {
                if (key != null)
                {
                    szSenkouName = new string[2];
                    try
                    {
                        if (key1 != null)
                        {
                            szSenkouName[0] = "Emotional Player";
                        }
                    }
                    catch
                    {
                    }
                    if (key1 != null)
                    {
                        key1.Close();
                    }
                    try
                    {
                        //Server version
                        if (key2 != null)
                        {
                            szSenkouName[1] = "PELVOVAN Media コンテンツコレクション (サーバー機能)";
                        }
                    }
                    catch
                    {
                    }

                    if (key2 != null)
                    {
                        key2.Close();
                    }

                }
            }
            catch
            {
            }

            if (key != null)
            {
                key.Close();
            }

            return szSenkouName;
        }

        /// 
        ///  Get Sonic Stage presence of path
        /// 
        /// 
        public static string GetSonicStageFoler()
        {
            RegistryKey key = null;
            string sPath = "SOFTWARE\\Sony Corporation\\OpenMG Jukebox\\Database";
            string sName = "PackageRootDir";
            string szSonicStage;
            szSonicStage = string.Empty;
            // Opened outside the try as in GetVCFSPath, so an OpenSubKey error reaches the caller;
            // a missing key or value leaves the empty string as the result.
            key = Registry.LocalMachine.OpenSubKey(sPath, false);
            try
            {
                if (key != null)
                {

                    szSonicStage = key.GetValue(sName).ToString();
                }
            }
            catch
            {
            }
            if (key != null)
            {
                key.Close();
            }
            return szSonicStage;

        }

        #region DllImport
        /// <summary>
        /// GetAppName treats a true return as resourceData holding the looked-up text and passes a
        /// StringBuilder of capacity 256; strings are marshalled as Unicode.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("ResourceReader.dll", EntryPoint = "GetString", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static extern private bool GetString(string resourcePath, int resourceId, StringBuilder resourceData);
        #endregion
        #region FW App Name

        /// <summary>
        /// Shared watcher object, created once by RegeditFolder and reused by every later call and
        /// by GetFWLists.
        /// </summary>
        private static SonyVzFw.FolderWatcherClass m_ComPtrFW = null;

        /// <summary>
        /// Set to true only when the watcher was created; while creation keeps failing, m_ComPtrFW
        /// stays null, so each RegeditFolder call tries to create it again.
        /// </summary>
        private static bool m_bVEPEnable;

        /// 
        /// obtain FW register App name
        /// 
        /// 
        public static List<string> GetFWLists()
        {
            int i = 0;
            int j = 0;
            int k = 0;
            string path = string.Empty;
            string app = string.Empty;
            List<string> FWList = new List<string>();
            try
            {
                // With no watcher object yet this throws, the outer catch swallows it, and an
                // empty list is returned.
                m_ComPtrFW.GetStatusCount(out i);

                for (int i2 = 0; i2 < i; i2++)
                {
                    m_ComPtrFW.GetStatus(i2, out path, out app, out j, out k);
                    try
                    {
                        // Upper-cases the text before the first colon, so c:\Music becomes
                        // C:\Music and the rest keeps its case; a null path throws and only that
                        // entry is skipped.
                        int pos = path.IndexOf(':');
                        if (pos >= 0)
                            path = path.Substring(0, pos).ToUpper() + path.Substring(pos);

                        FWList.Add(path);

                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
            }
            return FWList;
        }

        /// 
        /// Compare directories can reduce repeated contains
        /// 
        /// contain directory
        /// a sub set of a full set
        /// ture
        public static bool IsString1ContainsString2(string string1, string string2)
        {
            bool ret = false;

            // Case-insensitive substring test, not a prefix test: D:\A\B\ contains D:\A\ and gives
            // true. A null argument throws to the caller.
            if (string1.ToUpper().Contains(string2.ToUpper()))
            {
                //string1 includes string2
                ret = true;
            }
            return ret;
        }

        /// 
        /// FW setting service
        /// 
        /// selected folders.
        /// When succeeded or skipped:
        /// true
        /// Other cases
        /// false
        public static bool RegeditFolder(List<string> lselectFolder)
        {
            bool bResult = true;
            // Allows up to four passes: the count is decremented after each pass, and the loop
            // repeats while it is still 0 or more and the pass failed.
            int bRetryCount = 3;
            if (m_ComPtrFW == null)
            {
                try
                {
                    m_ComPtrFW = new SonyVzFw.FolderWatcherClass();
                    m_bVEPEnable = true;
                }
                catch
                {
                    bResult = false;
                }
            }
            if (m_bVEPEnable)
            {
                List<string> FWLists = GetFWLists();
                if (FWLists.Count > 0)
                {
                    for (int i = 0; i < lselectFolder.Count; i++)
                    {
                        // Both sides get a trailing backslash so that C:\Photo\ is not taken as
                        // lying under C:\Pho\. A blank entry makes the index -1 here, and the
                        // exception leaves the method.
                        string strSelectFolder = lselectFolder[i].Trim();
                        if ('\\' != strSelectFolder[strSelectFolder.Length - 1])
                        {
                            strSelectFolder += "\\";
                        }
                        foreach (string strFWFolder in FWLists)
                        {
                            string strCurFolder = strFWFolder.Trim();
                            if ('\\' != strCurFolder[strCurFolder.Length - 1])
                            {
                                strCurFolder += "\\";
                            }

                            if (IsString1ContainsString2(strSelectFolder, strCurFolder))
                            {
                                // The caller's list is changed in place; i-- keeps the next entry
                                // from being skipped after the removal.
                                lselectFolder.RemoveAt(i);
                                i--;
                                break;
                            }
                        }
                    }
                }
            }
            else
            {
                // Without the watcher object nothing is registered and failure is reported at
                // once.
                bResult = false;
                return bResult;
            }

            do
            {
                // Each pass is judged on its own, so a retry that succeeds reports success.
                bResult = true;
                if (m_bVEPEnable == true)
                {
                    string strName = @"PELVOVAN Original Function Setting";
                    if (lselectFolder.Count > 0)
                    {
                        List<String> FWLoc = new List<string> { };
                        for (int i = 0; i < lselectFolder.Count; i++)
                        {
                            int nRet = -1;

                            try
                            {
                                if (!string.IsNullOrEmpty(lselectFolder[i]))
                                {
                                    // Result handling: 0 counts as newly registered, 1 is accepted
                                    // with no refresh, and any other value fails the pass,
                                    // including the -1 left when the call throws or the entry is
                                    // empty.
                                    nRet = m_ComPtrFW.RegisterFolder(strName, lselectFolder[i], (int)_vzfw_priority.vzfwPriorityLow);
                                }
                            }
                            catch (Exception exy)
                            {
                                Console.WriteLine(exy.Message);
                            }
                            if (nRet == 0)
                            {
                                FWLoc.Add(lselectFolder[i]);
                                // Registered folders leave lselectFolder, so a retry pass
                                // re-attempts only the others, folders that returned 1 included.
                                lselectFolder.RemoveAt(i);
                                i--;
                            }
                            if (nRet != 0 && nRet != 1)
                            {
                                bResult = false;
                            }
                        }

                        //Is registered
                        for (int i = 0; i < FWLoc.Count; i++)
                        {
                            try
                            {
                                if (!string.IsNullOrEmpty(FWLoc[i]))
                                {
                                    // Each refreshed folder is removed from FWLoc; a refresh error
                                    // is only logged and does not fail the pass.
                                    m_ComPtrFW.RefreshFolder(strName, FWLoc[i], (int)_vzfw_priority.vzfwPriorityLow);
                                    FWLoc.RemoveAt(i);
                                    i--;
                                }
                            }
                            catch (Exception ext)
                            {
                                Console.WriteLine(ext.Message);
                            }
                        }
                    }

                }
                bRetryCount--;

            }
            while (bRetryCount >= 0 && !bResult);

            return bResult;

        }
        #endregion
    }
}
