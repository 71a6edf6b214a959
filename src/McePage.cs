/*
 * A wizard page with no content of its own: building it loads the shared string resources and sets
 * the control name, and both its page name and its element name come back empty.
 */
using System.Windows.Forms;

namespace Sony.PELVOVAN.Utility.Entertainment.SettingWizard
{
    class McePage : BasicPage
    {
        private System.ComponentModel.IContainer components;

        /// 
        /// Clean up any resources being used.
        /// 
        /// true if managed resources should be disposed; otherwise, false.
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // McePage
            StringTable.LoadStringResource();
            this.Name = "McePage";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public McePage()
        {
            InitializeComponent();
        }

        public override string PageName
        {
            get
            {
                // Resources are reloaded on every read of the name, even though the value returned
                // is empty.
                StringTable.LoadStringResource();
                return string.Empty;
            }
        }


        protected override string ElementName
        {
            get
            {
                return string.Empty;
            }
        }
    }
}
