/*
 * Runs a parade-watching screen. A one-second timer started in initView does three jobs: it counts
 * down the balloon button, fires random bullet-chat lines, and moves a state from a pre-start
 * countdown to a ten-second lead-in, after which it requests parade entries one at a time. Each
 * parade-info reply fills one of five formation slots (n10–n14) and sets waiting groups moving
 * along the line between children n8 and n9. Robot-player replies place pooled player models at
 * random points inside a triangle. Close stops the timer, sends the quit request and disposes
 * groups and models. A chat section handles channel filter buttons and chat panel height.
 */
using FairyGUI;
using ILGame;
using LitJson;
using ProtoVO;
using System;
using System.Collections.Generic;
using UI_Activitys;
using UnityEngine;
using Zero;
using BrinoVex;

public class GuoQingActivityWindow : UIBaseViewMode
{
    private UI_GuoQingActivityWindow window;
    /// <summary>
    /// Maps slot child names "n10" to "n14" to the group currently on that slot. Both CreateGroup
    /// overloads only pick those names, so the map never holds more than five groups.
    /// </summary>
    private Dictionary<string, GuoQingGroup> guoQingGroupList = new Dictionary<string, GuoQingGroup>();
    /// <summary>
    /// Shared cursor. ReqParadeInfo uses it to index SerialNumberList, and the parameterless
    /// CreateGroup uses it to index MilitaryParadeList. Both advance it.
    /// </summary>
    private int curIndex;
    /// <summary>
    /// Ends of the formation path. initView overwrites these defaults with the positions of
    /// children n8 and n9.
    /// </summary>
    private Vector2 lineA = new Vector2(982f, -1f);
    private Vector2 lineB = new Vector2(61f, 721f);
    private float moveTime = 25f;           //0.5s移动的像素
    private AckEnterParade pbEnterData;
    private AckNationalParade pbParadeTimeInfo;
    private int curPlayIndex;
    /// <summary>
    /// Seconds of the lead-in countdown in the Start state. EnterParade resets it to 10, and the
    /// begin notice is shown only on the tick where it still equals 10.
    /// </summary>
    private int startTime = 10;
    public override string name => "GuoQingActivityWindow";
    public override string Package => "UI_Activitys";
    public override EUILayer UILayer => EUILayer.Middle;
    public override EUILiveModel UILiveModel => EUILiveModel.HideDispose;
    /// <summary>
    /// 需要依赖的包
    /// </summary>
    public override List<string> DependPackageList
    {
        get
        {
            List<string> packages = new List<string>();
            packages.Add("UI_Public");
            return packages;
        }
    }
    /// <summary>
    /// initView must run first because it fetches window, which nearly everything else reads;
    /// initData then replaces the default moveTime.
    /// </summary>
    public override void Init()
    {
        AddBlackView();
        initView();
        initData();
    }
    /// <summary>
    /// Each subscription here is removed with the same handler in RemoveListener; a new event needs
    /// both, or its handler stays attached after the view goes away.
    /// </summary>
    public override void AddListener()
    {
        EventDispatcher.AddEventListener(EventID.ACTIVITY_GUOQINGGROUPMOVE_UPDATE, UpdateGuoQingGroupMove);
        EventDispatcher.AddEventListener<string>(EventID.ACTIVITY_GUOQINGNOTICE_UPDATE, UpdateGuoQingNotice);
        EventDispatcher.AddEventListener(EventID.ACTIVITY_GUOQINCLOSEGNOTICE_UPDATE, CloseGuoQingNotice);
        EventDispatcher.AddEventListener<AckEnterParade>(EventID.ACTIVITY_GUOQIN_ENTERPARADE, EnterParade);
        EventDispatcher.AddEventListener<AckParadeInfo>(EventID.ACTIVITY_GUOQIN_PARADEINFO, ParadeInfo);
        EventDispatcher.AddEventListener<AckNationalRobot>(EventID.ACTIVITY_GUOQIN_PARADE_NATIONALROBOT, NationalRoot);
        EventDispatcher.AddEventListener<AckNationalParade>(EventID.ACTIVITY_GUOQIN_PARADETIME, refreshTime);
        mMainChatView?.AddListener();
    }

    public override void RemoveListener()
    {
        EventDispatcher.RemoveEventListener(EventID.ACTIVITY_GUOQINGGROUPMOVE_UPDATE, UpdateGuoQingGroupMove);
        EventDispatcher.RemoveEventListener<string>(EventID.ACTIVITY_GUOQINGNOTICE_UPDATE, UpdateGuoQingNotice);
        EventDispatcher.RemoveEventListener(EventID.ACTIVITY_GUOQINCLOSEGNOTICE_UPDATE, CloseGuoQingNotice);
        EventDispatcher.RemoveEventListener<AckEnterParade>(EventID.ACTIVITY_GUOQIN_ENTERPARADE, EnterParade);
        EventDispatcher.RemoveEventListener<AckParadeInfo>(EventID.ACTIVITY_GUOQIN_PARADEINFO, ParadeInfo);
        EventDispatcher.RemoveEventListener<AckNationalRobot>(EventID.ACTIVITY_GUOQIN_PARADE_NATIONALROBOT, NationalRoot);
        EventDispatcher.RemoveEventListener<AckNationalParade>(EventID.ACTIVITY_GUOQIN_PARADETIME, refreshTime);
        mMainChatView?.RemoveListener();
    }
    public override void Show(params object[] data)
    {
        base.Show(data);
        // The reply arrives through ACTIVITY_GUOQIN_PARADETIME in refreshTime, which supplies the
        // end time used by the End countdown.
        ProxyMgr.Ins.activityProxy.ReqNationalParade();
        // The first payload element is taken as the enter-parade reply. It sets pbEnterData, which
        // gates both the start countdown and ReqParadeInfo.
        if (data != null && data.Length > 0)
        {
            pbEnterData = data[0] as AckEnterParade;
            window.m_btn_replay.visible = pbEnterData.Replay == 1;
        }
        if (SettingModel.Ins.IsExtendWindow())
        {
            Singleton<WindowManager>.Instance.Open<ChatSystemWindow>();
        }
    }
    private void initData()
    {
        // The config interval is in milliseconds, e.g. 500 gives 0.5 and 2500 gives 2.5 seconds.
        moveTime = ConfigNationalDayConstantVO.FormationCreationInterval / 1000f;//0.5s移动的像素
    }

    private void initView()
    {
        window = getUiWindow<UI_GuoQingActivityWindow>();
        window.m_btn_replay.onClick.Add(onClickReplay);
        window.m_btn_replay.visible = false;
        window.m_btn_boll.onClick.Add(onClickBoll);
        window.m_btn_boll.enabled = false;
        window.m_btn_celebrate.onClick.Add(onClickCelebrate);
        window.m_list_danmu.itemRenderer = RenderDanmus;
        window.m_list_danmu.onClickItem.Add(onClickDanmuItem);

        window.m_btn_back.onClick.Add(() => { OnClickClose(); });
        // Markers n8 and n9 give the two ends of the path, and all five slot components start
        // stacked on n8.
        GObject go = window.GetChild("n8");
        GObject go1 = window.GetChild("n9");
        lineA.x = go.x;
        lineA.y = go.y;
        lineB.x = go1.x;
        lineB.y = go1.y;
        for (int i = 10; i < 15; i++)
        {
            window.GetChild("n" + i).SetXY(go.x, go.y);
        }
        // This reaches ReqParadeInfo, which does nothing while pbEnterData is still null.
        UpdateGuoQingGroupMove();

        // NationalRoot returns at once for null, so this call places no models.
        NationalRoot(null);//无数据进入界面，0构造走助威源流程

        BalloonEffectManager.Instance.Initialize(window.m_root_balloon);
        DanmuManager.Instance.Initialize(window.m_root_danmu);

        // One list row per configured bullet-chat language id; RenderDanmus fills each row as it
        // is rendered.
        window.m_list_danmu.numItems = ConfigNationalDayConstantVO.BulletChat.Length;
        // Repeats every second into onTimerBack until Close stops it.
        timer = ZeroTimerManager.Ins.StartRepeatFixTimer(0, 1.0f, onTimerBack);


        InitChat();
    }

    private void RenderDanmus(int index, GObject gObj)
    {
        UI_DanmuButton item = gObj as UI_DanmuButton;
        int langId = ConfigNationalDayConstantVO.BulletChat[index];
        // The language id is kept on the row while the localized text is shown; onClickDanmuItem
        // sends the shown text.
        item.data = langId;
        string content = FGUIUtils.GetStringByLangID(langId);
        item.m_txt_content.text = content;

    }

    private void onClickDanmuItem(EventContext context)
    {
        string content = (context.data as UI_DanmuButton).m_txt_content.text;
        DanmuManager.Instance.SendDanmu(content, DanmuType.Colorful);
    }

    private void UpdateGuoQingGroupMove()
    {
        ReqParadeInfo();
    }

    /// <summary>
    /// Slot choice scans n10 to n14 and stops at the first name that is absent or whose group has
    /// ended. If all five are busy, the scan ends on "n14", which is present and not ended, so
    /// nothing is created. Example: n10 moving and n11 ended gives n11; its old group is disposed
    /// and removed first, because Dictionary.Add throws on a duplicate key.
    /// </summary>
    private void CreateGroup()
    {
        //创建阵型组
        string groupName = "";
        for (int i = 10; i < 15; i++)
        {
            groupName = $"n{i}";
            if (!guoQingGroupList.ContainsKey(groupName) || guoQingGroupList[groupName].MoveState == GuoQingGroupMoveState.End)
            {
                break;
            }
        }
        Log.Zero2("创建阵型组：groupName={0},curIndex={1}", groupName, curIndex);
        if (guoQingGroupList.ContainsKey(groupName))
        {
            if (guoQingGroupList[groupName].MoveState == GuoQingGroupMoveState.End)
            {
                guoQingGroupList[groupName].Dispose();
                guoQingGroupList[groupName] = null;
                guoQingGroupList.Remove(groupName);
            }
            else
            {
                return;
            }
        }
        if (!string.IsNullOrEmpty(groupName))
        {
            ConfigNationalMilitaryParadeVO vo = ConfigNationalMilitaryParadeMgr.Ins.MilitaryParadeList[curIndex];
            var graphic = window.GetChild(groupName).asCom;
            GuoQingGroup group = new GuoQingGroup();
            group.Init(graphic, vo.id, this);
            // Starting values give lineA (982,-1) and lineB (61,721). Then t=-0.5 gives
            // (1442.5,-362), half a length before n8, and t=2 gives (-860,1443), a full length
            // past n9. Groups therefore enter and leave off the marked segment.
            Vector2 begin = GetExtendedPoint(-0.5f);
            Vector2 end = GetExtendedPoint(2.0f);
            group.SetBeginAndEndPos(begin, end);
            guoQingGroupList.Add(groupName, group);
            curIndex++;
            // Wraps after 63 entries, so the config index stays within 0 to 62.
            if (curIndex >= 20 * 3 + 3)//60+3
            {
                curIndex = 0;
            }
        }
    }

    /// <summary>
    /// Uses the same slot choice as the parameterless overload, but takes the config from the
    /// server's ParadeConfigId and passes the payload to the group. It leaves curIndex alone, since
    /// ReqParadeInfo has already advanced it.
    /// </summary>
    private void CreateGroup(AckParadeInfo pbData)
    {
        //创建阵型组
        string groupName = "";
        for (int i = 10; i < 15; i++)
        {
            groupName = $"n{i}";
            if (!guoQingGroupList.ContainsKey(groupName) || guoQingGroupList[groupName].MoveState == GuoQingGroupMoveState.End)
            {
                break;
            }
        }
        Log.Zero2("创建阵型组：groupName={0},curIndex={1}", groupName, curIndex);
        if (guoQingGroupList.ContainsKey(groupName))
        {
            if (guoQingGroupList[groupName].MoveState == GuoQingGroupMoveState.End)
            {
                guoQingGroupList[groupName].Dispose();
                guoQingGroupList[groupName] = null;
                guoQingGroupList.Remove(groupName);
            }
            else
            {
                return;
            }
        }
        if (!string.IsNullOrEmpty(groupName))
        {
            ConfigNationalMilitaryParadeVO vo = ConfigNationalMilitaryParadeMgr.Ins.getVO(pbData.ParadeConfigId);
            // An unknown config id is logged and the chosen slot is left empty.
            if(vo == null)
            {
                Log.ZeroError("配置数据为空ParadeConfigId={0}", pbData.ParadeConfigId);
                return;
            }
            var graphic = window.GetChild(groupName).asCom;
            GuoQingGroup group = new GuoQingGroup();
            group.Init(graphic, vo.id, this, pbData);
            Vector2 begin = GetExtendedPoint(-0.5f);
            Vector2 end = GetExtendedPoint(2.0f);
            group.SetBeginAndEndPos(begin, end);
            guoQingGroupList.Add(groupName, group);
        }
    }
    //观看检阅
    private void onClickReplay()
    {
    }
    /// <summary>
    /// Only groups in Wait get a Move call with moveTime; groups already moving are not restarted,
    /// and ended groups stay in the map until their slot is reused.
    /// </summary>
    private void Move()
    {
        foreach (var item in guoQingGroupList)
        {
            if (item.Value.MoveState == GuoQingGroupMoveState.Wait)
            {
                item.Value.Move(moveTime);
            }
        }
    }
    //释放气球
    private void onClickBoll()
    {
        ProxyMgr.Ins.activityProxy.ReqReleaseBalloons();
        window.m_btn_boll.enabled = false;
        bollBtnTime = 3;
        window.m_btn_boll.GetController("ctrl_counterDown").selectedIndex = 1;
        reflashBollBtn();
    }

    private void reflashBollBtn()
    {
        // Zero or below shows a blank title; bollBtnTime keeps falling below zero on later ticks,
        // so the title stays blank until the next click.
        if (bollBtnTime <= 0) {
            window.m_btn_boll.title = "";
        }
        else
        {
            window.m_btn_boll.title = bollBtnTime.ToString();
        }
    }

    private void playBollBtnAnim()
    {
        // Plays the balloon transition three times with no delay over its full length; the
        // completion callback does nothing.
        window.m_t_boll.Play(3, 0, 0, -1, ()=> { });
    }

    //助威
    private void onClickCelebrate()
    {
        // Flips the danmu controller between pages 0 and 1.
        window.m_ctrl_danmu.selectedIndex = window.m_ctrl_danmu.selectedIndex == 0 ? 1 : 0;
    }
    public override void Close()
    {
        // The timer is stopped first so onTimerBack cannot run against groups and models disposed
        // below.
        if(timer != null)
        {
            timer.Stop();
            timer = null;
        }
        ProxyMgr.Ins.activityProxy.ReqQuitParade();

        #region 清理气球

        BalloonEffectManager.Instance.ClearAllBalloons();
        #endregion

        #region 清理弹幕
        DanmuManager.Instance.ClearAllDanmu();
        #endregion
        foreach (var item in guoQingGroupList)
        {
            item.Value.Dispose();
        }
        guoQingGroupList.Clear();
        _playerModelPool.Clear();//玩家模型

        // Each shown robot model is disposed and its container removed from the player root before
        // the map is cleared.
        foreach (var item in playerDic)
        {
            UIModel model = item.Value;
            if (model != null)
            {
                model.Dispose();
            }
            window.m_root_player.RemoveChild(model.GetParent());
            model = null;
        }
        playerDic.Clear();
    }

    /// <summary>
    /// Linear on the n8–n9 line: t=0 gives lineA, t=1 gives lineB, t=0.5 the midpoint, and values
    /// outside 0..1 extend past either end.
    /// </summary>
    private Vector2 GetExtendedPoint(float t)
    {
        return lineA + t * (lineB - lineA);
    }

    /// <summary>
    /// 在三角形的三个顶点附近随机取点
    /// </summary>
    /// <param name="a"></param>
    /// <param name="b"></param>
    /// <param name="c"></param>
    /// <returns></returns>
    private Vector2 GetRandomPointInTriangle(Vector2 a, Vector2 b, Vector2 c)
    {
        // 随机生成两个系数
        float s = UnityEngine.Random.value;
        // With s and t in 0..1, a + s(b-a) + t(c-a) covers a parallelogram. Reflecting both values
        // when s+t>1 folds the far half back onto the triangle, e.g. 0.8 and 0.6 become 0.2 and
        // 0.4, so every result lies inside the triangle.
        float t = UnityEngine.Random.value;

        // 确保 s 和 t 的和不大于1
        if (s + t > 1)
        {
            s = 1 - s;
            t = 1 - t;
        }

        // 计算三角形内的随机点
        return a + s * (b - a) + t * (c - a);
    }

    /// <summary>
    /// 根据到顶点a的距离进行取点
    /// </summary>
    /// <param name="distanceFromA"></param>
    /// <returns></returns>
    private Vector2 GetExtendedPointByDistance(float distanceFromA)
    {
        // Turns a pixel distance into a fraction of the segment. Example: length 1000 and distance
        // 250 give t=0.25. Coinciding ends make the float division yield a non-finite t.
        float totalDistance = Vector2.Distance(lineA, lineB);
        float t = distanceFromA / totalDistance;
        return GetExtendedPoint(t);
    }

    /// <summary>
    /// 公告更新
    /// </summary>
    private void UpdateGuoQingNotice(string content)
    {
        showGuoQingNotice(content);

        //播放放气球
        int index = Utils.GetRandomIndex(ConfigNationalDayConstantVO.CreateBalloon);//概率区间
        BalloonEffectManager.Instance.balloonCount = ConfigNationalDayConstantVO.CreateBalloon[index, 0];
        BalloonEffectManager.Instance.spawnDuration = ConfigNationalDayConstantVO.CreateBalloon[index, 2];
        BalloonEffectManager.Instance.ReleaseBalloons();
    }

    private void showGuoQingNotice(string content)
    {
        window.m_txt_msg.text = content;
        // Page 1 of the notice controller shows the message; the balloon button is enabled only
        // while a notice is up.
        window.m_ctrl_notice.selectedIndex = 1;
        window.m_btn_boll.enabled = true;
        playBollBtnAnim();
    }

    private void CloseGuoQingNotice()
    {
        window.m_btn_boll.enabled = false;
        window.m_ctrl_notice.selectedIndex = 0;
    }

    /// <summary>
    /// 进入检阅响应
    /// </summary>
    /// <param name="pbData"></param>
    private void EnterParade(AckEnterParade pbData)
    {
        // Restores the ten-second lead-in so the Start state plays its begin notice again.
        startTime = 10;
        pbEnterData = pbData;
        window.m_btn_replay.visible = pbEnterData.Replay == 1;
        Log.Zero1("播放列表的数据：count={0}", pbEnterData.SerialNumberList.Count);
    }

    /// <summary>
    /// Each reply adds at most one group, then all waiting groups are set moving.
    /// </summary>
    private void ParadeInfo(AckParadeInfo pbData)
    {
        CreateGroup(pbData);
        Move();
    }

    /// <summary>
    /// Reuses a queued model when one exists, otherwise builds a new one on the player root.
    /// </summary>
    private UIModel GetPlayerModelFromPool()
    {
        if (_playerModelPool.Count > 0)
        {
            return _playerModelPool.Dequeue();
        }
        else
        {
            return createPlayer();
        }
    }

    private void ReturnPlayerModelToPool(UIModel playerModel)
    {
        // Pooled models are hidden rather than removed, so a reused model only needs to be shown
        // and moved again.
        playerModel.GetParent().visible = false;
        _playerModelPool.Enqueue(playerModel);
    }

    private Queue<UIModel> _playerModelPool = new Queue<UIModel>();//玩家模型

    private Dictionary<int, UIModel> playerDic = new Dictionary<int, UIModel>();
    private void NationalRoot(AckNationalRobot pbData)
    {
        // Replies without player data are ignored.
        if (pbData == null || !pbData.PlayerInfoFlag_)
            return;
        for (int i = 0; i < pbData.PlayerInfo.Count; i++)
        {
            PBSimplePlayerInfo info = pbData.PlayerInfo[i];
            // A role id already shown keeps its model; only a new one takes a model from the pool.
            if (!playerDic.ContainsKey(info.RoleId))
            {
                UIModel playerModel = GetPlayerModelFromPool();
                playerDic[info.RoleId] = playerModel;
                PBSimplePlayerInfo simpleInfo = info;
                // The animation follows the player's mount and skin, replacing the default set in
                // createPlayer.
                int playerId = FGUIUtils.GetAniIdByRideModelId(simpleInfo.Ani, simpleInfo.RidePetId, simpleInfo.SkinId);
                playerModel.SetAnimation((uint)playerId, false);
                Vector2 point = GetRandomPointInTriangle(window.m_tr1.xy, window.m_tr2.xy, window.m_tr3.xy);
                playerModel.GetParent().SetXY(point.x, point.y);
                // FairyGUI y grows downward, so a model lower on screen gets a higher sorting
                // order and draws over those above it.
                playerModel.GetParent().sortingOrder = (int)point.y;

            }
        }
    }

    private void refreshTime(AckNationalParade pbData)
    {
        pbParadeTimeInfo = pbData;
        // Replay visibility follows the latest timing reply.
        window.m_btn_replay.visible = pbData.Replay;
        Log.Zero1("刷新检阅结束");
    }


    private UIModel createPlayer()
    {
        // New models sit at a random point in the m_tr1–m_tr3 triangle at 70% scale and start with
        // the local player's animation.
        Vector2 point = GetRandomPointInTriangle(window.m_tr1.xy, window.m_tr2.xy, window.m_tr3.xy);
        UI_Public.UI_ComModel playerModel = UI_Public.UI_ComModel.CreateInstance();
        playerModel.SetXY(point.x, point.y);
        playerModel.SetScale(0.7f, 0.7f);
        playerModel.sortingOrder = (int)point.y;
        window.m_root_player.AddChild(playerModel);
        int playerId = PlayerModel.Ins.GetPlayerAnimId();

        UIModel model = AddAnimator((uint)playerId, playerModel);
        model.ChangeActionDirection(3, 3);
        return model;
    }

    /// <summary>
    /// 加载阅兵序列
    /// </summary>
    private void ReqParadeInfo()
    {
        // Each call requests the next serial number and advances curIndex. Example: with three
        // serials, calls request entries 0, 1 and 2, and the fourth call switches the state to
        // End.
        if (pbEnterData != null)
        {
            if (curIndex < pbEnterData.SerialNumberList.Count)
            {
                int index = pbEnterData.SerialNumberList[curIndex];
                ProxyMgr.Ins.activityProxy.ReqParadeInfo (index);
                curIndex++;
            }
            else
            {
                _state = GroupState.End;
            }
        }
    }
    private FixedTimer timer;
    private int bollBtnTime;
    private GroupState _state;
    /// <summary>
    /// Counts timer ticks for the danmu pacing.
    /// </summary>
    private int timeCounter = 0;
    private void onTimerBack(FixedTimer timer)
    {

        #region 马里奥样式气球按钮
        // After a balloon click this shows 2, 1 and then a blank title, re-enabling the button on
        // the third tick.
        bollBtnTime--;
        reflashBollBtn();
        if (bollBtnTime == 0)
        {
            window.m_btn_boll.GetController("ctrl_counterDown").selectedIndex = 0;
            window.m_btn_boll.enabled = true;
        }
        #endregion

        #region 播放弹幕
        int max = 2;//间隔多少秒播放一条
        int rnd = Utils.Rnd(0, max);
        // The target is a new random draw each tick, so chat lines appear at irregular intervals.
        if (timeCounter % max == rnd)
        {
            playRndDanmu();
        }
        timeCounter++;

        #endregion

        #region 进度开始控制器
        // The pre-start countdown runs while the parade waits; once the start time passes it
        // moves to Start, which the switch below plays.
        if (pbEnterData != null && _state == GroupState.Wait)
        {
            // StartTime is in milliseconds and server time in seconds. Example: StartTime 125000
            // and server time 100 leave 25 seconds, shown as minutes and seconds.
            int time = (int)(pbEnterData.StartTime / 1000) - ZeroTimerManager.Ins.ServerTime;

            // Clamping means a late join with a start time already passed switches to Start on the
            // same tick.
            time = time < 0 ? 0 : time;
            if (time > 0)
            {
                window.m_ctrl_stone.selectedIndex = 1;
                window.m_bg_stone.m_txt_time.text = Utils.TimeMinuteSec(time);
            }
            else
            {
                window.m_ctrl_stone.selectedIndex = 0;
                _state = GroupState.Start;
            }
        }
        #endregion

        #region 构造检阅流程
        switch (_state)
        {
            case GroupState.Start:
                // Shows the begin notice and countdown. When startTime reaches 0, the countdown
                // and notice are hidden and the first parade entry is requested.
                if (startTime == 10)
                {
                    ///播放检阅开始通知
                    window.m_ctrl_stone.selectedIndex = 1;
                    showGuoQingNotice(FGUIUtils.GetStringByLangID(ConfigNationalDayConstantVO.NationalDayBegin));
                }
                startTime--;
                window.m_bg_stone.m_txt_time.text = Utils.TimeMinuteSec(startTime);
                if (startTime == 0)
                {
                    window.m_ctrl_stone.selectedIndex = 0;
                    CloseGuoQingNotice();
                    ReqParadeInfo();
                }
                break;
            case GroupState.End:
                ///播放检阅结束通知
                showGuoQingNotice(FGUIUtils.GetStringByLangID(ConfigNationalDayConstantVO.NationalDayOver));

                // Without timing info the state only shows the notice; with it, the screen counts
                // down to EndTime and closes at zero.
                if (pbParadeTimeInfo != null)
                {
                    int time = (int)(pbParadeTimeInfo.EndTime / 1000) - ZeroTimerManager.Ins.ServerTime;

                    time = time < 0 ? 0 : time;
                    window.m_ctrl_stone.selectedIndex = 1;
                    window.m_bg_stone.m_txt_time.text = Utils.TimeMinuteSec(time);
                    if (time == 0)
                    {
                        OnClickClose();
                    }
                }
                break;
        }
        #endregion
    }

    private void playRndDanmu()
    {
        // Picks a configured line by random index and sends it as a normal danmu.
        int rnd = Utils.Rnd(0, ConfigNationalDayConstantVO.BulletChat.Length);
        int langId = ConfigNationalDayConstantVO.BulletChat[rnd];
        DanmuManager.Instance.SendDanmu(FGUIUtils.GetStringByLangID(langId), DanmuType.Normal);
    }

    #region 从Chat复制-------------------------

    /// <summary>
    /// 主界面滚动聊天内容
    /// </summary>
    private MainChatViewNew mMainChatView;

    private int selectChannel = 0; // 选中类型（聊天面版频道类型选项） 0 全部 1 自定义

    private List<ChannelType> totalChannel = new List<ChannelType>()  // 客户端所有聊天类型
        { ChannelType.TEAM, ChannelType.CLAN, ChannelType.NEARBY , ChannelType.LOCAL_WORLD, ChannelType.WORLD};

    private int currentChatHeight = 0; // 当前大小 0 低 1 高

    /// <summary>
    /// Both the chat-up and chat-settings buttons go to onClickChat, which tells them apart by
    /// FairyGUI component name.
    /// </summary>
    private void InitChat()
    {
        window.m_chatInfo.m_btn_chatup.onClick.Add(onClickChat);
        window.m_chatInfo.m_btn_chat_set.onClick.Add(onClickChat);
        window.m_chatInfo.m_btnAll.onClick.Add(onBtnAllClick);
        window.m_chatInfo.m_btnSys.onClick.Add(onBtnSysClick);
        window.m_chatInfo.m_btnCustom.onClick.Add(onBtnCustomClick);
        mMainChatView = new MainChatViewNew(this);
        mMainChatView.Init(window.m_chatInfo.m_list_chat);
    }

    /// <summary>
    /// 是否有系统频道选项
    /// </summary>
    bool isHasSystem => ChatModel.Ins.ChannelFilter.Contains(ChannelType.SYSTEM);
    
    // 刷新聊天大小箭头
    private void refreshArray()
    {
        // The arrow uses page 1 when the chat is low (0) and page 0 when it is high.
        window.m_chatInfo.m_btn_chatup.GetController("arrayCtrl").selectedIndex = currentChatHeight != 0 ? 0 : 1;
    }

    // 刷新聊天大小
    private void refreshChatHeight()
    {
        window.m_chatInfo.m_ctrl_chat.selectedIndex = currentChatHeight;
        mMainChatView.RefreshView();
    }

    // 刷新聊天频道选项
    private void refreshChannelBtns()
    {
        window.m_chatInfo.m_btnAll.GetController("select").selectedIndex = selectChannel != 0 ? 0 : 1; // 大于0是自定义选项被选中后串场景了
        window.m_chatInfo.m_btnCustom.GetController("select").selectedIndex = selectChannel == 1 ? 1 : 0;
        window.m_chatInfo.m_btnSys.GetController("select").selectedIndex = isHasSystem ? 1 : 0;
    }
    
    private void onClickChat(EventContext context)
    {
        // InitChat wires only btn_chatup and btn_chat_set to this handler.
        GButton btn = (GButton)context.sender;
        if (btn.name == "btn_chat")
        {
            Singleton<WindowManager>.Instance.Open<ChatSystemWindow>();
        }
        else if (btn.name == "btn_chatup")
        {
            // Toggles between low and high, then updates the arrow and resizes the list.
            currentChatHeight = currentChatHeight != 0 ? 0 : 1;
            refreshArray();
            refreshChatHeight();
        }
        else if (btn.name == "btn_chat_set")
        {
            Singleton<WindowManager>.Instance.Open<ChatSettingWindow>();
        }
        else if (btn.name == "btn_ios_judge_setting")
        {
            Singleton<WindowManager>.Instance.Open<SystemSettingWindow>();
        }

    }

    // 点击系统频道
    private void onBtnSysClick()
    {
        // Toggles the SYSTEM channel in the live filter and stores 1 or 0 per role under the
        // channel's enum name.
        if (isHasSystem)
        {
            ChatModel.Ins.RemoveChannel(ChannelType.SYSTEM);
            PlayerPrefsTool.SetRoleInt(ChannelType.SYSTEM.ToString(), 0);
        }
        else {
            ChatModel.Ins.AddChannelFilter(ChannelType.SYSTEM);
            PlayerPrefsTool.SetRoleInt(ChannelType.SYSTEM.ToString(), 1);
        }
        // 不刷新选中状态，因为描述过了
        refreshChannelBtns();
        mMainChatView.RefreshView(); // 刷新界面消息
    }

    // 点击自定义频道
    private void onBtnCustomClick()
    {
        // Custom is marked as selected before the filter window opens, so the buttons already show
        // it.
        selectChannel = 1;
        // 弹出自定义界面
        Singleton<WindowManager>.Instance.Open<MainChatChannelFilterWindow>();
        refreshChannelBtns();
    }

    // 点击全部频道
    private void onBtnAllClick()
    {
        // A repeat click on All returns early; otherwise the selection resets and the filter
        // setting is saved.
        if (selectChannel == 0)//已经选中了
        {
            return;
        }
        selectChannel = 0;
        bool hasSys = isHasSystem;
        refreshChannelBtns();
        ChatModel.Ins.SaveChannelFilterSetting();
    }
    #endregion
}
