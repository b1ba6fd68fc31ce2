/*
 * Drives a world-boss detail window on the FairyGUI framework. Init wires buttons and list
 * renderers once, then each Show takes a WorldBossInfo and its config and fills the title,
 * background tints, story, rewards, pets, boss model, the list of teams that killed the boss and
 * the list of related world monsters. Two event listeners redraw the boss or monster parts when
 * their data changes. Three pieces of state are shared across renderers: a cache of 3D models
 * keyed by holder component, a per-cell refresh countdown timer, and the current killer-team
 * index. That index is moved by the arrow buttons and by a repeating timer. Close stops all
 * timers.
 */
using System.Collections.Generic;
using ILGame;
using UI_Public;
using UI_WorldBoss;
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;
using BrinoVex;
using Zero;
using System;
using System.Text;

public class WorldBossDetailWindow : UIBaseViewMode
{
    public override string name { get { return "WorldBossDetailWindow"; } }
    public override string Package { get { return "UI_WorldBoss"; } }
    /// <summary>
    /// A fresh list is built on each read, so callers can change it without affecting later reads.
    /// </summary>
    public override List<string> DependPackageList
    {
        get
        {
            List<string> list = new List<string>();
            list.Add("UI_Public");
            list.Add("UI_Common");
            return list;
        }
    }
    public override EUILayer UILayer { get { return EUILayer.Middle; } }
    /// <summary>
    /// Every view setting above is a fixed value; the window system reads these to load the package
    /// and place the window.
    /// </summary>
    public override EUILiveModel UILiveModel => EUILiveModel.HideDispose;

    /// <summary>
    /// Generated FairyGUI component for this window. All UI access goes through it, and it is set
    /// once in Init before InitView runs.
    /// </summary>
    private UI_WorldBoss.UI_WorldBossDetailWindow window;
    /// <summary>
    /// Current boss data. Show and OnBossInfoUpdate replace it, and most update and render methods
    /// return early or skip work while it is null.
    /// </summary>
    private WorldBossInfo bossInfo;
    /// <summary>
    /// Config row of the current boss. It is always read from bossInfo.ConfigWorldBossVo right
    /// after bossInfo changes, so the two stay in step.
    /// </summary>
    private ConfigWorldBossVO bossConfig;
    private FixedTimer m_timer;
    /// <summary>
    /// Set together with petBaseVo by PetItemClick. Both must be non-null before showPetData draws
    /// the pet panel or the attribute renderers read them.
    /// </summary>
    private ConfigPetTypeVO petTypeData;
    private ConfigEnemyBaseVO petBaseVo;
    /// <summary>
    /// One UIModel per holder component. A list cell that is reused keeps its model, and later
    /// renders only swap the skin instead of adding another animator.
    /// </summary>
    private Dictionary<GObject, UIModel> _models = new Dictionary<GObject, UIModel>();
    /// <summary>
    /// Every refresh countdown timer that is still running. Close stops each one.
    /// </summary>
    private System.Collections.Generic.List<FixedTimer> timerRemoveList = new System.Collections.Generic.List<FixedTimer>();
    /// <summary>
    /// The countdown timer currently attached to each monster cell. It lets a re-render stop the
    /// cell's old timer before it starts a new one.
    /// </summary>
    private Dictionary<GObject, FixedTimer> _refreshTimers = new Dictionary<GObject, FixedTimer>();
    /// <summary>
    /// Model in the pet detail panel. It is created on the first pet click and re-skinned on later
    /// clicks.
    /// </summary>
    UIModel model = null;
    public override void Init()
    {
        base.Init();
        // The window must be fetched before InitView, because every Init step below dereferences
        // it.
        window = getUiWindow<UI_WorldBossDetailWindow>();
        InitView();
    }

    private void InitView()
    {
        InitControllers();
        InitButtons();
        InitLists();
        InitTimer();
        InitUI();
    }

    private void InitControllers()
    {
        if (window.m_ctrl_status != null)
        {
            // Index 0 is the default state; UpdateChallengeStatus picks the real one during Show.
            window.m_ctrl_status.selectedIndex = 0;
        }
    }

    private void InitButtons()
    {
        if (window.m_btn_back != null)
        {
            window.m_btn_back.onClick.Add(CloseView);
        }

        if (window.m_btn_go != null)
        {
            window.m_btn_go.onClick.Add(onChallengeBoss);
        }

        // The search button and the go button lead to the same challenge handler.
        window.m_btn_search.onClick.Add(onChallengeBoss);
        window.m_btn_goget.onClick.Add(onGoGetReward);

        window.m_btn_petInfo_back.onClick.Add(() =>
        {
            window.m_ctrl_isPetInfo.selectedIndex = 0;
        });

        // The pass-boss list starts hidden when the model has no world monsters yet.
        // UpdateMonsterList and the monster renderer show it once there are some.
        window.m_list_passBoss.visible = WorldBossModel.Ins.BossWorldMonsters.Count > 0 ? true : false;

        // The data value tells the two arrow buttons apart in ButtonSwitchClick: 1 steps back, any
        // other value steps forward.
        window.m_btn_Left.data = 1;
        window.m_btn_Left.onClick.Add(ButtonSwitchClick);

        window.m_btn_Right.data = 2;
        window.m_btn_Right.onClick.Add(ButtonSwitchClick);
    }

    private void InitLists()
    {
        if (window.m_list_reward != null)
        {
            window.m_list_reward.itemRenderer = RewardItemRenderer;
        }
        if (window.m_list_desc != null)
        {
            window.m_list_desc.itemRenderer = DescItemRenderer;
        }
        if (window.m_list_pets != null)
        {
            window.m_list_pets.itemRenderer = PetItemRenderer;
        }
        if (window.m_list_passBoss != null)
        {
            window.m_list_passBoss.itemRenderer = MonsterItemRenderer;
        }
        if (window.m_list_player != null)
        {
            // m_list_player is a component that wraps an inner GList. Each row of that inner list
            // is one killer team, rendered by PlayerItemRenderer2.
            window.m_list_player.m_list_player.itemRenderer = PlayerItemRenderer2;
            window.m_list_player.m_ctrl_status.selectedIndex = 1;
        }

        // The two attribute lists in the pet panel read petTypeData.Initial and
        // petTypeData.transInitial. They only render when showPetData sets their item count.
        window.m_cnt_petAttris.m_attriList1.itemRenderer = attriListRenderer1;
        window.m_cnt_petAttris.m_attriList2.itemRenderer = attriListRenderer2;
    }

    private void InitTimer()
    {
    }

    private void InitUI()
    {
        window.m_list_reward1.itemRenderer = RewardItemRenderer1;
        window.m_Tip.m_TipText.text = FGUIUtils.GetStringByLangID(61078);
        window.m_Tip2.text = FGUIUtils.GetStringByLangID(61079);
        window.m_boss_title.visible = false;
        // Registers Switch_list_player with FairyGUI's timer to run every 3 seconds. A repeat
        // count of 0 keeps it going until Close removes it.
        Timers.inst.Add(3, 0, Switch_list_player);
    }

    public override void Show(params object[] data)
    {
        base.Show(data);

        // bossInfo and bossConfig are only replaced when data is passed. The calls after this
        // block then run on whatever those fields already hold.
        if (data != null && data.Length > 0)
        {
            bossInfo = data[0] as WorldBossInfo;
            bossConfig = bossInfo.ConfigWorldBossVo;

            UpdateBossInfo();
            // For Status 0, the cached monster list is cleared and a fresh one is requested from
            // the server. SetDefaultData below then runs against the empty list and fills
            // defaults, and the server reply later raises WorldMonster_Update, which refreshes the
            // list.
            if (bossInfo.Status == 0)
            {
                WorldBossModel.Ins.ClearBossMonsterData();
                ProxyMgr.Ins.worldBossProxy.ReqWorldBossMonsterInfo(bossInfo.ConfigId);

            }

            // Both arrows appear only when at least two teams killed the boss. With one team there
            // is nothing to switch to.
            window.m_btn_Left.visible = bossInfo.KillersDic.Count > 1;
            window.m_btn_Right.visible = bossInfo.KillersDic.Count > 1;
        }
        SetDefaultData(bossConfig);
        UpdateKillersTeam();
    }

    public override void Close()
    {
        // Only the references to the models are dropped here; the models themselves are not
        // touched.
        _models.Clear();
        if (m_timer != null)
        {
            m_timer.Stop();
        }
        Timers.inst.Remove(Switch_list_player);
        // Every refresh timer is stopped before the lists are cleared, so no countdown callback
        // keeps writing to a cell after the window closes.
        for (int i = 0; i < timerRemoveList.Count; i++)
        {
            timerRemoveList[i].Stop();
            timerRemoveList[i] = null;

        }
        timerRemoveList.Clear();
        _refreshTimers.Clear();
        base.Close();
    }

    public override void AddListener()
    {
        // Paired with RemoveListener, which must remove the same two handlers.
        EventDispatcher.AddEventListener(EventID.WorldBoss_Update, OnBossInfoUpdate);
        EventDispatcher.AddEventListener(EventID.WorldMonster_Update, OnMonsterUpdate);
    }

    public override void RemoveListener()
    {
        EventDispatcher.RemoveEventListener(EventID.WorldBoss_Update, OnBossInfoUpdate);
        EventDispatcher.RemoveEventListener(EventID.WorldMonster_Update, OnMonsterUpdate);
    }

    #region 数据更新回调
    private void OnBossInfoUpdate()
    {
        if (bossInfo != null)
        {
            // The boss is looked up again by its config id, because the event carries no data. If
            // the model no longer has it, bossInfo stays null, and later updates are ignored
            // because the outer check fails.
            bossInfo = HotSingleton<WorldBossModel>.Ins.GetWorldBossInfo(bossInfo.ConfigId);
            if (bossInfo == null)
            {
                return;
            }
            bossConfig = bossInfo.ConfigWorldBossVo;
            UpdateBossInfo();
        }
    }

    private void OnMonsterUpdate()
    {
        UpdateMonsterList();

    }
    #endregion

    #region UI更新方法
    /// <summary>
    /// Refreshes every boss-driven part of the window. The order matters: UpdateBackground sets the
    /// status controller and title text, and the later UpdateChallengeStatus overwrites the status
    /// controller with its own rule.
    /// </summary>
    private void UpdateBossInfo()
    {
        if (bossInfo == null) return;

        // 更新标题
        if (window.m_txt_title != null)
        {
            window.m_txt_title.text = bossInfo.Name;
        }

        // 更新背景
        UpdateBackground();

        // 更新剧情
        UpdateBossStory();

        // 更新挑战状态
        UpdateChallengeStatus();

        // 更新奖励
        UpdateRewardList();

        // 更新信息描述
        UpdateDescList();

        // 更新神兽列表
        UpdatePetList();

        // 更新模型
        UpdateBossModel();

        UpdatePlayers();

        UpdateUI();
    }


    private void UpdateUI()
    {
        // Only the config's big-title id is used here; the view reads nothing from bossInfo.
        window.m_boss_title_text.text = FGUIUtils.GetStringByLangID(bossConfig.bigTitleText);
    }

    private void UpdateBackground()
    {

        if (window.m_bg != null && bossInfo != null)
        {
            window.m_bg.url = getResourceUrl(bossConfig.bottom);
        }
        if (window.m_bg1 != null)

        {
            window.m_bg1.color = FGUIUtils.ParseColor(bossConfig.topPatternColour);
        }
        if (window.m_bg2 != null)
        {
            window.m_bg2.color = FGUIUtils.ParseColor(bossConfig.bottomPatternColour);

        }

        // One tint from the config is applied to the 13 pattern loaders named dt1 to dt13.
        Color patternColor = FGUIUtils.ParseColor(bossConfig.PatternColour);
        for (int i = 0; i < 13; i++)
        {
            string name = "dt" + (i + 1);
            GLoader dt = window.GetChild(name).asLoader;
            if (dt != null)
            {
                dt.color = patternColor;
            }
        }

        window.m_bg_m.m_ctrl_island.selectedIndex = bossConfig.island;







        // 可以根据配置表中的背景设置
        window.m_title_bg.url = getResourceUrl(bossConfig.bossTitleBottom);
        // Replaces the boss name that UpdateBossInfo wrote into the same text field just before.
        window.m_txt_title.text = FGUIUtils.GetStringByLangID(bossConfig.bossTitleText);

        window.m_reward_bg.color = FGUIUtils.ParseColor(bossConfig.rewardBottomColour);

        // Status 0 selects index 1, any other status selects index 0. UpdateChallengeStatus runs
        // after this in UpdateBossInfo and sets the final value.
        window.m_ctrl_status.selectedIndex = bossInfo.Status == 0 ? 1 : 0;

        if (bossInfo.KillTimeList.Count > 0)
        {
            // Shows the kill date of the team at CurrKillersIndex. This assumes KillTimeList has
            // an entry at each team index.
            window.m_txt_passTime.SetVar("value", Utils.ConvertIntToDateTime(bossInfo.KillTimeList[CurrKillersIndex]).ToString("yyyy年MM月dd日")).FlushVars();


        }

        // Index 1 when the config lists at least one unlockable pet, otherwise 0.
        window.m_ctl_isHavePetData.selectedIndex = bossConfig.allUnlockPet.Count > 0 ? 1 : 0;

        // The colour scheme is picked by substring of the background resource name, checked in
        // this order. A name matching none of the four leaves the controller as it was.
        if (bossConfig.bottom.Contains("002"))
        {
            window.m_Ctl_Color.selectedIndex = 1;
        }
        else if (bossConfig.bottom.Contains("001"))
        {
            window.m_Ctl_Color.selectedIndex = 0;
        }
        else if (bossConfig.bottom.Contains("003"))
        {
            window.m_Ctl_Color.selectedIndex = 2;
        }
        else if (bossConfig.bottom.Contains("004"))
        {
            window.m_Ctl_Color.selectedIndex = 3;
        }
    }

    private void UpdatePassView()
    {
        window.m_txt_passTime.text = "";
    }


    private void UpdateBossStory()
    {
        if (window.m_txt_story != null && bossInfo != null)
        {
            window.m_txt_story.text = bossInfo.Story;
        }
    }

    private void UpdateChallengeStatus()
    {
        if (bossInfo == null) return;

        // 根据挑战状态显示不同的UI
        window.m_ctrl_status.selectedIndex = (bossInfo.Unlocked && !bossInfo.Killed) ? 0 : 1;
    }


    private void UpdateChallengeCount()
    {
        if (bossInfo == null) return;
    }

    private void UpdateRewardList()
    {
        // With a null reward list the list is emptied, so rewards from a previous boss are not
        // left on show.
        if (bossInfo?.RewardList != null && window.m_list_reward != null)
        {
            window.m_list_reward.numItems = bossInfo.RewardList.Count;
        }
        else
        {
            window.m_list_reward.numItems = 0;
        }
        // The second reward list is sized from the config's preview items, not from bossInfo.
        window.m_list_reward1.numItems = bossConfig.previewItem.Count;


    }

    private void UpdateDescList()
    {
        if (bossInfo?.DescList != null && window.m_list_desc != null)
        {
            // Unlike the reward list, a null DescList leaves the old item count in place.
            window.m_list_desc.numItems = bossInfo.DescList.Count;
        }
    }

    private void UpdatePetList()
    {
        // When PetList is null, the placeholder is shown and the pet list keeps its previous
        // count.
        if (bossInfo?.PetList != null && window.m_list_pets != null)
        {
            window.m_list_pets.numItems = bossInfo.PetList.Count;
            window.m_NoDataPetItem.visible = false;
        }
        else
        {
            window.m_NoDataPetItem.visible = true;
        }
    }

    private void UpdateBossModel()
    {
        if (bossInfo == null) return;
        GComponent modelHolder = window.m_cnt_bossModel;
        UIModel model = null;
        var npcID = bossConfig.npcID;
        // The boss model's skin is the graphicname of the boss's NPC config row.
        int skinID = ConfigNpcMgr.Ins.getVO(npcID).graphicname;
        // The first render creates an animator in the holder and caches it. Later renders on the
        // same holder reuse the cached model and only change its skin.
        if (!_models.ContainsKey(modelHolder))
        {
            model = AddAnimator((uint)skinID, window.m_cnt_bossModel);
            _models.Add(modelHolder, model);
        }
        else
        {
            model = _models[modelHolder];
            if (model != null)
            {
                model.SetAnimation((uint)skinID, true);
            }
        }

    }

    private void UpdateTimer()
    {
        if (bossInfo != null && bossInfo.RemainTime > 0)
        {
            // 更新状态
            UpdateChallengeStatus();
        }
    }

    private void UpdateMonsterList()
    {
        if (WorldBossModel.Ins.BossWorldMonsters != null && WorldBossModel.Ins.BossWorldMonsters.Count > 0)
        {
            // An empty or null monster list leaves the list's item count and visibility as they
            // were.
            window.m_list_passBoss.numItems = WorldBossModel.Ins.BossWorldMonsters.Count;

            window.m_list_passBoss.visible = WorldBossModel.Ins.BossWorldMonsters.Count > 0 ? true : false;

        }
    }

    private void SetDefaultData(ConfigWorldBossVO data)
    {
        // WorldBossModel.Ins.SetDefaultData is only called when the model has no monsters, so data
        // that has already loaded is not replaced by config defaults.
        if (WorldBossModel.Ins.BossWorldMonsters.Count == 0)
        {
            WorldBossModel.Ins.SetDefaultData(data);
            UpdateMonsterList();
        }
        else
        {
            UpdateMonsterList();
        }
    }
    #endregion
    private void UpdatePlayers()
    {
        // Shows one row per killer team. This requires the team at CurrKillersIndex to have at
        // least one player; otherwise the whole list is emptied.
        if (bossInfo != null && bossInfo.KillersDic != null && bossInfo.KillersDic.Count > 0 && bossInfo.KillersDic[CurrKillersIndex].Count > 0)
        {
            window.m_list_player.m_list_player.numItems = bossInfo.KillersDic.Count;
        }
        else
        {
            window.m_list_player.m_list_player.numItems = 0;
        }

    }
    #region Item渲染回调
    private void RewardItemRenderer(int index, GObject obj)
    {
        // Returns without touching the cell when the index is past the list, for example when a
        // render runs after RewardList got shorter.
        if (bossInfo?.RewardList == null || index >= bossInfo.RewardList.Count) return;

        var itemInfo = bossInfo.RewardList[index];
        var itemFrame = obj as UI_ItemPublicFrame;
        CommonConfigItemData _commonConfigItemData = new CommonConfigItemData();
        // Builds an item view from the reward's id, count and bind flag, with the other two fields
        // set to 0.
        _commonConfigItemData.Creation(itemInfo.Id, 0, itemInfo.Count, 0, itemInfo.Bind);
        setItemData(itemFrame, _commonConfigItemData);
    }

    private void RewardItemRenderer1(int index, GObject obj)
    {
        var itemInfo = bossConfig.previewItem[index];
        var itemFrame = obj as UI_ItemPublicFrame;
        CommonConfigItemData _commonConfigItemData = new CommonConfigItemData();
        // Preview items carry only an id, so the count and every other field are 0.
        _commonConfigItemData.Creation(itemInfo, 0, 0, 0, 0);
        setItemData(itemFrame, _commonConfigItemData);
    }

    private void DescItemRenderer(int index, GObject obj)
    {
        if (bossInfo?.DescList == null || index >= bossInfo.DescList.Count) return;

        var descItem = bossInfo.DescList[index];
        var descCell = obj as UI_CntDesc1;

        descCell.m_txt_content.text = descItem;
    }

    private void PetItemRenderer(int index, GObject obj)
    {
        var petItem = obj as UI_CntPetItem;
        // Each pet cell's background takes the config's pet colour, so cells match the current
        // boss.
        petItem.m_petItem_bg.color = FGUIUtils.ParseColor(bossConfig.petBottomColour);
        var petAvatar = petItem.m_cnt_pet.m_head;

        ConfigEnemyBaseVO petConfig = bossInfo.PetList[index];
        petItem.m_txt_name.text = FGUIUtils.GetStringByLangID(petConfig.name);
        petAvatar.m_PetAvatar.GetController("showPetHeadCon").selectedIndex = 1;
        petAvatar.m_PetAvatar.GetController("hideFrame").selectedIndex = 1;
        petAvatar.m_PetAvatar.GetController("qualityCon").selectedIndex = petConfig.petQuality;
        petAvatar.m_PetAvatar.icon = FGUIUtils.GetLoaderUrl("UI_Public", petConfig.icon_pethead);

        obj.touchable = true;

        // Passing false makes petPropertyShow always show the plain elemental attributes for these
        // cells.
        petPropertyShow(petItem.m_list_attri, petConfig, false);
        petItem.m_gradeButton.GetController("gradeCon").selectedIndex = petConfig.petQuality;

        // The cell's data holds the pet config, which PetItemClick reads to open the detail panel.
        petItem.data = petConfig;
        petItem.onClick.Add(PetItemClick);

    }

    private void MonsterItemRenderer(int index, GObject obj)
    {
        var monsterItem = obj as UI_CntPassBossItem;
        // Visibility is set again on each render, which keeps the list shown once any monster
        // exists.
        window.m_list_passBoss.visible = WorldBossModel.Ins.BossWorldMonsters.Count > 0 ? true : false;
        // JumpMap is the scene id used both to look up the scene name here and as the target map
        // in AutoMoveFuc.
        LiveWorldMonster _worldMonster = WorldBossModel.Ins.BossWorldMonsters[index];
        var monster = _worldMonster.JumpMap;

        var npc = ConfigNpcMgr.Ins.getVO(_worldMonster.NpcId);
        var scene = ConfigSceneMgr.Ins.getVO(monster);
        monsterItem.data = _worldMonster;
        monsterItem.m_icon.url = getResourceUrl(bossConfig.bossTitleBottom);
        // Fills the "value" variable of the text template with the monster's remaining count.
        monsterItem.m_txt_left.SetVar("value", _worldMonster.Count.ToString()).FlushVars();


        // When the scene id has no config row, a fixed language string stands in for the map name.
        // The level text is the same in both branches.
        if (scene == null)
        {
            monsterItem.m_txt_level.text = "Lv." + _worldMonster.Level;
            monsterItem.m_txt_map.SetVar("value", FGUIUtils.GetStringByLangID(888004)).FlushVars();
        }
        else
        {
            monsterItem.m_txt_level.text = "Lv." + _worldMonster.Level;
            monsterItem.m_txt_map.SetVar("value", FGUIUtils.GetStringByLangID(scene.name)).FlushVars();
        }

        // Uses the same holder-keyed model cache as the boss model, so a recycled cell changes its
        // monster skin in place.
        GComponent modelHolder = monsterItem.m_cnt_bossModel;
        UIModel model = null;
        int skinID = npc.graphicname;
        if (!_models.ContainsKey(modelHolder))
        {
            model = AddAnimator((uint)skinID, monsterItem.m_cnt_bossModel);
            _models.Add(modelHolder, model);
        }
        else
        {
            model = _models[modelHolder];
            if (model != null)
            {
                model.SetAnimation((uint)skinID, true);
            }
        }

        // These handlers replace any earlier ones on every render, so a reused cell keeps one
        // listener each.
        monsterItem.onClick.Set(MonsterClick);
        monsterItem.m_BtnJumpMap.onClick.Set(() =>
        {
            AutoMoveFuc(_worldMonster);

        });

        #region 刷新计时
        // A cell that held another monster before still has that monster's countdown, which must
        // stop before a new one starts.
        FixedTimer oldRefreshTimer;
        if (_refreshTimers.TryGetValue(monsterItem, out oldRefreshTimer))
        {
            oldRefreshTimer.Stop();
            timerRemoveList.Remove(oldRefreshTimer);
            _refreshTimers.Remove(monsterItem);
            // The stopped countdown belonged to the cell's previous monster, so it is not left on show.
            monsterItem.m_RefreshTimeBG.visible = false;
            monsterItem.m_RefreshTimeText.visible = false;
        }
        // A refresh time of 0 or less means no countdown is made for this monster.
        if (_worldMonster.ServerRefreshTime > 0)
        {
            monsterItem.m_RefreshTimeBG.visible = false;
            monsterItem.m_RefreshTimeText.visible = false;
            // The countdown timer is created on every render of this cell, replacing the cell's
            // previous one, and the rest are stopped in Close; it ticks once per second from the
            // first frame.
            var refreshTimer = HotSingleton<ZeroTimerManager>.Ins.StartRepeatFixTimer(0, 1, new System.Action<FixedTimer>((timer) =>
            {
                // ServerRefreshTime is in milliseconds and ServerTime is in seconds. Example: a
                // refresh at 1,000,060,000 ms with ServerTime 1,000,000 s gives 60 seconds left,
                // which FormatTime turns into "1" with the minute text.
                var targetTime = DateTimeOffset.FromUnixTimeMilliseconds(_worldMonster.ServerRefreshTime);
                var currentTime = DateTimeOffset.FromUnixTimeSeconds((long)HotSingleton<ZeroTimerManager>.Ins.ServerTime);
                var timeLeft = targetTime - currentTime;
                string countdown = FormatTime(timeLeft.TotalSeconds);
                if (timeLeft.TotalSeconds >= 0)
                {
                    // The widgets are only switched on from hidden, and only while the monster's
                    // count is 0. After the time has passed, the tick leaves the widgets and the
                    // last text as they are.
                    if (monsterItem.m_RefreshTimeBG.visible == false)
                    {
                        monsterItem.m_RefreshTimeBG.visible = _worldMonster.Count == 0;
                        monsterItem.m_RefreshTimeText.visible = _worldMonster.Count == 0;
                    }
                    monsterItem.m_RefreshTimeText.text = countdown;
                }

            }));

            // Tracked in two places: the list so Close can stop it, and the map so the next render
            // of this cell can replace it.
            timerRemoveList.Add(refreshTimer);
            _refreshTimers[monsterItem] = refreshTimer;
        }
        #endregion
    }

    /// <summary>
    /// Turns seconds into one number with one unit text. Example: 7265 seconds gives hours 2 and
    /// minutes 1, and only the hours branch applies, so the result is "2" with the hours text. For
    /// 90 seconds, minutes 1 gives "1" with the minute text.
    /// </summary>
    private string FormatTime(double seconds)
    {
        // 获取总秒数转换为整数
        int totalSeconds = (int)seconds;

        // 转换为天、小时、分钟、秒
        int days = totalSeconds / (24 * 3600);
        // Hours are taken within a day, and days are computed but never appended to the result.
        int hours = (totalSeconds % (24 * 3600)) / 3600;
        int minutes = (totalSeconds % 3600) / 60;
        int remainingSeconds = totalSeconds % 60;
        string langID = "";
        // 构造输出字符串
        StringBuilder result = new StringBuilder();
        if (hours > 0)
        {
            result.Append($"{(hours)}");
            langID = FGUIUtils.GetStringByLangID(72974);
        }
        if (minutes > 0 && hours <= 0)
        {
            result.Append($"{(minutes)}");
            langID = FGUIUtils.GetStringByLangID(72975);
        }
        // Under a minute but above zero, the value is shown as 1 with the minute text. So 45
        // seconds shows "1".
        if (minutes <= 0 && hours <= 0 && remainingSeconds > 0)
        {
            result.Append($"{(1)}");
            langID = FGUIUtils.GetStringByLangID(72975);
        }



        // Zero or negative input matches no branch, so langID keeps its starting value.
        return string.Format(langID, result);
    }
    /// <summary>
    /// Renders one player of one team. index is the player's place within the team, and TeamIndex
    /// is the key into KillersDic.
    /// </summary>
    private void PlayerItemRenderer(int index, GObject obj, int TeamIndex)
    {
        var playerItem = obj as UI_CntPassPlayerItem;

        var sPlayerInfo = bossInfo.KillersDic[TeamIndex][index];
        playerItem.m_txt_roleName.text = sPlayerInfo.RoleName;
        GComponent modelHolder = playerItem.m_cnt_playerModel;
        UIModel model = null;
        // The player's model skin comes from the ride model, and it is cached per holder like the
        // monster models.
        int skinID = sPlayerInfo.GetAniIdByRideModelId();
        if (!_models.ContainsKey(modelHolder))
        {
            model = AddAnimator((uint)skinID, playerItem.m_cnt_playerModel);
            _models.Add(modelHolder, model);
        }
        else
        {
            model = _models[modelHolder];
            if (model != null)
            {
                model.SetAnimation((uint)skinID, true);
            }
        }


    }


    /// <summary>
    /// index is the team's position in the player list. KillersDic is read with it directly, which
    /// assumes team keys run from 0 to Count - 1.
    /// </summary>
    private void PlayerItemRenderer2(int index, GObject obj)
    {
        // 循环所有队伍的玩家数据
        var playerItem = obj as UI_list_playerItem;

        if (bossInfo.KillersDic.Count > 0)
        {
            playerItem.m_ctrl_status.selectedIndex = 1;
        }

        // Each team row has five fixed slots. Slots up to the team's size are shown and filled;
        // the rest are hidden, so a team of 3 shows slots 1 to 3 and hides 4 and 5.
        for (var i = 0; i < 5; i++)
        {
            // 根据信息进行渲染队伍
            if (i < bossInfo.KillersDic[index].Count)
            {
                switch (i)
                {
                    case 0:
                        playerItem.m_player1.visible = true;
                        PlayerItemRenderer(i, playerItem.m_player1, index);
                        break;
                    case 1:
                        playerItem.m_player2.visible = true;
                        PlayerItemRenderer(i, playerItem.m_player2, index);
                        break;
                    case 2:
                        playerItem.m_player3.visible = true;
                        PlayerItemRenderer(i, playerItem.m_player3, index);
                        break;
                    case 3:
                        playerItem.m_player4.visible = true;
                        PlayerItemRenderer(i, playerItem.m_player4, index);
                        break;
                    case 4:
                        playerItem.m_player5.visible = true;
                        PlayerItemRenderer(i, playerItem.m_player5, index);
                        break;
                }
            }
            else
            {
                switch (i)
                {
                    case 0:
                        playerItem.m_player1.visible = false;
                        break;
                    case 1:
                        playerItem.m_player2.visible = false;
                        break;
                    case 2:
                        playerItem.m_player3.visible = false;
                        break;
                    case 3:
                        playerItem.m_player4.visible = false;
                        break;
                    case 4:
                        playerItem.m_player5.visible = false;
                        break;
                }
            }


        }
    }
    #endregion


    # region 事件回调
    private void PetItemClick(EventContext context)
    {
        UI_CntPetItem petItem = context.sender as UI_CntPetItem;
        // The cell's data was set to its pet config by PetItemRenderer. The pet type row is then
        // looked up by PetType.
        petBaseVo = petItem.data as ConfigEnemyBaseVO;
        petTypeData = ConfigPetTypeMgr.Ins.getVO(petBaseVo.PetType);
        showPetData();

    }

    private void MonsterClick(EventContext context)
    {
        var widget = context.sender as UI_CntPassBossItem;
        var monster = widget.data;

    }

    private void AutoMoveFuc(LiveWorldMonster bossWorldMonster)
    {
        ConfigSceneVO title = ConfigSceneMgr.Ins.getVO(bossWorldMonster.JumpMap);



        // A team member who is following the team cannot move alone, so a tip is shown and nothing
        // else happens.
        if (TeamModel.Ins.IsMemberAndFollow())
        {
            HotSingleton<TipsMgr>.Ins.ShowLanguageTips(520323);
            return;
        }

        if (title != null)
        {
            // Moves to the first teleporter point of the target scene and hides all windows,
            // including this one. If the scene has no config row, nothing happens.
            AutoMove(bossWorldMonster.JumpMap, title.teleporter[0][0], title.teleporter[0][1]);
            Singleton<WindowManager>.Instance.HideAllWindow();
        }




    }

    private void onSearchBoss(EventContext context)
    {
    }

    /// <summary>
    /// Index of the killer team now shown. It is shared by the arrow buttons, the 3-second cycling
    /// timer, the kill date and the team title, and it is kept in the range 0 to team count - 1.
    /// </summary>
    int CurrKillersIndex = 0;

    private void onGoGetReward(EventContext context)
    {

    }
    private void ButtonSwitchClick(EventContext context)
    {
        // Back wraps to the last team and forward wraps to the first. With 3 teams, back from 0
        // goes to 2, and forward from 2 goes to 3 and then resets to 0.
        if ((int)context.sender.data == 1)
        {
            CurrKillersIndex -= 1;
            if (CurrKillersIndex < 0)
            {
                CurrKillersIndex = bossInfo.KillersDic.Count - 1;
            }

        }
        else
        {
            CurrKillersIndex += 1;
            if (bossInfo.KillersDic.Count == 0)
            {
                CurrKillersIndex = 0;
            }
            if (bossInfo.KillersDic.Count <= CurrKillersIndex && bossInfo.KillersDic.Count > 0)
            {
                CurrKillersIndex = 0;

            }
        }
        Log.Zero1($"CurrKillersIndex_______________   {CurrKillersIndex}");
        // Scrolls the player list to the chosen team before the title and date follow it.
        window.m_list_player.m_list_player.ScrollToView(CurrKillersIndex, true);
        UpdateKillersTeam();

    }

    private void UpdateKillersTeam()
    {
        if (bossInfo.KillersDic.Count > 1)
        {
            // With more than one team, the 1-based team number is appended to the title, so index
            // 1 shows the title followed by 2.
            window.m_TeamTitleText.text = FGUIUtils.GetStringByLangID(72946) + (CurrKillersIndex + 1);
        }
        else
        {
            window.m_TeamTitleText.text = FGUIUtils.GetStringByLangID(72946);
        }

        if (bossInfo.KillTimeList.Count > 0)
        {
            window.m_txt_passTime.SetVar("value", Utils.ConvertIntToDateTime(bossInfo.KillTimeList[CurrKillersIndex]).ToString("yyyy年MM月dd日")).FlushVars();
        }
    }

    private void Switch_list_player(object param)
    {
        // Steps forward with the same wrap rule as the forward arrow. The list and title only move
        // when there is at least one team.
        CurrKillersIndex += 1;
        if (bossInfo.KillersDic.Count == 0)
        {
            CurrKillersIndex = 0;
        }
        if (bossInfo.KillersDic.Count <= CurrKillersIndex && bossInfo.KillersDic.Count > 0)
        {
            CurrKillersIndex = 0;

        }

        if (bossInfo.KillersDic.Count > 0)
        {
            window.m_list_player.m_list_player.ScrollToView(CurrKillersIndex, true);
            UpdateKillersTeam();
        }

    }


    private void onChallengeBoss(EventContext context)
    {
        if (TeamModel.Ins.IsMemberAndFollow())
        {
            HotSingleton<TipsMgr>.Ins.ShowLanguageTips(520323);
            return;
        }
        // Moves to the boss NPC's floor and birth point, then closes this window. Nothing happens
        // when the NPC has no config row.
        var vo = ConfigNpcMgr.Ins.getVO(bossConfig.npcID);
        if (vo != null)
        {
            AutoMove(vo.floorid, vo.borncenter[0], vo.borncenter[1]);
            OnClickClose();
        }
    }

    private void CloseView()
    {
        Singleton<WindowManager>.Instance.Close<WorldBossDetailWindow>();
    }

    /// <summary>
    /// Every resource URL built here points into this window's own package.
    /// </summary>
    private string getResourceUrl(string name)
    {
        return FGUIUtils.GetLoaderUrl("UI_WorldBoss", name);
    }
    #endregion


    #region 以下是代码复制

    /// <summary>
    /// Shows four attributes of a pet in the given list. The attribute pairs are first gathered
    /// into a map of id to value, and a later pair with the same id replaces an earlier one.
    /// isPetMM is true only when the pet passes IsMM and the caller allows it, and it selects the
    /// alternate attribute keys for every row.
    /// </summary>
    public static void petPropertyShow(GList list, ConfigEnemyBaseVO petData, bool isShowMMAttri = true)
    {
        var isPetMM = PetModel.Ins.IsMM(petData.id) & isShowMMAttri;
        var attriButes = new Dictionary<int, int>();
        for (var i = 0; i < petData.attribute.Count; i++)
        {
            attriButes[petData.attribute[i][0]] = petData.attribute[i][1];
        }
        // The renderer lambda closes over this pet's map, so setting it again for another pet
        // replaces the old one.
        list.itemRenderer = (int index, GObject obj) =>
        {
            var item = obj as UI_petPropertyItem;
            item.m_enementCon.selectedIndex = index;
            var value = 0;
            switch (index)
            {
                case 0:
                    {
                        if (isPetMM)
                        {
                            value = attriButes.ContainsKey(ConfigDefinitionVO.tghOfMaleifeiya) ? attriButes[ConfigDefinitionVO.tghOfMaleifeiya] : 0;
                        }
                        else
                        {
                            value = attriButes.ContainsKey(ConfigDefinitionVO.earth) ? attriButes[ConfigDefinitionVO.earth] : 0;
                        }
                        break;
                    }

                case 1:
                    {
                        if (isPetMM)
                        {
                            value = attriButes.ContainsKey(ConfigDefinitionVO.vitalOfMaleifeiya) ? attriButes[ConfigDefinitionVO.vitalOfMaleifeiya] : 0;
                        }
                        else
                        {
                            value = attriButes.ContainsKey(ConfigDefinitionVO.water) ? attriButes[ConfigDefinitionVO.water] : 0;
                        }
                        break;
                    }

                case 2:
                    {
                        if (isPetMM)
                        {
                            value = attriButes.ContainsKey(ConfigDefinitionVO.strOfMaleifeiya) ? attriButes[ConfigDefinitionVO.strOfMaleifeiya] : 0;
                        }
                        else
                        {
                            value = attriButes.ContainsKey(ConfigDefinitionVO.fire) ? attriButes[ConfigDefinitionVO.fire] : 0;
                        }
                        break;
                    }

                case 3:
                    {
                        if (isPetMM)
                        {
                            value = attriButes.ContainsKey(ConfigDefinitionVO.dexOfMaleifeiya) ? attriButes[ConfigDefinitionVO.dexOfMaleifeiya] : 0;
                        }
                        else
                        {
                            value = attriButes.ContainsKey(ConfigDefinitionVO.wind) ? attriButes[ConfigDefinitionVO.wind] : 0;
                        }
                        break;
                    }
            }
            item.title = value.ToString();
            // A row with value 0 is hidden, unless isPetMM is set, in which case every row shows.
            // The list is resized after each row so hidden rows take no space.
            item.visible = (value > 0 || isPetMM);
            list.ResizeToFit();
        };
        // Setting the count runs the renderer for all four rows at once.
        list.numItems = 4;
    }
    #endregion
    /// <summary>
    /// Opens the pet detail panel; the back button returns the controller to 0.
    /// </summary>
    void showPetData()
    {
        if (petTypeData != null && petBaseVo != null)
        {
            window.m_ctrl_isPetInfo.selectedIndex = 1;
            window.m_petName.text = petTypeData.name.FormatStringByLangID();
            window.m_gradeButton.GetController("gradeCon").selectedIndex = petBaseVo.petQuality;
            if (model == null)
            {
                model = AddAnimator((uint)petBaseVo.petSkin, window.m_petModel);
            }
            else
            {
                model.SetAnimation((uint)petBaseVo.petSkin, true);

            }
            // The two growth ranges are drawn as "low-high" from the first two entries of each
            // rate array. The attribute lists are then redrawn by setting their counts.
            PetUtil.petPropertyShowTwo(window.m_natureList, petBaseVo.attribute);
            window.m_cnt_petAttris.m_growUp1.SetVar("num", string.Format($"{petTypeData.growthRate[0]}-{petTypeData.growthRate[1]}")).FlushVars();
            window.m_cnt_petAttris.m_growUp2.SetVar("num", string.Format($"{petTypeData.transGrowthRate[0]}-{petTypeData.transGrowthRate[1]}")).FlushVars();
            window.m_cnt_petAttris.m_attriList1.numItems = 4;
            window.m_cnt_petAttris.m_attriList2.numItems = 4;
            window.m_txt_skill_desc.text = "";
        }
    }
    #region 以下是代码复制

    /// <summary>
    /// Finds the row in petTypeData.Initial whose first entry is the attribute picked by index, and
    /// shows its second and third entries as a range. For example, a row [maxHp, 20, 30] shows
    /// "20-30".
    /// </summary>
    void attriListRenderer1(int index, GObject obj)
    {
        var item = obj as UI_petAtlasAttriNewItem;
        item.m_attriNameCon.selectedIndex = index;
        //通过属性类型 id 获取类型
        var type = ConfigDefinitionVO.maxHp;
        switch (index)
        {
            //体力
            case 0:
                type = ConfigDefinitionVO.maxHp;
                break;
            //力量
            case 1:
                type = ConfigDefinitionVO.attack;
                break;
            //防御
            case 2:
                type = ConfigDefinitionVO.def;
                break;
            //敏捷
            case 3:
                type = ConfigDefinitionVO.quick;
                break;
        }
        // Rows are skipped when the index is not below the table's size. A table with 3 rows
        // leaves the fourth cell's text unset.
        if (index < petTypeData.Initial.Count)
        {
            List<int> attrInitials = null;
            for (int i = 0; i < petTypeData.Initial.Count; i++)
            {
                if (petTypeData.Initial[i][0] == type)
                {
                    attrInitials = petTypeData.Initial[i];
                    break;
                }
            }
            if (attrInitials != null)
                item.m_attriName.SetVar("num", string.Format($"{attrInitials[1]}-{attrInitials[2]}")).FlushVars();
        }

    }
    /// <summary>
    /// Same as attriListRenderer1, but it reads the transInitial table, for example a row [attack,
    /// 5, 9] shows "5-9".
    /// </summary>
    void attriListRenderer2(int index, GObject obj)
    {
        var item = obj as UI_petAtlasAttriNewItem;
        item.m_attriNameCon.selectedIndex = index;
        //通过属性类型 id 获取类型
        var type = ConfigDefinitionVO.maxHp;
        switch (index)
        {
            //体力
            case 0:
                type = ConfigDefinitionVO.maxHp;
                break;
            //力量
            case 1:
                type = ConfigDefinitionVO.attack;
                break;
            //防御
            case 2:
                type = ConfigDefinitionVO.def;
                break;
            //敏捷
            case 3:
                type = ConfigDefinitionVO.quick;
                break;
        }
        if (index < petTypeData.transInitial.Count)
        {
            List<int> attrInitials = null;
            for (int i = 0; i < petTypeData.transInitial.Count; i++)
            {
                if (petTypeData.transInitial[i][0] == type)
                {
                    attrInitials = petTypeData.transInitial[i];
                    break;
                }
            }

            if (attrInitials != null)
                item.m_attriName.SetVar("num", string.Format($"{attrInitials[1]}-{attrInitials[2]}")).FlushVars();
        }
    }
    void attriListRenderer3(int index, GObject obj)
    {
        var item = obj as UI_petAtlasAttriNewItem;
        item.m_attriNameCon.selectedIndex = index;
        //通过属性类型 id 获取类型
        var type = ConfigDefinitionVO.maxHp;
        switch (index)
        {
            //体力
            case 0:
                type = ConfigDefinitionVO.maxHp;
                break;
            //力量
            case 1:
                type = ConfigDefinitionVO.attack;
                break;
            //防御
            case 2:
                type = ConfigDefinitionVO.def;
                break;
            //敏捷
            case 3:
                type = ConfigDefinitionVO.quick;
                break;
        }
        if (index < petTypeData.FullLevel.Count)
        {
            List<int> attrInitials = null;
            for (int i = 0; i < petTypeData.FullLevel.Count; i++)
            {
                if (petTypeData.FullLevel[i][0] == type)
                {
                    attrInitials = petTypeData.FullLevel[i];
                    break;
                }
            }
            if (attrInitials != null)
                item.m_attriName.SetVar("num", string.Format($"{attrInitials[1]}-{attrInitials[2]}")).FlushVars();
        }

    }

    void attriListRenderer4(int index, GObject obj)
    {
        var item = obj as UI_petAtlasAttriNewItem;
        item.m_attriNameCon.selectedIndex = index;
        //通过属性类型 id 获取类型
        var type = ConfigDefinitionVO.maxHp;
        switch (index)
        {
            //体力
            case 0:
                type = ConfigDefinitionVO.maxHp;
                break;
            //力量
            case 1:
                type = ConfigDefinitionVO.attack;
                break;
            //防御
            case 2:
                type = ConfigDefinitionVO.def;
                break;
            //敏捷
            case 3:
                type = ConfigDefinitionVO.quick;
                break;
        }
        if (index < petTypeData.transFullLevel.Count)
        {
            List<int> attrInitials = null;
            for (int i = 0; i < petTypeData.transFullLevel.Count; i++)
            {
                if (petTypeData.transFullLevel[i][0] == type)
                {
                    attrInitials = petTypeData.transFullLevel[i];
                    break;
                }
            }
            if (attrInitials != null)
                item.m_attriName.SetVar("num", string.Format($"{attrInitials[1]}-{attrInitials[2]}")).FlushVars();
        }
    }
    #endregion
}
