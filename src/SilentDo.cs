/*
 * Runs the setting wizard's save steps without showing pages. It reads capability flags from the
 * registry to pick which pages to save with SaveSetting, registers the given photo and music
 * folders through ReadAppName.RegeditFolder, and writes proxy and EPG area entries read from a
 * native wrapper. All output goes through BasicPage's shared write manager, which
 * InitializeWriteManager opens before the StartSetting element and CloseWriteManager closes after
 * the EpgRegion element; only then is the generated XML copied to its save path. The TV page
 * choices are made only under a ja-JP UI culture, while the image and music checks run under every
 * culture.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Microsoft.Win32;
using System.Threading;
using System.IO;

namespace Sony.PELVOVAN.Utility.Entertainment.SettingWizard
{
    /// <summary>
    /// silent install
    /// </summary>
    public class SilentDo
    {
        /// <summary>
        /// Capability keys under the local machine hive: the base key, its Import child holding
        /// media-type flags, the Analyze key holding the digital stream options, and the list of
        /// digital TV applications.
        /// </summary>
        public static string REGISTRY_PATH = @"SOFTWARE\Sony Corporation\VCM Manager Setting\Capability";

        public static string REGISTRY_TVPATH = @"SOFTWARE\Sony Corporation\VCM Manager Setting\Capability\Import";
        public static string AnalyzePath = @"SOFTWARE\Sony Corporation\VCM Manager Setting\Capability\Analyze";
        public static string RecordedTVDigitalPath = @"SOFTWARE\Sony Corporation\VCM Manager Setting\Capability\Import\Application\RecordedTVDigital";

        #region DLLImport
        /// <summary>
        /// Proxy type, address and port come from the native wrapper; DoSilent reads -1 from the
        /// type or port call as 0.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("VcmWrapper.dll", EntryPoint = "GetINSMgrProxyType", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static extern private int GetINSMgrProxyType();
        [System.Runtime.InteropServices.DllImport("VcmWrapper.dll", EntryPoint = "GetINSMgrProxyAddress", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static extern private bool GetINSMgrProxyAddress(char[] area);
        [System.Runtime.InteropServices.DllImport("VcmWrapper.dll", EntryPoint = "GetINSMgrProxyPort", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static extern private int GetINSMgrProxyPort();
        #endregion
        /// 
        /// reading registry
        /// 
        /// path
        /// name
        /// return 
        public static string ReadFromRegistryLocal(string path, string name)
        {
            // Returns the value as text, or an empty string when the key or value is missing,
            // since that error is logged and swallowed. DoSilent uses this version only for the
            // digital TV application entries; its flag tests call BasicPage's instance method of
            // the same name.
            RegistryKey key = null;
            string getValue = string.Empty;
            try
            {
                key = Registry.LocalMachine.OpenSubKey(path, false);
                getValue = key.GetValue(name).ToString();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
            if (key != null)
            {
                key.Close();
            }
            return getValue;
        }

        /// 
        /// silent install
        /// 
        /// music floder
        /// photo floder
        public static void DoSilent( List<string> lsMusicFolder ,  List<string> lsPhotoFolder )
        {
            bool bOSJPN = false;
            bool bSuccessflag = false;
            // Static BasicPage flags shared with the page objects created below, set before the
            // write manager is opened.
            BasicPage.m_bTMP = true;
            BasicPage.m_bRuntime = false;
            BasicPage.m_bPhotoPageShow = true;
            BasicPage.m_bMusicPageShow = true;
            SengokuControl control = new SengokuControl();
            // Opens the shared writer; it stays open through the page saves and the EndSetting,
            // NetManager and EpgRegion elements until CloseWriteManager near the end.
            BasicPage.InitializeWriteManager("");

            SettingDataManager m_wManager = BasicPage.DataManager;
            EpgRegionPage page1 = new EpgRegionPage();
            // A plain BasicPage kept only for its instance ReadFromRegistryLocal in the flag tests
            // below.
            BasicPage page = new BasicPage();
            m_wManager.StartWriteElement("StartSetting");
            m_wManager.EndWriteElement();

            string s = System.Threading.Thread.CurrentThread.CurrentUICulture.ToString();
            // Only an exact ja-JP match turns on the TV branch; a bare ja culture or any other
            // culture skips to the image and music checks.
            if (s.CompareTo("ja-JP") == 0)
            {
                bOSJPN = true;
            }
            if (bOSJPN)
            {
                bool m_bAnalyze1 = false;
                bool m_bAnalyze2 = false;
                bool m_bTVDStream = false;
                bool m_bRestreamGPD = false;
                bool m_bRestreamCyberLinkTVEnhance = false;
                // Each flag counts as set when its value converts to 1 or more. A digital stream
                // option counts only when its application entry is also present, read with this
                // class's reader, which gives empty text when the entry is absent.
                if (Convert.ToInt32(page.ReadFromRegistryLocal(AnalyzePath, "AlzMgrTVDStreamTVE")) >= 1)
                {
                    if (string.Empty != ReadFromRegistryLocal(RecordedTVDigitalPath, "CyberLink TVEnhance"))
                    {
                        m_bRestreamCyberLinkTVEnhance = true;
                    }
                }
                if (Convert.ToInt32(page.ReadFromRegistryLocal(AnalyzePath, "AlzMgrTVDStreamGPD")) >= 1)
                {
                    if (string.Empty != ReadFromRegistryLocal(RecordedTVDigitalPath, "Giga Pocket Digital"))
                    {
                        m_bRestreamGPD = true;
                    }
                }
                // CM analysis is on with the CM flag plus analog recording, or plus digital
                // recording and a stream option, or with NSMgrCM alone. Example: AlzMgrCM 1,
                // RecordedTVAnalog 0, RecordedTVDigital 1 and no stream option gives false, while
                // NSMgrCM 1 gives true whatever else is set.
                if (((Convert.ToInt32(page.ReadFromRegistryLocal(REGISTRY_PATH, "AlzMgrCM")) >= 1)
                    && ((Convert.ToInt32(page.ReadFromRegistryLocal(REGISTRY_TVPATH, "RecordedTVAnalog")) >= 1)
                        || ((Convert.ToInt32(page.ReadFromRegistryLocal(REGISTRY_TVPATH, "RecordedTVDigital")) >= 1) && (m_bRestreamCyberLinkTVEnhance || m_bRestreamGPD))))
                || (Convert.ToInt32(page.ReadFromRegistryLocal(REGISTRY_PATH, "NSMgrCM")) >= 1))
                {
                    m_bAnalyze2 = true;
                }
                // EPG analysis is on with either EPG flag together with analog or digital
                // recording, or with NSMgrEPG alone.
                if (((Convert.ToInt32(page.ReadFromRegistryLocal(REGISTRY_PATH, "AlzMgrEPG")) >= 1)
                              || (Convert.ToInt32(page.ReadFromRegistryLocal(REGISTRY_PATH, "AlzMgrEPGDetail")) >= 1))
                            && ((Convert.ToInt32(page.ReadFromRegistryLocal(REGISTRY_TVPATH, "RecordedTVAnalog")) >= 1)
                                || (Convert.ToInt32(page.ReadFromRegistryLocal(REGISTRY_TVPATH, "RecordedTVDigital")) >= 1))
                || (Convert.ToInt32(page.ReadFromRegistryLocal(REGISTRY_PATH, "NSMgrEPG")) >= 1))
                {
                    m_bAnalyze1 = true;
                }
                // The stream flag is set by any analysis flag with analog recording, or, with
                // digital recording, by a set in which the CM, scene-CM, filmroll and thumbnail
                // options also need a stream option; the digital side reads the TVD filmroll and
                // thumbnail flags.
                if ((((Convert.ToInt32(page.ReadFromRegistryLocal(REGISTRY_PATH, "AlzMgrCM")) >= 1)
                         || (Convert.ToInt32(page.ReadFromRegistryLocal(REGISTRY_PATH, "AlzMgrEPG")) >= 1)
                         || (Convert.ToInt32(page.ReadFromRegistryLocal(REGISTRY_PATH, "AlzMgrSceneTV")) >= 1)
                         || (Convert.ToInt32(page.ReadFromRegistryLocal(REGISTRY_PATH, "AlzMgrSceneTVCM")) >= 1)
                         || (Convert.ToInt32(page.ReadFromRegistryLocal(REGISTRY_PATH, "AlzMgrMarkTV")) >= 1)
                         || (Convert.ToInt32(page.ReadFromRegistryLocal(REGISTRY_PATH, "AlzMgrFilmrollTV")) >= 1)
                         || (Convert.ToInt32(page.ReadFromRegistryLocal(REGISTRY_PATH, "AlzMgrThumbnailTV")) >= 1)
                         || (Convert.ToInt32(page.ReadFromRegistryLocal(REGISTRY_PATH, "AlzMgrEPGDetail")) >= 1))
                         && (Convert.ToInt32(page.ReadFromRegistryLocal(REGISTRY_TVPATH, "RecordedTVAnalog")) >= 1))
                         || (((Convert.ToInt32(page.ReadFromRegistryLocal(REGISTRY_PATH, "AlzMgrCM")) >= 1) && (m_bRestreamCyberLinkTVEnhance || m_bRestreamGPD))
                         || (Convert.ToInt32(page.ReadFromRegistryLocal(REGISTRY_PATH, "AlzMgrEPG")) >= 1)
                         || (Convert.ToInt32(page.ReadFromRegistryLocal(REGISTRY_PATH, "AlzMgrSceneTV")) >= 1)
                         || ((Convert.ToInt32(page.ReadFromRegistryLocal(REGISTRY_PATH, "AlzMgrSceneTVCM")) >= 1) && (m_bRestreamCyberLinkTVEnhance || m_bRestreamGPD))
                         || (Convert.ToInt32(page.ReadFromRegistryLocal(REGISTRY_PATH, "AlzMgrMarkTV")) >= 1)
                         || ((Convert.ToInt32(page.ReadFromRegistryLocal(REGISTRY_PATH, "AlzMgrFilmrollTVD")) >= 1) && (m_bRestreamCyberLinkTVEnhance || m_bRestreamGPD))
                         || ((Convert.ToInt32(page.ReadFromRegistryLocal(REGISTRY_PATH, "AlzMgrThumbnailTVD")) >= 1) && (m_bRestreamCyberLinkTVEnhance || m_bRestreamGPD))
                         || (Convert.ToInt32(page.ReadFromRegistryLocal(REGISTRY_PATH, "AlzMgrEPGDetail")) >= 1))
                         && (Convert.ToInt32(page.ReadFromRegistryLocal(REGISTRY_TVPATH, "RecordedTVDigital")) >= 1))
                {
                    m_bTVDStream = true;
                }
                // The branches split on the two analysis flags: this one needs the stream flag and
                // neither analysis flag, while each later condition reduces to its analysis pair
                // alone, since it holds with the stream flag true or false. With all three flags
                // false, no TV page is saved.
                if (m_bTVDStream && (!m_bAnalyze1) && (!m_bAnalyze2))
                {
                    //tv
                    MatureManager page3 = new MatureManager();
                    page3.SelectUse = true;
                    // The save result gates only the log entry; a failed save does not stop the
                    // saves after it, and bSuccessflag is overwritten by each one.
                    bSuccessflag = page3.SaveSetting(false);
                    if (bSuccessflag)
                    {
                        page3.OutputLogInfo(true);
                    }
                }
                else if (((m_bTVDStream && (m_bAnalyze1 != false) && (!m_bAnalyze2)))
                || ((!m_bTVDStream) && (m_bAnalyze1 != false) && (!m_bAnalyze2)))
                {
                    MatureManager page4 = new MatureManager();
                    page4.SelectUse = true;
                    bSuccessflag = page4.SaveSetting(false);
                    if (bSuccessflag)
                    {
                        page4.OutputLogInfo(true);
                    }
                    // In every TV branch the MatureManager page is saved with SelectUse true,
                    // while the EPG and CM pages are saved with SelectUse false when their
                    // analysis flag is on.
                    EpgPage page5 = new EpgPage();
                    page5.SelectUse = false;
                    bSuccessflag = page5.SaveSetting(false);
                    if (bSuccessflag)
                    {
                        page5.OutputLogInfo(true);
                    }
                }
                else if ((((m_bTVDStream && ((m_bAnalyze2 != false) && (!m_bAnalyze1)))))
                || ((!m_bTVDStream) && ((m_bAnalyze2 != false) && (!m_bAnalyze1))))
                {
                    MatureManager page6 = new MatureManager();
                    page6.SelectUse = true;
                    bSuccessflag = page6.SaveSetting(false);
                    if (bSuccessflag)
                    {
                        page6.OutputLogInfo(true);
                    }
                    CmPage page7 = new CmPage();
                    page7.SelectUse = false;
                    bSuccessflag = page7.SaveSetting(false);
                    if (bSuccessflag)
                    {
                        page7.OutputLogInfo(true);
                    }
                }
                else if ((((m_bTVDStream && ((m_bAnalyze2 != false) && ((m_bAnalyze1 != false))))))
                || ((!m_bTVDStream) && ((m_bAnalyze2 != false) && ((m_bAnalyze1 != false)))))
                {
                    MatureManager page8 = new MatureManager();
                    page8.SelectUse = true;
                    bSuccessflag = page8.SaveSetting(false);
                    if (bSuccessflag)
                    {
                        page8.OutputLogInfo(true);
                    }
                    EpgPage page9 = new EpgPage();
                    page9.SelectUse = false;
                    bSuccessflag = page9.SaveSetting(false);
                    if (bSuccessflag)
                    {
                        page9.OutputLogInfo(true);
                    }

                    CmPage page10 = new CmPage();
                    page10.SelectUse = false;
                    bSuccessflag = page10.SaveSetting(false);
                    if (bSuccessflag)
                    {
                        page10.OutputLogInfo(true);
                    }
                }

            }

			//Image Edition
            if ((Convert.ToInt32(page.ReadFromRegistryLocal(REGISTRY_TVPATH, "StillImage")) >= 1) &&
                ((Convert.ToInt32(page.ReadFromRegistryLocal(REGISTRY_PATH, "AlzMgrImage")) >= 1)
                || (Convert.ToInt32(page.ReadFromRegistryLocal(REGISTRY_PATH, "AlzMgrThumbnailImage")) >= 1))
                || ((Convert.ToInt32(page.ReadFromRegistryLocal(REGISTRY_TVPATH, "PersonalVideo")) >= 1) &&
                ((Convert.ToInt32(page.ReadFromRegistryLocal(REGISTRY_PATH, "AlzMgrScenePV")) >= 1)
                || (Convert.ToInt32(page.ReadFromRegistryLocal(REGISTRY_PATH, "AlzMgrMarkPV")) >= 1)
                || (Convert.ToInt32(page.ReadFromRegistryLocal(REGISTRY_PATH, "AlzMgrFilmrollPV")) >= 1)
                || (Convert.ToInt32(page.ReadFromRegistryLocal(REGISTRY_PATH, "AlzMgrThumbnailPV")) >= 1))))
            {
                // Reached when still images have an image analysis flag or personal video has a PV
                // analysis flag.
                PhotoPage page2 = new PhotoPage();
                page2.SelectUse = true;
                bSuccessflag = page2.SaveSetting(false);
                if (bSuccessflag)
                {
                    page2.OutputLogInfo(true);
                }
                // Folders are registered whatever the page save returned; RegeditFolder may remove
                // entries from the list, and any exception from it, such as one for a blank entry,
                // is swallowed.
                if (lsPhotoFolder.Count != 0)
                {
                    //Image Edition Register
                    try
                    {
                        ReadAppName.RegeditFolder(lsPhotoFolder);
                    }
                    catch
                    {
                    }
                }
            }
			// Music Edition
            if (Convert.ToInt32(page.ReadFromRegistryLocal(REGISTRY_TVPATH, "Music")) >= 1
                || Convert.ToInt32(page.ReadFromRegistryLocal(REGISTRY_TVPATH, "MusicDRM")) >= 1)
            {
                // Music settings need a Music or MusicDRM import flag plus one of the four music
                // analysis flags.
                if ((Convert.ToInt32(page.ReadFromRegistryLocal(REGISTRY_PATH, "AlzMgrMusic")) >= 1)
                    || (Convert.ToInt32(page.ReadFromRegistryLocal(REGISTRY_PATH, "AlzMgrMarkMusic")) >= 1)
                    || (Convert.ToInt32(page.ReadFromRegistryLocal(REGISTRY_PATH, "AlzMgrMusicMMLib")) >= 1)
                    || (Convert.ToInt32(page.ReadFromRegistryLocal(REGISTRY_PATH, "AlzMgrMusicAutoChannel")) >= 1))
                {
                    MusicPage page11 = new MusicPage();
                    page11.SelectUse = true;
                    bSuccessflag = page11.SaveSetting(false);
                    if (bSuccessflag)
                    {
                        page11.OutputLogInfo(true);
                    }
                    if (lsMusicFolder.Count != 0)
                    {
                        //Mucics Edition Register
                        try
                        {
                            // The watcher object from the photo call, if it was created, is reused
                            // here; if its creation failed, this call tries again.
                            ReadAppName.RegeditFolder(lsMusicFolder);
                        }
                        catch
                        {
                        }
                    }
                }
            }
            // Written after every page save and before the NetManager and EpgRegion elements.
            m_wManager.StartWriteElement("EndSetting");
            m_wManager.WriteAttribute("Setting", "1"); //Write file mark
            m_wManager.EndWriteElement();
            int iProxyType = 0;
            string strProxyHost = string.Empty;
            int iProxyPort = 0;
            try
            {
                /// proxy type
                iProxyType = GetINSMgrProxyType();
                if (-1 == iProxyType)
                {
                    iProxyType = 0;
                }

                // The address arrives NUL-terminated in a 260-char buffer; the loop finds the
                // first NUL and the string stops there, or takes all 260 chars when none is found.
                char[] testArea1 = new char[260];
                GetINSMgrProxyAddress(testArea1);
                int n1 = 0;
                for (; n1 < 260; n1++)
                {
                    if (0 == testArea1[n1])
                    {
                        break;
                    }
                }
                string w1 = new string(testArea1, 0, n1);
                strProxyHost = w1; /// proxy address

                iProxyPort = GetINSMgrProxyPort(); /// proxy port
                if (-1 == iProxyPort)
                {
                    iProxyPort = 0;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            // Only types 0, 1 and 2 write a NetManager element; any other value writes none, and
            // only type 2 adds the address and port.
            switch (iProxyType)
            {
                case 0: /// no proxy
                    m_wManager.StartWriteElement("NetManager");
                    m_wManager.WriteAttribute(new string[] { "Change", "Setting" }, new string[] { true.ToString(), "0" });
                    m_wManager.EndWriteElement();
                    break;
                case 1: /// use Internet Explorer's proxy setting
                    m_wManager.StartWriteElement("NetManager");
                    m_wManager.WriteAttribute(new string[] { "Change", "Setting" }, new string[] { true.ToString(), "1" });
                    m_wManager.EndWriteElement();
                    break;
                case 2: /// use user setting proxy
                    m_wManager.StartWriteElement("NetManager");
                    m_wManager.WriteAttribute(new string[] { "Change", "Setting" }, new string[] { true.ToString(), "2" });
                    m_wManager.WriteElementString(new string[] { "Address", "Port" }, new string[] { strProxyHost, iProxyPort.ToString() });
                    m_wManager.EndWriteElement();
                    break;
            }
			#region get epgarea
            string szArea = string.Empty;
            StringBuilder strAreaCode = new StringBuilder(260);
            try
            {
                // The EPG area is used when non-empty; otherwise the PROM area is read the same
                // way. If the EPG read throws, the PROM area is not tried and szArea stays empty.
                char[] testArea1 = new char[260];
                BasicPage.GetINSMgrEPGArea(testArea1);
                int n1 = 0;
                for (; n1 < 260; n1++)
                {
                    if (0 == testArea1[n1])
                    {
                        break;
                    }
                }
                string w1 = new string(testArea1, 0, n1);
                szArea = w1; /// Area

                if (szArea == string.Empty)
                {
                    char[] testArea2 = new char[260];
                    BasicPage.GetINSMgrPROMArea(testArea2);
                    int n2 = 0;
                    for (; n2 < 260; n2++)
                    {
                        if (0 == testArea2[n2])
                        {
                            break;
                        }
                    }
                    string w2 = new string(testArea2, 0, n2);
                    szArea = w2; /// Area
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            // EpgRegion is written even when no area was found, with an empty Setting value.
            m_wManager.StartWriteElement("EpgRegion");
            m_wManager.WriteAttribute(new string[] { "Change", "Setting" }, new string[] { true.ToString(), szArea });
            m_wManager.EndWriteElement();
			#endregion
            // Closed before the copy below, which reads the generated XML file.
            BasicPage.CloseWriteManager();
            try
            {
                string path = control.GetXMLFileName(string.Empty);
                string savepath = control.GetSaveXMLFileName();

                // An existing file at the save path is deleted first because File.Copy without the
                // overwrite flag throws when the target exists; any copy error is only logged.
                if (File.Exists(savepath))
                {
                    File.Delete(savepath);
                }
                File.Copy(path, savepath);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

    }
}
