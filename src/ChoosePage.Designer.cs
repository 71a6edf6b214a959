using System.Windows.Forms;

namespace Sony.PELVOVAN.Utility.Entertainment.SettingWizard
{
    partial class ChoosePage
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChoosePage));
            this.radioButtonUse = new System.Windows.Forms.RadioButton();
            this.radioButtonNoUse = new System.Windows.Forms.RadioButton();
            this.textBox = new System.Windows.Forms.Label();
            this.buttonProxy = new System.Windows.Forms.Button();
            this.imageListMisogi = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // textBoxDesc
            // 
            this.textBoxDesc.Location = new System.Drawing.Point(30, 66);
            this.textBoxDesc.MinimumSize = new System.Drawing.Size(240, 120);
            this.textBoxDesc.Size = new System.Drawing.Size(240, 120);
            // 
            // radioButtonUse
            // 
            this.radioButtonUse.AutoSize = true;
            this.radioButtonUse.Checked = true;
            this.radioButtonUse.FlatAppearance.BorderSize = 0;
            this.radioButtonUse.FlatStyle = FlatStyle.System;
            this.radioButtonUse.Font = new System.Drawing.Font("Meiryo", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.radioButtonUse.Location = new System.Drawing.Point(35, 226);
            this.radioButtonUse.Margin = new System.Windows.Forms.Padding(2);
            this.radioButtonUse.MinimumSize = new System.Drawing.Size(93, 30);
            this.radioButtonUse.Name = "radioButtonUse";
            this.radioButtonUse.Size = new System.Drawing.Size(93, 30);
            this.radioButtonUse.TabIndex = 2;
            this.radioButtonUse.TabStop = true;
            this.radioButtonUse.Text = "Use";
            this.radioButtonUse.UseVisualStyleBackColor = true;
            this.radioButtonUse.Click += new System.EventHandler(this.radioButton_Click);
            // 
            // radioButtonNoUse
            // 
            this.radioButtonNoUse.AutoSize = true;
            this.radioButtonNoUse.FlatAppearance.BorderSize = 0;
            this.radioButtonNoUse.FlatStyle = FlatStyle.System;
            this.radioButtonNoUse.Font = new System.Drawing.Font("Meiryo", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonNoUse.Location = new System.Drawing.Point(35, 282);
            this.radioButtonNoUse.Margin = new System.Windows.Forms.Padding(2);
            this.radioButtonNoUse.Name = "radioButtonNoUse";
            this.radioButtonNoUse.Size = new System.Drawing.Size(70, 23);
            this.radioButtonNoUse.TabIndex = 3;
            this.radioButtonNoUse.TabStop = true;
            this.radioButtonNoUse.Text = "NoUse";
            this.radioButtonNoUse.UseVisualStyleBackColor = true;
            this.radioButtonNoUse.Click += new System.EventHandler(this.radioButton_Click);
            // 
            // textBox
            // 
            this.textBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox.Font = new System.Drawing.Font("Meiryo", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox.Location = new System.Drawing.Point(58, 314);
            this.textBox.Margin = new System.Windows.Forms.Padding(2);
            this.textBox.MinimumSize = new System.Drawing.Size(513, 46);
            this.textBox.Name = "textBox";
            this.textBox.Size = new System.Drawing.Size(597, 60);
            this.textBox.TabIndex = 4;
            // 
            // buttonProxy
            // 
            this.buttonProxy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonProxy.Location = new System.Drawing.Point(296, 414);
            this.buttonProxy.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonProxy.Name = "buttonProxy";
            this.buttonProxy.Size = new System.Drawing.Size(135, 28);
            this.buttonProxy.TabIndex = 5;
            this.buttonProxy.Text = "プロキシの設定(&D)...";
            this.buttonProxy.UseVisualStyleBackColor = true;
            this.buttonProxy.Visible = false;
            this.buttonProxy.Click += new System.EventHandler(this.buttonProxy_Click);
            // 
            // imageListMisogi
            // 
            this.imageListMisogi.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListMisogi.ImageStream")));
            this.imageListMisogi.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListMisogi.Images.SetKeyName(0, "original.ico");
            // 
            // ChoosePage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 18F);
            this.Controls.Add(this.radioButtonUse);
            this.Controls.Add(this.buttonProxy);
            this.Controls.Add(this.textBox);
            this.Controls.Add(this.radioButtonNoUse);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MinimumSize = new System.Drawing.Size(350, 450);
            this.Name = "ChoosePage";
            this.Size = new System.Drawing.Size(434, 473);
            this.Controls.SetChildIndex(this.textBoxDesc, 0);
            this.Controls.SetChildIndex(this.radioButtonNoUse, 0);
            this.Controls.SetChildIndex(this.textBox, 0);
            this.Controls.SetChildIndex(this.buttonProxy, 0);
            this.Controls.SetChildIndex(this.radioButtonUse, 0);
            this.Controls.SetChildIndex(this.labelTitle, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        protected RadioButton radioButtonUse;
        protected RadioButton radioButtonNoUse;
        protected Label textBox;

        protected System.Windows.Forms.Button buttonProxy;
        private System.Windows.Forms.ImageList imageListMisogi;
    }
}
