/*
 * Holds the XML element names under which each wizard page stores its settings, plus a font name.
 * VNPDo.DoVNP looks several of these names up as literal strings, so changing a value here does
 * not change those lookups.
 */
using System;

namespace Sony.PELVOVAN.Utility.Entertainment.SettingWizard
{
    public static class SengokuMisogiStringTable
    {
        public static String START_PAGE_ELEMENT = "StartSetting";
        public static String MCE_PAGE_ELEMENT = "MceWatcher";
        public static String MATURE_MANAGER_PAGE_ELEMENT = "MatureManager";
        public static String EPG_PAGE_ELEMENT = "EpgData";
        public static String EPG_REGION_PAGE_ELEMENT = "EpgRegion";
        public static String CM_PAGE_ELEMENT = "CmData";
        public static String MUSIC_PAGE_ELEMENT = "MusicData";
        public static String PHOTO_PAGE_ELEMENT = "PhotoData";
        public static String NET_MANAGER_PAGE_ELEMENT = "NetManager";
        public static String END_PAGE_ELEMENT = "EndSetting";
	 public static String FONT_NAME="Meiryo";
    }
}
