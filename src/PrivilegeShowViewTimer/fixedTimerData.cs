/*
 * Value type pairing a FairyGUI text field with an ILGame.MonthlyCardInfo value.
 */
using FairyGUI;
using UniRx;
namespace PrivilegeShowViewTimer
{
    /// <summary>
    /// 特权倒计时
    /// </summary>
    public struct fixedTimerData
    {
        public GTextField title;
        public ILGame.MonthlyCardInfo data;
    }
}
