/// <summary>
/// Shared enums for the settings wizard: how a page is displayed, the status codes it returns, the
/// flag set of wizard step types, the proxy setting values, and the bit combinations of page
/// descriptions.
/// </summary>
public enum DisplayType
{
    Ignore = -1,
    DoModal = 0,
    NoDoModal = 1
}

public enum ReturnValue
{
    Failure = -1,
    Success = 0,
    Cancel = 1,
    ServiceNotStart = 2,
    StartTwice = 3
}

/// <summary>
/// 设置向导类型
/// </summary>
[System.Flags]
public enum WizardType
{
    Dummy = 0,
    MatureManger = 0x01,
    EpgData = 0x02,
    CMData = 0x04,
    PhotoData = 0x08,
    MusicData = 0x10,
    /// <summary>
    /// All is the OR of the five single flags (0x01|0x02|0x04|0x08|0x10 = 0x1F), so it selects
    /// every step.
    /// </summary>
    All = 0x1F
}

enum VCM_MGR_NS_SETTING_PROXY_VALUE
{
    VCM_MGR_NS_PROXY_VALUE_NOTUSE = 0x0000,

    VCM_MGR_NS_PROXY_VALUE_USE_INTERNET_OPTION = 0x0001,        

    VCM_MGR_NS_PROXY_VALUE_USE_CUSTOM = 0x0002,        

    VCM_MGR_NS_PROXY_VALUE_NUM = 0x0003
};

/// <summary>
/// Values of BasicPage.m_iStartPageDescription, whose bits AddDisplayPages sets: 1 TV pages,
/// 2 photo and 4 music.
/// </summary>
enum HasDescriptionNumber
{
    Epg = 1,
    Cm = 2,
    EpgCm = 3,
    Music = 4,
    MusicEpg = 5,
    MusicCm = 6,
    MusicEpgCm = 7
}
