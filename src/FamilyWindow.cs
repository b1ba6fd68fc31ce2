/*
 * Drives the family window. Init fetches the FairyGUI view, wires every button and list renderer,
 * and creates four sub-views that share this window. AddListener subscribes to dispatcher events
 * whose handlers refresh cached state such as the apply list, event history, check-in status and
 * auction status. Show refreshes the family data, opens the tab given by
 * FamilyMoedl.Ins.openViewIndex and asks the server for the family pet list. Most clicks send
 * requests through ProxyMgr.Ins.familyProxy, and the replies come back through the subscribed
 * events. Close and RemoveListener pass on to the same sub-views that Init created, so Init must
 * run before either.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using UnityEngine;
using UniRx;
using BrinoVex;
using ILGame;
using Spine.Unity;
using Spine;
using ProtoVO;
using FairyGUI;


public partial class FamilyWindow : UIBaseViewMode
{
    private UI_Family.UI_FamilyWindow window;
    /// <summary>
    /// Each sub-view receives both the generated window and this instance in Init, so it can reach
    /// public members such as setResourceShow or closeButtonClick.
    /// </summary>
    private FamilyInforMationView familyInforMationView;



    /// <summary>
    /// 数据
    /// </summary>
    #region
    private List<ConfigClanWelfareVO> configClanWelfareList; //家族福利数据
    /// <summary>
    /// Filled once in Init from the config managers; the renderers and their click handlers index
    /// into these lists by row.
    /// </summary>
    private List<ConfigClanActivitiesVO> configClanActivitiesVOList;  //家族活动
    private List<ConfigFamilyHurtVO> configFamilyHurtVOList; //家族狩猎

    //狩猎相关
    private int nowSelectHuntingTime;
    /// <summary>
    /// Selected hunting entry; nowSelectHuntingTime is kept between 1 and this entry's hour, and
    /// both are reset when a hunting row is clicked.
    /// </summary>
    private ConfigFamilyHurtVO nowSelectConfigFamilyHurtVO;

    //家族数据缓存
    private FamilyData familyData;

    // 加入请求列表
    private List<PBFamilyApplyInfo> applyInfo;

    //当前点击的加入请求信息
    private PBFamilyApplyInfo nowSelectApplyInfo;


    // 事件记录
    private List<FamilyEventData> eventData;

    /// <summary>
    /// 家族当前状态
    /// </summary>
    private AckFamilyAuctionStatus familyAuctionStatus;

    /// <summary>
    /// 家族当前boss状态
    /// </summary>
    private AckFamilyBossStatus familyBossStatus;

    private FamilyBossNewView familyBossNewView;
    private FamilyGuardView familyGuardView;
    private FamilyPetsRaiseView familyPetsRaiseView;

    /// <summary>
    /// Shared resource bar; the data property of its list holds the List&lt;int&gt; of item ids
    /// that resourceRender reads back.
    /// </summary>
    private UI_Public.UI_ComResourceList resourceList;

    public override string name
    {
        get
        {
            return "FamilyWindow";
        }
    }

    public override string Package
    {
        get
        {
            return "UI_Family";
        }
    }

    public override List<string> DependPackageList
    {
        get
        {
            List<string> res = new List<string>();
            res.Add("UI_Public");
            return res;
        }
    }

    /// <summary>
    /// Last guardian attribute entry passed to setResourceShow; only its consume ids are used, to
    /// fill the resource bar.
    /// </summary>
    private ConfigFamilyGuardianAttributeVO attributeVO;

    public override EUILiveModel UILiveModel
    {
        get { return EUILiveModel.Normal; }
    }
    #endregion

    /// <summary>
    /// Binds the view once. Welfare and activity rows come from config lists read here, and their
    /// counts are set only in this method.
    /// </summary>
    public override void Init()
    {
        window = getUiWindow<UI_Family.UI_FamilyWindow>();
        // The close button goes through closeButtonClick, which may ask for confirmation before
        // closing.
        window.m_bg.GetChild("closeButton").onClick.Add(closeButtonClick);

        familyInforMationView = new FamilyInforMationView();
        familyInforMationView.Init(window, this);

        familyBossNewView = new FamilyBossNewView();
        familyBossNewView.Init(window, this);

        //家族考核先不做
        window.m_Button.GetChildAt(2).visible = false;
        ((GTextField)(window.m_Button.GetChildAt(1) as UI_Public.UI_tagButton_01).GetChild("title")).textFormat.letterSpacing = 0;
        // A tab click rebuilds the current tab through familyConChanged, which reads the m_Family
        // controller index.
        window.m_Button.onClickItem.Add(familyConChanged);


        //申请列表
        applyInfo = new List<PBFamilyApplyInfo>();
        window.m_ApplicationListView.m_closeButton.onClick.Add(closeApplicationViewClick);
        window.m_ApplicationListView.m_applyForList.itemRenderer = ApplyForListRenderer;
        window.m_ApplicationListView.m_acceptButton.onClick.Add(acceptButtonClick);
        window.m_ApplicationListView.m_clearButton.onClick.Add(clearButtonClick);
        window.m_ApplicationListView.m_toggle1.onClick.Add(toggle1Clcik);

        //家族事迹
        eventData = new List<FamilyEventData>();
        window.m_FamilyStory.m_closeButton.onClick.Add(closeFamilyStoryViewClick);
        window.m_FamilyStory.m_familyEventList.itemRenderer = familyEventListRenderer;
        // The event list is virtual, so familyEventListRenderer runs only for rows in view and
        // cells are reused while scrolling.
        window.m_FamilyStory.m_familyEventList.SetVirtual();

        configClanActivitiesVOList = ConfigClanActivitiesMgr.Ins.getConfigClanActivitiesVOList();
        window.m_activityList.itemRenderer = ActivityListRenderer;
        window.m_activityList.numItems = configClanActivitiesVOList.Count;
        configClanWelfareList = ConfigClanWelfareMgr.Ins.getClanWelfareList();
        window.m_welfareList.itemRenderer = WelfareListRenderer;
        window.m_welfareList.numItems = configClanWelfareList.Count;

        familyGuardView = new FamilyGuardView();
        familyGuardView.Init(window, this);

        //家族打工
        familyPetsRaiseView = new FamilyPetsRaiseView();
        familyPetsRaiseView.Init(window, this);

        // Must run after the tab buttons exist, because it reads their red point children.
        initRedDots();

        resourceList = window.m_cnt_resource as UI_Public.UI_ComResourceList;
        // Rows are drawn from the id list that setResourceShow stores in the list's data.
        resourceList.m_resourceList.itemRenderer = resourceRender;
    }

    /// <summary>
    /// Binds red dot ids to the study button and to tabs 1, 3 and 4; tab 2 is hidden in Init and
    /// gets none.
    /// </summary>
    private void initRedDots()
    {
        RegisterRedDot(201, (window.m_FamilyInforMation.m_studyButton as UI_Public.UI_generalButton).m_redPoint);
        RegisterRedDot(202, (window.m_Button.GetChildAt(1) as UI_Public.UI_tagButton_01).m_redPoint);
        RegisterRedDot(204, (window.m_Button.GetChildAt(3) as UI_Public.UI_tagButton_01).m_redPoint);
        RegisterRedDot(207, (window.m_Button.GetChildAt(4) as UI_Public.UI_tagButton_01).m_redPoint);
    }

    //接口类操作
    #region

    private void closeApplicationViewClick()
    {
        window.m_isShowApplyView.selectedIndex = 0;
    }

    /// <summary>
    /// Rows beyond applyInfo still get the click handler but no data, so applyForListRenderClick
    /// ignores them. The level text is language 30037 formatted with transmigration, then level.
    /// </summary>
    private void ApplyForListRenderer(int index, GObject obj)
    {
        UI_Family.UI_applyForListItem cell = obj as UI_Family.UI_applyForListItem;
        if (index < applyInfo.Count)
        {
            PBFamilyApplyInfo data = applyInfo[index];
            cell.m_name.text = data.PlayerName;
            cell.m_level.text = FGUIUtils.FormatStringByLangID(30037, data.Transmigration, data.Level);
            cell.m_excuseText.text = data.Reason;
            cell.data = data;
        }
        cell.onClick.Add(applyForListRenderClick);
    }

    /// <summary>
    /// Only records the selection; acceptButtonClick is what sends it.
    /// </summary>
    private void applyForListRenderClick(EventContext obj)
    {
        PBFamilyApplyInfo data = obj.sender.data as PBFamilyApplyInfo;
        if(data != null)
        {
            nowSelectApplyInfo = data;
        }
    }

    /// <summary>
    /// 同意申请
    /// </summary>
    private void acceptButtonClick()
    {
        // With nothing selected the accept click does nothing; otherwise the selected player's id
        // is sent.
        if (nowSelectApplyInfo != null)
        {
            ProxyMgr.Ins.familyProxy.ReqFamilyAcceptJoin(nowSelectApplyInfo.PlayerId);
        }
    }

    /// <summary>
    /// 清空申请列表
    /// </summary>
    private void clearButtonClick()
    {
        ProxyMgr.Ins.familyProxy.ReqClearApplyJoinList();
    }
    private void toggle1Clcik()
    {
        // Sends 1 when the auto-join toggle is checked, otherwise 0.
        ProxyMgr.Ins.familyProxy.ReqAutoJoin(window.m_ApplicationListView.m_toggle1.selected ? 1 : 0);
    }
    
    private void closeFamilyStoryViewClick()
    {
        window.m_isShowFamilyStory.selectedIndex = 0;
    }

    /// <summary>
    /// 更新家族事迹
    /// </summary>
    public void updateFamilyEventListData()
    {
        // Called on Family_FamilyEventList_Update: it reloads from the model, resizes the virtual
        // list, then shows the story panel, so the panel opens when the data arrives.
        eventData = FamilyMoedl.Ins.getFamilyEventList();
        window.m_FamilyStory.m_familyEventList.numItems = eventData.Count;
        window.m_isShowFamilyStory.selectedIndex = 1;
    }
    
    private void familyEventListRenderer(int index, GObject obj)
    {
        UI_Family.UI_familyEventItem cell = obj as UI_Family.UI_familyEventItem;
        if (index < eventData.Count)
        {
            FamilyEventData data = eventData[index];
            // ConfigId serves as the language id and ParamsList as its format arguments.
            cell.m_tagText.text = FGUIUtils.FormatStringByLangID(data.ConfigId, data.ParamsList);
        }
    }

    private void WelfareListRenderer(int index, GObject obj)
    {
        UI_Family.UI_playingMethodItem cell = obj as UI_Family.UI_playingMethodItem;
        if (index < configClanWelfareList.Count)
        {
            ConfigClanWelfareVO data = configClanWelfareList[index];
            cell.m_itemTitle.text = FGUIUtils.FormatStringByLangID(data.name);
            cell.m_messageTitle.text = FGUIUtils.FormatStringByLangID(data.description);
            // The row index doubles as the controller page, so the row order in the welfare config
            // decides each row's layout.
            cell.m_WelfareAndActivity.selectedIndex = index;
            cell.m_studyButton.title = FGUIUtils.FormatStringByLangID(data.btnNomalTitle);

            // Check-in row: status -1 leaves the configured title, 1 disables the button with text
            // 560023, and any other value enables it with 560019.
            if (data.id == 11600)
            {
                int status = FamilyMoedl.Ins.status;
                if (status != -1)
                {
                    cell.m_studyButton.enabled = status == 1 ? false : true;
                    cell.m_studyButton.title = status == 1 ? FGUIUtils.FormatStringByLangID(560023) : FGUIUtils.FormatStringByLangID(560019);
                }
            }
            else
            {
                // Every row other than check-in is always clickable.
                cell.m_studyButton.enabled = true;
            }
            cell.m_studyButton.data = data;
            cell.m_studyButton.onClick.Add(WelfareListRenderClick);
        }
    }

    private void WelfareListRenderClick(EventContext obj)
    {
        ConfigClanWelfareVO data = obj.sender.data as ConfigClanWelfareVO;
        // 11603 asks for the shop item list and 11600 asks to check in; the check-in reply is
        // handled by UpdateFamilyCheckInData through Family_FamilyCheckIn_Update.
        if (data != null)
        {
            //商店
            if (data.id == 11603)
            {
                ProxyMgr.Ins.familyProxy.ReqFamilyShopItemList();
            }
            //签到
            if(data.id == 11600)
            {
                ProxyMgr.Ins.familyProxy.ReqFamilyCheckIn();
            }
        }
    }

    /// <summary>
    /// 刷新家族签到状态
    /// </summary>
    private void UpdateFamilyCheckInData(object obj)
    {
        if (obj != null && obj is AckFamilyCheckIn)
        {
            AckFamilyCheckIn data = obj as AckFamilyCheckIn;
            if (window.m_welfareList.numItems > 0)
            {
                // Assumes the check-in entry is the first welfare row, and applies the same status
                // rules as WelfareListRenderer.
                UI_Family.UI_playingMethodItem cell = window.m_welfareList.GetChildAt(0) as UI_Family.UI_playingMethodItem;
                int status = data.Status;
                if (status != -1)
                {
                    cell.m_studyButton.enabled = status == 1 ? false : true;
                    cell.m_studyButton.title = status == 1 ? FGUIUtils.FormatStringByLangID(560023) : FGUIUtils.FormatStringByLangID(560019);
                }
            }
        }
    }

    private void ActivityListRenderer(int index, GObject obj)
    {
        UI_Family.UI_playingMethodItem cell = obj as UI_Family.UI_playingMethodItem;
        if (index < configClanActivitiesVOList.Count)
        {
            ConfigClanActivitiesVO data = configClanActivitiesVOList[index];

            cell.m_isType.selectedIndex = 1;
            cell.m_itemTitle.text = FGUIUtils.FormatStringByLangID(data.name);
            cell.m_messageTitle.text = FGUIUtils.FormatStringByLangID(data.description);
            // Example: controller 2 selects page 2, while -1 selects page 4.
            cell.m_WelfareAndActivity.selectedIndex = data.controller == -1 ? 4 : data.controller; //活动每个相对独立，这样写兼容策划改表
            cell.m_studyButton.title = FGUIUtils.FormatStringByLangID(data.btntitle);
            cell.m_studyButton.data = data;

            cell.m_studyButton.onClick.Add(ActivityListRenderClick);
        }
    }

    //处理活动按钮的点击事件
    private void ActivityListRenderClick(EventContext obj)
    {
        ConfigClanActivitiesVO data = obj.sender.data as ConfigClanActivitiesVO;
        if(data != null)
        {
            if (data.id == 11601)
            {
                // The hunting list is filled before the simulated click on row 0, which loads that
                // entry's details and resets the hour count to 1.
                window.m_FamilyHuntingOptionsView.m_huntingList.numItems = configFamilyHurtVOList.Count;
                //默认选择第一个
                if (configFamilyHurtVOList.Count > 0)
                {
                    window.m_FamilyHuntingOptionsView.m_huntingList.GetChildAt(0).onClick.Call();
                }
                window.m_isShowHuntingOptionsView.selectedIndex = 1;
                if (familyData != null)
                {
                    // The open button page is 1 only if the player's family position has the
                    // OpenBenediction power; it is left unchanged while familyData has not been
                    // cached.
                    window.m_FamilyHuntingOptionsView.m_isShowOpenButton.selectedIndex = ConfigClanJobMgr.Ins.getFamilyOwnPower(FamilyMoedl.Ins.getFamilyPosition(PlayerModel.Ins.PlayerData.RoleId), FamilyPostAuthority.OpenBenediction) ? 1 : 0;
                }
            }

            if (data.id == 11603)
            {
                // Moves toward the NPC, then closes this window through closeButtonClick, which
                // can still stop for the pet confirmation.
                FGUIUtils.AutoMoveNPCPos(116100);
                closeButtonClick();
            }
            if (data.id == 11604)
            {
                Singleton<WindowManager>.Instance.Open<FamilyBossWindow>();
            }
          
            // The auction window opens only after a status reply has arrived and that status is
            // not 2 (ended); otherwise language 55003 is shown as a tip and nothing opens.
            if(data.id == 11607)
            {
                //家族竞拍
                //状态(1.开始 2.结束 3.报名预发 4.报名结束 5.发币结束 6.竞拍结束 7.流拍 8.清零)
                if (familyAuctionStatus == null || familyAuctionStatus.Status == 2)
                {
                    TipsMgr.Ins.ShowTips(FGUIUtils.GetStringByLangID(55003, true), ILGame.TipsViewType.WordTips);
                    return;
                }
                Singleton<WindowManager>.Instance.Open<FamilyAuctionWindow>();
            }
        }
    }
    #endregion

    //家族狩猎选项界面
    #region
    private void closeFamilyHuntingOptionsViewClick()
    {
        window.m_isShowHuntingOptionsView.selectedIndex = 0;
    }

    private void huntingListRenderer(int index, GObject obj)
    {
        UI_Family.UI_HuntingItemButton cell = obj as UI_Family.UI_HuntingItemButton;
        if (index < configFamilyHurtVOList.Count)
        {
            ConfigFamilyHurtVO data = configFamilyHurtVOList[index];
            cell.m_huntingName.text = FGUIUtils.FormatStringByLangID(data.name);
            cell.m_huntingTitle.text = FGUIUtils.FormatStringByLangID(data.listDesc);
            cell.m_PetAvatar.icon = data.icon;
            cell.m_PetAvatar.GetController("showPetHeadCon").selectedIndex = 1;
            cell.data = data;
            cell.onClick.Add(huntingListRenderClick);
        }
    }

    private void huntingListRenderClick(EventContext obj)
    {
        ConfigFamilyHurtVO data = obj.sender.data as ConfigFamilyHurtVO;
        if (data != null)
        {
            window.m_FamilyHuntingOptionsView.m_huntingName.text = FGUIUtils.FormatStringByLangID(data.name);
            window.m_FamilyHuntingOptionsView.m_huntingDec.text = FGUIUtils.FormatStringByLangID(data.mainDesc);
            // Choosing a hunting entry resets the hours to 1 and recomputes the cost.
            nowSelectHuntingTime = 1;
            window.m_FamilyHuntingOptionsView.m_timeSelect.text = nowSelectHuntingTime.ToString();
            nowSelectConfigFamilyHurtVO = data;

            updateHuntingConsume();
        }
    }

    private void huntingAddMinusButtonClick()
    {
        nowSelectHuntingTime += 1;
        // Example: with hour 4 and a current value of 4, the count becomes 5 and is clamped back
        // to 4; with no selected entry there is no upper cap.
        if(nowSelectConfigFamilyHurtVO != null && nowSelectHuntingTime > nowSelectConfigFamilyHurtVO.hour)
        {
            nowSelectHuntingTime = nowSelectConfigFamilyHurtVO.hour;
        }
        window.m_FamilyHuntingOptionsView.m_timeSelect.text = nowSelectHuntingTime.ToString();
        updateHuntingConsume();
    }

    private void huntingSubMinusButtonClick()
    {
        nowSelectHuntingTime -= 1;
        // The count never goes below 1: 1 - 1 = 0 is set back to 1.
        if(nowSelectHuntingTime <= 1)
        {
            nowSelectHuntingTime = 1;
        }
        window.m_FamilyHuntingOptionsView.m_timeSelect.text = nowSelectHuntingTime.ToString();
        updateHuntingConsume();
    }

    /// <summary>
    /// 开启祝福通知
    /// </summary>
    private void openButtonClick()
    {
        if (nowSelectConfigFamilyHurtVO != null)
        {
        }
    }

    /// <summary>
    /// 参与祝福
    /// </summary>
    private void drawButtonClick()
    {
        if (nowSelectConfigFamilyHurtVO != null)
        {
           
        }
    }

    private void updateHuntingConsume()
    {
        if(nowSelectConfigFamilyHurtVO != null)
        {
            // Cost is hours times openConsume[1]; for example, 3 hours with openConsume[1] = 50
            // shows 150.
            window.m_FamilyHuntingOptionsView.m_oepnCon.text = string.Format("{0}", nowSelectHuntingTime * nowSelectConfigFamilyHurtVO.openConsume[1]);
        }
    }
    #endregion

    //共有方法
    #region

    /// <summary>
    /// 更新界面
    /// </summary>
    public void UpdateView()
    {
        // Runs on Show and on Family_Update; the cached familyData feeds the hunting open button
        // and the auto-join toggle.
        familyData = FamilyMoedl.Ins.getFamilyData();
    }

    #endregion

    //接口类操作
    #region

    public override void AddListener()
    {
        // Each subscription here has a matching removal in RemoveListener; keep both in step when
        // adding events so that no handler stays subscribed after the window closes.
        base.AddListener();
        EventDispatcher.AddEventListener<AckApplyJoinList>(EventID.Family_ApplyJoinList_Update, updateApplyJoinList);
        EventDispatcher.AddEventListener(EventID.Family_Update, UpdateView);
        EventDispatcher.AddEventListener(EventID.Family_FamilyEventList_Update, updateFamilyEventListData);
        EventDispatcher.AddEventListener<AckFamilyCheckIn>(EventID.Family_FamilyCheckIn_Update, UpdateFamilyCheckInData);
        EventDispatcher.AddEventListener<AckFamilyAuctionStatus>(EventID.Family_AuctionState_Update, SetFamilyAuctionState);
        this.familyInforMationView.AddListener();
        familyBossNewView.AddListener();
        familyGuardView.AddListener();
        familyPetsRaiseView.AddListener();
    }

    public override void RemoveListener()
    {
        base.RemoveListener();
        EventDispatcher.RemoveEventListener<AckApplyJoinList>(EventID.Family_ApplyJoinList_Update, updateApplyJoinList);
        EventDispatcher.RemoveEventListener(EventID.Family_Update, UpdateView);
        EventDispatcher.RemoveEventListener(EventID.Family_FamilyEventList_Update, updateFamilyEventListData);
        EventDispatcher.RemoveEventListener<AckFamilyCheckIn>(EventID.Family_FamilyCheckIn_Update, UpdateFamilyCheckInData);
        EventDispatcher.RemoveEventListener<AckFamilyAuctionStatus>(EventID.Family_AuctionState_Update, SetFamilyAuctionState);
        this.familyInforMationView.RemoveListener();

        familyBossNewView.RemoveListener();
        familyGuardView.RemoveListener();
        familyPetsRaiseView.RemoveListener();
    }

    private void SetFamilyAuctionState(AckFamilyAuctionStatus obj)
    {
        // Stays null until the first Family_AuctionState_Update, and while it is null the auction
        // activity is blocked.
        this.familyAuctionStatus = obj;
    }

    private void SetFamilyBossState(AckFamilyBossStatus obj)
    {
        this.familyBossStatus = obj;
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        // Refreshes the tab the controller already points at; UpdateView then caches family data
        // before a tab button is clicked.
        familyConChanged();

        UpdateView();
        int index = FamilyMoedl.Ins.openViewIndex;
        // Index 0 is left to the default branch. Other indexes must be in range and visible,
        // because tab 2 is hidden in Init. For example, openViewIndex = 2 falls back to tab 0.
        if (index > 0 && index < window.m_Button.numChildren && window.m_Button.GetChildAt(index).visible)
        {
            window.m_Button.GetChildAt(index).onClick.Call();
        }
        else
        {
            window.m_Button.GetChildAt(0).onClick.Call();
        }
        // Reset so that a later open without a new request starts on tab 0.
        FamilyMoedl.Ins.openViewIndex = 0;

        //默认主动请求家族宠物列表
        ProxyMgr.Ins.petProxy.ReqFamilyPetRaceList();
    }

    private void familyConChanged()
    {
        int index = window.m_Family.selectedIndex;
        // The resource bar is hidden on every tab change and is shown again only through
        // setResourceShow.
        window.m_cnt_resource.visible = false;
        switch (index)
        {
            case 0:
                familyInforMationView.Show();
                break;
            case 1:
                familyBossNewView.Show();
                // Tabs 1 and 3 also request their panel data from the server; tab 2 shows nothing.
                ProxyMgr.Ins.familyProxy.ReqFamilyEliteMonsterPanel();
                break;
            case 2:
                break;
            case 3:
                ProxyMgr.Ins.familyProxy.ReqFamilyGuardianPanel();
                familyGuardView.Show();

                break;
            case 4:
                familyPetsRaiseView.Show();
                break;
            default:
                break;
        }
    }

    private void updateApplyJoinList(AckApplyJoinList data)
    {
        if (data != null)
        {
            // Replaces the list with the reply and sets the count, which renders the rows, then
            // clicks row 0 so a request is selected by default. A null reply skips this but still
            // syncs the toggle.
            applyInfo.Clear();
            for (int i = 0; i < data.Infos.Count; i++)
            {
                applyInfo.Add(data.Infos[i]);
            }
           
            window.m_ApplicationListView.m_applyForList.numItems = applyInfo.Count;
            //默认选择第一个
            if (applyInfo.Count > 0)
            {
                window.m_ApplicationListView.m_applyForList.GetChildAt(0).onClick.Call();
            }
        }
     
        if (familyData != null)
        {
            // AutoJoin 0 unchecks the toggle; any other value checks it.
            window.m_ApplicationListView.m_toggle1.selected = familyData.AutoJoin == 0 ? false : true;
        }
    }

    public void setResourceShow(bool isShow, ConfigFamilyGuardianAttributeVO data = null)
    {
        window.m_cnt_resource.visible = isShow;
        // Null data only toggles visibility and keeps the previous ids.
        if (data != null)
        {
            attributeVO = data;
            List<int> alist = new List<int>();
            // Takes the first value of each consume entry as an item id; for example, consume
            // [[1001,5],[1002,3]] gives the ids 1001 and 1002.
            for (int i = 0; i < attributeVO.consume.Count; i++)
            {
                alist.Add(attributeVO.consume[i][0]);
            }
            resourceList.m_resourceList.data = alist;
            resourceList.m_resourceList.numItems = alist.Count;
        }
    }

    public void setResourceShow(bool isShow, List<int> data)
    {
        window.m_cnt_resource.visible = isShow;
        if (data != null)
        {
            resourceList.m_resourceList.data = data;
            resourceList.m_resourceList.numItems = data.Count;
        }
    }

    private void resourceRender(int index, GObject obj)
    {
        UI_Public.UI_resourceItem cell = obj as UI_Public.UI_resourceItem;
        // Reads back the ids set by setResourceShow; each row shows that item's icon and its bag
        // quantity.
        List<int> data = resourceList.m_resourceList.data as List<int>;
        if (index < data.Count)
        {
            int id = data[index]; 
            FGUIUtils.ShowItemIconById(cell.m_resourceIcon, id, ILGame.IconType.PropItem);
            cell.title = BagModel.Ins.GetBagItemCount(id).ToString();
            cell.m_resourceIcon.data = id;
            cell.m_resourceIcon.onClick.Add(resourceIconClick);
            cell.m_addButton.data = id;
            cell.m_addButton.onClick.Add(addButtonClick);
        }
    }

    /// <summary>
    /// Every add button opens the same privilege window with argument 7; the id stored on the
    /// button is not read here.
    /// </summary>
    private void addButtonClick(EventContext obj)
    {
        // 仙玉特权界面商城
        Singleton<WindowManager>.Instance.Open<PrivilegeActivityWindow>(7);
      
    }

    /// <summary>
    /// 关闭窗体
    /// </summary>
    public void closeButtonClick()
    {
        // Without a family pet the player must confirm prompt 180069 before the window closes;
        // with one, it closes at once.
        if (!FamilyMoedl.Ins.IsHasFamilyPet)
        {
            TipsMgr.Ins.OpenNoticeConfirmWindow(180069, () =>
            {
                Singleton<WindowManager>.Instance.Close<FamilyWindow>();
            });
            return;
        }
        Singleton<WindowManager>.Instance.Close<FamilyWindow>();
    }


    public override void OnDestroy()
    {
        base.OnDestroy();
    }

    public override void Close()
    {
        // Closes the base view first, then each sub-view created in Init.
        base.Close();
        this.familyInforMationView.Close();
        familyBossNewView.Close();
        familyGuardView.Close();
        familyPetsRaiseView.Close();
    }

    

    #endregion
}
