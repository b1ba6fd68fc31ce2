/*
 * Groups bag entries of one item config, holding their ids and summed count, as filled by
 * GetUseItemDatas.
 */
using System.Collections.Generic;

public class UseItemData
{
    public int itemId;
    public List<int> bagIds;
    public long num;

    public UseItemData(int itemId)
    {
        this.itemId = itemId;
        this.bagIds = new List<int>();
        num = 0;
    }
}
