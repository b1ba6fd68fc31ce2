/*
 * Holds three item lists for a soul bag, each rebuilt wholesale from a server message.
 * UpdateEquipItem fills the first two from the equip and worn-equip arrays via FGUIUtils.
 * UpdateItem fills the third from key/value pairs. The getters return the live lists, which are
 * cleared and refilled in place, so callers see later rebuilds.
 */
using System.Collections.Generic;
using System.Linq;
using BrinoVex;
using ProtoVO;
using ILGame;

public class SoulBagModel : HotSingleton<SoulBagModel>
{
    //醒魂类型
    private List<BagItem> propList;
    //装备类型
    private List<BagItem> equipList;
    //道具类型
    private List<BagItem> itemList;

    protected override void Init()
    {
        propList = new List<BagItem>();
        equipList = new List<BagItem>();
        itemList = new List<BagItem>();
    }

    public override void Destroy()
    {
        propList.Clear();
        equipList.Clear();
        itemList.Clear();
    }

    /// <summary>
    /// Replaces both equip lists with the received data.
    /// Each equip counts 1, with its config id used as index.
    /// </summary>
    public void UpdateEquipItem(AckSoulPropList cmd)
    {
        propList.Clear();
        equipList.Clear();
        var eqList = cmd.Equips.ToArray();
        var wList = cmd.WearEquips.ToArray();
        for (int i = 0; i < eqList.Length; i++)
        {
            var propData = FGUIUtils.CreateBagItemData(eqList[i]);
            propData.UpdateCount(1);
            propData.UpdateIndex(eqList[i].ConfigId);
            propList.Add(propData);
        }
        for (int i = 0; i < wList.Length; i++)
        {
            var bagItem = FGUIUtils.CreateBagItemData(wList[i]);
            bagItem.UpdateCount(1);
            bagItem.UpdateIndex(wList[i].ConfigId);
            equipList.Add(bagItem);
        }
    }

    public void UpdateItem(KeyValueMap[] cmd)
    {
        itemList.Clear();
        for (int i = 0; i < cmd.Length; i++)
        {
            BagItem bagItem = new BagItem();
            // AttrKey serves as both config id and index, and AttrValue as the count. Example: the
            // pair (5001, 3) yields an item with config id 5001, index 5001 and count 3.
            bagItem.UpdateConfigId(cmd[i].AttrKey);
            bagItem.UpdateIndex(cmd[i].AttrKey);
            bagItem.UpdateCount(cmd[i].AttrValue);
            itemList.Add(bagItem);
        }
    }
    public List<BagItem> GetPropList()
    {
        return propList;
    }
    public List<BagItem> GetEquipList()
    {
        return equipList;
    }
    public List<BagItem> GetItemList()
    {
        return itemList;
    }
    public BagItem GetItemById(int id)
    {
        // Returns the first item with that config id, or null when none matches. Any later
        // duplicates are ignored.
        var item = itemList.FirstOrDefault(x => x.ConfigId == id);
        return item;
    }
}
