/*
 * Shows the family war points match panel: a ranking list, a list of remaining opponents with
 * challenge buttons, and a countdown to the fight opening. Show and the Family_WarFightInfo_Update
 * event both run UpdateView, which reloads familyWarBattleData from the model, fills the counters,
 * sets list sizes and starts, restarts or stops the countdown. The list renderers read that same
 * battle data, so UpdateView must load it before the lists are sized. The inner frame can be
 * dragged within the window, but only from two touch areas.
 */
using FairyGUI;
using ILGame;
using UI_Family;
using UI_Public;
using UnityEngine;
using Zero;
using BrinoVex;

public class FamilyPointsMatchWindow : UIBaseViewMode
{
  private UI_FamilyPointsMatchWindow window;
  private UI_FamilyPointsMatchView matchView;
  private FamilyWarBattleData familyWarBattleData;
  private FixedTimer timer;
  private int timeNum;

  public override string name => "FamilyPointsMatchWindow";

  public override string Package => "UI_Family";

  public override System.Collections.Generic.List<string> DependPackageList
  {
    get
    {
      return new System.Collections.Generic.List<string>()
      {
        "UI_Public"
      };
    }
  }

  public override EUILiveModel UILiveModel => EUILiveModel.Normal;

  public override void Init()
  {
    window = getUiWindow<UI_FamilyPointsMatchWindow>();
    matchView = window.m_dragFrame;
    matchView.draggable = true;
    // Keeps the dragged frame inside the window's own rectangle.
    matchView.dragBounds = new Rect?(new Rect(0.0f, 0.0f, window.width, window.height));
    matchView.onDragStart.Add(dragStartClcik);
    matchView.m_IntegrateList.itemRenderer = IntegrateListRenderer;
    matchView.m_playerList.itemRenderer = playerListRenderer;
    matchView.m_cutButton.onClick.Add(cutButtonClick);
  }

  private void IntegrateListRenderer(int index, GObject obj)
  {
    UI_Family.UI_familyRankItem uiFamilyRankItem = obj as UI_Family.UI_familyRankItem;
    // Rows past the rank count or with a null rank are left as they were.
    if (index >= familyWarBattleData.Ranks.Count)
      return;
    ProtoVO.PBFamilyWarCurrentGrade rank = familyWarBattleData.Ranks[index];
    if (rank == null)
      return;
    // Ranks 1 to 3 pick controller pages 0 to 2; any higher rank uses page 3 with the number as
    // text, e.g. rank 2 gives page 1 and rank 7 gives page 3 with "7".
    if (rank.Rank < 4)
      uiFamilyRankItem.m_rankState.selectedIndex = rank.Rank - 1;
    else
    {
      uiFamilyRankItem.m_rankState.selectedIndex = 3;
      uiFamilyRankItem.m_rankText.text = rank.Rank.ToString();
    }
    uiFamilyRankItem.m_serverName.text = rank.ServerName;
    uiFamilyRankItem.m_familyName.text = rank.FamilyName;
    uiFamilyRankItem.m_integral.text = rank.Grade.ToString();
  }

  private void playerListRenderer(int index, GObject obj)
  {
    UI_Family.UI_familyrRemainingPlayerItem remainingPlayerItem = obj as UI_Family.UI_familyrRemainingPlayerItem;
    if (index >= familyWarBattleData.FightPlayers.Count)
      return;
    ProtoVO.PBSimplePlayerInfo fightPlayer = familyWarBattleData.FightPlayers[index];
    if (fightPlayer == null)
      return;
    remainingPlayerItem.m_familyName.text = fightPlayer.ClanName;
    remainingPlayerItem.m_leaderName.text = fightPlayer.ServerName;
    // A player with a team leader shows the leader's name in a language-formatted string,
    // otherwise the player's own colored name.
    if (fightPlayer.TeamLeaderId != 0)
      remainingPlayerItem.m_name.text = FGUIUtils.FormatStringByLangID(752044, fightPlayer.TeamLeaderName);
    else
      remainingPlayerItem.m_name.text = FGUIUtils.GetColorNameStr(fightPlayer.RoleName, fightPlayer.Transmigration);
    // The head button is built on the avatar slot and not stored.
    new HeadButton(remainingPlayerItem.m_PetAvatar, fightPlayer);
    remainingPlayerItem.m_challengeButton.data = fightPlayer;
    remainingPlayerItem.m_challengeButton.onClick.Add(challengeButtonClick);
  }

  private void challengeButtonClick(EventContext obj)
  {
    ProtoVO.PBSimplePlayerInfo data = (obj.sender as GObject).data as ProtoVO.PBSimplePlayerInfo;
    if (data == null)
      return;
    // Players already in a battle get a tip; others send a PvP request carrying the target's role
    // and server ids.
    if (HotSingleton<SettingModel>.Ins.returnIsBattle())
      HotSingleton<TipsMgr>.Ins.ShowTips(HotSingleton<ConfigColorMgr>.Ins.StrFilter(FGUIUtils.GetStringByLangID(70484)), TipsViewType.WordTips);
    else
      Singleton<BattleProxy>.Instance.reqBattlePvp(data.RoleId, false, data.ServerId);
  }

  private void dragStartClcik(EventContext obj)
  {
    string str = null;
    if (GRoot.inst.touchTarget != null)
      str = GRoot.inst.touchTarget.name;
    // Dragging goes on when there is no touch target or when it is the drag area or the tips
    // button's touch area; any other named target cancels the drag.
    if (str == null || str == matchView.m_dragTouch.name || str == matchView.m_tipsButton.m_touch.name)
      return;
    obj.PreventDefault();
  }

  private void cutButtonClick()
  {
    // Toggles between the rank and player-count pages; any page other than 0 goes back to 0.
    matchView.m_isRankeOrNumCon.selectedIndex = matchView.m_isRankeOrNumCon.selectedIndex != 0 ? 0 : 1;
  }

  public void UpdateView()
  {
    familyWarBattleData = HotSingleton<FamilyMoedl>.Ins.getFamilyWarBattleData();
    // FightOpenTime is the number of seconds until the fight opens; an existing timer is restarted
    // with it so repeated updates never stack timers.
    if (familyWarBattleData.FightOpenTime > 0)
    {
      matchView.m_tipsButton.m_battleStateCon.selectedIndex = 0;
      timeNum = familyWarBattleData.FightOpenTime;
      matchView.m_tipsButton.m_timeText.text = Utils.TimeHourMinuteSec(timeNum);
      if (timer == null)
        timer = HotSingleton<ZeroTimerManager>.Ins.StartRepeatFixTimer(timeNum, 1f, TimeDownCallBack, null);
      else
        timer.Start(timeNum);
    }
    else
    {
      // With no time left the fight-open state is shown and the countdown is dropped.
      matchView.m_tipsButton.m_battleStateCon.selectedIndex = 1;
      if (timer != null)
      {
        timer.Stop();
        timer = (FixedTimer) null;
      }
    }
    matchView.m_surplusPlayerNum.text = familyWarBattleData.MyFamilyMember.ToString();
    matchView.m_nowIntegral.text = familyWarBattleData.CurTeamGrade.ToString();
    matchView.m_IntegrateList.numItems = familyWarBattleData.Ranks.Count;
    if (familyWarBattleData.FightPlayers.Count <= 0)
    {
      matchView.m_playerList.numItems = 0;
      return;
    }
    matchView.m_playerList.numItems = familyWarBattleData.FightPlayers.Count;
  }

  /// <summary>
  /// Counts timeNum down once per tick, e.g. from 3 the text shows 2, then 1, and the third tick
  /// switches to state 1.
  /// </summary>
  private void TimeDownCallBack(FixedTimer timer)
  {
    --timeNum;
    if (timeNum <= 0)
    {
      matchView.m_tipsButton.m_battleStateCon.selectedIndex = 1;
      if (timer == null)
        return;
      timer.Stop();
      timer = (FixedTimer) null;
    }
    else
      matchView.m_tipsButton.m_timeText.text = Utils.TimeHourMinuteSec(timeNum);
  }

  public override void AddListener()
  {
    EventDispatcher.AddEventListener(BrinoVex.EventID.Family_WarFightInfo_Update, UpdateView);
    base.AddListener();
  }

  public override void RemoveListener()
  {
    base.RemoveListener();
    EventDispatcher.RemoveEventListener(BrinoVex.EventID.Family_WarFightInfo_Update, UpdateView);
  }

  public override void Show(params object[] data)
  {
    base.Show(data);
    UpdateView();
  }

  private void closeButtonClick()
  {
    Singleton<WindowManager>.Instance.Close<FamilyPointsMatchWindow>();
  }

  public override void OnDestroy() => base.OnDestroy();

  public override void Close()
  {
    // Stopping the timer here keeps it from ticking against the panel after it is closed;
    // UpdateView makes a new one on the next Show.
    base.Close();
    if (timer == null)
      return;
    timer.Stop();
    timer = (FixedTimer) null;
  }
}
