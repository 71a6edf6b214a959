/*
 * Base user control for the wizard's setting pages: it lays out a title and a description label
 * and keeps static state that every page instance shares. That state includes the page flags, user
 * folder lists, registry path names and one lazily created SettingDataManager. Derived pages
 * override StepType, PageName, ElementName, OutputLogInfo, SetAttributes and SaveSetting to add
 * their own behaviour. Native entry points from two wrapper DLLs are declared here so derived
 * pages can call them through BasicPage. Logging runs through the shared manager, which
 * InitializeWriteManager and CloseWriteManager pass straight to.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Sony.PELVOVAN.Utility.Entertainment;

using System.Xml;

using Microsoft.Win32;
using System.Runtime.InteropServices;

namespace Sony.PELVOVAN.Utility.Entertainment.SettingWizard
{
    internal partial class BasicPage : UserControl
    {
        /// <summary>
        /// Each native entry point reports success as a bool; the Get variants return their data
        /// through a ref argument or a caller-allocated buffer.
        /// </summary>
        [DllImport("VcmWrapper.dll", CharSet = CharSet.Unicode)]
        public static extern bool SetAlzMgrServiceEnable(int iServiceID, bool isEnable);
        [DllImport("VcmWrapper.dll", CharSet = CharSet.Unicode)]
        public static extern bool SetAsyncEnable(int iCategoryID);
        [DllImport("VcmWrapper.dll", CharSet = CharSet.Unicode)]
        public static extern bool SetAlzMediaCategory(int iCategoryID, bool isEnable);
        [DllImport("VcmWrapper.dll", CharSet = CharSet.Unicode)]
        public static extern bool GetAlzMediaCategory(int iCategoryIDref, ref bool isEnabled);
        [DllImport("VcmWrapper.dll", CharSet = CharSet.Unicode)]
        public static extern bool GetINSMgrServiceEnable(int iServiceID, ref bool isEnabled);
        [DllImport("VcmWrapper.dll", CharSet = CharSet.Unicode)]
        public static extern bool SetINSMgrServiceEnable(int iServiceID, bool isEnable);
        /// <summary>
        /// The caller allocates the char buffer; EpgRegionPage passes 260 chars and cuts the text
        /// at the first NUL.
        /// </summary>
        [DllImport("VcmWrapper.dll", CharSet = CharSet.Unicode)]
        public static extern bool GetINSMgrEPGArea(Char[] area);
        [DllImport("VcmWrapper.dll", CharSet = CharSet.Unicode)]
        public static extern bool SetINSMgrEPGArea(string area);
        [DllImport("VcmWrapper.dll", CharSet = CharSet.Unicode)]
        public static extern bool GetINSMgrPROMArea(Char[] area);
        [DllImport("VcmWrapper.dll", CharSet = CharSet.Unicode)]
        public static extern bool SetINSMgrPROMArea(string area);
        [DllImport("VcmWrapper.dll", CharSet = CharSet.Unicode)]
        public static extern bool SetINSMgrProxyType(int iType);
        [DllImport("VcmWrapper.dll", CharSet = CharSet.Unicode)]
        public static extern bool SetINSMgrProxyAddress(string address);
        [DllImport("VcmWrapper.dll", CharSet = CharSet.Unicode)]
        public static extern bool SetINSMgrProxyPort(int iPort);

        [DllImport("VcmWrapper.dll", CharSet = CharSet.Unicode)]
        private static extern int GetCommonFolerPath(int i, StringBuilder path, int iSize);
        /// <summary>
        /// Called by the protected SaveSetting(String, Boolean) overload; a false return makes that
        /// overload return false.
        /// </summary>
        [DllImport("PELVOVANServiceSetting.dll", CharSet = CharSet.Unicode)]
        public static extern bool StartMisogiService(string strServiceName, bool serviceState);

        // 初期化用レジストリ
        public static String REGISTRY_PATH = @"SOFTWARE\Sony Corporation\VCM Manager Setting\Capability";
        /// <summary>
        /// Holds the same path string as REGISTRY_IMPORT_PATH.
        /// </summary>
        public static String REGISTRY_TVPATH = @"SOFTWARE\Sony Corporation\VCM Manager Setting\Capability\Import";

        public static String REGISTRY_IMPORT_PATH = @"SOFTWARE\Sony Corporation\VCM Manager Setting\Capability\Import";

        /// <summary>
        /// Unlike the other paths, this one is opened under the current-user hive.
        /// </summary>
        public static String REGISTRY_INTERNET_SETTING = @"Software\Microsoft\Windows\CurrentVersion\Internet Settings";

        // PELVOVAN Content Folder Setting
        public static String VCFS_PATH = @"SOFTWARE\Sony Corporation\PELVOVAN Content Folder Setting";
        public static String VCFS_KEY_NAME = "AppName";

        // EPG 地域設定のレジストリ
        public static String EPGREGION_PATH = @"SOFTWARE\Sony Corporation\VCM Intelligent Network Service Manager\Setting\Region";
        /// <summary>
        /// Same key as EPGREGION_PATH but with the hive prefix; EPGREGION_PATH is opened relative
        /// to LocalMachine.
        /// </summary>
        public static String EPGREGION__FULL_PATH = @"HKEY_LOCAL_MACHINE\SOFTWARE\Sony Corporation\VCM Intelligent Network Service Manager\Setting\Region";
        /// <summary>
        /// Parent of the Region key; EpgRegionPage deletes the whole Region subkey from here when a
        /// save created it.
        /// </summary>
        public static String EPGREGION_FATHER_PATH = @"SOFTWARE\Sony Corporation\VCM Intelligent Network Service Manager\Setting";
        /// <summary>
        /// EPGREGION is the subkey name, while EPGREGION_STRING and EPGREGION_TIME are value names
        /// inside it.
        /// </summary>
        public static String EPGREGION = "Region";
        public static String EPGREGION_STRING = "Prefecture";
        public static String EPGREGION_TIME = "DateTime";

        /// <summary>
        /// These flags are static, so every page instance reads and writes the same values.
        /// </summary>
        public static Boolean m_bRuntime = false;
        public static Boolean m_bTMP = false;
        /// <summary>
        /// Holds a path string despite its prefix; GetVCFSPath sets it only once the file is
        /// confirmed to exist.
        /// </summary>
        public static String m_bVCFSPath = String.Empty;
        public static Boolean m_bVCFSExist = false;

        public static int m_iStartPageDescription = 0;		// 設定開始時のページとディスクリプションの表示差異修正

        public static Boolean m_bPhotoPageShow = false;		// 写真ページの表示フラグ
        public static Boolean m_bMusicPageShow = false;		// 音楽ページの表示フラグ

        public static List<string> UserMusicFolder = new List<string>();	// ユーザーフォルダ
        public static List<string> UserPhotoFolder = new List<string>();	// ユーザーフォルダ

        public static Boolean m_bIAzMgrInited = false;
        public static Boolean m_bINSMgrInited = false;
        public static Boolean m_bIAsyncInited = false;

        /// <summary>
        /// Starts true, unlike the other static flags.
        /// </summary>
        public static Boolean m_bFolderSaved = true;

        // 基本ページの各種値の定数設定
        public static readonly int BASIC_PAGE_MINIMUM_WIDTH = 300;
        public static readonly int BASIC_PAGE_MINIMUM_HEIGHT = 300;

        // 出力ファイルの属性および子エレメント名の定数設定
        protected static readonly String m_strChangeAttribute = "Change";
        protected static readonly String m_strSettingElement = "Setting";

        /// <summary>
        /// Per-instance flags exposed through Changed and Showed.
        /// </summary>
        protected Boolean m_isChanged;
        protected Boolean m_isShowed;

        /// <summary>
        /// Starts true; EpgRegionPage overwrites it with the result of each SaveSetting call.
        /// </summary>
        public Boolean m_bIsChanged = true;

        /// <summary>
        /// ログ作成用マネージャインスタンスの取得変数です
        /// </summary>
        protected static SettingDataManager m_dataManager = null;

        private const Int32 CSIDL_MYVIDEO = 0x000e;
        private const Int32 CSIDL_COMMON_MUSIC = 0x0035;
        private const Int32 CSIDL_COMMON_PICTURES = 0x0036;
        private const Int32 CSIDL_COMMON_VIDEO = 0x0037;

        /// <summary>
        /// コンストラクタです
        /// </summary>
        public BasicPage()
        {
            // Builds the child labels before the shared manager check so the layout exists even if
            // the manager construction throws.
            InitializeComponent();

            // データマネージャーの初期化
            if (m_dataManager == null)
            {
                // The first page constructed creates the shared manager, and every later page
                // reuses it.
                m_dataManager = new SettingDataManager();
            }
        }

        /// <summary>
        /// VAIOコンテンツフォルダのパスを取得する
        /// </summary>
        public static void GetVCFSPath()
        {
            // Once a valid path is cached, later calls return immediately; a failed lookup is
            // retried on the next call.
            if (!m_bVCFSExist)
            {
                String strVCFSPath = String.Empty;
                // The helper fills strVCFSPath by ref from the AppName value under VCFS_PATH.
                ReadAppName.GetVCFSPath(VCFS_PATH, VCFS_KEY_NAME, ref strVCFSPath);

                if (!String.IsNullOrEmpty(strVCFSPath))
                {
                    try
                    {
                        // FileInfo throws on malformed paths; the empty catch leaves both fields
                        // unchanged, and Exists is true only for a file, not a folder.
                        System.IO.FileInfo vcfsInfo = new System.IO.FileInfo(strVCFSPath);
                        if (vcfsInfo.Exists)
                        {
                            m_bVCFSPath = strVCFSPath;
                            m_bVCFSExist = true;
                        }
                     }
                    catch
                    {
                    }
                }
            }
        }

        // 背景色を子コントロールへ反映する
        private void BasicPage_BackColorChanged(object sender, EventArgs e)
        {
            // Only direct children are recoloured; controls nested inside them keep their own
            // colour.
            for (int i = 0; i < this.Controls.Count; i++)
            {
                this.Controls[i].BackColor = this.BackColor;
            }
        }

        // データマネージャへのアクセスメソッド
        public static SettingDataManager DataManager
        {
            get
            {
                // Lazy creation lets static callers such as InitializeWriteManager work before any
                // page has been constructed.
                if (m_dataManager == null)
                {
                    m_dataManager = new SettingDataManager();
                }
                return m_dataManager;
            }
        }

        // 変更フラグへのアクセスメソッドです
        public Boolean Changed
        {
            get { return m_isChanged; }
            set { m_isChanged = value; }
        }

        // 表示フラグへのアクセスメソッドです
        public Boolean Showed
        {
            get { return m_isShowed; }
            set { m_isShowed = value; }
        }

        // ステップ種別へのアクセスメソッドです
        public virtual WizardType StepType
        {
            // The base page reports Dummy; each real page overrides this to identify its step.
            get { return WizardType.Dummy; }
        }

        // ページの名前へのアクセスメソッドです
        public virtual String PageName
        {
            get { return "Baseic Page"; }
        }

        // 出力ファイルの子エレメント名へのアクセスメソッドです
        protected virtual String ElementName
        {
            get { return "BasicPage"; }
        }

        // ログ出力インスタンス初期化メソッド
        public static Boolean InitializeWriteManager(String strAppName)
        {
            return DataManager.InitializeWriteManager(strAppName);
        }

        // ログ出力インスタンスの終了メソッド
        public static Boolean CloseWriteManager()
        {
            return DataManager.CloseWriteManager();
        }

        // ログ出力用メソッドです
        public virtual Boolean OutputLogInfo(Boolean bChanged)
        {
            // The base writes an empty element; because && short-circuits, EndWriteElement is
            // skipped when StartWriteElement fails, and the result is true only if both succeed.
            Boolean bSucceeded = DataManager.StartWriteElement(ElementName);

            // 派生クラスから独自に実装するメソッド

            // 終了処理
            return bSucceeded && BasicPage.DataManager.EndWriteElement();
        }

        // ログの属性内容分析・取得用メソッドです
        public virtual void SetAttributes(XmlReader reader)
        {
        }

        // 起動時の重複判断用メソッド
        public ReturnValue CheckUserData(String strAppName)
        {
            // Uses a fresh manager, not the shared one, so the check does not touch the log
            // writer's state.
            SettingDataManager dataManager = new SettingDataManager();
            return dataManager.CheckUserData(strAppName, m_strSettingElement);
        }

        // レジストリ参照用メソッド
        public virtual String ReadFromRegistryLocal(String path, String name)
        {
            Microsoft.Win32.RegistryKey rkregistry = null;
            // Returns "0" when the key or value is missing: OpenSubKey or GetValue yields null,
            // the dereference throws, and the catch prints the exception.
            String result = "0";

            try
             {
                // Opened read-only.
                rkregistry = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(path, false);
                result = rkregistry.GetValue(name).ToString();
            }
            catch (Exception e)
            {
                System.Console.WriteLine(e.ToString());
            }

            if (rkregistry != null)
            {
            rkregistry.Close(); 
            }
            return result;
        }
        
        // ユーザーレジストリ参照用メソッド
        public virtual String ReadFromRegistryCurrent(String path, String name)
        {
            Microsoft.Win32.RegistryKey rkregistry = null;
            // Unlike the LocalMachine reader, a missing key or value yields an empty string here.
            String result = String.Empty;
            try
            {
                rkregistry = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(path, false);
                result = rkregistry.GetValue(name).ToString();
            }
            catch (Exception e)
            {
                System.Console.WriteLine(e.ToString());
            }

            if (rkregistry != null)
            {
            rkregistry.Close(); 
            }
            return result;
        }

        // 設定保存用メソッドです
        public virtual Boolean SaveSetting(Boolean bWhetherRegeditFolder)
        {
            // The base page has nothing to save, so it reports success.
            return true;
        }

        // 設定保存用メソッドです
        public virtual void SetOldSetting()
        {
        }

        // 設定保存用メソッドです
        protected Boolean SaveSetting(String strServiceName, Boolean serviceState)
        {
            // The result simply mirrors StartMisogiService's return value.
            Boolean result = true;
            
            if (!StartMisogiService(strServiceName, serviceState))
            {
                result = false;
            }

            return result;
        }

    }
}
