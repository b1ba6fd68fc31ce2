/*
 * Shows the player's trade-house buy and sale history as two lists of localized text lines. Show
 * asks the auction proxy for the records. The Auction_TradeRecords reply reaches UpdateView, which
 * copies both record sets into local lists, sorts them newest first and sets each list's item
 * count, or switches to the empty state. FairyGUI then calls RecordBuyRender or RecordSellRender
 * for each row index. Each renderer builds a coloured item name, resolves currency icons and
 * amounts, and picks a format string by record Status. The renderers index into the same lists
 * UpdateView fills, so the two must stay in step.
 */
using FairyGUI;
using ILGame;
using ProtoVO;
using System;
using System.Collections.Generic;
using UI_Auction;
using UnityEngine;
using BrinoVex;


public class AuctionRecordWindow : UIBaseViewMode
{
    /// <summary>
    /// Generated FairyGUI component for this view, fetched in Init; every renderer and UpdateView
    /// go through it, so they rely on Init having run first.
    /// </summary>
    private UI_Auction.UI_AuctionRecordWindow window;

    /// <summary>
    /// Most recent reply passed to UpdateView; it is read there only to choose between the filled
    /// and empty state of each list.
    /// </summary>
    private AckTradeHouseRecord _pbData;

    /// <summary>
    /// Buy records copied out of the last reply and sorted newest first; RecordBuyRender reads it
    /// by row index, so its Count must equal m_list_record_buy.numItems.
    /// </summary>
    private List<PBTradeHouseBuyRecord> bugRecords = new List<PBTradeHouseBuyRecord>();

    /// <summary>
    /// Sale records from the last reply, sorted newest first and read by RecordSellRender under the
    /// same count rule as the buy list.
    /// </summary>
    private List<PBTradeHouseSaleRecord> sellRecords = new List<PBTradeHouseSaleRecord>();

    public override string name => "AuctionRecordWindow";

    public override string Package => "UI_Auction";

    /// <summary>
    /// A new list is built on every read, naming the two packages this view depends on besides
    /// UI_Auction.
    /// </summary>
    public override List<string> DependPackageList
    {
        get
        {
            List<string> list = new List<string>();
            list.Add("UI_Common");
            list.Add("UI_Public");
            return list;
        }
    }

    public override EUILiveModel UILiveModel => EUILiveModel.Normal;

    /// <summary>
    /// One above the base class value.
    /// </summary>
    public override int sortOrder => base.sortOrder + 1;

    public override void Init()
    {
        AddBlackView();
        window = getUiWindow<UI_Auction.UI_AuctionRecordWindow>();
        SetCloseBtn(window.m_bg.GetChild("closeButton"));
        // FairyGUI calls each itemRenderer with a row index and the row object whenever the list's
        // numItems is set.
        window.m_list_record_buy.itemRenderer = RecordBuyRender;
        window.m_list_record_sell.itemRenderer = RecordSellRender;
        window.m_list_record_sell.onClickItem.Add(OnRecordSellClick);
        window.m_list_record_buy.onClickItem.Add(OnRecordBuyClick);
    }

    public override void AddListener()
    {
        base.AddListener();
        // UpdateView is the only path that fills the lists; RemoveListener must pass the same
        // event id and handler for the removal to match.
        EventDispatcher.AddEventListener<AckTradeHouseRecord>(EventID.Auction_TradeRecords, UpdateView);
    }

    public override void RemoveListener()
    {
        base.RemoveListener();
        EventDispatcher.RemoveEventListener<AckTradeHouseRecord>(EventID.Auction_TradeRecords, UpdateView);
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        // Records are requested on every Show; rows are filled only when the reply arrives through
        // UpdateView.
        HotSingleton<ProxyMgr>.Ins.auctionProxy.ReqTradeHouseRecord();
    }

    public override void Close()
    {
        base.Close();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }

    public void RecordBuyRender(int index, GObject obj)
    {
        // The index comes from the list and stays below bugRecords.Count because UpdateView sets
        // numItems from that count after filling it.
        PBTradeHouseBuyRecord pBTradeHouseBuyRecord = bugRecords[index];
        UI_CntRecord uI_CntRecord = obj as UI_CntRecord;
        string sellerName = pBTradeHouseBuyRecord.SellerName;
        // Time is converted by Utils.ConvertIntToDateTime and shown in the current culture's short
        // date form, without the time of day.
        string text = Utils.ConvertIntToDateTime(pBTradeHouseBuyRecord.Time).ToShortDateString();
        int num = 0;
        int value = 0;
        // Only the first cost entry is shown; with no entries the icon id and amount stay 0 and
        // are still passed to the format string.
        if (pBTradeHouseBuyRecord.Cost.Count > 0)
        {
            // The icon id comes from the item config keyed by the cost's AttrKey, and the amount
            // from its AttrValue.
            num = HotSingleton<ConfigItemMgr>.Ins.getVO(pBTradeHouseBuyRecord.Cost[0].AttrKey).icon;
            value = pBTradeHouseBuyRecord.Cost[0].AttrValue;
        }
        string text2 = "";
        int count = pBTradeHouseBuyRecord.Count;
        // Type 2 entries take their name and colour from EnemyBaseVO and the petQuality table;
        // other types use ItemVO and DealColorNumber. A quality missing from its table leaves the
        // name uncoloured.
        AuctionItemInfo auctionItemInfo = new AuctionItemInfo(pBTradeHouseBuyRecord.Index);
        if (auctionItemInfo != null && auctionItemInfo != null)
        {
            if (auctionItemInfo.Type == 2)
            {
                text2 = FGUIUtils.GetStringByLangID(auctionItemInfo.EnemyBaseVO.name, true);
                if (ConfigAllControlVO.petQuality.ContainsKey(auctionItemInfo.EnemyBaseVO.petQuality))
                {
                    // Wraps the localized name in a colour tag: colour value X and name N give
                    // [color=X]N[/color].
                    text2 = string.Format("[color={0}]{1}[/color]", ConfigAllControlVO.petQuality[auctionItemInfo.EnemyBaseVO.petQuality], text2);
                }
            }
            else
            {
                text2 = FGUIUtils.GetStringByLangID(auctionItemInfo.ItemVO.name, true);
                if (ConfigAllControlVO.DealColorNumber.ContainsKey(auctionItemInfo.ItemVO.itemQuality))
                {
                    text2 = string.Format("[color={0}]{1}[/color]", ConfigAllControlVO.DealColorNumber[auctionItemInfo.ItemVO.itemQuality], text2);
                }
            }
        }
        string text3 = "";
        // Status picks the localized template and its arguments; statuses 2 and 3 pass the same
        // icon and amount pair twice. A status outside 1 to 7 leaves the row text empty.
        switch (pBTradeHouseBuyRecord.Status)
        {
            case 1:
                text3 = FGUIUtils.FormatStringByLangID(110633, text, sellerName, num, value, text2, count);
                break;
            case 2:
                text3 = FGUIUtils.FormatStringByLangID(110634, text, sellerName, num, value, text2, num, value, count);
                break;
            case 3:
                text3 = FGUIUtils.FormatStringByLangID(110635, text, sellerName, num, value, text2, num, value, count);
                break;
            case 4:
                text3 = FGUIUtils.FormatStringByLangID(110636, text, text2, num, value, count);
                break;
            case 5:
                text3 = FGUIUtils.FormatStringByLangID(110686, text, sellerName, num, value, text2, count);
                break;
            case 6:
                text3 = FGUIUtils.FormatStringByLangID(110687, text, text2, count);
                break;
            case 7:
                text3 = FGUIUtils.FormatStringByLangID(110688, text, text2, count);
                break;
        }
        uI_CntRecord.m_txt_content.text = text3;
    }

    public void RecordSellRender(int index, GObject obj)
    {
        // Same row-index rule as the buy renderer, reading sellRecords.
        PBTradeHouseSaleRecord pBTradeHouseSaleRecord = sellRecords[index];
        UI_CntRecord uI_CntRecord = obj as UI_CntRecord;
        string buyerName = pBTradeHouseSaleRecord.BuyerName;
        string text = Utils.ConvertIntToDateTime(pBTradeHouseSaleRecord.Time).ToShortDateString();
        int num = 0;
        int value = 0;
        // Commission, Deposit and BoothCost each give only their first entry as an icon and amount
        // pair, or 0 and 0 when the list is empty.
        if (pBTradeHouseSaleRecord.Commission.Count > 0)
        {
            num = HotSingleton<ConfigItemMgr>.Ins.getVO(pBTradeHouseSaleRecord.Commission[0].AttrKey).icon;
            value = pBTradeHouseSaleRecord.Commission[0].AttrValue;
        }
        int num2 = 0;
        int value2 = 0;
        if (pBTradeHouseSaleRecord.Deposit.Count > 0)
        {
            num2 = HotSingleton<ConfigItemMgr>.Ins.getVO(pBTradeHouseSaleRecord.Deposit[0].AttrKey).icon;
            value2 = pBTradeHouseSaleRecord.Deposit[0].AttrValue;
        }

        int num3 = 0;
        int value3 = 0;
        if (pBTradeHouseSaleRecord.BoothCost.Count > 0)
        {
            num3 = HotSingleton<ConfigItemMgr>.Ins.getVO(pBTradeHouseSaleRecord.BoothCost[0].AttrKey).icon;
            value3 = pBTradeHouseSaleRecord.BoothCost[0].AttrValue;
        }
        string text2 = "";
        int price = pBTradeHouseSaleRecord.Price;
        int num4 = 0;
        int count = pBTradeHouseSaleRecord.Count;
        AuctionItemInfo auctionItemInfo = new AuctionItemInfo(pBTradeHouseSaleRecord.Index);
        if (auctionItemInfo != null)
        {
            if (auctionItemInfo.Type == 2)
            {
                text2 = FGUIUtils.GetStringByLangID(auctionItemInfo.EnemyBaseVO.name, true);
                if (ConfigAllControlVO.petQuality.ContainsKey(auctionItemInfo.EnemyBaseVO.petQuality))
                {
                    text2 = string.Format("[color={0}]{1}[/color]", ConfigAllControlVO.petQuality[auctionItemInfo.EnemyBaseVO.petQuality], text2);
                }
            }
            else
            {
                text2 = FGUIUtils.GetStringByLangID(auctionItemInfo.ItemVO.name, true);
                if (ConfigAllControlVO.DealColorNumber.ContainsKey(auctionItemInfo.ItemVO.itemQuality))
                {
                    text2 = string.Format("[color={0}]{1}[/color]", ConfigAllControlVO.DealColorNumber[auctionItemInfo.ItemVO.itemQuality], text2);
                }
            }
        }
        // CoinType names the item whose icon marks the Price; when no config is found num4 stays
        // 0.
        ConfigItemVO vO = HotSingleton<ConfigItemMgr>.Ins.getVO(auctionItemInfo.CoinType);
        if (vO != null)
        {
            num4 = vO.icon;
        }
        string text3 = "";
        // Statuses 1 to 11 pick a template; 7 and 8 pass the deposit pair both before and after
        // the booth cost pair. Any other status leaves the row blank.
        switch (pBTradeHouseSaleRecord.Status)
        {
            case 1:
                text3 = FGUIUtils.FormatStringByLangID(110637, text, text2, num, value, num4, price, count);
                break;
            case 2:
                text3 = FGUIUtils.FormatStringByLangID(110638, text, text2, num, value, num2, value2, num4, price, count);
                break;
            case 3:
                text3 = FGUIUtils.FormatStringByLangID(110639, text, text2, count);
                break;
            case 4:
                text3 = FGUIUtils.FormatStringByLangID(110640, text, text2, num2, value2, count);
                break;
            case 5:
                text3 = FGUIUtils.FormatStringByLangID(110641, text, text2, num2, value2, count);
                break;
            case 6:
                text3 = FGUIUtils.FormatStringByLangID(110642, text, text2, num2, value2, count);
                break;
            case 7:
                text3 = FGUIUtils.FormatStringByLangID(110643, text, text2, num4, price, num2, value2, num3, value3, num2, value2, count);
                break;
            case 8:
                text3 = FGUIUtils.FormatStringByLangID(110644, text, text2, num4, price, num2, value2, num3, value3, num2, value2, count);
                break;
            case 9:
                text3 = FGUIUtils.FormatStringByLangID(110691, text, text2, num, value, num4, price, count);
                break;
            case 10:
                text3 = FGUIUtils.FormatStringByLangID(110692, text, text2, count);
                break;
            case 11:
                text3 = FGUIUtils.FormatStringByLangID(110693, text, text2, count);
                break;
        }
        uI_CntRecord.m_txt_content.text = text3;
    }

    public void OnRecordSellClick(EventContext context)
    {
    }

    public void OnRecordBuyClick(EventContext context)
    {
    }

    public void UpdateView(AckTradeHouseRecord pbData)
    {
        // Both lists are cleared and refilled on each reply, so no rows carry over from an earlier
        // reply.
        _pbData = pbData;
        bugRecords.Clear();
        sellRecords.Clear();
        for (int i = 0; i < pbData.BuyRecord.Count; i++)
        {
            bugRecords.Add(pbData.BuyRecord[i]);
        }
        for (int j = 0; j < pbData.SaleRecord.Count; j++)
        {
            sellRecords.Add(pbData.SaleRecord[j]);
        }

        if (_pbData != null && _pbData.BuyRecord.Count > 0)
        {
            // Sorts newest first by comparing b to a, so Times 100, 300, 200 become 300, 200, 100.
            // Sorting comes before numItems so the renderer reads rows in sorted order.
            bugRecords.Sort((PBTradeHouseBuyRecord a, PBTradeHouseBuyRecord b) => b.Time.CompareTo(a.Time));
            window.m_list_record_buy.numItems = bugRecords.Count;
            // Controller page 0 shows the list; page 1, set below when there are no records, shows
            // the empty state.
            window.m_ctrl_buy.selectedIndex = 0;
        }
        else
        {
            window.m_list_record_buy.numItems = 0;
            window.m_ctrl_buy.selectedIndex = 1;
        }

        if (_pbData != null && _pbData.SaleRecord.Count > 0)
        {
            // Same newest-first order and list-or-empty switch as the buy list.
            sellRecords.Sort((PBTradeHouseSaleRecord a, PBTradeHouseSaleRecord b) => b.Time.CompareTo(a.Time));
            window.m_list_record_sell.numItems = sellRecords.Count;
            window.m_ctrl_sell.selectedIndex = 0;
        }
        else
        {
            window.m_list_record_sell.numItems = 0;
            window.m_ctrl_sell.selectedIndex = 1;
        }
    }
}
