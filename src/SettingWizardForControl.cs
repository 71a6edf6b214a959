/*
 * Provides two parts of a settings wizard: StartPage, the first page, and SettingDataManager,
 * which handles the data behind the pages. StartPage fills its description when it loads: generic
 * text with a hint when no application name is set, or text built around the name when one is.
 * SettingDataManager keeps one XmlWriter that must be used in order: InitializeWriteManager, then
 * any mix of StartWriteElement, WriteAttribute, WriteElementString and EndWriteElement, then
 * CloseWriteManager. Its readers and writers all use one fixed XML file under
 * CommonApplicationData. It also builds the list of wizard pages from the flags on
 * SengokuControlInfo, and stores or reads an integer return value in the current user's registry.
 */
using Sony.PELVOVAN.Utility.Entertainment.SettingWizard;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace Sony.PELVOVAN.Utility.Entertainment.SettingWizard
{
    #region StartPage class

    /// <summary>
    /// StartPage class
    /// </summary>
    internal class StartPage : BasicPage
    {
        #region Control members

        /// <summary>
        /// Dispose releases this container only when it is non-null, and InitializeComponent never
        /// assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label labelHint;
        private System.Windows.Forms.PictureBox pictureBox2;
        #endregion

        #region Local varialbe

        /// <summary>
        /// Read only in StartPage_Load, so it must be set through AppName before the page loads to
        /// change the description. A null or empty value selects the generic text.
        /// </summary>
        private string m_strAppName;

        #endregion

        #region Dispose function

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Child resources are released only on an explicit dispose (disposing true). The base
            // call runs in both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region InitializeComponent

        /// <summary>
        /// labelTitle and textBoxDesc are set up here but not created here, because this class does
        /// not declare them and they come from the base page. Each SetChildIndex call moves a
        /// control to index 0, the front. After the sequence the order from front to back is
        /// panel1, labelTitle, pictureBox2, labelHint, textBoxDesc.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StartPage));
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.labelHint = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            resources.ApplyResources(this.labelTitle, "labelTitle");
            this.labelTitle.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.labelTitle.MinimumSize = new System.Drawing.Size(280, 30);
            // 
            // textBoxDesc
            // 
            resources.ApplyResources(this.textBoxDesc, "textBoxDesc");
            this.textBoxDesc.MinimumSize = new System.Drawing.Size(280, 50);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pictureBox1);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Image = global::Sony.PELVOVAN.Utility.Entertainment.SettingWizard.Properties.Resources.misogiicon;
            this.pictureBox1.InitialImage = global::Sony.PELVOVAN.Utility.Entertainment.SettingWizard.Properties.Resources.misogiicon;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // labelHint
            // 
            resources.ApplyResources(this.labelHint, "labelHint");
            this.labelHint.Name = "labelHint";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::Sony.PELVOVAN.Utility.Entertainment.SettingWizard.Properties.Resources.hints;
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // StartPage
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.labelHint);
            this.MinimumSize = new System.Drawing.Size(350, 450);
            this.Name = "StartPage";
            this.Load += new System.EventHandler(this.StartPage_Load);
            this.Controls.SetChildIndex(this.textBoxDesc, 0);
            this.Controls.SetChildIndex(this.labelHint, 0);
            this.Controls.SetChildIndex(this.pictureBox2, 0);
            this.Controls.SetChildIndex(this.labelTitle, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #region StartPage

        /// <summary>
        /// constructor
        /// </summary>
        public StartPage()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // The string table is loaded before its fields are read. The texts are set after
            // InitializeComponent, so they replace whatever ApplyResources put there.
            StringTable.LoadStringResource();
            labelTitle.Text = StringTable.START_TITLE;
            labelHint.Text = StringTable.START_PAGE_HINT;
        }

        /// <summary>
        /// Application Name
        /// </summary>
        public string AppName
        {
            get
            {
                return m_strAppName;
            }
            // Only stores the value. Setting it after the Load event has fired does not refresh
            // the description.
            set
            {
                m_strAppName = value;
            }
        }

        /// <summary>
        /// Runs once, when the page first loads, and rebuilds the description text from
        /// m_strAppName or from m_iStartPageDescription.
        /// </summary>
        private void StartPage_Load(object sender, EventArgs e)
        {
            StringTable.LoadStringResource();
            // Null and empty are treated the same and both take the generic branch.
            if (m_strAppName == "" || m_strAppName == null)
            {
                string strTypeName = string.Empty;

                // m_iStartPageDescription is not declared here, so it comes from the base page. It
                // is compared with each HasDescriptionNumber value cast to int, and the seven
                // combinations map in turn to DESCRIPTION1 through DESCRIPTION7.
                switch (m_iStartPageDescription)
                {
                    case (int)HasDescriptionNumber.MusicEpgCm:
                        strTypeName = StringTable.START_PAGE_DESCRIPTION1;
                        break;
                    case (int)HasDescriptionNumber.MusicEpg:
                        strTypeName = StringTable.START_PAGE_DESCRIPTION2;
                        break;
                    case (int)HasDescriptionNumber.MusicCm:
                        strTypeName = StringTable.START_PAGE_DESCRIPTION3;
                        break;
                    case (int)HasDescriptionNumber.Music:
                        strTypeName = StringTable.START_PAGE_DESCRIPTION4;
                        break;
                    case (int)HasDescriptionNumber.EpgCm:
                        strTypeName = StringTable.START_PAGE_DESCRIPTION5;
                        break;
                    case (int)HasDescriptionNumber.Epg:
                        strTypeName = StringTable.START_PAGE_DESCRIPTION6;
                        break;
                    case (int)HasDescriptionNumber.Cm:
                        strTypeName = StringTable.START_PAGE_DESCRIPTION7;
                        break;
                    // An unmatched value leaves strTypeName empty, so the text becomes just
                    // START_PAGE_TEXT11 followed by START_PAGE_TEXT12.
                    default:
                        break;
                }

                // For example, when the value equals HasDescriptionNumber.Epg, the text is
                // START_PAGE_TEXT11 + START_PAGE_DESCRIPTION6 + START_PAGE_TEXT12.
                textBoxDesc.Text = StringTable.START_PAGE_TEXT11
                                    + strTypeName
                                    + StringTable.START_PAGE_TEXT12;
                // The hint label and its image are shown only in this generic branch.
                labelHint.Visible = true;
                this.pictureBox2.Visible = true;
            }
            else
            {
                // The application name is placed between START_PAGE_TEXT21 and START_PAGE_TEXT22,
                // and the hint controls are hidden.
                textBoxDesc.Text = StringTable.START_PAGE_TEXT21
                                    + m_strAppName
                                    + StringTable.START_PAGE_TEXT22;

                labelHint.Visible = false;
                this.pictureBox2.Visible = false;
            }
        }

        #endregion StartPage

        #region implementation of BasicPage

        /// <summary>
        /// Page Name
        /// </summary>
        public override string PageName
        {
            get
            {
                // The string table is loaded again on every read, so the name is always read from
                // loaded strings.
                StringTable.LoadStringResource();
                return StringTable.START_PAGE_NAME;
            }
        }

        /// <summary>
        /// Element Name
        /// </summary>
        protected override string ElementName
        {
            get
            {
                // This name comes from SengokuMisogiStringTable, not StringTable, so no load call
                // comes before it.
                return SengokuMisogiStringTable.START_PAGE_ELEMENT;
            }
        }

        #endregion
    }
    #endregion //StartPage class

    #region SettingDataManager class

    /// <summary>
    /// class SettingDataManager
    /// </summary>
    internal class SettingDataManager
    {
        /// <summary>
        /// SengokuControlInfo
        /// </summary>
        public SengokuControl SengokuControlInfo
        {
            // GetAllSettingPages reads the flags on this object without a null check. If it is
            // unset, that method's catch returns null.
            set { m_sc = value; }
            get { return m_sc; }
        }

        /// <summary>
        /// SetForceSteps
        /// </summary>
        public WizardType ForceSteps
        {
            // Only stored and returned. Nothing else in this class reads m_forceType.
            set { m_forceType = value; }
            get { return m_forceType; }
        }

        #region local variable

        /// <summary>
        /// Shared by all the write methods. It stays null until InitializeWriteManager succeeds,
        /// and until then each write method returns false without doing anything.
        /// </summary>
        private XmlWriter m_xmlWriter = null;
        private XmlReader m_xmlReader = null;

        /// <summary>
        /// Used as the fallback application name, and as the root element name written by
        /// InitializeWriteManager.
        /// </summary>
        private readonly string DEFAULT_APP_NAME = "Application.xml";
        /// <summary>
        /// Subkey path opened under HKEY_CURRENT_USER by both registry methods. Each application
        /// gets its own child key below it.
        /// </summary>
        private readonly string m_strVEESPath = @"SOFTWARE\Sony Corporation\PELVOVAN Original Function Setting";
        private readonly string m_strValue = "ReturnValue";
        private WizardType m_forceType = 0;
        /// <summary>
        /// Updated only when GetAllSettingPages finds at least one page. Otherwise it keeps its
        /// last value, which starts at 0.
        /// </summary>
        private int m_PageCount;

        private SengokuControl m_sc = null;
        #endregion

        #region internal method

        /// <summary>
        /// XMLファイル名取得
        /// </summary>
        /// <param name="strAppName">
        /// XMLのファイル名
        /// </param>
        /// <returns>
        /// 実際のxmlファイルへのパス
        /// </returns>
        private string GetXMLFileName(string strAppName)
        {
            // Builds the directory path under the all-users application data folder and creates it
            // if it is missing. If checking or creating throws, the method returns null.
            string path = System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            string strDirectoryName = path + @"\Sony Corporation\PELVOVAN Original Function Setting\UserData\";

            try
            {
                if (!Directory.Exists(strDirectoryName))
                {
                    Directory.CreateDirectory(strDirectoryName);
                }
            }
            catch (Exception)
            {
                return null;
            }

            // The file name is constant, so every reader and writer in this class opens the same
            // file.
            string strFileName = strDirectoryName + "Application2.xml";

            return strFileName;
        }

        /// <summary>
        /// 書き込みの初期化
        /// </summary>
        /// <param name="strAppName">アプリケーション名</param>
        /// <returns>true:成功 false失敗</returns>
        public bool InitializeWriteManager(string strAppName)
        {
            // Sets up UTF-16 output indented with tabs and no XML declaration. Because
            // OmitXmlDeclaration is true, WriteStartDocument writes no declaration. Returns false
            // if the path is null or Create throws, and in that case m_xmlWriter keeps its
            // previous value.
            bool bFlag = false;
            strAppName = "";

            if (strAppName == null || strAppName.Length == 0)
            {
                strAppName = DEFAULT_APP_NAME;
            }

            try
            {
                XmlWriterSettings setting = new XmlWriterSettings();
                setting.Encoding = Encoding.Unicode;
                setting.Indent = true;
                setting.IndentChars = "\t";
                setting.OmitXmlDeclaration = true;
                string strFileName = GetXMLFileName(strAppName);

                if (strFileName != null)
                {
                    // XmlWriter.Create replaces any existing file, so each write session starts
                    // that file over.
                    m_xmlWriter = XmlWriter.Create(strFileName, setting);
                    m_xmlWriter.WriteStartDocument();
                    // The root element is left open. The first WriteEndElement in
                    // CloseWriteManager closes it, so each StartWriteElement must be matched by
                    // EndWriteElement before that call.
                    m_xmlWriter.WriteStartElement(strAppName);
                    bFlag = true;
                }

            }
            catch (Exception)
            {

            }

            return bFlag;
        }

        /// <summary>
        /// ノードの開始
        /// </summary>
        /// <param name="strElement">要素名</param>
        /// <returns>true 成功 false 失敗</returns>
        public bool StartWriteElement(string strElement)
        {
            // Opens a child element that stays open until EndWriteElement. Attributes for it must
            // be written before any content.
            bool bFlag = false;

            if (m_xmlWriter != null)
            {
                try
                {
                    m_xmlWriter.WriteStartElement(strElement);
                    bFlag = true;
                }
                catch (Exception)
                {
                }
            }

            return bFlag;
        }

        /// <summary>
        /// 属性の書き込み
        /// </summary>
        /// <param name="strName">属性名</param>
        /// <param name="strValue">値</param>
        /// <returns>Treu 成功 false 失敗</returns>
        public bool WriteAttribute(string strName, string strValue)
        {
            // Valid only right after a start element. If content has already been written,
            // XmlWriter throws, the exception is caught, and the method returns false.
            bool bFlag = false;

            if (m_xmlWriter != null)
            {
                try
                {
                    m_xmlWriter.WriteAttributeString(strName, strValue);
                    bFlag = true;
                }
                catch (Exception)
                {
                }
            }

            return bFlag;
        }

        /// <summary>
        /// 属性の書き込み 複数
        /// </summary>
        /// <param name="strName">属性名</param>
        /// <param name="strValue">値</param>
        /// <returns>Treu 成功 false 失敗</returns>
        public bool WriteAttribute(string[] strName, string[] strValue)
        {
            // Names and values are paired by index. A length mismatch returns false and writes
            // nothing. If a later pair throws, the earlier pairs are already written but the
            // method still returns false.
            bool bFlag = false;

            if (m_xmlWriter != null)
            {
                if (strName.Length == strValue.Length)
                {
                    try
                    {
                        for (int i = 0; i < strName.Length; i++)
                        {
                            m_xmlWriter.WriteAttributeString(strName[i], strValue[i]);
                        }

                        bFlag = true;
                    }
                    catch (Exception)
                    {
                    }
                }
            }

            return bFlag;
        }

        /// <summary>
        /// 要素と値の書き込み
        /// </summary>
        /// <param name="strName">要素名</param>
        /// <param name="strValue">値</param>
        /// <returns>Treu 成功 false 失敗</returns>
        public bool WriteElementString(string strName, string strValue)
        {
            // Writes a complete element with text content and closes it at once, so it adds no
            // open element to balance.
            bool bFlag = false;

            if (m_xmlWriter != null)
            {
                try
                {
                    m_xmlWriter.WriteElementString(strName, strValue);
                    bFlag = true;
                }
                catch (Exception)
                {
                }
            }

            return bFlag;
        }

        /// <summary>
        /// 要素と値の書き込み 複数
        /// </summary>
        /// <param name="strName">要素名</param>
        /// <param name="strValue">値</param>
        /// <returns>Treu 成功 false 失敗</returns>
        public bool WriteElementString(string[] strName, string[] strValue)
        {
            // Same pairing rule as the array overload of WriteAttribute. For example, names
            // {"A","B"} with values {"1","2"} produce two sibling elements, A with text 1 and B
            // with text 2.
            bool bFlag = false;

            if (m_xmlWriter != null)
            {
                if (strName.Length == strValue.Length)
                {
                    try
                    {
                        for (int i = 0; i < strName.Length; i++)
                        {
                            m_xmlWriter.WriteElementString(strName[i], strValue[i]);
                        }

                        bFlag = true;
                    }
                    catch (Exception)
                    {
                    }
                }
            }

            return bFlag;
        }

        /// <summary>
        /// 要素の終了
        /// </summary>
        /// <returns>Treu 成功 false 失敗</returns>
        public bool EndWriteElement()
        {
            // Closes the innermost element that is still open. Calling it one time too many closes
            // the root early.
            bool bFlag = false;

            if (m_xmlWriter != null)
            {
                try
                {
                    m_xmlWriter.WriteEndElement();
                    bFlag = true;
                }
                catch (Exception)
                {
                }
            }

            return bFlag;
        }

        /// <summary>
        /// ファイルを閉じる
        /// </summary>
        /// <returns>Treu 成功 false 失敗</returns>
        public bool CloseWriteManager()
        {
            // First closes the root opened by InitializeWriteManager. WriteEndDocument then closes
            // any elements still open, and Flush writes out the buffered output.
            bool bFlag = false;
            if (m_xmlWriter != null)
            {
                try
                {
                    m_xmlWriter.WriteEndElement();
                    m_xmlWriter.WriteEndDocument();

                    m_xmlWriter.Flush();

                    bFlag = true;
                }
                catch (Exception)
                {
                }
                finally
                {
                    // The writer is closed even if the writes above fail. m_xmlWriter still refers
                    // to the closed writer afterwards, so later write calls throw inside their try
                    // blocks and return false.
                    m_xmlWriter.Close();
                }
            }

            return bFlag;
        }

        /// <summary>
        /// ユーザー情報からデータを取得する。
        /// </summary>
        /// <param name="elementName">属性要素名</param>
        /// <param name="attribName">属性名</param>
        /// <returns>最後の要素の属性値</returns>
        public string ReadXmlAttrib(string elementName, string attribName)
        {
            // Loads the whole file as a DOM and reads the attribute from the last element with
            // that tag, wherever it sits. For example, with two X elements whose a attributes are
            // 1 and 2, it returns "2". A missing file, no matching element, or a missing attribute
            // all throw, and the result is then empty.
            string svalue = String.Empty;
            string fileName = GetXMLFileName("");

            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(fileName);
                XmlNodeList list = doc.GetElementsByTagName(elementName);
                svalue = list[list.Count - 1].Attributes.GetNamedItem(attribName).InnerText;
            }
            catch
            {
                svalue = String.Empty;
            }

            return svalue;
        }

        /// <summary>
        /// 各種の属性値を取得する内部関数
        /// </summary>
        /// <param name="strAppName">
        /// 取得するアプリケーション
        /// </param>
        /// <param name="strElementName">
        /// 項目
        /// </param>
        /// <returns></returns>
        private bool GetChangeValue(string strAppName, string strElementName)
        {
            // Streams through the file and stops at the first element with the given name, unlike
            // ReadXmlAttrib, which takes the last. A missing Change attribute gives null, which
            // Convert.ToBoolean turns into false. Text other than "true" or "false" in any case
            // throws FormatException, is caught, and also gives false.
            bool bChange = false;
            XmlReader xmlReader = null;

            // A null or empty name falls back to the default. In any case the name does not affect
            // which file is read.
            if (string.IsNullOrEmpty(strAppName))
            {
                strAppName = DEFAULT_APP_NAME;
            }

            try
            {
                string xmlFileName = GetXMLFileName(strAppName);
                if (xmlFileName != string.Empty)
                {
                    xmlReader = XmlReader.Create(xmlFileName);
                    while (xmlReader.Read())
                    {
                        if (xmlReader.NodeType == XmlNodeType.Element)
                        {
                            if (xmlReader.Name == strElementName)
                            {
                                bChange = Convert.ToBoolean(xmlReader.GetAttribute("Change"));
                                break;
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            finally
            {
                // The reader is closed on every path, including after a parse error.
                if (xmlReader != null)
                {
                    xmlReader.Close();
                }
            }

            return bChange;
        }

        #endregion

        #region public method

        /// <summary>
        /// 各種の属性値を取得して、BasicPageのリストを作成する。
        /// </summary>
        /// <param name="strAppName"></param>
        /// <returns>リストへの参照</returns>
        public BasicPage[] GetAllSettingPages(string strAppName)
        {
            // Builds the pages in a fixed order: mature, EPG, CM, music, photo, EPG region, then
            // net manager. The order follows which flags on m_sc are set.
            BasicPage[] basicPageList = null;

            bool bEpgPage = false;
            bool bIDPage = false;
            int nPageNumber = 0;
            int i;
            // The loop counts shifts until zero: 31, 15, 7, 3, 1 makes 5 passes. Adding 4 gives 9
            // slots, more than the at most seven pages added below.
            for (i = 31; i > 0; i >>= 1)
            {
                ++nPageNumber;
            }

            nPageNumber += 4;

            BasicPage[] basicPageListWk = new BasicPage[nPageNumber];
            // From here the counter is reused as the index of the next free slot.
            nPageNumber = 0;

            try
            {
                // Each page gets its m_bIsChanged from the saved file before SetOldSetting runs on
                // it.
                if (m_sc.m_bMature)
                {
                    MatureManager mature = new MatureManager();
                    mature.m_bIsChanged = GetChangeValue(strAppName, SengokuMisogiStringTable.MATURE_MANAGER_PAGE_ELEMENT);
                    mature.SetOldSetting();
                    basicPageListWk[nPageNumber++] = mature;
                }

                if (m_sc.m_bEpg)
                {
                    EpgPage epg = new EpgPage();
                    epg.m_bIsChanged = GetChangeValue(strAppName, SengokuMisogiStringTable.EPG_PAGE_ELEMENT);
                    epg.SetOldSetting();
                    basicPageListWk[nPageNumber++] = epg;

                    // An EPG page turns on both the region page and the net manager page. A CM
                    // page turns on only the net manager page.
                    bEpgPage = true;
                    bIDPage = true;
                }

                if (m_sc.m_bCM)
                {
                    CmPage cm = new CmPage();
                    cm.m_bIsChanged = GetChangeValue(strAppName, SengokuMisogiStringTable.CM_PAGE_ELEMENT);
                    cm.SetOldSetting();
                    basicPageListWk[nPageNumber++] = cm;

                    bEpgPage = true;
                }

                if (m_sc.m_bMusic)
                {
                    MusicPage music = new MusicPage();
                    music.m_bIsChanged = GetChangeValue(strAppName, SengokuMisogiStringTable.MUSIC_PAGE_ELEMENT);
                    music.SetOldSetting();
                    basicPageListWk[nPageNumber++] = music;
                }

                if (m_sc.m_bPhoto)
                {
                    PhotoPage photo = new PhotoPage();
                    photo.m_bIsChanged = GetChangeValue(strAppName, SengokuMisogiStringTable.PHOTO_PAGE_ELEMENT);
                    photo.SetOldSetting();
                    basicPageListWk[nPageNumber++] = photo;
                }

                if (bIDPage)
                {
                    // The region and net manager pages get a changed flag but no SetOldSetting
                    // call.
                    EpgRegionPage epgRegion = new EpgRegionPage();
                    epgRegion.m_bIsChanged = GetChangeValue(strAppName, SengokuMisogiStringTable.EPG_REGION_PAGE_ELEMENT);
                    basicPageListWk[nPageNumber++] = epgRegion;
                }

                if (bEpgPage)
                {
                    NetManagerPage net = new NetManagerPage();
                    net.m_bIsChanged = GetChangeValue(strAppName, SengokuMisogiStringTable.NET_MANAGER_PAGE_ELEMENT);
                    basicPageListWk[nPageNumber++] = net;
                }

                // Copies the filled slots into an array of exact size. With no flags set, or on
                // any exception, the method returns null and m_PageCount keeps its previous value.
                if (nPageNumber > 0)
                {
                    basicPageList = new BasicPage[nPageNumber];
                    for (i = 0; i < nPageNumber; ++i)
                    {
                        basicPageList[i] = basicPageListWk[i];
                    }
                    m_PageCount = nPageNumber;
                }

            }
            catch
            {

            }

            return basicPageList;
        }

        /// <summary>
        /// ウィザードに表示するページ数を取得する。
        /// </summary>
        /// <returns></returns>
        public int GetPageCount()
        {
            // Reflects the last call to GetAllSettingPages that found at least one page.
            return m_PageCount;
        }

        /// <summary>
        /// XMLファイルがあれば、先頭から2始めの値を取得する
        /// </summary>
        /// <param name="strAppName">アプリケーション名</param>	
        /// <param name="strAttributeName">属性名</param>	
        /// <returns>データ有効(無効)</returns>
        public ReturnValue CheckUserData(string strAppName, string strAttributeName)
        {
            // Returns Failure unless the file exists and the value can be read.
            ReturnValue retVal = ReturnValue.Failure;
            XmlReader xmlReader = null;
            if (strAppName == null || strAppName.Length == 0)
            {
                strAppName = DEFAULT_APP_NAME;
            }

            try
            {
                string xmlFileName = GetXMLFileName(strAppName);
                if (xmlFileName != null)
                {
                    FileInfo xmlFile = new FileInfo(xmlFileName);
                    if (xmlFile.Exists)
                    {
                        xmlReader = XmlReader.Create(xmlFileName);
                        if (xmlReader.Read())
                        {
                            // Skips ahead to the first element named END_PAGE_ELEMENT. If none
                            // exists, the result stays Failure.
                            if (xmlReader.ReadToFollowing(SengokuMisogiStringTable.END_PAGE_ELEMENT))
                            {
                                // Walks that element's attributes in order and stops at the first
                                // one whose name differs. So the value is read only when the
                                // requested attribute comes first. For example, with A="2"
                                // followed by B="x", asking for A gives (ReturnValue)2, while
                                // asking for B stops at A and keeps Failure.
                                while (xmlReader.MoveToNextAttribute())
                                {
                                    // そのページには属性がない
                                    if (!xmlReader.Name.Equals(strAttributeName))
                                    {
                                        break;
                                    }

                                    // A value that is not numeric throws FormatException. The
                                    // catch below then leaves retVal as it was.
                                    retVal = (ReturnValue)Convert.ToInt32(xmlReader.GetAttribute(xmlReader.Name));
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Errors go only to the debug output, and the caller sees just the returned value.
                System.Diagnostics.Debug.WriteLine(e);
            }
            finally
            {
                if (xmlReader != null)
                {
                    xmlReader.Close();
                }
            }

            return retVal;
        }

        #endregion

        #region Registry operation

        /// <summary>
        /// レジストリにVAIOエラー＆復元ウィザード情報を記録する。
        /// </summary>
        /// <param name="strAppName">
        /// アプリケーション名
        /// </param>
        /// <param name="nRetValue">
        /// 書き込む値
        /// </param>
        public void WriteReturnValueToRegistry(string strAppName, int nRetValue)
        {
            // A null or empty name falls back to the default, so the value goes under the subkey
            // with that default name.
            if (strAppName == null || strAppName.Length == 0)
            {
                strAppName = DEFAULT_APP_NAME;
            }

            Microsoft.Win32.RegistryKey rKey1 = null;
            Microsoft.Win32.RegistryKey rKey2 = null;

            try
            {
                //HKEY_LOCAL_MACHINE\Software\Sony Corporation\PELVOVAN Original Function Setting\各プロジェクト名
                //\ReturnValue として0～5の値
                //   HKEY_LOCAL_MACHINE⇒HKEY_CURRENT_USER
                rKey1 = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(m_strVEESPath);

                if (rKey1 != null)
                {
                    // CreateSubKey opens the key if it already exists, so this both creates and
                    // updates. The int is stored as a DWORD value.
                    rKey2 = rKey1.CreateSubKey(strAppName);
                    if (rKey2 != null)
                    {
                        rKey2.SetValue(m_strValue, nRetValue);
                    }
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Debug.WriteLine(e);
            }
            finally
            {
                // The child key is closed before its parent.
                if (rKey2 != null)
                {
                    rKey2.Close();
                }

                if (rKey1 != null)
                {
                    rKey1.Close();
                }
            }
        }

        /// <summary>
        /// レジストリからVAIOエラー＆復元ウィザード情報を読み込む。
        /// </summary>
        /// <param name="strAppName">
        /// アプリケーション名
        /// </param>
        /// <returns>
        /// 読み込んだ値 (取得できない場合は -1)
        /// </returns>
        public int ReadReturnValueFromRegistry(string strAppName)
        {
            // Returns -1 if the key is missing. A missing value makes GetValue return null, and a
            // value that is not an int fails the cast; both exceptions are caught, so both cases
            // also return -1.
            int retVal = -1;
            if (strAppName == null || strAppName.Length == 0)
            {
                strAppName = DEFAULT_APP_NAME;
            }

            Microsoft.Win32.RegistryKey rKey = null;

            try
            {
                // Reads under CurrentUser, where WriteReturnValueToRegistry writes.
                rKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(m_strVEESPath + @"\" + strAppName);
                if (rKey != null)
                {
                    retVal = (int)rKey.GetValue(m_strValue);
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Debug.WriteLine(e);
            }
            finally
            {
                if (rKey != null)
                {
                    rKey.Close();
                }
            }

            return retVal;
        }
        #endregion Registry operation
    }
    #endregion SetingDataManager class
}
