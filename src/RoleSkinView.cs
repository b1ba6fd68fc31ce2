/*
 * Shows the skin tab, using the same list, description and button layout as the aura view but
 * backed by PlayerModel.SkinsDic and the configured role skins. A refresh rebuilds listSkins and
 * falls back to all configured skins when no owned skin qualifies. It then sorts by orderIndex,
 * selects an entry and points the preview animator at that skin's Id. Unlike the aura view, the
 * public Update keeps the current list and selection and only re-renders the rows and the panel.
 */
using FairyGUI;
using System;
using System.Collections.Generic;
using UnityEngine;
using UI_RoleAttributes;
using ILGame;
using BrinoVex;

public class RoleSkinView
{
    UI_Content1 root;
    List<SkinData> listSkins;

    UIBaseViewMode mParent;
    int curIndex;
    UIModel mModel = null;
    SkinData mCurSkinVO;

    /// <summary>
    /// The preview model is not built here. The first refreshSkins, reached through OnTagItem,
    /// creates it from the selected skin.
    /// </summary>
    public RoleSkinView(UIBaseViewMode parent, GComponent com)
    {
        mParent = parent;
        root = com as UI_Content1;
        root.m_btn_wear_skin.title = FGUIUtils.GetStringByLangID(100076);
        root.m_btn_remove_skin.title = FGUIUtils.GetStringByLangID(100075);
        root.m_btn_wear_skin.onClick.Add(onClickedBtn);
        root.m_btn_remove_skin.onClick.Add(onClickedBtn);
        root.m_btn_wear_attris.onClick.Add(onClickedBtn);
        root.m_btn_remove_attris.onClick.Add(onClickedBtn);

        root.m_list_skin.itemRenderer = ItemRender;
        root.m_list_skin.onClickItem.Add(OnClickItem);
        root.m_list_skin.selectedIndex = 0;
        root.m_list_skin.SetVirtual();

        root.m_tagList.onClickItem.Add(OnTagItem);

        OnTagItem(null);

    }

    /// <summary>
    /// Reuses the list object when it exists. A tag click always selects the first entry again.
    /// </summary>
    private void OnTagItem(EventContext context)
    {

        if (listSkins != null)
        {
            listSkins.Clear();
        }
        else
        {
            listSkins = new List<SkinData>();
        }

        refreshSkins();
    }

    /// <summary>
    /// With the list controller at 0, owned skins whose SkinVo is null are skipped, because the
    /// sort and the view read SkinVo fields.
    /// </summary>
    void refreshSkins(int selectIndex = 0)
    {

        if (root.m_ctrl_list.selectedIndex == 0)
        {
            foreach (var data in HotSingleton<PlayerModel>.Ins.SkinsDic.Values)
            {
                if (data.SkinVo != null)
                {
                    listSkins.Add(data);
                }
            }
        }

        // If no owned skin qualifies, the controller moves to 1 and each configured role skin is
        // wrapped in a new SkinData.
        if (listSkins.Count == 0)
        {
            root.m_ctrl_list.selectedIndex = 1;
            foreach (var skin in HotSingleton<ConfigSkinMgr>.Ins.GetRoleSkinDic().Values)
            {
                SkinData data = new SkinData();
                data.Init(skin);

                listSkins.Add(data);
            }
        }

        if (listSkins == null || listSkins.Count == 0)
        {
            return;
        }

        // Ascending by orderIndex. For example, 7 against 2 gives 5, so the entry with 2 is placed
        // first.
        listSkins.Sort(delegate (SkinData a, SkinData b)
        {
            return a.SkinVo.orderIndex - b.SkinVo.orderIndex;
        });

        // selectIndex must be below the count. Setting numItems re-renders the rows through
        // ItemRender.
        root.m_list_skin.numItems = listSkins.Count;
        curIndex = root.m_list_skin.selectedIndex = selectIndex;

        mCurSkinVO = listSkins[curIndex];
        // The animator is created on the first refresh and only switched to the new skin after
        // that.
        if (mModel != null)
        {
            mModel.SetAnimation((uint)mCurSkinVO.Id);
        }
        else
        {
            mModel = mParent.AddAnimator((uint)mCurSkinVO.Id, root.m_cnt_model);
        }
        UpdateView();
    }

    void ItemRender(int index, GObject obj)
    {
        // Rows for owned skins use the player's SkinsDic entry so that the worn flags reflect the
        // player's state.
        SkinData data = listSkins[index];

        UI_ComSkinItem item = obj as UI_ComSkinItem;
        item.m_redDot.visible = HotSingleton<PlayerModel>.Ins.CheckSkinHasRed(data.Id);
        if (HotSingleton<PlayerModel>.Ins.SkinsDic.ContainsKey(data.Id))
        {
            data = HotSingleton<PlayerModel>.Ins.SkinsDic[data.Id];
            item.m_ctrl_state.selectedIndex = 1;
        }
        else
        {
            item.m_ctrl_state.selectedIndex = 0;
        }
        item.m_txt_skin_name1.text = FGUIUtils.GetStringByLangID(data.SkinVo.name);
        item.m_ctrl_used.selectedIndex = data.IsWearAttri ? 1 : 0;
        item.data = data;

        // Only the selected row updates the shared wear controllers and redraws the panel.
        if (root.m_list_skin.selectedIndex == index)
        {
            root.m_ctrl_state.selectedIndex = data.IsWearSkin ? 1 : 0;
            root.m_ctrl_attris.selectedIndex = data.IsWearAttri ? 1 : 0;
            UpdateView();
        }
    }

    void OnClickItem(EventContext context)
    {
        UI_ComSkinItem item = context.data as UI_ComSkinItem;

        // Converts the recycled child's index to an item index in listSkins.
        curIndex = root.m_list_skin.ChildIndexToItemIndex(root.m_list_skin.GetChildIndex(item));

        SkinData data = item.data as SkinData;
        mCurSkinVO = data;
        // The wear state compares the skin with the player's current SkinId.
        if (data.Id == HotSingleton<PlayerModel>.Ins.PlayerData.SkinId)
        {
            root.m_ctrl_state.selectedIndex = 1;
        }
        else
        {
            root.m_ctrl_state.selectedIndex = 0;
        }
        root.m_ctrl_attris.selectedIndex = data.IsWearAttri ? 1 : 0;

        // A red-dot item is marked seen, then the list is rebuilt at the same index. refreshSkins
        // draws the view, so the method returns early.
        if (HotSingleton<PlayerModel>.Ins.CheckSkinHasRed(data.Id))
        {
            HotSingleton<PlayerModel>.Ins.SetSkinRedSign(data.Id);
            listSkins.Clear();
            refreshSkins(curIndex);
            return;
        }

        UpdateView();

    }

    /// <summary>
    /// Keeps curIndex and the list contents: resetting numItems re-renders the rows so their owned
    /// and worn state is read again, and UpdateView redraws the panel.
    /// </summary>
    public void Update()
    {
        root.m_list_skin.numItems = listSkins.Count;
        UpdateView();
    }

    void UpdateView()
    {
        // The config comes from the list entry, and the remaining time comes from the owned copy
        // when one exists.
        SkinData skinData = listSkins[curIndex];
        ConfigSkinVO data = skinData.SkinVo;
        if (HotSingleton<PlayerModel>.Ins.SkinsDic.ContainsKey(skinData.Id))
        {
            skinData = HotSingleton<PlayerModel>.Ins.SkinsDic[skinData.Id];
        }
        mModel?.SetAnimation((uint)data.id);

        root.m_txt_name.text = FGUIUtils.GetStringByLangID(data.name);
        root.m_cnt_desc.m_desc_name.text = FGUIUtils.FormatStringByLangID(73104);
        root.m_cnt_desc.m_titleDec.text = FGUIUtils.GetStringByLangID(data.text);
        root.m_cnt_desc.m_getText.text = FGUIUtils.GetStringByLangID(data.skinGet);
        // Language string 71263 is shown when the skin has no attribute bonus.
        if (data.AddAtt.Count > 0)
        {
            root.m_cnt_desc.m_attrAdd.text = HotSingleton<ConfingAttrTranslationMgr>.Ins.getAttriAddDecFloat(data.AddAtt);
        }
        else
        {
            root.m_cnt_desc.m_attrAdd.text = FGUIUtils.GetStringByLangID(71263);
        }


        // -1 shows the fixed string 520446. Otherwise the time is formatted against
        // SkinUpdateTime, and the text and "n37" are hidden when timeType is zero or less.
        if (skinData.RemainTime == -1)
        {
            root.m_cnt_desc.GetChild("n37").visible = true;
            root.m_cnt_desc.m_timeText.text = FGUIUtils.GetStringByLangID(520446);
        }
        else
        {
            int timeType = 0;
            root.m_cnt_desc.m_timeText.text = Utils.LeftTimeStr(skinData.RemainTime, HotSingleton<PlayerModel>.Ins.SkinUpdateTime, out timeType, 1);
            root.m_cnt_desc.GetChild("n37").visible = true;
            if (timeType <= 0)
            {
                root.m_cnt_desc.m_timeText.text = "";
                root.m_cnt_desc.GetChild("n37").visible = false;
            }
        }
    }

    void onClickedBtn(EventContext context)
    {
        GComponent btn = context.sender as GComponent;
        // Sends the config id from SkinVo rather than the SkinData Id. The second argument is 0
        // for the btn_*_skin buttons and 1 for the btn_*_attris buttons.
        ConfigSkinVO data = mCurSkinVO.SkinVo;
        if (btn == null || data == null)
        {
            return;
        }
        if (btn.name == "btn_wear_skin")
        {
            HotSingleton<ProxyMgr>.Ins.thingProxy.ReqWearSkin(data.id, 0);
        }
        else if (btn.name == "btn_remove_skin")
        {
            HotSingleton<ProxyMgr>.Ins.thingProxy.ReqWearSkin(0, 0);
        }
        else if (btn.name == "btn_wear_attris")
        {
            HotSingleton<ProxyMgr>.Ins.thingProxy.ReqWearSkin(data.id, 1);
        }
        else if (btn.name == "btn_remove_attris")
        {
            HotSingleton<ProxyMgr>.Ins.thingProxy.ReqWearSkin(0, 1);
        }
    }
}
