/*
 * Runs a step-by-step setup wizard as a Windows Forms user control. A list on the left names each
 * page, and a panel on the right shows one page at a time with Back, Next and Cancel buttons. On
 * Load it decides which pages to build from the display and force flags, capability values in the
 * registry and a saved XML file. If only the start and end pages remain, it closes at once. Next
 * and Back move m_nCurrentStep and keep the list selection and highlight labels in step with it.
 * On the first page without m_bPurview, Next relaunches a setup program with a command line
 * holding the wizard state. On the end page, Next saves every page, copies the working XML over
 * the saved one, records the result in the registry and closes the form.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Xml;
using Sony.PELVOVAN.Utility.Entertainment.SettingWizard.Properties;

namespace Sony.PELVOVAN.Utility.Entertainment.SettingWizard
{
    /// <summary>
    /// Callers set the application name, display type and page flags before the control loads. Page
    /// selection happens once, in the Load handler, and reads those fields only at that point.
    /// </summary>
    public class SengokuControl : UserControl
    {

        /// <summary>
        /// Shell folder identifiers passed to GetCommonFolerPath when collecting the default photo,
        /// video and music folders.
        /// </summary>
        private const Int32 CSIDL_MYVIDEO = 0x000e;
        private const Int32 CSIDL_COMMON_MUSIC = 0x0035;
        private const Int32 CSIDL_COMMON_PICTURES = 0x0036;
        private const Int32 CSIDL_COMMON_VIDEO = 0x0037;

        /// <summary>
        /// registry path of capability information
        /// </summary>
        private static string REGISTRY_PATH = @"SOFTWARE\Sony Corporation\VCM Manager Setting\Capability";
        /// <summary>
        /// registry path of import capability information
        /// </summary>
        private static string REGISTRY_TVPATH = @"SOFTWARE\Sony Corporation\VCM Manager Setting\Capability\Import";
        /// <summary>
        /// minimum width of the control
        /// </summary>
        public static readonly int MinimumWidth = 700;
        /// <summary>
        /// minimum height of the control
        /// </summary>
        public static readonly int MinimumHeight = 500;

        #region "Designer"
        /// <summary>
        /// The container owns the image list, so disposing the container releases it together with
        /// the control.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button buttonBack;
        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.ListBox listBox;
        private System.Windows.Forms.Panel panelPage;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.Button buttonNext;
        public System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.ImageList Misogi_imageList;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed</param>
        protected override void Dispose(bool disposing)
        {
            // The container is released only on an explicit dispose, not when called from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout of the control
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SengokuControl));
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.listBox = new System.Windows.Forms.ListBox();
            this.panelPage = new System.Windows.Forms.Panel();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonNext = new System.Windows.Forms.Button();
            this.Misogi_imageList = new System.Windows.Forms.ImageList(this.components);
            this.buttonBack = new System.Windows.Forms.Button();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.SuspendLayout();
            //
            // splitContainer
            //
            this.splitContainer.BackColor = System.Drawing.SystemColors.ActiveBorder;
            resources.ApplyResources(this.splitContainer, "splitContainer");
            this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer.Name = "splitContainer";
            //
            // splitContainer.Panel1
            //
            this.splitContainer.Panel1.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainer.Panel1.Controls.Add(this.label2);
            this.splitContainer.Panel1.Controls.Add(this.label1);
            this.splitContainer.Panel1.Controls.Add(this.listBox);
            this.splitContainer.Panel1.Resize += new System.EventHandler(this.splitContainer_Panel1_Resize);
            //
            // splitContainer.Panel2
            //
            this.splitContainer.Panel2.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainer.Panel2.Controls.Add(this.panelPage);
            this.splitContainer.Panel2.Controls.Add(this.buttonCancel);
            this.splitContainer.Panel2.Controls.Add(this.buttonNext);
            this.splitContainer.Panel2.Controls.Add(this.buttonBack);
            resources.ApplyResources(this.splitContainer.Panel2, "splitContainer.Panel2");
            this.splitContainer.TabStop = false;
            //
            // label2
            //
            this.label2.BackColor = System.Drawing.Color.Gray;
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Image = Resources._31;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            //
            // label1
            //
            this.label1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label1.Image = Resources._301;
            this.label1.Name = "label1";
            this.label1.LocationChanged += new System.EventHandler(this.label1_LocationChanged);
            //
            // listBox
            //
            this.listBox.BackColor = System.Drawing.SystemColors.ControlLightLight;
            resources.ApplyResources(this.listBox, "listBox");
            this.listBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.listBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.listBox.FormattingEnabled = true;
            this.listBox.Name = "listBox";
            this.listBox.TabStop = false;
            this.listBox.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listBox_MouseDoubleClick);
            this.listBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listBox_MouseClick);
            this.listBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.listBox_DrawItem);
            this.listBox.Enter += new System.EventHandler(this.listBox_Enter);
            this.listBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.listBox_MouseMove);
            this.listBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listBox_MouseDown);
            //
            // panelPage
            //
            resources.ApplyResources(this.panelPage, "panelPage");
            this.panelPage.BackColor = System.Drawing.Color.Transparent;
            this.panelPage.MinimumSize = new System.Drawing.Size(300, 300);
            this.panelPage.Name = "panelPage";
            //
            // buttonCancel
            //
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.MinimumSize = new System.Drawing.Size(75, 23);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            this.buttonCancel.Leave += new System.EventHandler(this.buttonCancel_Leave);
            //
            // buttonNext
            //
            resources.ApplyResources(this.buttonNext, "buttonNext");
            this.buttonNext.Cursor = System.Windows.Forms.Cursors.Default;
            this.buttonNext.ImageList = this.Misogi_imageList;
            this.buttonNext.MinimumSize = new System.Drawing.Size(75, 23);
            this.buttonNext.Name = "buttonNext";
            this.buttonNext.UseVisualStyleBackColor = true;
            this.buttonNext.Click += new System.EventHandler(this.buttonNext_Click);
            //
            // Misogi_imageList
            //
            this.Misogi_imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("Misogi_imageList.ImageStream")));
            this.Misogi_imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.Misogi_imageList.Images.SetKeyName(0, "music.jpg");
            this.Misogi_imageList.Images.SetKeyName(1, "pic.jpg");
            this.Misogi_imageList.Images.SetKeyName(2, "Purview.ico");
            //
            // buttonBack
            //
            resources.ApplyResources(this.buttonBack, "buttonBack");
            this.buttonBack.MinimumSize = new System.Drawing.Size(75, 23);
            this.buttonBack.Name = "buttonBack";
            this.buttonBack.UseVisualStyleBackColor = true;
            this.buttonBack.Enter += new System.EventHandler(this.buttonBack_Enter);
            this.buttonBack.Click += new System.EventHandler(this.buttonBack_Click);
            //
            // SengokuControl
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.MinimumSize = new System.Drawing.Size(700, 500);
            this.Name = "SengokuControl";
            this.Load += new System.EventHandler(this.SengokuControl_Load);
            this.SizeChanged += new System.EventHandler(this.SengokuControl_SizeChanged);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        #region "DLL"
        /// <summary>
        /// ShellExcute
        /// </summary>
        [DllImport("shell32.dll", CharSet = CharSet.Auto)]
        public static extern int ShellExecute(IntPtr hwnd, string lpOperation, string lpFile, string lpParameters, string lpDirectory, int nShowCmd);

        #region /* public implementation member - interface */
        //**************************************
        // Member Function
        //**************************************

        /*/////////////////////////////////////
		 *  get the type of network manager proxy to set ie.
		 *      0: no proxy
		 *      1: ie proxy
		 *      2: manual proxy
		 */
        [DllImport("VcmWrapper.dll", CharSet = CharSet.Unicode)]
        private static extern int GetINSMgrProxyType();
        /*/////////////////////////////////////
		 *  get the address of network manager proxy to set ie.
		 */
        [DllImport("VcmWrapper.dll", CharSet = CharSet.Unicode)]
        private static extern bool GetINSMgrProxyAddress(char[] area);
        /*/////////////////////////////////////
		 *  get the port of network manager proxy to set ie.
		 */
        [DllImport("VcmWrapper.dll", CharSet = CharSet.Unicode)]
        private static extern int GetINSMgrProxyPort();
        /*/////////////////////////////////////
         *  get common folder path
         *   iFolder:  folder id
         * 	 CSIDL_MYVIDEO, 
	     * 	 CSIDL_COMMON_MUSIC
         * 	 CSIDL_COMMON_PICTURES
	     * 	 CSIDL_COMMON_VIDEO
         *   path, size: buffer, and its size
         */
        [DllImport("VcmWrapper.dll", CharSet = CharSet.Unicode)]
        private static extern int GetCommonFolerPath(int i, System.Text.StringBuilder path, int iSize);
        #endregion

        #endregion



        #region 成員宣告
        /// <summary>
        /// during registry information query
        /// </summary>
        private readonly string AnalyzePath = @"SOFTWARE\Sony Corporation\VCM Manager Setting\Capability\Analyze";
        /// <summary>
        /// during registry information query
        /// </summary>
        private readonly string RecordedTVDigitalPath = @"SOFTWARE\Sony Corporation\VCM Manager Setting\Capability\Import\Application\RecordedTVDigital";
        /// <summary>
        /// Handle
        /// </summary>
        public IntPtr m_Handle = IntPtr.Zero;

        /// <summary>
        /// Exit Code
        /// </summary>
        public ReturnValue m_rvCode = ReturnValue.Failure;
        /// <summary>
        /// may show the page
        /// </summary>
        private WizardType m_wizardType = WizardType.All;


        /// <summary>
        /// type to show the page of sengokuwindow
        /// </summary>
        private DisplayType m_displayType = DisplayType.NoDoModal;

        /// <summary>
        /// setup was launched with administrator privilege
        /// </summary>
        public bool m_Twice;
        /// <summary>
        /// UI language is Japanese
        /// </summary>
        public bool m_bJpLanguage;
        /// <summary>
        /// pages to display
        /// </summary>
        private BasicPage[] m_Pages;
        /// <summary>
        /// pages of saved setting
        /// </summary>
        private BasicPage[] m_PagesOld;
        /// <summary>
        /// pages forced to display
        /// </summary>
        private WizardType m_forceType;
        /// <summary>
        /// application name
        /// </summary>
        private string m_strAppName;
        /// <summary>
        /// user name
        /// </summary>
        private string m_strUserName;
        /// <summary>
        /// index of current page
        /// </summary>
        private int m_nCurrentStep;
        /// <summary>
        /// parent window
        /// </summary>
        private object m_parentObject;
        /// <summary>
        /// window may be closed
        /// </summary>
        private bool m_bExit;
        /// <summary>
        /// started with administrator privilege
        /// </summary>
        private bool m_bPurview;
        /// <summary>
        /// number of arranged pages
        /// </summary>
        private int m_MaxIndex;
        /// <summary>
        /// Each of these flags is mirrored into a static on BasicPage by the IAzMgrInit, INSMgrInit
        /// and IAsyncInit setters.
        /// </summary>
        private bool m_bIAzMgrInited;
        private bool m_bINSMgrInited;
        private bool m_bIAsyncInited;

        #region page mature

        /// <summary>
        /// split visible
        /// </summary>
        public bool m_bMature = true;

        #endregion

        #region page epg
        /// <summary>
        /// split visible
        /// </summary>
        public bool m_bEpg = true;
        #endregion

        #region page cm
        /// <summary>
        /// split visible
        /// </summary>
        public bool m_bCM = true;
        #endregion

        #region page photo
        /// <summary>
        /// split visible
        /// </summary>
        public bool m_bPhoto = true;
        #endregion

        #region page music
        /// <summary>
        /// split visible
        /// </summary>
        public bool m_bMusic = true;
        #endregion

        #endregion

        /// <summary>
        /// constration
        /// </summary>
        public SengokuControl()
        {
            // The localized texts are assigned after InitializeComponent, so they replace whatever
            // text the resources applied to the three buttons.
            InitializeComponent();

            buttonBack.Text = StringTable.BUTTON_BACK;
            buttonNext.Text = StringTable.BUTTON_NEXT;
            buttonCancel.Text = StringTable.BUTTON_CANCEL;

            this.buttonNext.Focus();
        }


        #region "Function(CallFromApplication)"

        /// <summary>
        /// music folders of user
        /// </summary>
        public List<string> UserMusicFolder
        {
            // The list is held in a static on BasicPage, so it is shared by every page and every
            // instance of this control.
            get { return BasicPage.UserMusicFolder; }
            set { BasicPage.UserMusicFolder = value; }
        }

        /// <summary>
        /// photo folders of user
        /// </summary>
        public List<string> UserPhotoFolder
        {
            get { return BasicPage.UserPhotoFolder; }
            set { BasicPage.UserPhotoFolder = value; }
        }

        /// <summary>
        /// Set Application Name of SettingData
        /// When it is called, it succeeds when the name is not an unregistered name.  
        /// </summary>
        /// <param name="strApplicationName">Application name</param>
        /// <returns>if the process is completed, return Success, otherwise NG</returns>
        public ReturnValue SetApplicationName(string strApplicationName)
        {
            ReturnValue ret = ReturnValue.Success;
            // A null or empty name returns Failure and leaves any earlier name in place.
            if ((strApplicationName == null) || (strApplicationName.Length == 0))
            {
                ret = ReturnValue.Failure;
            }
            else
            {
                m_strAppName = strApplicationName;
            }

            return ret;
        }

        /// <summary>
        /// Display Type of SengokuWindow,Setting of Parent Window to which display with DoModal() 
        /// If SengokuTyps is assigned DoModal, you can only operate SengokuWindow even by global call. 
        /// The main role holds internally with m_ParentObject, and form is the first it when it 
        /// holds it when it's NULL, Initenvirion is returned and Error. 
        /// </summary>
        /// <param name="displayType">Display Type</param>
        /// <param name="obj">Parent Window</param>
        /// <returns>Success if the process is completed, NG</returns>
        public ReturnValue SetDisplayType(DisplayType displayType, Object obj)
        {
            ReturnValue ret = ReturnValue.Success;

            // The display type is stored even when the call fails. Only DoModal needs a parent,
            // and a null parent yields Failure without replacing m_parentObject.
            m_displayType = displayType;
            if (m_displayType.Equals(DisplayType.DoModal))
            {
                if (obj == null)
                {
                    ret = ReturnValue.Failure;
                }
                else
                {
                    m_parentObject = obj;
                }
            }

            return ret;
        }

        /// <summary>
        /// Initialize of Envinronment of Sengoku Misogi, It is differed it with each Setting Page, and it display it
        /// </summary>
        /// <returns>Success if the process is completed, NG</returns>
        public ReturnValue InitEntironment()
        {
            // Shows every page type with no forced page.
            return this.InitEntironment(WizardType.All, WizardType.Dummy);
        }

        /// <summary>
        /// Initialize of Envinronment of Sengoku Misogi, It is differed it with each Setting Page, and it display it
        /// </summary>
        /// <param name="displayPage">Page to display</param>
        /// <returns>Success if the process is completed, NG</returns>
        public ReturnValue InitEntironment(WizardType displayPage)
        {
            return this.InitEntironment(displayPage, WizardType.Dummy);
        }
        /// <summary>
        /// Initialize of Envinronment of Sengoku Misogi
        /// It is differed it with each Setting Page, and it display it
        /// Here you can indicate the page which must displayed.
        /// </summary>
        /// <param name="displayPage">Page to display</param>
        /// <param name="forcePage">Page to forced to display</param>
        /// <returns>Success if the process is completed, NG</returns>
        public ReturnValue InitEntironment(WizardType displayPage, WizardType forcePage)
        {
            // Nothing is built here. AddDisplayPages reads both stored sets when the Load handler
            // runs, so these must be set before the control is loaded.
            this.m_wizardType = displayPage;
            this.m_forceType = forcePage;
            return ReturnValue.Success;
        }
        /// <summary>
        /// Pages which may show the wizard.
        /// </summary>
        public WizardType DisplaySteps
        {
            get { return this.m_wizardType; }
            set { this.m_wizardType = value; }
        }

        /// <summary>
        /// Set Page which must show the wizard.
        /// </summary>
        public WizardType ForceSteps
        {
            get { return this.m_forceType; }
            set { this.m_forceType = value; }
        }

        /// <summary>
        /// title of AppName
        /// </summary>
        public string AppName
        {
            get { return this.m_strAppName; }
            set { this.m_strAppName = value; }
        }

        /// <summary>
        /// UserName
        /// </summary>
        public string UserName
        {
            get { return this.m_strUserName; }
            set { this.m_strUserName = value; }
        }

        /// <summary>
        /// get whether to finish the window
        /// </summary>
        public bool ControlExit
        {
            // Set only internally, when the wizard finishes, relaunches or is cancelled with
            // confirmation. While it is false, the DoModal form's closing handler asks before
            // closing.
            get { return this.m_bExit; }
        }

        /// <summary>
        /// the number of displaying the page
        /// </summary>
        public int CurrentStep
        {
            get { return this.m_nCurrentStep; }
            set { this.m_nCurrentStep = value; }
        }
        /// <summary>
        /// setting to launch wizard when it has administrator privilege 
        /// </summary>
        public bool StartWithPurview
        {
            get { return this.m_bPurview; }
            set { this.m_bPurview = value; }
        }

        /// <summary>
        /// during use of azmgr
        /// </summary>
        public bool IAzMgrInit
        {
            get { return this.m_bIAzMgrInited; }
            set
            {
                // Pages read the static copy on BasicPage, so the setter keeps both values equal.
                this.m_bIAzMgrInited = value;
                BasicPage.m_bIAzMgrInited = value;
            }
        }

        /// <summary>
        /// during use of nsmgr
        /// </summary>
        public bool INSMgrInit
        {
            get { return this.m_bINSMgrInited; }
            set
            {
                this.m_bINSMgrInited = value;
                BasicPage.m_bINSMgrInited = value;
            }
        }
        /// <summary>
        /// during use of async
        /// </summary>
        public bool IAsyncInit
        {
            get { return this.m_bIAsyncInited; }
            set
            {
                this.m_bIAsyncInited = value;
                BasicPage.m_bIAsyncInited = value;
            }
        }
        #endregion

        #region "Event"
        /// <summary>
        /// load
        /// </summary>
        public void SengokuControl_Load(object sender, EventArgs e)
        {



            // Only the exact culture name ja-JP enables the TV pages that AddDisplayPages builds
            // for a Japanese UI. The flag is never reset to false here.
            string strCulture = System.Threading.Thread.CurrentThread.CurrentUICulture.ToString();
            if (strCulture.CompareTo("ja-JP") == 0)
            {
                m_bJpLanguage = true;
            }



            this.Font = new Font(SengokuMisogiStringTable.FONT_NAME, 9, FontStyle.Regular, GraphicsUnit.Point, ((System.Byte)(0)));

            // The array is cleared just above the null test below, so the build block always runs
            // on every Load.
            this.m_Pages = null;

            ///To get XML
            SettingDataManager XManager = new SettingDataManager();
            XManager.ForceSteps = m_forceType;
            if (this.m_Pages == null)
            {
                // Nine slots hold the largest set AddDisplayPages can place: start, mature, EPG,
                // CM, photo, music, end, network manager and EPG region.
                Int32 length = 9;

                this.m_Pages = new BasicPage[length];

                this.AddDisplayPages();

                XManager.SengokuControlInfo = this;
                // m_PagesOld holds pages rebuilt from the saved settings. The end page reapplies
                // and logs them before it saves the current pages.
                this.m_PagesOld = XManager.GetAllSettingPages(this.m_strAppName);

                int nSetCnt = 0;
                foreach (BasicPage bp in this.m_Pages)
                {
                    if (bp != null)
                    {
                        nSetCnt++;
                    }
                }
                // only start&end page, finish setting
                if (nSetCnt <= 2)
                {
                    // m_bExit is set before Close so that the closing handler lets the form close
                    // without asking.
                    this.m_bExit = true;
                    this.m_rvCode = ReturnValue.Success;
                    this.Parent.FindForm().Close();
                    return;
                }

            }
            // Pages are packed from slot 0, so each scan below stops at the first empty slot.
            NetManagerPage nmPage = null;
            foreach (BasicPage bp in this.m_Pages)
            {
                if (bp == null)
                {
                    break;
                }
                if (bp.GetType().Equals(typeof(NetManagerPage)))
                {
                    nmPage = (NetManagerPage)bp;
                    break;
                }
            }

            EpgRegionPage epgReg = null;
            foreach (BasicPage bp in this.m_Pages)
            {
                if (bp == null)
                {
                    break;
                }
                if (bp.GetType().Equals(typeof(EpgRegionPage)))
                {
                    epgReg = (EpgRegionPage)bp;
                    StringTable.LoadStringResource();
                    // When the region page's stored text is not the placeholder and the first
                    // combo item still is, that item is removed and the scan ends. Otherwise the
                    // scan goes on.
                    if ((epgReg.m_strComboText != StringTable.EPGREG_NOTSELECT) &&
                        (epgReg.comboBox.Items[0].ToString() == StringTable.EPGREG_NOTSELECT))
                    {
                        epgReg.comboBox.Items.RemoveAt(0);
                        break;
                    }
                }
            }
            if (epgReg != null)
            {
                // The region page is linked to the EPG page only when a region page was found
                // above.
                foreach (BasicPage bp in this.m_Pages)
                {
                    if (bp == null)
                    {
                        break;
                    }
                    if (bp.GetType().Equals(typeof(EpgPage)))
                    {
                        ((EpgPage)bp).AddPage(epgReg);
                        break;
                    }
                }
            }

            foreach (BasicPage bp in this.m_Pages)
            {
                if (bp == null)
                {
                    break;
                }
                // EPG and CM pages share the one network manager page as their proxy page. nmPage
                // stays null when no network page was built.
                if (bp.GetType().Equals(typeof(EpgPage)) ||
                    bp.GetType().Equals(typeof(CmPage)))
                {
                    ((ChoosePage)bp).ProxyPage = nmPage;
                }
            }

            // Example with a widest name of 150 and label2 20 wide: Panel1MinSize is 170, and
            // Panel2MinSize is 700 - 170 - 2 = 528.
            this.splitContainer.SplitterWidth = 2;

            this.splitContainer.Panel1MinSize = this.GetPanel1MiniSize() + this.label2.Width;
            this.splitContainer.Panel2MinSize = MinimumWidth - this.splitContainer.Panel1MinSize - this.splitContainer.SplitterWidth;

            // A starting step set through CurrentStep that falls outside the array goes back to
            // the start page.
            if ((this.m_nCurrentStep < 0) || (this.m_nCurrentStep >= this.m_Pages.Length))
            {
                this.m_nCurrentStep = 0;
            }
            ((StartPage)(this.m_Pages[0])).AppName = this.m_strAppName;
            this.m_Pages[this.m_nCurrentStep].Visible = true;

            // Each listed page uses two list items, a blank spacer and then its name, so page n's
            // name is item 2n+1. label1 sits over that row as the highlight; for example, step 1
            // selects item 3 at Y = 3 × ItemHeight.
            if (this.listBox.Items.Count > 0)
            {
                this.listBox.SelectedIndex = (this.m_nCurrentStep * 2) + 1;
                this.label1.Text = this.listBox.Items[(this.m_nCurrentStep * 2) + 1].ToString();
                Point point = this.listBox.Location;
                point = new Point(point.X + 1, this.listBox.Location.Y);
                point.Y = this.listBox.ItemHeight * ((this.m_nCurrentStep * 2) + 1);
                this.label1.Location = point;
                this.label1.Visible = true;
            }

            // Back is hidden by the designer and appears only when the wizard starts past the
            // first page.
            if (this.m_nCurrentStep != 0)
            {
                this.buttonBack.Visible = true;
            }

            this.ChangeButtonNextText();

            // DoModal wraps this control in a new form built by InitializeComponent(Form), which
            // hooks the confirming close handler. The form is not shown in this method, and the
            // other types leave hosting to the caller.
            switch (this.m_displayType)
            {
                case DisplayType.DoModal:
                    Form frm = new Form();
                    this.InitializeComponent(frm);
                    break;
                case DisplayType.Ignore:
                    break;
                case DisplayType.NoDoModal:
                    break;
            }
            this.buttonCancel.Focus();

        }

        /// <summary>
        /// sizegchanged
        /// </summary>
        private void SengokuControl_SizeChanged(object sender, EventArgs e)
        {
            // Size changes can arrive before Load builds the pages, so a null array is ignored.
            if (this.m_Pages == null)
            {
                return;
            }

            foreach (BasicPage bPage in this.m_Pages)
            {
                if (bPage == null)
                {
                    return;
                }
                // Each page gets four fifths of the right panel's height; a 500 pixel panel gives
                // 400. The handler returns at the first empty slot.
                bPage.Height = (this.splitContainer.Panel2.Height * 4) / 5;
            }
        }

        /// <summary>
        /// Close
        /// </summary>
        private void Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Once m_bExit is set, the form closes freely. Otherwise the user is asked, and a No
            // answer cancels the close.
            if (!this.m_bExit)
            {
                e.Cancel = !this.CloseParentWindow();
            }
        }

        /// <summary>
        /// Previos
        /// </summary>
        private void buttonBack_Click(object sender, EventArgs e)
        {
            // This needs m_nCurrentStep of at least 1, which holds because Back is hidden on page
            // 0. When the previous slot is the region page, the page two back decides: if it is
            // selected the region page is shown, otherwise it is skipped, for example from step 5
            // to step 3.
            if (this.m_Pages[this.m_nCurrentStep - 1].GetType().Equals(typeof(EpgRegionPage)))
            {
                if (((ChoosePage)m_Pages[this.m_nCurrentStep - 2]).SelectUse)
                {
                    this.DisplayButtonAndPage(this.m_nCurrentStep, this.m_nCurrentStep - 1);
                    this.m_nCurrentStep--;
                }
                else
                {
                    this.DisplayButtonAndPage(this.m_nCurrentStep, this.m_nCurrentStep - 2);
                    this.m_nCurrentStep -= 2;
                }
            }
            else
            {
                this.DisplayButtonAndPage(this.m_nCurrentStep, this.m_nCurrentStep - 1);
                this.m_nCurrentStep--;
            }
            // The list selection and highlight label are realigned with the new step using the
            // two-items-per-page layout, then Next's label is refreshed.
            this.listBox.SelectedIndex = (this.m_nCurrentStep * 2) + 1;
            this.label1.Text = this.listBox.Items[(this.m_nCurrentStep * 2) + 1].ToString();
            Point point = this.listBox.Location;
            point = new Point(point.X + 1, this.listBox.Location.Y);
            point.Y = this.listBox.ItemHeight * ((this.m_nCurrentStep * 2) + 1);
            this.label1.Location = point;
            this.label1.Visible = true;
            this.ChangeButtonNextText();
            this.Invalidate();
        }


        ///<summary>
        ///Inspect whether login user has admin authority. 
        ///</summary>
        private static bool IsAdminUser()
        {
            //Check whether administrator
            bool isAdmin = false;

            try
            {
                // Checks the current Windows identity against the built-in Administrators role.
                // Any exception leaves the result false.
                System.Security.Principal.WindowsPrincipal user = 
                    new System.Security.Principal.WindowsPrincipal(
                    System.Security.Principal.WindowsIdentity.GetCurrent());
                isAdmin = user.IsInRole(System.Security.Principal.WindowsBuiltInRole.Administrator);
            }
            catch
            {
            }

            return isAdmin;
        }
        /// <summary>
        /// Formats a coordinate as a sign and three lowercase hex digits of its absolute value: 100
        /// becomes +064, -300 becomes -12c and 0 becomes +000. Magnitudes of 4096 or more keep only
        /// their last three hex digits, and int.MinValue makes Math.Abs throw.
        /// </summary>
        private string GetNumber(int number)
        {
            string str = "000" + Convert.ToString(System.Math.Abs(number), 16);
            str = (str.Substring(str.Length - 3));
            if (number >= 0)
            {
                str = "+" + str;
            }
            else
            {
                str = "-" + str;
            }
            return str;
        }
        /// <summary>
        /// Writes UTF-16, tab-indented XML. The root element is named FolderPath.xml and carries
        /// FolderPath="Path". It holds one MusicFolder element per non-empty music entry, followed
        /// by one PhotoFolder element per non-empty photo entry.
        /// </summary>
        private void WriteXML(string path, List<string> lsMusicFolder, List<string> lsPhotoFolder)
        {
            XmlWriter xW = null;
            try
            {
                XmlWriterSettings set = new XmlWriterSettings();
                set.Encoding = Encoding.Unicode;
                set.Indent = true;
                set.IndentChars = "\t";
                set.OmitXmlDeclaration = true;

                // A null or empty path writes nothing. Any error while writing is swallowed, and
                // the writer, if it was created, is still closed after the try.
                if (!String.IsNullOrEmpty(path)) 
                {
                    xW = XmlWriter.Create(path, set);

                    xW.WriteStartDocument();
                    xW.WriteStartElement("FolderPath.xml");
                    xW.WriteAttributeString("FolderPath", "Path");

                    for (int i = 0; i < lsMusicFolder.Count; i++)
                    {
                        if (lsMusicFolder[i] != string.Empty)
                        {
                            xW.WriteElementString("MusicFolder", lsMusicFolder[i]);
                        }
                    }
                    for (int i = 0; i < lsPhotoFolder.Count; i++)
                    {
                        if (lsPhotoFolder[i] != string.Empty)
                        {
                            xW.WriteElementString("PhotoFolder", lsPhotoFolder[i]);
                        }
                    }
                    xW.WriteEndElement();

                    xW.WriteEndDocument();
                    xW.Flush();
                }
            }
            catch
            {
            }
            if (xW != null)
            {
                xW.Close();
            }
        }

        /// <summary>
        /// Fills both lists from the native wrapper and Environment. Photo gets common pictures,
        /// common video, the user's pictures and the CSIDL_MYVIDEO folder, in that order. Music
        /// gets common music, then the user's music.
        /// </summary>
        private void GetRegistryFolders(ref List<string> m_FWPhotoFolers, ref List<string> m_FWMusicFolers)
        {
            try
            {
                // The same 260-character builder is reused for every wrapper call. Empty results
                // are skipped, and an exception ends collection while keeping the folders already
                // added.
                int size = 260;
                StringBuilder build = new StringBuilder(size);
                string folderPath = String.Empty;
                GetCommonFolerPath(CSIDL_COMMON_PICTURES, build, size);
                folderPath = build.ToString();
                if (!String.IsNullOrEmpty(folderPath))
                {
                    m_FWPhotoFolers.Add(folderPath);
                }
                GetCommonFolerPath(CSIDL_COMMON_VIDEO, build, size);
                folderPath = build.ToString();
                if (!String.IsNullOrEmpty(folderPath))
                {
                    m_FWPhotoFolers.Add(folderPath);
                }
                folderPath = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
                if (!String.IsNullOrEmpty(folderPath))
                {
                    m_FWPhotoFolers.Add(folderPath);
                }
                GetCommonFolerPath(CSIDL_MYVIDEO, build, size);
                folderPath = build.ToString();
                if (!String.IsNullOrEmpty(folderPath))
                {
                    m_FWPhotoFolers.Add(folderPath);
                }
                GetCommonFolerPath(CSIDL_COMMON_MUSIC, build, size);
                folderPath = build.ToString();
                if (!String.IsNullOrEmpty(folderPath))
                {
                    m_FWMusicFolers.Add(folderPath);
                }
                folderPath = Environment.GetFolderPath(Environment.SpecialFolder.MyMusic);
                if (!String.IsNullOrEmpty(folderPath))
                {
                    m_FWMusicFolers.Add(folderPath);
                }
            }
            catch
            {
            }


        }
        /// <summary>
        /// Next has three modes. On the first page without m_bPurview it relaunches the setup
        /// program and closes. On the EndPage it saves everything and closes. On any other page it
        /// applies that page's rules and advances.
        /// </summary>
        public void buttonNext_Click(object sender, EventArgs e)
        {
            // return string resource
            StringTable.LoadStringResource();
            // On the first page, 
            if (m_nCurrentStep == 0 && !m_bPurview)
            {
                /// ************************************************************
                /// ************************************************************
                /// Driving off to executable file
                string str = Application.ExecutablePath.Remove(0, Application.StartupPath.Length + 1);
                if (m_strAppName != null && m_strAppName.Length > 0)
                {
                    // Double quotes are stripped from the name so it cannot break the quoted -a
                    // argument.
                    str = str + String.Format(" -a\"{0}\"", m_strAppName.Replace("\"", string.Empty));
                }
                // The display and force sets are passed as their integer values, and the owner
                // handle as a number.
                str = str + " -d" + ((Int32)m_wizardType).ToString() + " -f" + ((Int32)m_forceType).ToString()
                    + " -h" + ((IntPtr)m_Handle).ToString();
                // set arguments and call setting wizard setup
                try
                {
                    // set front argument containing Form location
                    str += " -cd";
                    // The window position is written as two GetNumber tokens; a form at (100, -20)
                    // gives -p+064-014.
                    str = str + " -p" + GetNumber(this.ParentForm.Location.X) + GetNumber(this.ParentForm.Location.Y);
                    String sUserName = System.Environment.UserName;
                    str = str + " -u" + '\"' + sUserName + '\"';

                    #region for MusicFolder/PhotoFolder

                    // The default folders are stored on BasicPage through the properties and
                    // written to a file in the local application data folder, whose path follows
                    // -i.
                    List<string> m_FWPhotoFolers = new List<string>();
                    List<string> m_FWMusicFolers = new List<string>();
                    GetRegistryFolders(ref m_FWPhotoFolers, ref m_FWMusicFolers);
                    this.UserMusicFolder = m_FWMusicFolers;
                    this.UserPhotoFolder = m_FWPhotoFolers;

                    string strTempPath = System.Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\FolderPath.xml";
                    WriteXML(strTempPath, m_FWMusicFolers, m_FWPhotoFolers);
                    str += " -i" + strTempPath;
                    #endregion


                    // set display position of window
                    str = str + " -x";
                    //Driving off to setupper
                    Int32 IFlag = 5;	//SHOW_DEFAULT
                    // This control's window handle becomes the owner of any UI that ShellExecute
                    // shows.
                    IntPtr t = this.Handle;

                    Int32 iShellExResult = ShellExecute(t, "open", "settingwizardsetup.exe ", str, Application.StartupPath, IFlag);
                    // ShellExecute returns a value above 32 on success. The wizard then marks
                    // itself finished and relaunched and closes. On failure the parent is enabled
                    // again and the folder file deleted, leaving this wizard open.
                    if (iShellExResult > 32)
                    {
                        this.m_bExit = true;
                        this.m_Twice = true;
                        this.Parent.FindForm().Close();
                    }
                    else
                    {
                        this.Parent.Enabled = true;
                        if (File.Exists(strTempPath))
                        {
                            File.Delete(strTempPath);
                        }
                    }
                }
                catch (System.Exception)
                {
                }
                /// ************************************************************
                /// ************************************************************


            }
            else
            {
                /// ************************************************************
                /// ************************************************************
                /// Move to the Last Screen
                if (this.m_Pages[this.m_nCurrentStep].GetType().Equals(typeof(EndPage)))
                {
                    // bWrite chooses between the error message and the registry write of 1.
                    // bReturn becomes the wizard's result. A failed save sets both to false.
                    bool bReturn = true;
                    bool bWrite = true;
                    // The shared write manager is opened before old settings are reapplied and new
                    // ones saved, and is closed only after all saves.
                    BasicPage.InitializeWriteManager(string.Empty);
                    if (this.m_PagesOld != null)
                    {
                        // Old pages reapply their saved settings first. A selected CM or EPG page
                        // sets BasicPage.m_bRuntime. A selected photo or music page, or a selected
                        // mature page on a Japanese UI, sets BasicPage.m_bTMP.
                        for (int i = 0; i < this.m_PagesOld.Length; i++)
                        {
                            this.m_PagesOld[i].SetOldSetting();
                            if (this.m_PagesOld[i].GetType().Equals(typeof(CmPage)) &&
                                ((ChoosePage)this.m_PagesOld[i]).SelectUse)
                                BasicPage.m_bRuntime = true;
                            if (this.m_PagesOld[i].GetType().Equals(typeof(EpgPage)) &&
                                ((ChoosePage)this.m_PagesOld[i]).SelectUse)
                                BasicPage.m_bRuntime = true;

                            if (((m_bJpLanguage && m_PagesOld[i].GetType().Equals(typeof(MatureManager)) &&
                                (((ChoosePage)m_PagesOld[i]).SelectUse))))
                                BasicPage.m_bTMP = true;

                            if (this.m_PagesOld[i].GetType().Equals(typeof(MusicPage)) &&
                                ((ChoosePage)this.m_PagesOld[i]).SelectUse)
                                BasicPage.m_bTMP = true;
                            if (this.m_PagesOld[i].GetType().Equals(typeof(PhotoPage)) &&
                                ((ChoosePage)this.m_PagesOld[i]).SelectUse)
                                BasicPage.m_bTMP = true;
                        }
                    }
                    // The current pages are checked only when the old pages did not already set
                    // the flag. The scan stops at the first empty slot or the first match.
                    if (!BasicPage.m_bRuntime)
                    {
                        foreach (BasicPage bp in this.m_Pages)
                        {
                            if (bp == null)
                            {
                                break;
                            }
                            if (bp.GetType().Equals(typeof(CmPage)) &&
                                ((ChoosePage)bp).SelectUse)
                            {
                                BasicPage.m_bRuntime = true;
                                break;
                            }
                            if (bp.GetType().Equals(typeof(EpgPage)) &&
                                ((ChoosePage)bp).SelectUse)
                            {
                                BasicPage.m_bRuntime = true;
                                break;
                            }
                        }
                    }

                    // MatureManager pages are built only on a Japanese UI, so no language test is
                    // needed in this scan.
                    if (!BasicPage.m_bTMP)
                    {
                        foreach (BasicPage bp in this.m_Pages)
                        {
                            if (bp == null)
                            {
                                break;
                            }
                            if (bp.GetType().Equals(typeof(MatureManager)) &&
                                (((ChoosePage)bp).SelectUse))
                            {
                                BasicPage.m_bTMP = true;
                                break;
                            }

                            if (bp.GetType().Equals(typeof(MusicPage)) &&
                                (((ChoosePage)bp).SelectUse))
                            {
                                BasicPage.m_bTMP = true;
                                break;
                            }
                            if (bp.GetType().Equals(typeof(PhotoPage)) &&
                                (((ChoosePage)bp).SelectUse))
                            {
                                BasicPage.m_bTMP = true;
                                break;
                            }


                        }
                    }


                    // ******* waiting curor
                    Cursor.Current = Cursors.WaitCursor;
                    if (this.m_Pages != null)
                    {
                        // Every placed page saves even after another has failed, so one failure
                        // does not stop the rest. Each page then logs whether it changed.
                        for (int i = 0; i < this.m_Pages.Length; i++)
                        {
                            if (this.m_Pages[i] == null)
                            {
                                break;
                            }
                            if (!this.m_Pages[i].SaveSetting(true))
                            {
                                bWrite = false;
                                bReturn = false;
                            }
                            this.m_Pages[i].OutputLogInfo(this.m_Pages[i].m_bIsChanged);
                        }
                    }
                    // ******* cancell waiting curor
                    Cursor.Current = Cursors.Default;

                    if (this.m_PagesOld != null)
                    {
                        for (int i = 0; i < this.m_PagesOld.Length; i++)
                        {
                            this.m_PagesOld[i].OutputLogInfo(this.m_PagesOld[i].m_bIsChanged);
                        }
                    }
                    // A failed save shows the error message. Only a fully successful save writes 1
                    // to the registry at this point.
                    if (!bWrite)
                    {
                        string sMessage = String.Empty;
                        sMessage = StringTable.MESSAGE1;
                        MessageBox.Show(sMessage, this.Parent.Text,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        SettingDataManager SManager = new SettingDataManager();
                        SManager.WriteReturnValueToRegistry(this.m_strAppName, 1);
                    }
                    BasicPage.CloseWriteManager();
                    // The working file is copied onto the saved file. The target is deleted first
                    // because File.Copy without overwrite fails when the target exists. Errors,
                    // including a null path, are only printed to the console.
                    try
                    {
                        // write to Application.xml from Application2.xml. 
                        String oldFile = GetXMLFileName(string.Empty);
                        String newFile = GetSaveXMLFileName();
                        if (File.Exists(newFile))
                        {
                            File.Delete(newFile);
                        }
                        System.IO.File.Copy(oldFile, newFile);
                    }
                    catch (System.Exception ex)
                    {
                        System.Console.WriteLine(ex.Message);
                    }

                    // The result reaches m_rvCode for the caller and the EndPage's
                    // SettingComplete.
                    ReturnValue retValue = ReturnValue.Success;
                    retValue = bReturn ? ReturnValue.Success : ReturnValue.Failure;
                    this.m_rvCode = retValue;
                    foreach (BasicPage bp in this.m_Pages)
                    {
                        if (bp == null)
                        {
                            break;
                        }
                        if (bp.GetType().Equals(typeof(EndPage)))
                        {
                            ((EndPage)bp).SettingComplete = retValue;
                            break;
                        }
                    }

                    // Output log of each page. 
                    for (Int32 j = 0; j < this.m_MaxIndex; j++)
                    {
                        // Every placed page up to m_MaxIndex logs again, including the network
                        // manager and region pages placed after the end page.
                        this.m_Pages[j].OutputLogInfo(this.m_Pages[j].m_bIsChanged);
                    }
                    SettingDataManager SettingManager = new SettingDataManager();
                    // The final result is written to the registry after the earlier write of 1, so
                    // on failure the failure value is what remains.
                    SettingManager.WriteReturnValueToRegistry(this.m_strAppName, (int)retValue);
                    // m_bExit is set before Close so that the closing handler does not ask for
                    // confirmation.
                    this.m_bExit = true;

                    this.Parent.FindForm().Close();

                    /// ************************************************************
                    /// ************************************************************
                    return;
                    /// ************************************************************
                    /// ************************************************************
                }
                /// ************************************************************
                /// ************************************************************
                ///Other Pages
                this.buttonBack.Visible = true;
                // Back joins the tab order from any page after the first.
                this.buttonBack.TabStop = true;
                this.buttonBack.TabIndex = 10;

                if (this.m_Pages[this.m_nCurrentStep].GetType().Equals(typeof(MatureManager)))
                {
                    // Exactly one of these two flags ends up true, so leaving the mature page
                    // always advances one step below.
                    bool SelectUse = false;
                    bool SelectNoUse = false;
                    if (((ChoosePage)this.m_Pages[this.m_nCurrentStep]).SelectUse)
                    {
                        SelectUse = true;
                    }
                    if (!((ChoosePage)this.m_Pages[this.m_nCurrentStep]).SelectUse)
                    {
                        SelectNoUse = true;
                    }

                    if (this.m_Pages != null)
                    {
                        for (Int32 i = 0; i < this.m_Pages.Length; i++)
                        {
                            if (this.m_Pages[i] != null)
                            {
                                // With mature management off, CM and EPG are turned off. Their
                                // setDisable follows the mature choice, an unselected page also
                                // has its button disabled, and CM is repositioned by the mature
                                // page's groupHeight.
                                if (this.m_Pages[i].GetType().Equals(typeof(CmPage)))
                                {
                                    if (!SelectUse)
                                        ((CmPage)this.m_Pages[i]).SelectUse = false;
                                    ((CmPage)this.m_Pages[i]).setDisable = SelectUse;
                                    if (!((CmPage)this.m_Pages[i]).SelectUse)
                                    {
                                        ((CmPage)this.m_Pages[i]).ButtonEnable = false;
                                    }

                                    ((CmPage)this.m_Pages[i]).ResetPosition(((MatureManager)this.m_Pages[this.m_nCurrentStep]).groupHeight);
                                }
                                else if (this.m_Pages[i].GetType().Equals(typeof(EpgPage)))
                                {
                                    if (!SelectUse)
                                        ((EpgPage)this.m_Pages[i]).SelectUse = false;
                                    ((EpgPage)this.m_Pages[i]).setDisable = SelectUse;
                                    if (!((EpgPage)this.m_Pages[i]).SelectUse)
                                    {
                                        ((EpgPage)this.m_Pages[i]).ButtonEnable = false;
                                    }
                                }
                                else if (this.m_Pages[i].GetType().Equals(typeof(NetManagerPage)))
                                {
                                    ((NetManagerPage)this.m_Pages[i]).setDisable = SelectUse;
                                }
                            }
                        }
                    }

                    if (SelectNoUse || SelectUse)
                    {
                        this.DisplayButtonAndPage(this.m_nCurrentStep, this.m_nCurrentStep + 1);
                        this.m_nCurrentStep++;
                    }
                }

                //If epg is selected, display for region information is epg. 
                else if (this.m_Pages[this.m_nCurrentStep].GetType().Equals(typeof(EpgPage)))
                {
                    // check cm position
                    for (Int32 i = 0; i < this.m_Pages.Length; i++)
                    {
                        // Before leaving the EPG page, the CM page is repositioned by the EPG
                        // page's groupHeight.
                        if (this.m_Pages[i] != null
                           && (this.m_Pages[i].GetType().Equals(typeof(CmPage))))
                        {
                            ((CmPage)this.m_Pages[i]).ResetPosition(((EpgPage)this.m_Pages[this.m_nCurrentStep]).groupHeight);
                        }
                    }
                    bool select = false;
                    if (((ChoosePage)this.m_Pages[this.m_nCurrentStep]).SelectUse)
                    {
                        select = true;
                    }
                    if (this.m_Pages != null)
                    {
                        // Only when the EPG page has setDisable set does the region page's
                        // setDisable take the EPG selection.
                        if (((EpgPage)this.m_Pages[this.m_nCurrentStep]).setDisable)
                        {
                            for (Int32 i = 0; i < this.m_Pages.Length; i++)
                            {
                                if (this.m_Pages[i] != null
                                    && (this.m_Pages[i].GetType().Equals(typeof(EpgRegionPage))))
                                {
                                    ((EpgRegionPage)this.m_Pages[i]).setDisable = select;
                                    break;
                                }
                            }
                        }
                    }
                    // With EPG both enabled and selected, a region is required. If the combo still
                    // shows the placeholder, a message appears and the step stays. Otherwise the
                    // placeholder item is removed and the wizard advances. With no region page
                    // present, nothing advances.
                    if (((EpgPage)this.m_Pages[this.m_nCurrentStep]).setDisable &&
                        ((EpgPage)this.m_Pages[this.m_nCurrentStep]).SelectUse)
                    {

                        foreach (BasicPage bp in this.m_Pages)
                        {
                            if (bp == null)
                            {
                                break;
                            }
                            if (bp.GetType().Equals(typeof(EpgRegionPage)))
                            {
                                if (((EpgRegionPage)bp).comboBox.Text == StringTable.EPGREG_NOTSELECT)
                                {
                                    MessageBox.Show(StringTable.EPGREG_NOTSELECT_MES,
                                        StringTable.EPG_REG_ATENTION,
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Information);
                                    break;
                                }
                                if ((((EpgRegionPage)bp).comboBox.Items[0].ToString() == StringTable.EPGREG_NOTSELECT))
                                {
                                    ((EpgRegionPage)bp).comboBox.Items.RemoveAt(0);
                                }
                                this.DisplayButtonAndPage(this.m_nCurrentStep, this.m_nCurrentStep + 1);
                                this.m_nCurrentStep++;
                                break;
                            }
                        }
                    }
                    else
                    {
                        // When EPG is not both enabled and selected, no region is needed and the
                        // wizard advances one step.
                        this.DisplayButtonAndPage(this.m_nCurrentStep, this.m_nCurrentStep + 1);
                        this.m_nCurrentStep++;
                    }

                }
                else
                {
                    this.DisplayButtonAndPage(this.m_nCurrentStep, this.m_nCurrentStep + 1);
                    this.m_nCurrentStep++;
                }

                // The list and highlight are realigned with the new step using the
                // two-items-per-page layout, then repainted.
                this.listBox.SelectedIndex = (this.m_nCurrentStep * 2) + 1;
                this.label1.Text = this.listBox.Items[(this.m_nCurrentStep * 2) + 1].ToString();
                Point point = this.listBox.Location;
                point = new Point(point.X + 1, this.listBox.Location.Y);
                point.Y = this.listBox.ItemHeight * ((this.m_nCurrentStep * 2) + 1);
                this.label1.Location = point;
                this.label1.Visible = true;
                this.ChangeButtonNextText();
                this.Invalidate();
                /// ************************************************************
                /// ************************************************************
            }
        }
        /// <summary>
        /// Cancel
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // On the form built for DoModal, this close runs Form_FormClosing and its confirmation
            // unless the wizard has already finished.
            this.ParentForm.Close();
        }

        /// <summary>
        /// Get Result of Sengoku Misogi Setting
        /// </summary>
        public ReturnValue GetSengokuMisogiSettingResult(string strAppName)
        {
            // Delegates to a new BasicPage, so none of the pages built by this control take part.
            return new BasicPage().CheckUserData(strAppName);

        }
        /// <summary>
        /// Initialize of Page Array of Sengoku Misogi
        /// </summary>
        /// <param name="strAppName">Application Name</param>
        public void SetSengokuMisogi(string strAppName)
        {
            SettingDataManager SManager = new SettingDataManager();
            SManager.SengokuControlInfo = this;
            // Replaces the page array with the saved pages for the given name, without going
            // through AddDisplayPages.
            this.m_Pages = SManager.GetAllSettingPages(strAppName);
        }
        /// <summary>
        /// Write the Return Value (SucceseOrFault) to registry. 
        /// </summary>
        /// <param name="nRetValue">Return Value on completion of Wizard</param>
        public void WriteReturnValueToRegistry(Int32 nRetValue)
        {
            SettingDataManager SManager = new SettingDataManager();
            // The value is stored under the application name held in m_strAppName.
            SManager.WriteReturnValueToRegistry(this.m_strAppName, nRetValue);
        }
        /// <summary>
        /// Form Initialize of sengokuwindow
        /// </summary>
        /// <param name="frm">frm</param>
        private void InitializeComponent(Form frm)
        {

            frm.SuspendLayout();
            // sengokuControl
            this.DisplaySteps = WizardType.All;
            this.Dock = DockStyle.Fill;
            this.Location = new Point(0, 0);
            this.Name = "sengokuControl";
            this.TabIndex = 0;

            StringTable.LoadStringResource();


            //
            //frm
            //
            frm.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 12.0F);
            frm.AutoScaleMode = AutoScaleMode.Font;
            frm.ClientSize = new System.Drawing.Size(800, 600);
            frm.Controls.Add(this);


            frm.Font = new Font(SengokuMisogiStringTable.FONT_NAME, 9, FontStyle.Regular, GraphicsUnit.Point, ((System.Byte)(0)));
            frm.MinimumSize = new System.Drawing.Size(MinimumWidth, MinimumHeight);
            frm.Name = "FormSengokuMisogi";
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.Text = StringTable.FORM_TEXT;
            frm.FormClosing += new FormClosingEventHandler(this.Form_FormClosing);

            frm.ResumeLayout(false);
        }
        /// <summary>
        /// Close Parent Window
        /// </summary>
        public bool CloseParentWindow()
        {
            // The assignment inside the condition records whether the user answered Yes. Only then
            // is the EndPage marked Cancel, m_bExit set and the form closed. The returned value
            // lets a pending close continue or be cancelled.
            bool bReturn = false;

            StringTable.LoadStringResource();
            if ((bReturn = MessageBox.Show(StringTable.MESSAGE3,
                this.Parent.Text,
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Exclamation) == DialogResult.Yes))
            {
                foreach (BasicPage bp in this.m_Pages)
                {
                    if (bp == null)
                    {
                        break;
                    }
                    if (bp.GetType().Equals(typeof(EndPage)))
                    {
                        ((EndPage)bp).SettingComplete = ReturnValue.Cancel;
                        break;
                    }
                }
                this.m_bExit = true;
                this.Parent.FindForm().Close();
            }
            return bReturn;
        }

        public string ReadFromRegistryLocal(string path, string name)
        {
            // Opens the key in the local machine hive read-only. A missing key or value throws
            // inside the try, and the default "0" is returned, so callers treat absent entries as
            // off.
            RegistryKey regkey = null;
            string RegistryValue = "0";
            try
            {
                regkey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(path, false);
                RegistryValue = regkey.GetValue(name).ToString();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }

            if (regkey != null)
            {
                regkey.Close();
            }
            return RegistryValue;
        }
        /// <summary>
        /// Arrangement of Setting Page Array
        /// </summary>
        private void AddDisplayPages()
        {

            // index is the next free slot, and m_MaxIndex tracks how many pages are placed. The
            // order is fixed: start; then mature, EPG and CM on a Japanese UI; photo; music; end;
            // and after the end page, the network manager and region pages.
            int index = 0;

            this.m_Pages[index++] = new StartPage();
            this.m_MaxIndex = index;
            // 1.Check whether it is Japanese OS.
            NetManagerPage nmPage = null;
            if (m_bJpLanguage)
            {
                // 2.Arrange the pages that must be arranged.
                MatureManager matPage = null;
                EpgPage epgPage = null;
                CmPage cmPage = null;


                // 3.CyberLinkTvEnhance,GigaPocketDigital Existence confirmation
                bool existCyberLinkTvEnhance = false;
                bool existTDigitalGigaPocketDigital = false;

                // Each recorder counts as present only when its analyze value is at least 1 and
                // its entry under the digital recorded-TV key is anything but "0". The default "0"
                // from a missing value counts as absent.
                if (1 <= Convert.ToInt32(ReadFromRegistryLocal(AnalyzePath, "AlzMgrTVDStreamTVE")))
                {
                    if (@"0" != ReadFromRegistryLocal(RecordedTVDigitalPath, "CyberLink TVEnhance"))
                    {
                        existCyberLinkTvEnhance = true;
                    }
                }

                if (1 <= Convert.ToInt32(ReadFromRegistryLocal(AnalyzePath, "AlzMgrTVDStreamGPD")))
                {
                    if (@"0" != ReadFromRegistryLocal(RecordedTVDigitalPath, "Giga Pocket Digital"))
                    {
                        existTDigitalGigaPocketDigital = true;
                    }
                }



                // 4.IF(Parents specified dividing condition && Registry condition) 
                // Epg page
                if (((m_wizardType & WizardType.EpgData) == WizardType.EpgData) || ((m_forceType & WizardType.EpgData) == WizardType.EpgData))
                {
                    // Operator precedence gives ((EPG or EPG detail) and (analog or digital
                    // recorded TV)) or the network EPG value at least 1.
                    if (((Convert.ToInt32(ReadFromRegistryLocal(REGISTRY_PATH, "AlzMgrEPG")) >= 1) ||
                        (Convert.ToInt32(ReadFromRegistryLocal(REGISTRY_PATH, "AlzMgrEPGDetail")) >= 1)) &&
                        ((Convert.ToInt32(ReadFromRegistryLocal(REGISTRY_TVPATH, "RecordedTVAnalog")) >= 1) ||
                        (Convert.ToInt32(ReadFromRegistryLocal(REGISTRY_TVPATH, "RecordedTVDigital")) >= 1)) ||
                        (Convert.ToInt32(ReadFromRegistryLocal(REGISTRY_PATH, "NSMgrEPG")) >= 1))
                    {
                        // A page is built when forced, or when the saved file's Change attribute
                        // is not TRUE in any letter case. A missing file or attribute reads as
                        // empty and also builds it. EPG brings the network manager page with it.
                        if ((m_forceType & WizardType.EpgData) == WizardType.EpgData ||
                            (this.ReadXmlAttrib("EpgData", "Change").ToUpper() != "TRUE"))
                        {
                            nmPage = new NetManagerPage();
                            epgPage = new EpgPage();
                            epgPage.SelectUse = true;
                            this.m_bEpg = false;    //if param exsits, not split page
                        }
                    }
                }

                // Cm page
                if (((m_wizardType & WizardType.CMData) == WizardType.CMData) || ((m_forceType & WizardType.CMData) == WizardType.CMData))
                {
                    // Precedence gives (CM analyze and (analog recorded TV, or digital recorded TV
                    // with a recorder present)) or network CM. The network page is shared with EPG
                    // and created only once.
                    if ((Convert.ToInt32(ReadFromRegistryLocal(REGISTRY_PATH, "AlzMgrCM")) >= 1 &&
                        (((Convert.ToInt32(ReadFromRegistryLocal(REGISTRY_TVPATH, "RecordedTVAnalog")) >= 1)) ||
                        ((Convert.ToInt32(ReadFromRegistryLocal(REGISTRY_TVPATH, "RecordedTVDigital")) >= 1) &&
                        (existCyberLinkTvEnhance || existTDigitalGigaPocketDigital)))) ||
                        (Convert.ToInt32(ReadFromRegistryLocal(REGISTRY_PATH, "NSMgrCM")) >= 1))
                    {
                        if ((m_forceType & WizardType.CMData) == WizardType.CMData ||
                            (this.ReadXmlAttrib("CmData", "Change").ToUpper() != "TRUE"))
                        {
                            if (nmPage == null)
                            {
                                nmPage = new NetManagerPage();
                            }
                            cmPage = new CmPage();
                            cmPage.SelectUse = true;
                            this.m_bCM = false;
                        }
                    }
                }

                // Mature Manager page
                if (((m_wizardType & WizardType.MatureManger) == WizardType.MatureManger) || ((m_forceType & WizardType.MatureManger) == WizardType.MatureManger) ||
                    epgPage != null || cmPage != null)
                {
                    // Precedence groups this as (any listed TV analyze value and analog recorded
                    // TV) or (CM analyze with a recorder present) or (any of the listed analyze
                    // values, several needing a recorder, together with digital recorded TV).
                    if (((Convert.ToInt32(ReadFromRegistryLocal(REGISTRY_PATH, "AlzMgrCM")) >= 1) ||
                        (Convert.ToInt32(ReadFromRegistryLocal(REGISTRY_PATH, "AlzMgrEPG")) >= 1) ||
                        (Convert.ToInt32(ReadFromRegistryLocal(REGISTRY_PATH, "AlzMgrSceneTV")) >= 1) ||
                        (Convert.ToInt32(ReadFromRegistryLocal(REGISTRY_PATH, "AlzMgrSceneTVCM")) >= 1) ||
                        (Convert.ToInt32(ReadFromRegistryLocal(REGISTRY_PATH, "AlzMgrMarkTV")) >= 1) ||
                        (Convert.ToInt32(ReadFromRegistryLocal(REGISTRY_PATH, "AlzMgrFilmrollTV")) >= 1) ||
                        (Convert.ToInt32(ReadFromRegistryLocal(REGISTRY_PATH, "AlzMgrThumbnailTV")) >= 1) ||
                        (Convert.ToInt32(ReadFromRegistryLocal(REGISTRY_PATH, "AlzMgrEPGDetail")) >= 1)) &&
                        (Convert.ToInt32(ReadFromRegistryLocal(REGISTRY_TVPATH, "RecordedTVAnalog")) >= 1) ||
                        ((Convert.ToInt32(ReadFromRegistryLocal(REGISTRY_PATH, "AlzMgrCM")) >= 1) &&
                        (existCyberLinkTvEnhance || existTDigitalGigaPocketDigital)) ||
                        ((Convert.ToInt32(ReadFromRegistryLocal(REGISTRY_PATH, "AlzMgrEPG")) >= 1) ||
                        (Convert.ToInt32(ReadFromRegistryLocal(REGISTRY_PATH, "AlzMgrSceneTV")) >= 1) ||
                        ((Convert.ToInt32(ReadFromRegistryLocal(REGISTRY_PATH, "AlzMgrSceneTVCM")) >= 1) &&
                         (existCyberLinkTvEnhance || existTDigitalGigaPocketDigital)) ||
                         (Convert.ToInt32(ReadFromRegistryLocal(REGISTRY_PATH, "AlzMgrMarkTV")) >= 1) ||
                        ((Convert.ToInt32(ReadFromRegistryLocal(REGISTRY_PATH, "AlzMgrFilmrollTVD")) >= 1) &&
                        (existCyberLinkTvEnhance || existTDigitalGigaPocketDigital)) ||
                        ((Convert.ToInt32(ReadFromRegistryLocal(REGISTRY_PATH, "AlzMgrThumbnailTVD")) >= 1) &&
                        (existCyberLinkTvEnhance || existTDigitalGigaPocketDigital)) ||
                        (Convert.ToInt32(ReadFromRegistryLocal(REGISTRY_PATH, "AlzMgrEPGDetail")) >= 1)) &&
                        (Convert.ToInt32(ReadFromRegistryLocal(REGISTRY_TVPATH, "RecordedTVDigital")) >= 1))
                    {
                        // The page appears when it is requested and unchanged, when it is forced,
                        // or when an EPG or CM page was built selected. A mature request alone
                        // with Change TRUE builds nothing.
                        bool showMattrPage = false;
                        if ((this.ReadXmlAttrib("MatureManager", "Change").ToUpper() != "TRUE") &&
                            ((m_wizardType & WizardType.MatureManger) == WizardType.MatureManger))
                        {
                            showMattrPage = true;
                        }

                        if (((m_forceType & WizardType.MatureManger) == WizardType.MatureManger))
                        {
                            showMattrPage = true;
                        }

                        if (epgPage != null && epgPage.SelectUse)
                        {
                            showMattrPage = true;
                        }

                        if (cmPage != null && cmPage.SelectUse)
                        {
                            showMattrPage = true;
                        }


                        if (showMattrPage)
                        {
                            matPage = new MatureManager();
                            this.m_bMature = false;
                            matPage.SelectUse = true;
                        }
                    }
                }


                // 5.Arrange the page which is adjusted with 4.
                if (matPage != null)
                {
                    // Pages are placed in the order mature, EPG, CM, whatever the order in which
                    // they were decided above.
                    this.m_Pages[index++] = matPage;
                    this.m_MaxIndex = index;
                }
                if (epgPage != null)
                {
                    this.m_Pages[index++] = epgPage;
                    this.m_MaxIndex = index;
                }

                if (cmPage != null)
                {
                    this.m_Pages[index++] = cmPage;
                    this.m_MaxIndex = index;
                }

            }


            //-----------------------------------------------------------
            // Photo Manager Page
            //-----------------------------------------------------------
            if (((m_wizardType & WizardType.PhotoData) == WizardType.PhotoData) || ((m_forceType & WizardType.PhotoData) == WizardType.PhotoData))
            {
                // Precedence gives (still images and (image or thumbnail image analyze)) or
                // (personal video and any of the four PV analyze values).
                if ((Convert.ToInt32(ReadFromRegistryLocal(REGISTRY_TVPATH, "StillImage")) >= 1) &&
                   ((Convert.ToInt32(ReadFromRegistryLocal(REGISTRY_PATH, "AlzMgrImage")) >= 1) ||
                   (Convert.ToInt32(ReadFromRegistryLocal(REGISTRY_PATH, "AlzMgrThumbnailImage")) >= 1)) ||
                   (Convert.ToInt32(ReadFromRegistryLocal(REGISTRY_TVPATH, "PersonalVideo")) >= 1) &&
                   ((Convert.ToInt32(ReadFromRegistryLocal(REGISTRY_PATH, "AlzMgrScenePV")) >= 1) ||
                   (Convert.ToInt32(ReadFromRegistryLocal(REGISTRY_PATH, "AlzMgrMarkPV")) >= 1) ||
                   (Convert.ToInt32(ReadFromRegistryLocal(REGISTRY_PATH, "AlzMgrFilmrollPV")) >= 1) ||
                   (Convert.ToInt32(ReadFromRegistryLocal(REGISTRY_PATH, "AlzMgrThumbnailPV")) >= 1)))
                {
                    // Skipped only when not forced and the saved Change attribute is TRUE; a
                    // missing attribute builds the page.
                    if (((m_forceType & WizardType.PhotoData) != WizardType.PhotoData) &&
                        (this.ReadXmlAttrib("PhotoData", "Change").ToUpper() == "TRUE"))
                    {
                        // do nothing
                    }
                    else
                    {
                        PhotoPage PPage = new PhotoPage();
                        PPage.UserName = this.UserName;
                        PPage.SelectUse = true;
                        this.m_Pages[index++] = PPage;
                        this.m_bPhoto = false;
                        this.m_MaxIndex = index;
                        // The static flag tells other pages that the photo page was placed.
                        BasicPage.m_bPhotoPageShow = true;
                    }
                }
            }
            //-----------------------------------------------------------
            // Music Manager Page
            //-----------------------------------------------------------
            if (((m_wizardType & WizardType.MusicData) == WizardType.MusicData) || ((m_forceType & WizardType.MusicData) == WizardType.MusicData))
            {
                // Music needs a music or DRM music import value and then any of four music analyze
                // values.
                if ((Convert.ToInt32(ReadFromRegistryLocal(REGISTRY_TVPATH, "Music")) >= 1) ||
                   (Convert.ToInt32(ReadFromRegistryLocal(REGISTRY_TVPATH, "MusicDRM")) >= 1))
                {
                    if ((Convert.ToInt32(ReadFromRegistryLocal(REGISTRY_PATH, "AlzMgrMusic")) >= 1) ||
                       (Convert.ToInt32(ReadFromRegistryLocal(REGISTRY_PATH, "AlzMgrMarkMusic")) >= 1) ||
                       (Convert.ToInt32(ReadFromRegistryLocal(REGISTRY_PATH, "AlzMgrMusicMMLib")) >= 1) ||
                       (Convert.ToInt32(ReadFromRegistryLocal(REGISTRY_PATH, "AlzMgrMusicAutoChannel")) >= 1))
                    {
                        // Same rule as for photo: skipped only when not forced and already marked
                        // as changed.
                        if (((m_forceType & WizardType.MusicData) != WizardType.MusicData) &&
                            (this.ReadXmlAttrib("MusicData", "Change").ToUpper() == "TRUE"))
                        {
                        }
                        else
                        {
                            MusicPage MPage = new MusicPage();
                            MPage.UserName = this.UserName;
                            MPage.SelectUse = true;
                            this.m_Pages[index++] = MPage;
                            this.m_bMusic = false;
                            this.m_MaxIndex = index;
                            BasicPage.m_bMusicPageShow = true;
                        }
                    }
                }
            }
            // check display page from setting data
            foreach (BasicPage bp in this.m_Pages)
            {
                // Sets bit flags for the start page: 0x1 for any TV page, 0x2 for photo and 0x4
                // for music, so mature plus photo gives 0x3. The bits are ORed into a static, so
                // earlier bits are kept.
                if (bp != null)
                {
                    if (bp.GetType().Equals(typeof(MatureManager)) ||
                        bp.GetType().Equals(typeof(EpgPage)) ||
                        bp.GetType().Equals(typeof(CmPage)))
                    {
                        BasicPage.m_iStartPageDescription |= 0x1;
                    }
                    if (bp.GetType().Equals(typeof(PhotoPage)))
                    {
                        BasicPage.m_iStartPageDescription |= 0x2;
                    }
                    if (bp.GetType().Equals(typeof(MusicPage)))
                    {
                        BasicPage.m_iStartPageDescription |= 0x4;
                    }
                }
            }

            // Next on the end page finishes the wizard. The network manager and region pages
            // placed after it get no list entry in GetPanel1MiniSize.
            this.m_MaxIndex = index;
            this.m_Pages[index++] = new EndPage();
            this.m_MaxIndex = index;


            if (nmPage != null)
            {
                // Proxy settings come from the native wrapper, and a type or port of -1 becomes 0.
                // An exception leaves the defaults: no proxy, an empty address and no port.
                int uiTpc = 0;
                string TpcCharArea = String.Empty;
                int uiPort = 0;
                try
                {
                    uiTpc = GetINSMgrProxyType();
                    if (-1 == uiTpc)
                    {
                        uiTpc = 0;
                    }
                    // The address arrives in a 260-character buffer and is cut at the first NUL
                    // character.
                    char[] area = new char[260];
                    string valueT = String.Empty;
                    GetINSMgrProxyAddress(area);
                    int size = 0;
                    while (true)
                    {
                        if (area[size] == 0 || size >= 260)
                        {
                            break;
                        }
                        size++;
                    }
                    valueT = new string(area, 0, size);

                    TpcCharArea = valueT;
                    uiPort = GetINSMgrProxyPort();
                    if (-1 == uiPort)
                    {
                        uiPort = 0;
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }
                // Type 0 selects NoUse, 1 selects Ie, and any other value selects HandUse.
                if (0 == uiTpc)
                {
                    nmPage.NoUse = true;
                }
                else if (1 == uiTpc)
                {
                    nmPage.Ie = true;
                }
                else
                {
                    nmPage.HandUse = true;
                }
                nmPage.Addr = TpcCharArea;
                // A zero port is shown as an empty field rather than 0.
                if (0 == uiPort)
                {
                    nmPage.Port = "";
                }
                else
                {
                    nmPage.Port = ((Int32)uiPort).ToString();
                }
                this.m_Pages[index++] = nmPage;
                this.m_MaxIndex = index;
            }

            EpgRegionPage epgReg = null;
            // A region page is added only when an EPG page exists. It goes into the next free slot
            // and is attached to that EPG page.
            foreach (BasicPage bp in this.m_Pages)
            {
                if (bp != null
                    && bp.GetType().Equals(typeof(EpgPage))
                    )
                {
                    epgReg = new EpgRegionPage();
                    this.m_Pages[index++] = epgReg;
                    this.m_MaxIndex = index;
                    ((EpgPage)bp).AddPage(epgReg);
                    break;
                }
            }
        }

        /// <summary>
        /// Arrange the pages in the list and get the width of the longest page name
        /// </summary>
        /// <returns>width of the longest page name</returns>
        private int GetPanel1MiniSize()
        {
            SizeF ms;
            float maxSize = 0;
            // Pages take the list's background so that both panels match.
            this.panelPage.BackColor = this.listBox.BackColor;

            Graphics g = this.listBox.CreateGraphics();
            Int32 length = m_MaxIndex;

            // Only the first m_MaxIndex slots are read, and all of them are filled. Each page
            // except the region and network manager pages gets a blank spacer item and a name
            // item, is docked hidden into panelPage, and has its name measured in the list font.
            for (Int32 i = 0; i < length; i++)
            {
                if (!this.m_Pages[i].GetType().Equals(typeof(EpgRegionPage))
                    && !this.m_Pages[i].GetType().Equals(typeof(NetManagerPage)))

                {
                    this.listBox.Items.Add("");
                    this.listBox.Items.Add(this.m_Pages[i].PageName);
                    this.m_Pages[i].Dock = DockStyle.Fill;
                    this.m_Pages[i].BackColor = this.panelPage.BackColor;
                    this.m_Pages[i].Visible = false;
                    this.panelPage.Controls.Add(this.m_Pages[i]);
                    ms = g.MeasureString(this.m_Pages[i].PageName, this.listBox.Font);
                    maxSize = maxSize > ms.Width ? maxSize : ms.Width;
                }
            }
            g.Dispose();
            if (this.listBox.Items.Count > 0)
            {
                this.listBox.SelectedIndex = 0;
            }
            // Returns the widest name in pixels, truncated, so 151.7 returns 151. If no page is
            // listed, it returns 0.
            return (int)maxSize;
        }

        /// <summary>
        /// Hide Page
        /// </summary>
        /// <param name="nIndex">Page index to hide</param>
        private void HidePage(Int32 nIndex)
        {
            this.m_Pages[nIndex].Visible = false;
        }
        /// <summary>
        /// Display Page
        /// </summary>
        /// <param name="nIndex">Page index to display</param>
        private void ShowPage(Int32 nIndex)
        {
            // Showing the EPG page copies its setDisable into the first region page's setDisable.
            if (this.m_Pages[nIndex].GetType().Equals(typeof(EpgPage)))
            {
                bool select = false;
                if (((EpgPage)this.m_Pages[nIndex]).setDisable)
                {
                    select = true;
                }
                for (Int32 i = 0; i < this.m_Pages.Length; i++)
                {
                    if (this.m_Pages[i] != null
                        && (this.m_Pages[i].GetType().Equals(typeof(EpgRegionPage))))
                    {
                        ((EpgRegionPage)this.m_Pages[i]).setDisable = select;
                        break;
                    }
                }
            }
            this.m_Pages[nIndex].Visible = true;
            // Showed stays true once a page has been displayed.
            this.m_Pages[nIndex].Showed = true;
        }

        /// <summary>
        /// Hide a page, display another page and set the back button
        /// </summary>
        /// <param name="nHidePageIndex">Page index to hide</param>
        /// <param name="nShowPageIndex">Page index to display</param>
        private void DisplayButtonAndPage(Int32 nHidePageIndex, Int32 nShowPageIndex)
        {
            this.HidePage(nHidePageIndex);
            this.ShowPage(nShowPageIndex);
            // Back is hidden only on the first page. Otherwise focus moves to Next.
            if (nShowPageIndex == 0)
            {
                this.buttonBack.Visible = false;
            }
            else
            {
                this.buttonBack.Visible = true;
                this.buttonNext.Focus();
            }
        }

        /// <summary>
        /// Change Text of Next Button
        /// </summary>
        private void ChangeButtonNextText()
        {
            StringTable.LoadStringResource();
            // Next shows the finish label on the end page and the next label elsewhere.
            if (this.m_Pages[this.m_nCurrentStep].GetType().Equals(typeof(EndPage)))
            {
                this.buttonNext.Text = StringTable.BUTTON_END;
            }
            else
            {
                this.buttonNext.Text = StringTable.BUTTON_NEXT;
            }
            // With m_bPurview set, the button loses its image list, so no image is drawn on it.
            if (this.m_bPurview)
            {
                this.buttonNext.ImageList = null;
            }
        }






        private void listBox_MouseClick(object sender, MouseEventArgs e)
        {
            // Clicking the list never changes the page; the selection snaps back to the current
            // page's name item.
            this.listBox.SelectedIndex = (this.m_nCurrentStep * 2) + 1;
        }

        private void listBox_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A double click is reset the same way, so the list stays display-only.
            this.listBox.SelectedIndex = (this.m_nCurrentStep * 2) + 1;
        }

        private void listBox_MouseDown(object sender, MouseEventArgs e)
        {
            // Pressing a mouse button also snaps the selection back before any drag can move it.
            this.listBox.SelectedIndex = (this.m_nCurrentStep * 2) + 1;
        }

        private void listBox_MouseMove(object sender, MouseEventArgs e)
        {
            // While the selected index is below the array length, the selection is reset to the
            // current page's name item on each move.
            if (this.m_Pages.Length > this.listBox.SelectedIndex)
            {
                this.listBox.SelectedIndex = (this.m_nCurrentStep * 2) + 1;
            }
        }
        private void listBox_Enter(object sender, EventArgs e)
        {
            // Focus that enters the list is passed on to Next, keeping keyboard input off the
            // list.
            this.buttonNext.Focus();
        }

        private void splitContainer_Panel1_Resize(object sender, EventArgs e)
        {
            Point point = this.label2.Location;
            // Keeps label2 right-aligned in the left panel whenever that panel is resized.
            point.X = this.splitContainer.Panel1.Width - this.label2.Width;
            this.label2.Location = point;
        }

        private void label1_LocationChanged(object sender, EventArgs e)
        {
            Point point = this.label2.Location;
            // label2 follows label1's row and height, so together they mark the current page.
            point.Y = this.label1.Location.Y;
            this.label2.Location = point;
            this.label2.Height = this.label1.Height;
        }
        /// <summary>
        /// get XML filename which save to in settingwizard
        /// </summary>
        /// <param name="strAppName">App name</param>
        /// <returns>XML path</returns>
        public string GetXMLFileName(string strAppName)
        {
            // Returns the working file Application2.xml in a shared application data subfolder,
            // creating the folder if needed. The path does not depend on strAppName, and a failure
            // to create the folder returns null.
            string folderPath = System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            string dirPath = folderPath + @"\Sony Corporation\PELVOVAN Original Function Setting\UserData\";
            try
            {
                if (!Directory.Exists(dirPath))
                {
                    Directory.CreateDirectory(dirPath);
                }
            }
            catch (Exception)
            {
                return null;

            }
            string path = dirPath + "Application2.xml";
            return path;
        }
        /// <summary>
        /// get save XML filename
        /// </summary>
        /// <returns>XML path</returns>
        public string GetSaveXMLFileName()
        {
            // Uses the same folder as GetXMLFileName but names the saved file Application.xml,
            // onto which the end page copies the working file.
            string folderPath = System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            string dirPath = folderPath + @"\Sony Corporation\PELVOVAN Original Function Setting\UserData\";
            try
            {
                if (!Directory.Exists(dirPath))
                {
                    Directory.CreateDirectory(dirPath);
                }
            }
            catch (Exception)
            {
                return null;

            }
            string path = dirPath + "Application.xml";
            return path;
        }
        public string ReadXmlAttrib(string elementName, string attribName)
        {
            string attribValue = String.Empty;
            string xmlPath = this.GetXMLFileName("");
            try
            {
                XmlDocument doc = new XmlDocument();
                // With no resolver, external references in the file are not fetched.
                doc.XmlResolver = null;
                doc.Load(xmlPath);
                XmlNodeList listElements = doc.GetElementsByTagName(elementName);
                // The last element with the given tag is used when several exist. A missing file,
                // element or attribute raises an exception and yields the empty string, which
                // callers treat as not TRUE.
                attribValue = listElements[listElements.Count - 1].Attributes.GetNamedItem(attribName).InnerText;
            }
            catch
            {
                attribValue = String.Empty;
            }
            return attribValue;
        }

        private void buttonBack_Enter(object sender, EventArgs e)
        {
        }

        private void buttonCancel_Leave(object sender, EventArgs e)
        {
            // Keeps tab focus on the buttons: without Back, focus goes to Next; on the end page,
            // it goes to Back.
            if (!buttonBack.Visible)
            {
                buttonNext.Focus();
            }
            else
            {
                if (this.m_Pages[this.m_nCurrentStep].GetType().Equals(typeof(EndPage)))
                {
                    buttonBack.Focus();
                }
            }
        }

        private void listBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Draws every item, spacers included, in black over the background that DrawBackground
            // paints, so the selection colour marks only the current page's name row.
            listBox.DrawMode = DrawMode.OwnerDrawFixed;
            Brush br = Brushes.Black;

            // Draw the background of the ListBox control for each item.
            e.DrawBackground();

            // Draw the current item text based on the current Font and the custom brush settings.
            e.Graphics.DrawString(listBox.Items[e.Index].ToString(), e.Font, br, e.Bounds, StringFormat.GenericDefault);
        }
        #endregion
    }
}
