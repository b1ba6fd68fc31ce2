/// <summary>
/// How a family boss reward is shared out; the item tips hide the button of the current way.
/// </summary>
public enum FamilyBossResType
{
    随机 = 1,
    竞价 = 2,
    拍卖 = 3,
}
