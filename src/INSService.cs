namespace Sony.PELVOVAN.Utility.Entertainment.SettingWizard
{
    /// <summary>
    /// Values are implicit from 0 in declaration order, so members must not be reordered or
    /// inserted.
    /// </summary>
    enum INSService : int
    {
        /// <summary>
        /// 主服务
        /// </summary>
        INS_VcmMgr,
        /// <summary>
        /// epg服务
        /// </summary>
        INS_Epg,
        /// <summary>
        /// cm服务
        /// </summary>
        INS_CM,
        /// <summary>
        /// 敬请期待广告服务 (EpgPage switches EPG detail through this id)
        /// </summary>
        INS_PROM
    }
}
