/*
 * Implements a setup-wizard page where the user turns photo and video handling on or off. It also
 * lists up to three applications found in the registry and offers a button that opens the path
 * held in VCFSPath. The constructor fills the texts from StringTable and takes the VCFS state from
 * BasicPage. SetOldSetting reads the current state into SelectUse, and SaveSetting writes the
 * radio choice back through BasicPage and, when asked, registers a folder list. Both settings
 * methods act on category 2 (PersonalVideo) or 3 (StillImage) only when that registry switch reads
 * 1 or more.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Sony.PELVOVAN.Utility;
using System.Runtime.InteropServices;

namespace Sony.PELVOVAN.Utility.Entertainment.SettingWizard
{
    internal class PhotoPage : ChoosePage
    {
        #region
        /// <summary>
        /// Shell folder id passed to GetCommonFolerPath in SaveSetting as the last of the four
        /// default folders.
        /// </summary>
        private const int CSIDL_MYVIDEO = 0x000e;           //for Vista "My Video" folder

        /// <summary>
        /// Passed first to GetCommonFolerPath when the default folder list is built.
        /// </summary>
        private const int CSIDL_COMMON_PICTURES = 0x0036;   //Get the Picture special folder for all Ver.
        /// <summary>
        /// Passed second, right after the common pictures folder.
        /// </summary>
        private const int CSIDL_COMMON_VIDEO    = 0x0037;   //Get the Video special folder for Vista Ver.
        #endregion

        #region Attributes

        /// <summary>
        /// Container for designer-created components.
        /// </summary>
        private IContainer components = null;

        private System.Windows.Forms.Label        photoLable;
        private System.Windows.Forms.Label        labelDes;
        private System.Windows.Forms.GroupBox     groupBoxPhoto;
        private System.Windows.Forms.Label        labelPhoto;
        private System.Windows.Forms.Button       buttonFolder;
        private System.Windows.Forms.Panel        panel1;
        private string m_strUserName;
        /// <summary>
        /// Registry subkey that PhotoPage_Load passes to ReadAppName.GetAppName to collect
        /// still-image application names.
        /// </summary>
        private string StillImagePath = "SOFTWARE\\Sony Corporation\\VCM Manager Setting\\Capability\\Application\\StillImage";
        /// <summary>
        /// Registry subkey for personal-video application names, merged with the still-image list
        /// on load.
        /// </summary>
        private string PersonalVideoPath = "SOFTWARE\\Sony Corporation\\VCM Manager Setting\\Capability\\Application\\PersonalVideo";
        /// <summary>
        /// Starts empty and is only filled in the constructor when BasicPage reports that VCFS
        /// exists; buttonFolder_Click launches whatever it holds.
        /// </summary>
        private string m_VCFSPath = string.Empty;


         public string VCFSPath
         {
            get
            {
                return m_VCFSPath;
            }
            set
            {
                m_VCFSPath = value;
            }
        }



        #endregion

        #region Constructor

        /// <summary>
        /// Native export, bound by the name as it stands, that writes a shell folder path into the
        /// caller's StringBuilder. Its int result is ignored by every caller here.
        /// </summary>
        [DllImport("VcmWrapper.dll", EntryPoint = "GetCommonFolerPath", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int GetCommonFolerPath(int i, StringBuilder path, int iSize); 

        public PhotoPage()
        {
            this.InitializeComponent();
       
            StringTable.LoadStringResource();

            textBoxDesc.Text = StringTable.PHOTO_SHOW;          //add description text to textBox

            textBox.Text = StringTable.PHOTO_SHOWDES;           //add notice info to text box

            labelTitle.Text = StringTable.PHOTO_TITLE;          //add title

            radioButtonUse.Text = StringTable.RADIO_BUTTON_USE;

            radioButtonNoUse.Text = StringTable.RADIO_BUTTON_NOUSE;

            photoLable.Text = StringTable.PHOTO_DESCRIPTION;

            groupBoxPhoto.Text = StringTable.MATURE_GROUP;

            labelDes.Text = StringTable.EPG_SHOW2;



            buttonFolder.Text = StringTable.FOLDER_BTN; 
            // The button stays disabled unless the VCFS check below succeeds.
            buttonFolder.Enabled = false;                       //set folder button enable is false


            // The VCFS flag and path are read right after this call, so it has to run first.
            BasicPage.GetVCFSPath();
            if (BasicPage.m_bVCFSExist)
            {                 
                buttonFolder.Enabled = true;
                VCFSPath = BasicPage.m_bVCFSPath;
            }


        }

        #endregion

        #region Public Propertes

        public override WizardType StepType
        {

            get
            {
                return WizardType.PhotoData;
            }
        }

        public override string PageName
        {

            get
            {
                // Loads the string table here as well, so the name is available even when this
                // property is read on its own.
                StringTable.LoadStringResource();
                return StringTable.PHOTO_NAME;
            }
        }

        protected override string ElementName
        {
            get
            {
                return SengokuMisogiStringTable.PHOTO_PAGE_ELEMENT;
            }
        }
        public string UserName
        {
            get
            {
                return m_strUserName;
            }
            set
            {
                m_strUserName = value;
            }
        }



        #endregion

        public override void SetOldSetting()
        {
             // Starts from "not used" so that an uninitialised manager, a zero switch or any
             // swallowed exception leaves the page showing "don't use".
             SelectUse = false;

             try
             {

                 bool olIAlzPicture=false;
                 bool olIAlzVideo = false;
                

                 if (BasicPage.m_bIAzMgrInited)
                 {
                     // The && short-circuits, so category 2 is only queried when the PersonalVideo
                     // switch is 1 or more. Convert.ToInt32 turns a null value into 0; a
                     // non-numeric value throws and lands in the empty catch.
                     if ((Convert.ToInt32(ReadFromRegistryLocal(BasicPage.REGISTRY_IMPORT_PATH, "PersonalVideo")) >= 1)&&BasicPage.GetAlzMediaCategory(2, ref olIAlzVideo))
                     {
                         if (olIAlzVideo)
                         {
                             SelectUse = true;                             
                         }
                     }
                     
                     // Still images are only checked when video was not found on. With
                     // PersonalVideo=0, for example, olIAlzVideo stays false and category 3
                     // decides SelectUse alone.
                     if (!olIAlzVideo && Convert.ToInt32(ReadFromRegistryLocal(BasicPage.REGISTRY_IMPORT_PATH, "StillImage")) >= 1 && BasicPage.GetAlzMediaCategory(3, ref olIAlzPicture))
                     {
                         if (olIAlzPicture)
                         {
                             SelectUse = true;
                         }
                     }
                  }

                
             
             }
             catch
             {

             }
        }

        public override bool SaveSetting(bool bWhetherRegeditFolder)
        {
   
            // Starts true; any step below that fails clears it, but later steps still run.
            bool flag = true;

           

            try
            {
                if (BasicPage.m_bIAzMgrInited)         //vcm for photo & video
                {
                    if (!BasicPage.SetAlzMgrServiceEnable(0, BasicPage.m_bTMP))    //Stop AlzMgr Service firstly
                    {
                        flag = false;
                    }

                    // Category 2 gets the current radio choice only when its PersonalVideo switch
                    // is 1 or more; otherwise it is left untouched.
                    if (Convert.ToInt32(ReadFromRegistryLocal(BasicPage.REGISTRY_IMPORT_PATH, "PersonalVideo")) >= 1 && !BasicPage.SetAlzMediaCategory(2, radioButtonUse.Checked))
                    {
                        flag = false;
                    }

                    if (Convert.ToInt32(ReadFromRegistryLocal(BasicPage.REGISTRY_IMPORT_PATH, "StillImage")) >= 1 && !BasicPage.SetAlzMediaCategory(3, radioButtonUse.Checked))
                    {
                        flag = false;
                    }

                    bool blpv = false;

                    // blpv is true if any of the three AlzMgr…PV switches under REGISTRY_PATH is 1
                    // or more, e.g. 0, 1, 0 gives true.
                    if (Convert.ToInt32(ReadFromRegistryLocal(BasicPage.REGISTRY_PATH, "AlzMgrScenePV")) >= 1 || Convert.ToInt32(ReadFromRegistryLocal(BasicPage.REGISTRY_PATH, "AlzMgrFilmrollPV")) >= 1 || Convert.ToInt32(ReadFromRegistryLocal(BasicPage.REGISTRY_PATH, "AlzMgrMarkPV")) >= 1)
                    {
                        blpv = true;
                    }

                    // Passes blpv for id 7; its result is not folded into flag.
                    BasicPage.SetAlzMgrServiceEnable(7, blpv);                    

                }
                else
                {
                    // Without an initialised manager nothing above can be applied, so the save
                    // counts as failed.
                    flag = false;
                }


                
               // Runs whether or not the manager was initialised; its return value does not affect
               // flag.
               SaveSetting(StringTable.VCM_MANAGER2, BasicPage.m_bTMP);
                
               if (radioButtonUse.Checked)
                {
                    // Categories 2 and 3 are enabled through the async interface only when the
                    // user picked "use"; choosing "don't use" skips this whole block.
                    if (BasicPage.m_bIAsyncInited)
                     {
                         
                         BasicPage.SetAsyncEnable(2);   //for stillimage(media)
                         BasicPage.SetAsyncEnable(3);   //for stillimage(mask)
                     }
                    else
                    {
                        flag = false;
                    }


                    if (bWhetherRegeditFolder)
                    {
                      try
                      {
                          //Only One Data for common folder
                          if (BasicPage.UserPhotoFolder.Count == 0)
                          {
                              try
                              {
                                  // One 260-character buffer is shared by the three native calls,
                                  // and the size passed matches its capacity.
                                  StringBuilder commondLogPath = new StringBuilder(260);
                                  string strcommonLogPath = string.Empty;

                                  GetCommonFolerPath(CSIDL_COMMON_PICTURES, commondLogPath, 260);
                                  strcommonLogPath = commondLogPath.ToString();
                                  if (!string.IsNullOrEmpty(strcommonLogPath))
                                  {
                                      BasicPage.UserPhotoFolder.Add(strcommonLogPath);
                                  }

                                  GetCommonFolerPath(CSIDL_COMMON_VIDEO, commondLogPath, 260);
                                  strcommonLogPath = commondLogPath.ToString();
                                  if (!string.IsNullOrEmpty(strcommonLogPath))
                                  {
                                      BasicPage.UserPhotoFolder.Add(strcommonLogPath);
                                  }

                                  // My Pictures comes from the framework, not the native helper,
                                  // and is added third, before My Video.
                                  strcommonLogPath = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
                                  if (!string.IsNullOrEmpty(strcommonLogPath))
                                  {
                                      BasicPage.UserPhotoFolder.Add(strcommonLogPath);
                                  }

                                  GetCommonFolerPath(CSIDL_MYVIDEO, commondLogPath, 260);
                                  strcommonLogPath = commondLogPath.ToString();
                                  if (!string.IsNullOrEmpty(strcommonLogPath))
                                  {
                                      BasicPage.UserPhotoFolder.Add(strcommonLogPath);
                                  }
                              }
                              catch
                              {

                              }
                          }


                          // Any failure here or exception below only clears m_bFolderSaved; it
                          // does not change the method's result.
                          if (!ReadAppName.RegeditFolder(BasicPage.UserPhotoFolder))
                          {
                              BasicPage.m_bFolderSaved = false;
                          }
                      }
                      catch
                      {
                          BasicPage.m_bFolderSaved = false;
                      }
                    }
                }

            }
            catch (Exception)
            {
               // Any exception makes the whole save count as failed.
               flag = false;
            }

           // Records the outcome on the page, so m_bIsChanged is true only when every checked step
           // succeeded.
           m_bIsChanged = flag;
           return flag;
         
        }

     
        private void PhotoPage_Load(object sender, EventArgs e)
        {
            // Both lists come from the registry subkeys in the fields above and are merged by
            // CompareAppName before filtering.
            string[] StillImageList = ReadAppName.GetAppName(this.StillImagePath);
            string[] PersonalVideoList = ReadAppName.GetAppName(this.PersonalVideoPath);

            string[] appNamelist = ReadAppName.CompareAppName(StillImageList, PersonalVideoList);

            List<string> applist = new List<string>();
            int i;
            if (appNamelist != null)
            {
                for (i = 0; i < appNamelist.Length; i++)
                {
                    // Null and empty names are dropped before ordering, so blanks never take one
                    // of the three display slots.
                    if (!string.IsNullOrEmpty(appNamelist[i]))
                        applist.Add(appNamelist[i]);
                }
            }
            List<string> applicationlist = ReadAppName.MakeAppNameInOrder(applist);
         
            if (applicationlist != null)
            {

                //if there are more than 3 applications, we will only get the first 3 of them.
                int nCount = 3;
                // Caps the count at three. For example, 5 apps gives nCount 3, 2 apps gives 2 and
                // an empty list gives 0.
                if (applicationlist.Count <= nCount)
                    nCount = applicationlist.Count;
                for (i = 0; i < nCount; i++)
                {
                    // Appends to whatever text labelPhoto already holds and puts a newline between
                    // entries but not after the last.
                    this.labelPhoto.Text += applicationlist[i];

                    if (i != nCount - 1)
                        this.labelPhoto.Text += "\n";
                }


                //modify the size of the control's group box and panel
                this.groupBoxPhoto.Size = new Size(this.groupBoxPhoto.Size.Width, 27 + nCount * 18);
                // Places the panel 15 pixels below the resized group box. With 3 apps the box
                // height is 27 + 3*18 = 81; with none it is 27.
                this.panel1.Location = new Point(this.panel1.Location.X, this.groupBoxPhoto.Location.Y + this.groupBoxPhoto.Size.Height + 15);

            }
        }


        //open folder
        private void buttonFolder_Click(object sender, EventArgs e)
        {
            try
            {
                Process p1 = new Process();
                // UseShellExecute lets a folder or document path open through the shell rather
                // than needing an executable.
                p1.StartInfo.FileName = VCFSPath;
                p1.StartInfo.UseShellExecute = true;
                p1.StartInfo.WindowStyle = ProcessWindowStyle.Normal;                

                p1.Start();
                // Disposing the Process object only frees the local handle; the launched window
                // keeps running.
                p1.Dispose();
                
            }
            catch (Exception ex)
            {
                // Launch errors are only written to the console, so the user sees nothing when the
                // path cannot be opened.
                Console.WriteLine(ex.Message);
            }
        }

        #region Component Designer generated code


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components stays null unless the designer created container-owned components, hence
            // the check.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PhotoPage));
            this.photoLable = new System.Windows.Forms.Label();
            this.labelDes = new System.Windows.Forms.Label();
            this.groupBoxPhoto = new System.Windows.Forms.GroupBox();
            this.labelPhoto = new System.Windows.Forms.Label();
            this.buttonFolder = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBoxPhoto.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // radioButtonUse
            // 
            this.radioButtonUse.AccessibleDescription = null;
            this.radioButtonUse.AccessibleName = null;
            resources.ApplyResources(this.radioButtonUse, "radioButtonUse");
            this.radioButtonUse.BackgroundImage = null;
            this.radioButtonUse.FlatAppearance.BorderSize = 0;
            this.radioButtonUse.MinimumSize = new System.Drawing.Size(80, 16);
            this.radioButtonUse.CheckedChanged += new System.EventHandler(this.radioButtonUse_CheckedChanged);
            // 
            // radioButtonNoUse
            // 
            this.radioButtonNoUse.AccessibleDescription = null;
            this.radioButtonNoUse.AccessibleName = null;
            resources.ApplyResources(this.radioButtonNoUse, "radioButtonNoUse");
            this.radioButtonNoUse.BackgroundImage = null;
            this.radioButtonNoUse.FlatAppearance.BorderSize = 0;
            this.radioButtonNoUse.CheckedChanged += new System.EventHandler(this.radioButtonNoUse_CheckedChanged);
            // 
            // textBox
            // 
            this.textBox.AccessibleDescription = null;
            this.textBox.AccessibleName = null;
            resources.ApplyResources(this.textBox, "textBox");
            this.textBox.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.textBox.MinimumSize = new System.Drawing.Size(440, 16);
            // 
            // buttonProxy
            // 
            this.buttonProxy.AccessibleDescription = null;
            this.buttonProxy.AccessibleName = null;
            resources.ApplyResources(this.buttonProxy, "buttonProxy");
            this.buttonProxy.BackgroundImage = null;
            this.buttonProxy.Font = null;
            // 
            // labelTitle
            // 
            this.labelTitle.AccessibleDescription = null;
            this.labelTitle.AccessibleName = null;
            resources.ApplyResources(this.labelTitle, "labelTitle");
            this.labelTitle.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.labelTitle.MinimumSize = new System.Drawing.Size(206, 14);
            // 
            // textBoxDesc
            // 
            this.textBoxDesc.AccessibleDescription = null;
            this.textBoxDesc.AccessibleName = null;
            resources.ApplyResources(this.textBoxDesc, "textBoxDesc");
            this.textBoxDesc.MinimumSize = new System.Drawing.Size(206, 40);
            // 
            // photoLable
            // 
            this.photoLable.AccessibleDescription = null;
            this.photoLable.AccessibleName = null;
            resources.ApplyResources(this.photoLable, "photoLable");
            this.photoLable.Name = "photoLable";
            // 
            // labelDes
            // 
            this.labelDes.AccessibleDescription = null;
            this.labelDes.AccessibleName = null;
            resources.ApplyResources(this.labelDes, "labelDes");
            this.labelDes.Name = "labelDes";
            // 
            // groupBoxPhoto
            // 
            this.groupBoxPhoto.AccessibleDescription = null;
            this.groupBoxPhoto.AccessibleName = null;
            resources.ApplyResources(this.groupBoxPhoto, "groupBoxPhoto");
            this.groupBoxPhoto.BackgroundImage = null;
            this.groupBoxPhoto.Controls.Add(this.labelPhoto);
            this.groupBoxPhoto.Name = "groupBoxPhoto";
            this.groupBoxPhoto.TabStop = false;
            // 
            // labelPhoto
            // 
            this.labelPhoto.AccessibleDescription = null;
            this.labelPhoto.AccessibleName = null;
            resources.ApplyResources(this.labelPhoto, "labelPhoto");
            this.labelPhoto.Font = null;
            this.labelPhoto.Name = "labelPhoto";
            // 
            // buttonFolder
            // 
            this.buttonFolder.AccessibleDescription = null;
            this.buttonFolder.AccessibleName = null;
            resources.ApplyResources(this.buttonFolder, "buttonFolder");
            this.buttonFolder.BackColor = System.Drawing.Color.White;
            this.buttonFolder.BackgroundImage = null;
            this.buttonFolder.Name = "buttonFolder";
            this.buttonFolder.UseVisualStyleBackColor = false;
            this.buttonFolder.Click += new System.EventHandler(this.buttonFolder_Click);
            // 
            // panel1
            // 
            this.panel1.AccessibleDescription = null;
            this.panel1.AccessibleName = null;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackgroundImage = null;
            this.panel1.Controls.Add(this.buttonFolder);
            this.panel1.Controls.Add(this.labelDes);
            this.panel1.Controls.Add(this.radioButtonUse);
            this.panel1.Controls.Add(this.radioButtonNoUse);
            this.panel1.Controls.Add(this.photoLable);
            this.panel1.Controls.Add(this.buttonProxy);
            this.panel1.Controls.Add(this.textBox);
            this.panel1.Font = null;
            this.panel1.Name = "panel1";
            this.panel1.Controls.SetChildIndex(this.textBox, 0);
            this.panel1.Controls.SetChildIndex(this.buttonProxy, 0);
            this.panel1.Controls.SetChildIndex(this.photoLable, 0);
            this.panel1.Controls.SetChildIndex(this.radioButtonNoUse, 0);
            this.panel1.Controls.SetChildIndex(this.radioButtonUse, 0);
            this.panel1.Controls.SetChildIndex(this.labelDes, 0);
            this.panel1.Controls.SetChildIndex(this.buttonFolder, 0);
            // 
            // PhotoPage
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBoxPhoto);
            this.Name = "PhotoPage";
            this.Load += new System.EventHandler(this.PhotoPage_Load);
            this.Controls.SetChildIndex(this.textBoxDesc, 0);
            this.Controls.SetChildIndex(this.labelTitle, 0);
            this.Controls.SetChildIndex(this.groupBoxPhoto, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.groupBoxPhoto.ResumeLayout(false);
            this.groupBoxPhoto.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        //radio button check change events: enable or disable the folder button
        private void radioButtonUse_CheckedChanged(object sender, EventArgs e)
        {
            // Runs on any change of this button's state and only ever enables the folder button,
            // and only when VCFS exists. Disabling is left to the other button's handler.
            if (BasicPage.m_bVCFSExist)
            {
                buttonFolder.Enabled = true;
            }
        }

        private void radioButtonNoUse_CheckedChanged(object sender, EventArgs e)
        {
            // Selecting "don't use" always disables the button, whatever the VCFS state.
            buttonFolder.Enabled = false;
        }


    }
}
