/*
 * Runs the screen for a family boss loot auction, driven by server pushes. Show sends an enter
 * request and starts a one-second repeating timer. Dispatched events then rebuild the three lists
 * and the current lot from the FamilyMoedl singleton, move bidders to the top of the list, play
 * the auctioneer's speech and advance the lot animations. The fields shared across these handlers
 * are auctionAward (the lot under the hammer), the price fields leftPrice, rightPrice and
 * magValue, and isFirstTime, which holds back the one-time setup until the first state refresh
 * clears it. Close sends an exit request, stops every pending animation and one-shot timer, and
 * then drops the repeating timer.
 */
using UnityEngine;
using Zero;
using System.Collections.Generic;
using System;
using BrinoVex;
using FairyGUI;
using ProtoVO;
using ILGame;
using UI_Public;
using System.Timers;
using UI_Family;

public class FamilyBossAuctionWindow : UIBaseViewMode
{
    /// <summary>
    /// Root FairyGUI component of this window; Init fetches it and takes m_view from its m_cnt_view
    /// child, so both must be set before any other handler runs.
    /// </summary>
    private UI_Family.UI_FamilyBossAuctionWindow window;
    private UI_Family.UI_FamilyBossAuctionView m_view;
    private long auctionTime = -1;

    /// <summary>
    /// Repeating one-second timer driving TimeOutCallBack. Show creates it only when null and
    /// clearTimer nulls it on Close, so each open of the window gets exactly one.
    /// </summary>
    private FixedTimer m_timer = null;
    /// <summary>
    /// One-shot timer that hides the speech bubble. showSpeek stops and replaces it each time, and
    /// StopAni stops it on Close.
    /// </summary>
    private FixedTimer m_speek_timer =null;
    /// <summary>
    /// One-shot timers started by the bid and winner animations. Each callback removes its own
    /// entry, so the list holds only timers still pending, which StopAni stops and clears.
    /// </summary>
    private List<FixedTimer> m_once_timers = new List<FixedTimer>();

    /// <summary>
    /// The three lists are reassigned from the model in RefreshAwardsAuction before numItems is
    /// set, because the item renderers index straight into them.
    /// </summary>
    private List<FamilyBossAuctionData> auctionList;
    private List<FamilyBossAuctionData> biddingList;
    private List<FamilyBossAuctionData> memberList;

    private AuctionStatus auctionStatus;
    /// <summary>
    /// Slider step from 0 to maxMagValue that scales the max-bid increment: rightPrice =
    /// rightButton * (1 + magValue), so with rightButton 10 and magValue 3 the max button adds 40.
    /// </summary>
    private int magValue;
    /// <summary>
    /// Fixed increment from the config leftButton, added to the current price by the min-bid
    /// button; no control in this class changes it after InitData.
    /// </summary>
    private int leftPrice;
    private int rightPrice;
    private int maxMagValue;

    private int auctionCouter;  //拍卖计数器
    private int auctionCountdown;   //拍卖倒计时
    private int waitCounter;    //等待计数器
    private int endCountdown;  //结束倒计时
    private bool isSuccess; //竞拍成功

    private int speekIndex; //第几次提示

    private float speekShowTime = 1.5f; //提示展示时间

    /// <summary>
    /// Current lot from FamilyMoedl.CurAuctionData, possibly null. onClickMin, onClickMax and
    /// playEnd read it without a check, so they assume a lot is present (playEnd also assumes a
    /// winning Player).
    /// </summary>
    private FamilyBossAuctionData auctionAward;
    /// <summary>
    /// Item last opened through onClickItem; the bid button opens the price popup only once this
    /// has been set.
    /// </summary>
    private FamilyBossAuctionData biddingAward;

    public override string name { get{ return "FamilyBossAuctionWindow"; } }

    public override string Package { get { return "UI_Family"; } }

    public override List<string> DependPackageList
    {
        get
        {
            List<string> dependPackageList = new List<string>();
            dependPackageList.Add("UI_Public");
            return dependPackageList;
        }
    }

    public override EUILiveModel UILiveModel
    {
        get
        {
            return EUILiveModel.HideDispose;
        }

    }
    /// <summary>
    /// Currency ids for the resource bar, holding just the diamond id; kept in a field so
    /// CurrencyIds returns the same list on every read.
    /// </summary>
    private List<int> DianCang = new List<int>() { ILGame.ConfigDefinitionVO.diamond, };
    public override List<int> CurrencyIds
    {
        get
        {
            return DianCang;
        }
    }
    public override void Init()
    {
        base.Init();

        // Binds the root, the resource bar and the inner view. The m_ext click returns
        // m_ctrl_showAuctioned to page 0, undoing onClickSearch which selects page 1.
        window = getUiWindow<UI_Family.UI_FamilyBossAuctionWindow>();
        InitResource(window.m_cnt_resource);
        m_view = window.m_cnt_view;

        window.m_ext.onClick.Add(() =>
        {
            window.m_ctrl_showAuctioned.selectedIndex = 0;
        });

        // Movie clip end callbacks: the ribbon ending moves the winner model off stage, and the
        // item clip ending reveals the static lot icon.
        m_view.m_mc_caidai.onPlayEnd.Add(onPlayEndCaidai);
        m_view.m_mc_item.onPlayEnd.Add(onPlayEndItem);
        InitBtns();
        InitList();
        InitView();
    }

    /// <summary>
    /// Starting layout: the lot icons and ribbon stay hidden until playInit or playEnd shows them,
    /// and n94 is made visible.
    /// </summary>
    private void InitView()
    {

        m_view.GetChild("n100").visible = false;
        m_view.m_mc_caidai.visible = false;
        m_view.m_itemInAuction.visible = false;
        m_view.m_itemInAuctionCopy.visible = false;
        m_view.GetChild("n94").visible=true;
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        // Reset on every open so the first updateAuction after entering also runs InitItem,
        // InitData and a state refresh from the lot's own Status.
        isFirstTime = true;
        // The answer arrives later as FamilyBoss_AwardsAuction_Update, handled by updateAuction;
        // nothing here waits for it.
        HotSingleton<ProxyMgr>.Ins.familyProxy.ReqFamilyEliteMonsterAuctionEnter();
        if (m_timer == null) m_timer = HotSingleton<ZeroTimerManager>.Ins.StartRepeatFixTimer(0, 1f, TimeOutCallBack);
    }

    public override void AddListener()
    {
        // Four server pushes: the full award update, auctioneer speech, lot state changes and new
        // bids. RemoveListener unregisters the same four handlers.
        EventDispatcher.AddEventListener(EventID.FamilyBoss_AwardsAuction_Update, updateAuction);
        EventDispatcher.AddEventListener<AckFamilyEliteMonsterAuctionNpcTalk>(EventID.FamilyBoss_Talk_Update, RefreshAuctionNpcTalk);
        EventDispatcher.AddEventListener<AckFamilyEliteMonsterAuctioningDropStateChange>(EventID.FamilyBoss_AuctionState_Update, RefreshAuctionState);
        EventDispatcher.AddEventListener<AckFamilyEliteMonsterAuctioningDropBid>(EventID.FamilyBoss_AuctionPrice_Update, RefreshAuctionPrice);
        base.AddListener();
    }

    public override void RemoveListener()
    {
        EventDispatcher.RemoveEventListener(EventID.FamilyBoss_AwardsAuction_Update, updateAuction);
        EventDispatcher.RemoveEventListener<AckFamilyEliteMonsterAuctionNpcTalk>(EventID.FamilyBoss_Talk_Update, RefreshAuctionNpcTalk);
        EventDispatcher.RemoveEventListener<AckFamilyEliteMonsterAuctioningDropStateChange>(EventID.FamilyBoss_AuctionState_Update, RefreshAuctionState);
        EventDispatcher.RemoveEventListener<AckFamilyEliteMonsterAuctioningDropBid>(EventID.FamilyBoss_AuctionPrice_Update, RefreshAuctionPrice);

        base.RemoveListener();
    }

    /// <summary>
    /// Resets the slider to step 0 and reloads both increments and the step cap from the lot's
    /// config. With no lot or config all three are 0, so the slider max is 0 and both buttons add
    /// nothing.
    /// </summary>
    private void InitData()
    {
        magValue = 0;
        rightPrice = auctionAward != null && auctionAward.AwardConfig != null ? auctionAward.AwardConfig.rightButton : 0;  //配置中的rightButton
        leftPrice = auctionAward != null && auctionAward.AwardConfig != null ? auctionAward.AwardConfig.leftButton : 0;    //配置中的leftButton
        maxMagValue = auctionAward != null && auctionAward.AwardConfig != null ? auctionAward.AwardConfig.rightButtonMax : 0;   //配置中的出价上限
        m_view.m_sl_price.max = maxMagValue;
        m_view.m_sl_price.value = magValue;
        Log.Zero1("@InitData===>leftPrice={0},rightPrice={1},maxMagValue={2}", leftPrice, rightPrice, maxMagValue);
    }

    /// <summary>
    /// Add and sub share one handler, which tells them apart by the sender's name "btn_add".
    /// </summary>
    private void InitBtns()
    {
        window.m_bg.GetChild("closeButton").onClick.Add(closeButtonClick);
        m_view.m_btn_aution.onClick.Add(onClickBidding);
        m_view.m_btn_add.onClick.Add(onClickAddOrSub);
        m_view.m_btn_sub.onClick.Add(onClickAddOrSub);
        m_view.m_btn_autionMin.onClick.Add(onClickMin);
        m_view.m_btn_autionMax.onClick.Add(onClickMax);
        m_view.m_btn_search.onClick.Add(onClickSearch);

        m_view.m_sl_price.onChanged.Add(onSliderPrice);
        window.m_openWindowButton.onClick.Add(OpenTips);
    }

    private void InitList()
    {
        window.m_list_auctioneds.itemRenderer = RenderAuctionItems;
        m_view.m_list_awards.itemRenderer = RenderBidding;
        m_view.m_list_players.itemRenderer = RenderPlayers;
    }

    private void OpenTips(FairyGUI.EventContext context)
    {
        HotSingleton<TipsMgr>.Ins.OpenPopup(91, PopupViewType.HelpTips, TipsType.NormalItem);
    }

    /// <summary>
    /// Moves magValue one step and clamps it to [0, maxMagValue]. With maxMagValue 5 and magValue
    /// 5, add gives 6 and then clamps back to 5. It then syncs the slider and recomputes
    /// rightPrice.
    /// </summary>
    private void onClickAddOrSub(EventContext context)
    {
        if ((context.sender as GButton).name == "btn_add")
        {
            magValue++;
            magValue = magValue > maxMagValue ? maxMagValue : magValue;
        }
        else
        {
            magValue--;
            magValue = magValue < 0 ? 0 : magValue;
        }
        m_view.m_sl_price.value = magValue;
        changePrice();
    }

    /// <summary>
    /// Bids the current highest bid, or the starting price when nobody has bid, plus leftPrice.
    /// Example: CurrBid 0, Price 100, leftPrice 10 sends a bid of 110 on the lot's Index.
    /// </summary>
    private void onClickMin(EventContext context)
    {
        int price = (auctionAward.CurrBid > 0 ? auctionAward.CurrBid : auctionAward.Price) + leftPrice;
        HotSingleton<ProxyMgr>.Ins.familyProxy.ReqFamilyEliteMonsterAuctioningDropBid(auctionAward.Index, price);
    }

    /// <summary>
    /// Same base as onClickMin, but adds rightPrice, which changePrice scales by the slider.
    /// Example: CurrBid 150 and rightPrice 40 sends 190.
    /// </summary>
    private void onClickMax(EventContext context)
    {
        int price = (auctionAward.CurrBid > 0 ? auctionAward.CurrBid : auctionAward.Price) + rightPrice;
        HotSingleton<ProxyMgr>.Ins.familyProxy.ReqFamilyEliteMonsterAuctioningDropBid(auctionAward.Index, price);
    }

    private void onClickSearch(EventContext context)
    {
        window.m_ctrl_showAuctioned.selectedIndex = 1;
    }

    /// <summary>
    /// Expects the sender's data to be a PBFamilyBossAuctionItme and opens the item window with it.
    /// </summary>
    private void AuctionClick(EventContext context)
    {
        PBFamilyBossAuctionItme data = (PBFamilyBossAuctionItme)(context.sender as GObject).data;
        Singleton<WindowManager>.Instance.Open<FamilyAucitonItemWindow>(data);
    }

    private void onSliderPrice(EventContext context)
    {
        // Slider value is a float; the cast truncates it toward zero before the price is
        // recomputed.
        magValue = (int)m_view.m_sl_price.value;
        changePrice();
    }

    /// <summary>
    /// Rebuilds rightPrice from the config base and the slider step: rightButton 20 with magValue 2
    /// gives 20 + 2*20 = 60. Without a lot or config, rightPrice and the labels stay as they were.
    /// </summary>
    private void changePrice()
    {
        int origin = 0;
        if (auctionAward != null && auctionAward.AwardConfig != null)
        {
            origin = auctionAward.AwardConfig.rightButton;
            rightPrice = origin + magValue * origin;
            refleshPriceBtn();
        }
    }

    /// <summary>
    /// Draws one entry of the bidding list. The price shown is CurrBid when anyone has bid, else
    /// the starting Price. m_ctrl_myself goes to page 1 when the local player has bid (MyBid &gt;
    /// 0), and n59 shows only once a bid exists.
    /// </summary>
    private void RenderBidding(int index, GObject item)
    {
        //墨明天师宝物
        UI_CntBossAwardItem itemAward = item as UI_CntBossAwardItem;
        FamilyBossAuctionData data = biddingList[index];

        CommonConfigItemData configData = new CommonConfigItemData();
        configData.Creation(data.ConfigId, 0, data.Count, 0, 0);
        setItemData(itemAward.m_item, configData);

        // The data is stored on the cell so onClickItem can read the lot back from the click
        // sender.
        item.data = data;
        item.onClick.Add(onClickItem);
        //显示最高拍卖价
        int showPrice = data.CurrBid > 0 ? data.CurrBid : data.Price;
        itemAward.m_ctrl_myself.selectedIndex = data.MyBid > 0 ? 1 : 0;
        itemAward.m_txt_price.SetVar("price", showPrice.ToString()).FlushVars();
        itemAward.m_txt_name.text = data.ItemName;
        itemAward.GetChild("n59").visible = data.CurrBid > 0? true:false;
    }

    /// <summary>
    /// Records the clicked lot as biddingAward, so the bid button targets whatever item was last
    /// inspected, then opens its tip panel.
    /// </summary>
    private void onClickItem(EventContext context)
    {
        FamilyBossAuctionData data = (context.sender as GObject).data as FamilyBossAuctionData;
        biddingAward = data;
        HotSingleton<ItemTipsMgr>.Ins.ShowItemTipPanel(data.Id, TipsType.RestsWindowBagItem, context, data, data.Feature);
    }

    /// <summary>
    /// Draws one member head. The data is stored on the cell so RefreshAuctionPrice can find a
    /// bidder by RoleId. When Player is null the cell's face and name are left as they were.
    /// </summary>
    private void RenderPlayers(int index, GObject obj)
    {
        UI_CntAuctionHead auctionHead = obj as UI_CntAuctionHead;
        FamilyBossAuctionData data = memberList[index];
        //头像
        UI_Public.UI_CntHeadCell head = (auctionHead.m_cnt_head as UI_Public.UI_BtnCircleHead).m_head_cell;
        auctionHead.data = data;
        if (data.Player != null)
        {
            ConfigRoleModelVO modelVo = HotSingleton<ConfigRoleModelMgr>.Ins.getVO(data.Player.Ani);

            // Applies the role model's default layers first; the SetEye, SetMouth and SetNose
            // calls after it then overwrite them with this player's own face part names.
            InitData(modelVo, auctionHead);
            SetEye(data.Player.Eye, head);
            SetMouth(data.Player.Mouth, head);
            SetNose(data.Player.Nose, head);
            SetTranBg(data.Player.Transmigration, head);
            SetCamp(data.Player.ChiefId, head);
            auctionHead.m_txt_name.text = data.Player.RoleName;
        }
    }

    /// <summary>
    /// Draws a finished lot. The state controller is reset to page 0 first so a null entry never
    /// keeps a recycled cell's old state. The count comes from reward[0][1], reward[0][2] is passed
    /// as the fifth Creation argument, and Result selects the state page.
    /// </summary>
    public void RenderAuctionItems(int index, GObject gObj)
    {
        UI_MarkAwardItem item = gObj as UI_MarkAwardItem;
        FamilyBossAuctionData data = auctionList[index];
        item.m_ctrl_state.selectedIndex = 0;
        if (data != null)
        {
            CommonConfigItemData configData = new CommonConfigItemData();
            configData.Creation(data.ConfigId, 0, data.AwardConfig.reward[0][1], 0, data.AwardConfig.reward[0][2], true); //物品
            setItemData(item.m_award.m_item, configData);

            item.m_ctrl_state.selectedIndex = data.Result;
            item.m_txt_name.text = data.ItemName;
        }
    }

    private void onClickBidding(EventContext context)
    {
        //弹出竞拍界面
        if(biddingAward!=null) Singleton<WindowManager>.Instance.Open<AwardPricePopupWindow>(biddingAward);
    }

    /***********************************数据驱动**********************************/
    private void updateAuction()
    {
        RefreshAwardsAuction();
        if (isFirstTime) RefreshAuctionState(null);
        refleshPriceBtn();
    }


    /// <summary>
    /// Rebinds all three lists and the current lot from the model, then sets the state controllers
    /// from the model's State. Setup runs only on the first update, because InitData resets the
    /// slider and would otherwise wipe the player's choice on every update.
    /// </summary>
    private void RefreshAwardsAuction()
    {
        biddingList = HotSingleton<FamilyMoedl>.Ins.BiddingAwardDatas;
        m_view.m_list_awards.numItems = biddingList.Count;

        auctionList = HotSingleton<FamilyMoedl>.Ins.AuctionAwardDatas;
        window.m_list_auctioneds.numItems = auctionList.Count;

        auctionAward = HotSingleton<FamilyMoedl>.Ins.CurAuctionData;
        memberList = HotSingleton<FamilyMoedl>.Ins.AuctionMerbers;
        m_view.m_list_players.numItems = memberList.Count;

        if (isFirstTime)
        {
            InitItem();
            InitData();  //设置初始值,操作按钮的价格
        }
        if (HotSingleton<FamilyMoedl>.Ins.State == 1)    //-- 准备
        {
            m_view.m_ctrl_state.selectedIndex = 0;
            m_view.m_itemInAuction.visible = false;
            m_view.m_itemInAuctionCopy.visible = false;
            m_view.GetChild("n94").visible = true;
        }
        else if (HotSingleton<FamilyMoedl>.Ins.State == 2 || HotSingleton<FamilyMoedl>.Ins.State == 3)    //--正在拍卖，正在等待
        {
            m_view.m_ctrl_state.selectedIndex = 1;
        }
        else if (HotSingleton<FamilyMoedl>.Ins.State == 4)    //--正在竞拍
        {
        }
        else if (HotSingleton<FamilyMoedl>.Ins.State == 5)    //--拍卖结束
        {
            m_view.m_ctrl_auction.selectedIndex = 2;
            // State 5 closes the window outright, which also sends the exit request through Close.
            this.OnClickClose();
        }

        // Checked after the State branch so a finished auction always ends on page 2 with the bid
        // controls off. Otherwise only the min and max buttons are re-enabled; add, sub and the
        // slider keep their current enabled state.
        if(HotSingleton<FamilyMoedl>.Ins.IsAuctionEnd)
        {
            m_view.m_ctrl_auction.selectedIndex = 2;
            m_view.m_btn_autionMin.enabled = false;
            m_view.m_btn_autionMax.enabled = false;
            m_view.m_btn_add.enabled = false;
            m_view.m_btn_sub.enabled = false;
            m_view.m_sl_price.enabled = false;
            m_view.m_itemInAuction.visible = false;
            m_view.m_itemInAuctionCopy.visible = false;
        }
        else
        {
            m_view.m_btn_autionMin.enabled = true;
            m_view.m_btn_autionMax.enabled = true;
        }
        // Overrides m_ctrl_state after the State branch above, so page 2 wins once bidding has
        // ended.
        if(HotSingleton<FamilyMoedl>.Ins.IsBiddingEnd)
        {
            m_view.m_ctrl_state.selectedIndex = 2;
        }
    }

    /// <summary>
    /// Writes the current price (CurrBid, or Price when no bid exists), the two button increments
    /// and the top bidder's name. When there is no bidder or no lot, the text for language id 80186
    /// is used. The reward pool label is updated in every case.
    /// </summary>
    private void refleshPriceBtn()
    {
        Log.Zero1("@refleshPriceBtn===>leftPrice={0},rightPrice={1},maxMagValue={2}", leftPrice, rightPrice, maxMagValue);
        if (auctionAward != null)
        {
            int showPrice = auctionAward.CurrBid > 0 ? auctionAward.CurrBid : auctionAward.Price;
            m_view.m_txt_aution_price.SetVar("value", showPrice.ToString()).FlushVars();
            m_view.m_btn_autionMin.GetChild("title").asTextField.SetVar("value", leftPrice.ToString()).FlushVars();
            m_view.m_btn_autionMax.GetChild("title").asTextField.SetVar("value", rightPrice.ToString()).FlushVars();
            if (auctionAward.Player != null)
            {
                m_view.m_txt_name.SetVar("name", auctionAward.Player.RoleName).FlushVars();
            }
            else
            {
                m_view.m_txt_name.SetVar("name", FGUIUtils.GetStringByLangID(80186, true)).FlushVars();
            }
        }
        else
        {
            m_view.m_txt_aution_price.SetVar("value", 0.ToString()).FlushVars();
            m_view.m_txt_name.SetVar("name", FGUIUtils.GetStringByLangID(80186, true)).FlushVars();
        }
        m_view.m_txt_pool.SetVar("value", HotSingleton<FamilyMoedl>.Ins.RewardPool.ToString()).FlushVars();
    }

    /// <summary>
    /// Picks the model id in priority order skin, ride model, base: a non-zero skinId wins.
    /// Otherwise a positive rideModelId is looked up, and a lookup result of 0 falls back to aniId.
    /// Example: skin 0, ride 7, lookup 0 returns aniId.
    /// </summary>
    public int GetAniIdByRideModelId(int aniId, int rideModelId, int skinId)
    {
        int modelId = aniId;
        if (skinId != 0)
        {
            modelId = skinId;
        }
        else
        {
            modelId = aniId;
            if (rideModelId > 0)
            {
                int rideModel = HotSingleton<ConfigMountMgr>.Ins.GetRidePetModel(aniId, rideModelId);
                if (rideModel == 0)
                {
                    modelId = aniId;
                }
                else
                {
                    modelId = rideModel;
                }
            }
        }

        return modelId;
    }

    /// <summary>
    /// Hides both head animation layers on the cell's circle head.
    /// </summary>
    private void initAni(UI_Family.UI_CntAuctionHead auctionHead)
    {
        UI_BtnCircleHead head = auctionHead.m_cnt_head as UI_BtnCircleHead;
        head.m_ani_head.visible = false;
        head.m_ani_lv_up_head.visible = false;
    }

    /// <summary>
    /// Fills a head's layers from the role model config, using index 0 for the eye, nose and mouth
    /// defaults. A null config blanks all six loader urls.
    /// </summary>
    public void InitData(ConfigRoleModelVO modelVo, UI_Family.UI_CntAuctionHead auctionHead)
    {
        UI_CntHeadCell mHead = (auctionHead.m_cnt_head as UI_BtnCircleHead).m_head_cell;
        if (modelVo != null)
        {
            SetBdg(modelVo.background, mHead);
            SetBody(modelVo.body, mHead);
            SetHair(modelVo.hair, mHead);
            SetEye(0, mHead, modelVo);
            SetNose(0, mHead, modelVo);
            SetMouth(0, mHead, modelVo);
            SetCamp(0, mHead);
        }
        else
        {
            mHead.m_bdg.url = "";
            mHead.m_body.url = "";
            mHead.m_eye.url = "";
            mHead.m_hair.url = "";
            mHead.m_mouth.url = "";
            mHead.m_nose.url = "";
        }
    }

    /// <summary>
    /// Sets the eye layer to the config entry at index and returns its name. When the model has no
    /// usable eye or the index is out of range, the eye url is cleared and "" is returned.
    /// </summary>
    public string SetEye(int index, UI_CntHeadCell mHead, ConfigRoleModelVO modelVo)
    {
        if (modelVo == null) return "";
        string res = "";
        if (HasEye(modelVo) && index < modelVo.eye.Count)
        {
            res = modelVo.eye[index];
            SetEye(res, mHead);
        }
        else
        {
            res = "";
            mHead.m_eye.url = res;
        }

        return res;
    }

    /// <summary>
    /// Unlike SetEye, an out-of-range index here leaves the nose url unchanged and returns "".
    /// </summary>
    public string SetNose(int index, UI_CntHeadCell mHead, ConfigRoleModelVO modelVo)
    {
        if (modelVo == null) return "";
        string res = "";
        if (index < modelVo.nose.Count)
        {
            res = modelVo.nose[index];
            SetNose(res, mHead);
        }
        return res;
    }


    /// <summary>
    /// Same rule as SetNose: an out-of-range index keeps the current mouth url.
    /// </summary>
    public string SetMouth(int index, UI_CntHeadCell mHead, ConfigRoleModelVO modelVo)
    {
        if (modelVo == null) return "";
        string res = "";
        if (index < modelVo.mouth.Count)
        {
            res = modelVo.mouth[index];
            SetMouth(res, mHead);
        }
        return res;
    }

    /// <summary>
    /// False for a null config, an empty eye list, or a first entry equal to "head_999999".
    /// </summary>
    public bool HasEye(ConfigRoleModelVO modelVo)
    {
        if (modelVo != null && modelVo.eye.Count > 0 && modelVo.eye[0] != "head_999999") return true;
        return false;
    }

    /// <summary>
    /// 设置背景
    /// </summary>
    public void SetBdg(string res, UI_CntHeadCell mHead)
    {
        // Each layer setter resolves its resource name inside the UI_Public package.
        mHead.m_bdg.url = FGUIUtils.GetLoaderUrl("UI_Public", res);
    }
    /// <summary>
    /// 设置身体
    /// </summary>
    public void SetBody(string res, UI_CntHeadCell mHead)
    {
        mHead.m_body.url = FGUIUtils.GetLoaderUrl("UI_Public", res);
    }
    /// <summary>
    /// 设置眼睛
    /// </summary>
    public void SetEye(string res, UI_CntHeadCell mHead)
    {
        mHead.m_eye.url = FGUIUtils.GetLoaderUrl("UI_Public", res);
    }
    /// <summary>
    /// 设置头发
    /// </summary>
    public void SetHair(string res, UI_CntHeadCell mHead)
    {
        mHead.m_hair.url = FGUIUtils.GetLoaderUrl("UI_Public", res);
    }
    /// <summary>
    /// 设置嘴巴
    /// </summary>
    public void SetMouth(string res, UI_CntHeadCell mHead)
    {
        mHead.m_mouth.url = FGUIUtils.GetLoaderUrl("UI_Public", res);
    }
    /// <summary>
    /// 设置鼻子
    /// </summary>
    public void SetNose(string res, UI_CntHeadCell mHead)
    {
        mHead.m_nose.url = FGUIUtils.GetLoaderUrl("UI_Public", res);
    }
    /// <summary>
    /// 设置转生背景
    /// </summary>
    public void SetTranBg(int tran, UI_CntHeadCell mHead)
    {
    }

    private void SetCamp(int chiefId, UI_Public.UI_CntHeadCell mHead)
    {
    }
    /***************************************************************************/

    /******************************倒计时刷新-1第二刷新频率*********************************/
    private void TimeOutCallBack(FixedTimer obj)
    {
        m_view.m_txt_tips.SetVar("time", Utils.TimeHourMinuteSec(HotSingleton<FamilyMoedl>.Ins.BiddingTime)).FlushVars();
        if (auctionAward != null)
        {
            endCountdown = auctionAward.EndTime;
            m_view.m_txt_auctionTime.visible = true;
            m_view.m_txt_auctionTime.SetVar("time", endCountdown.ToString()).FlushVars();
        }

    }

    /// <summary>
    /// Filters the text through the colour manager and plays the bubble-in transition. A previous
    /// hide timer is stopped first so it cannot close this new bubble early. The new hide timer
    /// starts only when the transition completes, so the text stays up for showTime seconds after
    /// it has fully appeared.
    /// </summary>
    private void showSpeek(string content, float showTime)
    {
        m_view.m_cnt_speek.m_txt_speek.text = HotSingleton<ConfigColorMgr>.Ins.StrFilter(content);
        m_view.m_cnt_speek.visible = true;
        m_view.m_t_speek.Play();
        if(m_speek_timer!=null)
        {
            m_speek_timer.Stop();
            m_speek_timer = null;
        }
        m_view.m_t_speek.Play(() => {
            m_speek_timer = HotSingleton<ZeroTimerManager>.Ins.StartOnceFixTimer(showTime, (timer) => {
                hideSpeek();
            });
        });
    }

    private void hideSpeek()
    {
        // Reverses the bubble transition and hides the container only once the reverse has
        // finished.
        m_view.m_t_speek.PlayReverse(() => {
            m_view.m_cnt_speek.visible = false;
        });
    }

    private void clearTimer()
    {
        if (m_timer != null)
        {
            m_timer.Stop();
            m_timer = null;
        }
    }

    /// <summary>
    /// Sends the exit request, stops every animation and pending one-shot timer, closes the base
    /// view, then drops the repeating timer so TimeOutCallBack stops updating the labels.
    /// </summary>
    public override void Close()
    {
        HotSingleton<ProxyMgr>.Ins.familyProxy.ReqFamilyEliteMonsterAuctionExit();

        StopAni();
        base.Close();
        clearTimer();
    }


    public void closeButtonClick()
    {
        Singleton<WindowManager>.Instance.Close<FamilyBossAuctionWindow>();
    }

    /************************** 有人出价 *************************/
    private void RefreshAuctionPrice(AckFamilyEliteMonsterAuctioningDropBid pbData) 
    {
        //出价最大的显示在最上面
        //找到该出价玩家在列表中的位置,显示在第一位置,刷新列表 
        UI_CntAuctionHead findHead = null;
        // Searches only the list's current children and matches the bidder's RoleId against each
        // head's stored data. A bidder with no matching head gets no display.
        for (int i = 0; i < m_view.m_list_players.numChildren; i++)
        {
            UI_CntAuctionHead head= m_view.m_list_players.GetChildAt(i) as UI_CntAuctionHead;
            FamilyBossAuctionData data = head.data as FamilyBossAuctionData;
            //判断出价人，显示价格
            if (data!=null && data.Player != null && data.Player.RoleId== pbData.CurrAuctioningDrop.CurBidPlayer.RoleId)
            {
                findHead = head;
                break;
            }
        }
        if (findHead != null)
        {
            // Moves the bidder's head to the top, shows the bid, plays m_t0, then after a tracked
            // two-second timer plays m_t0 in reverse and hides the price group.
            MoveDisplayObjectToFirst(findHead);
                //显示出价
                findHead.m_txt_price.text = pbData.CurrAuctioningDrop.CurrBid.ToString();
                findHead.m_group_price.visible = true;

            findHead.m_t0.Play(() =>
            {
                m_once_timers.Add(HotSingleton<ZeroTimerManager>.Ins.StartOnceFixTimer(2, (timer1) =>
                {
                    m_once_timers.Remove(timer1);
                    findHead.m_t0.PlayReverse(() =>
                    {
                        findHead.m_group_price.visible = false;
                    });

                }));

            });
        }
    }
    /// <summary>
    /// Does nothing when the item is already first; otherwise removes it and reinserts it at index
    /// 0, moving the others down one place.
    /// </summary>
    public void MoveDisplayObjectToFirst(GObject item)
    {
        if (m_view.m_list_players.GetChildIndex(item) == 0)
        {
            return;
        }

        m_view.m_list_players.RemoveChild(item);
        m_view.m_list_players.AddChildAt(item, 0);
    }
    /************************* 刷新当前拍卖物品状态 ******************************/
    /// <summary>
    /// pbData==null刷新首次进入
    /// </summary>
    /// <param name="pbData"></param>
    private void RefreshAuctionState(AckFamilyEliteMonsterAuctioningDropStateChange pbData)
    {
        // Without a push (the first entry) the state comes from auctionAward.Status, or 0 when
        // there is no lot. Nothing happens once the whole auction has ended. isFirstTime is
        // cleared by 普通0, pending1 and the first-time paths of bidding2 and pending2; any other
        // state leaves it set, so the next updateAuction refreshes the state again.
        int auctionState = 0;
        if (pbData == null)
        {
            //第一次进入
            if (auctionAward != null)
            {
                auctionState = auctionAward.Status;
            }
        }
        else
        {
            auctionState = pbData.CurrState;
            Log.Zero1("刷新拍卖状态:curState={0},preState={1},resultl={2}",pbData.CurrState, pbData.PriorState, pbData.Result);
        }
        if(isFirstTime) Log.ZeroError("@@@@刷新拍卖状态:curState={0},auctionAward==null is {1}", auctionState,auctionAward == null);
        //以防播放动画时候状态跑了，影响数据，如果全部拍卖结束则不处理状态
        if (HotSingleton<FamilyMoedl>.Ins.IsAuctionEnd)
        {
            return;
        }
        switch (auctionState)
        {
            case (int)ProtoVO.EliteMonsterAuctioningDropStateChange.ESTATE.普通0:
                m_view.m_itemInAuction.visible = false;
                m_view.m_itemInAuctionCopy.visible = false;
                m_view.GetChild("n94").visible = true;
                m_view.m_ctrl_auction.selectedIndex = 0;
                isFirstTime = false;
                break;
            case (int)ProtoVO.EliteMonsterAuctioningDropStateChange.ESTATE.pending1:
                isFirstTime = false;
                 m_view.m_ctrl_auction.selectedIndex = 1;
                // pending1 starts a new lot: the slider and increments reset to the new config,
                // the labels refresh and the entry animation plays.
                InitData();
                refleshPriceBtn();
                playInit();

                break;
            case (int)ProtoVO.EliteMonsterAuctioningDropStateChange.ESTATE.bidding2:
                m_view.m_ctrl_auction.selectedIndex = 1;
                if (isFirstTime)
                {
                    //第一次进入则刷新内容
                    refleshPriceBtn();
                    playInit();
                    isFirstTime = false;
                }
                break;
            case (int)ProtoVO.EliteMonsterAuctioningDropStateChange.ESTATE.pending2:
                if (isFirstTime)
                {
                    //第一次进入则刷新内容
                    refleshPriceBtn();
                    playInit();
                    isFirstTime = false;
                }
                // Result 1 plays the winner sequence; any other result, or a first-time refresh
                // with no push, slides the next item in.
                if (pbData != null && pbData.Result == 1)
                {
                    playEnd();
                }else
                {
                    playNext();
                }
                break;
            case (int)ProtoVO.EliteMonsterAuctioningDropStateChange.ESTATE.bidding1:
                break;
            case (int)ProtoVO.EliteMonsterAuctioningDropStateChange.ESTATE.pending3:
                break;
            case (int)ProtoVO.EliteMonsterAuctioningDropStateChange.ESTATE.pending4:
                break;
            case (int)ProtoVO.EliteMonsterAuctioningDropStateChange.ESTATE.pending5:
                break;
            case (int)ProtoVO.EliteMonsterAuctioningDropStateChange.ESTATE.bidding3:
                break;
            default:
                break;
        }

    }
    /************************ 拍卖师说话 ***************************/
    private void RefreshAuctionNpcTalk(AckFamilyEliteMonsterAuctionNpcTalk pbData)
    {
        // Time arrives in milliseconds and integer division truncates it, so 2500 becomes 2
        // seconds of display.
        showSpeek(pbData.Content, pbData.Time/1000);
    }

    /// <summary>
    /// 给定一组带权值的数据，随机一个id
    /// 请确保 数据有效性
    /// </summary>
    /// <returns></returns>
    public static int GetRandomId(int[,] data)
    {
        if (data == null || data.GetLength(0) == 0)
        {
            Log.ZeroError("数据有误");
        }
        int totalWeight = 0;
        // 1. 计算总概率  
        for (int i = 0; i < data.GetLength(0); i++)
        {
            if (data[i, 1] < 0)
            {
                Log.ZeroError("Weight cannot be negative");
            }
            totalWeight += data[i, 1];
        }
        if (totalWeight == 0)
        {
            Log.ZeroError("Total weight cannot be zero");
        }

        // 2. 子项随机权重  
        int rnd = Utils.Rnd(0, totalWeight);
        int weight = 0;
        // 3. 依取值区间  
        for (int i = 0; i < data.GetLength(0); i++)
        {
            weight += data[i, 1];
            if (rnd < weight)
            {
                return data[i,0];
            }
        }
        return data[data.GetLength(0)-1,0];
    }

    //显示道具动画
    private void InitItem()
    {
        //拍卖道具
        if (auctionAward != null)
        {
            CommonConfigItemData configData = new CommonConfigItemData();
            configData.Creation(auctionAward.ConfigId, 0, auctionAward.Count, 0, auctionAward.Bind);
            setItemData(m_view.m_itemInAuction, configData);
            setItemData(m_view.m_itemInAuctionCopy, configData);

            m_view.m_itemInAuction.data = auctionAward;
            m_view.m_itemInAuctionCopy.data = auctionAward;

            m_view.m_itemInAuction.onClick.Add(onClickItem);
            m_view.m_itemInAuctionCopy.onClick.Add(onClickItem);
        }
    }

    /// <summary>
    /// True from Show until RefreshAuctionState handles an initial state; gates InitItem/InitData
    /// in RefreshAwardsAuction and the first-entry branches above.
    /// </summary>
    private bool isFirstTime;

    /// <summary>
    /// Entry animation for a lot: the main icon is shown and the copy hidden, the light and base
    /// transitions play, and once m_t_item finishes the item movie clip plays from frame 0 to the
    /// end twice. onPlayEndItem then swaps the clip for the static icon.
    /// </summary>
    private void playInit()
    {
        if (auctionAward != null)
        {
            InitItem();
            m_view.m_itemInAuction.visible = true;
            m_view.m_itemInAuctionCopy.visible = false;
        }
        m_view.m_mc_guan.visible = true;
        m_view.GetChild("n100").visible = true;
        m_view.GetChild("n94").visible = true;
        m_view.m_mc_guan.m_t0.Play(() => {
        });
        m_view.m_t_item.Play(()=> {
            m_view.m_mc_item.visible = true;
            m_view.m_mc_item.SetPlaySettings(0, -1, 2, -1);
            m_view.m_mc_item.playing = true;
            m_view.m_t_guang.Play();
        });
        m_view.m_t_di.Play();
    }

    /// <summary>
    /// Winner model, created on the first playEnd and reused after that with SetAnimation.
    /// </summary>
    private UIModel mRoleModel;
    /// <summary>
    /// Hides the main icon and slides the copy in, for a lot that moves on without a winner
    /// animation.
    /// </summary>
    private void playNext()
    {
        m_view.m_itemInAuction.visible = false;
        m_view.m_itemInAuctionCopy.visible = true;
        m_view.GetChild("n94").visible = false;
        m_view.m_t_itemNext.Play();
    }
    /// <summary>
    /// Winner sequence: the model for the winning Player is built or reused, faces direction 4,
    /// then the model transition plays. When it ends the copy icon plays out with the ribbon clip
    /// while the model turns. Two seconds in, the light plays again, followed by a second light
    /// effect one second later; both timers are tracked in m_once_timers.
    /// </summary>
    private void playEnd()
    {
        int modelId = GetAniIdByRideModelId(auctionAward.Player.Ani, auctionAward.Player.RidePetId, auctionAward.Player.SkinId);
        if (mRoleModel == null)
        {
            mRoleModel = AddAnimator((uint)modelId, m_view.m_cnt_model);
        }
        else
        {
            mRoleModel.SetAnimation((uint)modelId, true);
        }
        m_view.m_cnt_model.visible = true;
        mRoleModel.ChangeActionDirection(4, 4);
        m_view.m_t_model.Play(() =>
        {
            m_view.m_itemInAuction.visible = false;
            m_view.m_itemInAuctionCopy.visible = true;
            m_view.GetChild("n94").visible = false;
            m_view.m_t_itemCopy.Play(()=> {
                m_view.m_mc_caidai.visible = true;
                m_view.m_mc_caidai.SetPlaySettings(0, -1, 2, -1);
                m_view.m_mc_caidai.playing = true;
            });

            m_view.m_t_model1.Play(() =>
            {
                mRoleModel.ChangeActionDirection(3, 0);
            });
        });
        //两秒之后拍卖说话人出现
        m_once_timers.Add(HotSingleton<ZeroTimerManager>.Ins.StartOnceFixTimer(2, (timer) =>
        {
            m_once_timers.Remove(timer);
            m_view.m_mc_guan.m_t0.Play(() => {
                m_once_timers.Add(HotSingleton<ZeroTimerManager>.Ins.StartOnceFixTimer(1, (timer1) => {
                    m_once_timers.Remove(timer1);
                    m_view.m_t_guang.Play(()=> { });
                }));
            });

        }));
    }

    /// <summary>
    /// Runs after the ribbon clip started in playEnd finishes, so mRoleModel already exists. It
    /// turns the model and plays its exit transition, hiding the model container at the end.
    /// </summary>
    private void onPlayEndCaidai()
    {
        m_view.m_mc_caidai.visible = false;
        mRoleModel.ChangeActionDirection(4, 0);
        m_view.m_t_model2.Play(() =>
        {
            m_view.m_cnt_model.visible = false;
        });
    }

    /// <summary>
    /// Swaps the finished item clip for the static lot icon.
    /// </summary>
    private void onPlayEndItem()
    {
        m_view.m_mc_item.visible = false;
        m_view.m_itemInAuction.visible = true;
    }


    /// <summary>
    /// Stops the speech timer and every pending one-shot timer before stopping the transitions, so
    /// no delayed callback restarts an animation afterwards. GTween.Kill then ends any tweens
    /// targeting the view.
    /// </summary>
    private void StopAni()
    {
        if (m_speek_timer != null)
        {
            m_speek_timer.Stop();
            m_speek_timer = null;
        }
        for (int i = 0; i < m_once_timers.Count; i++)
        {
            if (m_once_timers[i] != null) m_once_timers[i].Stop();
        }
        m_once_timers.Clear();
        m_view.m_t_model.Stop();
        m_view.m_t_model1.Stop();
        m_view.m_t_model2.Stop();
        m_view.m_t_guang.Stop();
        m_view.m_t_speek.Stop();
        m_view.m_t_item.Stop();
        m_view.m_t_di.Stop();
        m_view.m_t_itemCopy.Stop();
        m_view.m_t_itemNext.Stop();
        m_view.m_mc_guan.m_t0.Stop();
        GTween.Kill(m_view);
    }
}
