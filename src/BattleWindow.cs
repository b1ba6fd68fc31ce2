/*
 * Runs the in-battle screen. It turns battle events into HUD updates on each fighter: health and
 * mana bars, stand number, attribute icons, order text and lag outline. It also shows the role and
 * pet command bars and passes the player's choices to Hot_BattleMgr and BattleProxy. Fighters are
 * keyed by battle index in three maps: m_battleUnits from BattleHudInit, m_battleUIUnits built
 * from it by CreateBattleUnit, and m_roundUnitDatas from BattleHudUpdate, which HUD painting and
 * target marking read together. A chosen command is stored in curSelectState and turned into
 * manager calls by setBattleSelectCommand. Two FixedTimers run on their own: m_timer counts down
 * the action time, and m_recordTimer counts down before each replayed round is requested.
 */
using UnityEngine;
using Zero;
using BrinoVex;
using System;
using System.Collections.Generic;
using ILGame;
using UI_Battle;
using GameStone;
using GameCondition;
using System.Linq;
using FairyGUI;
using UI_Public;
using ProtoVO;
using EventDispatcher = BrinoVex.EventDispatcher;
using BattleUnit = GameStone.BattleUnit;

/// <summary>
/// 界面Battle
/// </summary>
public class BattleWindow : UIWindowBase
{
    /// <summary>
    /// Generated view for the battle component, set in Init; every control below is reached through
    /// it.
    /// </summary>
    private UI_BattleWindow window;
    /// <summary>
    /// Role command buttons come from m_BtnS3List1 and m_BtnS3List2, pet ones from m_BtnPetS3List1;
    /// InitBtn finds each by child name, and ResetBtnSelect casts them to UI_BattleBtn.
    /// </summary>
    private GObject m_atkBtn, m_autoBtn, m_itemBtn, m_defenseBtn, m_escapeBtn, m_callpetBtn, m_getpetBtn, m_skillBtn,
        m_atkPetBtn, m_defensePetBtn, m_autoPetBtn;
    /// <summary>
    /// Typed as UI_BattleSkill because it carries a change child and its own ready-skill icon
    /// controllers.
    /// </summary>
    private UI_BattleSkill m_skillPetBtn;
    /// <summary>
    /// Fighters keyed by battle index as handed over by BattleHudInit; clearViewData sets it back
    /// to null.
    /// </summary>
    private Dictionary<int, BattleUnit> m_battleUnits;
    /// <summary>
    /// HUD controls cached per battle index from each fighter's thingUI; CreateBattleUnit
    /// overwrites an entry in place, and HideBattleView empties the map only when called with
    /// isInit.
    /// </summary>
    private Dictionary<int, BattleUIUnit> m_battleUIUnits;
    /// <summary>
    /// Last round data from BattleHudUpdate, kept so target marking and the refresh events can
    /// repaint without a new update.
    /// </summary>
    private Dictionary<int, BattleRoundUnitData> m_roundUnitDatas;//当前hud数据显示队列
    /// <summary>
    /// Role command the bar is on; the button handlers, ShowBattleView and HideBattleView set it
    /// before ResetCurSelectState replays it through setBattleSelectCommand.
    /// </summary>
    public SelectCommand curSelectState = SelectCommand.Attack; //角色指令选择
    private BattleBagPanel m_bagPanel;   //战斗背包
    private BattleSkillPanel m_skillPanel;   //战斗技能UI
    private BattlePetSkillPanelS3 m_petSkillPanel;   //战斗宠物技能UI
    private BattlePetPanel m_petPanel;   //战斗宠物UI
    private BattleAutoOrderPanel m_autoOrderPanel; //自动战斗指令选择UI
    private BattleUnit m_playerUnit; //玩家战斗角色对象
    /// <summary>
    /// In replay mode, whether rounds advance by themselves; record button 1 flips it, and
    /// setBattleRecordUI pauses the new round's timer while it is false.
    /// </summary>
    private bool m_playRecordState = false; //视频回放播放状态
    private int m_battleRecordRound = 0; //被放回合数（进战斗传进去的）
    /// <summary>
    /// Set once an attack or pet target selection has begun; ResetBtnSelect highlights the two
    /// attack buttons only while it is true.
    /// </summary>
    private bool m_isSelectState = false;

    public override string name
    {
        get
        {
            return "BattleWindow";
        }
    }

    public override string Package
    {
        get
        {
            return "UI_Battle";
        }
    }

    public override List<string> DependPackageList
    {
        get
        {
            var list = new List<string>();
            list.Add("UI_Public");
            return list;
        }
    }

    public override EUILiveModel UILiveModel
    {
        get
        {
            return EUILiveModel.Forever;
        }
    }

    public override EUILayer UILayer
    {
        get
        {
            return EUILayer.Buttom;
        }
    }

    /// <summary>
    /// Places this window one step above the base sort order of its layer.
    /// </summary>
    public override int sortOrder
    {
        get
        {
            return base.sortOrder + 1;
        }
    }
    #region initData

    /// <summary>
    /// Builds the control cache: button bindings first, then the five sub-panels wrapping their
    /// child components, then the replay buttons and the round bar's record button. The sub-panels
    /// must exist before AddListener runs, since it registers them without null checks except for
    /// the bag panel.
    /// </summary>
    public override void Init()
    {
        m_battleUIUnits = new Dictionary<int, BattleUIUnit>();
        window = getUiWindow<UI_BattleWindow>();
        InitBtn();
        initText();
        m_bagPanel = new BattleBagPanel(this, window.m_itemPanel);
        m_skillPanel = new BattleSkillPanel(this, window.m_skillPanel);
        m_petSkillPanel = new BattlePetSkillPanelS3(this, window.m_petSkillPanel2);
        m_petPanel = new BattlePetPanel(this, window.m_petPanel);
        m_autoOrderPanel = new BattleAutoOrderPanel(this, window.m_selectOrderPanel);
        for (int i = 0; i < window.m_recordBtnList.numChildren; i++)
        {
            // Each replay button stores its child position, so onClickBattleRecordOrderBtn can
            // tell back (0), play or pause (1), forward (2) and exit (any other) apart.
            window.m_recordBtnList.GetChildAt(i).data = i;
            window.m_recordBtnList.GetChildAt(i).onClick.Add(onClickBattleRecordOrderBtn);
        }
        window.m_roundBar.m_recordBtn.onClick.Add(openBattleRecordView);

    }

    /// <summary>
    /// Subscribes the window to every battle event it paints from. autoBattleEvent serves both
    /// AutoBattleSet and FightingSettingUpdate, so RemoveListener has to drop both bindings.
    /// </summary>
    public override void AddListener()
    {
        EventDispatcher.AddEventListener(EventID.ShowBattleView, OpenBattleView);
        EventDispatcher.AddEventListener(EventID.HideBattleView, CloseBattleView);
        EventDispatcher.AddEventListener<Dictionary<int, BattleUnit>>(EventID.BattleHudInit, initBattleFighterHud);
        EventDispatcher.AddEventListener<Dictionary<int, BattleRoundUnitData>>(EventID.BattleHudUpdate, showBattleUnitHUD);
        EventDispatcher.AddEventListener(EventID.BattleHudClose, closeBattleHud);
        EventDispatcher.AddEventListener(EventID.BattleCommandOpen, showCommandPanel);
        EventDispatcher.AddEventListener<int>(EventID.BattleCommandClose, hideCommandPanel);
        EventDispatcher.AddEventListener<bool>(EventID.AutoBattleSet, autoBattleEvent);
        EventDispatcher.AddEventListener<BattleRoundDetailData>(EventID.BattleRoundRefresh, BattleRoundRefresh);
        EventDispatcher.AddEventListener<SelectTargetData>(EventID.BattleUnitSelectRefresh, showBattleUnitSelect);
        EventDispatcher.AddEventListener<int>(EventID.BattleCommandBtnClose, closeCommandBtnList);
        EventDispatcher.AddEventListener(EventID.BattleTargetSelect, closeSelectTargetTips);

        EventDispatcher.AddEventListener<bool, int, int, int>(EventID.BattleGlobalBuffView, setBuffTips);
        EventDispatcher.AddEventListener(EventID.BattleTimeShow, ShowTimeTips);
        EventDispatcher.AddEventListener(EventID.BattleRoundStartPlay, clearTimer);
        EventDispatcher.AddEventListener(EventID.BattleSubPanelClose, hideBattleSubPanel);

        EventDispatcher.AddEventListener(EventID.UpdateBattleCommandStatus, refreshBattleUnitState);
        EventDispatcher.AddEventListener(EventID.BattleJobOrderInfoUpdate, refreshBattleUnitJobOrderInfo);

        EventDispatcher.AddEventListener(EventID.BattleRecordPlayBackRound, updataBattleRecordRound);
        EventDispatcher.AddEventListener(EventID.BattlePlayBackSaving, updateSaveBattleState);

        EventDispatcher.AddEventListener(EventID.BattlePause, battlePause);

        EventDispatcher.AddEventListener(EventID.BattleOpenPetSkillPanel, BattleOpenPetSkill);
        EventDispatcher.AddEventListener(EventID.BattleClosePetSkillPanel, BattleClosePetSkill);
        EventDispatcher.AddEventListener<ProtoVO.AckSoulPetList>(EventID.SOULWARPetList_Update, _SetPetList);
        EventDispatcher.AddEventListener<int>(EventID.Guide_Battle_Pause_Change, onGuidePauseEvent);
        EventDispatcher.AddEventListener<bool>(EventID.FightingSettingUpdate, autoBattleEvent);
        EventDispatcher.AddEventListener<object>(EventID.BattleLagStateUpdate, refreshOutLineState);


        // Sub-panels subscribe after the window.
        m_bagPanel?.AddEvent();
        m_petPanel.AddEvent();
        m_skillPanel.AddEvent();
        m_petSkillPanel.AddEvent();
        m_autoOrderPanel.AddEvent();
    }

    /// <summary>
    /// Mirrors AddListener handler by handler; a pair left out here keeps a handler firing after
    /// the window stops listening.
    /// </summary>
    public override void RemoveListener()
    {
        EventDispatcher.RemoveEventListener(EventID.ShowBattleView, OpenBattleView);
        EventDispatcher.RemoveEventListener(EventID.HideBattleView, CloseBattleView);
        EventDispatcher.RemoveEventListener<Dictionary<int, BattleUnit>>(EventID.BattleHudInit, initBattleFighterHud);
        EventDispatcher.RemoveEventListener<Dictionary<int, BattleRoundUnitData>>(EventID.BattleHudUpdate, showBattleUnitHUD);
        EventDispatcher.RemoveEventListener(EventID.BattleHudClose, closeBattleHud);
        EventDispatcher.RemoveEventListener(EventID.BattleCommandOpen, showCommandPanel);
        EventDispatcher.RemoveEventListener<int>(EventID.BattleCommandClose, hideCommandPanel);
        EventDispatcher.RemoveEventListener<BattleRoundDetailData>(EventID.BattleRoundRefresh, BattleRoundRefresh);
        EventDispatcher.RemoveEventListener<SelectTargetData>(EventID.BattleUnitSelectRefresh, showBattleUnitSelect);
        EventDispatcher.RemoveEventListener<int>(EventID.BattleCommandBtnClose, closeCommandBtnList);
        EventDispatcher.RemoveEventListener(EventID.BattleTargetSelect, closeSelectTargetTips);

        EventDispatcher.RemoveEventListener<bool, int, int, int>(EventID.BattleGlobalBuffView, setBuffTips);
        EventDispatcher.RemoveEventListener(EventID.BattleTimeShow, ShowTimeTips);
        EventDispatcher.RemoveEventListener(EventID.BattleRoundStartPlay, clearTimer);
        EventDispatcher.RemoveEventListener(EventID.BattleSubPanelClose, hideBattleSubPanel);

        EventDispatcher.RemoveEventListener(EventID.UpdateBattleCommandStatus, refreshBattleUnitState);
        EventDispatcher.RemoveEventListener(EventID.BattleJobOrderInfoUpdate, refreshBattleUnitJobOrderInfo);

        EventDispatcher.RemoveEventListener(EventID.BattleRecordPlayBackRound, updataBattleRecordRound);
        EventDispatcher.RemoveEventListener(EventID.BattlePlayBackSaving, updateSaveBattleState);

        EventDispatcher.RemoveEventListener(EventID.BattlePause, battlePause);

        EventDispatcher.RemoveEventListener(EventID.BattleOpenPetSkillPanel, BattleOpenPetSkill);
        EventDispatcher.RemoveEventListener(EventID.BattleClosePetSkillPanel, BattleClosePetSkill);
        EventDispatcher.RemoveEventListener<ProtoVO.AckSoulPetList>(EventID.SOULWARPetList_Update, _SetPetList);
        EventDispatcher.RemoveEventListener<int>(EventID.Guide_Battle_Pause_Change, onGuidePauseEvent);
        EventDispatcher.RemoveEventListener<bool>(EventID.AutoBattleSet, autoBattleEvent);
        EventDispatcher.RemoveEventListener<bool>(EventID.FightingSettingUpdate, autoBattleEvent);
        EventDispatcher.RemoveEventListener<object>(EventID.BattleLagStateUpdate, refreshOutLineState);

        m_bagPanel?.RemoveEvent();
        m_petPanel.RemoveEvent();
        m_skillPanel.RemoveEvent();
        m_petSkillPanel.RemoveEvent();
        m_autoOrderPanel.RemoveEvent();
    }

    /// <summary>
    /// Every show starts from a full reset with isInit true. That also discards the cached fighter
    /// HUD entries before the sprite guide checks its after-battle trigger.
    /// </summary>
    public override void Show(params object[] data)
    {
        base.Show(data);
        HideBattleView(true);
        HotSingleton<SpriteGuideModel>.Ins.HandleSpriteGuideEvent(SpriteGuideType.TaskAfterBattleNoEquip);
    }

    /// <summary>
    /// Stops the action countdown and empties the three index maps. Sub-panels and the replay timer
    /// are left as they are.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
        clearTimer();
        m_battleUnits?.Clear();
        m_battleUIUnits?.Clear();
        m_roundUnitDatas?.Clear();
    }

    /// <summary>
    /// Stop point for the action countdown: SetStartTimeDown ignores times not above it, and
    /// TimeDownCallBack stops once serviceTime reaches it. onGuidePauseEvent sets it, and
    /// clearTimer returns it to 0.
    /// </summary>
    private int countDownTarget = 0;  //特殊情况的倒计时终止时间
    /// <summary>
    /// Every command button that RefreshRoleBtnState dims or restores through its ctrl_state
    /// controller; AutoBtn children are left out of the second list and the pet list, so selection
    /// does not dim them.
    /// </summary>
    private List<GComponent> m_btnList = new List<GComponent>();
    /// <summary>
    /// Sorting order for each fighter's UIPanel, looked up by battle index after CreateBattleUnit
    /// has mirrored indexes of units whose selfSide is not 1. An index missing here keeps its
    /// panel's current order.
    /// </summary>
    private Dictionary<int, int> indexSortingOrderMap = new Dictionary<int, int>()
    {
        {10,3 },
        {11,2 },
        {12,4 },
        {13,1 },
        {14,5 },
        {15,-3 },
        {16,-4 },
        {17,-2 },
        {18,-5 },
        {19,-1 },
        {20,-3 },
        {21,-2 },
        {22,-4 },
        {23,-1 },
        {24,-5 },
        {25,3 },
        {26,4 },
        {27,2 },
        {28,5 },
        {29,1 },
    };
    /// <summary>
    /// 根据需求自己设置标题
    /// </summary>
    void initText()
    {

    }

    /// <summary>
    /// Binds each command button by child name. A child renamed in the UI package makes GetChild
    /// return null, and the onClick access right after it throws.
    /// </summary>
    void InitBtn()
    {
        m_atkBtn = window.m_BtnS3List2.GetChild("ATKBtn");
        m_atkBtn.onClick.Add(onClickATKBtn);

        m_autoBtn = window.m_BtnS3List2.GetChild("AutoBtn");
        m_autoBtn.onClick.Add(onClickAutoBtn);

        m_itemBtn = window.m_BtnS3List2.GetChild("ItemBtn");
        m_itemBtn.onClick.Add(onClickItemBtn);

        m_defenseBtn = window.m_BtnS3List1.GetChild("DefenseBtn");
        m_defenseBtn.onClick.Add(onClickDefenseBtn);

        m_escapeBtn = window.m_BtnS3List1.GetChild("EscapeBtn");
        m_escapeBtn.onClick.Add(onClickEscapeBtn);

        m_callpetBtn = window.m_BtnS3List2.GetChild("CallPetBtn");
        m_callpetBtn.onClick.Add(onClickCallPetBtn);

        m_getpetBtn = window.m_BtnS3List1.GetChild("GetPetBtn");
        m_getpetBtn.onClick.Add(onClickGetPetBtn);

        m_skillBtn = window.m_BtnS3List2.GetChild("SkillBtn");
        m_skillBtn.onClick.Add(onClickSkillBtn);

        window.m_globalBuff.onClick.Add(onClickBuffIcon);

        m_atkPetBtn = window.m_BtnPetS3List1.GetChild("ATKBtn");
        m_atkPetBtn.onClick.Add(onClickATKPetBtn);

        m_defensePetBtn = window.m_BtnPetS3List1.GetChild("DefenseBtn");
        m_defensePetBtn.onClick.Add(onClickDefensePetBtn);

        // The pet skill button has a separate change child. A click on the main button reuses the
        // ready skill, and a click on the change child opens the pet skill panel.
        m_skillPetBtn = window.m_BtnPetS3List1.GetChild("SkillBtn") as UI_BattleSkill;
        m_skillPetBtn.onClick.Add(onClickPetSkillBtn);
        m_skillPetBtn.m_change.onClick.Add(onPetSkillChangeClick);

        m_autoPetBtn = window.m_BtnS3List2.GetChild("AutoBtn");
        m_autoPetBtn.onClick.Add(onClickAutoBtn);

        window.m_back.onClick.Add(onClickCancelOpt);
        window.m_BtnAutoOrder.onClick.Add(onClickAutoOrder);

        // Cleared first so that a second InitBtn call does not list any button twice.
        m_btnList.Clear();
        for (int i = 0; i < window.m_BtnS3List1.numChildren; i++)
        {
            m_btnList.Add(window.m_BtnS3List1.GetChildAt(i) as GComponent);
        }

        for (int i = 0; i < window.m_BtnS3List2.numChildren; i++)
        {
            if (window.m_BtnS3List2.GetChildAt(i).name != "AutoBtn")
            {
                m_btnList.Add(window.m_BtnS3List2.GetChildAt(i) as GComponent);
            }
        }

        for (int i = 0; i < window.m_BtnPetS3List1.numChildren; i++)
        {
            if (window.m_BtnPetS3List1.GetChildAt(i).name != "AutoBtn")
            {
                m_btnList.Add(window.m_BtnPetS3List1.GetChildAt(i) as GComponent);
            }
        }
    }

    private void setRoundBarState(bool isShow)
    {
        window.m_roundBar.visible = isShow;
    }

    /// <summary>
    /// Writes m_curRound to the round bar. Switches its limit controller to state 1 when
    /// Hot_BattleMgr reports a round cap above 0.
    /// </summary>
    private void setRecordRound()
    {
        window.m_roundBar.m_roundNum.text = m_curRound.ToString();
        window.m_roundBar.m_roundLimitCtrl.selectedIndex = HotSingleton<Hot_BattleMgr>.Ins.MaxLimitRound > 0 ? 1 : 0;
    }

    /// <summary>
    /// The playback-saving event moves the round bar's battle type controller to state 2;
    /// OpenBattleView uses 0 for live battles and 1 for replays.
    /// </summary>
    void updateSaveBattleState()
    {
        window.m_roundBar.m_battleTypeCtrl.selectedIndex = 2;
    }


    #endregion
    #region bigUIOperation

    /// <summary>
    /// Handler for ShowBattleView. It restores the command bar, forgets the pet skill remembered
    /// from earlier, and reads replay mode from SettingModel. The round bar, record controls and
    /// replay buttons are then switched to match, and BattleMgrCallBack is raised last.
    /// </summary>
    void OpenBattleView()
    {
        ShowBattleView();
        // Cleared so that a ready pet skill from an earlier battle is not offered on the pet skill
        // button.
        curReadyPetSkil = 0;
        curReadyPetId = 0;
        m_playRecordState = HotSingleton<ILGame.SettingModel>.Ins.IsPlaybackBattle;

        if (m_playRecordState)
        {
            // Replay starts in auto-play mode, so button 1 gets the label that
            // onClickBattleRecordOrderBtn uses for the playing state.
            defaultPlayBackState();
        }

        setRoundBarState(true);
        window.m_roundBar.m_battleTypeCtrl.selectedIndex = m_playRecordState ? 1 : 0;
        window.m_roundBar.m_roundLimitCtrl.selectedIndex = HotSingleton<Hot_BattleMgr>.Ins.MaxLimitRound > 0 ? 1 : 0;
        window.m_recordCtrl.selectedIndex = m_playRecordState ? 1 : 0;
        window.m_recordPlayCtrl.selectedIndex = m_playRecordState ? 1 : 0;

        EventID.BattleMgrCallBack.gameEventNotifyAll();
    }

    /// <summary>
    /// Prepares the bar for a new decision; watch and replay modes only reset the view. Otherwise
    /// the last role command decides what happens. Help ends its pending selection, and
    /// CallPetInOut reopens the pet panel if the player can still act. Any other command falls back
    /// to Attack. Button state 0 then shows the role bar and returns every listed button's
    /// ctrl_state to 0.
    /// </summary>
    void ShowBattleView()
    {

        if (HotSingleton<SettingModel>.Ins.IsWatchBattle||HotSingleton<ILGame.SettingModel>.Ins.IsPlaybackBattle)
        {
            hideCommandPanel(1000);
            return;
        }
        m_petSkillPanel.Close();
        if (curSelectState == SelectCommand.Help)
        {
            HotSingleton<Hot_BattleMgr>.Ins.endSelect();
        }
        else if (curSelectState == SelectCommand.CallPetInOut)
        {
            curReadyPetSkil = 0;
            if (HotSingleton<Hot_BattleMgr>.Ins.isPlayerCanAction())
            {
                m_petPanel.Show();
            }
            else
            {
                window.m_back.visible = false;
                curSelectState = SelectCommand.Nono;
                ResetCurSelectState();
                HotSingleton<Hot_BattleMgr>.Ins.endSelect();
                RefreshRoleBtnState(null, true);
                return;
            }
        }
        else
        {
            curSelectState = SelectCommand.Attack;
        }

        window.m_ctrl_btnState.selectedIndex = 0;
        UpdateUIBtnState();
        RefreshRoleBtnState(null, true);
    }

    /// <summary>
    /// Ignored while the window is closed; otherwise it does the same full reset as Show.
    /// </summary>
    void CloseBattleView()
    {
        if (isOpen == false)
        {
            return;
        }
        HideBattleView(true);
    }

    /// <summary>
    /// 重置界面
    /// </summary>
    void HideBattleView(bool isInit = false)
    {
        if (isInit)
        {
            m_battleUIUnits.Clear();
        }
        curSelectState = SelectCommand.Attack;
        canGetPet = true;
        petstate = false;
        ResetView();

        // clearViewData removes touch listeners only for indexes still cached in m_battleUIUnits
        // when it runs.
        clearViewData();
        ResetBtnSelect(curSelectState);
        window.m_globalBuff.m_globalAttrIcon.selectedIndex = 0;
        window.m_buffTips.visible = false;
        // The round tips stay visible while SettingModel still reports a battle.
        window.m_roundTips.visible = HotSingleton<SettingModel>.Ins.returnIsBattle();
        setRoundBarState(false);
        window.m_recordCtrl.selectedIndex = 0;
        m_curRound = 0;
        clearRecordTimer();
        if (Singleton<WindowManager>.Instance.IsOpenWindow("BattleOrderRecordWindow"))
        {
            Singleton<WindowManager>.Instance.Close<BattleOrderRecordWindow>();
        }
    }

    /// <summary>
    /// Controller state 3 hides the command bar. UpdateUIBtnState then passes that index to
    /// Hot_BattleMgr, so the manager's copy matches the window.
    /// </summary>
    void ResetView()
    {
        if (PathUtils.IsEditor)
        {
            Log.ZeroError("重置战斗指令操作界面！curSelectState={0},btnState={1}", curSelectState.ToString(), window.m_ctrl_btnState.selectedIndex);
        }
        window.m_ctrl_btnState.selectedIndex = 3;
        UpdateUIBtnState();
        window.m_timeTips.visible = false;

        closeSelectTargetTips();
        ResetPanelHide();
        SetCurRound(false);
        // autoBattleEvent works out the auto order button's visibility from manager and settings
        // state.
        autoBattleEvent(false);
    }

    /// <summary>
    /// Resets the bar and repaints the global buff's rounds left, because NowBoud may have moved on
    /// since setBuffTips stored the end round.
    /// </summary>
    void hideCommandPanel(int tag)
    {
        ResetView();
        refreshBuffTips();
    }
    /// <summary>
    /// Shows the countdown and the round tips only while serviceTime is positive.
    /// </summary>
    void ShowTimeTips()
    {
        window.m_timeTips.visible = serviceTime > 0;
        SetCurRound(serviceTime > 0);
    }

    /// <summary>
    /// Hides the command bar (state 3) unless the pet bar (state 1, set by BattleOpenPetSkill) is
    /// up. Closing the role commands therefore leaves a pending pet choice on screen.
    /// </summary>
    void closeCommandBtnList(int tag)
    {
        if (PathUtils.IsEditor)
        {
            Log.ZeroError("11111关闭战斗指令操作界面！curSelectState={0},btnState={1},TAG={2}", curSelectState.ToString(),
                window.m_ctrl_btnState.selectedIndex, tag);
        }
        if (window.m_ctrl_btnState.selectedIndex != 1)
        {
            window.m_ctrl_btnState.selectedIndex = 3;
        }
        if (PathUtils.IsEditor)
        {
            Log.ZeroError("22222关闭战斗指令操作界面！curSelectState={0},btnState={1},TAG={2}", curSelectState.ToString(),
                window.m_ctrl_btnState.selectedIndex, tag);
        }
        UpdateUIBtnState();
    }

    private void hideBattleSubPanel()
    {
        ResetPanelHide();
    }

    void closeSelectTargetTips()
    {
        setSelectTargetTips(false);
    }

    /// <summary>
    /// Stops the action countdown and sets serviceTime and countDownTarget back to 0. Setting
    /// m_needChange lets the next playback round event advance m_curRound again.
    /// </summary>
    void clearTimer()
    {
        serviceTime = 0;
        m_needChange = true;
        countDownTarget = 0;
        if (m_timer != null)
        {
            m_timer.Stop();
            m_timer = null;
        }
    }

    /// <summary>
    /// Opens the bar and replays the current command, so a selection that waits for a target shows
    /// its prompt again.
    /// </summary>
    void showCommandPanel()
    {
        ShowBattleView();
        ResetCurSelectState();
    }
    #endregion

    #region leftDown

    //左下角 战斗选择目标提示 战斗buff
    void setSelectTargetTips(bool isShow, string tips = "", int skillId = 0, bool isRole = true)
    {
        // The skill icon is hidden first, so a hint without a skill does not keep the previous
        // icon. A positive skillId shows an icon taken from the magic table for role skills and
        // from the pet skill table otherwise.
        window.m_tipsItem.visible = false;
        if (isShow)
        {

            window.m_selectTargetTips.visible = isShow;
            window.m_selectTips.text = tips;
            if (skillId > 0)
            {
                if (isRole)
                {
                    ConfigMagicVO vo = HotSingleton<ConfigMagicMgr>.Ins.getVO(skillId);
                    FGUIUtils.ShowItemIcon(window.m_tipsItem.GetChild("itemIcon").asLoader, vo.icon, IconType.MagicSkill);
                }
                else
                {
                    ConfigPetSkillVO vo = HotSingleton<ConfigPetSkillMgr>.Ins.getVO(skillId);
                    FGUIUtils.ShowItemIcon(window.m_tipsItem.GetChild("itemIcon").asLoader, vo.icon, IconType.MagicSkill);
                }
                window.m_tipsItem.visible = true;
            }
        }
        else
        {
            window.m_selectTargetTips.visible = isShow;
        }
    }
    /// <summary>
    /// The global buff id, its skill id and its end round are stored by setBuffTips.
    /// refreshBuffTips repaints from them, and onClickBuffIcon describes the skill.
    /// </summary>
    private int m_globalBuff = 0;
    private int m_globalSkill = 0;
    private int currentGlobalEndRound = 0;
    /// <summary>
    /// Buff ids 100002 to 100005 map to icon states 1 to 4. The text shows rounds left, the end
    /// round minus NowBoud: end round 8 in round 5 shows 3. It is empty when no end round is
    /// stored. Any other id leaves the icon unchanged.
    /// </summary>
    void refreshBuffTips()
    {
        if (m_globalBuff == 100002)
        {
            window.m_globalBuff.m_globalAttrIcon.selectedIndex = 1;
            window.m_globalBuff.m_txtRound.text = currentGlobalEndRound > 0 ? (currentGlobalEndRound - HotSingleton<Hot_BattleMgr>.Ins.NowBoud).ToString() : "";
        }
        else if (m_globalBuff == 100003)
        {
            window.m_globalBuff.m_globalAttrIcon.selectedIndex = 2;
            window.m_globalBuff.m_txtRound.text = currentGlobalEndRound > 0 ? (currentGlobalEndRound - HotSingleton<Hot_BattleMgr>.Ins.NowBoud).ToString() : "";
        }
        else if (m_globalBuff == 100004)
        {
            window.m_globalBuff.m_globalAttrIcon.selectedIndex = 3;
            window.m_globalBuff.m_txtRound.text = currentGlobalEndRound > 0 ? (currentGlobalEndRound - HotSingleton<Hot_BattleMgr>.Ins.NowBoud).ToString() : "";
        }
        else if (m_globalBuff == 100005)
        {
            window.m_globalBuff.m_globalAttrIcon.selectedIndex = 4;
            window.m_globalBuff.m_txtRound.text = currentGlobalEndRound > 0 ? (currentGlobalEndRound - HotSingleton<Hot_BattleMgr>.Ins.NowBoud).ToString() : "";
        }
    }

    /// <summary>
    /// isShow false clears the icon and every stored value. Otherwise rounds left are worked out as
    /// in refreshBuffTips but shown only when positive, and an unknown buff id hides the icon. The
    /// three values are stored at the end, including for an unknown id.
    /// </summary>
    void setBuffTips(bool isShow, int buff, int skill, int endRound)
    {
        if (!isShow)
        {
            window.m_globalBuff.m_globalAttrIcon.selectedIndex = 0;
            m_globalBuff = 0;
            m_globalSkill = 0;
            currentGlobalEndRound = 0;
            return;
        }
        int spaceRound = endRound - HotSingleton<Hot_BattleMgr>.Ins.NowBoud;
        if (buff == 100002)
        {
            window.m_globalBuff.visible = true;
            window.m_globalBuff.m_globalAttrIcon.selectedIndex = 1;
            window.m_globalBuff.m_txtRound.text = spaceRound > 0 ? spaceRound.ToString() : "";
        }
        else if (buff == 100003)
        {
            window.m_globalBuff.visible = true;
            window.m_globalBuff.m_globalAttrIcon.selectedIndex = 2;
            window.m_globalBuff.m_txtRound.text = spaceRound > 0 ? spaceRound.ToString() : "";
        }
        else if (buff == 100004)
        {
            window.m_globalBuff.visible = true;
            window.m_globalBuff.m_globalAttrIcon.selectedIndex = 3;
            window.m_globalBuff.m_txtRound.text = spaceRound > 0 ? spaceRound.ToString() : "";
        }
        else if (buff == 100005)
        {
            window.m_globalBuff.visible = true;
            window.m_globalBuff.m_globalAttrIcon.selectedIndex = 4;
            window.m_globalBuff.m_txtRound.text = spaceRound > 0 ? spaceRound.ToString() : "";
        }
        else
        {
            window.m_globalBuff.visible = false;
            window.m_globalBuff.m_txtRound.text = "";
        }
        m_globalBuff = buff;
        m_globalSkill = skill;
        currentGlobalEndRound = endRound;
    }

    /// <summary>
    /// The tip opens or closes only when both a buff and its skill are stored. Name and description
    /// come from the skill's magic config through the language table.
    /// </summary>
    void onClickBuffIcon()
    {
        if (m_globalBuff > 0 && m_globalSkill > 0)
        {
            window.m_buffTips.visible = !window.m_buffTips.visible;
            ConfigMagicVO vo = HotSingleton<ConfigMagicMgr>.Ins.getVO(m_globalSkill);
            window.m_buffTips.m_name.text = FGUIUtils.GetStringByLangID(vo.name);
            window.m_buffTips.m_des.text = FGUIUtils.GetStringByLangID(vo.text);
        }
        else
        {
            window.m_buffTips.visible = false;
        }
    }
    #endregion

    #region leftUp

    Vector3 tempPos = Vector3.zero;
    Vector2 targetPos = Vector2.zero;

    /// <summary>
    /// Stores the fighters and builds a HUD entry for each index. An existing entry's selection
    /// marker is hidden before CreateBattleUnit replaces it, and each lag outline starts at state
    /// 0. Nothing happens while the window is closed.
    /// </summary>
    void initBattleFighterHud(Dictionary<int, BattleUnit> fighters)
    {
        if (isOpen == false)
        {
            return;
        }
        if (PathUtils.IsEditor)
        {
            int count = fighters == null ? 0 : fighters.Count;
            Log.Zero2("initBattleFighterHud@@@@@@@@@@@@@@@@@@@@@@@" + count.ToString());
        }

        // Stored before the null check, so a null event also drops the previous fighters while the
        // HUD cache stays as it was.
        m_battleUnits = fighters;
        if (fighters == null)
        {
            return;
        }
        foreach (var key in fighters.Keys)
        {
            if (m_battleUIUnits.ContainsKey(key) && m_battleUIUnits[key].battleSelect != null)
            {
                m_battleUIUnits[key].battleSelect.visible = false;
            }
            var fighter = fighters[key];
            CreateBattleUnit(key, fighter);
            m_battleUIUnits[key].outLineCtrl.selectedIndex = 0;
        }
    }

    /// <summary>
    /// Wires one fighter's thingUI into a BattleUIUnit. The enclosing UIPanel is moved to
    /// screen-space camera rendering and sorted from indexSortingOrderMap. For units whose selfSide
    /// is not 1, the index is mirrored by 10 before the lookup: 25 becomes 15 and sorts at -3, and
    /// 12 becomes 22 and sorts at -4.
    /// </summary>
    private void CreateBattleUnit(int index, BattleUnit battleUnit)
    {
        GObject entityObj = battleUnit.entity.thingUI;
        UIPanel panel = entityObj.displayObject.gameObject.GetComponentInParent<UIPanel>();
        if (panel != null)
        {
            panel.container.renderMode = RenderMode.ScreenSpaceCamera;
            int targetIndex = index;
            if (battleUnit.data.selfSide != 1)
            {
                if (index >= 20)
                {
                    targetIndex -= 10;
                }
                else
                {
                    targetIndex += 10;
                }
            }
            if (indexSortingOrderMap.ContainsKey(targetIndex))
            {
                panel.SetSortingOrder(indexSortingOrderMap[targetIndex], true);
            }
        }
        // Replaces any earlier entry at this index. The child and controller names below must
        // match the fighter HUD component in the UI package.
        m_battleUIUnits[index] = new BattleUIUnit();
        m_battleUIUnits[index].battleUnit = battleUnit;
        m_battleUIUnits[index].battleSelect = battleUnit.entity.thingUI.asCom.GetChild("battleSelect");
        m_battleUIUnits[index].battleSelect.visible = true;
        m_battleUIUnits[index].selectSign = m_battleUIUnits[index].battleSelect.asCom.GetController("FightSelectShow");
        m_battleUIUnits[index].orderCtrl = m_battleUIUnits[index].battleSelect.asCom.GetController("orderCtrl");
        m_battleUIUnits[index].orderText = m_battleUIUnits[index].battleSelect.asCom.GetChild("n4").asTextField;
        m_battleUIUnits[index].standNum = m_battleUIUnits[index].battleSelect.asCom.GetChild("text_StandNumber").asTextField;
        m_battleUIUnits[index].entity = battleUnit.entity;
        m_battleUIUnits[index].name = entityObj.asCom.GetChild("name").asTextField;
        m_battleUIUnits[index].hp = entityObj.asCom.GetChild("playerHp").asProgress;
        m_battleUIUnits[index].mp = entityObj.asCom.GetChild("playerMp").asProgress;
        m_battleUIUnits[index].petHp = entityObj.asCom.GetChild("petHp").asProgress;
        m_battleUIUnits[index].enemyHp = entityObj.asCom.GetChild("enemyHp").asProgress;
        m_battleUIUnits[index].control = entityObj.asCom.GetController("c1");
        m_battleUIUnits[index].attrIcon1 = entityObj.asCom.GetChild("attrIcon1").asLoader;
        m_battleUIUnits[index].attrIcon2 = entityObj.asCom.GetChild("attrIcon2").asLoader;
        m_battleUIUnits[index].attrObj = entityObj.asCom.GetChild("attrObj");
        m_battleUIUnits[index].outLineCtrl = entityObj.asCom.GetController("outLineCtrl");
        m_battleUIUnits[index].petStarList = entityObj.asCom.GetChild("listPetStar").asList;
        m_battleUIUnits[index].ridePetStarList = entityObj.asCom.GetChild("listRidePetStar").asList;

        GComponent iconList = entityObj.asCom.GetChild("attrObj").asCom;
        m_battleUIUnits[index].iconList = new List<GLoader>();
        // Ten attribute icon slots, n0 to n9, are cached and cleared. showBattleUnitHUD fills them
        // from the unit's two property types.
        for (int i = 0; i < 10; i++)
        {
            m_battleUIUnits[index].iconList.Add(iconList.GetChild(string.Format("n{0}", i)).asLoader);
            m_battleUIUnits[index].iconList[i].url = "";
        }
        m_battleUIUnits[index].animation = entityObj.asCom.GetChild("n25").asMovieClip;
        // At each play end, onAnimationEnd spins the clip and starts it again.
        m_battleUIUnits[index].animation.onPlayEnd.Add(onAnimationEnd);
        m_battleUIUnits[index].tips = entityObj.asCom.GetChild("n26");
        m_battleUIUnits[index].tipsAnim = entityObj.asCom.GetTransition("anim");
        // Touch begin, touch end, roll over and roll out go to OnPointerUp, OnPointerDown,
        // OnPointerEnter and OnPointerExit. These read the index back from data and pass press
        // codes 1 to 4 to BattleMgr.
        GObject touchArea = m_battleUIUnits[index].battleSelect.asCom.GetChild("image_FightSelect");
        touchArea?.onTouchBegin.Add(OnPointerUp);
        touchArea?.onTouchEnd.Add(OnPointerDown);
        touchArea?.onRollOver.Add(OnPointerEnter);
        touchArea?.onRollOut.Add(OnPointerExit);
        touchArea.data = index;
        updateSelectPos(m_battleUIUnits[index]);
    }

    /// <summary>
    /// After a play ends, the clip turns 180 degrees over half a second. Its rotation then goes
    /// back to 0, and it is set to play the whole clip once more.
    /// </summary>
    void onAnimationEnd(EventContext context)
    {
        GMovieClip animation = context.sender as GMovieClip;
        animation.TweenRotate(180, 0.5f).OnComplete(() =>
        {
            animation.rotation = 0.0f;
            animation.SetPlaySettings(0, -1, 1, -1);
        });
    }

    /// <summary>
    /// 设置战斗单位y轴位置，以适配血条位置和选中按钮位置
    /// </summary>
    /// <param name="battleUnit"></param>
    private void updateSelectPos(BattleUIUnit battleUnit)
    {
        // Puts the selection marker at pivot.y minus half the texture height; a 200 px tall sprite
        // with pivot y 20 puts it at -80. A unit without a sprite keeps its previous position.
        if (battleUnit.entity.spriteRenderer.sprite != null)
        {
            battleUnit.battleSelect.y = -battleUnit.entity.spriteRenderer.sprite.texture.height / 2 + battleUnit.entity.spriteRenderer.sprite.pivot.y;
        }
    }

    /// <summary>
    /// Repaints which fighters may be targeted. Each cached unit's mark is cleared, then set by
    /// selectTarget from the target type and filter, then adjusted by oneSelf. It is cleared again
    /// for units in the wrong life state and for units whose HP bar is hidden.
    /// </summary>
    void showBattleUnitSelect(SelectTargetData selectData)
    {
        // The side checks in the select helpers compare against m_playerUnit, which is taken from
        // the event's player index when that index is cached.
        if (m_battleUIUnits.ContainsKey(selectData.playerIndex))
        {
            m_playerUnit = m_battleUIUnits[selectData.playerIndex].battleUnit;
        }
        foreach (var key in m_battleUIUnits.Keys)
        {
            var battleUnit = m_battleUIUnits[key];
            battleUnit.selectSign.selectedIndex = 0;
            selectTarget(selectData.targetType, selectData.targetFilter, battleUnit);
            // oneSelf 2 also marks the listed pet indexes, and 8 marks the player's own unit; 1
            // and 4 leave the marks from selectTarget as they are.
            if (selectData.oneSelf == 1)
            {
                if (judgePetIndexIsExist(selectData.petIndexs, key))
                {
                    //不选宠物
                }
            }
            else if (selectData.oneSelf == 2)
            {
                if (judgePetIndexIsExist(selectData.petIndexs, key))
                {
                    battleUnit.selectSign.selectedIndex = 1;
                }
            }
            else if (selectData.oneSelf == 4)
            {
            }
            else if (selectData.oneSelf == 8)
            {
                if (key == m_playerUnit.index)
                {
                    battleUnit.selectSign.selectedIndex = 1;
                }
            }

            // isDie 2 targets dead units, so living units and units the round data shows with
            // positive HP or isStrikeDed set are unmarked.
            if (selectData.isDie == 2)
            {
                if (!battleUnit.battleUnit.isDead)
                {
                    battleUnit.selectSign.selectedIndex = 0;
                }
                if (m_roundUnitDatas != null && m_roundUnitDatas.ContainsKey(key) && (m_roundUnitDatas[key].hp > 0 || m_roundUnitDatas[key].isStrikeDed))
                {
                    battleUnit.selectSign.selectedIndex = 0;
                }
            }
            else
            {
                // Otherwise only living targets count: units that are dead, at HP 0 or below, or
                // flagged isStrikeDed in the round data are unmarked.
                if (battleUnit.battleUnit.isDead)
                {
                    battleUnit.selectSign.selectedIndex = 0;
                }
                if (m_roundUnitDatas != null && m_roundUnitDatas.ContainsKey(key) && m_roundUnitDatas[key].hp <= 0)
                {
                    battleUnit.selectSign.selectedIndex = 0;
                }
                if (m_roundUnitDatas != null && m_roundUnitDatas.ContainsKey(key))
                {
                    if (m_roundUnitDatas[key].hp <= 0 || m_roundUnitDatas[key].isStrikeDed)
                    {
                        battleUnit.selectSign.selectedIndex = 0;
                    }
                }
            }
            // Runs last, so a unit whose round data hides HP and MP ends up unmarked whatever the
            // earlier checks decided.
            if (m_roundUnitDatas != null && m_roundUnitDatas.ContainsKey(key) && !m_roundUnitDatas[key].isShowHpMp)
            {
                battleUnit.selectSign.selectedIndex = 0;
            }
            updateSelectPos(battleUnit);
        }
    }

    /// <summary>
    /// True when targetIndex is in petIndexs and also has a cached HUD entry.
    /// </summary>
    bool judgePetIndexIsExist(List<int> petIndexs, int targetIndex)
    {
        for (int i = 0; i < petIndexs.Count; i++)
        {
            int petIndex = petIndexs[i];
            if (m_battleUIUnits.ContainsKey(petIndex) && petIndex == targetIndex)
            {
                return true;
            }
        }
        return false;
    }
    #endregion
    #region CommandOperation

    /// <summary>
    /// Replays curSelectState without a chosen target, so commands that wait for a choice show a
    /// prompt instead of starting selection. Attack and PetAttack start selection anyway.
    /// </summary>
    public void ResetCurSelectState()
    {
        setBattleSelectCommand(curSelectState, false);
    }

    /// <summary>
    /// Stores the chosen bag item; the UseItem case reads its name, id and index when starting
    /// target selection.
    /// </summary>
    public void SetCurItemCommand(BagItem item)
    {
        curSelectItem = item;
        setBattleSelectCommand(SelectCommand.UseItem, true);
    }

    /// <summary>
    /// Stores the chosen skill; the Skill case passes its magic config id and slot index to target
    /// selection.
    /// </summary>
    public void SetCurSkillCommand(EquipSkillItem skillItem)
    {
        curSelectSkill = skillItem;
        setBattleSelectCommand(SelectCommand.Skill, true);
    }

    /// <summary>
    /// Records the current battle pet in curReadyPetId before sending the summon for petId.
    /// BattleRoundRefresh then drops the ready pet skill once a different pet is in battle.
    /// </summary>
    public void SetCurPetCommand(int petId)
    {
        PetData data = HotSingleton<PetModel>.Ins.getBattlePet();
        if (data != null)
        {
            curReadyPetId = data.Id;
        }
        curSelectPet = petId;
        setBattleSelectCommand(SelectCommand.CallPetInOut, true);
    }

    /// <summary>
    /// Applies the pet's default action. With a target, the attack and defend buttons are enabled
    /// only when the pet's skill list holds 1 or 2, and the skill button when it holds any other
    /// id. An enabled attack button forces the skill to Atk. Ids below 2 go through PetAttack and
    /// the rest through PetSkill, with selection starting only for ids above 0. Without a target
    /// the skill is sent at once.
    /// </summary>
    public void SetCurPetSkillCommand(int skill, bool needSelectTatget = true)
    {
        curSelectPetSkill = skill;
        if (needSelectTatget)
        {
            if (petSkillList != null)
            {
                m_atkPetBtn.enabled = petSkillList.Contains(1);
                m_defensePetBtn.enabled = petSkillList.Contains(2);
                var otherSkill = petSkillList.Where(x => x!=1&&x!=2).ToList();
                m_skillPetBtn.enabled = otherSkill.Count > 0;
            }
            if (m_atkPetBtn.enabled)
            {
                curSelectPetSkill = (int)PetSKillPanelType.Atk;
            }
            if (curSelectPetSkill < 2)
            {
                setBattleSelectCommand(SelectCommand.PetAttack, curSelectPetSkill > 0);
            }
            else
            {
                setBattleSelectCommand(SelectCommand.PetSkill, curSelectPetSkill > 0);
            }
        }
        else
        {
            HotSingleton<Hot_BattleMgr>.Ins.NoTargetPetSkillSend((int)(SelectCommand.PetAttack), curSelectPetSkill);
        }
     
        refreshPetskillBtn();
    }

    /// <summary>
    /// Path from the S3 pet skill panel. A skill above Defense becomes the ready skill shown on the
    /// pet skill button for the next click; attack and defend do not. With a target it starts
    /// PetSkill selection, otherwise the skill is sent at once.
    /// </summary>
    public void SetCurPetSkillCommandS3(int skill, bool needSelectTatget = true)
    {
        curSelectPetSkill = skill;
        curReadyPetSkil = skill > (int)PetSKillPanelType.Defense ? skill : 0;
        if (needSelectTatget)
        {
            setBattleSelectCommand(SelectCommand.PetSkill, curSelectPetSkill > 0);
        }
        else
        {
            HotSingleton<Hot_BattleMgr>.Ins.NoTargetPetSkillSend((int)(SelectCommand.PetAttack), curSelectPetSkill);
        }

        refreshPetskillBtn();
    }


    /// <summary>
    /// Turns a chosen command into manager calls. Targeted commands show a hint and call
    /// BeginSelectBattleTarget with command code, magic type, config id and slot index. Defense,
    /// Escape and summoning use NoTargetBeginSelect instead. Most cases then dim every listed
    /// button but the active one. Commands with no case here, such as AutoBattle, only reach
    /// ResetBtnSelect at the end.
    /// </summary>
    void setBattleSelectCommand(SelectCommand command, bool isSelect = false)
    {
        switch (command)
        {
            case SelectCommand.Nono:
                closeSelectTargetTips();
                break;
            case SelectCommand.Attack:
                // Attack is put into selection whatever isSelect says, so a reset to Attack leaves
                // the player ready to pick an enemy.
                isSelect = true;
                if (isSelect)
                {
                    setSelectTargetTips(true, FGUIUtils.FormatStringByLangID(11002));
                    HotSingleton<Hot_BattleMgr>.Ins.BeginSelectBattleTarget((int)SelectCommand.Attack, 0, 0, 0);
                    m_isSelectState = true;
                    RefreshRoleBtnState(m_atkBtn as UI_BattleBtn);
                }
                else
                {
                    setSelectTargetTips(true, FGUIUtils.GetStringByLangID(11000));
                    RefreshRoleBtnState(null, true);
                    m_isSelectState = false;
                }
                if (PathUtils.IsEditor)
                {
                    Log.ZeroError("角色攻击状态！curSelectState={0},btnState={1}", curSelectState.ToString(),
                        window.m_ctrl_btnState.selectedIndex);
                }
                break;
            case SelectCommand.Skill:
                if (isSelect)
                {
                    setSelectTargetTips(true, FGUIUtils.FormatStringByLangID(11002));
                    HotSingleton<Hot_BattleMgr>.Ins.BeginSelectBattleTarget((int)SelectCommand.Skill,
                        (int)ILGame.MagicType.ActiveSkill, curSelectSkill.MagicConfigId, curSelectSkill.Index);
                }
                else
                {
                    setSelectTargetTips(true, FGUIUtils.FormatStringByLangID(11003));
                }
                RefreshRoleBtnState(m_skillBtn as UI_BattleBtn);
                if (PathUtils.IsEditor)
                {
                    Log.ZeroError("角色技能状态！curSelectState={0},btnState={1}", curSelectState.ToString(),
                        window.m_ctrl_btnState.selectedIndex);
                }
                break;
            case SelectCommand.PetAttack:
                isSelect = true;
                if (isSelect)
                {
                    setSelectTargetTips(true, FGUIUtils.FormatStringByLangID(11002));
                    HotSingleton<Hot_BattleMgr>.Ins.BeginSelectBattleTarget((int)SelectCommand.PetAttack,
                        (int)ILGame.MagicType.PetSkill, curSelectPetSkill, 0);
                    m_isSelectState = true;
                    RefreshRoleBtnState(m_atkPetBtn as UI_BattleBtn);
                }
                else
                {
                    setSelectTargetTips(true, FGUIUtils.GetStringByLangID(11001));
                    m_isSelectState = false;
                    RefreshRoleBtnState(null, true);
                    closeBattleHud();
                }
                if (PathUtils.IsEditor)
                {
                    Log.ZeroError("宠物攻击状态！curSelectState={0},btnState={1}", curSelectState.ToString(),
                        window.m_ctrl_btnState.selectedIndex);
                }
                break;
            case SelectCommand.PetSkill:
                if (isSelect)
                {
                    setSelectTargetTips(true, FGUIUtils.FormatStringByLangID(11002));
                    // Pet skill selection is sent under the PetAttack command code; the pet skill
                    // id passed with it is what tells the chosen skill apart.
                    HotSingleton<Hot_BattleMgr>.Ins.BeginSelectBattleTarget((int)SelectCommand.PetAttack,
                        (int)ILGame.MagicType.PetSkill, curSelectPetSkill, 0);
                    m_isSelectState = true;
                }
                else
                {
                    setSelectTargetTips(true, FGUIUtils.GetStringByLangID(11003));
                    closeBattleHud();
                }
                RefreshRoleBtnState(m_skillPetBtn);
                if (PathUtils.IsEditor)
                {
                    Log.ZeroError("宠物技能状态！curSelectState={0},btnState={1}", curSelectState.ToString(),
                        window.m_ctrl_btnState.selectedIndex);
                }
                break;
            case SelectCommand.Defense:
                // Defense and Escape need no target and are sent with 0 as the extra value.
                HotSingleton<Hot_BattleMgr>.Ins.NoTargetBeginSelect((int)SelectCommand.Defense, 0);
                RefreshRoleBtnState(m_defenseBtn as UI_BattleBtn);
                if (PathUtils.IsEditor)
                {
                    Log.ZeroError("防御状态！curSelectState={0},btnState={1}", curSelectState.ToString(),
                        window.m_ctrl_btnState.selectedIndex);
                }
                break;
            case SelectCommand.Help:
                setSelectTargetTips(true, FGUIUtils.FormatStringByLangID(11005));
                HotSingleton<Hot_BattleMgr>.Ins.BeginSelectBattleTarget((int)SelectCommand.Help, 0, 0, 0);
                RefreshRoleBtnState(m_getpetBtn as UI_BattleBtn);
                if (PathUtils.IsEditor)
                {
                    Log.ZeroError("捕捉的目标状态！curSelectState={0},btnState={1}", curSelectState.ToString(),
                        window.m_ctrl_btnState.selectedIndex);
                }
                break;
            case SelectCommand.CallPetInOut:
                // With a pet chosen, the summon is sent with curSelectPet; without one only the
                // prompt appears while the pet panel is open.
                if (isSelect)
                {
                    HotSingleton<Hot_BattleMgr>.Ins.NoTargetBeginSelect((int)SelectCommand.CallPetInOut, curSelectPet);
                }
                else
                {
                    setSelectTargetTips(true, FGUIUtils.FormatStringByLangID(70308));
                }
                RefreshRoleBtnState(m_callpetBtn as UI_BattleBtn);
                if (PathUtils.IsEditor)
                {
                    Log.ZeroError("召唤宠物状态！curSelectState={0},btnState={1}", curSelectState.ToString(),
                        window.m_ctrl_btnState.selectedIndex);
                }
                break;
            case SelectCommand.UseItem:
                if (isSelect)
                {
                    setSelectTargetTips(true, FGUIUtils.FormatStringByLangID(11004, curSelectItem.ItemName));
                    HotSingleton<Hot_BattleMgr>.Ins.BeginSelectBattleTarget((int)SelectCommand.UseItem,
                        (int)ILGame.MagicType.BagItem, curSelectItem.Id, curSelectItem.Index);
                }
                else
                {
                    setSelectTargetTips(true, FGUIUtils.FormatStringByLangID(73067));
                }
                RefreshRoleBtnState(m_itemBtn as UI_BattleBtn);
                if (PathUtils.IsEditor)
                {
                    Log.ZeroError("使用物品状态！curSelectState={0},btnState={1}", curSelectState.ToString(),
                        window.m_ctrl_btnState.selectedIndex);
                }
                break;
            case SelectCommand.Escape:
                HotSingleton<Hot_BattleMgr>.Ins.NoTargetBeginSelect((int)SelectCommand.Escape, 0);
                RefreshRoleBtnState(m_escapeBtn as UI_BattleBtn);
                if (PathUtils.IsEditor)
                {
                    Log.ZeroError("逃跑状态！curSelectState={0},btnState={1}", curSelectState.ToString(),
                        window.m_ctrl_btnState.selectedIndex);
                }
                break;
        }

        // Runs after every case, so the highlighted button follows the command passed in, which
        // can differ from curSelectState.
        ResetBtnSelect(command);
    }

    /// <summary>
    /// Round start from the server. On a new round number the ready pet skill is dropped unless the
    /// same pet is still in battle. Then the round tips, the action countdown from data.timer and
    /// every fighter HUD are refreshed.
    /// </summary>
    void BattleRoundRefresh(BattleRoundDetailData data)
    {
        if (PathUtils.IsEditor)
        {
            Log.Zero2("服务器回合数 @@@@@@@@@@@@" + data.round.ToString());
        }
        if (m_curRound != data.round)
        {
            m_curRound = data.round;
            PetData petData = HotSingleton<PetModel>.Ins.getBattlePet();
            if (curReadyPetId > 0)
            {
                if (petData == null || curReadyPetId != petData.Id)
                {
                    curReadyPetId = 0;
                    curReadyPetSkil = 0;
                }
            }
        }
        SetCurRound();
        SetStartTimeDown(data.timer);
        if (PathUtils.IsEditor)
        {
            Log.Zero2("倒计时 @@@@@@@@@@@@" + data.timer.ToString());
        }

        refreshBattleUnitState();
    }

    /// <summary>
    /// Starts the action countdown only when time_s is above countDownTarget. With a target of 0, a
    /// time of 30 ticks down to 0. With a target of 25 it stops after five ticks: 29, 28, 27, 26,
    /// 25. A time not above the target hides the tips and clears both values. An existing m_timer
    /// is restarted rather than replaced.
    /// </summary>
    private void SetStartTimeDown(int time_s)
    {
        if (time_s > countDownTarget)
        {
            serviceTime = time_s;
            window.m_timeTips.visible = true;
            if (HotSingleton<SettingModel>.Ins.IsWatchBattle)
            {
                window.m_timeTips.visible = true;
            }
            // Replay hides the countdown even though it was made visible above.
            if (HotSingleton<SettingModel>.Ins.IsPlaybackBattle)
            {
                window.m_timeTips.visible = false;
            }

            window.m_timedownLable.text = time_s.ToString();

            if (m_timer == null)
            {
                m_timer = HotSingleton<ZeroTimerManager>.Ins.StartRepeatFixTimer(time_s, 1, TimeDownCallBack);
            }
            else
            {
                m_timer.Start(serviceTime);
            }
        }
        else
        {
            window.m_timeTips.visible = false;
            serviceTime = 0;
            countDownTarget = 0;
        }
    }



    /// <summary>
    /// One tick: serviceTime drops by one and is shown while it stays above countDownTarget. On
    /// reaching the target, clearTimer stops the timer, nulls it and resets the target to 0.
    /// </summary>
    private void TimeDownCallBack(FixedTimer timer)
    {
        serviceTime--;
        //显示倒计时
        if (serviceTime > countDownTarget)
        {
            if (!window.m_timedownLable.visible)
            {
                window.m_timeTips.visible = true;
            }
            window.m_timedownLable.text = serviceTime.ToString();
        }
        else
        {
            clearTimer();
            window.m_timeTips.visible = false;
        }
    }

    /// <summary>
    /// Repaints each fighter's HUD from round data; nothing happens while the window is closed or
    /// no HUD entry exists yet. Every bar starts hidden. Dead, hidden or isStrikeDed units show
    /// nothing more. Living ones get stand number, name, attribute icons and HP, then extra bars
    /// chosen by unit kind, then their job order. Indexes with no cached entry are only logged in
    /// the editor.
    /// </summary>
    void showBattleUnitHUD(Dictionary<int, BattleRoundUnitData> roundDatas)
    {
        if (isOpen == false)
        {
            return;
        }

        if (m_battleUIUnits.Count == 0)
        {
            return;
        }
        // Stored before the loop, so later target marking and refresh events work from this round.
        m_roundUnitDatas = roundDatas;
        // Also sets playerSelfIndex, which setBattleUnitState reads for every unit below.
        playerSelfSide = getPlayerSelfSide(roundDatas);
        foreach (var key in roundDatas.Keys)
        {
            if (m_battleUIUnits.ContainsKey(key) == true)
            {
                var roundData = roundDatas[key];

                //不一定有技能和龙血条
                m_battleUIUnits[key].hp.visible = false;
                m_battleUIUnits[key].mp.visible = false;
                m_battleUIUnits[key].petHp.visible = false;
                m_battleUIUnits[key].petStarList.visible = false;
                m_battleUIUnits[key].ridePetStarList.visible = false;
                m_battleUIUnits[key].enemyHp.visible = false;
                if (roundData.hp <= 0 || roundData.isShowHpMp == false || roundData.isStrikeDed)
                {
                    m_battleUIUnits[key].control.selectedIndex = 0;
                    m_battleUIUnits[key].orderCtrl.selectedIndex = 0;
                }
                else
                {
                    m_battleUIUnits[key].control.selectedIndex = 1;
                    // The stand number is the position within the unit's half: indexes 10 to 19
                    // show 1 to 10, and 20 to 29 show 1 to 10. For example, index 23 shows 4.
                    if (roundData.index >= 10 && roundData.index < 20)
                    {
                        m_battleUIUnits[key].standNum.text = string.Format("{0}", roundData.index - 9);
                    }
                    if (roundData.index >= 20 && roundData.index < 30)
                    {
                        m_battleUIUnits[key].standNum.text = string.Format("{0}", roundData.index - 19);
                    }
                    //enemyUnit 名字
                    m_battleUIUnits[key].name.text = roundData.name;

                    //属性显示
                    m_battleUIUnits[key].attrIcon1.visible = false;
                    if (roundData.propertyType1 != PropertyType.None)
                    {
                        // The first property type fills the first sum slots, where sum is its
                        // count in attribute1; a count of 3 fills n0 to n2.
                        int sum = roundData.attribute1.ContainsKey(roundData.propertyType1)
                            ? roundData.attribute1[roundData.propertyType1]
                            : 0;
                        for (int i = 0; i < m_battleUIUnits[key].iconList.Count; i++)
                        {
                            if (sum <= i) break;
                            m_battleUIUnits[key].iconList[i].url = FGUIUtils.GetLoaderUrl("UI_BattleHUD",
                                string.Format("attr_icon_{0}", (int)roundData.propertyType1));
                        }
                    }

                    m_battleUIUnits[key].attrIcon2.visible = false;
                    if (roundData.propertyType2 != PropertyType.None)
                    {
                        // The second type fills the slots from sum to the end, using the first
                        // type's count as the start; with sum 3 it fills n3 to n9.
                        int sum = roundData.attribute1.ContainsKey(roundData.propertyType1)
                            ? roundData.attribute1[roundData.propertyType1]
                            : 0;
                        for (int i = sum; i < m_battleUIUnits[key].iconList.Count; i++)
                        {
                            m_battleUIUnits[key].iconList[i].url = FGUIUtils.GetLoaderUrl("UI_BattleHUD",
                                string.Format("attr_icon_{0}", (int)roundData.propertyType2));
                        }
                    }
                    // The icon row shows when either property type is set.
                    m_battleUIUnits[key].attrObj.visible =
                        roundData.propertyType1 != PropertyType.None || roundData.propertyType2 != 0;
                    
                    // The action marker clip is stopped and then restarted from frame 0, but only
                    // if an earlier setBattleUnitState pass left it visible.
                    m_battleUIUnits[key].animation.playing = false;
                    if (m_battleUIUnits[key].animation.visible)
                    {
                        m_battleUIUnits[key].animation.SetPlaySettings(0, -1, 1, -1);
                        m_battleUIUnits[key].animation.playing = true;
                    }
                    m_battleUIUnits[key].hp.visible = true;
                    m_battleUIUnits[key].hp.value = roundData.hp;
                    m_battleUIUnits[key].hp.max = roundData.maxHp;

                    if (m_battleUIUnits[key].entity.spriteRenderer.sprite != null)
                    {
                        // Puts the HP bar at pivot.y minus the full texture height, above the
                        // sprite; height 200 and pivot 20 give -180.
                        m_battleUIUnits[key].hp.y = -m_battleUIUnits[key].entity.spriteRenderer.sprite.texture.height +
                                                   m_battleUIUnits[key].entity.spriteRenderer.sprite.pivot.y;
                    }

                    if (roundData.kind == (int) ILGame.BattleKind.Role)
                    {
                        // MP is shown only for units on the player's own side, and not while
                        // watching or replaying.
                        if (getPlayerSideByIndex(key) == playerSelfSide && !HotSingleton<SettingModel>.Ins.IsWatchBattle && !HotSingleton<ILGame.SettingModel>.Ins.IsPlaybackBattle)
                        {
                            m_battleUIUnits[key].mp.visible = true;
                            m_battleUIUnits[key].mp.value = roundData.mp;
                            m_battleUIUnits[key].mp.max = roundData.maxMp;
                        }
                    }
                    else if (roundData.kind == (int) ILGame.BattleKind.NoControlPetLonGu)
                    {
                        m_battleUIUnits[key].petStarList.visible = true;
                        updatePetRunes(m_battleUIUnits[key].petStarList, roundData);
                    }
                    else if (roundData.kind == (int) ILGame.BattleKind.Monster)
                    {
                        // Level 1 monsters get their name wrapped in a green colour tag.
                        if (roundData.level == 1)
                        {
                            m_battleUIUnits[key].name.text=string.Format("[color=#009900]{0}[/color]",roundData.name);
                        }
                    }
                    else if (roundData.kind == (int) ILGame.BattleKind.RideRobot)
                    {
                        // Ride robots show MP under the same rule as roles. They also get a pet HP
                        // bar at minus a third of height plus pivot; height 200 and pivot 20 give
                        // about -73.3.
                        if (getPlayerSideByIndex(key) == playerSelfSide && !HotSingleton<SettingModel>.Ins.IsWatchBattle&&!HotSingleton<ILGame.SettingModel>.Ins.IsPlaybackBattle)
                        {
                            m_battleUIUnits[key].mp.visible = true;
                            m_battleUIUnits[key].mp.value = roundData.mp;
                            m_battleUIUnits[key].mp.max = roundData.maxMp;
                        }
                        if (roundData.petHp <= 0 || roundData.isShowHpMp == false)
                        {
                            m_battleUIUnits[key].petHp.visible = false;
                            m_battleUIUnits[key].ridePetStarList.visible = false;
                        }
                        else
                        {
                            m_battleUIUnits[key].petHp.visible = true;
                            m_battleUIUnits[key].ridePetStarList.visible = false;
                            m_battleUIUnits[key].petHp.value = roundData.petHp;
                            m_battleUIUnits[key].petHp.max = roundData.PetMaxHp;

                            if (m_battleUIUnits[key].entity.spriteRenderer.sprite != null)
                            {
                                m_battleUIUnits[key].petHp.y = -(m_battleUIUnits[key].entity.spriteRenderer.sprite.texture.height +
                                                                m_battleUIUnits[key].entity.spriteRenderer.sprite.pivot.y) /
                                                             3;
                            }
                        }
                    }
                    else if (roundData.kind == (int) ILGame.BattleKind.Monster2)
                    {
                        m_battleUIUnits[key].mp.visible = true;
                        m_battleUIUnits[key].mp.value = roundData.mp;
                        m_battleUIUnits[key].mp.max = roundData.maxMp;
                    }
                    // Order text appears only while the countdown label is visible; see
                    // setBattleUnitJobOrder.
                    setBattleUnitJobOrder(key);
                    // A visible MP bar pushes the HP bar up by its own height, so the two bars do
                    // not overlap.
                    if (m_battleUIUnits[key].mp.visible)
                    {
                        m_battleUIUnits[key].hp.y -= m_battleUIUnits[key].mp.height;
                    }

                }
                // Action markers are updated for every cached unit in the data, including units
                // whose HUD was just hidden.
                setBattleUnitState(key,roundData.kind);
            }
            else
            {
                if (XSingleton<BattleMgr>.Singleton.GetBattleUnit(key) == null)
                {
                    if (PathUtils.IsEditor)
                    {
                        Log.Zero1(string.Format("m_battleUIUnits not ContainsKey {0} error", 0) + key.ToString());
                    }
                }
            }
        }
    }

    /// <summary>
    /// Lag event: the argument must be an AckBattleFightLag. Outline state 1 marks a fighter with
    /// HighLag, and 0 clears the mark.
    /// </summary>
    void refreshOutLineState(object arg)
    {
        AckBattleFightLag obj = arg as AckBattleFightLag;
        foreach (var vo in obj.Lags)
        {
            BattleUIUnit unit;
            if (m_battleUIUnits.TryGetValue(vo.Index, out unit))
            {
                unit.outLineCtrl.selectedIndex = vo.HighLag ? 1 : 0;
            }
            else
            {
                if (XSingleton<BattleMgr>.Singleton.GetBattleUnit(vo.Index) == null)
                {
                    if (PathUtils.IsEditor)
                    {
                        Log.Zero1(string.Format("Out Line Sign : BattleUIUnits not ContainsKey {0} error", 0) + vo.Index.ToString());
                    }
                }
            }
        }
    }

    /// <summary>
    /// Decides the waiting-for-action marker and the tip above a fighter; watching and replay hide
    /// both. Otherwise the marker shows for own-side roles, NoControlPetLonGu pets and ride robots
    /// that have no action state in Hot_BattleMgr. The player's pet at playerSelfIndex + 5 and the
    /// player's own role at playerSelfIndex override this from isPetCanAction and
    /// isPlayerCanAction.
    /// </summary>
    void setBattleUnitState(int index,int type)
    {
        if (HotSingleton<SettingModel>.Ins.IsWatchBattle||HotSingleton<ILGame.SettingModel>.Ins.IsPlaybackBattle)
        {
            m_battleUIUnits[index].tips.visible = false;
            m_battleUIUnits[index].animation.visible = false;
            return;
        }


        m_battleUIUnits[index].tips.visible = false;
        bool hasActionState = HotSingleton<Hot_BattleMgr>.Ins.GetActionState(index);
        m_battleUIUnits[index].animation.visible=getPlayerSideByIndex(index) == playerSelfSide&& (type == (int)BattleKind.Role||type==(int)BattleKind.NoControlPetLonGu||type==(int)BattleKind.RideRobot)
                                                 &&!hasActionState;
        if (type == (int)BattleKind.NoControlPetLonGu && playerSelfIndex+5==index)
        {
            // The pet's tip shows when the player can no longer act but the pet still can.
            m_battleUIUnits[index].tips.visible = !HotSingleton<Hot_BattleMgr>.Ins.isPlayerCanAction()&& HotSingleton<Hot_BattleMgr>.Ins.isPetCanAction();
            m_battleUIUnits[index].animation.visible = HotSingleton<Hot_BattleMgr>.Ins.isPetCanAction();
        }
        else if (index == playerSelfIndex)
        {
            if (type == (int)BattleKind.Role || type == (int)BattleKind.RideRobot)
            {
                m_battleUIUnits[index].tips.visible = HotSingleton<Hot_BattleMgr>.Ins.isPlayerCanAction();
                m_battleUIUnits[index].animation.visible = HotSingleton<Hot_BattleMgr>.Ins.isPlayerCanAction();
            }
        }

        // The tip transition plays only while the tip is visible and is stopped otherwise, so it
        // is never left running on a hidden tip.
        if (m_battleUIUnits[index].tips.visible)
        {
            if (!m_battleUIUnits[index].tipsAnim.playing)
            {
                m_battleUIUnits[index].tipsAnim.Play();
            }
        }
        else
        {
            if (m_battleUIUnits[index].tipsAnim.playing)
            {
                m_battleUIUnits[index].tipsAnim.Stop();
            }
        }
    }

    /// <summary>
    /// Replays the last round data; showBattleUnitHUD works out playerSelfSide again as well.
    /// </summary>
    void refreshBattleUnitState()
    {
        if (m_roundUnitDatas != null)
        {
            playerSelfSide = getPlayerSelfSide(m_roundUnitDatas);
            showBattleUnitHUD(m_roundUnitDatas);
        }
        
    }

    /// <summary>
    /// The order text is written when the unit has an order, but order state 1 only shows while the
    /// countdown label is visible.
    /// </summary>
    void setBattleUnitJobOrder(int index)
    {
        m_battleUIUnits[index].orderCtrl.selectedIndex = 0;
        if (HotSingleton<Hot_BattleMgr>.Ins.HasBattleOrder(index))
        {
            m_battleUIUnits[index].orderCtrl.selectedIndex = window.m_timedownLable.visible ? 1 : 0;
            m_battleUIUnits[index].orderText.text = HotSingleton<Hot_BattleMgr>.Ins.GetBattleUnitOrderText(index);
            return;
        }
    }

    void refreshBattleUnitJobOrderInfo()
    {
        if (m_roundUnitDatas != null)
        {
            showBattleUnitHUD(m_roundUnitDatas);
        }
    }

    /// <summary>
    /// Single, Row, Side and Whole mark units by the filter alone. Figure and Pet narrow the filter
    /// to units flagged isPlayer or isPlayerPet. Back marks nothing.
    /// </summary>
    void selectTarget(int targetType, int command, BattleUIUnit battleUIUnit)
    {
        switch (targetType)
        {
            case (int) ILGame.BattleSelectType.Single:
                //单体选择
                singleTargetSelect(command, battleUIUnit);
                break;
            case (int) ILGame.BattleSelectType.Figure:
                //选择人形
                singleFigureSelect(command, battleUIUnit);
                break;
            case (int) ILGame.BattleSelectType.Pet:
                //选择宠物
                singlePetSelect(command, battleUIUnit);
                break;
            case (int) ILGame.BattleSelectType.Row:
                //选择行
                singleRowSelect(command, battleUIUnit);
                break;
            case (int) ILGame.BattleSelectType.Side:
                //选择侧
                singleSideSelect(command, battleUIUnit);
                break;
            case (int) ILGame.BattleSelectType.Whole:
                //选择全体
                wholeUnitsSelect(command, battleUIUnit);
                break;
            case (int) ILGame.BattleSelectType.Back:
                break;
        }
    }

    /// <summary>
    /// 单体选择
    /// </summary>
    /// <param name="command"></param>
    /// <param name="battleUIUnit"></param>
    private void singleTargetSelect(int command, BattleUIUnit battleUIUnit)
    {
        targetSelectCommand(command, battleUIUnit);
    }

    /// <summary>
    /// 单体选择人形
    /// </summary>
    /// <param name="command"></param>
    /// <param name="battleUIUnit"></param>
    private void singleFigureSelect(int command, BattleUIUnit battleUIUnit)
    {
        // Partner, Enemy and All mark only isPlayer units on the matching side; other filters fall
        // through to the general side filter.
        if (command == (int) ILGame.BattleCommand.Partner)
        {
            if (m_playerUnit.side == battleUIUnit.battleUnit.side && battleUIUnit.battleUnit.isPlayer)
            {
                battleUIUnit.selectSign.selectedIndex = 1;
            }
        }
        else if (command == (int) ILGame.BattleCommand.Enemy)
        {
            if (m_playerUnit.side != battleUIUnit.battleUnit.side && battleUIUnit.battleUnit.isPlayer)
            {
                battleUIUnit.selectSign.selectedIndex = 1;
            }
        }
        else if (command == (int) ILGame.BattleCommand.All)
        {
            if (battleUIUnit.battleUnit.isPlayer)
            {
                battleUIUnit.selectSign.selectedIndex = 1;
            }
        }
        else
        {
            targetSelectCommand(command, battleUIUnit);
        }
    }

    /// <summary>
    /// 选择宠物
    /// </summary>
    /// <param name="command"></param>
    /// <param name="battleUIUnit"></param>
    private void singlePetSelect(int command, BattleUIUnit battleUIUnit)
    {
        // Same narrowing as singleFigureSelect, but for units flagged isPlayerPet.
        if (command == (int)ILGame.BattleCommand.Partner)
        {
            if (m_playerUnit.side == battleUIUnit.battleUnit.side && battleUIUnit.battleUnit.isPlayerPet)
            {
                battleUIUnit.selectSign.selectedIndex = 1;
            }
        }
        else if (command == (int) ILGame.BattleCommand.Enemy)
        {
            if (m_playerUnit.side != battleUIUnit.battleUnit.side && battleUIUnit.battleUnit.isPlayerPet)
            {
                battleUIUnit.selectSign.selectedIndex = 1;
            }
        }
        else if (command == (int) ILGame.BattleCommand.All)
        {
            if (battleUIUnit.battleUnit.isPlayerPet)
            {
                battleUIUnit.selectSign.selectedIndex = 1;
            }
        }
        else
        {
            targetSelectCommand(command, battleUIUnit);
        }
    }

    /// <summary>
    /// 单体选择行
    /// </summary>
    /// <param name="command"></param>
    /// <param name="battleUIUnit"></param>
    private void singleRowSelect(int command, BattleUIUnit battleUIUnit)
    {
        targetSelectCommand(command, battleUIUnit);
    }

    /// <summary>
    /// 单体选择侧
    /// </summary>
    /// <param name="command"></param>
    /// <param name="battleUIUnit"></param>
    private void singleSideSelect(int command, BattleUIUnit battleUIUnit)
    {
        targetSelectCommand(command, battleUIUnit);
    }

    /// <summary>
    /// 选择全体
    /// </summary> 
    /// <param name="command"></param>
    /// <param name="battleUIUnit"></param>
    private void wholeUnitsSelect(int command, BattleUIUnit battleUIUnit)
    {
        targetSelectCommand(command, battleUIUnit);
    }

    /// <summary>
    /// Marks a unit by filter relative to m_playerUnit's side. Self marks only the player's own
    /// unit, Partner the same side, Enemy the other side, and All every unit. Game marks every unit
    /// except same-side isPlayer units. Other filters leave the mark at 0.
    /// </summary>
    private void targetSelectCommand(int command, BattleUIUnit battleUIUnit)
    {
        switch (command)
        {
            case (int) ILGame.BattleCommand.Self:
                //己
                selfSelect(battleUIUnit);
                break;
            case (int) ILGame.BattleCommand.Partner:
                //己方
                partnerSelect(battleUIUnit);
                break;
            case (int) ILGame.BattleCommand.Enemy:
                //敌方
                enemySelect(battleUIUnit);
                break;
            case (int) ILGame.BattleCommand.All:
                //全体
                allSelect(battleUIUnit);
                break;
            case (int) ILGame.BattleCommand.Game:
                //除开全体
                excludePartnerTeamSelect(battleUIUnit);
                break;
        }
    }

    private void selfSelect(BattleUIUnit battleUIUnit)
    {
        if (m_playerUnit != null && m_playerUnit.index == battleUIUnit.battleUnit.index)
        {
            // A dead player cannot pick itself.
            battleUIUnit.selectSign.selectedIndex = m_playerUnit.isDead ? 0 : 1;
        }
    }

    private void partnerSelect(BattleUIUnit battleUIUnit)
    {
        if (m_playerUnit.side == battleUIUnit.battleUnit.side)
        {
            battleUIUnit.selectSign.selectedIndex = 1;
        }
    }

    private void enemySelect(BattleUIUnit battleUIUnit)
    {
        if (m_playerUnit.side != battleUIUnit.battleUnit.side)
        {
            battleUIUnit.selectSign.selectedIndex = 1;
        }
    }

    private void allSelect(BattleUIUnit battleUIUnit)
    {
        battleUIUnit.selectSign.selectedIndex = 1;
    }

    private void excludePartnerTeamSelect(BattleUIUnit battleUIUnit)
    {
        battleUIUnit.selectSign.selectedIndex = 1;
        if (m_playerUnit.side == battleUIUnit.battleUnit.side && battleUIUnit.battleUnit.isPlayer)
        {
            battleUIUnit.selectSign.selectedIndex = 0;
        }
    }

    /// <summary>
    /// Hides every fighter's HUD, target mark and order without touching the cache; skipped while
    /// the window is closed or the cache is empty.
    /// </summary>
    void closeBattleHud()
    {
        if (isOpen == false)
        {
            return;
        }
        if (m_battleUIUnits.Count == 0)
        {
            return;
        }
        foreach (var key in m_battleUIUnits.Values)
        {
            if (key.control != null)
            {
                key.control.selectedIndex = 0;
            }

            if (key.selectSign != null)
            {
                key.selectSign.selectedIndex = 0;
            }

            if (key.orderCtrl != null)
            {
                key.orderCtrl.selectedIndex = 0;
            }
        }
    }


    /// <summary>
    /// Finds the local player's unit by role id and stores its index in playerSelfIndex. For a role
    /// or ride robot it returns side 1 for indexes below 20 and 2 otherwise; index 23 gives 2. If
    /// no such unit matches it returns 1, and playerSelfIndex keeps the last match seen.
    /// </summary>
    int getPlayerSelfSide(Dictionary<int, BattleRoundUnitData> roundData)
    {
        int playerRoleId = HotSingleton<ILGame.PlayerModel>.Ins.PlayerData.RoleId;
        foreach (var unitData in roundData.Values)
        {
            if (playerRoleId == unitData.roleId)
            {
                playerSelfIndex = unitData.index;
                if (unitData.kind == (int) ILGame.BattleKind.Role || unitData.kind == (int) ILGame.BattleKind.RideRobot)
                {
                    return unitData.index < 20 ? 1 : 2;
                }
            }
        }
        return 1;
    }

    /// <summary>
    /// Splits at index 20 in the same way as getPlayerSelfSide.
    /// </summary>
    int getPlayerSideByIndex(int index)
    {
        if (index >= 20)
            return (int) BattleSide.Monster;
        return (int) BattleSide.Player;
    }

    /// <summary>
    /// Tears down the current fighters. It hides their blood bars, removes touch listeners from
    /// cached selection areas and disposes the fight things. Then it stops the countdown and clears
    /// pet selection here and in the pet skill panel.
    /// </summary>
    void clearViewData()
    {
        if (m_battleUnits != null)
        {
            foreach (var unit in m_battleUnits.Values)
            {
                unit.entity.hidehaemalObj();
                if (m_battleUIUnits.ContainsKey(unit.index))
                {
                    if (m_battleUIUnits[unit.index].battleSelect != null)
                    {
                        m_battleUIUnits[unit.index].battleSelect.asCom.GetChild("image_FightSelect")?.RemoveEventListeners();
                    }
                }
            }
        }

        m_battleUnits = null;
        m_playerUnit = null;
        ILGame.GlobalMgr.thingMgr.DisposeFightThing();
        clearTimer();
        ClearSelectData();
        m_petSkillPanel?.ClearSelectData();
    }

    /// <summary>
    /// Bound to touch begin. Resets the guide's idle counter and sends press code 1 with the cached
    /// unit for the touched index.
    /// </summary>
    private void OnPointerUp(EventContext eventContext)
    {
        ResetCounter();
        if (PathUtils.IsEditor)
        {
            Log.Zero2("OnPointerUp");
        }
        int targetId = (int)(eventContext.sender as GObject).data;
        if (m_battleUIUnits != null && m_battleUIUnits.ContainsKey(targetId))
        {
            if (m_battleUnits[targetId].entity != null)
            {
                XSingleton<BattleMgr>.Singleton.UiPressSelect(1, m_battleUIUnits[targetId].battleUnit);
            }
            else
            {
                Log.ZeroError("当前点击的物体对应的模型不存在" + targetId.ToString());
            }
        }
    }

    /// <summary>
    /// Bound to touch end; sends press code 2.
    /// </summary>
    private void OnPointerDown(EventContext eventContext)
    {
        if (PathUtils.IsEditor)
        {
            Log.Zero2("OnPointerDown");
        }
        int targetId = (int)(eventContext.sender as GObject).data;
        if (m_battleUIUnits != null && m_battleUIUnits.ContainsKey(targetId))
        {
            if (m_battleUnits[targetId].entity != null)
            {
                XSingleton<BattleMgr>.Singleton.UiPressSelect(2, m_battleUIUnits[targetId].battleUnit);
            }
            else
            {
                Log.ZeroError("当前点击的物体对应的模型不存在" + targetId.ToString());
            }
        }

    }

    /// <summary>
    /// Bound to roll over; sends press code 3 and checks the index against m_battleUnits.
    /// </summary>
    private void OnPointerEnter(EventContext eventContext)
    {
        int targetId = (int)(eventContext.sender as GObject).data;
        if (m_battleUnits != null && m_battleUnits.ContainsKey(targetId))
        {
            if (m_battleUnits[targetId].entity != null)
            {
                XSingleton<BattleMgr>.Singleton.UiPressSelect(3, m_battleUIUnits[targetId].battleUnit);
            }
            else
            {
                Log.ZeroError("当前点击的物体对应的模型不存在" + targetId.ToString());
            }
        }

    }

    /// <summary>
    /// Bound to roll out; sends press code 4.
    /// </summary>
    private void OnPointerExit(EventContext eventContext)
    {
        int targetId = (int)(eventContext.sender as GObject).data;
        if (m_battleUIUnits != null && m_battleUIUnits.ContainsKey(targetId))
        {
            if (m_battleUnits[targetId].entity != null)
            {
                XSingleton<BattleMgr>.Singleton.UiPressSelect(4, m_battleUIUnits[targetId].battleUnit);
            }
            else
            {
                Log.ZeroError("当前点击的物体对应的模型不存在" + targetId.ToString());
            }
        }

    }

    #endregion

    #region rightDown

    /// <summary>
    /// Closes all five sub-panels and the back button; the command handlers call it first, so one
    /// panel is open at a time.
    /// </summary>
    void ResetPanelHide()
    {
        m_petPanel.Close();
        m_petSkillPanel.Close();
        m_skillPanel.Close();
        m_bagPanel.Close();
        m_autoOrderPanel.Close();
        window.m_back.visible = false;
    }

    /// <summary>
    /// Shows the round number. For capped battles it also shows rounds left as MaxLimitRound minus
    /// the current round: a cap of 30 in round 12 shows 18. It copies the round to the record bar
    /// and lets the sprite guide react to a new turn. Round 0 hides the tips.
    /// </summary>
    void SetCurRound(bool isShow = true)
    {
        if (m_curRound > 0)
        {
            window.m_roundTips.visible = true;
            window.m_roundTips.m_roundNum.text = m_curRound.ToString();
            if (HotSingleton<Hot_BattleMgr>.Ins.MaxLimitRound > 0)
            {
                int spaceRound = HotSingleton<Hot_BattleMgr>.Ins.MaxLimitRound - m_curRound;
                window.m_roundTips.m_tribeRoundNum.text = spaceRound.ToString();
            }
            window.m_roundTips.m_roundCtr.selectedIndex = HotSingleton<Hot_BattleMgr>.Ins.MaxLimitRound > 0 ? 1 : 0;
            setRecordRound();
            HotSingleton<Hot_BattleMgr>.Ins.CheckSpriteGuide(SpriteGuideType.BattleTurnStart);
            HotSingleton<Hot_BattleMgr>.Ins.CheckSpriteGuide(SpriteGuideType.BattleTurnNoOpt);
        }
        else
        {
            window.m_roundTips.visible = false;
        }
    }

    //战斗指令选择按钮选中状态
    public void ResetBtnSelect(SelectCommand select = SelectCommand.Nono)
    {
        (m_atkBtn as UI_BattleBtn).m_select.visible = select == SelectCommand.Attack && m_isSelectState;
        (m_itemBtn as UI_BattleBtn).m_select.visible = select == SelectCommand.UseItem;
        (m_defenseBtn as UI_BattleBtn).m_select.visible = select == SelectCommand.Defense;
        (m_escapeBtn as UI_BattleBtn).m_select.visible = select == SelectCommand.Escape;
        (m_callpetBtn as UI_BattleBtn).m_select.visible = select == SelectCommand.CallPetInOut;
        (m_getpetBtn as UI_BattleBtn).m_select.visible = select == SelectCommand.Help;
        (m_skillBtn as UI_BattleBtn).m_select.visible = select == SelectCommand.Skill;

        (m_atkPetBtn as UI_BattleBtn).m_select.visible = select == SelectCommand.PetAttack && m_isSelectState;
        (m_defensePetBtn as UI_BattleBtn).m_select.visible = select == SelectCommand.Defense;
        // Highlights follow the command given: the two attack buttons only while selection is
        // active, and Defense marks both the role and the pet defend buttons.
        m_skillPetBtn.m_select.visible = select == SelectCommand.PetSkill;

        (m_callpetBtn as UI_BattleBtn).m_lock.selectedIndex = 0;
        (m_getpetBtn as UI_BattleBtn).m_lock.selectedIndex = 0;
        // The get pet lock follows the pet bag, and the escape lock follows SettingModel; both are
        // worked out again on every call.
        if (HotSingleton<PetModel>.Ins.isPetBagFull())
        {
            (m_getpetBtn as UI_BattleBtn).m_lock.selectedIndex = 1;
        }
        (m_escapeBtn as UI_BattleBtn).m_lock.selectedIndex = HotSingleton<ILGame.SettingModel>.Ins.IsLimitEscape ? 1 : 0;
    }

    /// <summary>
    /// Each command handler resets the guide's idle counter, closes open panels, stores its command
    /// and replays it. Attack starts target selection straight away.
    /// </summary>
    void onClickATKBtn(EventContext context)
    {
        ResetCounter();
        curSelectState =SelectCommand.Attack;
        ResetPanelHide();
        setBattleSelectCommand(curSelectState, true);
    }

    /// <summary>
    /// Refused with a tip when Hot_BattleMgr disallows auto battle. AutoBattle has no case in
    /// setBattleSelectCommand, so replaying it only clears highlights before the auto request is
    /// sent.
    /// </summary>
    void onClickAutoBtn(EventContext context)
    {
        if (HotSingleton<Hot_BattleMgr>.Ins.CheckAutoBattle()==false)
        {
            HotSingleton<TipsMgr>.Ins.ShowLanguageTips(10086042);
            return;
        }
        ResetCounter();
        ResetPanelHide();
        curSelectState = SelectCommand.AutoBattle;
        ResetCurSelectState();
        Singleton<BattleProxy>.Instance.ReqBattleAuto(true);

    }

    /// <summary>
    /// The item step waits in the bag panel; target selection starts once SetCurItemCommand gets
    /// the item.
    /// </summary>
    void onClickItemBtn(EventContext context)
    {
        ResetCounter();
        ResetPanelHide();
        curSelectState = SelectCommand.UseItem;
        ResetCurSelectState();
        m_bagPanel.Show();
    }

    void onClickDefenseBtn(EventContext context)
    {
        ResetCounter();
		ResetPanelHide();
        curSelectState = SelectCommand.Defense;
        ResetCurSelectState();
    }

    /// <summary>
    /// Escape is refused with a tip when limited. Otherwise it is sent only from the confirm
    /// dialog's callback.
    /// </summary>
    void onClickEscapeBtn(EventContext context)
    {
        ResetCounter();
        if (HotSingleton<SettingModel>.Ins.IsLimitEscape)
        {
            HotSingleton<TipsMgr>.Ins.ShowLanguageTips(73007);
        }
        else
        {
            HotSingleton<TipsMgr>.Ins.OpenNoticeConfirmWindow(300007, () =>
            {
                ResetPanelHide();
                curSelectState = SelectCommand.Escape;
                ResetCurSelectState();
            });}
    }

    /// <summary>
    /// Summoning needs the BattleSummon function open. petstate flips each time the panel is opened
    /// this way.
    /// </summary>
    void onClickCallPetBtn(EventContext context)
    {
        if (!HotSingleton<FunctionManager>.Ins.CheckFunction(FunctionType.BattleSummon, true))
        {
            return;
        }
        ResetCounter();
        ResetPanelHide();
        curSelectState = SelectCommand.CallPetInOut;
        ResetCurSelectState();
        m_petPanel.Show();
        petstate = !petstate;
    }

    /// <summary>
    /// A full pet bag refuses capture before any state changes. canGetPet stays false until
    /// HideBattleView.
    /// </summary>
    void onClickGetPetBtn(EventContext context)
    {
        ResetCounter();
        if (HotSingleton<ILGame.PetModel>.Ins.isPetBagFull())
        {
            HotSingleton<ILGame.TipsMgr>.Ins.ShowLanguageTips(73008);
            return;
        }

        ResetPanelHide();
        curSelectState = SelectCommand.Help;
        ResetCurSelectState();
        canGetPet = false;
    }

    void onClickSkillBtn(EventContext context)
    {
        ResetCounter();
        ResetPanelHide();
        curSelectState = SelectCommand.Skill;
        ResetCurSelectState();
        m_skillPanel.Show();
    }

    /// <summary>
    /// With no ready skill, the click opens the pet skill panel. With one, the skill is used at
    /// once, and target selection starts only when its target config is not Self.
    /// </summary>
    void onClickPetSkillBtn(EventContext context)
    {
        if (curReadyPetSkil <= 0)
        {//等于0表示没有准备好的技能，进入技能选择面板
            ResetCounter();
            ResetPanelHide();
            curSelectState = SelectCommand.PetSkill;
            ResetCurSelectState();
            m_petSkillPanel.Show();
            return;
        }

        ConfigTargetVO targetVO = BattleUtils.GetPetSkillTargetConfig(curReadyPetSkil);
        SetCurPetSkillCommandS3(curReadyPetSkil, targetVO.target != (int)ILGame.BattleCommand.Self);
    }

    void onPetSkillChangeClick()
    {
        ResetCounter();
        ResetPanelHide();
        curSelectState = SelectCommand.PetSkill;
        ResetCurSelectState();
        m_petSkillPanel.Show();
    }
    /// <summary>
    /// Restarts the guide's count of turns without player input.
    /// </summary>
    void ResetCounter()
    {
        HotSingleton<SpriteGuideModel>.Ins.ResetCounter(SpriteGuideType.BattleTurnNoOpt);
    }

    void defaultPlayBackState()
    {
        (window.m_recordBtnList.GetChildAt(1) as GButton).title= FGUIUtils.FormatStringByLangID(73061);
    }

    /// <summary>
    /// Opens the order record window, or closes it if it is already open.
    /// </summary>
    void openBattleRecordView()
    {
        if (Singleton<WindowManager>.Instance.IsOpenWindow("BattleOrderRecordWindow"))
        {
            Singleton<WindowManager>.Instance.Close<BattleOrderRecordWindow>();
        }
        else
        {
            Singleton<WindowManager>.Instance.Open<BattleOrderRecordWindow>();
        }
    }

    /// <summary>
    /// Replay controls by button position. Button 0 steps back a round, but not below round 1.
    /// Button 1 flips auto play and swaps its label. Button 2 steps forward up to MaxRecordRound.
    /// Any other button asks to leave replay. A step clears m_needChange, so the next playback
    /// event does not add another round; in round 5 a back click requests round 4.
    /// </summary>
    void onClickBattleRecordOrderBtn(EventContext obj)
    {
        int index = (int)(obj.sender as GButton).data;
        m_battleRecordRound = m_curRound;
        if (index == 0)
        {
            if (m_battleRecordRound == 1)
            {
                return;
            }
            m_battleRecordRound--;
            m_needChange = false;
        }
        else if (index == 1)
        {
            m_playRecordState = !m_playRecordState;
            if (m_playRecordState)
            {
                (obj.sender as GButton).title = FGUIUtils.FormatStringByLangID(73061);
            }
            else
            {
                (obj.sender as GButton).title = FGUIUtils.FormatStringByLangID(73062);
            }
        }
        else if (index == 2)
        {
            if (m_battleRecordRound == HotSingleton<Hot_BattleMgr>.Ins.MaxRecordRound)
            {
                HotSingleton<ILGame.TipsMgr>.Ins.ShowLanguageTips(73119);
                return;
            }
            m_battleRecordRound++;
            m_needChange = false;
        }
        else
        {
            Singleton<BattleProxy>.Instance.ReqExitRecordBattle();
        }
        // Written for every button; for button 1 and exit the value is the unchanged current
        // round.
        m_curRound = m_battleRecordRound;
        Log.Zero2("@@@@@@@@@@@@@@@@@@@设置视频回放"+m_curRound+"回合");
        // A step while a round animation plays only updates the number. Otherwise the countdown
        // for the new round starts.
        if (index == 0 || index == 2)
        {
            if (!HotSingleton<Hot_BattleMgr>.Ins.IsBattleAnimationPlaying())
            {
                setBattleRecordUI();
            }
            else
            {//当前正在回放 只更新显示
                setRecordRound();
            }
        }
        else if (index == 1)
        {
            // Play and pause act on the replay countdown only between animations.
            if (!HotSingleton<Hot_BattleMgr>.Ins.IsBattleAnimationPlaying())
            {
                if (m_playRecordState)
                {
                    if (m_recordTimer != null)
                        m_recordTimer.Continue();
                }
                else
                {
                    if (m_recordTimer != null)
                        m_recordTimer.Pause();
                }
            }
        }
    }

    //请求战斗回放
    #region battleRecord


    void updataBattleRecordRound()
    {
        // Playback round end: moves to the next round unless a manual step already set it, then
        // restarts the countdown and sets m_needChange again.
        if (m_needChange == true)
        {
            m_curRound++;
        }
        setBattleRecordUI();
        m_needChange = true;
    }

    /// <summary>
    /// Requests the round's state, shows a three-second counter and starts m_recordTimer. In pause
    /// mode the timer is paused at once, so the counter stays at 3 until play resumes.
    /// </summary>
    void setBattleRecordUI()
    {
        m_battleRecordRound = m_curRound;
        Log.Zero2("@@@@@@@@@@@@@@@@@@@视频回放第" + m_curRound + "回合");
        window.m_recordPlayCtrl.selectedIndex = 1;
        m_recordTime = 3;
        window.m_timerCounter.SetVar("num", m_recordTime.ToString()).FlushVars();
        Singleton<BattleProxy>.Instance.ReqBattleRoundState(m_curRound);
        if (m_recordTimer == null)
        {
            m_recordTimer = HotSingleton<ZeroTimerManager>.Ins.StartRepeatFixTimer(m_recordTime, 1, recordTimeDownCallBack);
        }
        else
        {
            m_recordTimer.Start(m_recordTime);
        }
        if (!m_playRecordState)
        {
            m_recordTimer.Pause();
        }
    }
    /// <summary>
    /// 这个倒计时固定
    /// </summary>
    /// <param name="timer"></param>
    private void recordTimeDownCallBack(FixedTimer timer)
    {
        // Counts 3, 2, 1. At 0 it requests that round's playback, hides the counter and drops the
        // timer, so setBattleRecordUI creates a new one for the next round.
        m_recordTime--;
        window.m_timerCounter.SetVar("num", m_recordTime.ToString()).FlushVars();
        if (m_recordTime == 0)
        {
            Log.Zero2("@@@@@@@@@@@@@@@@@@@请求视频回放第" + m_curRound + "回合播放@@@@@@@@@@@@@@@");
            Singleton<BattleProxy>.Instance.ReqBattleRecordRound(m_curRound);
            window.m_recordPlayCtrl.selectedIndex = 0;
            clearRecordTimer();
        }
    }

    void clearRecordTimer()
    {
        if (m_recordTimer != null)
        {
            m_recordTimer.Stop();
            m_recordTimer = null;
        }
    }
    #endregion
    //暂停按钮
    void onClickBattlePause()
    {
        // Requests the opposite of the current pause state.
        Singleton<BattleProxy>.Instance.ReqBattlePause(!HotSingleton<Hot_BattleMgr>.Ins.IsBattlePause);
    }
    /// <summary>
    /// A guide time above 0 asks for a pause, and 0 asks for a resume; nothing is sent when the
    /// pause state already matches. Otherwise the countdown restarts from 30 with time as its stop
    /// point, and the pause flips. With time 10 it ticks from 30 down to 10.
    /// </summary>
    void onGuidePauseEvent(int time)
    {
        countDownTarget = time;
        if (HotSingleton<Hot_BattleMgr>.Ins.IsBattlePause == time > 0)
        {
            return;
        }
       
        SetStartTimeDown(30);
        Singleton<BattleProxy>.Instance.ReqBattlePause(!HotSingleton<Hot_BattleMgr>.Ins.IsBattlePause);
    }
    void onGuideAutoEvent(bool isAuto)
    {
        // Turns auto battle on for a guide only when it is off.
        if (isAuto == true && HotSingleton<SettingModel>.Ins.IsAutoFight == false)
        {
            onClickAutoBtn(null);
        }
    }
    void battlePause()
    {
        window.m_ctrl_pause.selectedIndex = HotSingleton<Hot_BattleMgr>.Ins.IsBattlePause ? 1 : 0;
    }

    /// <summary>
    /// Loads the battle pet's skills and applies its default action, then shows the pet bar (state
    /// 1).
    /// </summary>
    void BattleOpenPetSkill()
    {
        refreshPetView();
        window.m_ctrl_btnState.selectedIndex = 1;
        UpdateUIBtnState();
    }

    /// <summary>
    /// Goes back to the role bar (state 0) when the player can still act, otherwise hides the bar
    /// (state 3).
    /// </summary>
    void BattleClosePetSkill()
    {
        if (PathUtils.IsEditor)
        {
            Log.ZeroError("111111关闭宠物技能操作界面！curSelectState={0},btnState={1}", curSelectState.ToString(), window.m_ctrl_btnState.selectedIndex);
        }
        if (HotSingleton<Hot_BattleMgr>.Ins.isPlayerCanAction())
        {
            window.m_ctrl_btnState.selectedIndex = 0;
        }
        else
        {
            window.m_ctrl_btnState.selectedIndex = 3;
        }
        if (PathUtils.IsEditor)
        {
            Log.ZeroError("22222关闭宠物技能操作界面！curSelectState={0},btnState={1}", curSelectState.ToString(), window.m_ctrl_btnState.selectedIndex);
        }
        UpdateUIBtnState();
    }

    #endregion

    #region RightUp

    /// <summary>
    /// Pet whose skills fill petSkillList and drive the default action.
    /// </summary>
    PetData curBattlePet = null;
    /// <summary>
    /// Pet that the pending choice in curSelectSkillPanel was made for.
    /// </summary>
    int curSelectPetId = 0;
    /// <summary>
    /// Pending attack or defend choice, 0 for none.
    /// </summary>
    int curSelectSkillPanel = 0;
    /// <summary>
    /// Set while waiting for the soul pet list reply in HeavenBattle mode, so _SetPetList only acts
    /// on a reply this window asked for.
    /// </summary>
    bool isEvent = false;

    /// <summary>
    /// HeavenBattle pets come from a soul pet request. _RefreshPetSkill still runs at once with the
    /// previous curBattlePet, and runs again from _SetPetList. Other modes copy and sort the battle
    /// pet's skills, or clear the list when there is no pet.
    /// </summary>
    void refreshPetView()
    {
        if (HotSingleton<Hot_BattleMgr>.Ins.BattleType == (int)PrefBattleMode.HeavenBattle)
        {
            HotSingleton<ILGame.ProxyMgr>.Ins.soulProxy.ReqSoulPetList();
            isEvent = true;
        }
        else
        {
            curBattlePet = HotSingleton<PetModel>.Ins.getBattlePet();
            if (curBattlePet != null)
            {
                petSkillList = new List<int>(curBattlePet.Skills);
                petSkillList.Sort();
            }
            else
            {
                petSkillList?.Clear();
                petSkillList = null;
            }
        }
        _RefreshPetSkill();
    }

    void _RefreshPetSkill()
    {
        // A pending choice is dropped when the battle pet has changed since it was made. The pet's
        // id is recorded either way before the default action is applied.
        if (curBattlePet == null || curSelectPetId != curBattlePet.Id)
        {
            curSelectSkillPanel = 0;
        }
        if (curBattlePet != null && curSelectSkillPanel > 0)
        {//当前宠物技能面板 没有打开过，但有选中的默认技能
            curSelectPetId = curBattlePet.Id;
        }
        else if (curBattlePet != null)
        {
            curSelectPetId = curBattlePet.Id;
        }
        defualtAtkSelect();
    }

    /// <summary>
    /// Takes the battle pet from SoulPetModel, but reruns the default action only for a reply that
    /// refreshPetView asked for.
    /// </summary>
    void _SetPetList(ProtoVO.AckSoulPetList obj)
    {
        curBattlePet = HotSingleton<SoulPetModel>.Ins.GetBattlePetdata();
        if (!isEvent ||curBattlePet==null)
        {
            return;
        }
        _RefreshPetSkill();
        isEvent = false;
    }

    /// <summary>
    /// Applies the pending choice. Self-targeted skills are sent at once and the choice cleared,
    /// while others start target selection and stay pending. With no choice, skill 0 is passed,
    /// which becomes Atk whenever the attack button is enabled.
    /// </summary>
    public void defualtAtkSelect()
    {
        if (curSelectSkillPanel > 0)
        {
            if (BattleUtils.GetPetSkillTargetConfig(curSelectSkillPanel).target == (int)ILGame.BattleCommand.Self)
            {
                SetCurPetSkillCommand(curSelectSkillPanel, false);
                curSelectSkillPanel = 0;
                isEvent = false;
            }
            else
            {
                SetCurPetSkillCommand(curSelectSkillPanel, true);
            }
        }
        else
        {
            SetCurPetSkillCommand(0, true);
        }
    }
    void onClickATKPetBtn()
    {
        ResetPanelHide();
        // Attack is recorded only when a battle pet is known; defend below is recorded without
        // that check.
        if (curBattlePet != null)
        {
            curSelectSkillPanel = (int) PetSKillPanelType.Atk;
            refreshPetView();
        }
        Log.Zero2("点击了宠物攻击按钮");
    }

    void onClickDefensePetBtn()
    {
        ResetPanelHide();
        curSelectSkillPanel = (int) PetSKillPanelType.Defense;
        refreshPetView();
        Log.Zero2("点击了宠物防御按钮");
    }


    void onClickSkillPetBtn()
    {
        Log.Zero2("点击了宠物技能按钮");
    }

    /// <summary>
    /// Forgets the battle pet, the pending choice and the skill list; clearViewData calls it when a
    /// battle is torn down.
    /// </summary>
    public void ClearSelectData()
    {
        curBattlePet = null;
        curSelectSkillPanel = 0;
        curSelectPetId = 0;
        petSkillList?.Clear();
        petSkillList = null;
    }


    /// <summary>
    /// Every change of the button state controller is passed to Hot_BattleMgr through here; a
    /// change made without this call leaves the manager's copy out of step.
    /// </summary>
    void UpdateUIBtnState()
    {
        HotSingleton<Hot_BattleMgr>.Ins.SetUIBtnState(window.m_ctrl_btnState.selectedIndex);
    }

    /// <summary>
    /// Back button: drops the current command and returns to attack selection.
    /// </summary>
    void onClickCancelOpt()
    {
        ResetPanelHide();
        curSelectState = SelectCommand.Attack;
        ResetCurSelectState();
    }


    /// <summary>
    /// Flips the auto order panel and opens or closes its sub-panel to match.
    /// </summary>
    void onClickAutoOrder()
    {
        window.m_selectOrderPanel.visible = !window.m_selectOrderPanel.visible;
        if (window.m_selectOrderPanel.visible)
        {
            m_autoOrderPanel.Show();
        }
        else
        {
            m_autoOrderPanel.Close();
        }
    }

    public void ShowBackBtnState(bool isShow = true)
    {
        window.m_back.visible = isShow;
    }

    /// <summary>
    /// Shows the auto order button only when selection is over, auto fight is on and a battle is
    /// running, and the player is not just watching (replay counts). It then paints the role and
    /// pet auto actions. Role command 0 is treated as 1, and a missing pet action as command 9 with
    /// Atk.
    /// </summary>
    void autoBattleEvent(bool isAuto)
    {
        window.m_BtnAutoOrder.visible = HotSingleton<Hot_BattleMgr>.Ins.IsBattleOverSelect
                                        && HotSingleton<SettingModel>.Ins.IsAutoFight
                                        && HotSingleton<SettingModel>.Ins.returnIsBattle()
                                        && (!HotSingleton<SettingModel>.Ins.IsWatchBattle||HotSingleton<SettingModel>.Ins.IsPlaybackBattle);

        if (!window.m_BtnAutoOrder.visible)
        {
            window.m_selectOrderPanel.visible = false;
            return;
        }
        var role = HotSingleton<SettingModel>.Ins.GetRoleAutoFightData();
        var pet = HotSingleton<SettingModel>.Ins.GetPetAutoFightData();
        if (role.command == 0)
        {
            // This writes 1 back into the role's BattleAutoOptData object that
            // GetRoleAutoFightData returned.
            role.command = 1;
        }

        if (pet == null||pet.command==0)
        {
            pet = new BattleAutoOptData()
                {command = 9, skillId = (int) PetSKillPanelType.Atk};
        }

        GLoader loader = (window.m_BtnAutoOrder.m_btn_roleAction as GComponent).GetChild("icon").asLoader;
        string atkUrl = FGUIUtils.GetLoaderUrl("UI_Battle", "battle_icon_01");
        string defenseUrl = FGUIUtils.GetLoaderUrl("UI_Battle", "battle_icon_05");
        string escapeUrl = FGUIUtils.GetLoaderUrl("UI_Battle", "battle_icon_06");
        // Role commands 1, 5 and 8 use fixed icons, 2 uses the configured skill's icon, and 3 and
        // 4 leave the icon as it was.
        switch (role.command)
        {
            case 1:
                loader.url = atkUrl;
                (window.m_BtnAutoOrder.m_btn_roleAction as UI_SkillItem).m_skilltype.selectedIndex = 1;
                break;
            case 5:
                loader.url = defenseUrl;
                (window.m_BtnAutoOrder.m_btn_roleAction as UI_SkillItem).m_skilltype.selectedIndex = 1;
                break;
            case 8:
                loader.url = escapeUrl;
                (window.m_BtnAutoOrder.m_btn_roleAction as UI_SkillItem).m_skilltype.selectedIndex = 1;
                break;
            case 2:
                (window.m_BtnAutoOrder.m_btn_roleAction as UI_SkillItem).m_skilltype.selectedIndex = 0;
                ConfigMagicVO mc = HotSingleton<ConfigMagicMgr>.Ins.getVO(role.skillId);
                FGUIUtils.ShowItemIcon(loader, mc.icon, IconType.MagicSkill);
                break;
            case 3:
                break;
            case 4:
                break;
        }

        if (pet != null)
        {
            GLoader petLoader = (window.m_BtnAutoOrder.m_btn_petAction as GComponent).GetChild("icon").asLoader;
            // Pet command 9: Atk and Defense use fixed icons and return. Any other skill id looks
            // up its pet skill icon. If the config is missing, it falls back to the attack icon
            // when the battle pet has Atk.
            if (pet.command == 9)
            {
                if (pet.skillId == (int) PetSKillPanelType.Atk)
                {
                    (window.m_BtnAutoOrder.m_btn_petAction as UI_SkillItem).m_skilltype.selectedIndex = 1;
                    petLoader.url = atkUrl;
                    return;
                }
                else if (pet.skillId == (int) PetSKillPanelType.Defense)
                {
                    (window.m_BtnAutoOrder.m_btn_petAction as UI_SkillItem).m_skilltype.selectedIndex = 1;
                    petLoader.url = defenseUrl;
                    return;
                }
                else if (pet.skillId <= 0)
                {
                    (window.m_BtnAutoOrder.m_btn_petAction as UI_SkillItem).m_skilltype.selectedIndex = 1;
                }
                else
                {
                    (window.m_BtnAutoOrder.m_btn_petAction as UI_SkillItem).m_skilltype.selectedIndex = 0;
                }

                ConfigPetSkillVO v = HotSingleton<ConfigPetSkillMgr>.Ins.getVO(pet.skillId);
                if (v != null)
                {
                    FGUIUtils.ShowItemIcon(petLoader, v.icon, IconType.MagicSkill);
                }
                else
                {
                    PetData petData = HotSingleton<PetModel>.Ins.getBattlePet();
                    if (petData != null)
                    {
                        List<int> petSkillList = new List<int>(petData.Skills);
                        petSkillList.Sort();
                        if (petSkillList.Contains((int)PetSKillPanelType.Atk))
                        {
                            petLoader.url = atkUrl;
                        }
                    }
                    Log.ZeroError("没找到相应宠物技能技能id:{0}", pet.skillId);
                }
            }
        }
    }
    #endregion

    /// <summary>
    /// Without isReset, every listed button goes to ctrl_state 1 and selectBtn back to 0, so
    /// selectBtn must not be null. With isReset, all go to 0. The pet skill button also has its
    /// ready-skill icon refreshed when selected.
    /// </summary>
    private void RefreshRoleBtnState(GComponent selectBtn,bool isReset=false)
    {
        if (!isReset)
        {
            for (int i = 0; i < m_btnList.Count; i++)
            {
                m_btnList[i].GetController("ctrl_state").selectedIndex = 1;
                if (m_btnList[i] is UI_BattleSkill)
                {
                    (m_btnList[i] as UI_BattleSkill).m_skillIcon.m_selectState.selectedIndex = 1;
                }
            }

            selectBtn.GetController("ctrl_state").selectedIndex = 0;
            if (selectBtn is UI_BattleSkill)
            {
                refreshPetskillBtn();
                (selectBtn as UI_BattleSkill).m_skillIcon.m_selectState.selectedIndex = 0;
            }
        }
        else
        {
            for (int i = 0; i < m_btnList.Count; i++)
            {
                m_btnList[i].GetController("ctrl_state").selectedIndex = 0;
                if (m_btnList[i] is UI_BattleSkill)
                {
                    (m_btnList[i] as UI_BattleSkill).m_skillIcon.m_selectState.selectedIndex = 0;
                }
            }
        }
    }

    /// <summary>
    /// Shows the ready pet skill's icon on the pet skill button; 0 switches both has-skill
    /// controllers off.
    /// </summary>
    private void refreshPetskillBtn()
    {
        m_skillPetBtn.m_hasSKill.selectedIndex = curReadyPetSkil > 0 ? 1 : 0;
        m_skillPetBtn.m_skillIcon.m_hasSkill.selectedIndex = curReadyPetSkil > 0 ? 1 : 0;
        if (curReadyPetSkil > 0)
        {
            ConfigPetSkillVO vo = HotSingleton<ConfigPetSkillMgr>.Ins.getVO(curReadyPetSkil);
            FGUIUtils.ShowItemIcon((m_skillPetBtn.m_skillIcon).GetChild("icon").asLoader, vo.icon, IconType.MagicSkill);
        }
    }

    /// <summary>
    /// One star per rune, in order. Quality picks the star level, and IsBoom runes use level 6. The
    /// effect clip shows only from Red quality up, and stars beyond the rune count are hidden; two
    /// runes on a five-star list show two stars.
    /// </summary>
    private void updatePetRunes(GList gList,BattleRoundUnitData data)
    {
        for (int i = 0; i < gList.numChildren; i++)
        {
            UI_PetRuneStar root = gList.GetChildAt(i) as UI_PetRuneStar;
            if (data != null&& i< data.Runes.Count)
            {
                PetAttriRuneData vo = data.Runes[i];
                root.m_starLevel.selectedIndex = vo.IsBoom ? 6 : vo.ItemQiulity;
                root.m_mc_xx.visible = true;
                if (root.m_starLevel.selectedIndex < (int)QualityType.Red)
                {
                    root.m_mc_xx.visible = false;
                }
                root.visible = true;

                root.m_mc_xx.SetPlaySettings(0, -1, 0, 0);
                root.m_mc_xx.playing = true;
            }
            else
            {
                root.m_starLevel.selectedIndex = 0;
                root.visible = false;
            }
           
        }
    }
    /// <summary>
    /// Set by getPlayerSelfSide on each HUD pass; setBattleUnitState compares each unit's side and
    /// index against these.
    /// </summary>
    private int playerSelfSide = (int) BattleSide.Player;
    private int playerSelfIndex = (int) BattleUnitIndex.PlayerRole;

    //自定义等界面
    private BagItem curSelectItem;
    private EquipSkillItem curSelectSkill;
    private int curSelectPet = 0;
    private int curSelectPetSkill = 0;
    /// <summary>
    /// Pet skill kept ready on the pet skill button, 0 for none.
    /// </summary>
    private int curReadyPetSkil = 0;
    /// <summary>
    /// Battle pet that was out when a summon was chosen; BattleRoundRefresh clears the ready skill
    /// when it no longer matches.
    /// </summary>
    private int curReadyPetId = 0;
    /// <summary>
    /// Current round: set from the server in live battles and moved by the replay controls and
    /// playback events.
    /// </summary>
    private int m_curRound = 0;
    private FixedTimer m_timer=null;
    private int serviceTime = 0; // 当前行动倒计时时间
    bool petstate = false;
    bool canGetPet = true;
    /// <summary>
    /// False after a manual replay step, so the next playback event keeps the stepped round instead
    /// of adding one.
    /// </summary>
    private bool m_needChange = false;
    private FixedTimer m_recordTimer;
    /// <summary>
    /// Seconds left before the next replay round is requested, starting at 3.
    /// </summary>
    private int m_recordTime=0;
    /// <summary>
    /// Sorted copy of the battle pet's skill ids; null when there is no battle pet.
    /// </summary>
    List<int> petSkillList;
}
