/*
 * Page that lets the user pick an EPG region from a drop-down list and saves it to the
 * LocalMachine registry and to the native service settings. On Load, the Prefecture registry value
 * sets the selection; if it is absent, the native EPG and PROM area queries decide, and the first
 * item is the fallback. SaveSetting writes the Prefecture and DateTime values, then pushes the
 * region through SetINSMgrEPGArea and SetINSMgrPROMArea. If any step fails, RestoreRegistry uses
 * the flags and old values that WriteRegistry captured during the same save to put the Region key
 * back. The page also logs its choice through the shared data manager and reads it back with
 * SetAttributes.
 */
using System;
using System.Windows.Forms;
using Sony.PELVOVAN.Utility.Entertainment;
using Microsoft.Win32;
namespace Sony.PELVOVAN.Utility.Entertainment.SettingWizard
{
    internal partial class EpgRegionPage : BasicPage
    {
        /// <summary>
        /// 'T' is not a format specifier, so it appears literally; a local time of 14:05:09 gives
        /// text ending in "T14:05:09", with the hour on a 24-hour clock.
        /// </summary>
        private const String DBDATETIMEFORMAT = "yyyy-MM-ddTHH:mm:ss";

        /// <summary>
        /// Set by the constructor, SetAttributes and the strComboText setter; the combo's change
        /// handlers leave it untouched.
        /// </summary>
        public String m_strComboText;
        /// <summary>
        /// These flags start false; WriteRegistry sets them and RestoreRegistry reads them to
        /// decide what to restore.
        /// </summary>
        private Boolean bIsRegionKeyExist;
        private Boolean bIsPrefectureExist;
        private Boolean bIsDateTimeExist;

        public EpgRegionPage()
        {
            InitializeComponent();

            // The strings must be loaded before EPG_REGION_TITLE is read below.
            StringTable.LoadStringResource();
            // InitializeComponent fills the list, so the first branch selects the first item; the
            // else branch adds a single placeholder entry.
            if (comboBox.Items.Count > 0)
            {
                comboBox.SelectedIndex = 0;
                m_strComboText = comboBox.Items[0].ToString();
            }
            else
            {
                StringTable.LoadStringResource();
                m_strComboText = StringTable.EPG_REGION_ADDRANGE;
                comboBox.Items.Add(m_strComboText);
                comboBox.SelectedIndex = 0;
            }
            labelTitle.Text = StringTable.EPG_REGION_TITLE;

        }

        /// <summary>
        /// The setter also pushes the text into the combo, which in a DropDownList selects the item
        /// with that text.
        /// </summary>
        public String strComboText
        {
            get { return m_strComboText; }
            set
            {
                m_strComboText = value;
                comboBox.Text = m_strComboText;
            }
        }

        /// <summary>
        /// Returns an empty string instead of the base's "0" on a missing key or value, because
        /// EpgRegionPage_Load tests for String.Empty.
        /// </summary>
        public override String ReadFromRegistryLocal(String path, String name)
        {
            Microsoft.Win32.RegistryKey rkregistry = null;
            String result = String.Empty;
            try
            {
                rkregistry = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(path, false);
                result = rkregistry.GetValue(name).ToString();
            }
            catch (Exception e)
            {
                System.Console.WriteLine(e.ToString());                
            }
            if (rkregistry != null)
            {
                rkregistry.Close();
            }
            return result;
        }

        private void EpgRegionPage_Load(object sender, EventArgs e)
        {
            String result = String.Empty;
            String sPROM = String.Empty;
            String sEPG = String.Empty;

            // Selecting the first item up front means every path that finds no match ends on it.
            comboBox.SelectedIndex = 0;

            // A Prefecture value in the registry takes precedence over both native queries.
            sEPG = ReadFromRegistryLocal(EPGREGION_PATH, EPGREGION_STRING);
            if (sEPG == String.Empty)
            {
                try
                {
                    // The native call fills the buffer; the loop counts characters up to the first
                    // NUL, so a buffer holding "東京\0…" gives i = 2 and sArea = "東京".
                    Char[] cArea = new Char[260];
                    BasicPage.GetINSMgrEPGArea(cArea);
                    Int32 i = 0;
                    while (cArea[i] != '\0' && i < 260)
                    {
                        i++;
                    }
                    String sArea;
                    sArea = new String(cArea, 0, i);

                    // If the native call throws, for example because the DLL cannot be loaded,
                    // result stays empty and the PROM query still runs.
                    result = sArea;
                }
                catch
                {
                }
                try
                {
                    Char[] cArea = new Char[260];
                    BasicPage.GetINSMgrPROMArea(cArea);
                    Int32 i = 0;
                    while (cArea[i] != '\0' && i < 260)
                    {
                        i++;
                    }
                    String sArea;
                    sArea = new String(cArea, 0, i);

                    sPROM = sArea;
                }
                catch
                {
                }
                // When both areas are known but differ, EPG is tried first: EPG "大阪" with PROM
                // "京都" selects 京都 only if 大阪 is not in the list.
                if (!String.IsNullOrEmpty(result) && !String.IsNullOrEmpty(sPROM))
                {
                    if (result.CompareTo(sPROM) == 0)
                    {
                        if (!SetAreaDisplay(result))
                        {
                            comboBox.SelectedIndex = 0;
                        }
                    }
                    else
                    {
                        if (!SetAreaDisplay(result))
                        {
                            if (!SetAreaDisplay(sPROM))
                            {
                                comboBox.SelectedIndex = 0;
                            }
                        }
                    }
                }
                else if (!String.IsNullOrEmpty(result))
                {
                    if (!SetAreaDisplay(result))
                    {
                        comboBox.SelectedIndex = 0;
                    }
                }
                else if (!String.IsNullOrEmpty(sPROM))
                {
                    if (!SetAreaDisplay(sPROM))
                    {
                        comboBox.SelectedIndex = 0;
                    }
                }
                else
                {
                    comboBox.SelectedIndex = 0;
                }
            }
            else
            {
                if (!SetAreaDisplay(sEPG))
                {
                    comboBox.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Linear search using culture-sensitive CompareTo; on a match, it selects that index and
        /// returns true, and on empty input or no match, it returns false and leaves the selection
        /// as it was.
        /// </summary>
        private Boolean SetAreaDisplay(String sArea)
        {
            Boolean bRet = false;
            if (!String.IsNullOrEmpty(sArea))
            {
                for (Int32 i = 0; i < comboBox.Items.Count; i++)
                {
                    String sComboString;
                    // A non-string item becomes null, and CompareTo(null) is positive, so such an
                    // item never matches.
                    sComboString = comboBox.Items[i] as String;
                    if (sArea.CompareTo(sComboString) == 0)
                    {
                        comboBox.SelectedIndex = i;
                        bRet = true;
                        break;
                    }
                }
            }
            return bRet;
        }
        public override WizardType StepType
        {
            get { return WizardType.EpgData; }
        }

        public override String PageName
        {
            get
            {
                // The strings are reloaded before the name is read, so the name does not depend on
                // the constructor having run first.
                StringTable.LoadStringResource();
                return StringTable.EPG_REGION_PAGE_NAME;
            }
        }

        protected override String ElementName
        {
            get { return SengokuMisogiStringTable.EPG_REGION_PAGE_ELEMENT; }
        }

        public override Boolean OutputLogInfo(Boolean bChanged)
        {
            // Uses the static field directly rather than DataManager, relying on the BasicPage
            // constructor having created the manager.
            Boolean bSucceeded = BasicPage.m_dataManager.StartWriteElement(ElementName);
            // For example, bChanged true with 東京 selected writes Change="True" and Setting="東京".
            if (bSucceeded)
                bSucceeded = BasicPage.m_dataManager.WriteAttribute(new String[] { BasicPage.m_strChangeAttribute, BasicPage.m_strSettingElement },
                    new String[] { bChanged.ToString(), comboBox.Text.ToString() });
            return bSucceeded && BasicPage.m_dataManager.EndWriteElement();
        }

        public override void SetAttributes(System.Xml.XmlReader reader)
        {
            try
            {
                // Walks the current element's attributes and stops at the first one it does not
                // recognise.
                while (reader.MoveToNextAttribute())
                {
                    // Convert.ToBoolean accepts "True" or "False"; other text throws
                    // FormatException, the empty catch swallows it, and the remaining attributes
                    // are left unread.
                    if (reader.Name.Equals(m_strChangeAttribute))
                        m_isChanged = Convert.ToBoolean(reader.GetAttribute(reader.Name));
                    else if (reader.Name.Equals(m_strSettingElement))
                        m_strComboText = reader.GetAttribute(reader.Name);
                    else
                        break;
                }
            }
            catch (Exception)
            {
            }
        }
        //---------------
        private void comboBox_Click(object sender, EventArgs e)
        {
            // Only a mouse click on the combo sets the changed flag here.
            m_isChanged = true;
        }
        //---------------
        public Boolean setDisable
        {
            get
            {
                return comboBox.Enabled;

            }
            set
            {
                // While disabled, SaveSetting writes nothing and returns true.
                comboBox.Enabled = value;
                labelTitle.Enabled = value;
                if (!value)
                {
                    StringTable.LoadStringResource();
                }
            }

        }
        //---------------
        private Boolean WriteRegistry(String path, String name, String value, Microsoft.Win32.RegistryValueKind type)
        {
            Microsoft.Win32.RegistryKey rkregistry = null;
            Boolean bRet = true;
            try
            {
                // Opened writable; null means the Region key does not exist yet.
                rkregistry = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(path, true);
                if (rkregistry != null)
                {
                    if (name == EPGREGION_STRING)
                    {
                        // Prefecture is written first, so only its write sees the key as it was
                        // before the save.
                        bIsRegionKeyExist = true;
                        // The previous value is captured before it is overwritten, so
                        // RestoreRegistry can write it back.
                        if (rkregistry.GetValue(EPGREGION_STRING) != null)
                        {
                            bIsPrefectureExist = true;
                            sPrefectureValue = rkregistry.GetValue(EPGREGION_STRING).ToString();
                            rkregistry.SetValue(name, value, type);
                        }
                        else
                        {
                            rkregistry.SetValue(name, value, type);
                        }
                    }
                    else if (name == EPGREGION_TIME)
                    {
                        // Same capture for DateTime; this branch does not set bIsRegionKeyExist.
                        if (rkregistry.GetValue(EPGREGION_TIME) != null)
                        {
                            bIsDateTimeExist = true;
                            sDateTimeValue = rkregistry.GetValue(EPGREGION_TIME).ToString();
                            rkregistry.SetValue(name, value, type);
                        }
                        else
                        {
                            rkregistry.SetValue(name, value, type);
                        }
                    }
                }
                else
                {
                    // CreateSubKey creates the Region key and writes the value; the flags stay
                    // false, so a later restore deletes the whole Region key.
                    rkregistry = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(path);
                    rkregistry.SetValue(name, value, type);
                }
            }
            catch
            {
                // Any registry exception makes the write fail; flags set before the throw keep
                // their values.
                bRet = false;
            }

            if (rkregistry != null)
            {
                rkregistry.Close();
            }
            return bRet;
        }

        private Boolean DeleteRegistryKey(String path, String name)
        {
            Boolean bRet = true;
            Microsoft.Win32.RegistryKey rkregistry = null;
            try
            {
                rkregistry = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(path, true);
                // Removes the subkey with all its values and children; a missing parent key (null)
                // or a missing subkey throws, and the method returns false.
                rkregistry.DeleteSubKeyTree(name);
            }
            catch
            {
                bRet = false;
            }

            if (rkregistry != null)
            {
                rkregistry.Close();
            }
            return bRet;
        }
        //--------------
        private Boolean DeleteRegistryValue(String path, String name, Microsoft.Win32.RegistryValueKind type)
        {
            Boolean bRet = true;
            Microsoft.Win32.RegistryKey rkregistry = null;
            try
            {
                rkregistry = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(path, true);
                // Passing false means a missing value is not an error; only a missing key, through
                // the null dereference, returns false.
                rkregistry.DeleteValue(name, false);
            }
            catch
            {
                bRet = false;
            }

            if (rkregistry != null)
            {
                rkregistry.Close();
            }
            return bRet;
        }
        //---------
        private Boolean ResetRegistry(String path, String name, String value, Microsoft.Win32.RegistryValueKind type)
        {
            Microsoft.Win32.RegistryKey rkregistry = null;
            Boolean bRet = true;
            try
            {
                // Writes without capturing the old value or touching the restore flags; a missing
                // key makes it return false.
                rkregistry = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(path, true);
                rkregistry.SetValue(name, value, type);
            }
            catch
            {
                bRet = false;
            }

            if (rkregistry != null)
            {
                rkregistry.Close();
            }
            return bRet;
        }
        //--------------
        private Boolean RestoreRegistry()
        {
            Boolean bRet = false;
            // If the save created the Region key, the whole key is deleted; otherwise the captured
            // old values are written back.
            if (bIsRegionKeyExist)
            {
                if (bIsPrefectureExist && !bIsDateTimeExist)
                {
                    bRet = WriteRegistry(EPGREGION_PATH, EPGREGION_STRING, sPrefectureValue, Microsoft.Win32.RegistryValueKind.String);
                }
                else if (bIsDateTimeExist && !bIsPrefectureExist)
                {

                    bRet = WriteRegistry(EPGREGION_PATH, EPGREGION_TIME, sDateTimeValue, Microsoft.Win32.RegistryValueKind.String);
                }
                else if (bIsPrefectureExist && bIsDateTimeExist)
                {
                    // bRet ends as the result of the second write.
                    bRet = WriteRegistry(EPGREGION_PATH, EPGREGION_STRING, sPrefectureValue, Microsoft.Win32.RegistryValueKind.String);
                    bRet = WriteRegistry(EPGREGION_PATH, EPGREGION_TIME, sDateTimeValue, Microsoft.Win32.RegistryValueKind.String);
                }
                else
                {
                    // The key existed but held neither value before the save, so both new values
                    // are removed.
                    bRet = DeleteRegistryValue(EPGREGION_PATH, EPGREGION_STRING, Microsoft.Win32.RegistryValueKind.String);
                    bRet = DeleteRegistryValue(EPGREGION_PATH, EPGREGION_TIME, Microsoft.Win32.RegistryValueKind.String);
                }
            }
            else
            {
                bRet = DeleteRegistryKey(EPGREGION_FATHER_PATH, EPGREGION);
            }
            return bRet;
        }
        //---------------
        public override Boolean SaveSetting(Boolean bWhetherRegeditFolder)
        {
            Boolean bRet = true;
            try
            {
                // When the combo is disabled, nothing is written and the method returns true.
                if (comboBox.Enabled)
                {
                    DateTime currentTime = DateTime.Now;
                    String sDateTime;
                    sDateTime = currentTime.ToString(DBDATETIMEFORMAT);
                    // Because && short-circuits, DateTime is written only after Prefecture
                    // succeeds; a failure of either triggers the registry restore.
                    if (WriteRegistry(EPGREGION_PATH, EPGREGION_STRING, comboBox.Text.ToString(), Microsoft.Win32.RegistryValueKind.String)
                        && WriteRegistry(EPGREGION_PATH, EPGREGION_TIME, sDateTime, Microsoft.Win32.RegistryValueKind.String))
                    {
                        // || short-circuits, so the PROM area is set only if setting the EPG area
                        // succeeded.
                        if (!BasicPage.SetINSMgrEPGArea(comboBox.Text.ToString()) || !BasicPage.SetINSMgrPROMArea(comboBox.Text.ToString()))
                        {
                            RestoreRegistry();
                            bRet = false;
                        }
                    }
                    else
                    {
                        RestoreRegistry();
                        bRet = false;
                    }
                }
            }
            catch
            {
                bRet = false;
            }
            // m_bIsChanged mirrors the save outcome, including the false set by a caught
            // exception.
            m_bIsChanged = bRet;
            return bRet;

        }
        /// <summary>
        /// Pre-save values captured by WriteRegistry for RestoreRegistry to write back.
        /// </summary>
        private String sPrefectureValue = String.Empty;
        private String sDateTimeValue = String.Empty;

        private void comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void EpgRegionPage_KeyDown(object sender, KeyEventArgs e)
        {
            // Alt+R matches the "(&R)" mnemonic in the title label's text and moves focus to the
            // combo.
            if (e.Alt && e.KeyCode == Keys.R)
            {
                comboBox.Focus();
            }
        }

        private void comboBox_TextChanged(object sender, EventArgs e)
        {
        }
    }
}
