/*
 * Shows which applications can analyse recorded TV content and lets the user choose whether to use
 * that analysis. The constructor builds the controls and fills their text from StringTable. The
 * Load handler then lists up to five application names read from the registry and moves the
 * description and radio buttons below the resized group box. SetOldSetting reads the current state
 * to preset the choice. SaveSetting writes the choice back through base-class calls and folds
 * every failure into one boolean result, which it also stores in m_bIsChanged.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.XPath;


namespace Sony.PELVOVAN.Utility.Entertainment.SettingWizard
{
    internal partial class MatureManager : ChoosePage
    {
        /// <summary>
        /// For READ_ONLY
        /// </summary>
        private string AnalogPath = @"SOFTWARE\Sony Corporation\VCM Manager Setting\Capability\Application\RecordedTVAnalog";
        /// <summary>
        /// / For READ_ONLY
        /// </summary>
        private string DigitalPath = @"SOFTWARE\Sony Corporation\VCM Manager Setting\Capability\Application\RecordedTVDigital";

        /// <summary>
        /// Construct
        /// </summary>
        public MatureManager()
        {
            // InitializeComponent must run first, because the lines below set Text on controls it
            // creates. LoadStringResource must run before any field is read; otherwise each field
            // is still String.Empty and every caption would be blank. These assignments replace
            // the designer's placeholder texts.
            InitializeComponent();
            StringTable.LoadStringResource();
            textBoxDesc.Text = StringTable.MATURE_MANAGER_SHOW;
            groupBoxMature.Text = StringTable.MATURE_GROUP;
            labelTitle.Text = StringTable.MATURE_MANAGER_TITLE;
            radioButtonNoUse.Text = StringTable.RADIO_BUTTON_NOUSE;
            radioButtonUse.Text = StringTable.RADIO_BUTTON_USE;
            labelDes2.Text = StringTable.MATURE_MANAGER_SHOW2;
        }

        /// <summary>
        /// : Access to groupBoxMature Size.Height value to window size
        /// </summary>
        public int groupHeight
        {
            // The value changes over the page's life: it is the designer height of 45 until
            // MatureManager_Load resizes the box to 27 + 18 per listed name.
            get {return groupBoxMature.Size.Height;}
        }

        /// <summary>
        /// / For Wizard, Define to Page Type
        /// </summary>
        public override WizardType StepType
        {
            get
            {
                return WizardType.MatureManger;
            }
        }

        /// <summary>
        /// / For Wizard, Define to Page Name
        /// </summary>
        public override string PageName
        {
            // Loading here as well lets the name be read before the constructor's own load has
            // run; after the first complete load the call returns at once.
            get { StringTable.LoadStringResource(); return StringTable.MATURE_MANAGER_PAGE_NAME; }
        }

        /// <summary>
        /// Define the Element Name
        /// </summary>
        protected override string ElementName
        {
            get
            {
                return SengokuMisogiStringTable.MATURE_MANAGER_PAGE_ELEMENT;
            }
        }

        /// <summary>
        /// / For OOBE, find the GUID
        /// </summary>
        private string GetGuid(string guidName, object objs)
        {
            // Returns the element right after the first element equal to guidName, or null if
            // there is no match or the match is last. For example, {"a", "x", "b", "y"} with "b"
            // gives "y". A non-array argument fails the cast, and a non-string element fails the
            // foreach conversion.
            Array arrayList = (Array)objs;
            string guidString = null;
            bool bNext = false;
            foreach (string temp in arrayList)
            {
                if (bNext) { guidString = temp; bNext = false; break; }
                if (temp == guidName) { bNext = true; }
            }
            return guidString;
        }

        /// <summary>
        /// / For Wizard, Get the mature manager status as initial
        /// </summary>
        public override void SetOldSetting()
        {
            // The choice defaults to "not used"; it only becomes true when a category is available
            // and reported as enabled. Any exception is swallowed, so a failed read keeps the
            // value reached so far.
            SelectUse = false;
            try
            {
                bool bIsEnableMatchAnalog = false;
                bool bIsEnableMatchDigit = false;
                if (m_bIAzMgrInited)
                {
                    // Convert.ToInt32 turns a null read into 0, so a missing value counts as
                    // unavailable; a non-numeric value throws and ends up in the empty catch.
                    int nIsRecordedTVAnalogAvailable = Convert.ToInt32(ReadFromRegistryLocal(REGISTRY_IMPORT_PATH, "RecordedTVAnalog"));
                    if (nIsRecordedTVAnalogAvailable >= 1 && GetAlzMediaCategory(0, ref bIsEnableMatchAnalog))//AnalogTV
                        if (bIsEnableMatchAnalog) { SelectUse = true; }
                    int nIsRecordedTVDigitalAvailable = Convert.ToInt32(ReadFromRegistryLocal(REGISTRY_IMPORT_PATH, "RecordedTVDigital"));
                    // The digital category is only queried when the analog one was not already
                    // found enabled.
                    if (!bIsEnableMatchAnalog && nIsRecordedTVDigitalAvailable >= 1 && GetAlzMediaCategory(1, ref bIsEnableMatchDigit))//DigitalTV
                        if (bIsEnableMatchDigit) { SelectUse = true; }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// / For Wizard, save mature manager status as user select
        /// </summary>
        public override bool SaveSetting(bool bWhetherRegeditFolder)
        {
            // bSaveOK starts true and is only ever set to false, so a single failed step makes the
            // whole save report failure while the later steps still run.
            bool bSaveOK = true;
            try
            {
                if (m_bIAzMgrInited)
                {
                    //Open framework manager
                    if (!SetAlzMgrServiceEnable(0, m_bTMP)) { bSaveOK = false; }
                                       
                    // Both categories are cleared first, and their return values are ignored. A
                    // category that is unavailable below therefore ends up false whatever the
                    // radio choice is.
                    SetAlzMediaCategory(0, false);
                    SetAlzMediaCategory(1, false);

                    int nIsRecordedTVAnalogAvailable = Convert.ToInt32(ReadFromRegistryLocal(REGISTRY_IMPORT_PATH, "RecordedTVAnalog"));
                    if (nIsRecordedTVAnalogAvailable >= 1 && !SetAlzMediaCategory(0, radioButtonUse.Checked))//AnalogTV
                    {
                        bSaveOK = false;
                    }
                    int nIsRecordedTVDigitalAvailable = Convert.ToInt32(ReadFromRegistryLocal(REGISTRY_IMPORT_PATH, "RecordedTVDigital"));
                    if (nIsRecordedTVDigitalAvailable >= 1 && !SetAlzMediaCategory(1, radioButtonUse.Checked))//DigitalTV
                    {
                        bSaveOK = false;
                    }
                    // These four calls run in this order, and their results and exceptions are
                    // ignored, so they never affect bSaveOK.
                    try
                    {
                        SetAlzMgrServiceEnable(1, true);
                        SetAlzMgrServiceEnable(2, true);
                        SetAlzMgrServiceEnable(4, true);
                        SetAlzMgrServiceEnable(3, true);
                    }
                    catch { }
                }
                else
                    bSaveOK = false;


                SaveSetting(StringTable.VCM_MANAGER2,m_bTMP);

                
                // Open or close Manager
                if (radioButtonNoUse.Checked)
                {
                    // The shutdown only happens when all three values read as 0; a missing value
                    // also reads as 0. If any of them is non-zero, choosing "not used" skips this
                    // block and leaves those services as they are.
                    if (Convert.ToInt32(ReadFromRegistryLocal(REGISTRY_PATH, "NSMgrEPG")) == 0 &&
                        Convert.ToInt32(ReadFromRegistryLocal(REGISTRY_PATH, "NSMgrEPGDetail")) == 0 &&
                        Convert.ToInt32(ReadFromRegistryLocal(REGISTRY_PATH, "NSMgrCM")) == 0)
                    {
                        if (m_bINSMgrInited)
                        {
                            //Close Manager and whole mature
                            if (!SetINSMgrServiceEnable(1, false)) { bSaveOK = false; }
                            if (!SetINSMgrServiceEnable(2, false)) { bSaveOK = false; }
                            if (!SetINSMgrServiceEnable(3, false)) { bSaveOK = false; }
                            //Oobe : Close VCM_Manager
                            SaveSetting(StringTable.VCM_MANAGER,false);
                        }
                        else
                            bSaveOK = false;
                    }
                }

                // Both radio buttons are tested separately, so with neither checked neither branch
                // runs.
                if (radioButtonUse.Checked)
                {
                    if (m_bIAsyncInited)
                    {
                        SetAsyncEnable(0);
                        SetAsyncEnable(1);
                    }
                    else
                        bSaveOK = false;
                }
            }
            catch (Exception)
            {
                // Steps completed before the exception are not undone; only the reported result
                // changes.
                bSaveOK = false;
            }
            m_bIsChanged = bSaveOK;
            return bSaveOK;
        }

        /// <summary>
        /// / For Wizard, Add app info when loading "Matrue Manager" page
        /// </summary>
        private void MatureManager_Load(object sender, EventArgs e)
        {
            //Get two kind Soft Shell data form register
            string[] AnalogInfo = ReadAppName.GetAppName(AnalogPath);
            // The two lists are merged, and the result is merged again with the names from
            // GetSengokuName. Null and empty entries are then dropped before ordering.
            string[] DigitalInfo = ReadAppName.GetAppName(DigitalPath);
            //Make analog and digital into one
            string[] AllInfo = ReadAppName.CompareAppName(AnalogInfo, DigitalInfo);
            //Get the application which extract content after download some soft also from register
            string[] SengokuInfo = ReadAppName.GetSengokuName();
            //Make the app list which parse content
            string[] sengokuList = ReadAppName.CompareAppName(AllInfo, SengokuInfo);

            List<string> paserList = new List<string>();
            if (sengokuList != null)
            {
                for (int i = 0; i < sengokuList.Length; i++)
                    if (!string.IsNullOrEmpty(sengokuList[i]))
                        paserList.Add(sengokuList[i]);
            }
            
            List<string> displayList = ReadAppName.MakeAppNameInOrder(paserList);
            
            if (displayList != null)
            {
                // At most five names are shown. For example, with three names max is 3, and
                // labelMature (which has no designer text) becomes "A\nB\nC" with no trailing
                // newline.
                int max = 5;
                //If the count of app which could parsing content is less than 5, use this num
                if (displayList.Count <= max)
                    max = displayList.Count;

                //Display
                for (int i = 0; i < max; i++)
                {
                    labelMature.Text += displayList[i];
                    if (i != max - 1)
                        labelMature.Text += "\n";
                }
                
                // With three names the box height is 27 + 3 * 18 = 81. From the designer Y of 120,
                // labelDes2 moves to 120 + 81 + 15 = 216, radioButtonUse to 241 and
                // radioButtonNoUse to 266. An empty list still gives height 27 and shifts the
                // controls, but a null list leaves the designer layout untouched.
                groupBoxMature.Size = new Size(groupBoxMature.Size.Width, 27 + max * 18);
                labelDes2.Location = new Point(labelDes2.Location.X, groupBoxMature.Location.Y + groupBoxMature.Size.Height + 15);
                radioButtonUse.Location = new Point(radioButtonUse.Location.X, labelDes2.Location.Y + 25);
                radioButtonNoUse.Location = new Point(radioButtonNoUse.Location.X, radioButtonUse.Location.Y + 25);
            }
        }
    }
}

#pragma warning restore 1591
