namespace Sony.PELVOVAN.Utility.Entertainment.SettingWizard
{
    /// <summary>
    /// Passed as an int to the service manager; the implicit numbering from 0 must stay in this
    /// order.
    /// </summary>
    enum AlzService : int
    {
        /// <summary>
        /// 主服务
        /// </summary>
        Alz_VcmMgr,
        /// <summary>
        /// epg服务
        /// </summary>
        Alz_Epg,
        /// <summary>
        /// cm服务
        /// </summary>
        Alz_CM,
        /// <summary>
        /// 频道缩略图服务
        /// </summary>
        Alz_AVMarker,
        /// <summary>
        /// 发烧话题服务
        /// </summary>
        Alz_Topic,
        /// <summary>
        /// 发烧视频库更新服务
        /// </summary>
        Alz_MMLib,
        /// <summary>
        /// cm添加服务
        /// </summary>
        Alz_CMAdd,
        /// <summary>
        /// 热门视频库更新服务
        /// </summary>
        Alz_VMLib,
    };

    /// <summary>
    /// Cast to int for the media-category calls; Music is 4 and MusicDRM is 5, so order matters.
    /// </summary>
    enum MediaCategory : int
    {
        MediaCategory_TV = 0,
        MediaCategory_ARIBTV,
        MediaCategory_PersonalVideo,
        MediaCategory_StillImage,
        MediaCategory_Music,
        MediaCategory_MusicDRM
    };
}
