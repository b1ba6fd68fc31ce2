/// <summary>
/// The buttons of the item tips, by their cell index in the button list.
/// </summary>
public enum TipsBtnIndex
{
    使用 = 0,
    穿戴 = 1,
    镶嵌 = 2,
    强化 = 3,
    提炼 = 4,
    出售 = 5,
    脱下 = 6,
    存入NPC存放处 = 7,
    战斗中使用 = 8,
    家族拍卖 = 9,
    家族竞价 = 10,
    家族随机 = 11,
}
