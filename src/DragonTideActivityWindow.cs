/*
 * Runs the dragon-tide activity panel, whose layout depends on the activity status sent by the
 * server. Status 0 and 1 list positions grouped by strike group, and status 2 pages through dragon
 * models three at a time and shows the reward list. At start-up the static config is grouped and
 * the reward list is loaded. Each refresh then pulls the server data, stores the status in
 * stateCtrSelectIndex, restarts a one-second countdown and redraws the lists. When the countdown
 * reaches zero or new data arrives, the update event runs RefreshView again. Position clicks and
 * the go button move the player to a map location and close the window.
 */
using System.Collections.Generic;
using FairyGUI;
using UI_Public;
using UI_DragonTideActivity;
using System.Linq;
using ILGame;
using BrinoVex;
using Zero;


public class DragonTideActivityWindow : ILGame.UIBaseViewMode
{
    private UI_DragonTideActivityWindow window; //自动生成的视图

    /// <summary>
    /// 战区MonsterID，活动状态
    /// </summary>
    private Dictionary<int, List<ILGame.ConfigStrikeVO>> strikeGroupDic = null;

    /// <summary>
    /// 服务器怪物数据
    /// </summary>
    private ProtoVO.AckDragonInfo cmdInfo = null;

    /// <summary>
    /// 配置的奖励列表
    /// </summary>
    private List<List<int>> reward = null;

    /// <summary>
    /// 当前需要展示的怪物数据，自动战斗寻路需要
    /// </summary>
    private ILGame.ConfigStrikeVO mapCfg = null;

    /// <summary>
    /// 配置的monsterID
    /// </summary>
    private List<int> groupIDList;

    private FixedTimer m_timer;

    private List<UI_DragonModeItem> monsterModelList = null;


    /// <summary>
    /// 当前需要展示的怪物页签
    /// </summary>
    private int currentPage = 0;

    /// <summary>
    /// 最大页签数
    /// </summary>
    private int maxPage = 0;
    
    /// <summary>
    /// 测试签条件
    /// </summary>
    private bool isDebug = false;


    #region override

    public override string name
    {
        get { return "DragonTideActivityWindow"; }
    }

    public override string Package
    {
        get { return "UI_DragonTideActivity"; }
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
            List<string> list = new List<string>();

            list.Add("UI_Common");
            list.Add("UI_Public");

            return list;
        }
    }


    public override void Init()
    {
        window = getUiWindow<UI_DragonTideActivityWindow>();
        InitView();
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        RefreshView();
    }

    public override void AddListener()
    {
        base.AddListener();
        EventDispatcher.AddEventListener(EventID.AckDragonInfo_Update, RefreshView);
    }

    public override void RemoveListener()
    {
        EventDispatcher.RemoveEventListener(EventID.AckDragonInfo_Update, RefreshView);
        base.RemoveListener();
    }


    #endregion


    #region dataIni

    private void InitView()
    {
        // Buttons and list renderers are wired before the config data is loaded. The renderers
        // only read that data later, once item counts are set.
        InitBtns();
        InitList();
        InitData();

        isDebug = false;
        if (isDebug) window.m_debugGroup.visible = true;
    }

    private void InitData()
    {
        SetStrikeGroupData(ConfigStrikeMgr.Ins.GetAllTabel().Values.ToList());
        reward = ConfigStrikeRewardMgr.Ins.getAwardList(ActivityModel.Ins.getIsDropOutActivityTime());
    }

    /// <summary>
    /// 根据战区排序
    /// 同战区的Monster一起展示
    /// </summary>
    private void SetStrikeGroupData(List<ILGame.ConfigStrikeVO> configStrikeAllinfo)
    {
        strikeGroupDic = new Dictionary<int, List<ILGame.ConfigStrikeVO>>();
        for (int i = 0; i < configStrikeAllinfo.Count; i++)
        {
            ILGame.ConfigStrikeVO configStrikeVO = configStrikeAllinfo[i];

            if (strikeGroupDic.ContainsKey(configStrikeVO.GroupID))
            {
                strikeGroupDic[configStrikeVO.GroupID].Add(configStrikeVO);
            }
            else
            {
                List<ILGame.ConfigStrikeVO> configStrikeList = new List<ILGame.ConfigStrikeVO>();
                configStrikeList.Add(configStrikeVO);
                strikeGroupDic.Add(configStrikeVO.GroupID, configStrikeList);
            }
        }

        // Position list item i shows the group whose key sits at index i here, so this list and
        // strikeGroupDic must be rebuilt together.
        groupIDList = strikeGroupDic.Keys.ToList();
    }

    #endregion


    #region init

    private void InitList()
    {
        //boss 列表
        window.m_monsterList.itemRenderer = MosterRender; //初始化Item,设置到itemRender = 类注册的方法中
        window.m_monsterList.scrollPane.onScroll.Add(SetArrow);
        window.m_monsterList.scrollPane.onPullDownRelease.Add(SetArrow);
        window.m_monsterList.scrollPane.onPullUpRelease.Add(SetArrow);

        //奖励列表初始化
        window.m_prizeList.itemRenderer = PrizeRender;
        // The virtual lists below recycle item objects, so every renderer must set or reset all
        // the state it uses.
        window.m_prizeList.SetVirtual();
        window.m_prizeList.onClickItem.Add(onClickItem);

        window.m_monsterPosList.itemRenderer = PosRender;
        window.m_monsterPosList.SetVirtual();
    }

    //奖励物品点击事件
    private void onClickItem(EventContext context)
    {
        // Reads back the item data that PrizeRender stored on the cell.
        var item = (context.data as UI_PublicItem).data as ILGame.Item;
        ItemTipsMgr.Ins.ShowItemTipPanel(item.ConfigId, ILGame.TipsType.NormalItem, context.data);
    }

    private void PosRender(int index, GObject item)
    {
        var dragonItem = item as UI_DragonPosItem;
        var monsterID = groupIDList[index];
        // The first config of a group fills the first position. A second config, if present, fills
        // the second position, and any further configs are not shown.
        var ccs = strikeGroupDic[monsterID];
        var info = ccs[0];
        // The item's state controller follows the activity status. The name label is set only for
        // status 0 and 1, the two states in which this list is filled.
        dragonItem.m_stateCtr.selectedIndex = cmdInfo.Status;
        if (cmdInfo.Status == 0)
        {
            dragonItem.m_noStartposName.text = info.Name.FormatStringByLangID();
        }

        if (cmdInfo.Status == 1)
        {
            dragonItem.m_preparePosName.text = info.Name.FormatStringByLangID();
        }

        dragonItem.m_pos1.SetVar("x", info.rect[0].ToString())
            .SetVar("y", info.rect[1].ToString())
            .FlushVars();

        // The config is stored on the position component so that GoToPosAdvance can read its map
        // and coordinates from the click sender.
        dragonItem.m_pos1.data = info;

        dragonItem.m_pos2.visible = ccs.Count > 1;
        if (ccs.Count > 1)
        {
            var cc2 = ccs[1];

            dragonItem.m_pos2.SetVar("x", cc2.rect[0].ToString())
                .SetVar("y", cc2.rect[1].ToString())
                .FlushVars();

            dragonItem.m_pos2.data = cc2;
        }

        //添加事件
        dragonItem.m_pos1.onClick.Clear();
        dragonItem.m_pos2.onClick.Clear();
        dragonItem.m_pos1.onClick.Add(GoToPosAdvance);
        dragonItem.m_pos2.onClick.Add(GoToPosAdvance);
    }

    private void GoToPosAdvance(EventContext context)
    {
        var info = (ILGame.ConfigStrikeVO) ((GObject) context.sender).data;
        var mapid = info.Map;
        var posX = info.rect[0];
        var posY = info.rect[1];
        //当在本地图的时候，直接自动寻路过去
        if (GameSceneMgr.Ins.SceneId == mapid)
        {
            AutoMove(mapid, posX, posY);
        }
        else
        {
            //不在本地图的时候，传送->自动寻路至xxx地点
            GameSceneMgr.Ins.ChangeMap(mapid, posX, posY);
        }

        //同时关闭活动window
        Singleton<WindowManager>.Instance.Close<DragonTideActivityWindow>();
    }

    //奖品列表
    private void PrizeRender(int index, GObject item)
    {
        // Each reward entry is read as a triple of indices 0, 1 and 2, and all three are handed to
        // CreateItemData. The result is stored on the cell for the click tips.
        var itemData = reward[index];
        var cell = item as UI_PublicItem;
        var value = FGUIUtils.CreateItemData(itemData[0], itemData[1], itemData[2]);
        item.data = value;
        FGUIUtils.SetPublicItem(cell, value, "");
    }

    private void MosterRender(int index, GObject item)
    {
        var monster = item as UI_DragonModeItem;
        var model = monster.m_model as UI_ComModel;
        var _info = cmdInfo.DragonInfos[index];
        var m_cfg = ConfigNpcMgr.Ins.getVO(_info.NpcId);
        var npc_cfg = m_cfg.graphicname;
        // Reuses the model already held for this index and only switches its animation. A new
        // animator is created only when none exists yet.
        var m_uiModel = GetModel(index);
        if (m_uiModel != null)
        {
            m_uiModel.SetAnimation((uint) npc_cfg);
        }
        else
        {
            AddAnimator((uint) npc_cfg, model, index);
        }

        // State index 0 is used when no dragons of this kind are left, and 1 otherwise.
        monster.m_monsterStaCtr.selectedIndex = _info.Num <= 0 ? 0 : 1;
        monster.m_monsterNum.SetVar("value", _info.Num.ToString())
            .FlushVars();
        monster.m_monsterName.text = m_cfg.name.GetStringByLangID();
    }


    #endregion


    #region 控制按钮

    private void SetArrow()
    {
    }

    private void InitBtns()
    {
        //关闭按钮事件
        window.m_Bg.GetChild("closeButton").onClick.Add(CloseView);
        //帮助按钮事件
        window.m_tipsButton.onClick.Add(ShowTips);
        window.m_go_btn.onClick.Add(GoToKillDragon);

        window.m_rightArrow.onClick.Add(onClickRight);
        window.m_leftArrow.onClick.Add(onClickLeft);
    }

    private void onClickRight()
    {
        currentPage++;
        RefreshList();
    }

    private void onClickLeft()
    {
        currentPage--;
        RefreshList();
    }


    private void GoToKillDragon()
    {
        // Moving is refused during battle, and the window stays open in that case.
        if (SettingModel.Ins.returnIsBattle())
        {
            TipsMgr.Ins.ShowLanguageTips(70011);
            return;
        }

        var mapId = window.m_mapid.text;
        var posX = window.m_posX.text;
        var posY = window.m_posY.text;

        // The debug route is taken only when all three debug text fields hold text. Their contents
        // are converted to integers and used as map and coordinates.
        isDebug = !string.IsNullOrEmpty(mapId) && !string.IsNullOrEmpty(posX) && !string.IsNullOrEmpty(posY);
        if (isDebug)
        {
            AutoMove(System.Convert.ToInt32(mapId), System.Convert.ToInt32(posX), System.Convert.ToInt32(posY));
        }
        else if (mapCfg != null)
        {
            var map = mapCfg.Map;
            var X = mapCfg.rect[0];
            var Y = mapCfg.rect[1];
            AutoMove(map, X, Y);
        }
        else
        {
            Log.ZeroError("无服务器数据，请检查当前活动状态跟服务器数据");
        }

        if (Singleton<WindowManager>.Instance.IsOpenWindow<DragonTideActivityWindow>())
        {
            Singleton<WindowManager>.Instance.Close<DragonTideActivityWindow>();
        }
    }


    private void ShowTips()
    {
        TipsMgr.Ins.OpenPopup(47, ILGame.PopupViewType.HelpTips, ILGame.TipsType.NormalItem);
    }

    #endregion


    #region 刷新显示

    /// <summary>
    /// Holds -1 until the first refresh that has server data. Until then, RefreshList and SetTime
    /// match none of their status branches.
    /// </summary>
    private int stateCtrSelectIndex = -1;

    private void RefreshView()
    {
        RefreshData();

        // If no data is cached yet, RefreshData has already asked the server for it. This refresh
        // stops here and the update event starts another one once the answer arrives.
        if (cmdInfo == null) return;

        window.m_activityStageCtr.selectedIndex = stateCtrSelectIndex = cmdInfo == null ? 0 : cmdInfo.Status;
        SetTime();
        RefreshList();
        SetArrow();
    }

    #region 分页

    private void RefreshData()
    {
        cmdInfo = DragonActivityModel.Ins.GetDragonData();
        if (cmdInfo == null || cmdInfo.DragonInfos == null)
        {
            ProxyMgr.Ins.dragonProxy.ReqDragonInfo();
            return;
        }

        if (cmdInfo.DragonInfos.Count != 0)
        {
            mapCfg = ConfigStrikeMgr.Ins.getVO(cmdInfo.DragonInfos[0].ConfigId);
        }

        // The page count is the dragon count divided by three, rounded up, with at least one page.
        // For example, 7 entries give 7 / 3 + 1 = 3 pages and 9 entries give exactly 3.
        var configSize = cmdInfo.DragonInfos.Count; //配置表里的数量
        if (configSize <= 3)
        {
            maxPage = 1;
        }
        else if (configSize >= 0)
        {
            maxPage = configSize % 3 == 0 ? cmdInfo.DragonInfos.Count / 3 : cmdInfo.DragonInfos.Count / 3 + 1;
        }
    }

    private void RefreshList()
    {
        // Status 0 and 1 fill the position list and status 2 fills the reward list. Other values
        // fill neither.
        if (stateCtrSelectIndex == 0 || stateCtrSelectIndex == 1)
        {
            window.m_monsterPosList.numItems = groupIDList.Count;
        }
        else if (stateCtrSelectIndex == 2)
        {
            window.m_prizeList.numItems = reward.Count;
        }

        if (stateCtrSelectIndex == 2)
        {
            // Page p shows server entries 3p to 3p+2 in the three fixed slots. Slots past the last
            // entry stay hidden; for example, page 2 of 7 entries shows only entry 6.
            for (int i = 0; i < 3; i++)
            {
                var item = window.m_monsterPageList.GetChildAt(i) as UI_DragonModeItem;
                item.visible = false;
                var index = currentPage * 3 + i;

                if (index < cmdInfo.DragonInfos.Count)
                {
                    SetMonster(index, item);
                }
            }
            // The left arrow is hidden on the first page and the right arrow on the last page.
            window.m_leftArrow.visible = !(currentPage == 0);
            window.m_rightArrow.visible = !(currentPage == maxPage - 1);
        }
    }

    private void SetMonster(int index, GComponent item)
    {
        item.visible = true;
        var monster = item as UI_DragonModeItem;
        var model = monster.m_model as UI_ComModel;
        var _info = cmdInfo.DragonInfos[index];
        var npcVo = ConfigNpcMgr.Ins.getVO(_info.NpcId);
        var npc_cfg = npcVo.graphicname;
        // Models are kept per slot (0 to 2), not per entry. For example, entry 4 on page 1 reuses
        // the model of slot 1 and only changes its animation.
        var i = index % 3;
        
        Log.Zero2($"刷新数据的index:{index}");
        
        var m_uiModel = GetModel(i);
        if (m_uiModel != null)
        {
            m_uiModel.SetAnimation((uint) npc_cfg);
        }
        else
        {
            AddAnimator((uint) npc_cfg, model, i);
        }

        monster.m_monsterStaCtr.selectedIndex = _info.Num <= 0 ? 0 : 1;
        monster.m_monsterNum.SetVar("monsterNum", _info.Num.ToString())
            .FlushVars();
        monster.m_monsterName.text = npcVo.name.GetStringByLangID();
    }

    #endregion


    #region 时间

    private void SetTime()
    {
        // Status 0 has no countdown, so any running timer is stopped. Status 1 and 2 each show the
        // remaining seconds on their own label.
        if (stateCtrSelectIndex == 0)
        {
            clearTimer();
            return;
        }
        else if (stateCtrSelectIndex == 1)
        {
            //时间差
            window.m_time_noStart.SetVar("time", Utils.TimeHourMinuteSec(cmdInfo.Second))
                .FlushVars();
        }
        else if (stateCtrSelectIndex == 2)
        {
            window.m_time_Start.SetVar("time", Utils.TimeHourMinuteSec(cmdInfo.Second))
                .FlushVars();
        }


        // Only one timer runs; each refresh restarts it with the latest remaining time.
        clearTimer();
        m_timer = ZeroTimerManager.Ins.StartRepeatFixTimer(cmdInfo.Second, 1f, TimeOutCallBack);
    }

    private void TimeOutCallBack(FixedTimer obj)
    {
        // The server's remaining-second count is decremented in place, one per tick, and never
        // goes below zero.
        if (cmdInfo.Second >= 1)
        {
            cmdInfo.Second -= 1;
        }

        // At zero the timer stops and fresh data is requested. The resulting update event
        // refreshes the view for the next status. If the count starts at 0, the first tick goes
        // straight to this branch.
        if (cmdInfo.Second == 0)
        {
            Log.Zero2("清理计时器");
            clearTimer();
            ProxyMgr.Ins.dragonProxy.ReqDragonInfo(); //结束了重新获取一下数据
            return;
        }

        if (stateCtrSelectIndex == 1)
        {
            window.m_time_noStart.SetVar("time", Utils.TimeHourMinuteSec(cmdInfo.Second))
                .FlushVars();
        }
        else if (stateCtrSelectIndex == 2)
        {
            window.m_time_Start.SetVar("time", Utils.TimeHourMinuteSec(cmdInfo.Second))
                .FlushVars();
        }
    }

    #endregion

    #endregion


    //关闭界面操作
    private void CloseView()
    {
        if (Singleton<WindowManager>.Instance.IsOpenWindow<DragonTideActivityWindow>())
        {
            Singleton<WindowManager>.Instance.Close<DragonTideActivityWindow>();
        }
    }

    //清空计时器
    private void clearTimer()
    {
        if (m_timer != null)
        {
            m_timer.Stop();
            m_timer = null;
        }
    }

    public override void Close()
    {
        // The countdown is stopped before closing so it cannot tick against a closed window.
        clearTimer();
        base.Close();
    }
}
