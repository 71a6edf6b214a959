/*
 * A wizard step, derived from ChoosePage, that lets the user turn program information retrieval on
 * or off, with two radio buttons that enable or disable the detail button and panelRegion, which
 * holds the child pages added through AddPage. The constructor replaces the designer texts with
 * StringTable strings. On Load, application names gathered from two registry paths and ReadAppName
 * are listed, five at most, in the group box, and the controls below it are moved down to fit.
 * SetOldSetting preselects Use from the current service state, and SaveSetting writes the Use
 * choice back through BasicPage; both touch services only when BasicPage.m_bINSMgrInited is set.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Sony.PELVOVAN.Utility.Entertainment.SettingWizard
{
    partial class EpgPage : ChoosePage
    {

        #region メンバー変数

        /// <summary>
        /// Registry key paths passed to ReadAppName.GetAppName in EpgPage_Load, where the two
        /// results are combined with CompareAppName.
        /// </summary>
        private String AnalogPath = "SOFTWARE\\Sony Corporation\\VCM Manager Setting\\Capability\\Application\\RecordedTVAnalog";
        private String DigitalPath = "SOFTWARE\\Sony Corporation\\VCM Manager Setting\\Capability\\Application\\RecordedTVDigital";

        
        /// <summary>
        /// Holds the last value given to ButtonEnable; the radio handlers set buttonProxy.Enabled
        /// directly without updating this field, so the two can differ.
        /// </summary>
        private bool m_ButtonEnable = true; // 詳細設定ボタンの状態

        #endregion

        #region インスタンス/メソッド

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public EpgPage()
        {
            // Must come first, since the following lines overwrite the placeholder texts of
            // controls it configures.
            InitializeComponent();

            // Loads the string table before any of its fields are read.
            StringTable.LoadStringResource();
            this.textBoxDesc.Text = StringTable.EPG_SHOW;
            this.textBox.Text = StringTable.EPG_SHOWDES;
            this.labelTitle.Text = StringTable.EPG_TITLE;
            this.radioButtonUse.Text = StringTable.RADIO_BUTTON_USE;
            this.radioButtonNoUse.Text = StringTable.RADIO_BUTTON_NOUSE;
            this.buttonProxy.Text = StringTable.BUTTON_TEXT;
            this.labelDes.Text = StringTable.EPG_SHOW2;
            this.groupBoxEpg.Text = StringTable.MATURE_GROUP;
            this.labelEPGRegTitle.Text = StringTable.EPG_SHOWDES_TITLE;
            this.labelDisable.Text = StringTable.CM_EPG_DISABLED;

        }

        /// <summary>
        /// グループボックス部分の高さを返す。
        /// </summary>
        public int groupHeight
        {
            get
            {
                // Returns the designer height until EpgPage_Load resizes the box to 27 plus 18 per
                // listed name.
                return this.groupBoxEpg.Size.Height;
            }
        }

        public override WizardType StepType 
        {
            get
            {
                return WizardType.EpgData;
            }
        }

        /// <summary>
        /// このページの名称を返す。
        /// </summary>
        public override string PageName
        {
            get 
            {
                // Loads the string table itself before reading the name, rather than relying on
                // the constructor having done so.
                StringTable.LoadStringResource();
                return StringTable.EPG_PAGE_NAME;
            }
        }
          
        protected override string ElementName
        {
            get { return SengokuMisogiStringTable.EPG_PAGE_ELEMENT; }
        }

        /// <summary>
        /// 子ページを追加します。
        /// </summary>
        /// <param name="basicPage"></param>
        public void AddPage(BasicPage basicPage)
        {
            // Child pages go inside panelRegion, so they follow the Enabled state that the radio
            // handlers set on it.
            panelRegion.Controls.Add(basicPage);
        }

        /// <summary>
        /// EPG 利用チェックボタンが trueの時，詳細チェック部分の描画を行う。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButtonUse_CheckedChanged( object sender, EventArgs e )
        {
            // Both handlers run when the selection moves between the two buttons, and both set the
            // same state, so the result does not depend on which runs last.
            if (radioButtonUse.Checked)
            {
                panelRegion.Enabled = true;
                buttonProxy.Enabled = true;
            }
            else 
            {
                panelRegion.Enabled = false;
                buttonProxy.Enabled = false;
            }
        }

        private void radioButtonNoUse_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonNoUse.Checked)
            {
                panelRegion.Enabled = false;
                buttonProxy.Enabled = false;
            }

            else
            {
                panelRegion.Enabled = true;
                buttonProxy.Enabled = true;
            }
        }

        /// <summary>
        /// 古い設定を調べます
        /// </summary>
        public override void SetOldSetting()
        {

            // Defaults to not used; it becomes true only when a service reports enabled, and the
            // empty catch leaves it false on any exception.
            this.SelectUse = false;
            try
            {
                bool alzEpgOld = false; bool alzEpgDetailOld = false;
                // When the manager is not initialized, nothing is read and Use stays unselected.
                if (BasicPage.m_bINSMgrInited)
                {
                    //旧入力担当 EPGの確認　                    
                    if (1 <= System.Convert.ToInt32(ReadFromRegistryLocal(BasicPage.REGISTRY_PATH, "AlzMgrEPG"))
                        || 1 <= System.Convert.ToInt32(ReadFromRegistryLocal(BasicPage.REGISTRY_PATH, "NSMgrEPG")))
                    {
                        // The call fills alzEpgOld by ref; SelectUse is set only when the call
                        // returns true and the value is true.
                        if (BasicPage.GetINSMgrServiceEnable((int)INSService.INS_Epg, ref alzEpgOld))
                            if (alzEpgOld == true)
                                this.SelectUse = true;
                    }
                    // The detail service is checked only when the EPG service was not found
                    // enabled, which also covers flags below 1 or a failed call.
                    if (alzEpgOld == false)
                    {
                        //旧入力担当 EPG詳細情報取得の確認                        
                        if (1 <= System.Convert.ToInt32(ReadFromRegistryLocal(BasicPage.REGISTRY_PATH, "AlzMgrEPGDetail"))
                            || 1 <= System.Convert.ToInt32(ReadFromRegistryLocal(BasicPage.REGISTRY_PATH, "NSMgrEPGDetail")))
                        {
                            if (BasicPage.GetINSMgrServiceEnable((int)INSService.INS_PROM, ref alzEpgDetailOld))
                                if (alzEpgDetailOld == true)
                                    this.SelectUse = true;
                        }
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// 選択した設定を保存する
        /// </summary>
        /// <param name="bWhetherRegeditFolder"></param>
        /// <returns>成功ならTrue、失敗ならFalse</returns>
        public override bool SaveSetting(bool bWhetherRegeditFolder)
        {
            // Starts true; a failed Set call, an uninitialized manager or an exception turns it
            // false, but later steps still run.
            bool bResult = true;
            try
            {
                if (BasicPage.m_bINSMgrInited)
                {
                    //EPG：マスターコントロール設定
                    if (false == BasicPage.SetINSMgrServiceEnable((int)INSService.INS_VcmMgr, BasicPage.m_bRuntime))
                        bResult = false;
                    // Uses the same flag pairs as SetOldSetting; both services receive the same
                    // radioButtonUse.Checked value.
                    if (1 <= System.Convert.ToInt32(ReadFromRegistryLocal(BasicPage.REGISTRY_PATH, "AlzMgrEPG"))
                        || 1 <= System.Convert.ToInt32(ReadFromRegistryLocal(BasicPage.REGISTRY_PATH, "NSMgrEPG")))
                    {
                        if (false == BasicPage.SetINSMgrServiceEnable((int)INSService.INS_Epg, radioButtonUse.Checked))
                            bResult = false;
                    }
                    if (1 <= System.Convert.ToInt32(ReadFromRegistryLocal(BasicPage.REGISTRY_PATH, "AlzMgrEPGDetail"))
                        || 1 <= System.Convert.ToInt32(ReadFromRegistryLocal(BasicPage.REGISTRY_PATH, "NSMgrEPGDetail")))
                    {
                        if (false == BasicPage.SetINSMgrServiceEnable((int)INSService.INS_PROM, radioButtonUse.Checked))
                            bResult = false;
                    }
                }
                else
                {
                    // No service is written in this case, yet the SaveSetting overload below still
                    // runs.
                    bResult = false;
                }
                // Calls the two-argument overload with the VCM_MANAGER name; its return value does
                // not affect bResult.
                SaveSetting(StringTable.VCM_MANAGER, BasicPage.m_bRuntime);
            }
            catch (Exception)
            {
                bResult = false;
            }
            // The outcome is recorded as the changed flag, true only when every step succeeded.
            this.m_bIsChanged = bResult;
            return bResult;
        }

        /// <summary>
        /// 詳細設定ボタンの状態プロパティに対して、変更を行う
        /// </summary>
        public bool ButtonEnable
        {
            get { return this.m_ButtonEnable; }
            set
            {
                this.m_ButtonEnable = value;
                // Updates the field and the button together, unlike the radio handlers.
                buttonProxy.Enabled = value;
            }
        }

        /// <summary>
        /// Setting false disables both radio buttons and shows the warning icon and labelDisable;
        /// the getter reports only radioButtonNoUse.Enabled.
        /// </summary>
        public bool setDisable
        {
            set
            {
                radioButtonNoUse.Enabled = value;
                radioButtonUse.Enabled = value;
                pictureBoxWarring.Visible = !value;
                labelDisable.Visible = !value;
            }
            get
            {
                return radioButtonNoUse.Enabled;
            }
        }

        #endregion

        private void EpgPage_Load(object sender, EventArgs e)
        {
            // The two registry results are combined, then compared with the GetSengokuName list;
            // only non-empty entries of that comparison are kept.
            String[] allowAnalog = ReadAppName.GetAppName(AnalogPath);
            String[] allowDigital = ReadAppName.GetAppName(DigitalPath);
            String[] tempAppName = ReadAppName.CompareAppName(allowAnalog, allowDigital);
            String[] allSengokuApp = ReadAppName.GetSengokuName();
            String[] stillNotAllow = ReadAppName.CompareAppName(tempAppName, allSengokuApp);
            List<String> notAllowList = new List<string>();
            
             // A null comparison result leaves the list empty, and the empty list is still passed
             // to MakeAppNameInOrder.
             if(stillNotAllow!=null){
            for (int i = 0; i < stillNotAllow.Length; i++)
            {
                if (!String.IsNullOrEmpty(stillNotAllow[i]))
                    notAllowList.Add(stillNotAllow[i]);
            }
             }
            List<String> notAllowInOrder = ReadAppName.MakeAppNameInOrder(notAllowList);
            if (notAllowInOrder != null)
            {
                // Shows at most five names: seven names give max 5, three give max 3; names are
                // joined by newlines, with none after the last.
                int max = 5;
                if (notAllowInOrder.Count <= max)
                    max = notAllowInOrder.Count;
                for (int i = 0; i < max; i++)
                {
                    this.labelEpg.Text += notAllowInOrder[i];
                    if (i != (max - 1))
                        this.labelEpg.Text += "\n";
                }
                // Height is 27 plus 18 per line; three names give 81, and no names give 27 with an
                // empty label.
                this.groupBoxEpg.Size = new System.Drawing.Size(this.groupBoxEpg.Size.Width, 27 + max * 18);
                // Each control is placed relative to the one above it, so these lines must stay in
                // order; with the group at Y 120 and height 81, labelDes lands at 216, the radios
                // at 241 and 266, the title at 306, textBox at 326, panelRegion at 344,
                // buttonProxy at 349, and the warning icon and label at 386.
                this.labelDes.Location = new System.Drawing.Point(this.labelDes.Location.X, this.groupBoxEpg.Location.Y + this.groupBoxEpg.Size.Height + 15);
                this.radioButtonUse.Location = new System.Drawing.Point(this.radioButtonUse.Location.X, this.labelDes.Location.Y + 25);
                this.radioButtonNoUse.Location = new System.Drawing.Point(this.radioButtonNoUse.Location.X, this.radioButtonUse.Location.Y + 25);
                this.labelEPGRegTitle.Location = new System.Drawing.Point(this.labelEPGRegTitle.Location.X, this.radioButtonNoUse.Location.Y + 40);
                this.textBox.Location = new System.Drawing.Point(this.textBox.Location.X, this.labelEPGRegTitle.Location.Y + 20);
                this.panelRegion.Location = new System.Drawing.Point(this.panelRegion.Location.X, this.textBox.Location.Y + 18);
                this.buttonProxy.Location = new System.Drawing.Point(this.buttonProxy.Location.X, this.textBox.Location.Y + 23);
                this.pictureBoxWarring.Location = new System.Drawing.Point(this.pictureBoxWarring.Location.X, this.textBox.Location.Y + 60);
                this.labelDisable.Location = new System.Drawing.Point(this.labelDisable.Location.X,this.textBox.Location.Y+60);
            }
        }
    }
}
