/*
 * Helpers for bag purchases and item breakdown text. The buy lookups scan
 * ConfigAllControlVO.BuyGrid, a two-column table that pairs an item config id with a diamond-shop
 * id. The price lookup then reads that shop entry's cost. GetResolveTips builds a readable list of
 * what an item breaks down into.
 */
using System.Text;
using FairyGUI;
using ILGame;
using BrinoVex;

public class BagUtil
{
    /// <summary>
    /// Shared by every GetResolveTips call and cleared at the start of each one, so a returned
    /// string never carries text from an earlier call.
    /// </summary>
    static StringBuilder stringBuilder = new StringBuilder();

    public static bool IsBagCanBuyGoods(int configId)
    {
        // BuyGrid has two columns, so Length / 2 is its row count; column 0 holds the item config
        // id.
        for (int i = 0; i < ConfigAllControlVO.BuyGrid.Length / 2; i++)
        {
            if (ConfigAllControlVO.BuyGrid[i, 0] == configId)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Returns 0 when the item has no BuyGrid row, the row's shop id is not positive, or the shop
    /// config is missing. Only the first matching row is used.
    /// </summary>
    public static int GetBagGoodPrice(int configId)
    {
        var shopId = 0;
        for (int i = 0; i < ConfigAllControlVO.BuyGrid.Length / 2; i++)
        {
            if (ConfigAllControlVO.BuyGrid[i, 0] == configId)
            {
                shopId = ConfigAllControlVO.BuyGrid[i, 1];
                break;
            }
        }

        if (shopId > 0)
        {
            var shopCfg = ConfigDiamondShopMgr.Ins.getVO(shopId);
            if (shopCfg != null)
            {
                return shopCfg.cost;
            }
        }
        return 0;
    }


    /// <summary>
    /// Returns the shop id from column 1 of the first matching row, or 0 when nothing matches.
    /// </summary>
    public static int GetBagGoodShopId(int configId)
    {
        var shopId = 0;
        for (int i = 0; i < ConfigAllControlVO.BuyGrid.Length / 2; i++)
        {
            if (ConfigAllControlVO.BuyGrid[i, 0] == configId)
            {
                shopId = ConfigAllControlVO.BuyGrid[i, 1];
                break;
            }
        }
        return shopId;
    }

    /// <summary>
    /// Each resolveItem entry is read as [itemId, count]. Two entries give "NamexCount,NamexCount";
    /// an empty list gives an empty string.
    /// </summary>
    public static string GetResolveTips(ConfigItemResolveVO config)
    {
        stringBuilder.Clear();
        for (int i = 0; i < config.resolveItem.Count; i++)
        {
            var itemId = config.resolveItem[i][0];
            var itemCount = config.resolveItem[i][1];
            stringBuilder.Append(FGUIUtils.GetItemName(itemId, false));
            stringBuilder.Append("x");
            stringBuilder.Append(itemCount);
            if (i != config.resolveItem.Count - 1)
            {
                stringBuilder.Append(",");
            }
        }

        return stringBuilder.ToString();
    }

    public static void OpenUseItemTips()
    {

    }
}
