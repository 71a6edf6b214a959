/*
 * Settings-wizard page where the user turns the CM information feature on or off. The constructor
 * fills the visible texts from StringTable. The Load handler lists up to five application names
 * inside groupBoxCM and restacks every control below it. SetOldSetting checks registry values to
 * see whether the feature is available and preselects "use" from the service state. SaveSetting
 * writes the radio choice through the same service-enable calls under the same registry condition.
 * Both depend on the m_bINSMgrInited and m_bIAzMgrInited flags held by the base page.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Sony.PELVOVAN.Utility.Entertainment.SettingWizard
{
    /// <summary>
    /// CM2ページ目
    /// </summary>
    internal partial class CmPage : ChoosePage
    {
        #region constructor
        public CmPage()
        {
            this.InitializeComponent();
            // Loads the string resources before any StringTable field below is read.
            StringTable.LoadStringResource();
            this.textBoxDesc.Text = StringTable.CM_SHOW;    // CM説明文
            this.textBox.Text = StringTable.CM_SHOWDES;     // 制限説明文
            this.labelTitle.Text = StringTable.CM_TITLE;    // 引用字符串 CM情報取得機能の...
            this.buttonProxy.Text = StringTable.BUTTON_TEXT;// エリアのプロキシ設定
            this.groupBoxCM.Text = StringTable.MATURE_GROUP;// 一駆問題をインストール...
            this.labelHintTitle.Text = StringTable.CM_SHOWDES_TITLE;//[備考]
            this.labelDes2.Text = StringTable.MATURE_MANAGER_SHOW2;// CM情報を利用...
            this.labelDisable.Text = StringTable.CM_EPG_DISABLED;
        }
        #endregion


        #region variable
        // タイプ
        public override WizardType StepType { get { return WizardType.CMData; } }
        // ページ名
        public override string PageName { get { StringTable.LoadStringResource(); return StringTable.CM_PAGE_NAME; } }
        // 詳細設定ボタンのボリアブル 
        private bool m_ButtonEnable = true;
        /// <summary>
        /// Registry subkeys: the first two supply application names for the Load handler, and the
        /// last two supply the analysis and import values tested in SetOldSetting and SaveSetting.
        /// </summary>
        private string AnalogPath = "SOFTWARE\\Sony Corporation\\VCM Manager Setting\\Capability\\Application\\RecordedTVAnalog";
        private string DigitalPath = "SOFTWARE\\Sony Corporation\\VCM Manager Setting\\Capability\\Application\\RecordedTVDigital";
        private string AnalyzePath = "SOFTWARE\\Sony Corporation\\VCM Manager Setting\\Capability\\Analyze";
        private string RecordedTVDigitalPath = "SOFTWARE\\Sony Corporation\\VCM Manager Setting\\Capability\\Import\\Application\\RecordedTVDigital";
        /// <summary>
        /// Upper limit on listed names; the Load handler lowers it to the real count when fewer
        /// names exist, and the lowered value stays in the field.
        /// </summary>
        private int iDisplayNum = 5;
        protected override string ElementName { get { return SengokuMisogiStringTable.CM_PAGE_ELEMENT; } }
        // 詳細設定ボタンのプロパティ
        /// <summary>
        /// 詳細ボタンのボリアブルを得るまたセットして.
        /// </summary>
        public bool ButtonEnable
        {
            // The radio handlers set buttonProxy.Enabled directly, so this flag reflects only the
            // last value assigned through this property.
            get { return this.m_ButtonEnable; }
            set { m_ButtonEnable = value; buttonProxy.Enabled = value; }
        }
        // NotAvailable模式
        public bool setDisable
        {
            set
            {
                // Passing false greys out both choices and shows the warning icon and text at the
                // same time; true reverses all four.
                this.radioButtonNoUse.Enabled = value;
                this.radioButtonUse.Enabled = value;
                this.pictureBoxWarring.Visible = !value;
                this.labelDisable.Visible = !value;
            }
        }
        #endregion


        #region method
        // 利用する
        private void radioButtonUse_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio handlers fire when the selection switches, and each leaves the detail
            // button enabled only while "use" is selected.
            bool btn = false;
            if (this.radioButtonUse.Checked)
            {
                btn = true;
            }
            this.buttonProxy.Enabled = btn;
        }
        // 利用しない
        private void radioButtonNoUse_CheckedChanged(object sender, EventArgs e)
        {
            bool bn = false;
            if (this.radioButtonNoUse.Checked)
            {
                bn = true;
            }
            this.buttonProxy.Enabled = !bn;
        }
        // レグドで設定
        public override void SetOldSetting()
        {
            // Starts at "do not use", so an unmet condition, an unsuccessful service query or any
            // exception caught below leaves that choice.
            this.SelectUse = false;
            try
            {
                bool bValue = false;
                if (m_bINSMgrInited)
                {
                    bool bPathAlzTVE = false;
                    bool bPathAlzGP = false;
                    // The first source counts as present when its analysis value is at least 1 and
                    // its import value is not "0"; the next test does the same for the second
                    // source.
                    if (1 <= Convert.ToInt32(ReadFromRegistryLocal(AnalyzePath, "AlzMgrTVDStreamTVE")) && "0" != ReadFromRegistryLocal(RecordedTVDigitalPath, "CyberLink TVEnhance")) 
                    {
                        bPathAlzTVE = true;
                    }
                    if (1 <= Convert.ToInt32(ReadFromRegistryLocal(AnalyzePath, "AlzMgrTVDStreamGPD")) && "0" != ReadFromRegistryLocal(RecordedTVDigitalPath, "Giga Pocket Digital"))
                    {
                        bPathAlzGP = true;
                    }
                    // Feature is available when AlzMgrCM ≥ 1 and (analog ≥ 1, or digital ≥ 1 with
                    // one source present), or when NSMgrCM ≥ 1; e.g. AlzMgrCM=1, analog=0,
                    // digital=1, first source present gives true.
                    if (Convert.ToInt32(ReadFromRegistryLocal(REGISTRY_PATH, "AlzMgrCM")) >= 1
                        && (Convert.ToInt32(ReadFromRegistryLocal(REGISTRY_TVPATH, "RecordedTVAnalog")) >= 1
                        || (Convert.ToInt32(ReadFromRegistryLocal(REGISTRY_TVPATH, "RecordedTVDigital")) >= 1
                        && (bPathAlzTVE || bPathAlzGP)))

                        || Convert.ToInt32(ReadFromRegistryLocal(REGISTRY_PATH, "NSMgrCM")) >= 1)
                    {
                        // Preselects "use" only when the query succeeds and reports the service as
                        // enabled.
                        if (GetINSMgrServiceEnable(2, ref bValue))
                        {
                            if (bValue)
                            {
                                this.SelectUse = true;
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }
        // 設定保存
        public override bool SaveSetting(bool bWhetherRegeditFolder)
        {
            bool bResult = true;
            try
            {
                if (m_bINSMgrInited)
                {
                    // Index 0 is set from m_bRuntime whatever the radio choice is; a failure marks
                    // the result but the remaining steps still run.
                    if (!SetINSMgrServiceEnable(0, m_bRuntime))
                    {
                        bResult = false;
                    }
                    //INSMgr 2
                    bool bPathAlzTVE = false;
                    bool bPathAlzGP = false;
                    // Same availability test as in SetOldSetting; when it fails, only the index 0
                    // call above is made and the result is not changed by it.
                    if (1 <= Convert.ToInt32(ReadFromRegistryLocal(AnalyzePath, "AlzMgrTVDStreamTVE")) && "0" != ReadFromRegistryLocal(RecordedTVDigitalPath, "CyberLink TVEnhance"))
                    {
                        bPathAlzTVE = true;
                    }
                    if (1 <= Convert.ToInt32(ReadFromRegistryLocal(AnalyzePath, "AlzMgrTVDStreamGPD")) && "0" != ReadFromRegistryLocal(RecordedTVDigitalPath, "Giga Pocket Digital"))
                    {
                        bPathAlzGP = true;
                    }
                    if (Convert.ToInt32(ReadFromRegistryLocal(REGISTRY_PATH, "AlzMgrCM")) >= 1
                        && (Convert.ToInt32(ReadFromRegistryLocal(REGISTRY_TVPATH, "RecordedTVAnalog")) >= 1
                        || (Convert.ToInt32(ReadFromRegistryLocal(REGISTRY_TVPATH, "RecordedTVDigital")) >= 1
                        && (bPathAlzTVE || bPathAlzGP))) 
                        
                        || Convert.ToInt32(ReadFromRegistryLocal(REGISTRY_PATH, "NSMgrCM")) >= 1)
                    {
                        if (!SetINSMgrServiceEnable(2, radioButtonUse.Checked))
                        {
                            bResult = false;
                        }
                        //Alz Mgr CM
                        if (m_bIAzMgrInited)
                        {
                            // Sets the other manager's index 6 from the same choice; if that
                            // manager was not initialized, the save counts as failed.
                            if (!SetAlzMgrServiceEnable(6, radioButtonUse.Checked))
                            {
                                bResult = false;
                            }
                        }
                        else
                        {
                            bResult = false;
                        }
                    }
                }
                else
                {
                    bResult = false;
                }
                // Two-argument overload that runs even after earlier failures, but is skipped if
                // an exception was thrown before it.
                SaveSetting(StringTable.VCM_MANAGER, m_bRuntime);
            }
            catch (Exception)
            {
                bResult = false;
            }
            // Records whether the save succeeded; a failed save leaves it false.
            this.m_bIsChanged = bResult;

            return bResult;
        }

        private void CmPage_Load(object sender, EventArgs e)
        {
            // Analog and digital name lists are combined by CompareAppName, and the result is
            // combined again with the second name list.
            string[] analogName = ReadAppName.GetAppName(AnalogPath);
            string[] DigitalName = ReadAppName.GetAppName(DigitalPath);
            string[] Temp = ReadAppName.CompareAppName(analogName, DigitalName);
            string[] SegokuName = ReadAppName.GetSengokuName();
            string[] Names = ReadAppName.CompareAppName(Temp, SegokuName);

            List<string> validName = new List<string>();
            // A null result lists nothing; null or empty entries are dropped before ordering.
            if (Names != null)
            {
                for (int i = 0; i < Names.Length;i++)
                {
                    if (!string.IsNullOrEmpty(Names[i]))
                    {
                        validName.Add(Names[i]);
                    }
                }
            }
            List<string> result = ReadAppName.MakeAppNameInOrder(validName);
            if (result != null)
            {
                // Shows every name when there are at most iDisplayNum of them, otherwise only the
                // first iDisplayNum in MakeAppNameInOrder's order.
                if (result.Count <= iDisplayNum)
                {
                    this.iDisplayNum = result.Count;
                }
                for (int i = 0; i < iDisplayNum; i++)
                {
                    this.labelCM.Text += result[i];
                    // Puts a line break between names but not after the last, so the label has
                    // exactly iDisplayNum lines.
                    if (i != iDisplayNum - 1)
                    {
                        this.labelCM.Text += '\n'; //making line changed
                    }
                }
                // One 18-pixel line per name plus 27 for the frame; with three names and the
                // designer position Y=120 the height is 81, labelDes2 moves to 216, the radios to
                // 241 and 266, the hint title to 306 and the text box to 326.
                this.groupBoxCM.Size = new System.Drawing.Size(this.groupBoxCM.Size.Width, 27 + iDisplayNum * 18);
                this.labelDes2.Location = new System.Drawing.Point(this.labelDes2.Location.X, this.groupBoxCM.Location.Y + this.groupBoxCM.Size.Height + 15); 
                this.radioButtonUse.Location = new System.Drawing.Point(this.radioButtonUse.Location.X, this.labelDes2.Location.Y + 25);
                this.radioButtonNoUse.Location = new System.Drawing.Point(this.radioButtonNoUse.Location.X, this.radioButtonUse.Location.Y + 25);
                this.labelHintTitle.Location = new System.Drawing.Point(this.labelHintTitle.Location.X, this.radioButtonNoUse.Location.Y + 40);
                this.textBox.Location = new System.Drawing.Point(this.textBox.Location.X, this.labelHintTitle.Location.Y + 20);
                this.buttonProxy.Location = new System.Drawing.Point(this.buttonProxy.Location.X, this.textBox.Location.Y + 23);
                this.pictureBoxWarring.Location = new System.Drawing.Point(this.pictureBoxWarring.Location.X, this.textBox.Location.Y + 60);
                this.labelDisable.Location = new System.Drawing.Point(this.labelDisable.Location.X, this.textBox.Location.Y + 60);
            }
        }

        /// <summary>
        /// Repeats the Load handler's restacking but uses the given height instead of groupBoxCM's
        /// own, so the group box itself is neither moved nor resized.
        /// </summary>
        public void ResetPosition(int groupHeight)
        {
            this.labelDes2.Location = new System.Drawing.Point(this.labelDes2.Location.X, this.groupBoxCM.Location.Y + groupHeight + 15); 
            this.radioButtonUse.Location = new System.Drawing.Point(this.radioButtonUse.Location.X, this.labelDes2.Location.Y + 25);
            this.radioButtonNoUse.Location = new System.Drawing.Point(this.radioButtonNoUse.Location.X, this.radioButtonUse.Location.Y + 25);
            this.labelHintTitle.Location = new System.Drawing.Point(this.labelHintTitle.Location.X, this.radioButtonNoUse.Location.Y + 40);
            this.textBox.Location = new System.Drawing.Point(this.textBox.Location.X, this.labelHintTitle.Location.Y + 20);
            this.buttonProxy.Location = new System.Drawing.Point(this.buttonProxy.Location.X, this.textBox.Location.Y + 23);
            this.pictureBoxWarring.Location = new System.Drawing.Point(this.pictureBoxWarring.Location.X, this.textBox.Location.Y + 60);
            this.labelDisable.Location = new System.Drawing.Point(this.labelDisable.Location.X, this.textBox.Location.Y + 60);
        }
        #endregion
    }
}
