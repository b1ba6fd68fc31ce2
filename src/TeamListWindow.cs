/*
 * Lists the teams on a chosen map, or the team invitations the player has received, and lets the
 * player apply to a team or accept an invitation. Init wires up the map list, the tab list and the
 * team list. Show picks the tab from its first argument, resets the map to the first entry and
 * calls OnClickRefresh, which empties the team list and sends a request. The reply arrives as a
 * TEAM_LIST or TEAM_INVITE_LIST event, and OnTeamListChange turns it into mTeamList and a row
 * count for TeamItemRender to read. A member-info update that shows the player is now in a team
 * closes this window and opens the member list window.
 */
using System.Collections.Generic;
using System.Linq;
using BrinoVex;
using Zero;
using FairyGUI;
using ILGame;
using ProtoVO;
using UI_Public;
using UI_Team;

public class TeamListWindow : UIBaseViewMode
{
    private UI_TeamListWindow window;
    /// <summary>
    /// One-based index into ConfigTransferMgr that matches MapItemRender's index + 1. It is not
    /// itself a map id: OnClickRefresh looks up the entry and sends its mapId.
    /// </summary>
    int mSelectedMapId = 1;
    /// <summary>
    /// Snapshot of the team or invite dictionary taken in OnTeamListChange. It stays null until the
    /// first reply arrives, which TeamItemRender checks for.
    /// </summary>
    List<PBTeamListInfo> mTeamList;
    public override string name
    {
        get { return"TeamListWindow"; }
    }

    public override string Package
    {
        get { return "UI_Team"; }
    }

    public override List<string> DependPackageList
    {
        get
        {
            var interfaces = new List<string>();
            interfaces.Add("UI_Common");
            interfaces.Add("UI_Public");
            return interfaces;
        }
    }

    public override EUILiveModel UILiveModel
    {
        get { return EUILiveModel.Normal; }
    }

    public override void Init()
    {
        window = getUiWindow<UI_TeamListWindow>();
        SetCloseBtn(window.m_Bg.GetChild("closeButton"));
        AddBlackView();
        {
            window.m_list_btn_levels.itemRenderer = MapItemRender;
            window.m_list_btn_levels.onClickItem.Add(MapItemClick);
            // One row per ConfigTransferMgr dictionary entry. Row i shows entry i + 1, so the
            // entries are read as keyed 1 to Count.
            window.m_list_btn_levels.numItems = ConfigTransferMgr.Ins.Dic.Count;

            window.m_list_btn_teams.onClickItem.Add(OnClickBtnType);

            window.m_list_team_item.itemRenderer = TeamItemRender;
            // Virtual list, so row objects are recycled and TeamItemRender can run again on an
            // object that already showed another team.
            window.m_list_team_item.SetVirtual();

            window.m_btn_refresh.onClick.Add(OnClickRefresh);
            //队伍创建
            window.m_btn_create.onClick.Add(() =>
            {
                ProxyMgr.Ins.teamProxy.ReqTeamCreate();
            });

            window.m_btn_delete.onClick.Add(() =>
            {
                //邀请列表清空的请求
                ProxyMgr.Ins.teamProxy.ReqTeamInviteListClear();
            });
            // The second tab (child index 1) shows red dot 801. The cast expects that child to be
            // a UI_littleTagButton_02.
            var item
                = (window.m_list_btn_teams.GetChildAt(1) as UI_littleTagButton_02).m_redPoint;
            RegisterRedDot(801, item);

            InitResource(window.m_cnt_resource);
        }
    }

    public override void AddListener()
    {
        base.AddListener();
        // Both list events go to one handler, and the current tab decides which dictionary it
        // reads.
        EventDispatcher.AddEventListener(EventID.TEAM_LIST, OnTeamListChange);
        EventDispatcher.AddEventListener(EventID.TEAM_INVITE_LIST, OnTeamListChange);
        //监听玩家信息更新事件
        EventDispatcher.AddEventListener(EventID.TEAM_MEMBER_INFO_UPDATE, UpdateTeamInfo);
    }

    public override void RemoveListener()
    {
        EventDispatcher.RemoveEventListener(EventID.TEAM_LIST, OnTeamListChange);
        EventDispatcher.RemoveEventListener(EventID.TEAM_INVITE_LIST, OnTeamListChange);
        EventDispatcher.RemoveEventListener(EventID.TEAM_MEMBER_INFO_UPDATE, UpdateTeamInfo);
        base.RemoveListener();
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        // data[0] is unboxed as int, so a caller must pass a boxed int. Index 0 is the map-team
        // tab, and any other index makes OnClickRefresh request invitations.
        if (data != null && data.Length > 0)
        {
            window.m_ctrl_btn_type.selectedIndex = (int) data[0];
        }
        else
        {
            window.m_ctrl_btn_type.selectedIndex = 0;
        }
        //如果是师门战则隐藏切换地图和座标的入口
        if (ChiefModel.Ins.CheckInTribe())
        {
            window.m_list_btn_levels.visible = false;
            foreach (GObject child in window.m_list_btn_teams.GetChildren())
            {
                if (child.name == "teamBtn")
                {
                    child.visible = false;
                }
            }
        }
        // The map selection is reset on every show, so an earlier choice is not kept.
        window.m_list_btn_levels.selectedIndex = 0;
        mSelectedMapId = 1;
        OnClickRefresh();
    }

    public override void Close()
    {
        base.Close();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }

    #region 地图listview

    private void MapItemRender(int index, GObject itemObj)
    {
        var mapVo = ConfigTransferMgr.Ins.getVO(index + 1);
        string title = FGUIUtils.GetStringByLangID(mapVo.mapName);
        var item = itemObj as UI_TreeNewItem1;
        item.title = title;
    }

    void MapItemClick(EventContext context)
    {
        var item = context.data as UI_TreeNewItem1;
        // The map index comes from the clicked row's child position plus one. For example, the
        // third row has child index 2, so mSelectedMapId becomes 3.
        mSelectedMapId = window.m_list_btn_levels.GetChildIndex(item) + 1;
        OnClickRefresh();
    }
    #endregion

    #region 刷新和加载队伍列表
    void OnClickRefresh()
    {
        // Rows are cleared before the request so old teams are not shown while waiting for the
        // reply.
        window.m_list_team_item.numItems = 0;
        // Tab 0 with a map selected asks for that map's teams. Every other case asks for the
        // invite list.
        if (window.m_ctrl_btn_type.selectedIndex == 0 && mSelectedMapId > 0)
        {
            var item = ConfigTransferMgr.Ins.getVO(mSelectedMapId);
            ProxyMgr.Ins.teamProxy.ReqTeamList(item.mapId);
        }
        else
        {
            ProxyMgr.Ins.teamProxy.ReqTeamInviteList();
        }
    }

    void OnClickBtnType()
    {
        OnClickRefresh();
    }
    
    void TeamItemRender(int index, GObject itemObj)
    {
        // Guards against a render that comes before any reply has arrived, or an index beyond the
        // current list.
        if (mTeamList == null || mTeamList.Count <= index)
        {
            return;
        }
        var teamInfo = mTeamList[index];
        if (teamInfo == null)
        {
            Log.error("PBTeamListInfo 数值为空index = " + index);
            return;
        }
        // The address on every row comes from the selected map, not from the team info, so the
        // invite tab shows the same coordinate name too.
        var item = ConfigTransferMgr.Ins.getVO(mSelectedMapId); 
        var view = itemObj as UI_ComitemTeamInfo;
        
        view.m_txt_adress.text = FGUIUtils.GetStringByLangID(item.coordinateName);
        view.m_txt_level.text = FGUIUtils.GetColorLevelStr(teamInfo.PlayerSimpleInfo.Level,teamInfo.PlayerSimpleInfo.Transmigration,true);
        view.m_txt_name.text = teamInfo.PlayerSimpleInfo.RoleName;
        // Member count is shown against a fixed capacity of 5, for example "3/5".
        view.m_txt_num.text = teamInfo.CurrentMember.ToString() + "/" + 5;
        var headButton = new HeadButton(view.m_cnt_head, teamInfo.PlayerSimpleInfo);
        // The row's state controller copies the tab index, so each row switches to the layout for
        // the current tab.
        view.m_ctrl_state.selectedIndex = window.m_ctrl_btn_type.selectedIndex;
        // Role ids are kept in the buttons' data for the requests. Handlers are added on each
        // render without clearing, so a reused row can gather more than one.
        view.m_btn_apply.data = teamInfo.PlayerSimpleInfo.RoleId;
        view.m_btn_apply.onClick.Add(TeamItemBtnApplyClick);
        view.m_btn_accept.data = teamInfo.PlayerSimpleInfo.RoleId;
        view.m_btn_accept.onClick.Add(TeamItemBtnAcceptClick);
    }

    void TeamItemBtnApplyClick(EventContext obj)
    {
        // The cast only succeeds if RoleId was stored in data as a boxed int by TeamItemRender.
        int roleid = (int)(obj.sender as GObject).data;
        ProxyMgr.Ins.teamProxy.ReqTeamApply(roleid);
    }
    void TeamItemBtnAcceptClick(EventContext obj)
    {
        int roleid = (int)(obj.sender as GObject).data;
        // Accepts the invitation from this role by sending the AGREE value.
        ProxyMgr.Ins.teamProxy.ReqTeamInviteDeal(roleid,(int)CommonAgree.AGREE);
    }
    #endregion
    //队伍信息列表更新
    private void OnTeamListChange()
    {
        Log.Zero2("队伍信息更新");
        if (window.m_ctrl_btn_type.selectedIndex == 0)
        {
            // Sorts ascending by member count, then by Level + Transmigration * 140. For example,
            // level 50 with transmigration 1 scores 190 and level 180 with none scores 180, so at
            // equal member counts the level-180 team comes first.
            mTeamList = TeamModel.Ins.TeamListInfosDic.Values.ToList();
            mTeamList.Sort((PBTeamListInfo a,PBTeamListInfo b) =>
            {
                var current1 = a.CurrentMember;
                var current2 = b.CurrentMember;
                var score1 = a.PlayerSimpleInfo.Level + a.PlayerSimpleInfo.Transmigration * 140;
                var score2 = b.PlayerSimpleInfo.Level + b.PlayerSimpleInfo.Transmigration * 140;
                if (current1 != current2)
                {
                    return current1 - current2;
                }
                else
                {
                    return score1 - score2;
                }
            });
            window.m_list_team_item.numItems = mTeamList.Count;
        }
        else
        {
            // Invitations are shown in dictionary order and are not sorted.
            mTeamList = TeamModel.Ins.TeamInviteListInfoDic.Values.ToList();
            window.m_list_team_item.numItems = mTeamList.Count;
        }
    }

    //队伍信息更新 创建队伍成功后会触发
    public void UpdateTeamInfo()
    {
        Log.Zero2("创建的队伍id=" + TeamModel.Ins.TeamId);
        // A positive TeamId means the player is now in a team. This window closes before the
        // member list opens.
        if (TeamModel.Ins.TeamId > 0)
        {
             OnClickClose();
             Singleton<WindowManager>.Instance.Open<TeamMemberListWindow>();
        }
    }
}
