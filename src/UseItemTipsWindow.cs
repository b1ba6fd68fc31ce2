/*
 * Tells the player an item is needed, shows how many they hold against the requirement, and lists
 * ways to get it or runs the caller's action on the use button. Show stores the arguments in
 * m_needCount, m_useFunType and m_params and picks the view page by type. refreshView redraws
 * counts and rebuilds the source list, and also runs on every BagList_Update event while the
 * listeners are registered. The list's first row may be a diamond purchase, so the renderer and
 * onClickFunBtn shift indices and tell rows apart by the data stored on each cell.
 */
using System.Collections.Generic;
using FairyGUI;
using ILGame;
using UI_Public;
using BrinoVex;

public class UseItemTipsWindow : UIWindowBase
{
    private UI_Bag.UI_UseItemTipsWindow window;
    /// <summary>
    /// Display record for the required item, built from the goods id with a count of 1.
    /// </summary>
    private Item m_item;

    /// <summary>
    /// Shown as the denominator of the count label and checked against a ceiling on use.
    /// </summary>
    private int m_needCount;
    /// <summary>
    /// Selects what onClickUseBtn does, by the if chain there.
    /// </summary>
    private int m_useFunType;
    /// <summary>
    /// Optional fifth Show argument; only element 0 is read, as an int, for type 6.
    /// </summary>
    private object[] m_params;

    public override string name
	{
		get
		{
			return "UseItemTipsWindow";
		}
	}

	public override string Package
	{
		get
		{
			return FGUIResConstDefine.UI_Bag;
		}
	}

    public override EUILayer UILayer
    {
        get
        {
            return EUILayer.Top;
        }
    }

	public override EUILiveModel UILiveModel
	{
		get
		{
			return EUILiveModel.HideDispose;
		}
	}

	public override List<string> DependPackageList
	{
		get
		{
			var ret = new List<string>();
			ret.Add(FGUIResConstDefine.UI_Public);
			return ret;
		}
	}

	public override void Init()
	{
		base.Init();
		window = getUiWindow<UI_Bag.UI_UseItemTipsWindow>();
        window.m_closeBtn.onClick.Add(onClickCloseBtn);
        window.m_btnList.itemRenderer = rendererBtnList;
        window.m_btnList.onClickItem.Add(onClickFunBtn);
        window.m_useBtn.onClick.Add(onClickUseBtn);
        window.m_useBtn1.onClick.Add(onClickUseBtn);
    }

	public override void AddListener()
	{
        EventDispatcher.AddEventListener(EventID.BagList_Update, refreshView);
    }

    public override void RemoveListener()
    {
        EventDispatcher.RemoveEventListener(EventID.BagList_Update, refreshView);
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        // Calls with fewer than four arguments leave the window's state as it was.
        if (data != null && data.Length >= 4)
        {
            //1-背包格子 2-仓库背包 3-宠物背包 4-宠物仓库 5-宝箱道具 6-角色解锁
            int goodId = (int)data[0];
            // Each argument is unboxed with an int cast, which throws unless it holds a boxed int.
            m_needCount = (int)data[1];
            int type = (int)data[2];
            m_useFunType = (int)data[3];

            if (data.Length == 5)
            {
                // A fifth argument that is not an object[] leaves m_params null.
                m_params = data[4] as object[];
                ProxyMgr.Ins.storeProxy.ReqShopItemList(16);
            }

            // The type argument is used directly as the view controller page.
            window.m_viewCtrl.selectedIndex = type;
            m_item = FGUIUtils.CreateItemData(goodId, 1);
            refreshView();
        }
    }

    /// <summary>
    /// 刷新界面
    /// </summary>
    private void refreshView()
    {
        window.m_name.text = m_item.ItemName;
        window.m_name1.text = m_item.ItemName;

        long curCount = BagModel.Ins.GetBagItemCount(m_item.ConfigId);
        // Both frames get the same label: 3 held against 5 needed reads 3/5.
        FGUIUtils.SetPublicItem(window.m_item as UI_PublicItem, m_item, curCount + "/" + m_needCount);
        FGUIUtils.SetPublicItem(window.m_item1 as UI_PublicItem, m_item, curCount + "/" + m_needCount);
        // Only page 1 fills the source list; other pages leave btnList unchanged.
        if (window.m_viewCtrl.selectedIndex == 1)
        {
            if (m_item.Config.haveAccess != null)
            {
                // One extra row is reserved for buying when the item is buyable: two access ids
                // then give three rows.
                int itemCount = BagUtil.IsBagCanBuyGoods(m_item.ConfigId) ? m_item.Config.haveAccess.Count + 1 : m_item.Config.haveAccess.Count;
                window.m_btnList.numItems = itemCount;
            }
        }
    }

    private void rendererBtnList(int index, GObject cell)
    {
        UI_generalButton2 listItem = cell as UI_generalButton2;
        // Placeholder data; access rows replace it with their record, while the purchase row keeps
        // the int.
        listItem.data = index;
        listItem.m_titleColorCon.selectedIndex = 1;
        bool bagCanBuy = BagUtil.IsBagCanBuyGoods(m_item.ConfigId);

        if (bagCanBuy && index == 0)
        {
            //钻石购买
            int price = BagUtil.GetBagGoodPrice(m_item.ConfigId);
            cell.text = price + " <img src='" + FGUIUtils.GetCoinUrl(ConfigDefinitionVO.diamond) + "'width='39' height='39'/>";
            if (m_useFunType == 5 || m_useFunType == 6)
            { //宝箱直接隐藏
                cell.visible = false;
            }
        }
        else
        {
            // With a purchase row at index 0, rows 1 and 2 map to haveAccess[0] and haveAccess[1].
            int haveAccessId = bagCanBuy ? m_item.Config.haveAccess[index - 1] : m_item.Config.haveAccess[index];
            ConfigHaveAccessVO vo = ConfigHaveAccessMgr.Ins.getVO(haveAccessId);
            if (vo != null)
            {
                listItem.data = vo;
                listItem.text = FGUIUtils.GetStringByLangID(vo.name);
            }
            else
            {
                listItem.data = null;
                Zero.Log.ZeroError("not find ConfigHaveAccess id   " + haveAccessId);
            }
        }
    }

    /// <summary>
    /// 点击获取按钮
    /// </summary>
    /// <param name="context"></param>
    private void onClickFunBtn(EventContext context)
    {
        // Any row whose data is not an access record is treated as the purchase row.
        ConfigHaveAccessVO vo = (context.data as GButton).data as ConfigHaveAccessVO;
        if (vo != null)
        {
            //跳转
            FGUIUtils.SkipEvent(vo.eventValue1, vo.eventType);
        }
        else
        {
            //钻石购买
            int shopId = BagUtil.GetBagGoodShopId(m_item.ConfigId);
            ProxyMgr.Ins.storeProxy.ReqBuyShopItem(1, shopId, 1);
        }
    }

    /// <summary>
    /// 点击立即使用按钮
    /// </summary>
    private void onClickUseBtn()
    {
        // Returns without closing the window.
        if (m_needCount > 999)
        {
            TipsMgr.Ins.ShowLanguageTips(73020);
            return;
        }

        if (m_useFunType == 0)
        {
            //不处理
        }
        else if (m_useFunType == 1)
        {
            ProxyMgr.Ins.bagProxy.ReqAddBagCapacity();
        }
        else if (m_useFunType == 2)
        {
            ProxyMgr.Ins.bagProxy.ReqAddStoreHouseCapacity();
        }
        else if (m_useFunType == 3)
        {
            ProxyMgr.Ins.petProxy.ReqExtendsPet(0);
        }
        else if (m_useFunType == 4)
        {
            ProxyMgr.Ins.petProxy.ReqExtendsPet(1);
        }
        else if (m_useFunType == 5)
        {
            //打开宝箱
            if (BagModel.Ins.GetBagItemCount(m_item.ConfigId) < m_needCount)
            {
                // Returning before the close call keeps the window open when too few are held.
                TipsMgr.Ins.ShowLanguageTips(70087); //无可使用道具
                return;
            }

            List<BagItem> itemList = BagModel.Ins.GetBagItemListByConfigId(m_item.ConfigId);
            if (itemList != null && itemList.Count > 0)
            {
                // Opens the window configured on the first stack and passes that stack to it.
                WindowManager.Instance.OpenWindowById(itemList[0].Config.OpenWindow, itemList[0]);
            }
        }
        else if (m_useFunType == 6)
        {
            //需确定
            TipsMgr.Ins.OpenNoticeConfirmWindow(170017, () =>
            {
                // Runs only on confirmation, after the close call below has already closed this
                // window.
                ProxyMgr.Ins.petProxy.ReqCharacterUnlock((int)m_params[0]);
            });
        }
        // Every branch that reaches this line, type 0 included, closes the window.
        onClickCloseBtn();
    }

    /// <summary>
    /// 点击关闭按钮
    /// </summary>
    private void onClickCloseBtn()
    {
        WindowManager.Instance.Close<UseItemTipsWindow>();
    }

    public override void Close()
    {
        base.Close();
    }
}
