/*
 * Shows another player's profile with a list of action buttons, such as chat, team, friend,
 * blacklist, PvP and clan actions, that send proxy requests or open other windows. Show accepts a
 * SimplePlayerInfo, an AckTribeRoleInfo or a PBSimplePlayerInfo as its first argument and turns
 * each into mSearchRoleInfo, setting the view's state controllers along the way. InitBtns then
 * rebuilds btn_list from the blacklist and friend status. Setting the list's item count renders
 * one button per entry, and each button stores its BtnType so OnClickItem can act on it. The
 * window closes itself when the battle view event fires.
 */
using System.Collections.Generic;
using FairyGUI;
using ILGame;
using ProtoVO;
using UI_Chat;
using UnityEngine;
using Zero;
using BrinoVex;

public class RoleDetailsWindow : UIBaseViewMode {
    /// <summary>
    /// Each value is both a language ID used as the button title and the tag stored on the button
    /// to pick the action in OnClickItem.
    /// </summary>
    private enum BtnType {
        chat = 520165, //聊天
        team = 520166, //组队
        lookFight = 520167, //查看战斗
        deleteFriend = 520168, //删除好友
        addFriend = 520169, //添加好友
        trade = 520170, //交易
        blackList = 520171, //加入黑名单
        outBlackList = 520172, //移除黑名单
        invitePvp = 520173, //邀请切磋
        inviteClan = 520206, //邀请入族
        applyClan = 520207, //申请入族
        invitePetPvp = 520214, //邀请宠物战斗
    }

    public override string name => "RoleDetailsWindow";
    public override string Package => "UI_Chat";

    public override List<string> DependPackageList {
        get {
            var depList = new List<string>();
            depList.Add("UI_Common");
            depList.Add("UI_Public");
            return depList;
        }
    }

    public override EUILiveModel UILiveModel {
        get { return EUILiveModel.Normal; }
    }

    public override EUILayer UILayer {
        get { return EUILayer.PopUp; }
    }

    UI_RoleDetailsWindow window;
    /// <summary>
    /// Rebuilt on every Show; list row N renders and acts on btn_list[N].
    /// </summary>
    List<BtnType> btn_list = new List<BtnType>();
    private SimplePlayerInfo mSearchRoleInfo;
    private HeadButton mHead;
    /// <summary>
    /// Only set when Show receives an AckTribeRoleInfo, and not cleared when a later Show passes
    /// another type.
    /// </summary>
    private AckTribeRoleInfo chiefInfo; 
    private UI_RoleDetailsView roleDetailsView;
    public override void Init()
    {
        AddBlackView();
        window = getUiWindow<UI_RoleDetailsWindow>();
        roleDetailsView = window.m_RoleDetailsView;
        SetCloseBtn(roleDetailsView.m_btn_close);
        roleDetailsView.m_list_btns.itemRenderer = RenderListItem;
        roleDetailsView.m_list_btns.onClickItem.Add(OnClickItem);
        roleDetailsView.m_btn_change.onClick.Add(OnChangeRemarkName);
        
        roleDetailsView.m_chiefBtn.onClick.Add(ChiefBtnClick);
        
    }
    
    /// <summary>
    /// Controller index 1 sends the tribe change-player request, and only if tribe data is present.
    /// Index 0 sends a team invite unless the player is in battle or is a following team member.
    /// Index 2, used for oneself or a player with no tribe, does nothing.
    /// </summary>
    private void ChiefBtnClick()
    {
        var type = roleDetailsView.m_chiefBtnCtr.selectedIndex;
        if (type == 1) {
            if (chiefInfo == null) {
                Log.Zero2("无数据");
                return;
            }
            
            HotSingleton<ProxyMgr>.Ins.chiefProxy.ReqTribeChangePlayer(mSearchRoleInfo.RoleId, mSearchRoleInfo.ServerId);
        }
        else if (type == 0) {
            if (HotSingleton<SettingModel>.Ins.returnIsBattle()) {
                HotSingleton<TipsMgr>.Ins.ShowLanguageTips(70011);
                return;
            }
            if (HotSingleton<TeamModel>.Ins.IsMemberAndFollow()) {
                HotSingleton<TipsMgr>.Ins.ShowLanguageTips(520354);
                return;
            }
            HotSingleton<ProxyMgr>.Ins.teamProxy.ReqTeamInvite(mSearchRoleInfo.RoleId);
        }
    }
    

    /// <summary>
    /// Event-handler form of the index 1 branch of ChiefBtnClick.
    /// </summary>
    void ChiefFight(EventContext context)
    {
        if (chiefInfo == null) {
            Log.Zero2("无数据");
            return;
        }
        
        HotSingleton<ProxyMgr>.Ins.chiefProxy.ReqTribeChangePlayer(mSearchRoleInfo.RoleId, mSearchRoleInfo.ServerId);
    }

    /// <summary>
    /// Event-handler form of the index 0 branch of ChiefBtnClick, with the same battle and
    /// team-follow checks.
    /// </summary>
    void ChiefTeam(EventContext context)
    {
        if (HotSingleton<SettingModel>.Ins.returnIsBattle()) {
            HotSingleton<TipsMgr>.Ins.ShowLanguageTips(70011);
            return;
        }
        if (HotSingleton<TeamModel>.Ins.IsMemberAndFollow()) {
            HotSingleton<TipsMgr>.Ins.ShowLanguageTips(520354);
            return;
        }
        HotSingleton<ProxyMgr>.Ins.teamProxy.ReqTeamInvite(mSearchRoleInfo.RoleId);
    }
    
    private void OnClose()
    {
        Singleton<WindowManager>.Instance.Close<RoleDetailsWindow>();
    }

    #region 消息监听

    public override void AddListener() {
        EventDispatcher.AddEventListener(EventID.ShowBattleView, enterBattleNotice);
        base.AddListener();
    }

    public override void RemoveListener() {
        EventDispatcher.RemoveEventListener(EventID.ShowBattleView, enterBattleNotice);
        base.RemoveListener();
    }

    private void enterBattleNotice() {
        Singleton<WindowManager>.Instance.Close<RoleDetailsWindow>();
    }

    #endregion
    
    public override void Show(params object[] data) {
        // Runs before the argument check, so the window is shown even when it gets no data.
        base.Show(data);
        if (data == null || data.Length == 0) return;

        // State 0 is a player on the local server, and state 2 is a player from another server.
        if (data[0] is SimplePlayerInfo) {
            mSearchRoleInfo = (data[0] as SimplePlayerInfo);
            if (mSearchRoleInfo.ServerId == HotSingleton<PlayerModel>.Ins.PlayerData.ServerId) {
                roleDetailsView.m_stateCtr.selectedIndex = 0;
            }
            else {
                roleDetailsView.m_stateCtr.selectedIndex = 2;
            }
        }

        // The three assignments below override each other in order. Index 0 is the same tribe camp
        // (team invite), 1 is another camp (fight request), and 2 is oneself. ChiefId 0 forces 2
        // regardless. For example, a player in another camp who is not you gets 1, but the same
        // player with ChiefId 0 gets 2.
        if (data[0] is AckTribeRoleInfo) {
            roleDetailsView.m_stateCtr.selectedIndex = 1;
            chiefInfo = data[0] as AckTribeRoleInfo;
            roleDetailsView.m_chiefBtnCtr.selectedIndex = chiefInfo.Info.Role.ChiefId == HotSingleton<ChiefModel>.Ins.GetMyChiefCampId() ? 0 : 1;
            roleDetailsView.m_chiefBtnCtr.selectedIndex = chiefInfo.Info.Role.RoleId == HotSingleton<PlayerModel>.Ins.PlayerData.RoleId ? 2 : roleDetailsView.m_chiefBtnCtr.selectedIndex;
            if (chiefInfo.Info.Role.ChiefId == 0) {
                //无族就不显示战斗邀請
                roleDetailsView.m_chiefBtnCtr.selectedIndex = 2;
            }
            // Copies the tribe role into a new RoleData so the shared code below can read the
            // usual player fields.
            mSearchRoleInfo = new RoleData();
            mSearchRoleInfo.Update(chiefInfo.Info.Role);

            // ChiefJob 0 shows the ordinary-member text; any other job looks up its position name
            // in the chief word config.
            var job = chiefInfo.Info.Role.ChiefJob == 0 ? FGUIUtils.GetStringByLangID(ConfigMiscellaneousVO.OrdinaryPlay) : FGUIUtils.GetStringByLangID(HotSingleton<ConfigChiefWordMgr>.Ins.getVO(chiefInfo.Info.Role.ChiefJob).positionname);
            roleDetailsView.m_chiefOcc.SetVar("occ", job).FlushVars();
            roleDetailsView.m_chiefPoint.SetVar("point",chiefInfo.Info.Point.ToString()).FlushVars();
            roleDetailsView.m_chiefFlag.SetVar("flag",chiefInfo.Info.Flag.ToString()).FlushVars();
            roleDetailsView.m_chiefWin.SetVar("win",chiefInfo.Info.WinCount.ToString()).FlushVars();
            roleDetailsView.m_txt_serverName.text = chiefInfo.Info.Role.ServerName;
        }
        
        
        if (data[0] is PBSimplePlayerInfo) {
            mSearchRoleInfo = new SimplePlayerInfo(data[0] as PBSimplePlayerInfo);
            if (mSearchRoleInfo.ServerId == HotSingleton<PlayerModel>.Ins.PlayerData.ServerId) {
                roleDetailsView.m_stateCtr.selectedIndex = 0;
            }
            else {
                roleDetailsView.m_stateCtr.selectedIndex = 2;
            }
        }


        // Returns only if no player has ever been set. An unrecognised first argument reuses the
        // previous player's info.
        if (mSearchRoleInfo == null)
            return;

        // Must run before numItems is set, because setting it renders rows from btn_list.
        InitBtns(mSearchRoleInfo.RoleId);

        roleDetailsView.m_list_btns.numItems = btn_list.Count;

        roleDetailsView.m_txt_id.text = mSearchRoleInfo.RoleId.ToString();
        roleDetailsView.m_txt_level.text = FGUIUtils.GetColorLevelStr(mSearchRoleInfo.Level, mSearchRoleInfo.Transmigration);
        roleDetailsView.m_txt_name.text = mSearchRoleInfo.RoleName;
        roleDetailsView.m_txt_clan_serverName.text = mSearchRoleInfo.ServerName;
        roleDetailsView.m_txt_clan_name.text = mSearchRoleInfo.ClanName;
        roleDetailsView.m_txt_title.text = HotSingleton<ConfigTitleMgr>.Ins.getTitleName(mSearchRoleInfo.WearTitleId, mSearchRoleInfo.ClanName);
        // The head widget is created once and then updated; OnDestroy clears it so it is rebuilt
        // after the window is created again.
        if (mHead == null) {
            mHead = new HeadButton(roleDetailsView.m_cnt_head, mSearchRoleInfo);
        }
        else {
            mHead.Update(mSearchRoleInfo);
        }
    }

    public override void Close() {
        base.Close();
    }

    public override void OnDestroy() {
        base.OnDestroy();
        mHead = null;
    }

    private void RenderListItem(int index, GObject itemObj) {
        GButton btn = itemObj as GButton;
        if (btn != null) {
            btn.data = btn_list[index];
            btn.title = FGUIUtils.GetStringByLangID((int)btn_list[index]);
            // Rows are reused across renders, so enabled is reset first. When the chief check
            // passes, trade and invitePvp stay disabled.
            btn.enabled = true;
            if (HotSingleton<ChiefModel>.Ins.CheckChief()) {
                if (btn_list[index] == BtnType.trade || btn_list[index] == BtnType.invitePvp) {
                    btn.enabled = false;
                }
            }
        }
    }
    
    private void OnClickItem(EventContext context)
    {
        BtnType type = (BtnType)(context.data as GButton).data;
        switch (type) {
            case BtnType.chat:
                Singleton<WindowManager>.Instance.Open<ChatSystemWindow>(ChannelType.FRIEND, FriendViewType.FriendChat, mSearchRoleInfo);
                break;
            case BtnType.team:
                if (HotSingleton<SettingModel>.Ins.returnIsBattle()){
                    HotSingleton<TipsMgr>.Ins.ShowLanguageTips(70011);
                    return;
                }
                if (HotSingleton<TeamModel>.Ins.IsMemberAndFollow()) {
                    HotSingleton<TipsMgr>.Ins.ShowLanguageTips(520354);
                    return;
                }
                HotSingleton<ProxyMgr>.Ins.teamProxy.ReqTeamInvite(mSearchRoleInfo.RoleId);
                break;
            case BtnType.addFriend:
                // 0 sends a friend request right away, 1 opens the apply window, and -1 shows a
                // refusal tip. Any other value does nothing.
                switch (mSearchRoleInfo.FriendInviteCheck) {
                    case 0: // 对方同意添加好友
                        HotSingleton<ProxyMgr>.Ins.friendProxy.ReqFriendOp(mSearchRoleInfo.RoleId, mSearchRoleInfo.ServerId,
                            FriendOpType.APPLY, -1);
                        break;
                    case 1: // 验证
                        Singleton<WindowManager>.Instance.Open<ApplyFriendWindow>(mSearchRoleInfo);
                        break;
                    case -1: //拒绝添加好友
                        HotSingleton<TipsMgr>.Ins.ShowLanguageTips(70103);
                        break;
                }
                break;
            case BtnType.deleteFriend:
                // The delete request is sent only if the confirm dialog is accepted; cancelling
                // does nothing.
                HotSingleton<TipsMgr>.Ins.OpenNoticeConfirmWindow(900001, () => {
                    HotSingleton<ProxyMgr>.Ins.friendProxy.ReqFriendOp(mSearchRoleInfo.RoleId, mSearchRoleInfo.ServerId,
                        FriendOpType.DELETE, -1);
                },()=>{}, mSearchRoleInfo.RoleName);
                break;
            case BtnType.applyClan:
                if (mSearchRoleInfo.ClanId != 0) {
                    Singleton<WindowManager>.Instance.Open<FamilyApplyForJoinWindow>(mSearchRoleInfo.ClanId);
                }
                break;
            case BtnType.inviteClan:
                HotSingleton<ProxyMgr>.Ins.familyProxy.ReqInvitationJoinFamily(mSearchRoleInfo.RoleId);

                break;
            case BtnType.blackList:
                HotSingleton<TipsMgr>.Ins.OpenNoticeConfirmWindow(900002, () => {
                    HotSingleton<ProxyMgr>.Ins.friendProxy.ReqFriendOp(mSearchRoleInfo.RoleId, mSearchRoleInfo.ServerId,
                        FriendOpType.BLACK, 1);
                },()=>{}, mSearchRoleInfo.RoleName);
                break;
            case BtnType.outBlackList:
                HotSingleton<ProxyMgr>.Ins.friendProxy.ReqFriendOp(mSearchRoleInfo.RoleId, mSearchRoleInfo.ServerId, FriendOpType.BLACK, 0);
                break;
            case BtnType.trade:
                if (HotSingleton<SettingModel>.Ins.returnIsBattle()){
                    HotSingleton<TipsMgr>.Ins.ShowLanguageTips(70011);
                    return;
                }
                if (HotSingleton<TeamModel>.Ins.IsMemberAndFollow()) {
                    HotSingleton<TipsMgr>.Ins.ShowLanguageTips(520354);
                    return;
                }
                // Viewing yourself returns silently. For anyone else, this case only shows a tip
                // and sends no request.
                if (mSearchRoleInfo.RoleId == HotSingleton<PlayerModel>.Ins.PlayerData.RoleId)
                    return;
                HotSingleton<TipsMgr>.Ins.ShowLanguageTips(71395);
                break;
            case BtnType.lookFight:
                if (HotSingleton<SettingModel>.Ins.returnIsBattle()){
                    HotSingleton<TipsMgr>.Ins.ShowLanguageTips(70011);
                    return;
                }
                if (HotSingleton<TeamModel>.Ins.IsMemberAndFollow()) {
                    HotSingleton<TipsMgr>.Ins.ShowLanguageTips(520354);
                    return;
                }
                Singleton<BattleProxy>.Instance.battleWatch(mSearchRoleInfo.RoleId, mSearchRoleInfo.ServerId); //查看
                break;
            case BtnType.invitePvp:
                // Returns silently when CheckCanChangle is true. This is the only case that calls
                // Close directly, done when the player is a following team member.
                if (HotSingleton<ChiefModel>.Ins.CheckCanChangle()) {
                    return;
                }

                if (HotSingleton<SettingModel>.Ins.returnIsBattle()) {
                    HotSingleton<TipsMgr>.Ins.ShowTips(
                        HotSingleton<ConfigColorMgr>.Ins.StrFilter(FGUIUtils.GetStringByLangID(70484).ToString()));
                    return;
                }

                if (HotSingleton<TeamModel>.Ins.IsMemberAndFollow()) {
                    HotSingleton<TipsMgr>.Ins.ShowLanguageTips(520354);
                    Close();
                    return;
                }

                Singleton<BattleProxy>.Instance.reqBattlePvp(mSearchRoleInfo.RoleId, false, mSearchRoleInfo.ServerId); //切磋当前场景玩家
                break;
            case BtnType.invitePetPvp:
                if (HotSingleton<SettingModel>.Ins.returnIsBattle()){
                    HotSingleton<TipsMgr>.Ins.ShowTips(HotSingleton<ConfigColorMgr>.Ins.StrFilter(FGUIUtils.GetStringByLangID(70484).ToString()));
                    return;
                }
                if (HotSingleton<TeamModel>.Ins.IsMemberAndFollow()) {
                    HotSingleton<TipsMgr>.Ins.ShowLanguageTips(520354);
                    return;
                }
                // The same request as invitePvp, with the second argument true.
                Singleton<BattleProxy>.Instance.reqBattlePvp(mSearchRoleInfo.RoleId, true, mSearchRoleInfo.ServerId); //切磋当前场景玩家
                break;
        }

        // Reached only after a break. The early returns above skip it and leave the window open.
        OnClickClose();
    }

    /// <summary>
    /// Blacklisted players get only outBlackList. Friends get chat, team, lookFight, deleteFriend,
    /// invitePvp, blackList and a clan button. Others get addFriend, team, lookFight, invitePvp and
    /// a clan button. When IsIosJudge is true, chat, the friend and blacklist buttons are left out.
    /// For example, a friend on that path gets team, lookFight, invitePvp and one clan button, four
    /// in all.
    /// </summary>
    void InitBtns(int roleId) {
        btn_list.Clear();
        if (mSearchRoleInfo.IsBlack) {
            roleDetailsView.m_btn_change.visible = true;
            if (!HotSingleton<ConfigServiceMgr>.Ins.IsIosJudge()) {
                btn_list.Add(BtnType.outBlackList);
            }
        }
        else if (HotSingleton<FriendModel>.Ins.IsFriend(roleId)) {
            roleDetailsView.m_btn_change.visible = true;
            if (!HotSingleton<ConfigServiceMgr>.Ins.IsIosJudge()) {
                btn_list.Add(BtnType.chat);
            }

            btn_list.Add(BtnType.team);
            btn_list.Add(BtnType.lookFight);
            if (!HotSingleton<ConfigServiceMgr>.Ins.IsIosJudge()) {
                btn_list.Add(BtnType.deleteFriend);
            }

            btn_list.Add(BtnType.invitePvp);
            if (!HotSingleton<ConfigServiceMgr>.Ins.IsIosJudge()) {
                btn_list.Add(BtnType.blackList);
            }

            InitClanBtn();
        }
        else {
            if (!HotSingleton<ConfigServiceMgr>.Ins.IsIosJudge()) {
                btn_list.Add(BtnType.addFriend);
            }

            roleDetailsView.m_btn_change.visible = false;
            btn_list.Add(BtnType.team);
            btn_list.Add(BtnType.lookFight);
            btn_list.Add(BtnType.invitePvp);
            InitClanBtn();
        }
    }

    /// <summary>
    /// A player who is in a clan gets the apply-to-join button, and one without a clan (ClanId 0)
    /// gets the invite button.
    /// </summary>
    private void InitClanBtn() {
        if (mSearchRoleInfo == null)
            return;

        if (mSearchRoleInfo.ClanId != 0) {
            btn_list.Add(BtnType.applyClan);
        }
        else {
            btn_list.Add(BtnType.inviteClan);
        }
    }

    /// <summary>
    /// The remark button is only visible for blacklisted players and friends (set in InitBtns).
    /// </summary>
    private void OnChangeRemarkName() {
        if (mSearchRoleInfo == null)
            return;

        Singleton<WindowManager>.Instance.Open<RemarkNameWindow>(mSearchRoleInfo);
    }
}
