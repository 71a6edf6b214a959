namespace Sony.PELVOVAN.Utility.Entertainment.SettingWizard
{
    /// <summary>
    /// EPG 設定ページクラス
    /// </summary>
    partial class EpgPage
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        public System.Windows.Forms.Panel panelRegion;
        private System.Windows.Forms.GroupBox groupBoxEpg;
        private System.Windows.Forms.Label labelEpg;
        private System.Windows.Forms.Label labelEPGRegTitle;
        private System.Windows.Forms.Label labelDes;
        private System.Windows.Forms.Label labelDisable;
        private System.Windows.Forms.PictureBox pictureBoxWarring;

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EpgPage));
            this.panelRegion = new System.Windows.Forms.Panel();
            this.groupBoxEpg = new System.Windows.Forms.GroupBox();
            this.labelEpg = new System.Windows.Forms.Label();
            this.labelEPGRegTitle = new System.Windows.Forms.Label();
            this.labelDes = new System.Windows.Forms.Label();
            this.labelDisable = new System.Windows.Forms.Label();
            this.pictureBoxWarring = new System.Windows.Forms.PictureBox();
            this.groupBoxEpg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWarring)).BeginInit();
            this.SuspendLayout();
            // 
            // radioButtonUse
            // 
            this.radioButtonUse.FlatAppearance.BorderSize = 0;
            this.radioButtonUse.Location = new System.Drawing.Point(64, 250);
            this.radioButtonUse.MinimumSize = new System.Drawing.Size(93, 25);
            this.radioButtonUse.Size = new System.Drawing.Size(93, 25);
            this.radioButtonUse.TabIndex = 1;
            this.radioButtonUse.CheckedChanged += new System.EventHandler(this.radioButtonUse_CheckedChanged);
            // 
            // radioButtonNoUse
            // 
            this.radioButtonNoUse.FlatAppearance.BorderSize = 0;
            this.radioButtonNoUse.Location = new System.Drawing.Point(64, 279);
            this.radioButtonNoUse.TabIndex = 2;
            this.radioButtonNoUse.CheckedChanged += new System.EventHandler(this.radioButtonNoUse_CheckedChanged);
            // 
            // textBox
            // 
            this.textBox.Location = new System.Drawing.Point(28, 345);
            this.textBox.MinimumSize = new System.Drawing.Size(513, 25);
            this.textBox.Size = new System.Drawing.Size(513, 25);
            // 
            // buttonProxy
            // 
            this.buttonProxy.AutoSize = true;
            this.buttonProxy.Location = new System.Drawing.Point(406, 373);
            this.buttonProxy.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.buttonProxy.Size = new System.Drawing.Size(135, 32);
            this.buttonProxy.TabIndex = 4;
            this.buttonProxy.Text = "詳細設定(&D)...";
            this.buttonProxy.Visible = true;
            // 
            // labelTitle
            // 
            this.labelTitle.Font = new System.Drawing.Font("Meiryo", 12F);
            this.labelTitle.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.labelTitle.Location = new System.Drawing.Point(31, 28);
            this.labelTitle.MinimumSize = new System.Drawing.Size(240, 24);
            this.labelTitle.Size = new System.Drawing.Size(240, 24);
            this.labelTitle.Text = "番組情報取得機能の利用";
            // 
            // textBoxDesc
            // 
            this.textBoxDesc.CausesValidation = false;
            this.textBoxDesc.Location = new System.Drawing.Point(28, 62);
            this.textBoxDesc.MinimumSize = new System.Drawing.Size(240, 100);
            this.textBoxDesc.Size = new System.Drawing.Size(562, 100);
            this.textBoxDesc.Text = "「テレビ王国」を利用すると、PELVOVAN Video Expolorer などで番組の詳細情報を表示することができます。以下の内容をご確認の上、ご利用ください。";
            // 
            // panelRegion
            // 
            this.panelRegion.BackColor = System.Drawing.SystemColors.Control;
            this.panelRegion.Location = new System.Drawing.Point(31, 373);
            this.panelRegion.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelRegion.Name = "panelRegion";
            this.panelRegion.Size = new System.Drawing.Size(314, 91);
            this.panelRegion.TabIndex = 3;
            // 
            // groupBoxEpg
            // 
            this.groupBoxEpg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.groupBoxEpg.AutoSize = true;
            this.groupBoxEpg.Controls.Add(this.labelEpg);
            this.groupBoxEpg.Location = new System.Drawing.Point(33, 120);
            this.groupBoxEpg.Name = "groupBoxEpg";
            this.groupBoxEpg.Size = new System.Drawing.Size(520, 45);
            this.groupBoxEpg.TabIndex = 12;
            this.groupBoxEpg.TabStop = false;
            this.groupBoxEpg.Text = "groupBoxEpg";
            // 
            // labelEpg
            // 
            this.labelEpg.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.labelEpg.AutoSize = true;
            this.labelEpg.Location = new System.Drawing.Point(15, 18);
            this.labelEpg.Name = "labelEpg";
            this.labelEpg.Size = new System.Drawing.Size(0, 18);
            this.labelEpg.TabIndex = 0;
            // 
            // labelEPGRegTitle
            // 
            this.labelEPGRegTitle.Font = new System.Drawing.Font("Meiryo", 9F);
            this.labelEPGRegTitle.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.labelEPGRegTitle.Location = new System.Drawing.Point(28, 322);
            this.labelEPGRegTitle.Name = "labelEPGRegTitle";
            this.labelEPGRegTitle.Size = new System.Drawing.Size(317, 21);
            this.labelEPGRegTitle.TabIndex = 13;
            this.labelEPGRegTitle.Text = "labelEPGRegTitle";
            // 
            // labelDes
            // 
            this.labelDes.Location = new System.Drawing.Point(28, 232);
            this.labelDes.Name = "labelDes";
            this.labelDes.Size = new System.Drawing.Size(552, 21);
            this.labelDes.TabIndex = 14;
            this.labelDes.Text = "labelDes";
            // 
            // labelDisable
            // 
            this.labelDisable.Location = new System.Drawing.Point(69, 472);
            this.labelDisable.Name = "labelDisable";
            this.labelDisable.Size = new System.Drawing.Size(511, 32);
            this.labelDisable.TabIndex = 17;
            this.labelDisable.Text = "EPGDisable";
            this.labelDisable.Visible = false;
            // 
            // pictureBoxWarring
            // 
            this.pictureBoxWarring.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxWarring.Image")));
            this.pictureBoxWarring.Location = new System.Drawing.Point(31, 472);
            this.pictureBoxWarring.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pictureBoxWarring.Name = "pictureBoxWarring";
            this.pictureBoxWarring.Size = new System.Drawing.Size(32, 32);
            this.pictureBoxWarring.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxWarring.TabIndex = 18;
            this.pictureBoxWarring.TabStop = false;
            this.pictureBoxWarring.Visible = false;
            // 
            // EpgPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 18F);
            this.Controls.Add(this.labelDisable);
            this.Controls.Add(this.pictureBoxWarring);
            this.Controls.Add(this.labelDes);
            this.Controls.Add(this.labelEPGRegTitle);
            this.Controls.Add(this.groupBoxEpg);
            this.Controls.Add(this.panelRegion);
            this.MinimumSize = new System.Drawing.Size(350, 540);
            this.Name = "EpgPage";
            this.Size = new System.Drawing.Size(622, 540);
            this.Load += new System.EventHandler(this.EpgPage_Load);
            this.Controls.SetChildIndex(this.panelRegion, 0);
            this.Controls.SetChildIndex(this.radioButtonNoUse, 0);
            this.Controls.SetChildIndex(this.radioButtonUse, 0);
            this.Controls.SetChildIndex(this.labelTitle, 0);
            this.Controls.SetChildIndex(this.textBox, 0);
            this.Controls.SetChildIndex(this.textBoxDesc, 0);
            this.Controls.SetChildIndex(this.buttonProxy, 0);
            this.Controls.SetChildIndex(this.groupBoxEpg, 0);
            this.Controls.SetChildIndex(this.labelEPGRegTitle, 0);
            this.Controls.SetChildIndex(this.labelDes, 0);
            this.Controls.SetChildIndex(this.pictureBoxWarring, 0);
            this.Controls.SetChildIndex(this.labelDisable, 0);
            this.groupBoxEpg.ResumeLayout(false);
            this.groupBoxEpg.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWarring)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
