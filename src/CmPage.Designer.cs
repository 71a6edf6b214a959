namespace Sony.PELVOVAN.Utility.Entertainment.SettingWizard
{
    partial class CmPage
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

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CmPage));
            this.labelHintTitle = new System.Windows.Forms.Label();
            this.groupBoxCM = new System.Windows.Forms.GroupBox();
            this.labelCM = new System.Windows.Forms.Label();
            this.labelDes2 = new System.Windows.Forms.Label();
            this.labelDisable = new System.Windows.Forms.Label();
            this.pictureBoxWarring = new System.Windows.Forms.PictureBox();
            this.groupBoxCM.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWarring)).BeginInit();
            this.SuspendLayout();
            // 
            // radioButtonUse
            // 
            this.radioButtonUse.FlatAppearance.BorderSize = 0;
            this.radioButtonUse.Location = new System.Drawing.Point(64, 257);
            this.radioButtonUse.MinimumSize = new System.Drawing.Size(93, 25);
            this.radioButtonUse.Size = new System.Drawing.Size(93, 25);
            this.radioButtonUse.TabIndex = 1;
            this.radioButtonUse.CheckedChanged += new System.EventHandler(this.radioButtonUse_CheckedChanged);
            // 
            // radioButtonNoUse
            // 
            this.radioButtonNoUse.FlatAppearance.BorderSize = 0;
            this.radioButtonNoUse.Location = new System.Drawing.Point(64, 284);
            this.radioButtonNoUse.TabIndex = 2;
            this.radioButtonNoUse.CheckedChanged += new System.EventHandler(this.radioButtonNoUse_CheckedChanged);
            // 
            // textBox
            // 
            this.textBox.Location = new System.Drawing.Point(28, 345);
            this.textBox.MinimumSize = new System.Drawing.Size(300, 30);
            this.textBox.Size = new System.Drawing.Size(506, 30);
            this.textBox.Text = "hint";
            // 
            // buttonProxy
            // 
            this.buttonProxy.AutoSize = true;
            this.buttonProxy.Location = new System.Drawing.Point(406, 388);
            this.buttonProxy.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.buttonProxy.Size = new System.Drawing.Size(135, 32);
            this.buttonProxy.TabIndex = 3;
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
            this.labelTitle.Text = "CM情報取得機能の利用";
            // 
            // textBoxDesc
            // 
            this.textBoxDesc.Location = new System.Drawing.Point(28, 62);
            this.textBoxDesc.MinimumSize = new System.Drawing.Size(240, 80);
            this.textBoxDesc.Size = new System.Drawing.Size(561, 80);
            this.textBoxDesc.Text = "（株）ゼータブリッジが提供するCM情報を利用すると、PELVOVAN Video Expolorer などで録画したテレビ番組に含まれているCM詳細情報を表示することができます。";
            // 
            // labelHintTitle
            // 
            this.labelHintTitle.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.labelHintTitle.Location = new System.Drawing.Point(28, 314);
            this.labelHintTitle.Name = "labelHintTitle";
            this.labelHintTitle.Size = new System.Drawing.Size(459, 26);
            this.labelHintTitle.TabIndex = 5;
            this.labelHintTitle.Text = "labelHintTitle";
            // 
            // groupBoxCM
            // 
            this.groupBoxCM.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.groupBoxCM.AutoSize = true;
            this.groupBoxCM.Controls.Add(this.labelCM);
            this.groupBoxCM.Location = new System.Drawing.Point(33, 120);
            this.groupBoxCM.Name = "groupBoxCM";
            this.groupBoxCM.Size = new System.Drawing.Size(520, 45);
            this.groupBoxCM.TabIndex = 13;
            this.groupBoxCM.TabStop = false;
            this.groupBoxCM.Text = "groupBoxCM";
            // 
            // labelCM
            // 
            this.labelCM.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.labelCM.AutoSize = true;
            this.labelCM.Location = new System.Drawing.Point(15, 18);
            this.labelCM.Margin = new System.Windows.Forms.Padding(3);
            this.labelCM.Name = "labelCM";
            this.labelCM.Size = new System.Drawing.Size(0, 18);
            this.labelCM.TabIndex = 0;
            // 
            // labelDes2
            // 
            this.labelDes2.Location = new System.Drawing.Point(28, 232);
            this.labelDes2.Name = "labelDes2";
            this.labelDes2.Size = new System.Drawing.Size(470, 26);
            this.labelDes2.TabIndex = 14;
            this.labelDes2.Text = "labelDes2";
            // 
            // labelDisable
            // 
            this.labelDisable.Location = new System.Drawing.Point(69, 453);
            this.labelDisable.Name = "labelDisable";
            this.labelDisable.Size = new System.Drawing.Size(520, 32);
            this.labelDisable.TabIndex = 15;
            this.labelDisable.Text = "CMDisable";
            this.labelDisable.Visible = false;
            // 
            // pictureBoxWarring
            // 
            this.pictureBoxWarring.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxWarring.Image")));
            this.pictureBoxWarring.Location = new System.Drawing.Point(31, 453);
            this.pictureBoxWarring.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pictureBoxWarring.Name = "pictureBoxWarring";
            this.pictureBoxWarring.Size = new System.Drawing.Size(32, 32);
            this.pictureBoxWarring.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxWarring.TabIndex = 16;
            this.pictureBoxWarring.TabStop = false;
            this.pictureBoxWarring.Visible = false;
            // 
            // CmPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 18F);
            this.Controls.Add(this.labelDisable);
            this.Controls.Add(this.pictureBoxWarring);
            this.Controls.Add(this.labelDes2);
            this.Controls.Add(this.groupBoxCM);
            this.Controls.Add(this.labelHintTitle);
            this.MinimumSize = new System.Drawing.Size(350, 540);
            this.Name = "CmPage";
            this.Size = new System.Drawing.Size(622, 540);
            this.Load += new System.EventHandler(this.CmPage_Load);
            this.Controls.SetChildIndex(this.labelHintTitle, 0);
            this.Controls.SetChildIndex(this.textBox, 0);
            this.Controls.SetChildIndex(this.buttonProxy, 0);
            this.Controls.SetChildIndex(this.labelTitle, 0);
            this.Controls.SetChildIndex(this.radioButtonNoUse, 0);
            this.Controls.SetChildIndex(this.radioButtonUse, 0);
            this.Controls.SetChildIndex(this.textBoxDesc, 0);
            this.Controls.SetChildIndex(this.groupBoxCM, 0);
            this.Controls.SetChildIndex(this.labelDes2, 0);
            this.Controls.SetChildIndex(this.pictureBoxWarring, 0);
            this.Controls.SetChildIndex(this.labelDisable, 0);
            this.groupBoxCM.ResumeLayout(false);
            this.groupBoxCM.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWarring)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelHintTitle;
        private System.Windows.Forms.GroupBox groupBoxCM;
        private System.Windows.Forms.Label labelCM;
        private System.Windows.Forms.Label labelDes2;
        private System.Windows.Forms.Label labelDisable;
        private System.Windows.Forms.PictureBox pictureBoxWarring;
    }
}
