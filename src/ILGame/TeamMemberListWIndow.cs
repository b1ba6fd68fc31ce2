/*
 * Runs the team panel: up to five team slots holding players or partners, the list of pending join
 * requests, a leader-only level-limit popup and auto-join toggle, and an action menu for other
 * members. UpdateTeamMemberList and UpdateTeamApply copy data from TeamModel into cached lists,
 * and the FairyGUI item renderers read only those lists. Both refresh on Show and on the
 * TEAM_MEMBER_INFO_UPDATE and TEAM_APPLY events. Click handlers send requests through the ProxyMgr
 * proxies and switch m_ctrl_view between 0 (no overlay), 1 (partner picker) and 2 (member menu).
 * Later button handlers read the selection fields that an earlier click set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FairyGUI;
using ProtoVO;
using Zero;
using BrinoVex;

namespace ILGame
{
   public class TeamMemberListWindow : UIBaseViewMode
    {
        private UI_Team.UI_TeamMemberListWindow window;

        /// <summary>
        /// Snapshot of TeamModel.Ins.MemberList, taken in UpdateTeamMemberList; slot i of
        /// m_list_team shows element i, and slots past its count render as empty.
        /// </summary>
        List<PBTeamMember> mMembersList;
        /// <summary>
        /// Built from the values of ApplyMemberDic, so its order follows the dictionary's
        /// enumeration; mSelectApplyIndex and the applicant renderer both index into it.
        /// </summary>
        List<PBSimplePlayerInfo> mApplyList;
        /// <summary>
        /// Candidate partners shown in the partner picker, filled when a partner slot or an empty
        /// slot is clicked.
        /// </summary>
        List<Partner> mParnterList;
        bool mIsInTeam;
        bool mIsLeader;
        UI_Public.UI_SelectedButton mToggleAuto;
        UI_Team.UI_SettingPopupBtn mPopup;
        /// <summary>
        /// Limit index from TeamModel, written back into the popup each time setPopup replaces its
        /// items.
        /// </summary>
        int mPopupIndex;
        int mSelectMemberIndex;
        /// <summary>
        /// -1 means no applicant has been clicked yet; OnClickAceptJoin shows a tip and sends
        /// nothing in that case.
        /// </summary>
        int mSelectApplyIndex = -1;
        /// <summary>
        /// Member whose action menu is open; every menu button handler reads its PlayerSimpleInfo,
        /// so it must be set by OnClickTeamMember before the menu is shown.
        /// </summary>
        PBTeamMember mSelectedMemberInfo;
        /// <summary>
        /// Partner already in the clicked slot, or null for an empty slot; OnClickPartnerItem uses
        /// it to decide whether to send the extra request with 2 before placing the new partner.
        /// </summary>
        Partner mCurPartner;
        public override string name { get { return "TeamMemberListWindow"; } }
        public override string Package { get { return FGUIUtils.UI_Team; } }

        public override List<string> DependPackageList
        {
            get
            {
                var list = new List<string>();
                list.Add(FGUIUtils.UI_Common);
                list.Add(FGUIUtils.UI_Public);
                return list;
            }
        }

        public override EUILiveModel UILiveModel { get { return EUILiveModel.HideDispose; } }

        /// <summary>
        /// Wires every button, renderer and click handler once. The renderers are assigned here so
        /// that any later numItems change redraws the rows from the cached lists.
        /// </summary>
        public override void Init()
        {
            window = getUiWindow<UI_Team.UI_TeamMemberListWindow>();

            SetCloseBtn(window.m_Bg.GetChild("closeButton") as GButton);
            AddBlackView();


            mToggleAuto = window.m_btn_auto as UI_Public.UI_SelectedButton;
            mPopup = window.m_btn_limit;
            window.m_btn_auto.onClick.Add(OnClickToggle);
            mPopup.onChanged.Add(onPopupChange);

            window.m_btn_exit_team.onClick.Add(CreateOrExitTeam);
            window.m_btn_cellback.onClick.Add(OnClickReCallMember);

            window.m_btn_accept.onClick.Add(OnClickAceptJoin);
            window.m_btn_clear_list.onClick.Add(OnClickClearAllApply);

            window.m_list_team.itemRenderer = TeamMemberItemRender;
            window.m_cnt_list_apply.m_list_member.itemRenderer = ApplyRoleItemRender;

            window.m_cnt_partner.m_list_partners.itemRenderer = PartnerItemRender;

            window.m_list_team.onClickItem.Add(OnClickTeamMember);
            window.m_cnt_list_apply.m_list_member.onClickItem.Add(OnClickApplyMember);

            window.m_cnt_partner.m_list_partners.onClickItem.Add(OnClickPartnerItem);
            window.m_cnt_partner.m_btn_rest.onClick.Add(OnClickPartnerChange);
            window.m_cnt_partner.m_back.onClick.Add(OnClickWindow);

            InitResource(window.m_cnt_resource);

            // Page 1 is refused to plain members: a tip is shown and both the controller and the
            // tab list go back to 0 so the highlighted tab matches the page.
            window.m_list_page.onClickItem.Add(() =>
            {
                if (window.m_ctrl_page.selectedIndex == 1 && TeamModel.Ins.IsMember())
                {
                    TipsMgr.Ins.ShowLanguageTips(73035);
                    window.m_ctrl_page.selectedIndex = 0;
                    window.m_list_page.selectedIndex = 0;
                }
            });
        }

        public override void AddListener()
        {
            base.AddListener();
            EventDispatcher.AddEventListener(EventID.TEAM_MEMBER_INFO_UPDATE, UpdateTeamMemberList);
            EventDispatcher.AddEventListener(EventID.TEAM_APPLY, UpdateTeamApply);
        }
        /// <summary>
        /// Must remove exactly the handlers AddListener added, or a disposed window would keep
        /// receiving team events.
        /// </summary>
        public override void RemoveListener()
        {
            base.RemoveListener();
            EventDispatcher.RemoveEventListener(EventID.TEAM_MEMBER_INFO_UPDATE, UpdateTeamMemberList);
            EventDispatcher.RemoveEventListener(EventID.TEAM_APPLY, UpdateTeamApply);
        }
        /// <summary>
        /// Asks the server for partner data, then refreshes both lists from the model already held.
        /// UpdateTeamMemberList may close the window when the player has no team. Page 1 opens only
        /// when data[0] is the integer 1; data[0] must be a boxed int, because the cast throws on
        /// any other type.
        /// </summary>
        public override void Show(params object[] data)
        {
            base.Show(data);
            
            ProxyMgr.Ins.partnerProxy.ReqPartner();
            UpdateTeamMemberList();
            UpdateTeamApply();
            window.m_ctrl_page.selectedIndex = 0;
            if (data != null && data.Length > 0)
            {
                if ((int)data[0] == 1)
                {
                    window.m_ctrl_page.selectedIndex = 1;
                }
            }
        }
        public override void Close()
        {
            base.Close();
        }
        public override void OnDestroy()
        {
            base.OnDestroy();
        }
        /// <summary>
        /// Bound to the partner panel's back area; dismisses any overlay by returning m_ctrl_view
        /// to 0.
        /// </summary>
        void OnClickWindow()
        {
            if (window.m_ctrl_view.selectedIndex > 0)
            {
                window.m_ctrl_view.selectedIndex = 0;
            }
        }
        /// <summary>
        /// Called for each of the five slots. A slot is filled only when a team exists and index is
        /// inside mMembersList; otherwise it is reset to the empty look, keeps its number and has
        /// its 3D model removed.
        /// </summary>
        void TeamMemberItemRender(int index, GObject itemObj)
        {
            UI_Team.UI_ComTeamMember item = itemObj as UI_Team.UI_ComTeamMember;
            if (TeamModel.Ins.TeamId > 0 && mMembersList != null && mMembersList.Count > 0 && index < mMembersList.Count)
            {
                PBTeamMember memberInfo = mMembersList[index];

                item.m_ctrl_state.selectedIndex = 1;

                string name = "";
                string level = "";
                int aniId = 0;
                var info = memberInfo.PlayerSimpleInfo;
                UIModel uiModel;
               
                Partner partner;
                switch ((TeamMemberType)memberInfo.MemberType)
                {
                    // For players, the leader flag picks the type icon. For the state, offline is
                    // checked first, then a member who neither follows nor leads.
                    case TeamMemberType.PLAYER:
                        //判断队长显示
                        if (memberInfo.Leader)
                        {
                            item.m_ctrl_type.selectedIndex =(int)MenberState.Leader;
                        }
                        else
                        {
                            item.m_ctrl_type.selectedIndex = (int)MenberState.Normal;
                        }
                        name = info.RoleName;
                        level = FGUIUtils.GetColorLevelStr(info.Level, info.Transmigration);
                        /// 获取动画id
                        aniId = GetAniIdByRideModelId(info.Ani, info.RidePetId, info.SkinId);
                        // item.data holds the player info here and a Partner in the partner case;
                        // OnClickTeamMember reads it back as a Partner for partner slots.
                        item.data = info;
                        
                        if (!info.Online)
                        {
                            item.m_ctrl_teamState.selectedIndex =(int)PlayerState.Offline;
                        }
                        else if ((!memberInfo.Follow && !memberInfo.Leader) && memberInfo.MemberType != 17)
                        {
                            item.m_ctrl_teamState.selectedIndex =(int)PlayerState.Following;
                        }
                        else
                        {
                            item.m_ctrl_teamState.selectedIndex = (int)PlayerState.Free;
                        }
                        break;
                    // Partner slots take model, name and weapon data from PartnerModel by
                    // ConfigId, and level from the team record's Lv and ReLv.
                    case TeamMemberType.PARTNER:
                        item.m_ctrl_type.selectedIndex = (int)MenberState.Cover;
                        partner = PartnerModel.Ins.GetPartner(memberInfo.ConfigId);
                        aniId = partner.ConfigModel.model;
                        name = partner.Name;
                        level = FGUIUtils.GetColorLevelStr(memberInfo.Lv, memberInfo.ReLv);
                        item.data = partner;

                        item.m_ctrl_teamState.selectedIndex =(int)PlayerState.Free;
                        break;
                    // An unknown member type leaves name and level empty and aniId 0, but the slot
                    // still shows as filled.
                    default:
                        break;
                }

                item.m_txt_name.text = name;
                item.m_txt_num.text = (index + 1).ToString();
                item.m_txt_level.text = level;
                item.m_equipSign.url = FGUIUtils.GetEquipSignUrl(memberInfo.WeaponType);
                // Models are keyed by slot index 0–4. An existing model only changes animation,
                // which avoids creating a second model in the same container on every redraw.
                uiModel = this.GetModel(index);
                if (uiModel == null)
                {
                    AddAnimator((uint)aniId, item.m_cnt_model, index);
                }
                else
                {
                    uiModel.SetAnimation((uint)aniId, true);
                }
            }
            else
            {
                item.m_ctrl_state.selectedIndex = 0;
                item.m_ctrl_type.selectedIndex = 0;
                item.m_txt_num.text = (index + 1).ToString();
                RemoveModel(index);
            }


        }

        /// <summary>
        /// Rebuilds team state from TeamModel. Only the leader sees and updates the auto-join
        /// toggle and the limit popup. Setting numItems to 5 redraws all slots. Without a team the
        /// window closes itself.
        /// </summary>
        void UpdateTeamMemberList()
        {
            mMembersList = TeamModel.Ins.MemberList;
            mIsInTeam = TeamModel.Ins.TeamId > 0;
            mIsLeader = TeamModel.Ins.IsLeader();
            window.m_btn_auto.visible = mIsLeader;

            if (mIsLeader)
            {
                mToggleAuto.selected = TeamModel.Ins.IsAutoJoin;

                var popupTitles = new List<string>();
                // onPopupChange looks up the selected position as a key of TeamLevelRoundDataDic,
                // so titles match their limits only when the keys are 0..n-1 in the same order as
                // Values.
                var limits = TeamModel.Ins.TeamLevelRoundDataDic.Values.ToList();
                for (int i = 0; i < limits.Count; i++)
                {
                    TeamLimit data = limits[i];

                    string minLvStr = "";
                    string maxLvStr = "";
                    string limitStr = "";
                    minLvStr = string.Format(FGUIUtils.GetStringByLangID(520334),data.minLevel);
                    // Title choice: friend limit text, else clan limit text, else a level range. A
                    // maxLevel of 0 uses string 520328 in place of a number; when minLevel is 0 as
                    // well, only that string is shown. Example: min 30, max 60 gives "<30>-<60>",
                    // each formatted with 520334.
                    if (data.friendLimit)
                    {
                        limitStr = FGUIUtils.GetStringByLangID(30110);
                    }
                    else if (data.clanLimit)
                    {
                        limitStr = FGUIUtils.GetStringByLangID(30111);
                    }
                    else
                    {
                        if (data.maxLevel == 0)
                        {
                            maxLvStr = FGUIUtils.GetStringByLangID(520328);
                        }
                        else
                        {
                             maxLvStr = string.Format(FGUIUtils.GetStringByLangID(520334),data.maxLevel);
                        }

                        
                        if (data.maxLevel == 0 && data.minLevel == 0)
                        {
                            limitStr = maxLvStr;
                        }
                        else
                        {
                            limitStr = string.Format("{0}-{1}", minLvStr, maxLvStr);
                        }
                    }

                    popupTitles.Add(limitStr);
                    // Each pass replaces the popup items with the titles gathered so far, so after
                    // the loop the popup holds one title per limit. With no limits it is never
                    // called and the popup keeps its previous items.
                    setPopup(popupTitles.ToArray());

                }
                mPopupIndex = TeamModel.Ins.GetCurLimitIndex();
                mPopup.selectedIndex = mPopupIndex;
            }

            // Button layout: 2 for the leader; for members, 0 while following and 1 otherwise.
            if (mIsInTeam)
            {
                if (mIsLeader)
                {
                    window.m_ctrl_btns.selectedIndex = 2;
                }
                else
                {
                    window.m_ctrl_btns.selectedIndex = TeamModel.Ins.IsFollow ? 0 : 1;
                }
            }

            if (mIsInTeam)
            {
                window.m_list_team.numItems = 5;
            }
            else
            {
                OnClickClose();
            }
        }

        /// <summary>
        /// Clicking a partner slot opens the picker, but only for the leader. Clicking another
        /// player opens the action menu, and clicking one's own row closes any overlay. For an
        /// empty slot the leader gets the picker with GetUnlockPartnerList(0), and mCurPartner
        /// stays null so nothing is removed first.
        /// </summary>
        void OnClickTeamMember(EventContext context)
        {
            UI_Team.UI_ComTeamMember item = context.data as UI_Team.UI_ComTeamMember;
            mCurPartner = null;
            
            int index = window.m_list_team.selectedIndex;
            if (mMembersList != null && index < mMembersList.Count)
            {
                PBTeamMember member = mMembersList[index];
                if (member.MemberType == (int)TeamMemberType.PARTNER)
                {
                    if (mIsLeader)
                    {
                        mCurPartner = item.data as Partner;
                        mParnterList = PartnerModel.Ins.GetUnlockPartnerList(member.ConfigId);
                        window.m_cnt_partner.m_list_partners.numItems = mParnterList.Count;
                        window.m_ctrl_view.selectedIndex = 1;
                    }
                }
                else
                {
                    if (member.PlayerSimpleInfo.RoleId != PlayerModel.Ins.PlayerData.RoleId)
                    {
                        mSelectedMemberInfo = member;
                        mSelectMemberIndex = index;
                        window.m_ctrl_view.selectedIndex = 2;
                        SetMemberToolList();
                    }
                    else
                    {
                        window.m_ctrl_view.selectedIndex = 0;
                    }
                }
            }
            else
            {
                if (mIsLeader)
                { 
                    mParnterList = PartnerModel.Ins.GetUnlockPartnerList(0);
                    window.m_cnt_partner.m_list_partners.numItems = mParnterList.Count;
                    window.m_ctrl_view.selectedIndex = 1;
                }
                else
                {
                    window.m_ctrl_view.selectedIndex = 0;
                }
            }
        }

        void OnClickApplyMember()
        {
            var index = window.m_cnt_list_apply.m_list_member.selectedIndex;
            mSelectApplyIndex = index;
        }

        /// <summary>
        /// Refuses all requests on the server and clears the local copy straight away, without
        /// waiting for a reply.
        /// </summary>
        void OnClickClearAllApply()
        {
            ProxyMgr.Ins.teamProxy.RefusedAllTeamApply();
            TeamModel.Ins.RemoveAllApplyList();
        }

        /// <summary>
        /// Checks in order: caller is leader, an applicant is selected, the index is still inside
        /// mApplyList. Then it sends the deal with 1 and drops that applicant from the model.
        /// </summary>
        void OnClickAceptJoin(EventContext context)
        {
            if (!mIsLeader)
            {
                TipsMgr.Ins.ShowTips(FGUIUtils.GetStringByLangID(520327));
                return;
            }

            if (mSelectApplyIndex == -1)
            {
                TipsMgr.Ins.ShowTips(FGUIUtils.GetStringByLangID(520326));
                return;
            }

            if (mApplyList != null && mSelectApplyIndex < mApplyList.Count)
            {
                var info = mApplyList[mSelectApplyIndex];
                
                ProxyMgr.Ins.teamProxy.ReqTeamApplyDeal(info.RoleId, 1);
                TeamModel.Ins.RemoveApplyListById(info.RoleId);
            }
        }

        /// <summary>
        /// The apply list length comes from the dictionary count, and the apply view state is 0
        /// when no requests are pending, 1 otherwise.
        /// </summary>
        void UpdateTeamApply()
        {
            mApplyList = TeamModel.Ins.ApplyMemberDic.Values.ToList();
            window.m_cnt_list_apply.m_list_member.numItems = TeamModel.Ins.ApplyMemberDic.Count;
            window.m_ctrl_apply_state.selectedIndex = TeamModel.Ins.ApplyMemberDic.Count == 0 ? 0 : 1;
        }

        /// <summary>
        /// Applicant models use key index + 1000, which keeps them apart from the team slot models
        /// keyed 0–4.
        /// </summary>
        public void ApplyRoleItemRender(int index, GObject itemObj)
        {
            if (mApplyList != null && index < mApplyList.Count)
            {
                UI_Team.UI_ComTeamMember item = itemObj as UI_Team.UI_ComTeamMember;
                item.m_ctrl_state.selectedIndex = 2;
                PBSimplePlayerInfo info = mApplyList[index];
                item.m_txt_name.text = FGUIUtils.GetColorNameStr(info.RoleName, info.Transmigration);
                item.m_txt_num.text = "";
                item.m_txt_level.text = FGUIUtils.GetColorLevelStr(info.Level, info.Transmigration);
                item.m_txt_clan.text = info.ClanName;


                var aniId = GetAniIdByRideModelId(info.Ani, info.RidePetId, info.SkinId);
                var uiModel = this.GetModel(index + 1000);
                if (uiModel == null)
                {
                    AddAnimator((uint)aniId, item.m_cnt_model, index + 1000);
                }
                else
                {
                    uiModel.SetAnimation((uint)aniId, true);
                    
                }
            }
        }

        void OnPartnerInfoChange()
        {
            if (mIsLeader)
            {
                UpdateTeamMemberList();
            }
        }

        /// <summary>
        /// Sends the toggle's selected value as the new auto-join setting.
        /// </summary>
        void OnClickToggle()
        {
            ProxyMgr.Ins.teamProxy.ReqTeamAutoJoin(mToggleAuto.selected);
        }

        /// <summary>
        /// A non-zero skin always wins. Otherwise, when a mount is set, the mount model from
        /// ConfigMountMgr is used, and a result of 0 falls back to the base animation. Example:
        /// aniId 5, skin 0, ride 3, lookup 0 gives 5; skin 9 gives 9 whatever the mount.
        /// </summary>
        public int GetAniIdByRideModelId(int aniId, int rideModelId,int skinId)
        {
            int ani = aniId;
            if (skinId != 0)
            {
                ani = skinId;
            }
            else
            {
                ani = aniId;
                if (rideModelId > 0)
                {
                    ani = ConfigMountMgr.Ins.GetRidePetModel(aniId, rideModelId);
                    if (ani == 0)
                    {
                        ani = aniId;
                    }
                }
            }
            return ani;
        }

        void KickTeamPlayer(EventContext context)
        {
        }

        /// <summary>
        /// Creates a team when there is none. Leaving is blocked while DungeonModel.voteState is
        /// set; otherwise the window sends the leave request and closes at once.
        /// </summary>
        void CreateOrExitTeam()
        {
            if (!mIsInTeam)
            {
                ProxyMgr.Ins.teamProxy.ReqTeamCreate();
            }
            else
            {
                if(DungeonModel.Ins.voteState)
                {
                    TipsMgr.Ins.ShowTips(FGUIUtils.GetStringByLangID(751855));
                    return;
                }
                ProxyMgr.Ins.teamProxy.ReqTeamLeave();
                OnClickClose();
            }
        }

        /// <summary>
        /// The leader recalls members. A member toggles following; stopping is refused during a
        /// dungeon vote, while starting to follow is not.
        /// </summary>
        void OnClickReCallMember()
        {
            if (mIsLeader)
            {
                ProxyMgr.Ins.teamProxy.ReqReCallMember();
            }
            else
            {
                if (TeamModel.Ins.IsFollow)
                {
                    if(DungeonModel.Ins.voteState)
                    {
                        TipsMgr.Ins.ShowLanguageTips(73036);
                        return;
                    }
                    ProxyMgr.Ins.teamProxy.ReqTeamFollow(false);
                }
                else
                {
                    ProxyMgr.Ins.teamProxy.ReqTeamFollow(true);
                }
            }
        }

        /// <summary>
        /// The popup's selected position is used directly as the TeamLevelRoundDataDic key; a
        /// missing key is only logged and nothing is sent.
        /// </summary>
        void onPopupChange(EventContext context)
        {
            int popupIndex = (context.sender as UI_Team.UI_SettingPopupBtn).selectedIndex;
            if (TeamModel.Ins.TeamLevelRoundDataDic.ContainsKey(popupIndex))
            {
                TeamLimit data = TeamModel.Ins.TeamLevelRoundDataDic[popupIndex];
                ProxyMgr.Ins.teamProxy.ReqTeamLevelSet(data);
                Log.Zero2("当前选项，popupIndex={0}", popupIndex);
            }
            else
            {
                Log.Zero1("不存在选项，popupIndex={0}", popupIndex);
            }
        }

        /// <summary>
        /// With no titles the popup is hidden and made untouchable. mPopupIndex is re-applied after
        /// the items are replaced.
        /// </summary>
        void setPopup(string[] titles)
        {
            mPopup.items = titles;
            resetPopup(mPopup, titles.Length != 0);
            mPopup.selectedIndex = mPopupIndex;
        }

        void resetPopup(UI_Team.UI_SettingPopupBtn popup, bool isShow)
        {
            if (isShow)
            {
                popup.m_showCtrl.selectedIndex = 1;
                popup.touchable = true;
            }
            else
            {
                popup.m_showCtrl.selectedIndex = 0;
                popup.touchable = false;
            }
        }

        //显示所有可更换的武将
        void PartnerItemRender(int index, GObject itemObj)
        {
            if (mParnterList != null && index < mParnterList.Count)
            {
                UI_Team.UI_ComPartnerItem item = itemObj as UI_Team.UI_ComPartnerItem;
                Partner partner = mParnterList[index];
                item.m_txt_name.text = FGUIUtils.GetColorNameStr(partner.Name, partner.RebornLv);
                new HeadButton(item.m_btn_head, partner);
                item.m_equipSign.url = FGUIUtils.GetEquipSignUrl(partner.Config.atkType);
                item.m_txt_level.text = FGUIUtils.GetColorLevelStr(partner.Lv, partner.RebornLv);
                item.data = partner;
            }
        }

        //切换武将
        void OnClickPartnerItem(EventContext context)
        {
            int index = window.m_list_team.selectedIndex;
            UI_Team.UI_ComPartnerItem cellItem = context.data as UI_Team.UI_ComPartnerItem;
            Partner cp = cellItem.data as Partner;
            if (mMembersList != null && index < mMembersList.Count)
            {
                if (SettingModel.Ins.returnIsBattle())
                {
                    TipsMgr.Ins.ShowLanguageTips(70011);
                    return;
                }
                PBTeamMember memberInfo = mMembersList[index];
                window.m_ctrl_view.selectedIndex = 0;
                if (mCurPartner != null)
                {
                    ProxyMgr.Ins.partnerProxy.ReqPartnerOp(mCurPartner.Id, 2);
                }
                ProxyMgr.Ins.partnerProxy.ReqPartnerOp(cp.Id, 1);
            }
            else
            {
                if (SettingModel.Ins.returnIsBattle())
                {
                    TipsMgr.Ins.ShowLanguageTips(70011);
                    return;
                }
                window.m_ctrl_view.selectedIndex = 0;
                ProxyMgr.Ins.partnerProxy.ReqPartnerOp(cp.Id, 1);
            }
        }

        /// <summary>
        /// Sends 2 with the slot's ConfigId and closes the overlay. During battle it returns before
        /// closing, so the picker stays open.
        /// </summary>
        public void OnClickPartnerChange()
        {
            int index = window.m_list_team.selectedIndex;
            if (mMembersList != null && index < mMembersList.Count)
            {
                var info = mMembersList[index];
                if (info != null)
                {
                    if (SettingModel.Ins.returnIsBattle())
                    {
                        TipsMgr.Ins.ShowLanguageTips(70011);
                        return;
                    }
                    ProxyMgr.Ins.partnerProxy.ReqPartnerOp(info.ConfigId, 2);
                }

                window.m_ctrl_view.selectedIndex = 0;
            }
        }
        
        /// <summary>
        /// Rebuilds the action menu from the pool. In a tribe only the kick button is added;
        /// otherwise it adds view info and add friend, plus give leader and kick for the leader.
        /// Height is 55 per button plus 2, e.g. a leader's four buttons give 222.
        /// </summary>
        void SetMemberToolList()
        {
            var playerInfo = mSelectedMemberInfo.PlayerSimpleInfo;

            window.m_cnt_btns.m_txt_name.text = FGUIUtils.GetColorNameStr(playerInfo.RoleName, playerInfo.Transmigration);
            window.m_cnt_btns.m_list_btns.RemoveChildrenToPool();
            var itemNum = 0;
            GList list = window.m_cnt_btns.m_list_btns;
            if (ChiefModel.Ins.CheckInTribe())
            {
                GButton itemBtn1 = list.AddItemFromPool().asButton;
                itemBtn1.title = FGUIUtils.GetStringByLangID(520317);
                // Pooled buttons keep their old handlers, so each one is cleared before its
                // handler is added.
                itemBtn1.onClick.Clear();
                itemBtn1.onClick.Add(PutOutBtnClick);
                itemNum += 1;
                list.height = itemNum * 55 + 2;

                return;
            }
            else
            {
                GButton itemBtn = list.AddItemFromPool().asButton;
                itemBtn.title = FGUIUtils.GetStringByLangID(520315);
                itemBtn.onClick.Clear();
                itemBtn.onClick.Add(ViewInfoBtnClick);
                itemNum += 1;
                
                GButton itemBtn2 = list.AddItemFromPool().asButton;
                itemBtn2.title = FGUIUtils.GetStringByLangID(520314);
                itemBtn2.onClick.Clear();
                itemBtn2.onClick.Add(AddFriendBtnClick);
                itemNum += 1;
           
                if ( mIsLeader ) {
                    GButton itemBtn3 = list.AddItemFromPool().asButton;
                    itemBtn3.title = FGUIUtils.GetStringByLangID(520316);
                    itemBtn3.onClick.Clear();
                    itemBtn3.onClick.Add(GiveLeaderBtnClick);
                    itemNum += 1;

                    GButton itemBtn5 = list.AddItemFromPool().asButton;
                    itemBtn5.title = FGUIUtils.GetStringByLangID(520317);
                    itemBtn5.onClick.Clear();
                    itemBtn5.onClick.Add(PutOutBtnClick);
                    itemNum += 1;
                }

                list.height = itemNum * 55 + 2;

                return;
            }
        }

        /// <summary>
        /// FriendInviteCheck 0 sends a friend request at once, 1 opens ApplyFriendWindow, -1 shows
        /// a tip; any other value does nothing except close the menu.
        /// </summary>
        void AddFriendBtnClick()
        {
            switch (mSelectedMemberInfo.PlayerSimpleInfo.FriendInviteCheck)
            {
                case 0:
                    ProxyMgr.Ins.friendProxy.ReqFriendOp(
                        mSelectedMemberInfo.PlayerSimpleInfo.RoleId,
                        mSelectedMemberInfo.PlayerSimpleInfo.ServerId,
                        FriendOpType.APPLY, -1, "");
                    break;
                case 1:
                    var player1 = new SimplePlayerInfo(mSelectedMemberInfo.PlayerSimpleInfo);
                    Singleton<WindowManager>.Instance.Open<ApplyFriendWindow>(player1);
                    break;
                case -1:
                    TipsMgr.Ins.ShowLanguageTips(70103);
                    break;
            }
            window.m_ctrl_view.selectedIndex = 0;
        }
        
        
        void ViewInfoBtnClick()
        {
            ProxyMgr.Ins.thingProxy.ReqSearchPlayerInfo(mSelectedMemberInfo.PlayerSimpleInfo.RoleId.ToString(), 0);
            window.m_ctrl_view.selectedIndex = 0;
        }

        /// <summary>
        /// During battle it returns silently and leaves the menu open; during a dungeon vote it
        /// shows a tip instead.
        /// </summary>
        void GiveLeaderBtnClick()
        {
            if (SettingModel.Ins.returnIsBattle())
            {
                return;
            }

            if (DungeonModel.Ins.voteState)
            {
                TipsMgr.Ins.ShowLanguageTips(73037);
                return;
            }
            ProxyMgr.Ins.teamProxy.ReqTeamApplyChangeLeader(mSelectedMemberInfo.PlayerSimpleInfo.RoleId);
            window.m_ctrl_view.selectedIndex = 0;
        }

        /// <summary>
        /// Same checks as GiveLeaderBtnClick, then kicks the selected member by RoleId.
        /// </summary>
        void PutOutBtnClick()
        {
            if (SettingModel.Ins.returnIsBattle())
            {
                return;
            }

            if (DungeonModel.Ins.voteState)
            {
                TipsMgr.Ins.ShowLanguageTips(73038);
                return;
            }
            ProxyMgr.Ins.teamProxy.ReqTeamKick(mSelectedMemberInfo.PlayerSimpleInfo.RoleId);
            window.m_ctrl_view.selectedIndex = 0;
        }
    }
}
