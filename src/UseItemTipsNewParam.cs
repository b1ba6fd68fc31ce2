/*
 * Bundles the arguments for an item-use tips view: a type tag, an untyped parameter whose meaning
 * depends on that tag, an item Id and an optional list of bag items.
 */
using System.Collections.Generic;

public class UseItemTipsNewParam
{
    /// <summary>
    /// 物品参数类型，具体参数类型看UseItemTipsNewType上注释
    /// </summary>
    public UseItemTipsNewType useItemType;
    /// <summary>
    /// 物品Id，不是ConfigId，主要是在用的
    /// </summary>
    public int Id;

    /// <summary>
    /// 参数：具体参数类型看UseItemTipsNewType上注释
    /// </summary>
    public object Param;

    /// <summary>
    /// 背包中的指定绑定物品,在选择宠物使用物品的时候需要        
    /// </summary>
    public List<ILGame.BagItem> Bagitem;

    /// <summary>
    /// When left out, id defaults to 0 and bagItem to null.
    /// </summary>
    public static UseItemTipsNewParam Create( UseItemTipsNewType _useItemType, object _param, int id = 0,List<ILGame.BagItem> bagItem = null)
    {
        UseItemTipsNewParam param = new UseItemTipsNewParam();
        param.Id = id;
        param.useItemType = _useItemType;
        param.Param = _param;
        param.Bagitem = bagItem;
        return param;
    }
}
