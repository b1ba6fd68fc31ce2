/*
 * Drives an NPC conversation window that shows dialogue text, a speaking model and either confirm
 * buttons or a list of option rows. Show takes a TaskParams, and InitData picks a mode method by
 * ChatType (talk, dialogue queue, option list, fight lines, scripted task dialogue, main-task
 * hand-in or give-up). Each mode sets the text, the controller page and the speaker, then calls
 * InitBtnEvent before binding its own button handlers, so the handlers of one mode never stay
 * attached to the next. Option rows are built from npcEventIds, and clicks go through
 * OnClickItemBtn, or through ClickNpcEventDialog after DealEvent, into server requests, other
 * windows or further dialogue. Modes share dialogueQueue, several step indices, the NPC ids and
 * the stored callback.
 */
using FairyGUI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using ILGame;
using Zero;
using BrinoVex;
using GameCondition;
using UI_Common;
using Spine.Unity;

/// <summary>
/// Fields are not reset as a group on Show: Show clears m_talk_callBack and InitData clears
/// hasExtraBtn, and every other piece of state is reset by the mode method that uses it, so a new
/// mode must set what it reads.
/// </summary>
public class NpcTaskChatWindow : UIBaseViewMode
{
    #region UI
    private UI_NpcTaskChatWindow window;
    private GButton m_btn_cancel;
    private GButton m_btn_ok;
    private GButton m_btn_ok2;
    private GRichTextField m_txt_content;
    private GTextField m_txt_npc_name;
    private GList m_list_btns;
    
    /// <summary>
    /// onTextClick treats page 1 as the page where m_btn_ok confirms and page 0 as the page where
    /// m_btn_ok2 steps forward; page 2 is used whenever the option list m_list_btns is filled.
    /// </summary>
    private Controller m_control;
    #endregion
    /// <summary>
    /// Created on the first refreshTalkRole call and reused afterwards, with only its animation
    /// swapped.
    /// </summary>
    private UIModel m_npc_model;

    private TaskParams currentTaskParams;
    /// <summary>
    /// Null when no params were given or the params carry no task config; TaskEnd and SureThanksMsg
    /// check it before use.
    /// </summary>
    private ConfigTaskVO currentMainTask => currentTaskParams?.TaskVo;
    private List<ConfigNewDialogDataMgr.DialogCombineParams> m_metempsychosData;
    /// <summary>
    /// Set from TaskParams.CallBack by Talk, Customized, Dialog and Fight, and run by TalkConfirm,
    /// onDialogOk and FightConfirm; Show clears it so a callback from an earlier showing cannot
    /// fire.
    /// </summary>
    private Action m_talk_callBack;
    /// <summary>
    /// True only when the task is in progress and has a non-empty stop message, which sends
    /// mainTaskDialog to the give-up prompt instead of the hand-in dialogue.
    /// </summary>
    private bool m_have_task = false;
    /// <summary>
    /// Read by SureThanksMsg for ACCEPT and REQUEST tasks, where only ids greater than zero are
    /// kept.
    /// </summary>
    private List<int> m_thanks_msg_list = new List<int>();
    /// <summary>
    /// Appended to by fillDialogQueueByConfigDialogueId and drained one entry per step by
    /// checkAndShowDialogData and ShowMsg; because filling appends, callers clear it first.
    /// </summary>
    private Queue<NormalDialogData> dialogQueue = new Queue<NormalDialogData>();
    /// <summary>
    /// Language ids of fight lines, stepped through by m_fightIndex.
    /// </summary>
    private List<int> m_fight_msg_list;
    /// <summary>
    /// Language ids of the thank-you lines that ShowThankMsg steps through with
    /// m_thankMessageIndex.
    /// </summary>
    private List<int> m_thankmsg_show_list = new List<int>();
    private List<string> m_btn_names = new List<string>();
    /// <summary>
    /// Copied from the task config in mainTaskDialog and shown by GiveUpTaskConfirm and
    /// GiveUpTaskCancel respectively.
    /// </summary>
    private int m_EndStopMsg;
    private int m_NoStopMsg;
    /// <summary>
    /// Task TYPE string; SureThanksMsg branches on ACCEPT, REQUEST, MESSAGE and CLEAN, and
    /// ShowThankMessage closes at once for MESSAGE.
    /// </summary>
    private string m_msg_type = "";
    private int m_CleanFlgMsg;

    private int m_thankMessageIndex;
    /// <summary>
    /// NPC id sent with every event request; OnClickItemBtn handles a clicked id only when this is
    /// greater than zero. Dig sets it from NpcId and NpcEventChat from NpcRoleId.
    /// </summary>
    private int m_npcID;
    /// <summary>
    /// ShopNpcId from Dig, used by AdventureNpcEvent to look up the dungeon view and its rewards.
    /// </summary>
    private int m_npcConfigId;
    /// <summary>
    /// Height of one list row, taken in Init and used by AdjustBtnsHeight.
    /// </summary>
    private int m_defaultHeight;
    private int m_fightIndex;
    private int m_metempsychosIndex;

  

    /// <summary>
    /// Maps a placeholder name written as {$Name} in dialogue text to a function run at
    /// substitution time, so the current role name is used each time text is shown.
    /// </summary>
    private Dictionary<string, Func<string>> matchDic = new Dictionary<string, Func<string>>()
    {
        {"PlayerName", () => HotSingleton<PlayerModel>.Ins.PlayerData.RoleName },
    };

    /// <summary>
    /// Each entry is one option row: element 0 is the language id of the button text and element 1
    /// is the event id stored as the button data.
    /// </summary>
    private List<List<int>> npcEventIds = new List<List<int>>();

    public override string name => "NpcTaskChatWindow";

    public override string Package => "UI_Common";

    public override List<string> DependPackageList => new List<string>() { "UI_Public"};

    public override EUILiveModel UILiveModel => EUILiveModel.HideDispose;

    #region 生命周期
    public override void Init()
    {
        window = this.getUiWindow<UI_NpcTaskChatWindow>();

        m_btn_cancel = window.m_btn_cancel;
        m_btn_ok = window.m_btn_ok;
        m_btn_ok2 = window.m_btn_ok2;
        m_txt_content = window.m_txt_talk;
        m_txt_npc_name = window.m_npc_name;
        m_list_btns = window.m_list_btns;
        m_control = window.m_ctrl_page;
        // The window starts on page 1, the confirm and cancel page, until a mode picks another
        // page.
        m_control.selectedIndex = 1;
        // Registered once here; DealEvent clears it and registers ClickNpcEventDialog instead, and
        // nothing else in this class adds it back.
        m_list_btns.onClickItem.Add(OnClickItemBtn);
        // The default row height is read from the package item behind the list's default item URL,
        // not from a rendered row.
        m_defaultHeight = UIPackage.GetItemByURL(m_list_btns.defaultItem).height;

        // Clicking the dialogue text acts as a press of whichever advance button the current page
        // shows.
        window.m_txt_talk.onClick.Add(onTextClick);
    }

    public override void AddListener()
    {
        base.AddListener();
    }

    public override void RemoveListener()
    {
        base.RemoveListener();
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        // The first argument is expected to be a TaskParams; it becomes the shared state every
        // mode and several callbacks read.
        currentTaskParams = data[0] as TaskParams;
        m_talk_callBack = null;
        InitData(currentTaskParams);
    }


    public override void Close()
    {
        // Every close of this window opens RayMaskWindow first and then runs the base close.
        Singleton<WindowManager>.Instance.Open<RayMaskWindow>();
        base.Close();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }

    #endregion
    #region  事件回调
    private void OnClickItemBtn(EventContext context)
    {
        // Row data is null, a RingTaskTalkParam, or an int event id; the checks below test them in
        // that order.
        GButton target = context.data as GButton;
        // Null data comes from rows built by ItemRendererListForAdd and from rows whose
        // non-special option sets data before failing; clicking them closes the window.
        if (target.data == null)
        {
            OnClickClose();
            return;
        }

        // Made by RenderListBtnItem for the ring-task row; reopens the chat for that ring task and
        // leaves this window as it is.
        if (target.data is RingTaskTalkParam ringData)
        {
            
            HotSingleton<NpcDialogMgr>.Ins.OpenNpcTaskChatByRingTaskVO(ringData.taskId);
            return;
        }
        if ((int)target.data == 0)
        {
            OnClickClose();
            return;
        }
        // When no NPC id is set, nothing is requested and control drops to the close at the end.
        if (m_npcID > 0)
        {
            // For a special event whose eventValue2 contains the event now in progress, the NPC
            // task for that event's task is started; there is no return, so the generic event
            // request below is still sent before the final close.
            if (ConfigAllControlVO.SpecialEvents.Contains((int)target.data))
            {
                var npcEventVO = HotSingleton<ConfigNpcEventMgr>.Ins.getVO((int)target.data);
                if (npcEventVO != null && npcEventVO.eventValue2.Contains(HotSingleton<TaskModel>.Ins.TaskState.GoingEvnetId))
                {
                    ConfigTaskVO taskVO = HotSingleton<ConfigTaskMgr>.Ins.getVO(HotSingleton<TaskModel>.Ins.TaskState.GoingEvnetId);
                    if (taskVO != null)
                    {
                        HotSingleton<ProxyMgr>.Ins.taskProxy.ReqNpcTaskStart(taskVO.task_npc_id);
                    }
                }
                OnClickClose();
            }
            else
            {
                // The int id is read as a DialogButtonType; cases that return handle the click
                // entirely, while cases that break fall to the event request after the switch.
                switch ((DialogButtonType)target.data)
                {

                    // These ids need no client action and fall through to the ReqNpcEvent request
                    // below.
                    case DialogButtonType.ClanStatueUpdateReq:
                    case DialogButtonType.ClanGiftTakeReq:
                    case DialogButtonType.SpecialNPC:
                    case DialogButtonType.NpcEventReq:
                        break;
                    // Sends the request and closes the window directly through WindowManager
                    // instead of OnClickClose.
                    case DialogButtonType.OpenClanApplyPanelReq:
                        {
                            HotSingleton<ProxyMgr>.Ins.familyProxy.ReqFamilyWarSignUpInfo();
                            Singleton<WindowManager>.Instance.Close<NpcTaskChatWindow>();
                        }
                        return;
                    case DialogButtonType.ClanPkTransPanelReq:
                        {
                            HotSingleton<ProxyMgr>.Ins.familyProxy.ReqFamilyWarHamletList();
                            Singleton<WindowManager>.Instance.Close<NpcTaskChatWindow>();
                        }
                        return;
                    case DialogButtonType.ClanPkScoreListReq:
                        {
                            OnClickClose();
                        }
                        return;
                    case DialogButtonType.OpenRuleDescriptionView:
                        {
                            Singleton<WindowManager>.Instance.Open<FamilyWarWindow>();
                            Singleton<WindowManager>.Instance.Close<NpcTaskChatWindow>();
                        }
                        return;
                    // Replaces the text with another chat entry in the same window; the window
                    // stays open with confirm and cancel bound.
                    case DialogButtonType.ClanStatueDesc1:
                        {
                            jumpToNext(116015);
                        }
                        return;
                    case DialogButtonType.ClanStatueDesc2:
                        {
                            jumpToNext(116016);
                        }
                        return;
                    case DialogButtonType.ClanStatueDesc3:
                        {
                            jumpToNext(116017);
                        }
                        return;
                    case DialogButtonType.ClanStatueDesc4:
                        {
                            jumpToNext(116018);
                        }
                        return;
                    case DialogButtonType.OpenComposeView:
                        {
                            Singleton<WindowManager>.Instance.Open<BagWindow>();
                            OnClickClose();
                        }
                        return;
                    case DialogButtonType.OpenSmithingView:
                        {
                            Singleton<WindowManager>.Instance.Open<EquipSmithingWindow>();
                            OnClickClose();
                        }
                        return;
                    case DialogButtonType.OpenEdgeCultivateView:
                        {
                            Singleton<WindowManager>.Instance.Open<EquipEdgeCultivateWindow>();
                            OnClickClose();
                        }
                        return;
                    case DialogButtonType.OpenArtifactWindow:
                        {
                            Singleton<WindowManager>.Instance.Open<EquipArtifactWindow>();
                            OnClickClose();
                        }
                        return;
                    case DialogButtonType.MatchPkOne:
                        {
                            Singleton<WindowManager>.Instance.Open<EntertainmentWindow>();
                            OnClickClose();
                        }
                        return;
                    case DialogButtonType.MatchPkMore:
                        {
                            Singleton<WindowManager>.Instance.Open<EntertainmentWindow>();
                            OnClickClose();
                        }
                        return;
                    case DialogButtonType.OpenEconomicView:
                        {
                            // crossService is set to 0 here and to 1 for CrossWar before the same
                            // ranking window opens.
                            HotSingleton<ArenaModel>.Ins.crossService = 0;
                            Singleton<WindowManager>.Instance.Open<ArenaRankingWindow>();
                            OnClickClose();
                        }
                        return;
                    case DialogButtonType.Scrimmage:
                        {
                            OnClickClose();
                            return;
                        }
                    case DialogButtonType.FetterFight:
                        {
                            OnClickClose();
                            return;
                        }
                    case DialogButtonType.CrossWar:
                        {
                            HotSingleton<ArenaModel>.Ins.crossService = 1;
                            Singleton<WindowManager>.Instance.Open<ArenaRankingWindow>();
                            OnClickClose();
                            return;
                        }
                    case DialogButtonType.KingWar:
                        {
                            OnClickClose();
                            return;
                        }
                    case DialogButtonType.ClanWarSingle:
                        {
                            OnClickClose();
                            return;
                        }
                    case DialogButtonType.ClanWarDouble:
                        {
                            OnClickClose();
                            return;
                        }
                    case DialogButtonType.ClanWarFiv:
                        {
                            OnClickClose();
                            return;
                        }
                    case DialogButtonType.PetCanEvolution:
                        {
                            Singleton<WindowManager>.Instance.Open<PetExchangeWindow>();
                            OnClickClose();
                            return;
                        }
                    case DialogButtonType.PetAttrChange:
                        {
                            Singleton<WindowManager>.Instance.Open<PetAttributeModifyWindow>();
                            OnClickClose();
                            return;
                        }
                    case DialogButtonType.PetEquipExChange:
                        {
                            Singleton<WindowManager>.Instance.Open<PetEquipExchangeWindow>();
                            OnClickClose();
                            return;
                        }
                    case DialogButtonType.CollectShop:
                        {
                            Singleton<WindowManager>.Instance.Open<CollectionShopNewWindow>();
                            OnClickClose();
                            return;
                        }
                    case DialogButtonType.ClanBossBattle:
                        {
                            OnClickClose();
                            return;
                        }
                    case DialogButtonType.OpenAdventureView:
                        // While guide group 10014 is current, the practice dungeon tab opens
                        // instead of the BraveLand tab.
                        if (HotSingleton<GuideManager>.Ins.GetCurrentGuideGroupId() == 10014)
                        {
                            Singleton<WindowManager>.Instance.Open<DungeonWindow>(DungeonType.PracticeCopy);
                        }
                        else
                        {
                            Singleton<WindowManager>.Instance.Open<DungeonWindow>(DungeonType.BraveLand);
                        }
                        OnClickClose();
                        return;
                    case DialogButtonType.MoveToAdventureNPC212000:
                        FGUIUtils.AutoMoveNPCPos(212000);
                        OnClickClose();
                        return;
                    case DialogButtonType.ReceiveHolidayGif:
                        // Claims the reward of the HolidayGift activity by its ConfigId, passing 0
                        // as the second argument.
                        var ac = HotSingleton<ActivityModel>.Ins.GetActivityByType(ActivityType.HolidayGift);
                        HotSingleton<ProxyMgr>.Ins.activityProxy.ReqActivityTakeReward(ac.ConfigId, 0);
                        OnClickClose();
                        return;
                    case DialogButtonType.GetNextHolidayGift:
                        OnClickClose();
                        return;
                    case DialogButtonType.FishingStart:
                        OnClickClose();
                        return;
                    case DialogButtonType.AdventureSingle:
                        OnClickClose();
                        return;
                    case DialogButtonType.MoveToAdventureNPC310000:
                        HotSingleton<ConfigNpcMgr>.Ins.getVO(310000);
                        OnClickClose();
                        return;
                    case DialogButtonType.OpenMarshView:
                        OnClickClose();
                        return;
                    // This case and the three after it return without closing, so this window
                    // stays open beneath anything they open.
                    case DialogButtonType.MoveToAdventureNPC500001:
                        return;
                    case DialogButtonType.GlodCupStatueDesc1:
                        {
                            Singleton<WindowManager>.Instance.Open<GlodCupWindow>();
                            return;
                        }
                    case DialogButtonType.PetSkillLearn:
                        {
                            if (HotSingleton<FunctionManager>.Ins.CheckFunction(FunctionType.Pet))
                            {
                                Singleton<WindowManager>.Instance.Open<PetNewWindow>(0, 0);
                            }
                            return;
                        }
                    case DialogButtonType.FreePointReset:
                        {
                            HotSingleton<PlayerModel>.Ins.OpenResetPoint();
                        }
                        return;
                    // Closes and then breaks, so the event request below is still sent and the
                    // close at the end runs again.
                    case DialogButtonType.CancelGangTask:
                        OnClickClose();
                        break;
                    // These open a window and break, so the event request is still sent and this
                    // window is closed below.
                    case DialogButtonType.OpenFoundWindow:
                        Singleton<WindowManager>.Instance.Open<FoundItemWindow>();
                        break;
                    case DialogButtonType.OpenUnbindingWindow:
                        Singleton<WindowManager>.Instance.Open<UnbindingItemWindow>();
                        break;
                    case DialogButtonType.OpenEquipInherit:
                        Singleton<WindowManager>.Instance.Open<EquipInheritWindow>();
                        break;                      
                    case DialogButtonType.PetAbsorbView:
                        Singleton<WindowManager>.Instance.Open<PetAbsorbWindow>();
                        break;
                    case DialogButtonType.QuitBrawlPKWindow:
                        {
                            // Which confirm text is shown depends on BrawlPKStatus, but both paths
                            // send the leave request only when the player confirms; this window
                            // closes at once either way.
                            if (HotSingleton<QuarterlyGameEventsModel>.Ins.BrawlPKStatus != 0)
                            {
                                HotSingleton<TipsMgr>.Ins.OpenNoticeConfirmWindow(180037, delegate ()
                                {
                                    HotSingleton<ProxyMgr>.Ins.brawIpkProxy.ReqBrawlPKLeave();
                                });
                            }
                            else
                            {
                                HotSingleton<TipsMgr>.Ins.OpenNoticeConfirmWindow(180036, delegate ()
                                {
                                    HotSingleton<ProxyMgr>.Ins.brawIpkProxy.ReqBrawlPKLeave();
                                });
                            }
                            OnClickClose();
                        }
                        return;
                    case DialogButtonType.QuitFamilyBattleWindow:
                        {
                            var data = HotSingleton<FamilyMoedl>.Ins.getFamilyWarBattleData();
                            // A running fight picks text 180036, otherwise 180042; the leave
                            // request is sent only on confirm.
                            if (data != null && data.FightOpenTime > 0)// 比赛中
                            {
                                HotSingleton<TipsMgr>.Ins.OpenNoticeConfirmWindow(180036, delegate ()
                                {
                                    HotSingleton<ProxyMgr>.Ins.familyProxy.ReqFamilyWarLeave();
                                });
                            }
                            else
                            {
                                HotSingleton<TipsMgr>.Ins.OpenNoticeConfirmWindow(180042, delegate ()
                                {
                                    HotSingleton<ProxyMgr>.Ins.familyProxy.ReqFamilyWarLeave();
                                });
                            }
                            OnClickClose();
                        }
                        return;
                    case DialogButtonType.SwitchKillersTeam:
                        {
                            Dictionary<int, List<Thing>> killersDic = HotSingleton<ThingModel>.Ins.GetKillers();
                            // With more than one killer team, the team id is set and read back,
                            // that team's members are shown and the others hidden, and the text
                            // and model switch to the team's members in turn, so the last member's
                            // text is what remains; the window stays open. With one team or none
                            // it closes.
                            if (killersDic.Count > 1)
                            {
                                HotSingleton<ThingModel>.Ins.SetCurrTeamID(1);
                                int currTeamID = HotSingleton<ThingModel>.Ins.GetCurrTeamID();
                                Dictionary<Thing, BaseData> killersBaseDataDic = HotSingleton<ThingModel>.Ins.GetKillersBaseDataDic();
                                foreach (var entryInfo in killersDic)
                                {
                                    if (currTeamID == entryInfo.Key)
                                    {
                                        foreach (Thing killerInfo in entryInfo.Value)
                                        {
                                            killerInfo.SetActive(true);
                                            BaseData killBaseData = killersBaseDataDic[killerInfo];
                                            setContent(killBaseData.worldBossKillerText);
                                            refreshTalkRole(killBaseData.ainId, killBaseData.roleName, killBaseData.dir);
                                        }
                                        continue;
                                    }
                                    foreach (Thing theKillerInfo in entryInfo.Value)
                                    {
                                        theKillerInfo.SetActive(false);
                                    }
                                }
                            }
                            else
                            {
                                OnClickClose();
                            }

                            return;                           
                        }
                    case DialogButtonType.ChallengeWorldBoss:
                    case DialogButtonType.ChallengeWorldMonster:
                        {
                            // Both challenge kinds send the same request keyed by NpcRoleId.
                            HotSingleton<ProxyMgr>.Ins.npcProxy.ReqNpcBarbaric(currentTaskParams.NpcRoleId);
                            OnClickClose();
                            return;
                        }
                    case DialogButtonType.WorldBossRewardPreview:
                        {
                            int worldBossId = 0;
                            // Scans every world boss entry for one whose NPC is this one; the last
                            // match wins, and 0 means none matched, in which case no preview opens
                            // but the window still closes.
                            foreach (var worldBossInfo in HotSingleton<WorldBossModel>.Ins.WorldBossInfoList)
                            {
                                if (worldBossInfo.ConfigWorldBossVo.npcID == currentTaskParams.NpcId)
                                {
                                    worldBossId = worldBossInfo.ConfigWorldBossVo.id;
                                }
                            }
                            if (worldBossId != 0)
                            {
                               
                                var bossVo = HotSingleton<ConfigWorldBossMgr>.Ins.getVO(worldBossId);

                                var reward = FGUIUtils.CreateRewardItemList(HotSingleton < ConfigMailMgr>.Ins.getVO(bossVo.firstClearReward).accessory);
                                Singleton<WindowManager>.Instance.Open<PublicRewardPreviewWindow>(reward);
                            }
                            OnClickClose();
                        }
                        return;
                    case DialogButtonType.WorldMonsterRewardPreview:
                        {
                            ConfigWorldMonsterVO configMonster = HotSingleton<ConfigWorldMonsterMgr>.Ins.getVO(currentTaskParams.NpcId);
                            List<Item> rewardList = new List<Item>();
                            // One preview item is built for each id in showReward, in config
                            // order.
                            foreach (int dropId in configMonster.showReward)
                            {
                                var reward = FGUIUtils.CreateItemData(dropId);
                                rewardList.Add(reward);
                            }
                            Singleton<WindowManager>.Instance.Open<PublicRewardPreviewWindow>(rewardList);
                            OnClickClose();
                        }
                        return;
                    default:
                        // Ids 212101 to 212112 go to AdventureNpcEvent; the two later ranges only
                        // log and close. Any other id breaks to the event request below.
                        if ((int)target.data >= 212101 && (int)target.data <= 212112)
                        {
                            AdventureNpcEvent((int)target.data);
                            OnClickClose();
                            return;
                        }
                        else if ((int)target.data >= 310101 && (int)target.data <= 310136)
                        {
                            Log.Zero2("点击NPC事件按钮2+++++" + ((DialogButtonType)target.data).ToString());
                            OnClickClose();
                            return;
                        }
                        else if ((int)target.data >= 500101 && (int)target.data <= 500180)
                        {
                            Log.Zero2("点击NPC事件按钮3+++++" + ((DialogButtonType)target.data).ToString());
                            OnClickClose();
                            return;
                        }
                        break;
                }
            }

            int eventId = (int)target.data;
            // For event 2005022, if a ring task is current and not over, the player must first
            // confirm text 180035; otherwise the request goes out at once.
            if (eventId == 2005022)
            {
                if (HotSingleton<TaskModel>.Ins.CurrentRingTask != null && !HotSingleton<TaskModel>.Ins.CurrentRingTask.CurrentTask.Over)
                {
                    HotSingleton<TipsMgr>.Ins.OpenNoticeConfirmWindow(180035, delegate ()
                    {
                        HotSingleton<ProxyMgr>.Ins.npcProxy.ReqNpcEvent(m_npcID, eventId);
                    });
                }
                else
                {
                    HotSingleton<ProxyMgr>.Ins.npcProxy.ReqNpcEvent(m_npcID, eventId);
                }
            }
            else
            {
                HotSingleton<ProxyMgr>.Ins.npcProxy.ReqNpcEvent(m_npcID, eventId);
            }
        }
        // Every path that reaches here closes, including those that already sent an event request.
        OnClickClose();
    }
    #endregion


    #region 初始化数据
    /// <summary> 初始化对话信息 </summary>
    private void InitData(TaskParams taskParams)
    {
        // An animation id of 0 means there is no speaker to show, so the window closes before any
        // mode runs.
        if(taskParams.AniId == 0)
        {
            OnClickClose();
            return;
        }

        // Cleared on every showing; only Dig sets it again, when the NPC has a ring-task extra
        // row.
        hasExtraBtn = false;
        // WorldBoss, WorldPlayerStatue and WorldMonster reuse the Dig option list; unknown types
        // leave the window as Init set it.
        switch (taskParams.ChatType)
        {
            case NpcChatType.TALK:
                Talk(taskParams);
                break;
            case NpcChatType.ADD:
                PointNpcDialog(taskParams);
                break;
            case NpcChatType.DIG:
                Dig(taskParams);
                break;
            case NpcChatType.FIGHT:
                Fight(taskParams);
                break;
            case NpcChatType.METERMPSYCHOSIS:
                Metempsychosis(taskParams);
                break;
            case NpcChatType.SideTask:
                SideTask(taskParams);
                break;
            case NpcChatType.EVENT:
                DealEvent(taskParams);
                break;
            case NpcChatType.MAIN_LINE:
                mainTaskDialog(taskParams);
                break;
            case NpcChatType.DIALOG:
                Dialog(taskParams);
                break;
            case NpcChatType.CUSTOMIZED:
                Customized(taskParams);
                break;
            case NpcChatType.WorldBoss:
            case NpcChatType.WorldPlayerStatue:
                Dig(taskParams); 
                break;
            case NpcChatType.WorldMonster:
                Dig(taskParams);
                break;
            default:
                break;
        }
    }

    #region Dialog

    private void onDialogClose()
    {
        OnClickClose();
    }

    private void onDialogNext()
    {
        checkAndShowDialogData();
    }

    /// <summary>
    /// Unlike TalkConfirm, this runs the callback and also closes the window.
    /// </summary>
    private void onDialogOk()
    {
        m_talk_callBack?.Invoke();
        OnClickClose();
    }

    #endregion

    private void setContent(NormalDialogData dialogData)
    {
        setContent(dialogData.content);
    }

    private void setContent(string content)
    {

        // Each {$Name} token is replaced: the inner match takes the first run of word characters,
        // so {$PlayerName} yields PlayerName and becomes the role name; a token with no matchDic
        // key becomes an empty string.
        m_txt_content.text = Regex.Replace(content, @"\{\$\w+\}", match =>
        {
            var regexMatch = Regex.Match(match.Value, @"\w+");
            Func<string> matchFunc;
            if (regexMatch.Success && matchDic.TryGetValue(regexMatch.Value, out matchFunc))
            {
                return matchFunc();
            }
            return string.Empty;
        });
    }

    /// <summary>
    /// Role id 0 means the player speaks, with the player's animation and name and direction 0; any
    /// other id is read from the NPC config.
    /// </summary>
    private void refreshTalkRole(NormalDialogData data)
    {
        int aniId;
        int dir = 0;
        string roleName;
        if (data.roleId == 0)
        {
            aniId = HotSingleton<PlayerModel>.Ins.GetPlayerAnimId();
            roleName = HotSingleton<PlayerModel>.Ins.PlayerData.RoleName;
        }
        else
        {
            var npcVo = HotSingleton<ConfigNpcMgr>.Ins.getVO(data.roleId);
            dir = npcVo.dir;
            aniId = npcVo.graphicname;
            // A statue NPC shows the name carried in the current params instead of its configured
            // name.
            if (npcVo.npcType == NpcType.WorldPlayerStatue.ToString())
            {
                roleName = currentTaskParams.RoleName;
            }
            else
            {
                roleName = FGUIUtils.GetStringByLangID(npcVo.name);
            }
        }
        // When the current params are a statue, their animation id replaces whatever was chosen
        // above, player lines included.
        if (currentTaskParams.NpcType == NpcType.WorldPlayerStatue)
        {
            aniId = currentTaskParams.AniId;
        }
        refreshTalkRole(aniId, roleName, dir);
    }

    private void refreshNormalTalkRole(TaskParams taskParams)
    {
        int dir = taskParams.Dir < 0 ? 0 : taskParams.Dir;
        if (taskParams.NpcChatData != null)
        {
            var npcVo = HotSingleton<ConfigNpcMgr>.Ins.getVO(taskParams.NpcChatData.npcId);
            if (npcVo != null)
            {
                dir = npcVo.dir;
            }
        }
        refreshTalkRole(taskParams.AniId, taskParams.NpcName, dir);
    }

    /// <summary>
    /// Direction is applied only when the model is first created; later calls change the name and
    /// animation but not the facing.
    /// </summary>
    private void refreshTalkRole(int aniId, string name, int dir = 0)
    {
        m_txt_npc_name.text = name;
        if (m_npc_model == null)
        {
            UIModelParam param = new UIModelParam();
            param.model.x = 0;
            param.model.y = 0;
            param.model.z = 0;
            param.model.dir = dir;
            param.isShowSelected = false;
            m_npc_model = AddAnimator((uint)aniId, window.m_cnt_model, param);
        }
        else
        {
            m_npc_model.SetAnimation((uint)aniId, true);
        }
    }

    private void mainTaskDialog(TaskParams taskParams)
    {
        if (taskParams.TaskVo != null)
        {
            ConfigTaskVO vo = taskParams.TaskVo;
            //判断是否存在任务
            if (!HotSingleton<TaskModel>.Ins.IsDoingEvent(vo.ID))
            {
                m_have_task = false;
            }
            else
            {
                // A zero stop message id, or one whose text formats to empty, means there is
                // nothing to ask, so the hand-in path is used instead of the give-up prompt.
                if (vo.StopMsg == 0 || string.IsNullOrEmpty(FGUIUtils.FormatStringByLangID(vo.StopMsg)))
                {
                    m_have_task = false;
                }
                else
                {
                    m_have_task = true;
                }
            }
            // Cleared here because fillMsg, reached through ShowMessage, appends to the queue.
            dialogQueue.Clear();
            m_EndStopMsg = vo.EndStopMsg;
            m_NoStopMsg = vo.NoStopMsg;
            m_msg_type = vo.TYPE;
            if (!m_have_task)
            {
                //感谢弹窗 ok 按钮：提交对话 2 提交对话 1 交付任务
                ShowMessage();
            }
            else
            {
                //放弃任务弹窗 0:我手滑了 ok 按钮 1:我要放弃
                GiveUpTask(taskParams);
            }
        }
    }

    /// <summary>
    /// These three helpers differ only in how the NormalDialogData is built; all of them set the
    /// speaker first and then the text.
    /// </summary>
    private void showTalkByTaskParams(TaskParams taskParams)
    {
        var data = new NormalDialogData(taskParams.NpcId, taskParams.Content);
        showTalk(data);
    }

    private void showTalkByContent(int roleId, string content)
    {
        var data = new NormalDialogData(roleId, content);
        showTalk(data);
    }

    private void showTalkByNpcDialogId(ConfigNpcChatVO vo)
    {
        var data = new NormalDialogData(vo);
        showTalk(data);
    }

    private void showTalk(NormalDialogData data)
    {
        refreshTalkRole(data);
        setContent(data);
    }

    #endregion

    #region Dialog

    /// <summary> NPC 对白信息 </summary>
    private void Talk(TaskParams taskParams)
    {
        // If the ring task has an extra step at this NPC, its chat opens instead and no buttons
        // are bound here.
        if (HotSingleton<TaskModel>.Ins.CheckRingExtra(taskParams.NpcId))
        {
            HotSingleton<NpcDialogMgr>.Ins.OpenNpcTaskChatByRingTaskVO(HotSingleton<TaskModel>.Ins.CurrentRingTask.CurrentTask.TaskLibId);
            return;
        }

        m_talk_callBack = taskParams.CallBack;
        showTalkByTaskParams(taskParams);
        m_control.selectedIndex = 1;
        InitBtnEvent();
        m_btn_ok.onClick.Add(TalkConfirm);
        m_btn_cancel.onClick.Add(OnClickClose);
    }

    /// <summary>
    /// Same flow as Talk but without the ring-task redirect.
    /// </summary>
    private void Customized(TaskParams taskParams)
    {
        m_talk_callBack = taskParams.CallBack;
        showTalkByTaskParams(taskParams);
        m_control.selectedIndex = 1;
        InitBtnEvent();
        m_btn_ok.onClick.Add(TalkConfirm);
        m_btn_cancel.onClick.Add(OnClickClose);
    }

    private void Dialog(TaskParams taskParams)
    {
        dialogQueue.Clear();
        m_talk_callBack = taskParams.CallBack;
        // The queue is filled from the dialogue config whose id is carried in EventId, then the
        // first entry is shown.
        fillDialogQueueByConfigDialogueId(taskParams.EventId);
        checkAndShowDialogData();
    }

    private void checkAndShowDialogData()
    {
        // Handlers are rebound on every step so each page has exactly one handler per button.
        // Example: with 2 entries the first is shown, 1 remains, so page 0; pressing next shows
        // the second, none remain, so page 1.
        initDialogBtn();
        if (dialogQueue.Count > 0)
        {
            showTalk(dialogQueue.Dequeue());
        }
        checkTalkButton();
    }

    private void initDialogBtn()
    {
        InitBtnEvent();
        m_btn_ok.onClick.Add(onDialogOk);
        m_btn_cancel.onClick.Add(onDialogClose);
        m_btn_ok2.onClick.Add(onDialogNext);
    }

    private void checkTalkButton()
    {
        if (dialogQueue.Count > 0)
        {
            m_control.selectedIndex = 0;
        }
        else
        {
            m_control.selectedIndex = 1;
        }
    }

    //跳转下一段对话
    private void jumpToNext(int id)
    {
        // Shows a chat entry by id with confirm and cancel; an unknown id only logs and leaves the
        // window unchanged.
        ConfigNpcChatVO nextNpcChatVo = HotSingleton<ConfigNpcChatMgr>.Ins.getVO(id);
        if (nextNpcChatVo != null)
        {
            showTalkByNpcDialogId(nextNpcChatVo);
            m_control.selectedIndex = 1;
            InitBtnEvent();
            // Clearing the callback makes the confirm button close the window through TalkConfirm.
            m_talk_callBack = null;
            m_btn_ok.onClick.Add(TalkConfirm);
            m_btn_cancel.onClick.Add(OnClickClose);
        }
        else
        {
            Log.Zero2("NPC对白表ID错误,id=" + id);
        }
    }

    //对话确认
    private void TalkConfirm()
    {
        // A callback, when present, is run instead of closing, so closing is left to the callback.
        if (m_talk_callBack != null)
        {
            m_talk_callBack?.Invoke();
        }
        else
        {
            OnClickClose();
        }
    }

    #endregion

    #region Distort

    /// <summary> 采集 </summary>
    private void Dig(TaskParams taskParams)
    {
        // Rows are rebuilt from this NPC's chooseEvent list on every call.
        npcEventIds.Clear();
        ConfigNpcChatVO chatVo = taskParams.NpcChatData;
        if (chatVo == null)
        {
            Log.ZeroError(string.Format("Npc {0} {1} 配置错误,检查ConfigNpc表的shopNpcId", taskParams.NpcId, taskParams.NpcName));
            OnClickClose();
            return;
        }
        for (int i = 0; i < chatVo.chooseEvent.Count; i++)
        {
            int eventId = chatVo.chooseEvent[i][1];
            if (ConfigAllControlVO.SpecialEvents.Contains(eventId))
            {
                //需要处理显示
                var npcEventVO = HotSingleton<ConfigNpcEventMgr>.Ins.getVO(eventId);
                // A special event is listed only when the task state has an event in progress
                // whose id appears in the event's eventValue2.
                if (npcEventVO != null && HotSingleton<TaskModel>.Ins.TaskState != null && HotSingleton<TaskModel>.Ins.TaskState.GoingEvnetId > 0 &&
                    npcEventVO.eventValue2.Contains(HotSingleton<TaskModel>.Ins.TaskState.GoingEvnetId))
                {
                    npcEventIds.Add(chatVo.chooseEvent[i]);
                }
            }
            else if (HotSingleton<ThingModel>.Ins.GetKillers().Count >= 2 && eventId == 127008 || eventId != 127008)
            {
                npcEventIds.Add(chatVo.chooseEvent[i]);
            }
        }
        m_control.selectedIndex = 2;
        m_list_btns.itemRenderer = RenderListBtnItem;
        // The configured chat text goes through the color filter; non-empty Content in the params
        // replaces it unfiltered.
        string tempStr = HotSingleton<ConfigColorMgr>.Ins.StrFilter(FGUIUtils.GetStringByLangID(chatVo.chat));
        if (!string.IsNullOrEmpty(taskParams.Content))
        {
            tempStr = taskParams.Content;
        }
        showTalkByContent(chatVo.npcId, tempStr);
        m_npcID = taskParams.NpcId;
        m_npcConfigId = taskParams.ShopNpcId;

        var count = npcEventIds.Count;
        // A ring-task extra step at this NPC adds one row beyond the event rows; RenderListBtnItem
        // places it using hasExtraBtn.
        if (HotSingleton<TaskModel>.Ins.CheckRingExtra(m_npcID))
        {
            hasExtraBtn = true;
            count += 1;
        }

        // Setting numItems renders the rows through RenderListBtnItem, so npcEventIds and
        // hasExtraBtn must be ready first.
        m_list_btns.numItems = count;
        AdjustBtnsHeight();
    }
    #endregion

    private void PointNpcDialog(TaskParams taskParams)
    {
        showTalkByTaskParams(taskParams);
        m_control.selectedIndex = 2;
        InitBtnEvent();
        //指点弹窗 左下 按钮:取消 右下 按钮:确认按 钮下 对应事件ID
        m_list_btns.itemRenderer = ItemRendererListForAdd;
        // Each row's data is null, so clicking any of them closes the window through
        // OnClickItemBtn.
        m_list_btns.numItems = m_btn_names.Count;
        AdjustBtnsHeight();
    }

    private void AdjustBtnsHeight()
    {
        int num = m_list_btns.numItems;
        if (num > 0)
        {
            // Rows plus the gaps between them: with 3 rows of height 60 and a lineGap of 10 the
            // list is 3*60+2*10 = 200 high.
            m_list_btns.height = num * m_defaultHeight + (m_list_btns.lineGap * (num - 1));
        }
        else
        {
            m_list_btns.height = 0;
        }
    }

    private void ItemRendererListForAdd(int index, GObject obj)
    {
        (obj as GButton).title = m_btn_names[index];

        (obj as GButton).data = null;
    }

    #region Fight
    /// <summary> 人物战斗伙伴对话 </summary>
    private void Fight(TaskParams taskParams)
    {
        m_control.selectedIndex = 1;
        InitBtnEvent();

        int fightNpcId = taskParams.FightNpcId;
        if (HotSingleton<ConfigFightNpcMgr>.Ins.getVO(fightNpcId) == null)
        {
            OnClickClose();
            return;
        }

        // The button title is picked from the configured count before the fallback is added, so a
        // single fallback line gets the text from id 10001.
        m_fight_msg_list = HotSingleton<ConfigFightNpcMgr>.Ins.GetAskbattlemsgBy(fightNpcId);
        if (m_fight_msg_list.Count > 1)
        {
            m_btn_ok.title = FGUIUtils.GetStringByLangID(10017);
        }
        else
        {
            m_btn_ok.title = FGUIUtils.GetStringByLangID(10001);
        }
        m_fightIndex = 0;
        if (m_fight_msg_list.Count == 0)
        {
            // With no configured fight lines, the NPC's normal main message is appended to the
            // returned list as the only line.
            m_fight_msg_list.Add(HotSingleton<ConfigNpcMgr>.Ins.getVO(taskParams.NpcId).NomalMainMsg);
        }
        ShowFightNpcMsg();
        m_btn_cancel.onClick.Add(OnClickClose);
        m_talk_callBack = taskParams.CallBack;
        // The callback is stored before the confirm handler is bound, and only FightConfirm runs
        // it.
        m_btn_ok.onClick.Add(FightConfirm);
    }

    /// <summary> 对话确认 </summary>
    public void FightConfirm()
    {
        if (m_fightIndex + 1 < m_fight_msg_list.Count && m_btn_ok.title != FGUIUtils.GetStringByLangID(10001))
        {
            m_fightIndex++;
            ShowFightNpcMsg();
        }
        else
        {
            m_btn_ok.title = FGUIUtils.GetStringByLangID(10001);
            //战斗对话结束
            m_talk_callBack?.Invoke();
        }
    }
    #endregion

    #region Metempsychosis
    /// <summary> 前世 </summary>
    private void Metempsychosis(TaskParams taskParams)
    {
        InitBtnEvent();
        m_control.selectedIndex = 1;
        m_btn_cancel.onClick.Add(OnClickClose);
        // Metempsychosis and SideTask share m_metempsychosData and m_metempsychosIndex, so the
        // confirm handler reads rows from whichever one ran last.
        m_metempsychosData = HotSingleton<ConfigNewDialogDataMgr>.Ins.GetDialogDataByTaskID(taskParams.TaskId);
        m_metempsychosIndex = 0;
        // Without rows there is nothing to show, so the task id is logged and the window closes.
        if (m_metempsychosData.Count == 0)
        {
            Log.Zero1("任务id为" + taskParams.TaskId + " 配置错误");
            OnClickClose();
            return;
        }
        refreshTalkRole(taskParams.AniId, taskParams.NpcName, taskParams.Dir);
        setContent(FGUIUtils.GetStringByLangID(m_metempsychosData[m_metempsychosIndex].Content));
        if (m_metempsychosIndex < m_metempsychosData.Count)
        {
            m_btn_ok.title = FGUIUtils.GetStringByLangID(10017);
        }
        else
        {
            m_btn_ok.title = FGUIUtils.GetStringByLangID(10001);
        }
        m_btn_ok.onClick.Add(TurnConfirm);
    }

    /// <summary>
    /// 支线任务
    /// </summary>
    /// <param name="taskParams"></param>
    public void SideTask(TaskParams taskParams)
    {
        InitBtnEvent();
        m_control.selectedIndex = 1;
        m_btn_cancel.onClick.Add(OnClickClose);
        // Same flow as Metempsychosis but loads rows by side-task id and finishes through
        // SideTaskConfirm.
        m_metempsychosData = HotSingleton<ConfigNewDialogDataMgr>.Ins.GetDialogDataBySideTaskID(taskParams.TaskId);
        m_metempsychosIndex = 0;
        if (m_metempsychosData.Count == 0)
        {
            Log.Zero1("任务id为" + taskParams.TaskId + " 配置错误");
            OnClickClose();
            return;
        }
        refreshTalkRole(taskParams.AniId, taskParams.NpcName, taskParams.Dir);
        setContent(FGUIUtils.GetStringByLangID(m_metempsychosData[m_metempsychosIndex].Content));
        if (m_metempsychosIndex < m_metempsychosData.Count)
        {
            m_btn_ok.title = FGUIUtils.GetStringByLangID(10017);
        }
        else
        {
            m_btn_ok.title = FGUIUtils.GetStringByLangID(10001);
        }
        m_btn_ok.onClick.Add(SideTaskConfirm);

    }

    #endregion

    #region 冒险NPC

    private void AdventureNpcEvent(int eventId)
    {
        // Even ids start or vote on the BraveLand battle; odd ids preview rewards. Example: 212102
        // takes the battle path and 212101 opens the preview.
        if (eventId % 2 == 0)
        {
            bool isInTeam = HotSingleton<TeamModel>.Ins.GetInTeamState();
            bool isLeader = HotSingleton<TeamModel>.Ins.IsLeader();
            // The view id comes from the shop NPC id recorded by Dig.
            int id = HotSingleton<ConfigBraveLandViewMgr>.Ins.getID(m_npcConfigId);
            if (isInTeam)
            {
                if (isLeader)
                {
                    // A pending vote opens the agree window; otherwise a team with one active
                    // member fights directly and a larger team starts a vote; a count of zero
                    // sends nothing, but the view is still recorded below.
                    if (HotSingleton<DungeonModel>.Ins.voteState)
                    {
                        Singleton<WindowManager>.Instance.Open<DungenonTeamAgreetipsWindow>();
                    }
                    else if (HotSingleton<TeamModel>.Ins.GetActiveMemberCount() == 1)
                    {
                        HotSingleton<ProxyMgr>.Ins.dungeonProxy.ReqBraveRealmBattle(id);
                    }
                    else if (HotSingleton<TeamModel>.Ins.GetActiveMemberCount() > 1)
                    {
                        HotSingleton<ProxyMgr>.Ins.dungeonProxy.ReqBraveRealmVote(id);
                    }
                    ConfigBraveLandViewVO configBraveLandView = HotSingleton<ConfigBraveLandViewMgr>.Ins.getVO(id);
                    HotSingleton<DungeonModel>.Ins.SelectBraveLandViewVo = configBraveLandView;
                }
                else
                {
                    // A team member who is not the leader only sees a tip and no request is sent.
                    HotSingleton<TipsMgr>.Ins.ShowLanguageTips(73034);
                }
            }
            else
            {
                HotSingleton<ProxyMgr>.Ins.dungeonProxy.ReqBraveRealmBattle(id);
            }
        }
        else
        {
            //获奖
            List<Item> rewards = FGUIUtils.CreateRewardItemList(HotSingleton<ConfigBraveLandViewMgr>.Ins.getRewards(m_npcConfigId, HotSingleton<ActivityModel>.Ins.getIsDropOutActivityTime()));
            Singleton<WindowManager>.Instance.Open<PublicRewardPreviewWindow>(rewards);
        }
    }

    #endregion

    #region 轮回
    //前世点击确认
    private void TurnConfirm()
    {
        //根据选项值做特殊处理 如果当前选项select>0特殊处理
        if (m_metempsychosData[m_metempsychosIndex].select > 0)
        {
            return;
        }
        MetempsychosisConfirm(currentTaskParams);
    }


    //对话确认
    private void MetempsychosisConfirm(TaskParams taskParams)
    {
        // After moving to the next row, the row is shown. Past the last row, the task-end request
        // is sent and the window closes.
        m_metempsychosIndex++;
        if (m_metempsychosIndex <= m_metempsychosData.Count - 1)
        {
            m_btn_ok.title = FGUIUtils.GetStringByLangID(10017);
            setContent(FGUIUtils.GetStringByLangID(m_metempsychosData[m_metempsychosIndex].Content));
            if (m_metempsychosIndex == m_metempsychosData.Count - 1)
            {
                m_btn_ok.title = FGUIUtils.GetStringByLangID(10001);
            }
        }
        else
        {
            // Past the last row the thank-you list is built, which also sets the page, then the
            // end request is sent and the window closes.
            m_thankmsg_show_list = SureThanksMsg();
            BtnNum(m_thankmsg_show_list.Count);
            //提交任务
            HotSingleton<ProxyMgr>.Ins.taskProxy.ReqTaskEnd(taskParams.TaskId);
            OnClickClose();
        }
    }

    //对话确认
    private void SideTaskConfirm()
    {
        // Advances like MetempsychosisConfirm; past the last row the side task either goes through
        // its questions or ends at once.
        ConfigSideTaskVO curTask;
        m_metempsychosIndex++;
        if (m_metempsychosIndex <= m_metempsychosData.Count - 1)
        {
            m_btn_ok.title = FGUIUtils.GetStringByLangID(10017);

            setContent(FGUIUtils.GetStringByLangID(m_metempsychosData[m_metempsychosIndex].Content));
            if (m_metempsychosIndex == m_metempsychosData.Count - 1)
            {
                m_btn_ok.title = FGUIUtils.GetStringByLangID(10001);
            }
        }
        else
        {
            curTask = HotSingleton<ConfigSideTaskMgr>.Ins.getVO(currentTaskParams.TaskId);
            // When the side task has questions, the question window opens and this window closes;
            // on success the first questionText dialogue opens and the end request is sent only if
            // questionText has an entry, and on failure the second entry opens when present.
            if (curTask != null && curTask.question != null && curTask.question.Count > 0)
            {
                HotSingleton<TaskModel>.Ins.OpenMainTaskQuestionWindow(new ClientQuestionGroup(curTask.npcId, null, succCallback: () =>
                {
                    if (curTask.questionText.Count > 0)
                    {
                        HotSingleton<NpcDialogMgr>.Ins.OpenDialogByConfigDialogue(curTask.questionText[0]);
                        // currentTaskParams is a field, so the task id is the one current when the
                        // callback runs, not when it was built.
                        HotSingleton<ProxyMgr>.Ins.taskProxy.ReqTaskEnd(currentTaskParams.TaskId);
                    }
                }, failCallback: () =>
                {
                    if (curTask.questionText.Count > 1)
                    {
                        HotSingleton<NpcDialogMgr>.Ins.OpenDialogByConfigDialogue(curTask.questionText[1]);
                    }
                }));
            }
            else
            {
                //提交任务
                HotSingleton<ProxyMgr>.Ins.taskProxy.ReqTaskEnd(currentTaskParams.TaskId);
            }
            OnClickClose();
        }
    }
    #endregion

    private void DealEvent(TaskParams taskParams)
    {
        m_list_btns.itemRenderer = RenderListBtnItem;
        // From here on, list clicks go to ClickNpcEventDialog instead of OnClickItemBtn.
        m_list_btns.onClickItem.Clear();
        m_list_btns.onClickItem.Add(ClickNpcEventDialog);
        NpcEvent(new ConfigNpcEventMgr.NpcEventParams(taskParams.EventId, taskParams.NpcRoleId));
    }

    private bool hasExtraBtn;

    private void RenderListBtnItem(int index, GObject obj)
    {
        GButton btn = obj as GButton;
        List<int> optionVO = null;
        // With the extra ring-task row, the row at npcEventIds.Count - 1 becomes the ring-task row
        // and the last event moves one row down. Example with 3 events and 4 rows: rows 0 and 1
        // show events 0 and 1, row 2 is the ring task, row 3 shows event 2; with no events the
        // single row is the ring task.
        if (hasExtraBtn && index >= npcEventIds.Count - 1)
        {
            if(index == npcEventIds.Count && index > 0)
            {
                optionVO = npcEventIds[npcEventIds.Count - 1];
            }
            else
            {
                var ringTask = HotSingleton<TaskModel>.Ins.CurrentRingTask.Config;
                btn.title = FGUIUtils.GetStringByLangID(ringTask.dialogName);
                btn.data = new RingTaskTalkParam() { taskId = ringTask.id };
                return;
            }
        }
        else
        {
            optionVO = npcEventIds[index];
        }

        // A normal option shows its language text and carries its event id as the button data.
        if (!ConfigAllControlVO.SpecialEvents.Contains(optionVO[1]))
        {
            btn.data = null;
            if (optionVO.Count > 0)
            {
                btn.title = FGUIUtils.GetStringByLangID(optionVO[0]);
            }
            else
            {
                Log.Zero1("ConfigNpcChatVO按钮配置有误index" + index);
            }
            btn.data = optionVO[1];
        }
        else
        {
            // A special option's text holds one |-separated choice per task id in eventValue2, and
            // the choice at the index of the task event in progress is shown. Example: two choices
            // and eventValue2 [a, b] with b in progress gives the second choice.
            string[] str = FGUIUtils.GetStringByLangID(optionVO[0]).Split('|');
            var vo = HotSingleton<ConfigNpcEventMgr>.Ins.getVO(optionVO[1]);
            // When the counts differ, an error is logged and the button keeps its previous title
            // and data.
            if (str.Length == 0 || str.Length != vo.eventValue2.Count)
            {
                Log.ZeroError(string.Format("配置的文本选项数量和任务数量不一致 ConfigNpcEvent Id = {0}", optionVO[1]));
                return;
            }
            var index2 = vo.eventValue2.FindIndex(x => HotSingleton<TaskModel>.Ins.TaskState.GoingEvnetId == x);
            btn.title = str[index2];
            btn.data = optionVO[1];
        }
    }

    //点击NPC事件
    private void ClickNpcEventDialog(EventContext context)
    {
        // Only int data is acted on; a ring-task row or a null row fails to parse and the click is
        // ignored.
        if (int.TryParse((context.data as GButton)?.data?.ToString(), out int eventId))
        {
            NpcEvent(new ConfigNpcEventMgr.NpcEventParams(eventId, m_npcID));
        }
    }

    private void onTextClick()
    {
        if(m_control.selectedIndex == 1)
        {
            // Call runs the handlers currently bound to that button, so the text click follows
            // whatever the active mode bound.
            m_btn_ok.onClick?.Call();
        }
        else if (m_control.selectedIndex == 0)
        {
            m_btn_ok2.onClick?.Call();
        }
    }

    private void NpcEvent(ConfigNpcEventMgr.NpcEventParams npcEventParams)
    {
        // Event 801010 closes the window without resolving anything.
        if (npcEventParams.EventId == 801010)
        {
            OnClickClose();
            return;
        }
        else
        {
            ConfigNpcEventMgr.NpcEventReturnData npcEvnetResult = HotSingleton<ConfigNpcEventMgr>.Ins.ResolveEvent(npcEventParams);

            // A result id of 0 leaves the window as it is, -1 closes it, and any other value is
            // the chat id whose options are shown next.
            if (npcEvnetResult.Id == 0)
            {
                return;
            }

            if (npcEvnetResult.Id == -1)
            {
                OnClickClose();
                return;
            }
            //结果npc对白id
            NpcEventChat(npcEvnetResult);
        }
    }


    ///<summary> 根据NPC事件处理 显示NPC对白 </summary>
    private void NpcEventChat(ConfigNpcEventMgr.NpcEventReturnData eventResult)
    {
        int nextNpcChatVoKey = eventResult.Id;
        ConfigNpcChatVO nextNpcChatVo = HotSingleton<ConfigNpcChatMgr>.Ins.getVO(nextNpcChatVoKey);
        // Switches to the option list; the text and speaker are left as they were.
        m_control.selectedIndex = 2;
        if (nextNpcChatVoKey == 802000)
        {
            Log.Zero1("NpcEventChat--802000--暂时没有处理");
        }
        // Later option clicks send this NPC role id with their event.
        m_npcID = currentTaskParams.NpcRoleId;
        // Rows render through RenderListBtnItem, which reads npcEventIds, so the list is refilled
        // from the chat config before the row count is set.
        npcEventIds.Clear();
        npcEventIds.AddRange(nextNpcChatVo.chooseEvent);
        m_list_btns.numItems = nextNpcChatVo.chooseEvent.Count;
        AdjustBtnsHeight();
    }

    private void ShowMessage()
    {
        SetMessage();
        //提示内容 面板左侧按钮为新手期引导配置 ConfigAppealTaskGuide
        BtnNum(dialogQueue.Count);
        ShowMsg();
        InitBtnEvent();
        m_btn_cancel.onClick.Add(OnClickClose);
        m_btn_ok2.title = FGUIUtils.GetStringByLangID(10001);
        // On page 1 there is a single entry, so confirm goes straight to the thank-you step; on
        // page 0 the next button steps through the remaining entries.
        if (m_control.selectedIndex == 1)
        {
            m_btn_ok.onClick.Add(ShowThankMessage);
        }
        else
        {
            m_btn_ok2.title = FGUIUtils.GetStringByLangID(10017);
            m_btn_ok2.onClick.Add(ThanksBeforeMsg);
        }
    }

    //放弃任务
    private void GiveUpTask(TaskParams taskParams)
    {
        setContent(FGUIUtils.GetStringByLangID(taskParams.TaskVo.StopMsg));
        m_control.selectedIndex = 1;
        InitBtnEvent();
        m_btn_cancel.onClick.Add(GiveUpTaskCancel);
        m_btn_ok.onClick.Add(GiveUpTaskConfirm);
    }

    //放弃任务取消
    private void GiveUpTaskCancel()
    {
        // Cancel switches to page 0 and shows the keep message; the next button then closes the
        // window.
        m_control.selectedIndex = 0;
        setContent(FGUIUtils.GetStringByLangID(m_NoStopMsg));
        m_btn_ok2.onClick.Add(OnClickClose);
    }

    //放弃任务确认
    private void GiveUpTaskConfirm()
    {
        // The stop request uses the shop NPC id from TaskModel and the current task id, and the
        // window closes straight after, so the end message is not left on screen.
        m_control.selectedIndex = 0;
        setContent(FGUIUtils.GetStringByLangID(m_EndStopMsg));
        HotSingleton<ProxyMgr>.Ins.taskProxy.ReqNpcTaskStop(HotSingleton<TaskModel>.Ins.NpcBaseData.shopNpcId, 
            currentTaskParams.TaskVo.ID);
        OnClickClose();
    }

    //提交成功 下一步对话
    private void ShowThankMessage()
    {
        // SureThanksMsg is called for its result and for the requests it sends for MESSAGE tasks,
        // so it must run before the type check that closes.
        m_thankMessageIndex = 0;
        m_thankmsg_show_list = SureThanksMsg();
        if (m_msg_type == "MESSAGE")
        {
            OnClickClose();
        }
        else
        {
            // More than one thank-you line gives page 0 with next stepping through them; on either
            // page confirm sends the task end through TaskEnd.
            BtnNum(m_thankmsg_show_list.Count);
            ShowThankMsg();
            InitBtnEvent();
            m_btn_cancel.onClick.Add(OnClickClose);
            m_btn_ok2.title = FGUIUtils.GetStringByLangID(10001);
            JudgeNoviceGuideState();
            if (m_control.selectedIndex == 1)
            {
                m_btn_ok.onClick.Add(TaskEnd);
            }
            else
            {
                m_btn_ok.onClick.Add(TaskEnd);
                m_btn_ok2.title = FGUIUtils.GetStringByLangID(10017);
                m_btn_ok2.onClick.Add(ThanksNextMsg);
            }
        }
    }

    //未提交上一步对话
    private void ThanksBeforeMsg()
    {
        // Keeps showing queued entries until none are left; the press that finds the queue empty
        // moves to the thank-you step.
        if (dialogQueue.Count == 0)
        {
            ShowThankMessage();
        }
        else
        {
            ShowMsg();
        }
    }

    //已提交下一步对话
    private void ThanksNextMsg()
    {
        // After the last line, switching to page 1 leaves confirm, bound to TaskEnd, as the way
        // forward.
        m_thankMessageIndex++;
        if (m_thankMessageIndex >= m_thankmsg_show_list.Count)
        {
            m_control.selectedIndex = 1;
        }
        else
        {
            ShowThankMsg();
        }
    }
    //答对玩家对话
    private void ShowMsg()
    {
        // Does nothing when the queue is empty.
        if (dialogQueue.Count > 0)
        {
            showTalk(dialogQueue.Dequeue());
        }
    }

    //答对玩家对话
    private void ShowThankMsg()
    {
        if (m_thankMessageIndex < m_thankmsg_show_list.Count)
        {
            string str = FGUIUtils.GetStringByLangID(m_thankmsg_show_list[m_thankMessageIndex]);
            // A lookup result of "0" is logged as a missing entry, but it is still shown.
            if (str == "0")
            {
                Log.Zero1("找不到m_thankmsg_show_list这条对话信息");
            }
            setContent(str);
        }
    }

    //战斗对白
    private void ShowFightNpcMsg()
    {
        if (m_fightIndex < m_fight_msg_list.Count)
        {
            string str = FGUIUtils.GetStringByLangID(m_fight_msg_list[m_fightIndex]);
            if (str == "0")
            {
                Log.Zero1("找不到这条m_fight_msg_list对话信息");
            }
            // Fight lines are always spoken by the NPC from the current params.
            showTalkByContent(currentTaskParams.NpcId, str);
        }
    }

    //提交按钮 任务提交结束后下一个状态 如果是玩家任务平台处理
    private void TaskEnd()
    {
        // The end request needs both a task and a positive shop NPC id; otherwise it is only
        // logged, but the window closes either way.
        if (currentMainTask != null && HotSingleton<TaskModel>.Ins.NpcBaseData.shopNpcId > 0)
        {
            HotSingleton<ProxyMgr>.Ins.taskProxy.ReqNpcTaskEnd(HotSingleton<TaskModel>.Ins.NpcBaseData.shopNpcId, currentMainTask.ID);
        }
        else
        {
            Log.Zero1("TaskEnd--m_taskVo的值为null||shopNpcId==" + HotSingleton<TaskModel>.Ins.NpcBaseData.shopNpcId);
        }
        OnClickClose();
    }

    //确认到时是否显示感谢弹窗0:取消1:ok
    private List<int> SureThanksMsg()
    {
        // Returns the thank-you ids to step through, but for MESSAGE tasks it also sends the end
        // request or opens the question window, and returns an empty list.
        List<int> list = new List<int>();
        if (m_msg_type == "ACCEPT" || m_msg_type == "REQUEST")
        {
            foreach (int msg in m_thanks_msg_list)
            {
                if (msg > 0)
                {
                    list.Add(msg);
                }
            }
        }
        else if (m_msg_type == "MESSAGE")
        {
            if (currentMainTask != null)
            {
                if (currentMainTask.question.Count > 0)
                {
                    // With questions, the end request is sent only when they are answered
                    // correctly; the success and failure callbacks open the first and second
                    // questionText dialogues when those exist.
                    HotSingleton<TaskModel>.Ins.OpenMainTaskQuestionWindow(new ClientQuestionGroup(currentMainTask.taskNpcID, null, succCallback: () =>
                    {
                        HotSingleton<ProxyMgr>.Ins.taskProxy.ReqNpcTaskEnd(HotSingleton<TaskModel>.Ins.NpcBaseData.shopNpcId, currentMainTask.ID);

                        if (currentMainTask.questionText.Count > 0)
                        {
                            HotSingleton<NpcDialogMgr>.Ins.OpenDialogByConfigDialogue(currentMainTask.questionText[0]);
                        }
                    }, failCallback: () =>
                    {
                        if (currentMainTask.questionText.Count > 1)
                        {
                            HotSingleton<NpcDialogMgr>.Ins.OpenDialogByConfigDialogue(currentMainTask.questionText[1]);
                        }
                    }));
                }
                else
                {
                    HotSingleton<ProxyMgr>.Ins.taskProxy.ReqNpcTaskEnd(HotSingleton<TaskModel>.Ins.NpcBaseData.shopNpcId, currentMainTask.ID);
                }
            }
            else
            {
                Log.Zero1("SureThanksMsg--m_taskVo的值为null");
            }
        }
        else if (m_msg_type == "CLEAN")
        {
            //返回
            list.Add(m_CleanFlgMsg);
        }
        return list;
    }

    private void SetMessage()
    {
        fillMsg(currentTaskParams);
    }

    private void InitBtnEvent()
    {
        // Removing every listener before each mode binds its own keeps handlers from piling up
        // across steps; the titles are also reset to the ids 10001, 10002 and 10017.
        m_btn_ok.RemoveEventListeners();
        m_btn_ok2.RemoveEventListeners();
        m_btn_cancel.RemoveEventListeners();
        m_btn_ok.title = FGUIUtils.GetStringByLangID(10001);
        m_btn_cancel.title = FGUIUtils.GetStringByLangID(10002);
        m_btn_ok2.title = FGUIUtils.GetStringByLangID(10017);
    }

    private void BtnNum(int num)
    {
        // More than one entry needs the next button on page 0; one entry or none uses page 1.
        // Example: 2 gives page 0, 1 gives page 1.
        if (num > 1)
        {
            m_control.selectedIndex = 0;
        }
        else
        {
            m_control.selectedIndex = 1;
        }
    }

    private void fillDialogQueueByConfigDialogueId(int id)
    {
        // One entry is appended per id in taskpanelid, in config order; the queue is not cleared
        // here.
        ConfigDialogueVO config = HotSingleton<ConfigDialogueMgr>.Ins.getVO(id);
        for (int i = 0; i < config.taskpanelid.Count; i++)
        {
            var data = new NormalDialogData(config.taskpanelid[i]);
            dialogQueue.Enqueue(data);
        }
    }

    /// <summary>
    /// 完成任务消息
    /// </summary>
    /// <param name="taskParams"></param>
    private void fillMsg(TaskParams taskParams)
    {
        // The main task's taskDialogue id selects the dialogue config used for the hand-in lines.
        fillDialogQueueByConfigDialogueId(taskParams.TaskVo.taskDialogue);
    }

    private bool JudgeNoviceGuideState()
    {
        // True only when the player is level 30 or lower, has no transmigration and
        // TaskModel.JudgeAged returns true.
        if (HotSingleton<PlayerModel>.Ins.PlayerData.Level <= 30
            && HotSingleton<PlayerModel>.Ins.PlayerData.Transmigration <= 0
            && HotSingleton<TaskModel>.Ins.JudgeAged())
        {
            return true;
        }
        return false;
    }
}
