/*
 * Shows a team sign-up vote with a countdown, listing each member and whether they have agreed.
 * Show takes the first AckGoldCupSignUpAgree payload and passes it to RefreshView, which caches it
 * and resets the countdown from its Second value. SetTimer then starts a repeating one-second
 * timer. Update events call RefreshView again. The window closes once every member has agreed,
 * when the countdown reaches zero, or when the back button is pressed. Close clears the shared
 * voteState flag and drops the timer.
 */
using UI_QuarterlyGameEvents;
using ProtoVO;

using System.Collections.Generic;
using FairyGUI;

using ILGame;
using BrinoVex;
using Zero;
public class GlodCupTeamAgreetipsWindow : UIBaseViewMode
{
    private UI_GlodCupTeamAgreetipsWindow window;
    List<PBTeamMember> teamDataList;
    AckGoldCupSignUpAgree cmdInfo;
    /// <summary>
    /// Holds the seconds left. RefreshView overwrites it with the server's value, and
    /// TimeOutCallBack counts it down once per tick.
    /// </summary>
    int timeCount = 30;
    private FixedTimer m_timer;
    public override string name
    {
        get
        {
            return "GlodCupTeamAgreetipsWindow";
        }
    }

    public override string Package
    {
        get
        {
            return "UI_QuarterlyGameEvents";
        }
    }
    public override EUILayer UILayer
    {
        get
        {
            return EUILayer.Middle;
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
            List<string> depPkg = new List<string>();
            depPkg.Add("UI_Public");
            return depPkg;
        }
    }

    public override void Init()
    {
        AddBlackView();
        window = getUiWindow<UI_GlodCupTeamAgreetipsWindow>();
        window.m_btn_back.onClick.Add(CloseView);
        window.m_agreeVote.onClick.Add(AgreeTeam);
        window.m_teamLIst.itemRenderer = ItemRender;
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        if (data != null && data.Length > 0)
        {
            RefreshView(data[0] as AckGoldCupSignUpAgree);
            // This runs after RefreshView so the first label shows the server's seconds and not
            // the field's initial value.
            SetTimer();
        }
    }

    void SetTimer()
    {
        // A timer that is already running is kept. Only Close clears m_timer, so the next Show
        // after a close starts a fresh one.
        if (m_timer == null)
        {
            window.m_time.SetVar("time", Utils.TimeMinuteSec(timeCount)).FlushVars();
            m_timer = HotSingleton<ZeroTimerManager>.Ins.StartRepeatFixTimer(timeCount, 1f, TimeOutCallBack, null);
        }
    }
    void TimeOutCallBack(FixedTimer obj)
    {
        timeCount--;
        // When the count hits zero it is clamped, the vote flag is cleared and the window closes.
        // The label below is still updated afterwards.
        if (timeCount <= 0)
        {
            timeCount = 0;
            HotSingleton<DungeonModel>.Ins.voteState = false;
            WindowManager.Instance.Close<GlodCupTeamAgreetipsWindow>();
        }
        window.m_timegroup.visible = true;
        window.m_time.SetVar("time", Utils.TimeMinuteSec(timeCount)).FlushVars();
    }

    public override void AddListener()
    {
        EventDispatcher.AddEventListener<AckGoldCupSignUpAgree>(EventID.GoldCup_TeamAgreetips_Update, RefreshView);
    }

    public override void RemoveListener()
    {
        EventDispatcher.RemoveEventListener<AckGoldCupSignUpAgree>(EventID.GoldCup_TeamAgreetips_Update, RefreshView);
    }

    void ItemRender(int index, GObject cell)
    {
        UI_GlodCupTeamAgreeItem item = cell as UI_GlodCupTeamAgreeItem;
        PBGoldCupSignUpAgreeInfo opinion = cmdInfo.Infos[index];
        PBSimplePlayerInfo  player = opinion.Player;

        HeadButton head=new HeadButton(item.m_head, player);

        // The agree button is hidden once the local player's own entry has state 1.
        if (opinion.Player.RoleId == HotSingleton<PlayerModel>.Ins.PlayerData.RoleId)
        {
            window.m_agreeVote.visible = !(opinion.State == 1);
        }
        item.m_nick.text = FGUIUtils.GetColorNameStr(player.RoleName, player.Transmigration);
        // The entry state is used directly as the controller index: 1 is counted as agreed, while
        // 0 and 2 are counted as not agreed.
        item.m_stateCtr.selectedIndex = opinion.State;

    }

    void AgreeTeam(EventContext context)
    {
        HotSingleton<ProxyMgr>.Ins.quarterlyProxy.ReqGoldCupSignUpAgree(1, cmdInfo.VoteType);
    }


    void RefreshView(AckGoldCupSignUpAgree data)
    {
        // A null payload keeps the cached message and only redraws from it.
        if (data != null)
        {
            cmdInfo = data;
            timeCount = cmdInfo.Second;
        }

        if (cmdInfo == null)
            return;

        // Any entry in state 0 or 2 makes this false. An empty member list leaves it true, so the
        // window closes at once.
        bool isAllAgree = true;
        for (int i = 0; i < cmdInfo.Infos.Count; i++)
        {
            PBGoldCupSignUpAgreeInfo info = cmdInfo.Infos[i];
            if ( info.State == 0||  info.State == 2)
            {
                isAllAgree = false;
            }
        }
       
       if (isAllAgree)
        {
           WindowManager.Instance.Close<GlodCupTeamAgreetipsWindow>();
        }

        window.m_agreeBar.max = cmdInfo.Infos.Count;
        window.m_agreeBar.value = CalculateCurrentVale();

        // Some modes are shown as a different number. For example, PvpType 3 gives 5, 4 gives 3,
        // and 2 stays 2. The result fills both placeholders of the cost text.
        int pvpType = cmdInfo.PvpType == 3 ? 5 : cmdInfo.PvpType == 4 ? 3 : cmdInfo.PvpType;
        window.m_voteType.selectedIndex = cmdInfo.VoteType;
        if (cmdInfo.VoteType == 0)
        {
            window.m_spendDescText.text = FGUIUtils.FormatStringByLangID(730200, pvpType, pvpType);
        }
        else
        {
            window.m_spendDescText.text = FGUIUtils.FormatStringByLangID(20919);
        }
        // Setting the item count runs ItemRender for each entry, which also updates the agree
        // button's visibility.
        window.m_teamLIst.numItems = cmdInfo.Infos.Count;
    }

    /// <summary>
    /// Counts the entries in state 1 so the bar shows agreed members out of the total.
    /// </summary>
    double CalculateCurrentVale()
    {
        int current = 0;
        for (int i = 0; i < cmdInfo.Infos.Count; i++)
        {
            PBGoldCupSignUpAgreeInfo info = cmdInfo.Infos[i];
            if (info.State == 1)
            {
                current++;
            }
        }

        return current;
    }


    void CloseView()
    {
        WindowManager.Instance.Close<GlodCupTeamAgreetipsWindow>();
    }

    public override void Close()
    {
        base.Close();
        HotSingleton<DungeonModel>.Ins.voteState = false;
        if (m_timer != null)
        {
            m_timer.Stop();
            m_timer = null;
        }
    }


}
