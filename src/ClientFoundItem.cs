/*
 * Wraps one PBTemporaryGood message as a client-side record. The constructor hands straight to
 * Update, which copies the id, the cost key and amount, and the end time. Update then builds the
 * bag-item, equipment or pet view that matches the message category. GetName reads the name from
 * whichever view matches ItemType, and returns an empty string for any other category.
 */
using ILGame;
using ProtoVO;
using BrinoVex;

 

public class ClientFoundItem
{
    public int Id;
    public int CostItem;
    public int CostNum;
    public int ConfigId;
    public ClientFoundItemType ItemType;
    public int EndTime;

    private EquipItem equipInfo;
 
    public EquipItem EquipItem
    {
        get
        {
            return equipInfo;
        }
    }

    private BagItem itemInfo;
    public BagItem ItemInfo
    {
        get
        {
            return itemInfo;
        }
    }

    private PetData petInfo;

    public PetData PetInfo
    {
        get
        {
            return petInfo;
        }
    }

    public ClientFoundItem(PBTemporaryGood data)
    {
        Update(data);
    }

    public void Update(PBTemporaryGood data)
    {
        Id = data.Id;
        CostItem = data.GetBackCost.AttrKey;
        CostNum = data.GetBackCost.AttrValue;
        EndTime = data.EndTime;
        // The numeric category is cast straight to the enum. A value that matches none of the
        // three cases leaves every view untouched, so GetName falls through to string.Empty for
        // it.
        ItemType = (ClientFoundItemType)data.Category;
        switch (ItemType)
        {
            case ClientFoundItemType.Item:
                itemInfo = new BagItem();
                itemInfo.UpdateItem(data.Prop);
                break;
            case ClientFoundItemType.Equip:
                this.equipInfo = new BagItem();
                this.equipInfo.UpdateEquip(data.Equip, 0);
                break;
            case ClientFoundItemType.Pet:
                petInfo = new PetData();
                petInfo.setPetData(data.Pet);
                break;
        }
    }

    public string GetName()
    {
        switch (ItemType)
        {
            case ClientFoundItemType.Item:
                return itemInfo.ItemName;
            case ClientFoundItemType.Equip:
                return this.equipInfo.ItemName;
            case ClientFoundItemType.Pet:
                return petInfo.Name;
        }

        return string.Empty;
    }
}
