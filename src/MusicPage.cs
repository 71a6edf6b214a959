/*
 * Runs the music step of the settings wizard. The constructor fills the static texts and enables
 * the folder button only when BasicPage reports a VCFS path. SetOldSetting turns the ALZ Music and
 * MusicDRM state into the Use or Not Use choice, and SaveSetting writes that choice back to the
 * ALZ manager, the async service and the shared music folder list. All of this runs through
 * BasicPage statics, so the ALZ and async flags there must be set before either method is called.
 * On load, the page lists up to three music application names and moves its lower panel to fit.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Text;
using System.Collections.Generic;
using System.Security;
using System.Security.Permissions;
namespace Sony.PELVOVAN.Utility.Entertainment.SettingWizard
{
    internal partial class MusicPage : ChoosePage
    {
        /// <summary>
        /// Folder id passed to GetCommonFolerPath when SaveSetting finds no music folders in
        /// BasicPage.UserMusicFolder.
        /// </summary>
        const int CSIDL_COMMON_MUSIC = 0x0035;

        /// <summary>
        /// Native call that fills path with at most iSize characters; SaveSetting ignores its
        /// return value and checks only the resulting string.
        /// </summary>
        [DllImport("VcmWrapper.dll", CharSet = CharSet.Unicode)]
        private static extern int GetCommonFolerPath(int i, StringBuilder path, int iSize);

        /// <summary>
        /// Registry subkeys that MusicPage_Load reads through ReadAppName.GetAppName; the names
        /// found under both keys are merged into one list.
        /// </summary>
        private string MusicPath = @"SOFTWARE\Sony Corporation\VCM Manager Setting\Capability\Application\Music";
        private string MusicDRMPath = @"SOFTWARE\Sony Corporation\VCM Manager Setting\Capability\Application\MusicDRM";
        /// <summary>
        /// Empty until the constructor copies BasicPage.m_bVCFSPath; buttonFolder_Click launches
        /// whatever this holds.
        /// </summary>
        private string m_VCFSPath = string.Empty;

        private string m_strUserName;
        public MusicPage()
        {
            // The string table must be loaded before its fields are read into the controls below.
            InitializeComponent();
            StringTable.LoadStringResource();
            //设置静态text文本
            this.textBoxDesc.Text = StringTable.MUSIC_SHOW;
            this.textBox.Text = StringTable.MUSIC_SHOWDES;
            this.labelTitle.Text = StringTable.MUSIC_TITLE;
            this.radioButtonUse.Text = StringTable.RADIO_BUTTON_USE;
            this.radioButtonNoUse.Text = StringTable.RADIO_BUTTON_NOUSE;
            this.buttonFolder.Text = StringTable.FOLDER_BTN;
            this.groupBoxMusic.Text = StringTable.MATURE_GROUP;
            this.labelDes.Text = StringTable.EPG_SHOW2;
            this.checkBox.Text = StringTable.MUSIC_CHECK;
            this.labelMusicHint.Text = StringTable.MUSIC_HINT;
            // The folder button starts disabled and is turned on only if GetVCFSPath, which has to
            // run first, sets m_bVCFSExist.
            this.buttonFolder.Enabled = false;
            this.checkBox.Checked = true;

            BasicPage.GetVCFSPath();

            if (BasicPage.m_bVCFSExist)
            {
                this.buttonFolder.Enabled = true;
                VCFSPath = BasicPage.m_bVCFSPath;
            }

            // Three line breaks put a visible gap between the two description paragraphs in one
            // label.
            this.musicLable.Text = StringTable.MUSIC_DESCRIPTION1 + "\n\n\n" + StringTable.MUSIC_DESCRIPTION2;
        }
        #region 成员属性

        /// <summary>
        /// 设置向导类型
        /// </summary>
        public override WizardType StepType
        {
            get
            {
                return WizardType.MusicData;
            }
        }

        /// <summary>
        /// 设置页名称
        /// </summary>
        public override string PageName
        {
            get
            {
                StringTable.LoadStringResource();
                return StringTable.MUSIC_NAME;
            }
        }

        /// <summary>
        /// 写注册表的项目名
        /// </summary>
        protected override string ElementName
        {
            get
            {
                return SengokuMisogiStringTable.MUSIC_PAGE_ELEMENT;
            }
        }

        /// <summary>
        /// 获取设置或设置向导用户名
        /// </summary>
        public string UserName
        {
            get
            {
                return m_strUserName;
            }
            set
            {
                m_strUserName = value;
            }
        }
        public string VCFSPath
        {
            get
            {
                return m_VCFSPath;
            }
            set
            {
                m_VCFSPath = value;
            }
        }
        #endregion

        /// <summary>
        /// 设置单选按钮是否可用
        /// </summary>
        public bool setDisable
        {
            // The getter reports only radioButtonNoUse; the setter switches both radio buttons and
            // the proxy button together and leaves buttonFolder and checkBox alone.
            get
            {
                return radioButtonNoUse.Enabled;
            }
            set
            {
                radioButtonNoUse.Enabled = value;
                radioButtonUse.Enabled = value;
                buttonProxy.Enabled = value;
            }
        }

        #region 成员方法

        /// <summary>
        /// 读取注册表
        /// </summary>
        public override void SetOldSetting()
        {
            //1、初始化标志变量
            SelectUse = false;
            // SelectUse is cleared first, so if ALZ is not initialised or an exception is
            // swallowed below, the page shows Not Use.
            try
            {
                //2、首先读取VcmManager中Music或MusicDRM服务的值
                bool bMusicUse = false;
                bool bMusicDRMUse = false;
                if (BasicPage.m_bIAzMgrInited)
                {
                    // A category is queried only when its import value under REGISTRY_IMPORT_PATH
                    // is at least 1; a value that converts to 0 skips it.
                    if (Convert.ToInt32(ReadFromRegistryLocal(BasicPage.REGISTRY_IMPORT_PATH, "Music")) >= 1)
                    {
                        if (BasicPage.GetAlzMediaCategory((int)MediaCategory.MediaCategory_Music, ref bMusicUse))
                        {
                            if (bMusicUse)
                            {
                                SelectUse = true;
                            }
                        }
                    }

                    // MusicDRM is consulted only when Music did not report use, either because the
                    // query failed or because it returned false; either category being on selects
                    // Use.
                    if (!bMusicUse && Convert.ToInt32(ReadFromRegistryLocal(BasicPage.REGISTRY_IMPORT_PATH, "MusicDRM")) >= 1)
                    {
                        if (BasicPage.GetAlzMediaCategory((int)MediaCategory.MediaCategory_MusicDRM, ref bMusicDRMUse))
                        {
                            if (bMusicDRMUse)
                            {
                                SelectUse = true;
                            }
                        }
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// 执行write操作
        /// </summary>
        public override bool SaveSetting(bool bWhetherRegeditFolder)
        {
            // Every failing step clears bRet, but the later steps still run; the final value is
            // also stored in m_bIsChanged.
            bool bRet = true;
            try
            {
                if (BasicPage.m_bIAzMgrInited)
                {
                    //0、设置ALZ的主服务
                    if (!BasicPage.SetAlzMgrServiceEnable((int)AlzService.Alz_VcmMgr, BasicPage.m_bTMP))
                    {
                        bRet = false;
                    }

                    //1、设置VcmManager中Music或MusicDRM服务的值
                    if (Convert.ToInt32(ReadFromRegistryLocal(BasicPage.REGISTRY_IMPORT_PATH, "Music")) >= 1)
                    {
                        // Each category gets the radio choice only if its registry import value is
                        // at least 1, the same gate SetOldSetting uses.
                        if (!BasicPage.SetAlzMediaCategory((int)MediaCategory.MediaCategory_Music, radioButtonUse.Checked))
                        {
                            bRet = false;
                        }
                    }

                    if (Convert.ToInt32(ReadFromRegistryLocal(BasicPage.REGISTRY_IMPORT_PATH, "MusicDRM")) >= 1)
                    {
                        if (!BasicPage.SetAlzMediaCategory((int)MediaCategory.MediaCategory_MusicDRM, radioButtonUse.Checked))
                        {
                            bRet = false;
                        }
                    }

                    //2、3、写入检查更新的值
                    bool bIsUpgrade = radioButtonUse.Checked && this.checkBox.Checked;
                    // MMLib updates are enabled only when Use and the check box are both checked;
                    // Use with the box cleared writes false.
                    if (!BasicPage.SetAlzMgrServiceEnable((int)AlzService.Alz_MMLib, bIsUpgrade))
                    {
                        bRet = false;
                    }
                }
                else
                {
                    // Without the ALZ manager the result is failure, yet the async and folder
                    // steps below still run.
                    bRet = false;
                }

                //4、设置aysnc
                SaveSetting(StringTable.VCM_MANAGER2, BasicPage.m_bTMP);

                //5、设置AsyncSvc中Music和MusicDRM的值
                if (radioButtonUse.Checked)
                {
                    if (BasicPage.m_bIAsyncInited)
                    {

                        // Both categories are enabled here without the registry gate used for ALZ
                        // above; for Not Use this branch does nothing.
                        BasicPage.SetAsyncEnable((int)MediaCategory.MediaCategory_Music);
                        BasicPage.SetAsyncEnable((int)MediaCategory.MediaCategory_MusicDRM);
                    }
                    else
                    {
                        bRet = false;
                    }

                    //6、读取文件夹路径
                    if (bWhetherRegeditFolder)
                    {
                        try
                        {
                            // Default folders are added only when the shared list is empty: first
                            // the native common folder, then the user's My Music folder. Empty
                            // results are skipped, and the entries stay in BasicPage for later
                            // calls.
                            if (BasicPage.UserMusicFolder.Count == 0)
                            {
                                try
                                {
                                    StringBuilder path = new StringBuilder(260);
                                    string sz_rtn = string.Empty;
                                    GetCommonFolerPath(CSIDL_COMMON_MUSIC, path, 260);
                                    sz_rtn = path.ToString();
                                    if (!string.IsNullOrEmpty(sz_rtn))
                                    {
                                        BasicPage.UserMusicFolder.Add(sz_rtn);
                                    }

                                    sz_rtn = Environment.GetFolderPath(Environment.SpecialFolder.MyMusic);
                                    if (!string.IsNullOrEmpty(sz_rtn))
                                    {
                                        BasicPage.UserMusicFolder.Add(sz_rtn);
                                    }
                                }
                                catch
                                { }
                            }

                            // A folder registration failure is recorded only in
                            // BasicPage.m_bFolderSaved and does not change bRet.
                            if (!ReadAppName.RegeditFolder(BasicPage.UserMusicFolder))
                            {
                                BasicPage.m_bFolderSaved = false;
                            }
                        }
                        catch
                        {
                            BasicPage.m_bFolderSaved = false;
                        }
                    }
                }
            }
            catch (System.Exception)
            {
                // Any other exception marks the save as failed.
                bRet = false;
            }
            m_bIsChanged = bRet;
            return bRet;
        }

        #endregion 成员方法
        private void MusicPage_Load(object sender, EventArgs e)
        {
            // Names from both registry keys are merged, null or empty entries are dropped and the
            // rest are ordered before display.
            string[] str_Music = ReadAppName.GetAppName(MusicPath);
            string[] str_DRM = ReadAppName.GetAppName(MusicDRMPath);
            string[] str_MusicAppName = ReadAppName.CompareAppName(str_Music, str_DRM);
            List<string> arr = new List<string>();
            //去掉str_MusicAppName中空的元素
            if (str_MusicAppName != null)
            {
                for (int i = 0; i < str_MusicAppName.Length; i++)
                {
                    if (!string.IsNullOrEmpty(str_MusicAppName[i]))
                    {
                        arr.Add(str_MusicAppName[i]);
                    }
                }
            }
            List<string> str_LableAppName = ReadAppName.MakeAppNameInOrder(arr);
            if (str_LableAppName != null)
            {
                // At most three names are shown. With 5 names maxRow is 3 and the group height is
                // 27 + 3*18 = 81. With 2 names it is 27 + 36 = 63, and with none it is 27.
                int maxRow = 3;
                if (str_LableAppName.Count <= maxRow)
                {
                    maxRow = str_LableAppName.Count;
                }
                for (int i = 0; i < maxRow; i++)
                {
                    // Appends to the label's existing text, so the lines follow whatever the
                    // designer resources set.
                    labelMusic.Text += str_LableAppName[i];

                    if (i != maxRow - 1)
                    {
                        labelMusic.Text += "\n";//多行文本框文本换行
                    }
                }
                //修改groupBox控件的大小和Location
                this.groupBoxMusic.Size = new System.Drawing.Size(this.groupBoxMusic.Size.Width, 27 + ((int)maxRow) * 18);
                // Moves the panel 15 pixels below the resized group box so the controls below it
                // keep their spacing.
                this.panel1.Location = new System.Drawing.Point(this.panel1.Location.X, this.groupBoxMusic.Location.Y + this.groupBoxMusic.Size.Height + 15);
            }
        }

        private void buttonFolder_Click(object sender, EventArgs e)
        {
            try
            {
                Process launchFileProc = new Process();
                launchFileProc.StartInfo.FileName = this.VCFSPath;
                launchFileProc.StartInfo.UseShellExecute = true;
                launchFileProc.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
                launchFileProc.Start();
                // Disposing releases only this Process object; the launched program keeps running.
                launchFileProc.Dispose();
            }
            catch (System.Exception exp)
            {
                // Launch failures are written only to the console; the user sees nothing.
                Console.WriteLine(exp.Message);
            }
        }

        private void radioButtonUse_CheckedChanged(object sender, EventArgs e)
        {
            // The folder button comes back only when a VCFS path exists; the check box is always
            // re-enabled.
            if (BasicPage.m_bVCFSExist)
            {
                this.buttonFolder.Enabled = true;
            }
            this.checkBox.Enabled = true;
        }

        private void radioButtonNoUse_CheckedChanged(object sender, EventArgs e)
        {
            this.buttonFolder.Enabled = false;
            this.checkBox.Enabled = false;
        }

    }
}
