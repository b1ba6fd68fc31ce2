/*
 * Lets the player pick one reward from a gift group and use the gift item a chosen number of
 * times. Show takes the bag item, and refreshView loads the group named by the item's config
 * argument into a virtual list. Clicking a row picks the gift, and the use button sends a use
 * request carrying the gift id and a count. The count lives in m_useCount. The counter buttons and
 * the text field change it, and setTextShow clamps it before writing it back. Show must run with
 * an item before any counter or list callback, since they all read m_item.
 */
using System;
using System.Collections.Generic;
using BrinoVex;

public class UseGiftItemWindow : UIWindowBase
{
    private UI_Bag.UI_UseGiftItemWindow window;
    
    private ILGame.Item m_item;
    private ILGame.ConfigSelectGiftVO m_selectGift;

    /// <summary>
    /// Number of items to use at once. It restarts at 1 on Show and on every gift pick, and
    /// setTextShow keeps it within 1 and the item's count.
    /// </summary>
    private int m_useCount;

    private List<ILGame.ConfigSelectGiftVO> m_giftList;

    public override string name
    {
        get { return "UseGiftItemWindow"; }
    }
    public override string Package
    {
        get { return "UI_Bag"; }
    }

    public override EUILayer UILayer
    {
        get { return EUILayer.Middle; }
    }
    public override EUILiveModel UILiveModel
    {
        get { return EUILiveModel.HideDispose; }
    }

    public override List<string> DependPackageList
    {
        get
        {
            List<string> dList = new List<string>();
            dList.Add("UI_Public");
            return dList;
        }
    }

    public override void Init()
    {
        base.Init();
        window = getUiWindow<UI_Bag.UI_UseGiftItemWindow>();
        window.m_closeBtn.onClick.Add(onClickCloseBtn);
        window.m_useBtn.onClick.Add(onClickUseBtn);
        window.m_giftList.itemRenderer = itemRenderList;
        window.m_giftList.SetVirtual();
        window.m_giftList.onClickItem.Add(onClickItem);

        window.m_addBtn.onClick.Add(addTen);
        window.m_delBtn.onClick.Add(delTen);
        window.m_counterItem.m_addBtn.onClick.Add(addOne);
        window.m_counterItem.m_delBtn.onClick.Add(delOne);
        window.m_counterItem.m_count.onChanged.Add(onChangedItem);
    }
    public override void Show(params object[] data)
    {
        base.Show(data);
        m_useCount = 1;
        if (data != null && data.Length > 0)
        {
            m_item = data[0] as ILGame.BagItem;
            refreshView();
        }
    }

    private void refreshView()
    {
        m_selectGift = null;
        setTextShow();
        window.m_giftList.ClearSelection();
        int group;
        // The config argument is read as a gift group number. When it does not parse, no new list
        // is loaded and the title falls back to language string 73080.
        if (int.TryParse(m_item.Config.argument, out group))
        {
            m_giftList = HotSingleton<ILGame.ConfigSelectGiftMgr>.Ins.GetGiftList(group);
            if (m_giftList.Count > 0)
            {
                // The first entry's title is used as the title for the whole group.
                window.m_title.text = FGUIUtils.GetStringByLangID(m_giftList[0].title);
            }
            else
            {
                window.m_title.text = FGUIUtils.FormatStringByLangID(73080);
            }
            window.m_giftList.numItems = m_giftList.Count;
        }
        else
        {
            window.m_title.text = FGUIUtils.FormatStringByLangID(73080);
        }
    }
    private void itemRenderList(int index, FairyGUI.GObject cell)
    {
        UI_Bag.UI_GiftSelectItem _cell = cell as UI_Bag.UI_GiftSelectItem;
        ILGame.ConfigSelectGiftVO giftVO = m_giftList[index];

        UI_Public.UI_PublicItem giftCell = _cell.m_item as UI_Public.UI_PublicItem;
        // The reward is built from the gift's rewardId and petNum and takes the bind state of the
        // item being used.
        ILGame.Item giftData = FGUIUtils.CreateItemData(giftVO.rewardId, giftVO.petNum, m_item.Bind);
        FGUIUtils.SetPublicItem(giftCell, giftData);

        _cell.title = giftData.ItemName;
        // The row keeps the gift config for onClickItem, and the inner cell keeps the item data.
        // itemRenderClick reads both, reaching the gift through sender.parent.
        _cell.data = giftVO;
        giftCell.data = giftData;
        giftCell.onClick.Add(itemRenderClick);
    }

    private void onClickItem(FairyGUI.EventContext context)
    {
        // Choosing another gift restarts the count at 1, and the gift comes from the data
        // itemRenderList put on the row.
        m_useCount = 1;
        setTextShow();
        UI_Bag.UI_GiftSelectItem cell = context.data as UI_Bag.UI_GiftSelectItem;
        m_selectGift = cell.data as ILGame.ConfigSelectGiftVO;
    }
    private void itemRenderClick(FairyGUI.EventContext context)
    {
        FairyGUI.GObject sender = context.sender as FairyGUI.GObject;
        ILGame.Item item = sender.data as ILGame.Item;
        ILGame.ConfigSelectGiftVO giftVO = sender.parent.data as ILGame.ConfigSelectGiftVO;
        // Pet rewards open the pet atlas at the PetType found by looking up the item id in the
        // enemy base config. Any other reward gets a tip panel that also receives the gift's
        // equipQuality.
        if (item.Category != ILGame.ConfigCategoryVO.pet)
        {
            HotSingleton<ILGame.ItemTipsMgr>.Ins.ShowItemTipPanel(item.Id, ILGame.TipsType.RestsWindowBagItem, new object[] { context, item, giftVO.equipQuality });
        }
        else
        {
            Singleton<WindowManager>.Instance.Open<PetAtlasNewWindow>(HotSingleton<ILGame.ConfigEnemyBaseMgr>.Ins.getVO(item.Id).PetType);
        }
    }

    //使用
    private void onClickUseBtn()
    {
        if (m_selectGift != null)
        {
            ProtoVO.ItemUseParam param = new ProtoVO.ItemUseParam();
            param.SkillIndex = m_selectGift.id;
            // The window closes after sending when the count uses up the stack. For example, Count
            // 3 with m_useCount 3 gives 0 and closes, while Count 5 leaves it open.
            if (m_item.Count - m_useCount <= 0)
            {
                HotSingleton<ILGame.ProxyMgr>.Ins.bagProxy.ReqUseItem(m_item.Id, m_item.Index, m_useCount, 0, 0, param);
                onClickCloseBtn();
                return;
            }
            HotSingleton<ILGame.ProxyMgr>.Ins.bagProxy.ReqUseItem(m_item.Id, m_item.Index, m_useCount, 0, 0, param);
        }
        else
        {
            // With no gift chosen, nothing is sent and the group title is shown as a word tip.
            if(m_giftList.Count > 0)
                HotSingleton<ILGame.TipsMgr>.Ins.ShowTips(FGUIUtils.GetStringByLangID(m_giftList[0].title), ILGame.TipsViewType.WordTips);
        }
    }
    private void addOne()
    {
        if (m_useCount == m_item.Count)
        {
            return;
        }
        m_useCount++;
        setTextShow();
    }
    private void delOne()
    {
        if (m_useCount == 1)
        {
            return;
        }
        m_useCount--;
        setTextShow();
    }
    private void addTen()
    {
        if (m_useCount == m_item.Count)
        {
            return;
        }
        // A step of ten may overshoot, and setTextShow pulls it back. For example, with Count 15,
        // m_useCount 8 becomes 18, which is stored and shown as 15.
        m_useCount += 10;
        setTextShow();
    }
    private void delTen()
    {
        if (m_useCount == 1)
        {
            return;
        }
        // Falling below 1 is undone by setTextShow, so 4 becomes -6 and then 1.
        m_useCount -= 10;
        setTextShow();
    }

    private void onChangedItem()
    {
        // An empty, non-numeric or overflowing field counts as 1.
        m_useCount = int.TryParse(window.m_counterItem.m_count.text, out int parsed) ? parsed : 1;
        // Values above the stack size are cut to it first, and anything below 1 is then raised to
        // 1. For example, typing 0 gives 1, and typing 99 with Count 20 gives 20.
        m_useCount = m_useCount > m_item.Count ? m_item.Count : m_useCount;
        m_useCount = m_useCount < 1 ? 1 : m_useCount;
        setTextShow();
    }

    private void setTextShow()
    {
        // Every count change ends here before the field is rewritten. While the stack holds at
        // least one item, the shown value stays within 1..m_item.Count.
        if (m_useCount <= 0)
        {
            m_useCount = 1;
        }
        else if (m_useCount > m_item.Count)
        {
            m_useCount = m_item.Count;
        }
        window.m_counterItem.m_count.text = m_useCount.ToString();
    }

    private void onClickCloseBtn()
    {
        Singleton<WindowManager>.Instance.Close<UseGiftItemWindow>();
    }

    public override void Close()
    {
        base.Close();
    }
}
