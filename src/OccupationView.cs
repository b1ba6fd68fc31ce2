/*
 * Shows the chief positions carried by an AckChief message as a row of tags, with a detail panel
 * for the selected tag. RefreshView stores the message and the player's own info, then sets the
 * tag count so OccRender draws one tag per config row. It copies the selected position's players
 * into selectChiefJobRoleInfoList and draws either the single first-kill panel or a virtual list
 * of seats. The reward and privilege renderers read the config row at selectOccIndex, so that
 * index must be set before their numItems are assigned. Character models are cached in uIModelsDic
 * under slot keys stored on each model root's data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FairyGUI;
using ILGame;
using ProtoVO;
using UI_EmiratesSupremacy;
using UnityEngine;
using BrinoVex;

public class OccupationView : UIViewBase
{
    private UI_EmiratesSupremacyWindow emiratesSupremacyWindowUI;
    private EmiratesSupremacyWindow emiratesSupremacyWindow;
    private UI_OccupationView occupationViewUI;
    private UI_KingOccCom kingOccCom;
    private UI_OtherOccCom otherOccCom;
    private UI_OccListCom occListCom;
    private UI_handComItem handComItem;
    /// <summary>
    /// Zero-based index used for both configChiefWordList and cmdInfo.Infos, so the two lists are
    /// read with the same index. OccClick sets it to the clicked row's id minus one, and
    /// RefreshView resets it to 0.
    /// </summary>
    private int selectOccIndex = 1;//选中的那个职位 （以首杀的职位为1 首杀 长老 血卫）
    private List<ConfigChiefWordVO> configChiefWordList;//表数据
    private AckChief cmdInfo;
    private List<PBChiefRoleInfo> selectChiefJobRoleInfoList;//选中的职位中玩家列表
    private AckChiefMyInfo myInfo;
    private bool isGoMyInfo;
    /// <summary>
    /// Passed to SetItemInfo in place of a list index to mark the king slot. It also serves as that
    /// slot's model key, so it has to stay above any real row index or slot key.
    /// </summary>
    private int kingIndex = 1000000; //只是个数字 确认酋长的 model
    /// <summary>
    /// Next free model key for list rows. It starts at 1 and grows by one each time a new model
    /// root is seen.
    /// </summary>
    private int recordStorageNum = 1; //只是个数字 确认其他人的 model
    /// <summary>
    /// Holds one model per slot key, so a recycled virtual-list item reuses its model instead of
    /// adding a new one.
    /// </summary>
    Dictionary<int, UIModel> uIModelsDic;
    public override void Init(GComponent ui, UIWindowBase window)
    {
        base.Init(ui, window);
        emiratesSupremacyWindow = getWindow<EmiratesSupremacyWindow>();
        emiratesSupremacyWindowUI = getUiWindow<UI_EmiratesSupremacyWindow>();
        occupationViewUI = emiratesSupremacyWindowUI.m_occupationView;
        kingOccCom = occupationViewUI.m_kingOccCom;
        otherOccCom = occupationViewUI.m_otherOccCom;
        handComItem = occupationViewUI.m_handComItem;
        occListCom = otherOccCom.m_detailInfoList;
        InitView();
    }
    private void InitView()
    {
        InitData();
        InitBtns();
        InitList();
    }

    private void InitList()
    {
        occupationViewUI.m_occList.itemRenderer = OccRender;
        occListCom.m_modelList.itemRenderer = ModelRender;
        // The seat list is virtual, so only visible item objects exist and they are reused for
        // other rows while scrolling.
        occListCom.m_modelList.SetVirtual();
        kingOccCom.m_continuousRewardList.itemRenderer = ContinuousReWardRender;
        kingOccCom.m_privilegeList.itemRenderer = PrivilegeRender;
        otherOccCom.m_continuousRewardList.itemRenderer = ContinuousReWardRender;
        otherOccCom.m_privilegeList.itemRenderer = PrivilegeRender;
    }

    void PrivilegeRender(int index, GObject item)
    {
        UI_PrivilegeTextCom bArea = item as UI_PrivilegeTextCom;
        // The row of the privilege list picks an entry from the selected config row's
        // privilegedescribe.
        int privilegeID = configChiefWordList[selectOccIndex].privilegedescribe[index];
        ConfigChiefWordVO configGetVO = configChiefWordList[selectOccIndex];
        string privilege = "";
        // An honor of 0 uses the text as it stands. Otherwise the text is a format string whose
        // placeholder is filled with the name of the title that honor refers to.
        if (configGetVO.honor == 0)
        {
            privilege = FGUIUtils.GetStringByLangID(privilegeID);
        }
        else
        {
            privilege = string.Format(FGUIUtils.GetStringByLangID(privilegeID), FGUIUtils.GetStringByLangID(HotSingleton<ConfigTitleMgr>.Ins.getVO(configGetVO.honor).titleName));
        }
        // Numbers the lines from 1, so row 0 becomes "1、" followed by the text.
        bArea.m_content.text = string.Format("{0}、{1}", index + 1, privilege);
    }

    void ContinuousReWardRender(int index, GObject item)
    {
        // Each lastreward entry is a list of ints. SetItem reads its first three values, so each
        // entry needs at least three.
        List<int> data = configChiefWordList[selectOccIndex].lastreward[index];
        SetItem(item, data);
    }

    void SetItem(GObject item, List<int> data)
    {
        UI_Public.UI_PublicItem bArea = item as UI_Public.UI_PublicItem;
        Item itemData = FGUIUtils.CreateItemData(data[0], data[1], data[2]);
        // Stores the item on the GObject so onClickItem can read it back from the event sender.
        item.data = itemData;
        FGUIUtils.SetPublicItem(bArea, itemData, "", true);//要隐藏掉数量
        item.onClick.Add(onClickItem);
    }

    private void onClickItem(EventContext context)
    {
        Item itemData = (Item)((GObject)context.sender).data;
        HotSingleton<ItemTipsMgr>.Ins.ShowItemTipPanel(itemData.ConfigId, TipsType.NormalItem, context.data);
    }

    void ModelRender(int index, GObject item)
    {
        UI_PlayInfoItem bArea = item as UI_PlayInfoItem;
        int num = selectChiefJobRoleInfoList.Count;
        // Rows beyond the player count become empty seats. For example, with 5 seats and 2
        // players, rows 0–1 show players and rows 2–4 show placeholders.
        if (index + 1 <= num)
        {
            PBChiefRoleInfo dataInfo = selectChiefJobRoleInfoList[index];
            SetItemInfo(index, bArea, dataInfo);
        }
        else
        {
            SetItemInfo(index, bArea, null);
        }
    }
    private void SetItemInfo(int index, GObject item, PBChiefRoleInfo dataInfo, bool isKing = false)
    {
        UI_PlayInfoItem bArea = item as UI_PlayInfoItem;
        FairyGUI.GComponent bAreaRoot = bArea.m_modelRoot;
        // An empty seat only switches both controllers to page 1 and returns, leaving any model on
        // that root as it is.
        if (dataInfo == null)
        {
            bArea.m_occCtr.selectedIndex = 1;
            bArea.m_stateCtr.selectedIndex = 1;
            return;
        }
        bArea.m_occCtr.selectedIndex = 0;
        var roleInfo = dataInfo.Role;
        bArea.m_nick.title = roleInfo.RoleName;

        // Page 0 marks the row that belongs to the local player.
        bArea.m_stateCtr.selectedIndex = roleInfo.RoleId == HotSingleton<PlayerModel>.Ins.PlayerData.RoleId ? 0 : 1;

        bArea.m_roleLv.text = FGUIUtils.GetColorLevelStr(roleInfo.Level, roleInfo.Transmigration);
        bArea.m_serverName.text = roleInfo.ServerName;
        bArea.m_pointNum.SetVar("pointNum", dataInfo.Point.ToString()).FlushVars();
        bArea.m_fightNum.SetVar("fightNum", dataInfo.Fight.ToString()).FlushVars();

        // For example, the first time a new root is drawn it has no data, so it gets key 1, stores
        // 1 on its data and moves the counter to 2. When the virtual list later reuses that root
        // for another player, key 1 is read back and that model's animation is swapped.
        int storageNum = -1;
        if (index == kingIndex)
        {
            storageNum = kingIndex;
        }
        else
        {
            storageNum = bAreaRoot.data != null ? (int)bAreaRoot.data : recordStorageNum;
        }

        // A known key only changes the animation of the cached model. An unknown key creates a
        // model on the root through the window.
        if (uIModelsDic.ContainsKey(storageNum))
        {
            uIModelsDic[storageNum].SetAnimation((uint)HotSingleton<PlayerModel>.Ins.getPlayerModel(roleInfo), true);
        }
        else
        {
            uIModelsDic[storageNum] = emiratesSupremacyWindow.AddAnimator((uint)HotSingleton<PlayerModel>.Ins.getPlayerModel(roleInfo), bAreaRoot);
            if (index == kingIndex)
            {
                bAreaRoot.data = kingIndex;
            }
            else
            {
                bAreaRoot.data = recordStorageNum;
                recordStorageNum++;
            }
        }
        uIModelsDic[storageNum].ChangeActionDirection(-1, 1);//方向应该都这样写就行了  台面上一个-1 一个1  for等下不改
        //isKing 其实判断的是是不是首杀 因为我列表填进去的酋长的信息是首杀的 而不是软妹的
        if (isKing)
        {
            uIModelsDic[storageNum]?.showOrConcealEffect(4, true, dataInfo.Role.AuraId, UnityEngine.SpriteMaskInteraction.None);
        }
        else
        {
            uIModelsDic[storageNum]?.showOrConcealEffect(4, true, dataInfo.Role.AuraId, UnityEngine.SpriteMaskInteraction.VisibleInsideMask);
        }
    }

    void OccRender(int index, GObject item)
    {
        UI_OccTagBtn bArea = item as UI_OccTagBtn;
        // The tag count comes from configChiefWordList, so Infos needs at least that many entries
        // in the same order.
        PBChiefJobInfo chiefJobInfo = cmdInfo.Infos[index];
        ConfigChiefWordVO configGetVO = configChiefWordList[index];
        if (myInfo != null || myInfo.ChiefId != 0)
        {
            // The camp page is ChiefId minus 1, so ChiefId 1 shows page 0.
            bArea.m_campCtr.selectedIndex = myInfo.ChiefId - 1;
        }
        bArea.m_countText.SetVar("haveNum", chiefJobInfo.Players.Count.ToString()).SetVar("countNum", configGetVO.positionnumber.ToString()).FlushVars();
        bArea.m_content.SetVar("occName", FGUIUtils.GetStringByLangID(configGetVO.positionname)).FlushVars();
        // The config id stored here is what OccClick reads to find the position.
        bArea.data = configGetVO.id;
        bArea.onClick.Add(OccClick);
    }

    void RefreshSelcetData(int selectOccIndex)
    {
        // Cleared first so players from the previous position don't remain. If Infos is empty, the
        // list stays empty.
        selectChiefJobRoleInfoList.Clear();
        if (cmdInfo.Infos.Count <= 0)
        {
            return;
        }

        for (int i = 0; i < cmdInfo.Infos[selectOccIndex].Players.Count; i++)
        {
            PBChiefRoleInfo dataInfo = cmdInfo.Infos[selectOccIndex].Players[i];
            selectChiefJobRoleInfoList.Add(dataInfo);
        }
    }

    void InitBtns()
    {
        occupationViewUI.m_tipsBtn.onClick.Add(ShowTips);
        occupationViewUI.m_handComItem.onClick.Add(OnRoleHeadClick);
    }

    void ShowTips()
    {
        HotSingleton<TipsMgr>.Ins.OpenPopup(56, PopupViewType.HelpTips, TipsType.NormalItem);
    }

    void OccClick(EventContext context)
    {
        // Config id 1 selects page 0, the first-kill layout, and any other id selects page 1. The
        // index is the id minus one, so id 3 gives index 2.
        int chiefType = Convert.ToInt32((((GObject)context.sender).data));
        occupationViewUI.m_occCtr.selectedIndex = chiefType == 1 ? 0 : 1;

        selectOccIndex = chiefType - 1;
        RefreshSelcetData(selectOccIndex);

        //联赛首杀
        if (selectOccIndex == 0 || selectOccIndex == -1)
        {
            RefreshKing();
        }
        else
        {
            RefreshOtherOcc();
            // Returns the reused seat list to its first row after switching positions.
            occListCom.m_modelList.ScrollToView(0);
        }
    }

    void InitData()
    {
        // Row order comes from the table's values. OccRender and RefreshSelcetData read this list
        // and Infos with the same index.
        configChiefWordList = HotSingleton<ConfigChiefWordMgr>.Ins.GetAllTab().Values.ToList();
        selectChiefJobRoleInfoList = new List<PBChiefRoleInfo>();
        uIModelsDic = new Dictionary<int, UIModel>();
    }



    public override void AddListener()
    {
        BrinoVex.EventDispatcher.AddEventListener<AckChief>(EventID.ACTIVITY_CHIEFUI_UPDATE, RefreshView);
        base.AddListener();
    }

    public override void RemoveListener()
    {
        BrinoVex.EventDispatcher.RemoveEventListener<AckChief>(EventID.ACTIVITY_CHIEFUI_UPDATE, RefreshView);
        base.RemoveListener();
    }


    public override void Close()
    {
        base.Close();
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
    }

    /// <summary>
    /// SetCmdInfo has to run first, because CheckChiefUiState reads the cmdInfo and myInfo that it
    /// sets. If either ChiefId is 0 or missing, nothing is drawn.
    /// </summary>
    public void RefreshView(AckChief info)
    {
        SetCmdInfo(info);
        if (CheckChiefUiState()) return;

        // Each update goes back to the first position.
        SetSelectIndex(0);

        RefreshHand(info);

        // When the flag is set, the view jumps to the player's own seat instead of running the
        // normal refresh, then clears the flag.
        if (isGoMyInfo)
        {
            OnRoleHeadClick();
            isGoMyInfo = false;
            return;
        }
        RefreshList();
        RefreshSelcetData(selectOccIndex);

        //联赛首杀
        if (selectOccIndex == 0 || selectOccIndex == -1)
        {
            RefreshKing();
        }
        else
        {
            RefreshOtherOcc();
        }
    }

    void RefreshList()
    {
        occupationViewUI.m_occList.numItems = configChiefWordList.Count;
    }

    /// <summary>
    /// The default of -1 leaves the current selection unchanged.
    /// </summary>
    private void SetSelectIndex(int occIndex = -1)
    {
        //当前刷新数据中选择的职位下标
        //如果occIndex != -1  说明是刚刚选择了这次职位 选择的职位赋值
        if (occIndex != -1)
        {
            selectOccIndex = occIndex;
        }
    }

    private bool CheckChiefUiState()
    {
        // Returns true when the view should not be drawn.
        if (myInfo == null || myInfo.ChiefId == 0 || (cmdInfo == null || cmdInfo.ChiefId == 0))
        {
            return true;
        }
        return false;
    }

    private void RefreshHand(AckChief info)
    {
        if (CheckChiefUiState()) return;
        UI_handComItem bArea = occupationViewUI.m_handComItem;
        HeadButton headButton = new HeadButton(bArea.m_cnt_head, HotSingleton<PlayerModel>.Ins.PlayerData);
        bArea.m_pointNum.SetVar("pointNum", myInfo.Point.ToString()).FlushVars();
        bArea.m_fightNum.SetVar("fightNum", info.Fight.ToString()).FlushVars();

        AckChiefMyInfo chiefMyInfo = HotSingleton<ChiefModel>.Ins.ackChiefMyInfo;
        // A LastJob of 0 or less shows the ordinary-player name from the misc config. Otherwise it
        // shows the position name of the config row with that id.
        if (info.LastJob <= 0)
        {
            bArea.m_occupationName.SetVar("occupationName", FGUIUtils.GetStringByLangID(ConfigMiscellaneousVO.OrdinaryPlay)).FlushVars();
        }
        else
        {
            bArea.m_occupationName.SetVar("occupationName", FGUIUtils.GetStringByLangID(HotSingleton<ConfigChiefWordMgr>.Ins.getVO(info.LastJob).positionname)).FlushVars();
        }
        bArea.m_campCtr.selectedIndex = chiefMyInfo.ChiefId - 1;
    }

    void OnRoleHeadClick()
    {
        // Continues only when the player holds a job in the chief that matches cmdInfo.LastChief.
        if (myInfo == null || myInfo.ChiefId == 0 || myInfo.Job == 0 || myInfo.ChiefId != cmdInfo.LastChief || cmdInfo.LastJob == 0)
        {
            return;
        }

        // Clicks the player's own tag from code, which runs OccClick and refills the seat list.
        // For example, Job 2 clicks child 1.
        occupationViewUI.m_occList.GetChildAt(myInfo.Job - 1).onClick.Call();

        // Page 1 is the seat list, so the player's row is searched for there.
        if (occupationViewUI.m_occCtr.selectedIndex == 1)
        {
            //非首杀跳转 
            int chiefId = -1;
            for (int i = 0; i < selectChiefJobRoleInfoList.Count; i++)
            {
                if (selectChiefJobRoleInfoList[i].Role.RoleId == HotSingleton<PlayerModel>.Ins.PlayerData.RoleId)
                {
                    chiefId = i;
                    break;
                }
            }
            if (chiefId == -1) return;
            if (chiefId > selectChiefJobRoleInfoList.Count)
            {
                return;
            }
            // Scrolls first so that the row exists. ItemIndexToChildIndex then maps the virtual
            // row index to the child that shows it.
            occListCom.m_modelList.ScrollToView(chiefId);
            int num = occListCom.m_modelList.ItemIndexToChildIndex(chiefId);
            UI_PlayInfoItem item = occListCom.m_modelList.GetChildAt(num) as UI_PlayInfoItem;
            item.m_stateCtr.selectedIndex = 0;//显示我的
        }
    }

    private void SetCmdInfo(AckChief info)
    {
        cmdInfo = info;
        myInfo = HotSingleton<ChiefModel>.Ins.ackChiefMyInfo;
    }

    void RefreshOtherOcc()
    {
        // The config row is looked up by the JobId carried in the message, not by list position.
        ConfigChiefWordVO chiefWordVO = HotSingleton<ConfigChiefWordMgr>.Ins.getVO(cmdInfo.Infos[selectOccIndex].JobId);
        // The item count is the number of seats, so unfilled seats appear as placeholders.
        occListCom.m_modelList.numItems = chiefWordVO.positionnumber;
        otherOccCom.m_continuousRewardList.numItems = chiefWordVO.lastreward.Count;
        otherOccCom.m_privilegeList.numItems = chiefWordVO.privilegedescribe.Count;
        otherOccCom.m_tipsText.SetVar("occName", FGUIUtils.GetStringByLangID(chiefWordVO.positionname))
            .SetVar("fightNum", chiefWordVO.power.ToString()).FlushVars();
    }

    void RefreshKing()
    {
        // Keeps the first tag shown as selected when the king panel is drawn, including when
        // RefreshView reaches this point without a click.
        GButton firstBtn = occupationViewUI.m_occList.GetChildAt(0).asButton;
        if (!firstBtn.selected)
        {
            firstBtn.onClick.Call();
        }
        firstBtn.FireClick(true);

        ConfigChiefWordVO chiefWordVO;
        Zero.Log.Zero2("刷新酋长");
        // With no players, the panel uses config row 1 and shows an empty king slot.
        if (selectChiefJobRoleInfoList.Count >= 1)
        {
            chiefWordVO = HotSingleton<ConfigChiefWordMgr>.Ins.getVO(cmdInfo.Infos[selectOccIndex].JobId);
            SetItemInfo(kingIndex, kingOccCom.m_kingInfo, selectChiefJobRoleInfoList[0], true);
        }
        else
        {
            chiefWordVO = HotSingleton<ConfigChiefWordMgr>.Ins.getVO(1);
            SetItemInfo(kingIndex, kingOccCom.m_kingInfo, null, true);
        }
        kingOccCom.m_continuousRewardList.numItems = chiefWordVO.lastreward.Count;
        kingOccCom.m_privilegeList.numItems = chiefWordVO.privilegedescribe.Count;
        kingOccCom.m_tipsText.SetVar("occName", FGUIUtils.GetStringByLangID(chiefWordVO.positionname))
            .SetVar("fightNum", chiefWordVO.power.ToString()).FlushVars();
    }
}
