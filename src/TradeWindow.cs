/*
 * Runs the two-player trade window: the local player's bag items and pets on one panel, and both
 * players' offers shown through two TradeInfoView instances. Selecting or deselecting a bag item
 * or pet sends an on-shelf or off-shelf request through the trade proxy. Items with a stack count
 * above one first go through a quantity panel shown by m_ctrl_view. The window redraws from
 * TradeModel whenever TRADE_INFO_UPDATE fires, and the confirm toggle, coin input and trade button
 * send the trade operations and lock input while confirmed.
 */
using FairyGUI;
using FairyGUI.Utils;
using System.Collections.Generic;
using BrinoVex;
using UI_Public;
using UI_Trade;
using ILGame;

public class TradeWindow : UIBaseViewMode
{
    private UI_TradeWindow window;

    TradeInfoView mTradeInfoViewMy;
    TradeInfoView mTradeInfoViewOther;

    UI_ComMyPlane m_cnt_myInfo;

    List<PetData> mPetList;

    public override string name => nameof(TradeWindow);

    public override string Package => "UI_Trade";
    public override List<string> DependPackageList => new List<string>() { "UI_Public" };

    public override EUILiveModel UILiveModel => EUILiveModel.HideDispose;

    public override EUILayer UILayer => EUILayer.Middle;

    


    public override void Init()
    {
        window = this.getUiWindow<UI_TradeWindow>();
        InitView();
        mTradeInfoViewMy = new TradeInfoView();
        mTradeInfoViewOther = new TradeInfoView();
        // Both views render their slots through this window's setItemData, so the window is passed
        // in as their host.
        mTradeInfoViewMy.Init( window.m_cnt_my , this);
        mTradeInfoViewOther.Init(window.m_cnt_other, this);

        

        InitResource(window.m_cnt_resource);
        InitSettle();

        UI_BgPublicView bgFrame = (UI_BgPublicView)window.m_bgFrame;
        bgFrame.m_closeButton.onClick.Add(() =>
        {
            // The close button only sends a cancel operation to the server here.
            ProxyMgr.Ins.tradeProxy.ReqTradeOp((int)ETradeOpType.Cancel);
        });
    }

    private void InitView()
    {
        m_cnt_myInfo = window.m_cnt_myinfo;
        m_cnt_myInfo.m_btn_trade.onClick.Add(OnClickTrade);
        m_cnt_myInfo.m_btn_selected.onClick.Add(OnClickConfirm);
        m_cnt_myInfo.m_input_stone.onChanged.Add(OnInputChange);
        m_cnt_myInfo.m_list_item.itemRenderer = RenderItems;
        m_cnt_myInfo.m_list_item.onClickItem.Add(OnClickItem);
        m_cnt_myInfo.m_list_pets.itemRenderer = RenderPetItems;
        m_cnt_myInfo.m_list_pets.onClickItem.Add(OnClickPetItem);
    }

    private void OnClose()
    {
        
    }

    
    public override void AddListener()
    {
        base.AddListener();
        // Any trade state change redraws the bag grid, both offer views and the trade button.
        EventDispatcher.AddEventListener(EventID.TRADE_INFO_UPDATE, UpdateView);
    }

    public override void RemoveListener()
    {
        EventDispatcher.RemoveEventListener(EventID.TRADE_INFO_UPDATE, UpdateView);
        base.RemoveListener();
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        mPetList = HotSingleton<PetModel>.Ins.getPetListData();
        m_cnt_myInfo.m_txt_stone.text = HotSingleton<PlayerModel>.Ins.PlayerData.StoneCoin.ToString();
        // Setting zero before the real count forces all pet slots to re-render.
        m_cnt_myInfo.m_list_pets.numItems = 0;
        m_cnt_myInfo.m_list_pets.numItems = mPetList.Count;
        // The trade button starts disabled; UpdateView then enables it from TradeModel.IsConfirm.
        m_cnt_myInfo.m_btn_trade.enabled = false;
        UpdateView();
    }

    private void UpdateBagData()
    {
        // Selection is cleared before the re-render so that RenderItems selects only the bag items
        // already in the local offer; the grid shows at least 10 slots.
        m_cnt_myInfo.m_list_item.SelectNone();
        m_cnt_myInfo.m_list_item.numItems = HotSingleton<TradeModel>.Ins.GetTradeBagItemList().Count < 10 ? 10 : HotSingleton<TradeModel>.Ins.GetTradeBagItemList().Count;
    }

    public override void Close()
    {
        base.Close();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }

    
    
    public override void UpdateResource()
    {
        base.UpdateResource();

        m_cnt_myInfo.m_txt_stone.text = HotSingleton<PlayerModel>.Ins.PlayerData.StoneCoin.ToString();

    }

    private void RenderItems(int index, GObject itemObj)
    {
        UI_ComTradeItem comTradeItem = itemObj as UI_ComTradeItem;

        UI_ItemPublicFrame item = comTradeItem.m_item as UI_ItemPublicFrame;
        // Clearing data first marks empty slots so OnClickItem ignores them.
        comTradeItem.data = null;
        if (index < HotSingleton<TradeModel>.Ins.GetTradeBagItemList().Count)
        {
            BagItem bagItem = HotSingleton<TradeModel>.Ins.GetTradeBagItemList()[index];
            CommonConfigItemData configItemData = new CommonConfigItemData(bagItem, false, false);
            setItemData(item, configItemData, null);

            comTradeItem.data = bagItem;
            comTradeItem.enabled = true;

            item.m_num.visible = true;
            // A bag item already in MyTradeInfo is shown as selected.
            if(HotSingleton<TradeModel>.Ins.MyTradeInfo.returnItemData(bagItem.Id) != null)
            {
                comTradeItem.selected = true;
            }
        }
        else
        {
            item.m_num.visible = false;
            comTradeItem.enabled = false;
        }
        
    }

    
    private void RenderPetItems(int index, GObject itemObj)
    {

        var petTradeItem = itemObj as UI_ComPetTrade;
        PetData pet = mPetList[index];

        petTradeItem.GetController("showTypeCon").selectedIndex = 1;

        petTradeItem.m_petName.text = pet.Name;

        petTradeItem.m_hp.SetVar("hp", pet.AttriButes[ConfigDefinitionVO.hp].ToString())
            .SetVar("maxhp", pet.AttriButes[ConfigDefinitionVO.maxHp].ToString()).FlushVars();

        petTradeItem.m_PetAvatar.GetController("showPetHeadCon").selectedIndex = 1;
        petTradeItem.m_PetAvatar.GetController("isShowNumCon").selectedIndex = 0;
        // Quality and head icon come from the enemy base config of the pet's EnemyBaseId.
        petTradeItem.m_PetAvatar.GetController("qualityCon").selectedIndex = HotSingleton<ConfigEnemyBaseMgr> .Ins.getVO(pet.EnemyBaseId).petQuality;
        petTradeItem.m_PetAvatar.GetController("isBind").selectedIndex = pet.Binding;
        petTradeItem.m_PetAvatar.icon = FGUIUtils.GetLoaderUrl("UI_Public", HotSingleton<ConfigEnemyBaseMgr>.Ins.getVO(pet.EnemyBaseId).icon_pethead);
        petTradeItem.GetController("isState").selectedIndex = pet.Status;

        petTradeItem.touchable = true;
        petTradeItem.data = pet;
    }

    private void OnClickItem(EventContext context)
    {
        // The slot's selected flag is read as the player's intent: selected adds the item to the
        // offer, unselected takes it off.
        UI_ComTradeItem tradeItem = context.data as UI_ComTradeItem;

        if(tradeItem.data != null)
        {
            var bagItem = tradeItem.data as BagItem;
            // Items bound in any way other than notBind or others, or not marked exchangeable, are
            // refused with a tip and their selection is undone.
            if(bagItem.Bind != (int)EBagBind.notBind && bagItem.Bind != (int)EBagBind.others)
            {
                TipsMgr.Ins.ShowLanguageTips(71219);
                tradeItem.selected = false;
                return;
            }

            if (!bagItem.isExchange)
            {
                TipsMgr.Ins.ShowLanguageTips(71220);
                tradeItem.selected = false;
                return;
            }


            // Deselecting sends an off-shelf request with the item id and a zero pet id. A stack
            // above one opens the quantity panel, and a single item is shelved at once.
            if (!tradeItem.selected)
            {
                ProxyMgr.Ins.tradeProxy.ReqTradeOffshelf(bagItem.Id, 0, 0);
            }
            else if(bagItem.Count > 1)
            {
                UpdateSettle(bagItem);
            }
            else
            {
                // CacheTradeInfo is cleared first so each on-shelf request carries only this one
                // entry.
                HotSingleton<TradeModel>.Ins.CacheTradeInfo.TradeItemList.Clear();
                HotSingleton<TradeModel>.Ins.CacheTradeInfo.AddItem(bagItem.Id, bagItem.ConfigId, 1, bagItem);
                ProxyMgr.Ins.tradeProxy.ReqTradeOnshelf(HotSingleton<TradeModel>.Ins.CacheTradeInfo);

            }

        }
    }
    private void OnClickPetItem(EventContext context)
    {
        UI_ComPetTrade tradeItem = context.data as UI_ComPetTrade;
        if (tradeItem.data != null)
        {
            var petData = tradeItem.data as PetData;
            // Pets are refused when bound, when in Fight status or when in Trusteeship status,
            // each with its own tip.
            if (petData.Binding != (int)EBagBind.notBind && petData.Binding != (int)EBagBind.others)
            {
                TipsMgr.Ins.ShowLanguageTips(71221);
                tradeItem.selected = false;
                return;
            }

            if(petData.Status == (int)EPetStatus.Fight)
            {
                TipsMgr.Ins.ShowLanguageTips(71222);
                tradeItem.selected = false;
                return;
            }

            if (petData.Status == (int)EPetStatus.Trusteeship)
            {
                TipsMgr.Ins.ShowLanguageTips(71223);
                tradeItem.selected = false;
                return;
            }

            if (!tradeItem.selected)
            {
                // The pet id goes in the second argument, with zero for the item id.
                ProxyMgr.Ins.tradeProxy.ReqTradeOffshelf(0, petData.Id, 0);
            }
            else
            {
                HotSingleton<TradeModel>.Ins.CacheTradeInfo.TradeItemList.Clear();
                HotSingleton<TradeModel>.Ins.CacheTradeInfo.AddPet(petData.Id, petData.EnemyBaseId, 1, false, petData);
                ProxyMgr.Ins.tradeProxy.ReqTradeOnshelf(HotSingleton<TradeModel>.Ins.CacheTradeInfo);
            }

        }
    }

    void UpdateView()
    {
        UpdateBagData();

        mTradeInfoViewMy?.UpdateData(HotSingleton<TradeModel>.Ins.MyTradeInfo);
        mTradeInfoViewOther?.UpdateData(HotSingleton<TradeModel>.Ins.OtherTradeInfo);

        // Enabled only while TradeModel reports the trade confirmed.
        m_cnt_myInfo.m_btn_trade.enabled = HotSingleton<TradeModel>.Ins.IsConfirm();
    }


    void OnClickTrade(EventContext context)
    {
        ProxyMgr.Ins.tradeProxy.ReqTradeOp((int)ETradeOpType.TradeApply);
    }
    void OnClickConfirm(EventContext context)
    {
        // Confirming locks the coin input so the offered amount cannot change; unconfirming
        // unlocks it.
        var selected = (context.sender as GButton).selected;
        if (selected)
        {
            ProxyMgr.Ins.tradeProxy.ReqTradeOp((int)ETradeOpType.Confirm);
            m_cnt_myInfo.m_input_stone.enabled = false;

        }
        else
        {
            ProxyMgr.Ins.tradeProxy.ReqTradeOp((int)ETradeOpType.CancelConfirm);
            m_cnt_myInfo.m_input_stone.enabled = true;
        }

    }

    private void OnInputChange()
    {
        var max = HotSingleton<PlayerModel>.Ins.PlayerData.StoneCoin;
        // With no stone coin the field is emptied and a tip shown. Otherwise unparsable text
        // counts as zero, and larger amounts are clamped to the balance: a balance of 500 and an
        // input of 800 gives 500. Zero shows as an empty field.
        if (max == 0)
        {
            m_cnt_myInfo.m_input_stone.text = "";
            TipsMgr.Ins.ShowLanguageTips(520050);
        }
        else
        {
            long value = 0;
            long.TryParse(m_cnt_myInfo.m_input_stone.text, out value);
            if (value > max)
            {
                value = max;
            }
            m_cnt_myInfo.m_input_stone.text = value == 0 ? "" : value.ToString();
        }
    }



    /// <summary>
    /// Wires the quantity panel used for stacked bag items and clears its texts.
    /// </summary>
    private void InitSettle()
    {
        m_cnt_settle = window.m_cnt_settle;
        m_cnt_settle.m_btn_add.onClick.Add(OnClickAdd);
        m_cnt_settle.m_btn_sub.onClick.Add(OnClickSub);
        m_cnt_settle.m_closeBtn.onClick.Add(OnClickCloseSettle);
        m_cnt_settle.m_btn_max.onClick.Add(OnClickMax);
        m_cnt_settle.m_getBtn.onClick.Add(OnClickOk);
        m_cnt_settle.m_slider_num.onChanged.Add(OnChangeSlider);

        m_cnt_settle.m_txt_name.text = "";
        m_cnt_settle.m_slider_num.text = "";

    }

    private UI_ComItemNumSet m_cnt_settle;
    
    /// <summary>
    /// The quantity chosen on the panel runs from 1 to m_max_num, the stack count of
    /// mCurSettleItem.
    /// </summary>
    int m_max_num;
    int m_cur_num;
    BagItem mCurSettleItem;
    /// <summary>
    /// Opens the quantity panel for a stack, starting at count 1, by switching m_ctrl_view to index
    /// 1.
    /// </summary>
    void UpdateSettle(BagItem item)
    {
        mCurSettleItem = item;
        m_max_num = item.Count;
        m_cur_num = 1;
        m_cnt_settle.m_txt_name.text = item.ItemName;

        var configItemData = new CommonConfigItemData(item, false, false);
        // 设置道具的格子元素信息
        setItemData(m_cnt_settle.m_item, configItemData, null);

        UpdateSlider();
        window.m_ctrl_view.selectedIndex = 1;
    }

    void OnClickOk()
    {
        // With no item chosen the panel just closes. Otherwise the chosen quantity is shelved
        // through the cleared CacheTradeInfo and the panel closes.
        if(mCurSettleItem == null)
        {
            window.m_ctrl_view.selectedIndex = 0;
            return;
        }

        
        HotSingleton<TradeModel>.Ins.CacheTradeInfo.TradeItemList.Clear();
        HotSingleton<TradeModel>.Ins.CacheTradeInfo.AddItem(mCurSettleItem.Id, mCurSettleItem.ConfigId, m_cur_num, mCurSettleItem);
        ProxyMgr.Ins.tradeProxy.ReqTradeOnshelf(HotSingleton<TradeModel>.Ins.CacheTradeInfo);

        window.m_ctrl_view.selectedIndex = 0;
    }

    /// <summary>
    /// Add and Sub keep m_cur_num inside 1 to m_max_num before redrawing.
    /// </summary>
    void OnClickAdd()
    {
        m_cur_num++;
        if(m_cur_num > m_max_num )
        {
            m_cur_num = m_max_num; 
        }
        UpdateSlider();
    }

    void OnClickSub()
    {
        m_cur_num--;
        if(m_cur_num < 1)
        {
            m_cur_num = 1;
        }
        UpdateSlider();
    }

    void OnClickMax()
    {
        m_cur_num = m_max_num;
        UpdateSlider();
    }

    void UpdateSlider()
    {
        // The slider runs from 0 to 100: 3 of 12 gives 25, and the label shows 3/12.
        float num = (float)m_cur_num / (float)m_max_num * 100;
        m_cnt_settle.m_slider_num.value = num;
        m_cnt_settle.m_txt_num.text = $"{m_cur_num}/{m_max_num}";
    }

    void OnClickCloseSettle()
    {
        window.m_ctrl_view.selectedIndex = 0;
        // Re-rendering the grid resets the selection the player made on the item that was not
        // shelved.
        UpdateBagData();
    }

    void OnChangeSlider()
    {
        var value = m_cnt_settle.m_slider_num.value;
        // Converts the slider percent back to a count by truncation: 30 with a stack of 7 gives
        // 2.1, so 2. Anything below 1 is raised to 1, and UpdateSlider then snaps the slider to
        // that count.
        m_cur_num = (int)(value / 100f * (float)m_max_num);
        if(m_cur_num < 1)
        {
            m_cur_num = 1;
        }

        UpdateSlider();
    }

}
