/*
 * Drives the family information tab: it shows the family's summary rows, its leader model, its
 * motto, a sortable member list, a guardian-pet picker and a family-land race pet viewer. Show and
 * the Family_Update event both run UpdateView, which reloads the family data and fills the summary
 * through showFamilyMessage. showFamilyMessage applies the player's post permissions, then sorts
 * and redraws the member list. Redrawing the list selects its first row, and that click fills the
 * left detail panel. Button handlers mostly send family proxy requests or open other windows, and
 * the server's reply reaches this view again through the listened events. A repeating timer cycles
 * the race pets, and Close stops it.
 */
using FairyGUI;
using System;
using System.Collections.Generic;
using System.Linq;
using UI_Family;
using Zero;
using ILGame;
using BrinoVex;

public class FamilyInforMationView : UIViewBase
{
    /// <summary>
    /// Generated component for the whole family window; the rename panel and the apply view are
    /// switched through its controllers.
    /// </summary>
    private UI_FamilyWindow m_MainWindow;
    private UI_FamilyInforMationView familyInforMationView;
    private FamilyWindow familyWindow;
    private ILGame.FamilyData familyData;
    /// <summary>
    /// Holds the same list object as familyData.MemberMessage, so sorting it also reorders the
    /// model's member list.
    /// </summary>
    private List<ProtoVO.PBFamilyMember> familyMenberList;
    /// <summary>
    /// Member whose row was clicked last; add-friend, appoint and expel all act on it.
    /// </summary>
    private ProtoVO.PBFamilyMember nowSelectMemberData;

    /// <summary>
    /// Each UIModel is created once through familyWindow.AddAnimator and then only has its
    /// animation swapped, so a view keeps a single model instance.
    /// </summary>
    private ILGame.UIModel petModel;
    private ILGame.UIModel guardModel;
    private ILGame.UIModel familyPetsModel;
    private ILGame.UIModel leaderModel;
    private int familyGurdPetId;//当前守护精灵id
    /// <summary>
    /// Index into petData; -1 means no pet is chosen yet, and judgeNowShowFamilyGurdModelId then
    /// moves it to the first pet.
    /// </summary>
    private int nowSelectPetIndex;
    /// <summary>
    /// The player's own pets, loaded only when the post may set the guardian.
    /// </summary>
    private List<ILGame.PetData> petData;
    /// <summary>
    /// Rebuilt on every list refresh and shown in the state column title.
    /// </summary>
    private int familyNowOnlineNum;
    private UI_FamilyRename familyRename;
    private KeyValuePair<int,int> familyRenameResourcesId;
    private int familyPetRaceIndex;//当前族地灵兽种族
    /// <summary>
    /// Race entries from the family model, refreshed on every updateFamilyRaceList call.
    /// </summary>
    private List<ILGame.FamilyPetRaceData> familyPetRaceList;
    /// <summary>
    /// Repeating timer that calls PlayPetRace; it must be stopped through clearTimer before it is
    /// replaced or the view closes.
    /// </summary>
    private Zero.FixedTimer racePetPlayTimer;
    private int racePetPlayIndex;//当前族地灵兽种族播放到第几个
    /// <summary>
    /// Wires every button and input to its handler once. The member list is made virtual, so only
    /// visible rows exist and memberListRenderer fills them by index.
    /// </summary>
    public override void Init(GComponent ui, UIWindowBase window)
    {
        base.Init(ui, window);
        m_MainWindow = getUiWindow<UI_FamilyWindow>();
        familyWindow = getWindow<FamilyWindow>();
        familyInforMationView = m_MainWindow.m_FamilyInforMation;
        familyRename = m_MainWindow.m_FamilyRename;
        familyInforMationView.m_studyButton.onClick.Add(studyButtonClick);
        familyInforMationView.m_familyDeed.onClick.Add(familyDeedClick);
        familyInforMationView.m_ExitFamilyButton.onClick.Add(ExitFamilyButtonClick);
        familyInforMationView.m_ImpeachmentButton.onClick.Add(ImpeachmentButtonClick);
        familyInforMationView.m_changeSpriteButton.onClick.Add(changeSpriteButtonClick);
        familyInforMationView.m_familyRenameButton.onClick.Add(familyRenameButtonClick);
        familyInforMationView.m_memberList.itemRenderer = memberListRenderer;
        familyInforMationView.m_memberList.SetVirtual();
        familyInforMationView.m_GuardianshipAndPurpose.m_ModifyButton.onClick.Add(ModifyButtonClick);
        familyInforMationView.m_addFriend.onClick.Add(addFriendClick);
        familyInforMationView.m_appointPostButton.onClick.Add(appointPostButtonClick);
        familyInforMationView.m_expelButton.onClick.Add(expelButtonClick);
        familyInforMationView.m_GuardianshipAndPurpose.m_writeMessage.onFocusOut.Add(writeMessageFocus);
        familyInforMationView.m_GuardianshipAndPurpose.m_leftButton.onClick.Add(leftButtonClick);
        familyInforMationView.m_GuardianshipAndPurpose.m_rightButton.onClick.Add(rightButtonClick);
        familyInforMationView.m_GuardianshipAndPurpose.m_generalButton.onClick.Add(generalButton);
        familyInforMationView.m_GuardianshipAndPurpose.m_leftButton1.onClick.Add(leftButtonClick1);
        familyInforMationView.m_GuardianshipAndPurpose.m_rightButton1.onClick.Add(rightButtonClick1);
        familyInforMationView.m_GuardianshipAndPurpose.m_generalButton1.onClick.Add(generalButton1);
        familyInforMationView.m_levelButton.onClick.Add(levelButtonClick);
        familyInforMationView.m_postButton.onClick.Add(postButtonClick);
        familyInforMationView.m_contriButton.onClick.Add(contriButtonClick);
        familyInforMationView.m_stateButton.onClick.Add(stateButtonClick);
        familyInforMationView.m_finallyTimeButton.onClick.Add(finallyTimeButtonClick);
        familyRename.m_btn_close.onClick.Add(familyRenameBtnCloseClick);
        familyRename.m_btn_ok.onClick.Add(familyRenameBtnOKClick);
    }

    /// <summary>
    /// The five column headers share one pattern: each click moves the header's state 0 → 1 → 2 → 0
    /// and re-sorts. State 0 leaves that key out, 1 sorts ascending and 2 descending.
    /// </summary>
    private void levelButtonClick()
    {
        int a = familyInforMationView.m_levelButton.m_isState.selectedIndex;
        // Example: state 2 gives 2 + 1 = 3, which is above 2, so it wraps back to 0.
        familyInforMationView.m_levelButton.m_isState.selectedIndex = a + 1 > 2 ? 0 : a + 1;
        familyMenberListSortShow();
    }

    private void postButtonClick()
    {
        int a = familyInforMationView.m_postButton.m_isState.selectedIndex;
        familyInforMationView.m_postButton.m_isState.selectedIndex = a + 1 > 2 ? 0 : a + 1;
        familyMenberListSortShow();
    }

    private void contriButtonClick()
    {
        int a = familyInforMationView.m_contriButton.m_isState.selectedIndex;
        familyInforMationView.m_contriButton.m_isState.selectedIndex = a + 1 > 2 ? 0 : a + 1;
        familyMenberListSortShow();
    }
    private void stateButtonClick()
    {
        int a = familyInforMationView.m_stateButton.m_isState.selectedIndex;
        familyInforMationView.m_stateButton.m_isState.selectedIndex = a + 1 > 2 ? 0 : a + 1;
        familyMenberListSortShow();
    }

    private void finallyTimeButtonClick()
    {
        int a = familyInforMationView.m_finallyTimeButton.m_isState.selectedIndex;
        familyInforMationView.m_finallyTimeButton.m_isState.selectedIndex = a + 1 > 2 ? 0 : a + 1;
        familyMenberListSortShow();
    }

    //顺序 职位 上次登录时间 贡献度 状态 等级
    private void familyMenberListSortShow()
    {
        int levelIndex = familyInforMationView.m_levelButton.m_isState.selectedIndex;
        int postIndex = familyInforMationView.m_postButton.m_isState.selectedIndex;
        int contriIndex = familyInforMationView.m_contriButton.m_isState.selectedIndex;
        int stateIndex = familyInforMationView.m_stateButton.m_isState.selectedIndex;
        int finallyTimeIndex = familyInforMationView.m_finallyTimeButton.m_isState.selectedIndex;

        // An empty list skips the sort but still resets the list to zero rows.
        if (familyMenberList.Count > 0)
        {
            familyMenberList.Sort((a, b) =>
            {
                // Checked before the other keys so the local player's row stays on top whatever
                // the header states are.
                if (a.PlayerInfo.RoleId == b.PlayerInfo.RoleId)
                {
                    return 0;
                }
                else if (a.PlayerInfo.RoleId == BrinoVex.HotSingleton<ILGame.PlayerModel>.Ins.PlayerData.RoleId)
                {
                    return -1;
                }
                else if (b.PlayerInfo.RoleId == BrinoVex.HotSingleton<ILGame.PlayerModel>.Ins.PlayerData.RoleId)
                {
                    return 1;
                }
                else
                {
                    return familyListPosSort(postIndex, finallyTimeIndex, contriIndex, stateIndex, levelIndex, a, b);
                }
            });
        }

        familyNowOnlineNum = 0;
        // Clears the old selection before the row count changes, so a stale highlight does not
        // remain on a reused row.
        familyInforMationView.m_memberList.ClearSelection();
        familyInforMationView.m_memberList.numItems = familyMenberList.Count;
        for (int i = 0; i < familyMenberList.Count; i++)
        {
            if (familyMenberList[i].PlayerInfo.Online)
            {
                familyNowOnlineNum++;
            }
        }
        if (familyMenberList.Count > 0)
        {
            // Invoking the row's click runs memberListRenderClick, so the left panel is filled
            // without user input.
            familyInforMationView.m_memberList.GetChildAt(0).onClick.Call();
        }
    }

    /// <summary>
    /// First key in the chain. Position is compared as a plain number, so in state 1 position 1
    /// sorts before 10 (1 - 10 = -9). State 2 negates the result.
    /// </summary>
    private int familyListPosSort(int postIndex,int finallyTimeIndex, int contriIndex, int stateIndex, int levelIndex, ProtoVO.PBFamilyMember a, ProtoVO.PBFamilyMember b)
    {
        if (a.Position == b.Position)
        {
            return familyTimeSort(finallyTimeIndex, contriIndex, stateIndex, levelIndex, a, b);
        }
        else
        {
            if (postIndex == 0)
            {
                return familyTimeSort(finallyTimeIndex, contriIndex, stateIndex, levelIndex, a, b);
            }
            else if (postIndex == 1)
            {
                return a.Position - b.Position;
            }
            else
            {
                return -(a.Position - b.Position);
            }
        }
    }

    /// <summary>
    /// Last login is compared in whole seconds after dividing the stored value by 1000. Two logins
    /// within the same second give 0 and count as a tie here.
    /// </summary>
    private int familyTimeSort(int finallyTimeIndex, int contriIndex, int stateIndex, int levelIndex, ProtoVO.PBFamilyMember a, ProtoVO.PBFamilyMember b)
    {
        if (a.PlayerInfo.LastLoginTime == b.PlayerInfo.LastLoginTime)
        {
            return familyContriSort(contriIndex, stateIndex, levelIndex, a, b);
        }
        else
        {
            if (finallyTimeIndex == 0)
            {
                return familyContriSort(contriIndex, stateIndex, levelIndex, a, b);
            }
            else if (finallyTimeIndex == 1)
            {
                // Example: 5000 and 3999 become 5 and 3, giving 2, so a sorts after b in ascending
                // order.
                return Convert.ToInt32(a.PlayerInfo.LastLoginTime / 1000 - b.PlayerInfo.LastLoginTime / 1000);
            }
            else
            {
                return -Convert.ToInt32(a.PlayerInfo.LastLoginTime / 1000 - b.PlayerInfo.LastLoginTime / 1000);
            }
        }
    }

    /// <summary>
    /// Contribution key: state 1 puts lower Devote first, state 2 puts higher Devote first.
    /// </summary>
    private int familyContriSort(int contriIndex, int stateIndex, int levelIndex, ProtoVO.PBFamilyMember a, ProtoVO.PBFamilyMember b)
    {
        if (a.Devote == b.Devote)
        {
            return familyStateSort(stateIndex, levelIndex, a, b);
        }
        else
        {
            if (contriIndex == 0)
            {
                return familyStateSort(stateIndex, levelIndex, a, b);
            }
            else if (contriIndex == 1)
            {
                return a.Devote - b.Devote;
            }
            else
            {
                return -(a.Devote - b.Devote);
            }
        }
    }

    /// <summary>
    /// Online state is mapped to 1 or 2 before subtracting. In state 1 online maps to 1, so online
    /// members come first; state 2 swaps the mapping so offline members come first.
    /// </summary>
    private int familyStateSort(int stateIndex, int levelIndex, ProtoVO.PBFamilyMember a, ProtoVO.PBFamilyMember b)
    {
        if (a.PlayerInfo.Online == b.PlayerInfo.Online)
        {
            return familyLevelSort(levelIndex,a, b);
        }
        else
        {
            if (stateIndex == 0)
            {
                return familyLevelSort(levelIndex, a, b);
            }
            else if (stateIndex == 1)
            {
               return (a.PlayerInfo.Online ? 1 : 2) - (b.PlayerInfo.Online ? 1 : 2);
            }
            else
            {
                return (a.PlayerInfo.Online ? 2 : 1) - (b.PlayerInfo.Online ? 2 : 1);
            }
        }
    }

    /// <summary>
    /// Compares Transmigration before Level, so a higher transmigration outranks any level. RoleId
    /// ascending is the final tie-break, and it is also used when the level header is in state 0.
    /// </summary>
    private int familyLevelSort(int levelIndex, ProtoVO.PBFamilyMember a, ProtoVO.PBFamilyMember b)
    {
        if (a.PlayerInfo.Transmigration == b.PlayerInfo.Transmigration)
        {
            if (a.PlayerInfo.Level == b.PlayerInfo.Level)
            {
                // Same transmigration and same level: RoleId gives a stable order between the two.
                return a.PlayerInfo.RoleId - b.PlayerInfo.RoleId;
            }
            else
            {
                if (levelIndex == 0)
                {
                    return a.PlayerInfo.RoleId - b.PlayerInfo.RoleId;
                }
                else if (levelIndex == 1)
                {
                    return a.PlayerInfo.Level - b.PlayerInfo.Level;
                }
                else
                {
                    return -(a.PlayerInfo.Level - b.PlayerInfo.Level);
                }
            }
        }
        else
        {
            if (levelIndex == 0)
            {
                return a.PlayerInfo.RoleId - b.PlayerInfo.RoleId;
            }
            else if (levelIndex == 1)
            {
                return a.PlayerInfo.Transmigration - b.PlayerInfo.Transmigration;
            }
            else
            {
                return -(a.PlayerInfo.Transmigration - b.PlayerInfo.Transmigration);
            }
        }
    }


    /// <summary>
    /// 守护精灵选择左按钮
    /// </summary>
    private void leftButtonClick()
    {
        // Stepping left from index 0 gives -1, which judgeNowShowFamilyGurdModelId treats as "none
        // chosen" and resets to the first pet.
        nowSelectPetIndex -= 1;
        judgeNowShowFamilyGurdModelId();
    }

    /// <summary>
    /// 守护精灵选择右按钮
    /// </summary>
    private void rightButtonClick()
    {
        // Stepping past the last pet is clamped back to the last index by
        // judgeNowShowFamilyGurdModelId.
        nowSelectPetIndex += 1;
        judgeNowShowFamilyGurdModelId();
    }

    /// <summary>
    /// 根据现在选择的精灵添加模型
    /// </summary>
    /// <param name="enemyBaseId"></param>
    private void amendFamilyGurdModel(int enemyBaseId)
    {
        // The enemy base id is turned into a model id through the config manager. The same id
        // decides whether the "no guardian" hint shows: an id of 0 or less shows it.
        if (guardModel == null)
        {
            guardModel = familyWindow.AddAnimator((uint)BrinoVex.HotSingleton<ILGame.ConfigEnemyBaseMgr>.Ins.getEnemyBaseModelId(enemyBaseId), familyInforMationView.m_GuardianshipAndPurpose.m_petModel);
        }
        else
        {
            guardModel.SetAnimation((uint)BrinoVex.HotSingleton<ILGame.ConfigEnemyBaseMgr>.Ins.getEnemyBaseModelId(enemyBaseId), true);
        }
        familyInforMationView.m_GuardianshipAndPurpose.m_noGuardian.visible = enemyBaseId <= 0;
    }

    /// <summary>
    /// 判读现在展示的族地精灵模型
    /// </summary>
    private void judgeNowShowFamilyGurdModelId()
    {
        // -1 means no pet is chosen. With pets, index 0 is chosen; without pets, the empty model
        // is shown and the confirm state goes to 0.
        if (nowSelectPetIndex == -1)
        {
            if (petData.Count > 0)
            {
                nowSelectPetIndex = 0;
                if (petData[nowSelectPetIndex].Id == familyGurdPetId)
                {
                    // State 2 marks the shown pet as the current guardian (confirm clears it).
                    // State 1 means confirm sets it.
                    familyInforMationView.m_GuardianshipAndPurpose.m_isButtonState.selectedIndex = 2;
                }
                else
                {
                    familyInforMationView.m_GuardianshipAndPurpose.m_isButtonState.selectedIndex = 1;
                }
                amendFamilyGurdModel(petData[nowSelectPetIndex].EnemyBaseId);
            }
            else
            {//没有
                amendFamilyGurdModel(0);
                familyInforMationView.m_GuardianshipAndPurpose.m_isButtonState.selectedIndex = 0;
            }
        }
        else
        {
            if (nowSelectPetIndex < petData.Count)
            {
                amendFamilyGurdModel(petData[nowSelectPetIndex].EnemyBaseId);
            }
            else
            {
                // Index past the end: clamp to the last pet. Example: with 3 pets, index 3 becomes
                // 2.
                nowSelectPetIndex = petData.Count - 1;
                amendFamilyGurdModel(petData[nowSelectPetIndex].EnemyBaseId);
            }
            // State 2 marks the shown pet as the current guardian (confirm clears it). State 1
            // means confirm sets it.
            if (petData[nowSelectPetIndex].Id == familyGurdPetId)
            {//精灵ID相同
                familyInforMationView.m_GuardianshipAndPurpose.m_isButtonState.selectedIndex = 2;
            }
            else
            {//精灵ID不同
                familyInforMationView.m_GuardianshipAndPurpose.m_isButtonState.selectedIndex = 1;
            }
        }
    }
    /// <summary>
    /// 修改按钮回调
    /// </summary>
    private void ModifyButtonClick()
    {
        // Only toggles the motto edit state. The text itself is sent by writeMessageFocus when the
        // input loses focus.
        if (familyInforMationView.m_GuardianshipAndPurpose.m_isWrite.selectedIndex == 0)
        {//修改按钮点击
            familyInforMationView.m_GuardianshipAndPurpose.m_isWrite.selectedIndex = 1;
        }
        else
        {//修改保存
            familyInforMationView.m_GuardianshipAndPurpose.m_isWrite.selectedIndex = 0;
        }
    }

    /// <summary>
    /// 守护精灵选择确定
    /// </summary>
    private void generalButton()
    {
        // State 1 asks the server to make the shown pet the guardian. State 2 sends 0, which the
        // request uses to clear the guardian. State 0 does nothing.
        if (familyInforMationView.m_GuardianshipAndPurpose.m_isButtonState.selectedIndex == 1)
        {//请求特定的精灵
            ILGame.PetData data = petData[nowSelectPetIndex];
            if (data != null)
            {
                BrinoVex.HotSingleton<ILGame.ProxyMgr>.Ins.familyProxy.ReqModifyFamilyGuard(data.Id);
            }
        }
        else if(familyInforMationView.m_GuardianshipAndPurpose.m_isButtonState.selectedIndex == 2)
        {//清空
            BrinoVex.HotSingleton<ILGame.ProxyMgr>.Ins.familyProxy.ReqModifyFamilyGuard(0);
        }
    }


    /// <summary>
    /// 族地种族
    /// </summary>
    private void leftButtonClick1()
    {
        // Clamped at the first race. The pet cycle restarts at the first pet of the newly shown
        // race.
        familyPetRaceIndex --;
        familyPetRaceIndex = familyPetRaceIndex < 0 ? 0 : familyPetRaceIndex;
        racePetPlayIndex = 0;

        updateFamilyRaceList();
    }
    private void rightButtonClick1()
    {
        familyPetRaceIndex ++;
        // Clamped at the last race entry.
        familyPetRaceIndex = familyPetRaceIndex > familyPetRaceList.Count - 1 ? familyPetRaceList.Count - 1 : familyPetRaceIndex;
        racePetPlayIndex = 0;

        updateFamilyRaceList();
    }
    private void generalButton1()
    {
        // Marks the race pet prompt as seen before opening the race type selection window.
        BrinoVex.HotSingleton<ILGame.FamilyMoedl>.Ins.IsSetedRacePet = true;
        Singleton<WindowManager>.Instance.Open<FamilyPetsTypeSelectWindow>();
    }


    /// <summary>
    /// 添加好友按钮回调
    /// </summary>
    private void addFriendClick()
    {
        if (nowSelectMemberData != null)
        {
            // Starts a player search by the member's RoleId text; the friend flow continues from
            // that search's response.
            BrinoVex.HotSingleton<ILGame.ProxyMgr>.Ins.thingProxy.ReqSearchPlayerInfo(nowSelectMemberData.PlayerInfo.RoleId.ToString(), 0);
        }
    }

    /// <summary>
    /// 申请加入按钮回调
    /// </summary>
    private void studyButtonClick()
    {
        BrinoVex.HotSingleton<ILGame.ProxyMgr>.Ins.familyProxy.ReqApplyJoinList();
        // Switches the main window to the apply list view and clears the matching red dot.
        m_MainWindow.m_isShowApplyView.selectedIndex = 1;
        BrinoVex.HotSingleton<RedDotManager>.Ins.SetRedDotValue(RedDotType.Famliy01, false);
    }
    /// <summary>
    /// 家族事件
    /// </summary>
    private void familyDeedClick()
    {
        BrinoVex.HotSingleton<ILGame.ProxyMgr>.Ins.familyProxy.ReqFamilyEvent();
    }

    /// <summary>
    /// 任命按钮点击回调
    /// </summary>
    private void appointPostButtonClick()
    {
        // Passes the selected member to the appoint window as its open argument.
        Singleton<WindowManager>.Instance.Open<FamilyAppointPostWindow>(nowSelectMemberData);
    }

    /// <summary>
    /// 逐出按钮点击回调
    /// </summary>
    private void expelButtonClick()
    {
        if (nowSelectMemberData != null)
        {
            // The confirm callback reads nowSelectMemberData when the user confirms, not when the
            // dialog opens. The member name fills the notice text.
            BrinoVex.HotSingleton<ILGame.TipsMgr>.Ins.OpenNoticeConfirmWindow(116303, () => {
                BrinoVex.HotSingleton<ILGame.ProxyMgr>.Ins.familyProxy.ReqKickFamilyMember(nowSelectMemberData.PlayerInfo.RoleId);
            },null, nowSelectMemberData.PlayerInfo.RoleName);
        
        }
    }

    /// <summary>
    /// 守护与宗旨的编辑输入框
    /// </summary>
    private void writeMessageFocus()
    {
        // Leaving the motto input sends the text as string type 2 (rename uses type 1) and closes
        // edit mode.
        BrinoVex.HotSingleton<ILGame.ProxyMgr>.Ins.familyProxy.ReqModifyFamilyString(2, familyInforMationView.m_GuardianshipAndPurpose.m_writeMessage.text);
        familyInforMationView.m_GuardianshipAndPurpose.m_isWrite.selectedIndex = 0;
    }


    /// <summary>
    /// 退出家族按钮
    /// </summary>
    private void ExitFamilyButtonClick()
    {
        if (familyData != null)
        {
            // Position 1 gets notice 116007 and every other position gets 116006. Both paths send
            // the same quit request once confirmed, and the family name fills the notice.
            if (BrinoVex.HotSingleton<ILGame.FamilyMoedl>.Ins.getFamilyPosition(BrinoVex.HotSingleton<ILGame.PlayerModel>.Ins.PlayerData.RoleId) == 1)
            {
                BrinoVex.HotSingleton<ILGame.TipsMgr>.Ins.OpenNoticeConfirmWindow(116007, () => {
                    if (BrinoVex.HotSingleton<ILGame.BagModel>.Ins.GetBagItemCount(ILGame.ConfigFamilyAllocateVO.SummonBossItem) > 0)
                    {//有族长召唤令
                        BrinoVex.HotSingleton<ILGame.ProxyMgr>.Ins.familyProxy.ReqQuitFamily();
                    }
                    else
                    {//没有族长召唤令
                        BrinoVex.HotSingleton<ILGame.ProxyMgr>.Ins.familyProxy.ReqQuitFamily();
                    }
                }, null, familyData.Name);
            }
            else
            {
                BrinoVex.HotSingleton<ILGame.TipsMgr>.Ins.OpenNoticeConfirmWindow(116006, () => {
                    BrinoVex.HotSingleton<ILGame.ProxyMgr>.Ins.familyProxy.ReqQuitFamily();
                },null, familyData.Name);
            }
        }
    }

    /// <summary>
    /// 弹劾按钮
    /// </summary>
    private void ImpeachmentButtonClick()
    {
        Singleton<WindowManager>.Instance.Open<ImpeachmentPatriarchWindow>();
    }

    /// <summary>
    /// 家族精灵
    /// </summary>
    private void changeSpriteButtonClick()
    {
        Singleton<WindowManager>.Instance.Open<FamilyElvesWindow>();
    }

    /// <summary>
    /// 成员列表初始化回调
    /// </summary>
    /// <param name="index"></param>
    /// <param name="obj"></param>
    private void memberListRenderer(int index, GObject obj)
    {
        // Fills one virtual row from the sorted list. The row's data keeps the member so the click
        // handler can read it back.
        UI_InformationRanking item = obj as UI_InformationRanking;
        if (index < familyData.Count) {
            ProtoVO.PBFamilyMember memberData = familyMenberList[index];
            item.m_name.text = memberData.PlayerInfo.RoleName;
            item.m_level.text = FGUIUtils.FormatStringByLangID(30037,memberData.PlayerInfo.Transmigration, memberData.PlayerInfo.Level);
            item.m_post.text = BrinoVex.HotSingleton<ILGame.ConfigClanJobMgr>.Ins.getFamilyPosName(memberData.Position);
            // Maps post ids to the icon state: 1 → 0, 2 → 1, 10 → 2, 90 → 3, any other id → 4.
            if (memberData.Position == 1)
            {
                item.m_isPost.selectedIndex = 0;
            }
            else if(memberData.Position == 2)
            {
                item.m_isPost.selectedIndex = 1;
            }
            else if (memberData.Position == 10)
            {
                item.m_isPost.selectedIndex = 2;
            }
            else if (memberData.Position == 90)
            {
                item.m_isPost.selectedIndex = 3;
            }
            else
            {
                item.m_isPost.selectedIndex = 4;
            }
            item.m_contribution.text = "" + memberData.Devote;
            item.m_isState.selectedIndex = (memberData.PlayerInfo.Online ? 1 : 0);
            // Shows the day difference for the last login followed by a localized suffix.
            item.m_lastlogin.text = Utils.getDateTimeDiffDay(memberData.PlayerInfo.LastLoginTime).ToString() + FGUIUtils.GetStringByLangID(520482, true);
            item.data = memberData;
        }
        // Adds the click handler on every render, because a virtual list reuses row objects for
        // different indices.
        item.onClick.Add(memberListRenderClick);
    }
    private void memberListRenderClick(EventContext obj)
    {
        // Reads the member stored in the clicked row's data. A row with no data leaves the panel
        // unchanged but still clears the selection field.
        ProtoVO.PBFamilyMember data = ((GObject)obj.sender).data as ProtoVO.PBFamilyMember;
        nowSelectMemberData = data;
        if (data != null)
        {
            updaetLeftViewShow(data);
        }
    }

    /// <summary>
    /// Fills the left panel for one member: id, level, post, join time, action buttons and the
    /// member's model.
    /// </summary>
    private void updaetLeftViewShow(ProtoVO.PBFamilyMember data)
    {
        familyInforMationView.m_serialNumber.text = data.FamilyMemberId.ToString();
        familyInforMationView.m_level.text = FGUIUtils.FormatStringByLangID(30037,data.PlayerInfo.Transmigration, data.PlayerInfo.Level);
        familyInforMationView.m_post.text = BrinoVex.HotSingleton<ILGame.ConfigClanJobMgr>.Ins.getFamilyPosName(data.Position);
        // JoinTime is divided by 1000 before conversion, the same scale used for login times in
        // the sort.
        familyInforMationView.m_timeTitle.text = Utils.ConvertIntToDateTime(data.JoinTime / 1000).ToString("yyyy.MM.dd HH:mm:ss");
        // The add-friend button is hidden when the selected member is the local player.
        familyInforMationView.m_addFriend.visible = !(data.PlayerInfo.RoleId == BrinoVex.HotSingleton<ILGame.PlayerModel>.Ins.PlayerData.RoleId);
        //判断任命按钮
        int myPost = BrinoVex.HotSingleton<ILGame.FamilyMoedl>.Ins.getFamilyPosition(BrinoVex.HotSingleton<ILGame.PlayerModel>.Ins.PlayerData.RoleId);
        // Appoint and expel each need the matching post power, and the target's position number
        // must be greater than the player's. Example: a player at post 2 sees them on a post 10
        // member, but not on the post 1 member.
        if (BrinoVex.HotSingleton<ILGame.ConfigClanJobMgr>.Ins.getFamilyOwnPower(myPost, FamilyPostAuthority.Appoint) && myPost < data.Position)
        {
            familyInforMationView.m_appointPostButton.visible = true;
        }
        else
        {
            familyInforMationView.m_appointPostButton.visible = false;
        }

        if (BrinoVex.HotSingleton<ILGame.ConfigClanJobMgr>.Ins.getFamilyOwnPower(myPost, FamilyPostAuthority.Stamping) && myPost < data.Position)
        {
            familyInforMationView.m_expelButton.visible = true;
        }
        else
        {
            familyInforMationView.m_expelButton.visible = false;
        }

        // Shows the selected member's player model in the slot named m_petModel.
        if (petModel == null)
        {
            petModel = familyWindow.AddAnimator((uint)BrinoVex.HotSingleton<ILGame.PlayerModel>.Ins.getPlayerModel(data.PlayerInfo), familyInforMationView.m_petModel);
        }
        else
        {
            petModel.SetAnimation((uint)BrinoVex.HotSingleton<ILGame.PlayerModel>.Ins.getPlayerModel(data.PlayerInfo), true);
        }
    }

    //1ID 2名称 3人数 4我的职位 5资财 6活力 7等级 8神力
    private void showFamilyMessage()
    {
        if (familyData != null)
        {
            for (int i = 0; i < familyInforMationView.m_familyMessage.numItems; i++)
            {
                // Rows are read as children of the summary component, so the row count must be at
                // least the number of FamilyShowType values for every field to show.
                UI_Information item = ((GComponent)familyInforMationView.m_familyMessage).GetChildAt(i) as UI_Information;
                switch (i + 1)
                {
                    case (int)FamilyShowType.ID:
                        item.m_value.text = "" + familyData.Id;
                        break;
                    case (int)FamilyShowType.Name:
                        item.m_value.text = familyData.Name;
                        break;
                    case (int)FamilyShowType.Count:
                        item.m_value.text = familyData.Count + "";
                        break;
                    case (int)FamilyShowType.Post:
                        // The post row also calls setPostShow, so the permission-driven buttons
                        // are refreshed each time the summary is drawn.
                        int myPostNum = BrinoVex.HotSingleton<ILGame.FamilyMoedl>.Ins.getFamilyPosition(BrinoVex.HotSingleton<ILGame.PlayerModel>.Ins.PlayerData.RoleId);
                        item.m_value.text = BrinoVex.HotSingleton<ILGame.ConfigClanJobMgr>.Ins.getFamilyPosName(myPostNum);
                        setPostShow(myPostNum);
                        break;
                    case (int)FamilyShowType.Capital:
                        item.m_value.text = "" + familyData.Capital;
                        break;
                    case (int)FamilyShowType.Vigour:
                        item.m_value.text = "" + familyData.Vigour;
                        break;
                    case (int)FamilyShowType.Level:
                        item.m_value.text = "" + familyData.Level;
                        break;
                    case (int)FamilyShowType.Magic:
                        ILGame.ConfigFamilyMagicVO vo = BrinoVex.HotSingleton<ILGame.ConfigFamilyMagicMgr>.Ins.getVO(familyData.Magic);
                        // An unknown magic id shows an empty string instead of a name.
                        item.m_value.text = vo !=null ?FGUIUtils.GetStringByLangID(vo.name) : "";
                        break;
                    default:
                        break;
                }
            }
            familyInforMationView.m_titleName.text = familyData.LeaderInfo.RoleName;

            if (leaderModel == null) {
                leaderModel = familyWindow.AddAnimator((uint)BrinoVex.HotSingleton<ILGame.PlayerModel>.Ins.getPlayerModel(familyData.LeaderInfo), familyInforMationView.m_leaderModel);
            } else {
                leaderModel.SetAnimation((uint)BrinoVex.HotSingleton<ILGame.PlayerModel>.Ins.getPlayerModel(familyData.LeaderInfo), true);
            }

            familyInforMationView.m_GuardianshipAndPurpose.m_message.text = familyData.Message;
            // The "no description" hint shows only when the motto is null or empty.
            familyInforMationView.m_GuardianshipAndPurpose.m_noDesc.visible = string.IsNullOrEmpty(familyData.Message);

            //根据族人数处理
            familyMenberListSortShow();
            // This must follow familyMenberListSortShow, because familyNowOnlineNum is only filled
            // in there.
            familyInforMationView.m_stateButton.title = FGUIUtils.FormatStringByLangID(80187, familyNowOnlineNum);
        }
    }

    /// <summary>
    /// Sets button visibility from the post's powers. Players with the guardian power get the pet
    /// picker; everyone else sees the family's current guardian, read-only.
    /// </summary>
    private void setPostShow(int post)
    {
        familyInforMationView.m_changeSpriteButton.visible = BrinoVex.HotSingleton<ILGame.ConfigClanJobMgr>.Ins.getFamilyOwnPower(post, FamilyPostAuthority.OpenSprite);
        familyInforMationView.m_familyRenameButton.visible = BrinoVex.HotSingleton<ILGame.ConfigClanJobMgr>.Ins.getFamilyOwnPower(post, FamilyPostAuthority.familyRename);
        if (BrinoVex.HotSingleton<ILGame.ConfigClanJobMgr>.Ins.getFamilyOwnPower(post, FamilyPostAuthority.Approval))
        {
            // The approval power picks btnPos 0, and any post without it picks 1.
            familyInforMationView.m_btnPos.selectedIndex = 0;
        }
        else
        {
            familyInforMationView.m_btnPos.selectedIndex = 1;
        }

        familyInforMationView.m_GuardianshipAndPurpose.m_ModifyButton.visible = BrinoVex.HotSingleton<ILGame.ConfigClanJobMgr>.Ins.getFamilyOwnPower(post, FamilyPostAuthority.SetTenet);
        // The impeachment button is hidden every time this runs.
        familyInforMationView.m_ImpeachmentButton.visible = false;
        if(BrinoVex.HotSingleton<ILGame.ConfigClanJobMgr>.Ins.getFamilyOwnPower(post, FamilyPostAuthority.TransferShaikh))
        {
            // Loads the player's own pets and the current guardian. When a guardian is set, the
            // picker starts on it; otherwise the index is -1, so the first pet is chosen.
            familyGurdPetId = BrinoVex.HotSingleton<ILGame.PetModel>.Ins.getIsFamilyGurd();
            petData = BrinoVex.HotSingleton<ILGame.PetModel>.Ins.getPetListData();

            if (familyGurdPetId != 0)
            {
                familyInforMationView.m_GuardianshipAndPurpose.m_isButtonState.selectedIndex = 2;
                nowSelectPetIndex = BrinoVex.HotSingleton<ILGame.PetModel>.Ins.getPetListIndex(familyGurdPetId);
            }
            else
            {
                familyInforMationView.m_GuardianshipAndPurpose.m_isButtonState.selectedIndex = 1;
                nowSelectPetIndex = -1;
            }
            judgeNowShowFamilyGurdModelId();
        }
        else
        {
            // State 0 disables the confirm action; only the family's stored guardian pet is shown.
            familyInforMationView.m_GuardianshipAndPurpose.m_isButtonState.selectedIndex = 0;
            amendFamilyGurdModel(familyData.GuardPet);
        }

    }




    /// <summary>
    /// Reloads the family from the model. Because the member list refers to the model's list, no
    /// copy is kept between refreshes.
    /// </summary>
    public void UpdateView()
    {
        familyData = BrinoVex.HotSingleton<ILGame.FamilyMoedl>.Ins.getFamilyData();
        familyMenberList = familyData.MemberMessage;
        familyNowOnlineNum = 0;
        showFamilyMessage();
    }

    private void familyRenameButtonClick()
    {
        // Refreshes the rename item display before the panel opens, so it shows the current bag
        // count.
        updateFamilyRenameView();
        m_MainWindow.m_familyRenameCon.selectedIndex = 1;
    }

    /// <summary>
    /// renameview关闭按钮
    /// </summary>
    private void familyRenameBtnCloseClick()
    {
        m_MainWindow.m_familyRenameCon.selectedIndex = 0;
    }

    /// <summary>
    /// renameview确定按钮
    /// </summary>
    private void familyRenameBtnOKClick()
    {
        // Checks in order: an empty name shows a tip; a missing rename item offers the shop;
        // otherwise a confirm dialog sends the rename.
        string name = familyRename.m_input_name.text;
        if (string.IsNullOrEmpty(name))
        {
            BrinoVex.HotSingleton<ILGame.TipsMgr>.Ins.ShowLanguageTips(750105);
            return;
        }
        if (BrinoVex.HotSingleton<ILGame.BagModel>.Ins.GetBagItemCount(ILGame.ConfigAllControlVO.changefamilyNameId[0]) <= 0)
        {
            // Without the rename item, confirming opens the shop window with argument 0 instead of
            // renaming.
            BrinoVex.HotSingleton<ILGame.TipsMgr>.Ins.OpenNoticeConfirmWindow(180019, () => {
                Singleton<WindowManager>.Instance.Open<ShopWindow>(0);
            });
            return;
        }
        BrinoVex.HotSingleton<ILGame.TipsMgr>.Ins.OpenNoticeConfirmWindow(101010, () =>
        {
            // String type 1 carries the new name. The panel closes only after the user confirms.
            BrinoVex.HotSingleton<ILGame.ProxyMgr>.Ins.familyProxy.ReqModifyFamilyString(1, name);
            m_MainWindow.m_familyRenameCon.selectedIndex = 0;
        }, null, name);

    }

    private void updateFamilyRenameView()
    {
        // Builds the item display from the first id in changefamilyNameId and the player's current
        // count of that item. The BagList_Update listener reruns it so the count stays current.
        ILGame.CommonConfigItemData commonData = new ILGame.CommonConfigItemData().Creation(ILGame.ConfigAllControlVO.changefamilyNameId[0], 0, (int)BrinoVex.HotSingleton<ILGame.BagModel>.Ins.GetBagItemCount(ILGame.ConfigAllControlVO.changefamilyNameId[0]), 1);
        familyWindow.setItemData(familyRename.m_item, commonData);
    }

    /// <summary>
    /// 族地种族list
    /// </summary>
    private void updateFamilyRaceList()
    {
        familyInforMationView.m_GuardianshipAndPurpose.m_petModel1.visible = false;
        familyInforMationView.m_GuardianshipAndPurpose.m_noGuardian1.visible = true;

        familyInforMationView.m_GuardianshipAndPurpose.m_raceStatus.selectedIndex = 0;
        familyInforMationView.m_GuardianshipAndPurpose.m_isChange.selectedIndex = 0;

        familyPetRaceList = BrinoVex.HotSingleton<ILGame.FamilyMoedl>.Ins.GetPetRaceList();
        int myPost = BrinoVex.HotSingleton<ILGame.FamilyMoedl>.Ins.getFamilyPosition(BrinoVex.HotSingleton<ILGame.PlayerModel>.Ins.PlayerData.RoleId);
        // An index past the end, such as with an empty list, hides the arrows and leaves the model
        // hidden.
        if (familyPetRaceIndex < familyPetRaceList.Count)
        {
            ILGame.FamilyPetRaceData data = familyPetRaceList[familyPetRaceIndex];
            if (data.RaceId > 0)
            {
                familyInforMationView.m_GuardianshipAndPurpose.m_leftButton1.visible = true;
                familyInforMationView.m_GuardianshipAndPurpose.m_rightButton1.visible = true;

                // Post 1 gets change state 2 on a set race and 1 on an empty one; other posts keep
                // state 0.
                if (myPost == 1)
                {
                    familyInforMationView.m_GuardianshipAndPurpose.m_isChange.selectedIndex = 2;
                }
               
                if (data.PetList != null && data.PetList.Count > 0)
                {
                    // Shows the first pet at once, then restarts the timer, so the pets change
                    // every 2.5 seconds.
                    PlayPetRace();
                    clearTimer();
                    racePetPlayTimer = BrinoVex.HotSingleton<BrinoVex.ZeroTimerManager>.Ins.StartRepeatFixTimer(0, 2.5f,onTimerPlayCallBack);
                    familyInforMationView.m_GuardianshipAndPurpose.m_petModel1.visible = true;
                    familyInforMationView.m_GuardianshipAndPurpose.m_noGuardian1.visible = false;
                }

                // Unavailable takes priority: status 2, then HamletGrid gives 1, and 0 otherwise.
                int status = data.Unavailable ? 2 : data.HamletGrid? 1:0; 
                familyInforMationView.m_GuardianshipAndPurpose.m_raceStatus.selectedIndex = status;
            }
            else
            {
                if (myPost == 1)
                {
                    familyInforMationView.m_GuardianshipAndPurpose.m_isChange.selectedIndex = 1;
                }
                familyInforMationView.m_GuardianshipAndPurpose.m_leftButton1.visible = false;
                familyInforMationView.m_GuardianshipAndPurpose.m_rightButton1.visible = false;
            }
            // The flag is set just before the red dot check, so the dot is hidden whenever a race
            // entry exists.
            BrinoVex.HotSingleton<ILGame.FamilyMoedl>.Ins.IsSetedRacePet = true;
            familyInforMationView.m_GuardianshipAndPurpose.m_generalButton1.GetChild("redPoint").visible = !BrinoVex.HotSingleton<ILGame.FamilyMoedl>.Ins.IsSetedRacePet;
        }
        else
        {
            if (myPost == 1)
            {
                familyInforMationView.m_GuardianshipAndPurpose.m_isChange.selectedIndex = 1;
            }

            familyInforMationView.m_GuardianshipAndPurpose.m_generalButton1.GetChild("redPoint").visible = !BrinoVex.HotSingleton<ILGame.FamilyMoedl>.Ins.IsSetedRacePet;
            familyInforMationView.m_GuardianshipAndPurpose.m_leftButton1.visible = false;
            familyInforMationView.m_GuardianshipAndPurpose.m_rightButton1.visible = false;
        }
    }

    private void onTimerPlayCallBack(Zero.FixedTimer timer)
    {
        PlayPetRace();
    }

    /// <summary>
    /// Shows the pet at racePetPlayIndex, then advances it and wraps to 0. Example: with 3 pets the
    /// order is 0, 1, 2, 0.
    /// </summary>
    private void PlayPetRace()
    {
        if (familyPetRaceIndex < familyPetRaceList.Count)
        {
            ILGame.FamilyPetRaceData data = familyPetRaceList[familyPetRaceIndex];
            // Skips when the entry has no race or the play index is past the pet list, so a stale
            // index shows nothing.
            if (data != null && data.RaceId>0 && data.PetList != null && data.PetList.Count > racePetPlayIndex)
            {
                ILGame.ConfigPetTypeVO type = data.PetList[racePetPlayIndex];

                amendFamilyPetsModel(type.enemyBaseId);

                racePetPlayIndex++;
                if (racePetPlayIndex >= data.PetList.Count)
                {
                    racePetPlayIndex = 0;
                }
            }
        }
    }
    private void amendFamilyPetsModel(int enemyBaseId)
    {
        // The model comes from the config's petSkin, looked up by the pet type's enemy base id.
        ILGame.ConfigEnemyBaseVO cfg = BrinoVex.HotSingleton<ILGame.ConfigEnemyBaseMgr>.Ins.getCfgByFormerId(enemyBaseId);
        if (familyPetsModel == null)
        {
            familyPetsModel = familyWindow.AddAnimator((uint)cfg.petSkin, familyInforMationView.m_GuardianshipAndPurpose.m_petModel1);
        }
        else
        {
            familyPetsModel.SetAnimation((uint)cfg.petSkin, true);
        }
        familyInforMationView.m_GuardianshipAndPurpose.m_noGuardian1.visible = enemyBaseId <= 0;
    }

    private void clearTimer()
    {
        // Nulling the field after Stop lets clearTimer be called again safely, for example from
        // Close after updateFamilyRaceList.
        if (racePetPlayTimer != null)
        {
            racePetPlayTimer.Stop();
            racePetPlayTimer = null;
        }
    }



    /// <summary>
    /// Registers the refresh handlers. RemoveListener detaches the same three, so the two lists
    /// must be kept in step.
    /// </summary>
    public override void AddListener()
    {
        base.AddListener();
        BrinoVex.EventDispatcher.AddEventListener(BrinoVex.EventID.Family_Update, UpdateView);
        // Bag changes refresh the rename item count.
        BrinoVex.EventDispatcher.AddEventListener(BrinoVex.EventID.BagList_Update, updateFamilyRenameView);

        BrinoVex.EventDispatcher.AddEventListener(BrinoVex.EventID.FAMILY_PET_RACELIST, updateFamilyRaceList);
    }
    public override void RemoveListener()
    {
        base.RemoveListener();
        BrinoVex.EventDispatcher.RemoveEventListener(BrinoVex.EventID.Family_Update, UpdateView);
        BrinoVex.EventDispatcher.RemoveEventListener(BrinoVex.EventID.BagList_Update, updateFamilyRenameView);

        BrinoVex.EventDispatcher.RemoveEventListener(BrinoVex.EventID.FAMILY_PET_RACELIST, updateFamilyRaceList);
    }

    /// <summary>
    /// Resets the race page and the motto edit mode, sets playType to 1, then reloads everything
    /// through UpdateView.
    /// </summary>
    public override void Show(params object[] data)
    {
        base.Show(data);
        familyPetRaceIndex = 0;
        familyInforMationView.m_GuardianshipAndPurpose.m_isWrite.selectedIndex = 0;
        familyInforMationView.m_GuardianshipAndPurpose.m_playType.selectedIndex = 1;

        UpdateView();
    }

    private void closeButtonClick()
    {
    }

    /// <summary>
    /// Stops the race pet timer before closing, so no callback runs after the view is gone.
    /// </summary>
    public override void Close()
    {
        familyPetRaceIndex = 0;
        clearTimer();
        base.Close();
    }
    #region 内部类型
    /// <summary>
    /// Values start at 1 to match i + 1 in showFamilyMessage's row loop.
    /// </summary>
    enum FamilyShowType
    {
        ID =1,
        Name =2,
        Count =3,
        Post = 4,
        Capital = 5,
        Vigour = 6,
        Level = 7,
        Magic = 8,

    }
    #endregion
}
