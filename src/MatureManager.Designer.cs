#pragma warning disable 1591

namespace Sony.PELVOVAN.Utility.Entertainment.SettingWizard
{
    partial class MatureManager
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// : Component initialization
        /// </summary>
        private void InitializeComponent()
        {
            this.labelDes2 = new System.Windows.Forms.Label();
            this.labelMature = new System.Windows.Forms.Label();
            this.groupBoxMature = new System.Windows.Forms.GroupBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.groupBoxMature.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // radioButtonUse
            // 
            this.radioButtonUse.FlatAppearance.BorderSize = 0;
            this.radioButtonUse.Location = new System.Drawing.Point(64, 276);
            this.radioButtonUse.MinimumSize = new System.Drawing.Size(93, 25);
            this.radioButtonUse.Size = new System.Drawing.Size(93, 25);
            // 
            // radioButtonNoUse
            // 
            this.radioButtonNoUse.FlatAppearance.BorderSize = 0;
            this.radioButtonNoUse.Location = new System.Drawing.Point(64, 305);
            // 
            // textBox
            // 
            this.textBox.Location = new System.Drawing.Point(61, 267);
            this.textBox.MinimumSize = new System.Drawing.Size(0, 0);
            this.textBox.Size = new System.Drawing.Size(10, 10);
            this.textBox.Text = "この設定はあとからコントロールパネルで変更できます。";
            this.textBox.Visible = false;
            // 
            // buttonProxy
            // 
            this.buttonProxy.Location = new System.Drawing.Point(484, 511);
            this.buttonProxy.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.buttonProxy.Size = new System.Drawing.Size(135, 25);
            // 
            // labelTitle
            // 
            this.labelTitle.Font = new System.Drawing.Font("Meiryo", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTitle.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.labelTitle.Location = new System.Drawing.Point(31, 28);
            this.labelTitle.MinimumSize = new System.Drawing.Size(240, 22);
            this.labelTitle.Size = new System.Drawing.Size(295, 24);
            this.labelTitle.Text = "PELVOVAN コンテンツ解析マネージャの利用";
            // 
            // textBoxDesc
            // 
            this.textBoxDesc.Location = new System.Drawing.Point(28, 62);
            this.textBoxDesc.MinimumSize = new System.Drawing.Size(240, 60);
            this.textBoxDesc.Size = new System.Drawing.Size(559, 60);
            this.textBoxDesc.Text = "PELVOVAN コンテンツ解析マネージャを利用すると、VAIOで録画したテレビ番組を自動的に解析して、ダイジェスト再生やテロップ再生をしたり、CM情報を表示できるようになります。";
            // 
            // labelDes2
            //
            this.labelDes2.Location = new System.Drawing.Point(28, 243);
            this.labelDes2.Name = "labelDes2";
            this.labelDes2.Size = new System.Drawing.Size(538, 29);
            this.labelDes2.TabIndex = 13;
            this.labelDes2.Text = "labelDes2";
            // 
            // labelMature
            // 
            this.labelMature.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left))));
            this.labelMature.AutoSize = true;
            this.labelMature.Location = new System.Drawing.Point(15, 18);
            this.labelMature.Name = "labelMature";
            this.labelMature.Size = new System.Drawing.Size(0, 18);
            this.labelMature.TabIndex = 0;
            // 
            // groupBoxMature
            // 
            this.groupBoxMature.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxMature.AutoSize = true;
            this.groupBoxMature.Controls.Add(this.labelMature);
            this.groupBoxMature.Location = new System.Drawing.Point(33, 120);
            this.groupBoxMature.Name = "groupBoxMature";
            this.groupBoxMature.Size = new System.Drawing.Size(520, 45);
            this.groupBoxMature.TabIndex = 7;
            this.groupBoxMature.TabStop = false;
            this.groupBoxMature.Text = "mature group";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::Sony.PELVOVAN.Utility.Entertainment.SettingWizard.Properties.Resources.toolbar_allow;
            this.pictureBox2.Location = new System.Drawing.Point(64, 352);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(10, 10);
            this.pictureBox2.TabIndex = 12;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Visible = false;
            // 
            // MatureManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 18F);
            this.Controls.Add(this.groupBoxMature);
            this.Controls.Add(this.labelDes2);
            this.Controls.Add(this.pictureBox2);
            this.MinimumSize = new System.Drawing.Size(350, 374);
            this.Name = "MatureManager";
            this.Size = new System.Drawing.Size(622, 540);
            this.Load += new System.EventHandler(this.MatureManager_Load);
            this.Controls.SetChildIndex(this.pictureBox2, 0);
            this.Controls.SetChildIndex(this.labelDes2, 0);
            this.Controls.SetChildIndex(this.groupBoxMature, 0);
            this.Controls.SetChildIndex(this.textBox, 0);
            this.Controls.SetChildIndex(this.textBoxDesc, 0);
            this.Controls.SetChildIndex(this.radioButtonNoUse, 0);
            this.Controls.SetChildIndex(this.buttonProxy, 0);
            this.Controls.SetChildIndex(this.radioButtonUse, 0);
            this.Controls.SetChildIndex(this.labelTitle, 0);
            this.groupBoxMature.ResumeLayout(false);
            this.groupBoxMature.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label labelDes2;
        private System.Windows.Forms.Label labelMature;
        private System.Windows.Forms.GroupBox groupBoxMature;
        private System.Windows.Forms.PictureBox pictureBox2;
    }
}
