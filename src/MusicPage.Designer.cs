namespace Sony.PELVOVAN.Utility.Entertainment.SettingWizard
{
    partial class MusicPage
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码
        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MusicPage));
            this.musicLable = new System.Windows.Forms.Label();
            this.labelDes = new System.Windows.Forms.Label();
            this.groupBoxMusic = new System.Windows.Forms.GroupBox();
            this.labelMusic = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.buttonFolder = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.checkBox = new System.Windows.Forms.CheckBox();
            this.labelMusicHint = new System.Windows.Forms.Label();
            this.groupBoxMusic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // radioButtonUse
            // 
            this.radioButtonUse.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.radioButtonUse, "radioButtonUse");
            this.radioButtonUse.MinimumSize = new System.Drawing.Size(93, 26);
            this.radioButtonUse.CheckedChanged += new System.EventHandler(this.radioButtonUse_CheckedChanged);
            // 
            // radioButtonNoUse
            // 
            this.radioButtonNoUse.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.radioButtonNoUse, "radioButtonNoUse");
            this.radioButtonNoUse.CheckedChanged += new System.EventHandler(this.radioButtonNoUse_CheckedChanged);
            // 
            // textBox
            // 
            this.textBox.ForeColor = System.Drawing.SystemColors.HotTrack;
            resources.ApplyResources(this.textBox, "textBox");
            this.textBox.MinimumSize = new System.Drawing.Size(0, 0);
            // 
            // buttonProxy
            // 
            resources.ApplyResources(this.buttonProxy, "buttonProxy");
            // 
            // labelTitle
            // 
            resources.ApplyResources(this.labelTitle, "labelTitle");
            this.labelTitle.ForeColor = System.Drawing.SystemColors.HotTrack;
            // 
            // textBoxDesc
            // 
            resources.ApplyResources(this.textBoxDesc, "textBoxDesc");
            this.textBoxDesc.MinimumSize = new System.Drawing.Size(240, 50);
            // 
            // musicLable
            // 
            resources.ApplyResources(this.musicLable, "musicLable");
            this.musicLable.Name = "musicLable";
            // 
            // labelDes
            // 
            resources.ApplyResources(this.labelDes, "labelDes");
            this.labelDes.Name = "labelDes";
            // 
            // groupBoxMusic
            // 
            resources.ApplyResources(this.groupBoxMusic, "groupBoxMusic");
            this.groupBoxMusic.Controls.Add(this.labelMusic);
            this.groupBoxMusic.Name = "groupBoxMusic";
            this.groupBoxMusic.TabStop = false;
            // 
            // labelMusic
            // 
            resources.ApplyResources(this.labelMusic, "labelMusic");
            this.labelMusic.Name = "labelMusic";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::Sony.PELVOVAN.Utility.Entertainment.SettingWizard.Properties.Resources.hints;
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // buttonFolder
            // 
            this.buttonFolder.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.buttonFolder, "buttonFolder");
            this.buttonFolder.Name = "buttonFolder";
            this.buttonFolder.UseVisualStyleBackColor = false;
            this.buttonFolder.Click += new System.EventHandler(this.buttonFolder_Click);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.checkBox);
            this.panel1.Controls.Add(this.buttonFolder);
            this.panel1.Controls.Add(this.pictureBox2);
            this.panel1.Controls.Add(this.labelMusicHint);
            this.panel1.Controls.Add(this.labelDes);
            this.panel1.Controls.Add(this.musicLable);
            this.panel1.Controls.Add(this.radioButtonUse);
            this.panel1.Controls.Add(this.buttonProxy);
            this.panel1.Controls.Add(this.textBox);
            this.panel1.Controls.Add(this.radioButtonNoUse);
            this.panel1.Name = "panel1";
            this.panel1.Controls.SetChildIndex(this.radioButtonNoUse, 0);
            this.panel1.Controls.SetChildIndex(this.textBox, 0);
            this.panel1.Controls.SetChildIndex(this.buttonProxy, 0);
            this.panel1.Controls.SetChildIndex(this.radioButtonUse, 0);
            this.panel1.Controls.SetChildIndex(this.musicLable, 0);
            this.panel1.Controls.SetChildIndex(this.labelDes, 0);
            this.panel1.Controls.SetChildIndex(this.labelMusicHint, 0);
            this.panel1.Controls.SetChildIndex(this.pictureBox2, 0);
            this.panel1.Controls.SetChildIndex(this.buttonFolder, 0);
            this.panel1.Controls.SetChildIndex(this.checkBox, 0);
            // 
            // checkBox
            // 
            resources.ApplyResources(this.checkBox, "checkBox");
            this.checkBox.Name = "checkBox";
            this.checkBox.UseVisualStyleBackColor = true;
            // 
            // labelMusicHint
            // 
            resources.ApplyResources(this.labelMusicHint, "labelMusicHint");
            this.labelMusicHint.Name = "labelMusicHint";
            // 
            // MusicPage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBoxMusic);
            this.MinimumSize = new System.Drawing.Size(408, 810);
            this.Name = "MusicPage";
            this.Load += new System.EventHandler(this.MusicPage_Load);
            this.Controls.SetChildIndex(this.textBoxDesc, 0);
            this.Controls.SetChildIndex(this.labelTitle, 0);
            this.Controls.SetChildIndex(this.groupBoxMusic, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.groupBoxMusic.ResumeLayout(false);
            this.groupBoxMusic.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private System.Windows.Forms.Label musicLable;
        private System.Windows.Forms.Label labelDes;
        private System.Windows.Forms.GroupBox groupBoxMusic;
        private System.Windows.Forms.Label labelMusic;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Button buttonFolder;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox checkBox;
        private System.Windows.Forms.Label labelMusicHint;
    }
}
