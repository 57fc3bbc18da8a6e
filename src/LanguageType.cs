namespace MIROZA
{
    /// <summary>
    /// 界面语言，数值用作 ControlShowValue 文本数组的下标
    /// </summary>
    public enum LanguageType
    {
        Language_Chinese = 0,
        Langeuage_English = 1,
        Langeuage_ChineseX = 2,
    }
}
