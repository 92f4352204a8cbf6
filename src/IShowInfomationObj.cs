/*
 * Progress data for display: item name, total count and completed count.
 */
namespace ElectronicTradingSystem.Booter.Updater
{
    /// <summary>
    /// 进度显示的数据
    /// </summary>
    internal interface IShowInfomationObj
    {
        string Infomation { get; set; }
        int Maximum { get; set; }
        int Index { get; set; }
    }
}
