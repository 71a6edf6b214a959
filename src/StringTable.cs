/*
 * Holds the wizard's user-interface strings as public static fields and fills them once from the
 * embedded resource set named after this class. Every field starts as String.Empty, so a string
 * read before LoadStringResource has succeeded is empty rather than null. Pages call
 * LoadStringResource before reading the fields. The private flag makes later calls return at once
 * after the first complete load.
 */
using System;
using System.Resources;
using System.Reflection;

namespace Sony.PELVOVAN.Utility.Entertainment.SettingWizard
{
    // <summary>
    // / Loading String from resource
    // </summary>
    public class StringTable
    {
        /// <summary>
        /// / Load string from resource.
        /// </summary>
        public static void LoadStringResource()
        {
            // The flag is only set at the end of a load that did not throw, so a failed attempt is
            // retried on the next call.
            if (!m_ResourceIsLoaded)
            {
                // Any exception, such as a missing resource set, is swallowed. Fields assigned
                // before the failing lookup keep their new values, while the rest stay as they
                // were.
                try
                {
                    // The base name must match the embedded resource name exactly, including the
                    // namespace, or the lookups below throw. The strings are resolved for the
                    // thread's current UI culture, falling back to the neutral resources.
                    ResourceManager rm = new ResourceManager("Sony.PELVOVAN.Utility.Entertainment.SettingWizard.StringTable"
                        , Assembly.GetExecutingAssembly());

                    // ResourceManager.GetString returns null for a key that the resource set
                    // lacks, so after loading a field can be null rather than String.Empty.
                    START_PAGE_NAME = rm.GetString("START_PAGE_NAME");
                    START_PAGE_TEXT11 = rm.GetString("START_PAGE_TEXT11");
                    START_PAGE_TEXT12 = rm.GetString("START_PAGE_TEXT12");
                    START_PAGE_TEXT21 = rm.GetString("START_PAGE_TEXT21");
                    START_PAGE_TEXT22 = rm.GetString("START_PAGE_TEXT22");
                    START_PAGE_DESCRIPTION1 = rm.GetString("START_PAGE_DESCRIPTION1");
                    START_PAGE_DESCRIPTION2 = rm.GetString("START_PAGE_DESCRIPTION2");
                    START_PAGE_DESCRIPTION3 = rm.GetString("START_PAGE_DESCRIPTION3");
                    START_PAGE_DESCRIPTION4 = rm.GetString("START_PAGE_DESCRIPTION4");
                    START_PAGE_DESCRIPTION5 = rm.GetString("START_PAGE_DESCRIPTION5");
                    START_PAGE_DESCRIPTION6 = rm.GetString("START_PAGE_DESCRIPTION6");
                    START_PAGE_DESCRIPTION7 = rm.GetString("START_PAGE_DESCRIPTION7");
                    // Each key here is spelled the same as the field it fills, so adding a string
                    // means adding both a field below and a matching line here.
                    MATURE_MANAGER_PAGE_NAME = rm.GetString("MATURE_MANAGER_PAGE_NAME");
                    EPG_PAGE_NAME = rm.GetString("EPG_PAGE_NAME");
                    EPG_REGION_PAGE_NAME = rm.GetString("EPG_REGION_PAGE_NAME");
                    CM_PAGE_NAME = rm.GetString("CM_PAGE_NAME");
                    NET_MANAGER_PAGE_NAME = rm.GetString("NET_MANAGER_PAGE_NAME");
                    END_PAGE_NAME = rm.GetString("END_PAGE_NAME");
                    EPG_REGION_PAGE_NAME = rm.GetString("EPG_REGION_PAGE_NAME");
                    FORM_TEXT = rm.GetString("FORM_TEXT");
                    MESSAGE1 = rm.GetString("MESSAGE1");
                    MESSAGE2 = rm.GetString("MESSAGE2");
                    MESSAGE3 = rm.GetString("MESSAGE3");
                    BUTTON_NEXT = rm.GetString("BUTTON_NEXT");
                    BUTTON_BACK = rm.GetString("BUTTON_BACK");
                    BUTTON_CANCEL = rm.GetString("BUTTON_CANCEL");
                    BUTTON_END = rm.GetString("BUTTON_END");
                    // VCM_MANAGER and VCM_MANAGER2 are passed by MatureManager.SaveSetting as the
                    // first argument of the base SaveSetting call.
                    VCM_MANAGER = rm.GetString("VCM_MANAGER");
                    VCM_MANAGER2 = rm.GetString("VCM_MANAGER2");
                    START_TITLE = rm.GetString("START_TITLE");
                    EPG_TITLE = rm.GetString("EPG_TITLE");
                    EPG_SHOW = rm.GetString("EPG_SHOW");
                    // MATURE_MANAGER_TITLE, MATURE_MANAGER_SHOW and MATURE_MANAGER_SHOW2 become
                    // the title, description and second description on the MatureManager page.
                    MATURE_MANAGER_TITLE = rm.GetString("MATURE_MANAGER_TITLE");
                    MATURE_MANAGER_SHOW = rm.GetString("MATURE_MANAGER_SHOW");
                    CM_TITLE = rm.GetString("CM_TITLE");
                    CM_SHOW = rm.GetString("CM_SHOW");
                    EPG_REGION_TITLE = rm.GetString("EPG_REGION_TITLE");
                    EPG_REGION_ADDRANGE = rm.GetString("EPG_REGION_ADDRANGE");
                    EPG_REGION_HANDING_SETTING = rm.GetString("EPG_REGION_HANDING_SETTING");
                    // RADIO_BUTTON_USE and RADIO_BUTTON_NOUSE caption the two choice buttons on
                    // the MatureManager page.
                    RADIO_BUTTON_USE = rm.GetString("RADIO_BUTTON_USE");
                    RADIO_BUTTON_NOUSE = rm.GetString("RADIO_BUTTON_NOUSE");
                    CHOOSE_PAGE_SHOW = rm.GetString("CHOOSE_PAGE_SHOW");
                    NET_TITLE = rm.GetString("NET_TITLE");
                    RADIO_IE = rm.GetString("RADIO_IE");
                    NET_ADDRESS = rm.GetString("NET_ADDRESS");
                    NET_PORT = rm.GetString("NET_PORT");
                    END_TITLE = rm.GetString("END_TITLE");
                    END_SHOW = rm.GetString("END_SHOW");
                    NET_MANAGE_NAME = rm.GetString("NET_MANAGE_NAME");
                    EPGREG_NOTSELECT = rm.GetString("EPGREG_NOTSELECT");
                    EPGREG_NOTSELECT_MES = rm.GetString("EPGREG_NOTSELECT_MES");
                    PROXY_NOUSE = rm.GetString("PROXY_NOUSE");
                    CM_SHOWDES = rm.GetString("CM_SHOWDES");
                    EPG_SHOWDES = rm.GetString("EPG_SHOWDES");
                    SET_SETTING = rm.GetString("SET_SETTING");
                    QUIT_SETTING = rm.GetString("QUIT_SETTING");
                    START_PAGE_TEXT22 = rm.GetString("START_PAGE_TEXT22");
                    EPG_REG_ATENTION = rm.GetString("EPG_REG_ATENTION");
                    Mature_NOUSE_CONFIRM = rm.GetString("Mature_NOUSE_CONFIRM");
                    MATRUE_MESSAGE_TATLE = rm.GetString("MATRUE_MESSAGE_TATLE");
                    MISOGI_TITLE = rm.GetString("MISOGI_TITLE");
                    // MATURE_GROUP is the caption of the group box that lists the analysing
                    // applications.
                    MATURE_GROUP = rm.GetString("MATURE_GROUP");                    
                    BUTTON_TEXT = rm.GetString("BUTTON_TEXT");
                    IE_TITLE = rm.GetString("IE_TITLE");
                    MUSIC_NAME = rm.GetString("MUSIC_NAME");
                    MUSIC_SHOW = rm.GetString("MUSIC_SHOW");
                    MUSIC_TITLE = rm.GetString("MUSIC_TITLE");
                    MUSIC_SHOWDES = rm.GetString("MUSIC_SHOWDES");
                    MUSIC_DESCRIPTION = rm.GetString("MUSIC_DESCRIPTION");
                    MUSIC_DESCRIPTION1 = rm.GetString("MUSIC_DESCRIPTION1");
                    MUSIC_DESCRIPTION2 = rm.GetString("MUSIC_DESCRIPTION2");
                    PHOTO_NAME = rm.GetString("PHOTO_NAME");
                    PHOTO_DESCRIPTION = rm.GetString("PHOTO_DESCRIPTION");
                    PHOTO_SHOW = rm.GetString("PHOTO_SHOW");
                    PHOTO_SHOWDES = rm.GetString("PHOTO_SHOWDES");
                    PHOTO_TITLE = rm.GetString("PHOTO_TITLE");
                    NET_DESCRIPTION = rm.GetString("NET_DESCRIPTION");
                    START_PAGE_HINT = rm.GetString("START_PAGE_HINT");
                    MATURE_MANAGER_SHOW2 = rm.GetString("MATURE_MANAGER_SHOW2");
                    EPG_SHOW2 = rm.GetString("EPG_SHOW2");
                    EPG_SHOWDES_TITLE = rm.GetString("EPG_SHOWDES_TITLE");
                    CM_SHOWDES_TITLE = rm.GetString("CM_SHOWDES_TITLE");
                    FOLDER_BTN = rm.GetString("FOLDER_BTN");
                    MUSIC_CHECK = rm.GetString("MUSIC_CHECK");
                    MUSIC_HINT = rm.GetString("MUSIC_HINT");
                    CM_EPG_DISABLED = rm.GetString("CM_EPG_DISABLED");
                    // Set only after every lookup above has completed without throwing.
                    m_ResourceIsLoaded = true;
                }
                catch (Exception)
                { }
            }
        }

        /// <summary>
        /// / String of start page
        /// </summary>
        public static string START_PAGE_NAME = String.Empty;
        /// <summary>
        /// Like every string field here, this holds String.Empty until the first successful load
        /// and is then replaced by the resource value.
        /// </summary>
        public static string START_PAGE_TEXT11 = String.Empty;
        public static string START_PAGE_TEXT12 = String.Empty;
        public static string START_PAGE_TEXT21 = String.Empty;
        public static string START_PAGE_TEXT22 = String.Empty;
        public static string START_PAGE_DESCRIPTION1 = String.Empty;
        public static string START_PAGE_DESCRIPTION2 = String.Empty;
        public static string START_PAGE_DESCRIPTION3 = String.Empty;
        public static string START_PAGE_DESCRIPTION4 = String.Empty;
        public static string START_PAGE_DESCRIPTION5 = String.Empty;
        public static string START_PAGE_DESCRIPTION6 = String.Empty;
        public static string START_PAGE_DESCRIPTION7 = String.Empty;        
        /// <summary>
        /// Returned by MatureManager.PageName, which loads the resources itself before reading this
        /// field.
        /// </summary>
        public static string MATURE_MANAGER_PAGE_NAME = String.Empty;
        public static string EPG_PAGE_NAME = String.Empty;
        public static string CM_PAGE_NAME = String.Empty;
        public static string NET_MANAGER_PAGE_NAME = String.Empty;
        public static string END_PAGE_NAME = String.Empty;
        public static string EPG_REGION_PAGE_NAME = String.Empty;
        public static string FORM_TEXT = String.Empty;
        public static string MESSAGE1 = String.Empty;
        public static string MESSAGE2 = String.Empty;
        public static string MESSAGE3 = String.Empty;
        public static string BUTTON_NEXT = String.Empty;
        public static string BUTTON_BACK = String.Empty;
        public static string BUTTON_CANCEL = String.Empty;
        public static string BUTTON_END = String.Empty;
        /// <summary>
        /// Passed to the base SaveSetting call when the user chooses not to use the manager and all
        /// three registry values read 0.
        /// </summary>
        public static string VCM_MANAGER = String.Empty;
        /// <summary>
        /// Passed to the base SaveSetting call on every MatureManager save, together with m_bTMP.
        /// </summary>
        public static string VCM_MANAGER2 = String.Empty;
        public static string START_TITLE = String.Empty;
        public static string EPG_TITLE = String.Empty;
        public static string EPG_SHOW = String.Empty;
        public static string MATURE_MANAGER_TITLE = String.Empty;
        public static string MATURE_MANAGER_SHOW = String.Empty;
        public static string CM_TITLE = String.Empty;
        public static string CM_SHOW = String.Empty;
        public static string EPG_REGION_TITLE = String.Empty;
        public static string EPG_REGION_ADDRANGE = String.Empty;
        public static string EPG_REGION_HANDING_SETTING = String.Empty;
        /// <summary>
        /// The fields are public and writable, so any caller can overwrite a loaded string, and
        /// that change is seen everywhere in the process.
        /// </summary>
        public static string RADIO_BUTTON_USE = String.Empty;
        public static string RADIO_BUTTON_NOUSE = String.Empty;
        public static string CHOOSE_PAGE_SHOW = String.Empty;
        public static string NET_TITLE = String.Empty;
        public static string RADIO_IE = String.Empty;
        public static string NET_ADDRESS = String.Empty;
        public static string NET_PORT = String.Empty;
        public static string END_TITLE = String.Empty;
        public static string END_SHOW = String.Empty;
        public static string NET_MANAGE_NAME = String.Empty;
        public static string EPGREG_NOTSELECT = String.Empty;
        public static string EPGREG_NOTSELECT_MES = String.Empty;
        public static string PROXY_NOUSE = String.Empty;
        public static string CM_SHOWDES = String.Empty;
        public static string EPG_SHOWDES = String.Empty;
        public static string SET_SETTING = String.Empty;
        public static string QUIT_SETTING = String.Empty;
        public static string EPG_REG_ATENTION = String.Empty;
        public static string Mature_NOUSE_CONFIRM = String.Empty;
        /// <summary>
        /// / Message
        /// </summary>
        public static string MATRUE_MESSAGE_TATLE = String.Empty;
        public static string MISOGI_TITLE = String.Empty;
        /// <summary>
        /// / Staeement of mature manager
        /// </summary>
        public static string MATURE_GROUP = String.Empty;
        public static string BUTTON_TEXT = String.Empty;
        public static string IE_TITLE = String.Empty;        
        public static string MUSIC_NAME = String.Empty;
        public static string MUSIC_SHOW = String.Empty;
        public static string MUSIC_TITLE = String.Empty;
        public static string MUSIC_SHOWDES = String.Empty;
        public static string MUSIC_DESCRIPTION = String.Empty;
        public static string MUSIC_DESCRIPTION1 = String.Empty;
        public static string MUSIC_DESCRIPTION2 = String.Empty;
        public static string PHOTO_NAME = String.Empty;
        public static string PHOTO_DESCRIPTION = String.Empty;
        public static string PHOTO_SHOW = String.Empty;
        public static string PHOTO_SHOWDES = String.Empty;
        public static string PHOTO_TITLE = String.Empty;        
        public static string NET_DESCRIPTION = String.Empty;
        public static string START_PAGE_HINT = String.Empty;
        /// <summary>
        /// A private flag that guards LoadStringResource; it never returns to false once set, so
        /// the strings are loaded at most once per process.
        /// </summary>
        private static bool m_ResourceIsLoaded = false;
        /// <summary>
        /// Loaded together with the other page strings, and assigned to labelDes2 in the
        /// MatureManager constructor.
        /// </summary>
        public static string MATURE_MANAGER_SHOW2 = String.Empty;
        public static string EPG_SHOW2 = String.Empty;
        public static string EPG_SHOWDES_TITLE = String.Empty;
        public static string CM_SHOWDES_TITLE = String.Empty;
        public static string FOLDER_BTN = String.Empty;
        public static string MUSIC_CHECK = String.Empty;
        public static string MUSIC_HINT = String.Empty;
        /// <summary>
        /// Like the fields above, it keeps String.Empty if loading fails before its lookup is
        /// reached.
        /// </summary>
        public static string CM_EPG_DISABLED = String.Empty;
    }
}
