/*
 * Applies default analyzer settings without the wizard, driven by capability values in the local
 * machine registry and by the change flags already saved in the settings XML. DoVNP reads the
 * registry through ReadFromRegistryLocal and the BasicPage instance method of the same name,
 * checks each page's saved Change attribute with ReadXmlAttrib, and saves settings through the
 * page classes. TV-related pages are handled only under a Japanese UI culture, while photo and
 * music pages are handled under any culture. GetXMLFileName supplies the settings file path.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;
using System.Xml;
using System.IO;
using Sony.PELVOVAN.Utility.Entertainment.SettingWizard;

namespace Sony.PELVOVAN.Utility.Entertainment.SettingWizard
{
    public class VNPDo
    {
        /// <summary>
        /// Key holding the per-analyzer values; DoVNP treats a value of 1 or more as enabled.
        /// </summary>
        public static String REGISTRY_PATH = @"SOFTWARE\Sony Corporation\VCM Manager Setting\Capability";
        /// <summary>
        /// Key whose values tell which media kinds are imported, such as analog or digital recorded
        /// TV, still images, personal video and music.
        /// </summary>
        public static String REGISTRY_TVPATH = @"SOFTWARE\Sony Corporation\VCM Manager Setting\Capability\Import";
        public static String AnalyzePath = @"SOFTWARE\Sony Corporation\VCM Manager Setting\Capability\Analyze";
        public static String RecordedTVDigitalPath = @"SOFTWARE\Sony Corporation\VCM Manager Setting\Capability\Import\Application\RecordedTVDigital";

        /// <summary>
        /// Opens the key read-only under LocalMachine. A missing key makes OpenSubKey return null
        /// and a missing value makes GetValue return null, so either one throws on the next call,
        /// is caught and written to the console, and the method returns the empty string.
        /// </summary>
        public static string ReadFromRegistryLocal(string path, string name)
        {
            RegistryKey rk = null;
            string value = string.Empty;
            try
            {
                rk = Registry.LocalMachine.OpenSubKey(path, false);
                value = rk.GetValue(name).ToString();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
            // Closed outside the try so the key is released whether or not reading the value
            // failed.
            if (rk != null)
            {
                rk.Close();
            }

            return value;
        }


        /// <summary>
        /// Loads the whole settings file and returns the named attribute of the last element with
        /// the given tag. A missing file, no such element (index -1) or no such attribute all end
        /// in the catch, so callers get the empty string instead of an exception.
        /// </summary>
        public static String ReadXmlAttrib(String elementName, String attribName)
        {
            String xmlData = string.Empty;
            string XMLFilePath = GetXMLFileName("");
            try
            {
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.Load(XMLFilePath);

                XmlNodeList lsMark = xmldoc.GetElementsByTagName(elementName);
                xmlData = lsMark[lsMark.Count - 1].Attributes.GetNamedItem(attribName).InnerText;
            }
            catch
            {
                xmlData = string.Empty;
            }
            return xmlData;
        }

        //アプリるぱすを取得してXMLの保存場所を返す
        public static string GetXMLFileName(string strAppName)
        {
            // The folder lies under the all-users application data directory.
            string dirCommonApplicationData = Environment.GetFolderPath
                (System.Environment.SpecialFolder.CommonApplicationData);

            //作成するディレクトリの名前を取得
            String folderPath = dirCommonApplicationData + @"\Sony Corporation\PELVOVAN Original Function Setting\UserData\";

            //ディレクトリがない場合は作成する
            try
            {
                if (!System.IO.Directory.Exists(folderPath))
                {
                    System.IO.Directory.CreateDirectory(folderPath);
                }
            }
            catch (Exception)
            {
                // A folder that cannot be created yields null; ReadXmlAttrib then fails to load
                // and returns the empty string.
                return null;
            }
            string XMLFilePath = folderPath + @"Application2.xml";

            return XMLFilePath;
        }

        // retrieve all the settiing on this computer, and save them to different place;
        public static ReturnValue DoVNP(List<String> lsMusicFolder, List<String> lsPhotoFolder)
        {

            // Starts as Failure; only the final check changes it to Success.
            Boolean bIsJapanese = false;
            ReturnValue nResult = ReturnValue.Failure;

            // Each result starts true, so a page that is not touched never counts as a failure.
            Boolean matureResult = true;
            Boolean cmResult = true;
            Boolean epgResult = true;
            Boolean musicResult = true;
            Boolean photoResult = true;
            // Static BasicPage flags are set before any page objects are created below.
            BasicPage.m_bTMP = true;
            BasicPage.m_bRuntime = false;
            BasicPage.m_bPhotoPageShow = true;
            BasicPage.m_bMusicPageShow = true;
            SengokuControl wizard = new SengokuControl();

            SettingDataManager dataManage = BasicPage.DataManager;

            EpgRegionPage epgRegionPage = new EpgRegionPage();

            BasicPage basicPage = new BasicPage();


            // if this is not japanenese, then not do it aautmatically;
            String strLocale = System.Threading.Thread.CurrentThread.CurrentUICulture.ToString();
            // Exact match on the culture name, so "ja" or any other culture skips the whole TV
            // block.
            if (strLocale.CompareTo("ja-JP") == 0)
            {
                bIsJapanese = true;
            }
            if (bIsJapanese)
            {
                Boolean bEpgDone;
                Boolean bCMDone;

                Boolean bTVEStream;
                Boolean bGPStream;

                bEpgDone = false;
                bCMDone = false;
                bTVEStream = false;
                bGPStream = false;


                Int32 tmpInt = 0;

                // A digital stream counts only when its analyzer value is at least 1 and its
                // application entry under the recorded digital TV key is non-empty.
                if (1 <= Convert.ToInt32(basicPage.ReadFromRegistryLocal(AnalyzePath, "AlzMgrTVDStreamTVE")))
                {
                    string Install = ReadFromRegistryLocal(RecordedTVDigitalPath, "CyberLink TVEnhance");
                    if (Install != string.Empty)
                    {
                        bTVEStream = true;
                    }
                }


                if (1 <= Convert.ToInt32(basicPage.ReadFromRegistryLocal(AnalyzePath, "AlzMgrTVDStreamGPD")))
                {
                    string Install = ReadFromRegistryLocal(RecordedTVDigitalPath, "Giga Pocket Digital");
                    if (Install != string.Empty)
                    {
                        bGPStream = true;
                    }
                }

                // CM is due when the CM analyzer is on together with analog recording, or with
                // digital recording plus one of the two streams, or when NSMgrCM alone is on.
                if (Convert.ToInt32(basicPage.ReadFromRegistryLocal(REGISTRY_PATH, "AlzMgrCM")) >= 1 && (Convert.ToInt32(basicPage.ReadFromRegistryLocal(REGISTRY_TVPATH, "RecordedTVAnalog")) >= 1 ||
                                                                (Convert.ToInt32(basicPage.ReadFromRegistryLocal(REGISTRY_TVPATH, "RecordedTVDigital")) >= 1 && (bTVEStream || bGPStream))) ||
                    (Convert.ToInt32(basicPage.ReadFromRegistryLocal(REGISTRY_PATH, "NSMgrCM")) >= 1))
                {
                    // Compared after ToUpper; an empty result from a missing file or attribute
                    // also counts as unchanged, so only pages the user changed keep their saved
                    // choice.
                    if (ReadXmlAttrib("CmData", "Change").ToUpper() != "TRUE")
                    {
                        bCMDone = true;

                    }
                }
                // EPG is due when either EPG analyzer is on together with analog or digital
                // recording, or when NSMgrEPG alone is on.
                if ((Convert.ToInt32(basicPage.ReadFromRegistryLocal(REGISTRY_PATH, "AlzMgrEPG")) >= 1 ||
                    Convert.ToInt32(basicPage.ReadFromRegistryLocal(REGISTRY_PATH, "AlzMgrEPGDetail")) >= 1) &&
                    (Convert.ToInt32(basicPage.ReadFromRegistryLocal(REGISTRY_TVPATH, "RecordedTVAnalog")) >= 1 ||
                                                                Convert.ToInt32(basicPage.ReadFromRegistryLocal(REGISTRY_TVPATH, "RecordedTVDigital")) >= 1) ||
                    Convert.ToInt32(basicPage.ReadFromRegistryLocal(REGISTRY_PATH, "NSMgrEPG")) >= 1)
                {
                    if (ReadXmlAttrib("EpgData", "Change").ToUpper() != "TRUE")
                    {
                        bEpgDone = true;
                    }
                }

                // && binds tighter than ||: the test holds when any of the eight listed analyzers
                // is on with analog recording, or when one of the second list is on with digital
                // recording, where that list's CM, scene CM, filmroll and thumbnail entries also
                // need a digital stream.
                if ((Convert.ToInt32(basicPage.ReadFromRegistryLocal(REGISTRY_PATH, "AlzMgrCM")) >= 1 ||
                    Convert.ToInt32(basicPage.ReadFromRegistryLocal(REGISTRY_PATH, "AlzMgrEPG")) >= 1 ||
                    Convert.ToInt32(basicPage.ReadFromRegistryLocal(REGISTRY_PATH, "AlzMgrSceneTV")) >= 1 ||
                    Convert.ToInt32(basicPage.ReadFromRegistryLocal(REGISTRY_PATH, "AlzMgrSceneTVCM")) >= 1 ||
                    Convert.ToInt32(basicPage.ReadFromRegistryLocal(REGISTRY_PATH, "AlzMgrMarkTV")) >= 1 ||
                    Convert.ToInt32(basicPage.ReadFromRegistryLocal(REGISTRY_PATH, "AlzMgrFilmrollTV")) >= 1 ||
                    Convert.ToInt32(basicPage.ReadFromRegistryLocal(REGISTRY_PATH, "AlzMgrThumbnailTV")) >= 1 ||
                    Convert.ToInt32(basicPage.ReadFromRegistryLocal(REGISTRY_PATH, "AlzMgrEPGDetail")) >= 1) &&
                     Convert.ToInt32(basicPage.ReadFromRegistryLocal(REGISTRY_TVPATH, "RecordedTVAnalog")) >= 1 ||
                    (Convert.ToInt32(basicPage.ReadFromRegistryLocal(REGISTRY_PATH, "AlzMgrCM")) >= 1 && (bTVEStream || bGPStream) ||
                    Convert.ToInt32(basicPage.ReadFromRegistryLocal(REGISTRY_PATH, "AlzMgrEPG")) >= 1 ||
                    Convert.ToInt32(basicPage.ReadFromRegistryLocal(REGISTRY_PATH, "AlzMgrSceneTV")) >= 1 ||
                    Convert.ToInt32(basicPage.ReadFromRegistryLocal(REGISTRY_PATH, "AlzMgrSceneTVCM")) >= 1 && (bTVEStream || bGPStream) ||
                    Convert.ToInt32(basicPage.ReadFromRegistryLocal(REGISTRY_PATH, "AlzMgrMarkTV")) >= 1 ||
                    Convert.ToInt32(basicPage.ReadFromRegistryLocal(REGISTRY_PATH, "AlzMgrFilmrollTVD")) >= 1 && (bTVEStream || bGPStream) ||
                    Convert.ToInt32(basicPage.ReadFromRegistryLocal(REGISTRY_PATH, "AlzMgrThumbnailTVD")) >= 1 && (bTVEStream || bGPStream) ||
                    Convert.ToInt32(basicPage.ReadFromRegistryLocal(REGISTRY_PATH, "AlzMgrEPGDetail")) >= 1) &&
                    Convert.ToInt32(basicPage.ReadFromRegistryLocal(REGISTRY_TVPATH, "RecordedTVDigital")) >= 1)
                {
                    if (ReadXmlAttrib("MatureManager", "Change").ToUpper() != "TRUE")
                    {
                        // Bit 0x01 marks the mature manager as due; no other bit is used.
                        tmpInt |= 0x01;

                    }
                }
                // Each branch saves the mature manager as on; this first one needs bit 0x01, the
                // later three depend only on the EPG and CM flags, and nothing is saved when the
                // bit is clear and neither flag is set.
                if (((tmpInt & 0x01) == 0x01) && !bEpgDone && !bCMDone)
                {
                    MatureManager matureManager = new MatureManager();
                    matureManager.SelectUse = true;
                    matureResult = matureManager.SaveSetting(false);
                }
                else if (((tmpInt & 0x01) == 0x01) && bEpgDone &&
                    !bCMDone || ((tmpInt & 0x01) != 0x01) && bEpgDone && !bCMDone)
                {
                    // The condition reduces to bEpgDone && !bCMDone, so the bit does not matter.
                    // For example, with the bit set, EPG due and CM not due, the mature manager is
                    // saved on and the EPG page is saved off.
                    MatureManager matureManager = new MatureManager();
                    matureManager.SelectUse = true;
                    matureResult = matureManager.SaveSetting(false);

                    EpgPage writeEpg = new EpgPage();
                    writeEpg.SelectUse = false;
                    epgResult = writeEpg.SaveSetting(false);
                }

                else if (((tmpInt & 0x01) == 0x01 && bCMDone && !bEpgDone) ||
                        ((tmpInt & 0x01) != 0x01 && bCMDone && !bEpgDone))
                {
                    // The condition reduces to bCMDone && !bEpgDone; the CM page is saved off.
                    MatureManager matureManager = new MatureManager();
                    matureManager.SelectUse = true;
                    matureResult = matureManager.SaveSetting(false);

                    CmPage writeCm = new CmPage();
                    writeCm.SelectUse = false;
                    cmResult = writeCm.SaveSetting(false);
                }
                else if (((tmpInt & 0x01) == 0x01 && bCMDone && bEpgDone) || ((tmpInt & 0x01) != 0x01 && bCMDone && bEpgDone))
                {
                    // Both due: the EPG and CM pages are both saved off.
                    MatureManager matureManager = new MatureManager();
                    matureManager.SelectUse = true;
                    matureResult = matureManager.SaveSetting(false);

                    EpgPage writeEpg = new EpgPage();
                    writeEpg.SelectUse = false;
                    epgResult = writeEpg.SaveSetting(false);

                    CmPage writeCm = new CmPage();
                    writeCm.SelectUse = false;
                    cmResult = writeCm.SaveSetting(false);
                }
            }



            Boolean bImageDone = false;
            Boolean bPVDone = false;



            // Photo is due when still images are imported with either image analyzer on, or
            // personal video is imported with any of its four analyzers on, and PhotoData is not
            // marked changed.
            if (Convert.ToInt32(basicPage.ReadFromRegistryLocal(REGISTRY_TVPATH, "StillImage")) >= 1 &&
                   (Convert.ToInt32(basicPage.ReadFromRegistryLocal(REGISTRY_PATH, "AlzMgrImage")) >= 1 ||
                    Convert.ToInt32(basicPage.ReadFromRegistryLocal(REGISTRY_PATH, "AlzMgrThumbnailImage")) >= 1) ||
                Convert.ToInt32(basicPage.ReadFromRegistryLocal(REGISTRY_TVPATH, "PersonalVideo")) >= 1 &&
                   (Convert.ToInt32(basicPage.ReadFromRegistryLocal(REGISTRY_PATH, "AlzMgrScenePV")) >= 1 ||
                    Convert.ToInt32(basicPage.ReadFromRegistryLocal(REGISTRY_PATH, "AlzMgrMarkPV")) >= 1 ||
                    Convert.ToInt32(basicPage.ReadFromRegistryLocal(REGISTRY_PATH, "AlzMgrFilmrollPV")) >= 1 ||
                    Convert.ToInt32(basicPage.ReadFromRegistryLocal(REGISTRY_PATH, "AlzMgrThumbnailPV")) >= 1))
            {
                if (ReadXmlAttrib("PhotoData", "Change").ToUpper() != "TRUE")
                {
                    bImageDone = true;

                }
            }




            if (bImageDone)
            {
                PhotoPage photoWriter = new PhotoPage();
                photoWriter.SelectUse = true;
                // When folders are given, their registration has to succeed as well.
                photoResult = photoWriter.SaveSetting(false);

                // A null folder list throws here and is caught, as is any exception from
                // RegeditFolder, and either makes photoResult false; with an empty list only the
                // saved setting counts.
                try
                {
                    if (lsPhotoFolder.Count != 0)
                    {
                        // RegeditFolder is called first, so registration is attempted even when
                        // saving the setting failed.
                        photoResult = ReadAppName.RegeditFolder(lsPhotoFolder) && photoResult;
                    }
                }
                catch
                {
                    photoResult = false;
                }
            }


            // Music is due when either music import value is on and at least one of the four music
            // analyzers is on; the result is kept in bPVDone.
            if (Convert.ToInt32(basicPage.ReadFromRegistryLocal(REGISTRY_TVPATH, "Music")) >= 1 ||
                Convert.ToInt32(basicPage.ReadFromRegistryLocal(REGISTRY_TVPATH, "MusicDRM")) >= 1)
            {
                if (Convert.ToInt32(basicPage.ReadFromRegistryLocal(REGISTRY_PATH, "AlzMgrMusic")) >= 1 ||
                    Convert.ToInt32(basicPage.ReadFromRegistryLocal(REGISTRY_PATH, "AlzMgrMarkMusic")) >= 1 ||
                    Convert.ToInt32(basicPage.ReadFromRegistryLocal(REGISTRY_PATH, "AlzMgrMusicMMLib")) >= 1 ||
                    Convert.ToInt32(basicPage.ReadFromRegistryLocal(REGISTRY_PATH, "AlzMgrMusicAutoChannel")) >= 1)
                {
                    if (ReadXmlAttrib("MusicData", "Change").ToUpper() != "TRUE")
                    {
                        bPVDone = true;

                    }
                }
            }



            if (bPVDone)
            {
                MusicPage musicWriter = new MusicPage();
                musicWriter.SelectUse = true;

                // As with photos, registration has to succeed as well when folders are given.
                musicResult = musicWriter.SaveSetting(false);
                try
                {
                    if (lsMusicFolder.Count != 0)
                    {
                        // Registration runs first here too, and a null list or exception makes
                        // musicResult false.
                        musicResult = ReadAppName.RegeditFolder(lsMusicFolder) && musicResult;
                    }
                }
                catch
                {
                    musicResult = false;
                }
            }


            // Success only when all five results are true. For example, if the photo setting saved
            // but folder registration returned false, photoResult is false and the call returns
            // Failure.
            if (matureResult == cmResult && cmResult == epgResult
            && epgResult == musicResult && musicResult == photoResult && photoResult == true)
            {
                nResult = ReturnValue.Success;
            }

            return nResult;
        }
    }
}
